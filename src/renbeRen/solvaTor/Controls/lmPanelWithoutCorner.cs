/*
 * Draws a one-pixel border in a fixed color on top of a Panel's normal painting. The border is
 * either a plain rectangle or an outline with a block cut out of the bottom-right corner. Setting
 * hasCorner or cornerWidth invalidates the panel, so the next paint draws the outline in its new
 * shape.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class lmPanelWithoutCorner : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Static, so every instance draws with this one shared Pen.
        /// </summary>
        private static Pen pen = new Pen(Color.FromArgb(51, 102, 153));

        private const int defCornerWidth = 130;
        /// <summary>
        /// The height of the bottom-right cut-out is fixed, while its width comes from cornerWidth.
        /// </summary>
        private const int cornerHeight = 29;

        private bool _hasCorner = false;
        private int _cornerWidth = defCornerWidth;
        private System.ComponentModel.IContainer components;

        public lmPanelWithoutCorner()
        {
            InitializeComponent();            
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // The border is drawn after the base paint so that it sits on top of the background.
            Render(pe.Graphics);
        }

        #region 自定义属性
        [DefaultValue(false)]
        public bool hasCorner
        {
            get
            {
                return _hasCorner;
            }
            set
            {
                _hasCorner = value;
                // Invalidate asks for a repaint, so the new shape appears at once.
                this.Invalidate();
            }
        }

        public int cornerWidth
        {
            get
            {
                return _cornerWidth;
            }
            set
            {
                _cornerWidth = value;
                this.Invalidate();
            }
        }
        #endregion


        protected void Render(Graphics g)
        {
            // Nothing is drawn while the panel is hidden.
            if (!this.Visible)
                return;

            System.Drawing.Point[] lstPoints;
            // Worked example: Width 200, Height 100 and cornerWidth 130 give the points (0,0),
            // (199,0), (199,70), (69,70), (69,99), (0,99), (0,0). That outline leaves out a 130 by
            // 29 block at the bottom right, and the last point repeats the first to close the
            // shape.
            if (_hasCorner)
            {
                lstPoints = new Point[7];
                //左上角
                lstPoints[0] = new Point(0, 0);
                //右上角
                lstPoints[1] = new Point(this.Width - 1, 0);
                //右下角--底条下边
                lstPoints[2] = new Point(this.Width - 1, this.Height - 1 - cornerHeight);
                //右下角--底条上边
                lstPoints[3] = new Point(this.Width - 1 - _cornerWidth, this.Height - 1 - cornerHeight);
                //右下角--底条左边
                lstPoints[4] = new Point(this.Width - 1 - _cornerWidth, this.Height - 1);
                //左下角
                lstPoints[5] = new Point(0, this.Height - 1);
                //回到左上角
                lstPoints[6] = new Point(0, 0);

                g.DrawLines(pen, lstPoints);
            }
            else
            {
                Rectangle rect = this.ClientRectangle;
                // Shrinking by one keeps the right and bottom edges inside the client area,
                // because DrawRectangle covers Width+1 by Height+1 pixels.
                rect.Width -= 1;
                rect.Height -= 1;
                g.DrawRectangle(pen, rect);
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

        #region 设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
