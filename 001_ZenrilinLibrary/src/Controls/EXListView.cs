/*
 * Owner-draws a details-view list so that each cell can show an image in front of its text. The
 * constructor turns owner drawing on, OnDrawColumnHeader and OnDrawItem hand everything except the
 * cells back to the default drawing, and OnDrawSubItem paints every cell itself. The first column
 * takes its image from the MyImage of an EXImageListViewItem, and the other columns take theirs
 * from an EXImageListViewSubItem.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenrilin.Library.Controls
{
    /// <summary>
    /// Owner-drawn ListView: each cell shows the MyImage of an EXImageListViewItem or
    /// EXImageListViewSubItem, then its text, ControlPadding pixels apart.
    /// </summary>
    public class EXListView : ListView
    {
        public EXListView()
        {
            OwnerDraw = true;
            FullRowSelect = true;
            DoubleBuffered = true;
        }

        public int ControlPadding { get; set; }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Outside the details view there are no cells, so the default drawing handles the
            // whole item; in details view nothing is drawn here and OnDrawSubItem draws every
            // cell, the first column included.
            if (View != View.Details)
                e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            var subItem = e.SubItem as EXImageListViewSubItem;
            var selected = e.Item.Selected;
            // A row that does not use its style for its cells draws each cell in its own colours and font.
            var own = !e.Item.UseItemStyleForSubItems;
            // A selected row always takes the system highlight colours, whatever colours the item
            // or the cell carry.
            var backColor = selected ? SystemColors.Highlight : own ? e.SubItem.BackColor : e.Item.BackColor;
            var foreColor = selected ? SystemColors.HighlightText : own ? e.SubItem.ForeColor : e.Item.ForeColor;
            using (var brush = new SolidBrush(backColor))
                e.Graphics.FillRectangle(brush, e.Bounds);

            // Column 0 shows the item's own text, so its image comes from the item; the other
            // columns use the sub-item's image, and plain items or sub-items get none.
            var image = e.ColumnIndex == 0 && e.Item is EXImageListViewItem ? ((EXImageListViewItem)e.Item).MyImage : subItem != null ? subItem.MyImage : null;
            var left = e.Bounds.Left + ControlPadding;
            if (image != null)
            {
                // The image keeps its own size and is centred vertically: in a 20-pixel row a
                // 16-pixel image starts 2 pixels down.
                e.Graphics.DrawImage(image, left, e.Bounds.Top + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
                // With ControlPadding 4 and a 16-pixel image the text starts at Left + 24.
                left += image.Width + ControlPadding;
            }

            var textBounds = new Rectangle(left, e.Bounds.Top, e.Bounds.Right - left, e.Bounds.Height);
            // Text wider than the remaining space is cut short with an ellipsis.
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, own ? e.SubItem.Font : e.Item.Font, textBounds, foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public class EXListViewItem : ListViewItem
    {
        public EXListViewItem(string text)
            : base(text)
        {
        }
    }

    public class EXImageListViewItem : EXListViewItem
    {
        public EXImageListViewItem(string text, Image image)
            : base(text)
        {
            MyImage = image;
        }

        public Image MyImage { get; set; }
    }

    public class EXImageListViewSubItem : ListViewItem.ListViewSubItem
    {
        public EXImageListViewSubItem(string text, Image image)
        {
            Text = text;
            MyImage = image;
        }

        public EXImageListViewSubItem(string text, Image image, Color foreColor, Color backColor)
            : this(text, image)
        {
            // These colours only show when the row's UseItemStyleForSubItems is false, because
            // OnDrawSubItem otherwise uses the item's colours.
            ForeColor = foreColor;
            BackColor = backColor;
        }

        public Image MyImage { get; set; }
    }
}
