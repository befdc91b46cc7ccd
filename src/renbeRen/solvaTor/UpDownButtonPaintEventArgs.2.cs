/*
 * Paint arguments for an up-down button: the base class carries the graphics and clip rectangle,
 * and the properties add colors plus highlight and mouse-down flags for a handler to draw with.
 */
namespace renbeRen.solvaTor
{
    using System.Drawing;
    using System.Windows.Forms;

    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        public Color BackgroundColor { get; set; }

        public Color BorderColor { get; set; }

        public Color ForegroundColor { get; set; }

        public bool IsHighlight { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays false until assigned.
        /// </summary>
        public bool IsMouseDown { get; set; }

        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect, Color bgColor, Color borderColor, Color foreColor, bool isHighlight) : base(graphics, clipRect)
        {
            this.BackgroundColor = bgColor;
            this.BorderColor = borderColor;
            this.ForegroundColor = foreColor;
            this.IsHighlight = isHighlight;
        }
    }
}
