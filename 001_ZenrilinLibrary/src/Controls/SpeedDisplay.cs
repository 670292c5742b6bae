/*
 * Draws a row of equal cells, one per speed value, and highlights the cell whose index equals
 * CurrentSpeed. Init and the CurrentSpeed setter store their value and call Invalidate, so OnPaint
 * always redraws from the stored list and index.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenrilin.Library.Controls
{
    /// <summary>
    /// A cell per speed given to Init; the cell at index CurrentSpeed is drawn active, -1 marks
    /// none.
    /// </summary>
    public class SpeedDisplay : UserControl
    {
        private List<int> speeds = new List<int>();
        /// <summary>
        /// Any value outside 0 to count - 1 leaves every cell inactive.
        /// </summary>
        private int currentSpeed = -1;

        public SpeedDisplay()
        {
            DoubleBuffered = true;
            // ActiveFont starts as the control's font at construction; later changes to Font do
            // not carry over into it.
            ActiveFont = Font;
        }

        public Color ActiveBackColor { get; set; }

        public Font ActiveFont { get; set; }

        public Color ActiveForeColor { get; set; }

        public Color UnActiveBackColor { get; set; }

        public Color UnActiveForeColor { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Space between the cells.
        /// </summary>
        public new int Margin { get; set; }

        /// <summary>
        /// Used as the width for the cells only when WithType is Manual.
        /// </summary>
        public int PanelWidth { get; set; }

        public SpeedDisplayWidthType WithType { get; set; }

        public int CurrentSpeed
        {
            get { return currentSpeed; }
            set
            {
                currentSpeed = value;
                Invalidate();
            }
        }

        public void Init(List<int> speeds)
        {
            // The list is copied, so later changes to the caller's list do not reach the display
            // until Init is called again.
            this.speeds = new List<int>(speeds);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (speeds.Count == 0)
                return;

            var width = WithType == SpeedDisplayWidthType.Manual ? PanelWidth : Width;
            // The margins are taken off first and the rest is split with integer division: width
            // 300, Margin 5 and four speeds give (300 - 15) / 4 = 71, with cells at x 0, 76, 152
            // and 228, and the leftover pixel stays empty.
            var cellWidth = (width - Margin * (speeds.Count - 1)) / speeds.Count;
            for (int i = 0; i < speeds.Count; i++)
            {
                var active = i == currentSpeed;
                // Height - 1 keeps each cell inside the control's last pixel row.
                var bounds = new Rectangle(i * (cellWidth + Margin), 0, cellWidth, Height - 1);
                using (var brush = new SolidBrush(active ? ActiveBackColor : UnActiveBackColor))
                    e.Graphics.FillRectangle(brush, bounds);
                TextRenderer.DrawText(e.Graphics, speeds[i].ToString(), active ? ActiveFont : Font, bounds,
                    active ? ActiveForeColor : UnActiveForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
