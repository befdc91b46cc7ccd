/*
 * Carries the hover and press state of an up/down spin button along with the normal paint data, so
 * a paint handler can draw the button's look from a single argument object. The three flags are
 * set once in the constructor and cannot change afterwards.
 */
namespace renbeRen.solvaTor
{
    using System.Drawing;
    using System.Windows.Forms;

    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        private bool _mouseOver;
        private bool _mousePress;
        /// <summary>
        /// True when the pointer is over the upper half; only meaningful together with MouseOver or
        /// MousePress.
        /// </summary>
        private bool _mouseInUpButton;        

        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect,bool mouseOver,bool mousePress,bool mouseInUpButton)
            : base(graphics, clipRect)
        {
            _mouseOver = mouseOver;
            _mousePress = mousePress;
            _mouseInUpButton = mouseInUpButton;
        }

        public bool MouseOver
        {
            get { return _mouseOver; }
        }

        public bool MousePress 
        {
            get { return _mousePress; }
        }

        public bool MouseInUpButton
        {
            get { return _mouseInUpButton; }
        }

    }
}
