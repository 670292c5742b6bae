/*
 * Paints each combo box item as its ToString text at the item's top-left corner over the standard
 * background and focus rectangle; drawing errors are swallowed and the base handler runs after
 * every attempt.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Zenrilin.Library.Model
{
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // e.Index is -1 when the edit area is drawn with no selection; Items[-1] then throws
            // and the empty catch skips the text.
            try
            {
                if (this.Items != null)
                {
                    e.DrawBackground();
                    e.DrawFocusRectangle();
                    using (var brush = new SolidBrush(e.ForeColor))
                        e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, brush, e.Bounds.Left, e.Bounds.Top);
                }
            }
            catch
            {
            }
            finally
            {
                base.OnDrawItem(e);
            }
        }
    }
}
