/*
 * Rounded push button painted in the colours of the current skin. The pointer sets one of the
 * lmButtonState looks: Hover lightens the face, Pressed darkens it, and PressLeave (pressed, then
 * moved off the button) looks like Normal. Disabled shows grey text and border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class lmButton : Button
    {
        static Color overColor = Color.FromArgb(32, 255, 255, 255);
        static Color pressedColor = Color.FromArgb(32, 32, 32, 32);

        private int _CornerRadius = 3;
        private lmHSlider.lmButtonState _state = lmHSlider.lmButtonState.Normal;
        private System.ComponentModel.IContainer components;

        public lmButton()
        {
            InitializeComponent();
            Init();
        }

        void Init()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        [DefaultValue(3)]
        public int CornerRadius
        {
            get { return _CornerRadius; }
            set
            {
                _CornerRadius = value;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetState(lmHSlider.lmButtonState.Hover);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetState(lmHSlider.lmButtonState.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                SetState(lmHSlider.lmButtonState.Pressed);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The button keeps the mouse captured while pressed, so leaving and coming back are
            // seen here rather than in OnMouseLeave.
            bool inside = ClientRectangle.Contains(e.Location);
            if (_state == lmHSlider.lmButtonState.Pressed && !inside)
            {
                SetState(lmHSlider.lmButtonState.PressLeave);
            }
            else if (_state == lmHSlider.lmButtonState.PressLeave && inside)
            {
                SetState(lmHSlider.lmButtonState.Pressed);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (ClientRectangle.Contains(e.Location))
            {
                SetState(lmHSlider.lmButtonState.Hover);
            }
            else
            {
                SetState(lmHSlider.lmButtonState.Normal);
            }
        }

        void SetState(lmHSlider.lmButtonState state)
        {
            if (_state != state)
            {
                _state = state;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The standard button face is not drawn: the parent's background shows in the
            // rounded corners, and the skin colours are painted over it.
            base.OnPaintBackground(pe);
            Graphics g = pe.Graphics;
            GDIHelper.InitializeGraphics(g);
            Rectangle rect = ClientRectangle;
            rect.Width -= 1;
            rect.Height -= 1;
            RoundRectangle roundRect = new RoundRectangle(rect, _CornerRadius);
            SkinTheme skin = SkinManager.CurrentSkin;

            GDIHelper.FillPath(g, roundRect, skin.DefaultControlColor.First, skin.DefaultControlColor.Second);
            if (Enabled && _state == lmHSlider.lmButtonState.Hover)
            {
                GDIHelper.FillPath(g, roundRect, overColor, overColor);
            }
            else if (Enabled && _state == lmHSlider.lmButtonState.Pressed)
            {
                GDIHelper.FillPath(g, roundRect, pressedColor, pressedColor);
            }
            GDIHelper.DrawPathBorder(g, roundRect, Enabled ? skin.BorderColor : skin.UselessColor);
            GDIHelper.DrawString(g, ClientRectangle, Text, Font, Enabled ? ForeColor : skin.UselessColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
