/*
 * A rectangle with rounded corners of one radius, turned into a GraphicsPath for filling or
 * outlining.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace renbeRen.solvaTor
{
    public class RoundRectangle
    {
        private Rectangle _rect;
        private int _radius;

        public RoundRectangle(Rectangle rect, int radius)
        {
            _rect = rect;
            _radius = radius;
        }

        public Rectangle Rect
        {
            get { return _rect; }
        }

        /// <summary>
        /// A new path on every call; the caller disposes it.
        /// </summary>
        public GraphicsPath ToGraphicsBezierPath()
        {
            return lmEQPanel.CreateRoundedRectanglePath(_rect, _radius);
        }
    }
}
