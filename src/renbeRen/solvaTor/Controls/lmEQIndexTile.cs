/*
 * Draws a small tile showing an equalizer band's one-based number, centered over one of two
 * background images chosen by the active flag. Setting either property invalidates the tile, and
 * OnPaint then goes through Render. Fonts and brushes are static and shared by every tile.
 */
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
	public class lmEQIndexTile : Control
	{
        const int DefWidth = 16;

        private int _EQIndex;
        private bool _active;

        static Pen BorderPen;
        static Brush NormalBrush, ActiveBackground;

        static Font labelFont;
        static Brush textBrush;

        RoundRectangle roundedRect;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Runs once, before the first tile is built, so all instances share these drawing objects.
        /// </summary>
        static lmEQIndexTile()
        {
            BorderPen = new Pen(Color.Black, 2);
            NormalBrush = new SolidBrush(SkinManager.CurrentSkin.ThemeColor);
            ActiveBackground = new SolidBrush(Color.LightSkyBlue);

            labelFont = new Font("Arial", 9);
            textBrush = new SolidBrush(SystemColors.ControlText);
        }

        public lmEQIndexTile()
            : base()
        {
            InitializeComponent();

            Init();
        }

        #region Propertys
        public int EQIndex
        {
            get { return _EQIndex; }
            set 
            { 
                // Stays zero-based; Invalidate queues a repaint that shows the new number.
                _EQIndex = value;
                Invalidate();
            }
        }

        public bool active
        {
            get { return _active; }
            set
            {
                // Invalidate queues a repaint that swaps the background image.
                _active = value;
                Invalidate();
            }
        }

        #endregion

        private void Init()
        {
            // The size is set before ClientRectangle is read, so the rounded rectangle comes from
            // 16 by 16.
            this.Width = DefWidth;
            this.Height = DefWidth;
            Rectangle rect = this.ClientRectangle;
            // One pixel less keeps the right and bottom edges inside: 16 by 16 becomes 15 by 15.
            rect.Width -= 1;
            rect.Height -= 1;
            roundedRect = new RoundRectangle(rect, 3);

            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.Selectable |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            Render(pe.Graphics);
        }

        private void Render(Graphics g)
        {
            GDIHelper.InitializeGraphics(g);

            // The background goes first so the number is drawn on top.
            RenderBackground(g);
            RenderLabel(g);
        }

        private void RenderBackground(Graphics g)
        {
            if (_active)
                GDIHelper.DrawImage(g, ClientRectangle, renbeRen.Properties.Resources.label_active_back);
            else
                GDIHelper.DrawImage(g, ClientRectangle, renbeRen.Properties.Resources.label_normal_back);
        }

        private void RenderLabel(Graphics g)
        {
            // An EQIndex of 0 is shown as 1.
            string txt = (_EQIndex + 1).ToString();
            SizeF sz = g.MeasureString(txt, labelFont);
            // Centers the text: on a 16 by 16 tile, text measuring 8 by 14 starts at (4, 1).
            PointF textLoc = new PointF((this.Width - sz.Width) / 2, (this.Height - sz.Height) / 2);
            g.DrawString(txt, labelFont, textBrush, textLoc);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the static fonts and brushes are left
            // for other tiles.
            if (disposing && components != null)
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
