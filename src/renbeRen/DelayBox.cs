using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renbeRen.AudioAnalysis;

namespace renbeRen
{
    public class DelayBox : Control
    {
        Delay _delay;

        Color _BorderColor = Color.FromArgb(65, 157, 212);

        private System.ComponentModel.IContainer components = null;

        public DelayBox()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Redraw(pe.Graphics);
        }

        void Redraw(Graphics g)
        {                      
            DrawBack(g);
            DrawText(g);
        }

        private void DrawBack(Graphics g)
        {
            GDIHelper.InitializeGraphics(g);
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            RoundRectangle round_rect = new RoundRectangle(rect, 3);
            GDIHelper.FillPath(g, round_rect, Color.White, Color.White);
            GDIHelper.DrawPathBorder(g, round_rect, _BorderColor);
        }

        private void DrawText(Graphics g)
        {            
            if (_delay != null)
            {
                GDIHelper.DrawString(g, ClientRectangle, _delay.ToString(), Font, Color.Black);
            }            
        }

        public void Clear()
        {
            _delay = null;
            Invalidate();
            Update();
        }

        public void UpdateDelay(Delay delay)
        {
            _delay = delay;
            Invalidate();
            Update();
        }

        public Delay delay { 
            get {
                return _delay;
            } 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
