/*
 * A panel that draws its own one-pixel outline and, when Text is not empty, a filled label tab
 * with the text at its top edge. OnTextChanged sets the tab's size by measuring Text. LabelLayout
 * sets its horizontal position, which is recomputed on layout change, text change and resize so a
 * centred tab stays centred. Render does all the drawing from the stored labelRect, and the
 * Windows border is suppressed so only that outline shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

namespace renbeRen.solvaTor.Controls
{
    public class lmPanelWithLabel : Panel
    {
        #region const defines
        /// <summary>
        /// Tab size used until the first text change resizes it to fit.
        /// </summary>
        private const int DEF_LABEL_WIDTH = 60;
        private const int DEF_LABEL_HEIGHT = 20;
        #endregion

        #region panel paint

        private Rectangle labelRect;
        /// <summary>
        /// These drawing objects are static: created once in the type constructor and shared by
        /// every instance.
        /// </summary>
        private static Pen pen;
        private static Brush labelBackgroundBrush;
        public static Font textfont;
        private static Brush textBrush;
        private static StringFormat sf;
        static lmPanelWithLabel()
        {
            pen = new Pen(Color.FromArgb(51, 102, 153));
            labelBackgroundBrush = new SolidBrush(Color.FromArgb(51, 102, 153));
            textfont = new Font("宋体", 14.0f, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            textBrush = new SolidBrush(Color.White);
            sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center; sf.Alignment = StringAlignment.Center;
        }

        #endregion

        private lmLabelLayout _labelLayout;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public lmLabelLayout LabelLayout
        {
            get { return _labelLayout; }
            set
            {
                if (_labelLayout != value)
                {
                    _labelLayout = value;
                    // Only the two top layouts move the tab; any other value keeps its previous
                    // position. Centring example: client width 200 and tab width 60 give X = 70.
                    switch (_labelLayout)
                    {
                        case lmLabelLayout.TopLeft:
                            labelRect.X = 0;
                            labelRect.Y = 0;
                            break;
                        case lmLabelLayout.TopCenter:
                            labelRect.X = (this.ClientRectangle.Width - labelRect.Width) / 2;
                            labelRect.Y = 0;
                            break;
                        default:
                            break;
                    }
                    this.Invalidate();
                }
            }
        }

        private System.ComponentModel.IContainer components;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [DefaultValue("")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Assigning base.Text runs OnTextChanged, which resizes the tab before the repaint
                // below is requested.
                base.Text = value;
                this.Invalidate(); //fire update.
            }
        }

        /// <summary>
        /// When false, the tab keeps its 60 by 20 default or its last size, whatever the text.
        /// </summary>
        private bool _isLabelFitSize = true;
        [DefaultValue(true)]
        protected bool isLabelFitSize
        {
            get { return _isLabelFitSize; }
            set { _isLabelFitSize = value; }
        }

        /// <summary>
        /// Write-only, and the value is ignored. Any assignment, including the one in Init, sets
        /// the base border to None, so the outline drawn by Render is the only border.
        /// </summary>
        public new BorderStyle BorderStyle
        {
            set
            {
                base.BorderStyle = BorderStyle.None;
            }
        }

        public lmPanelWithLabel()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);

            labelRect.Width = DEF_LABEL_WIDTH;
            labelRect.Height = DEF_LABEL_HEIGHT;

            BorderStyle = BorderStyle.FixedSingle;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Render(e.Graphics);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if (isLabelFitSize)
            {
                Graphics g = this.CreateGraphics();
                // The tab size is the rounded-up text size widened by 6 pixels for side margins;
                // its height is exactly the text height.
                Size ts = Size.Ceiling(g.MeasureString(Text, textfont));
                g.Dispose();
                ts.Width += 6;
                labelRect.Size = ts;

                if (LabelLayout == lmLabelLayout.TopCenter)
                {
                    // Re-centres because the tab width has just changed.
                    labelRect.X = (this.Width - labelRect.Width) / 2;
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Keeps a centred tab centred as the panel width changes; ResizeRedraw then repaints
            // it.
            if (LabelLayout == lmLabelLayout.TopCenter)
            {
                labelRect.X = (this.Width - labelRect.Width) / 2;
            }
        }

        protected void Render(Graphics g)
        {
            // Nothing is drawn while the panel is hidden.
            if (!this.Visible)
                return;

            Rectangle rt = this.ClientRectangle;
            rt.Width -= 1;
            rt.Height -= 1;
            g.DrawRectangle(pen, rt);

            if (Text.Length > 0)
            {
                g.FillRectangle(labelBackgroundBrush, labelRect);

                Rectangle drawTextRect = labelRect;
                // The text box is moved to Y = 1, one pixel lower than the tab fill, whose Y is 0
                // in both layouts.
                drawTextRect.Y = 1;
                g.DrawString(Text, textfont, textBrush, drawTextRect, sf);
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
            this.SuspendLayout();
            // 
            // lmPanelWithLabel
            // 
            this.Name = "lmPanelWithLabel";
            this.ResumeLayout(false);

        }
    }
}
