/*
 * Owner-drawn combo box that paints each LanguageDropDownItem as a flag image followed by its
 * title, and falls back to a text-only row when no flag can be drawn.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Zenrilin.Library.Extensions;

#endregion

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// WinForms raises OnDrawItem only when DrawMode is one of the owner-draw modes.
    /// </summary>
    public class LanguageComboBox : ComboBox
    {
        /// <summary>
        /// Raises the <see cref="E:DrawItem"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.DrawItemEventArgs"/> instance containing the event data.</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                if (Items != null)
                {
                    e.DrawBackground();
                    e.DrawFocusRectangle();

                    // e.Index is -1 when there is no item to draw, and any item that is not a
                    // LanguageDropDownItem fails the cast; the outer catch swallows both, so only
                    // background and focus are drawn.
                    var item = (LanguageDropDownItem)Items[e.Index];
                    bool flag = false;
                    Image flagImage = null;

                    try
                    {
                        if (!item.LanguageId.IsNullOrEmpty())
                        {
                            flagImage = ImageResources.Flags[item.LanguageId, 22];
                            // Centers the image vertically: a 30-pixel row with a 22-pixel image
                            // gives Top + 4.
                            int top = e.Bounds.Top + (e.Bounds.Height - flagImage.Height) / 2;

                            e.Graphics.DrawImage(flagImage, e.Bounds.Left + 5, top);

                            flag = true;
                        }
                    }
                    catch { }

                    // If the flag lookup or its drawing failed, flag stays false and the title
                    // uses the fixed 34-pixel offset.
                    if (flag)
                    {
                        using (var brush = new SolidBrush(e.ForeColor))
                            e.Graphics.DrawString(item.Title, e.Font, brush, e.Bounds.Left + flagImage.Width + 10, e.Bounds.Top + 2);
                    }
                    else
                    {
                        using (var brush = new SolidBrush(e.ForeColor))
                            e.Graphics.DrawString(item.Title, e.Font, brush, e.Bounds.Left + 34, e.Bounds.Top + 2);
                    }

                    // The flag is resized afresh for every draw.
                    if (flagImage != null)
                        flagImage.Dispose();
                }
            }
            catch { }

            // Reached even when drawing failed, so DrawItem handlers still run.
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// LanguageDropDownItem
    /// </summary>
    [Serializable]
    public class LanguageDropDownItem : Language
    {
    }
}
