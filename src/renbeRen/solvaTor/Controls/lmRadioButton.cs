/*
 * Base of the skinned radio buttons. It holds the circle geometry, the outer and inner radius and
 * the margin, that a subclass uses in DrawContent to paint its own circle and text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class lmRadioButton : RadioButton
    {
        protected int _Margin = 2;
        protected int _MaxRadius = 8;
        protected int _MinRadius = 4;

        public lmRadioButton()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Outer radius of the circle.
        /// </summary>
        [DefaultValue(8)]
        public int MaxRadius
        {
            get { return _MaxRadius; }
            set
            {
                _MaxRadius = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Radius of the inner dot.
        /// </summary>
        [DefaultValue(4)]
        public int MinRadius
        {
            get { return _MinRadius; }
            set
            {
                _MinRadius = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Paints the circle and the text; the subclass calls it from its OnPaint.
        /// </summary>
        protected virtual void DrawContent(Graphics g)
        {
        }
    }
}
