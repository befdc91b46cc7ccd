/*
 * Drawing calls shared by the skinned controls: smooth rendering, rounded fills and borders,
 * centred text and stretched images.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace renbeRen.solvaTor
{
    public static class GDIHelper
    {
        public static void InitializeGraphics(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
        }

        /// <summary>
        /// Fills the rounded rectangle with a vertical gradient from color1 at the top to color2
        /// at the bottom.
        /// </summary>
        public static void FillPath(Graphics g, RoundRectangle roundRect, Color color1, Color color2)
        {
            using (GraphicsPath path = roundRect.ToGraphicsBezierPath())
            using (LinearGradientBrush brush = new LinearGradientBrush(roundRect.Rect, color1, color2, LinearGradientMode.Vertical))
            {
                g.FillPath(brush, path);
            }
        }

        public static void DrawPathBorder(Graphics g, RoundRectangle roundRect, Color color)
        {
            using (GraphicsPath path = roundRect.ToGraphicsBezierPath())
            using (Pen pen = new Pen(color))
            {
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Draws the text on one line, centred both ways in rect.
        /// </summary>
        public static void DrawString(Graphics g, Rectangle rect, string text, Font font, Color color)
        {
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush brush = new SolidBrush(color))
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString(text, font, brush, rect, sf);
            }
        }

        public static void DrawImage(Graphics g, Rectangle rect, Image img)
        {
            g.DrawImage(img, rect);
        }
    }
}
