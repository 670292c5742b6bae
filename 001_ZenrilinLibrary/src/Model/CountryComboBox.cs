/*
 * Draws each drop-down entry itself: a country flag looked up by RegionId, centred vertically near
 * the left edge, followed by the entry's title. Items are expected to be CountryDropDownItem; any
 * drawing error is swallowed so one bad entry does not stop the list from painting, and the base
 * handler still runs afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    public class CountryComboBox : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                if (Items != null)
                {
                    e.DrawBackground();
                    e.DrawFocusRectangle();

                    // A wrong item type or an index of -1 throws here, and the outer catch skips
                    // the whole entry.
                    CountryDropDownItem item = (CountryDropDownItem)Items[e.Index];

                    bool flagShow = false;
                    Image flag = null;

                    try
                    {
                        if(!item.RegionId.IsNullOrEmpty())
                        {
                            flag = ImageResources.Flags[item.RegionId, 22];

                            // aby wapiszczyc flagę na środek 
                            var height = e.Bounds.Top + ((e.Bounds.Height - flag.Height) / 2);

                            // For bounds starting at 40 with height 24 and a 16-pixel flag, the
                            // flag is drawn at 40 + (24 - 16) / 2 = 44.
                            e.Graphics.DrawImage(flag, e.Bounds.Left + 5, height);
                            flagShow = true;
                        }
                    }
                    catch
                    {
                    }

                    using (var brush = new SolidBrush(e.ForeColor))
                    {
                        // The title starts 10 pixels after the flag, or at a fixed 34 pixels when
                        // no flag could be drawn.
                        if(flagShow)
                        e.Graphics.DrawString(item.Title, e.Font, brush, e.Bounds.Left + flag.Width + 10,
                                  e.Bounds.Top + 2);
                        else
                            e.Graphics.DrawString(item.Title, e.Font, brush, e.Bounds.Left + 34,
                                  e.Bounds.Top + 2);
                    }

                    // The flag image is disposed after each draw; it stays null when the lookup
                    // failed.
                    if (flag != null)
                        flag.Dispose();

                   
                }
            }
            catch
            {

            }   
            
            base.OnDrawItem(e);
        }
    }
    
}
