/*
 * A radio button built on lmRadioButton that paints its text and its round checked or unchecked
 * image in one of two orders, chosen by DisplayOrder. OnPaint runs the base painting and the
 * background, then calls DrawContent, which hands off to DrawBoxText or DrawTextBox. Both paths
 * draw the text in ForeColor, or in the current skin's UselessColor when disabled. They then pick
 * the rdo_checked or rdo_normal image from Checked.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using renbeRen.Properties;

namespace renbeRen.solvaTor.Controls
{
    [ToolboxBitmap(typeof(RadioButton))]
    public class lmRdoButton : lmRadioButton
    {
        /// <summary>
        /// 显示顺序
        /// </summary>
        private DisplayOrder _DisplayOrder;
        [Browsable(true)]
        [DefaultValue(DisplayOrder.BoxText)]
        [Description("显示顺序")]
        public DisplayOrder DisplayOrder
        {
            get
            {
                return _DisplayOrder;
            }
            set
            {
                _DisplayOrder = value;
                // Repaints at once so the control shows the new order without waiting for some
                // other change.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            base.OnPaintBackground(e);
            DrawContent(e.Graphics);
        }

        protected override void DrawContent(Graphics g)
        {
            // Any value outside the two named ones matches neither branch, so nothing is drawn.
            if (_DisplayOrder == DisplayOrder.BoxText)
            {
                DrawBoxText(g);
            }
            else if (_DisplayOrder == DisplayOrder.TextBox)
            {
                DrawTextBox(g);
            }
        }

        private void DrawBoxText(Graphics g)
        {
            int w = Width;
            int h = Height;
            //单选圆框
            Rectangle outRec = new Rectangle(_Margin, h / 2 - _MaxRadius, _MaxRadius * 2, _MaxRadius * 2);
            Rectangle inRec = new Rectangle(_Margin + _MaxRadius - _MinRadius, h / 2 - _MinRadius, _MinRadius * 2, _MinRadius * 2);
            // 描述文字
            Size stringsize = Size.Ceiling(g.MeasureString((Text), Font));
            Rectangle textRec;
            textRec = new Rectangle();
            // The text starts one margin to the right of the circle. For example, with _Margin 2
            // and _MaxRadius 6 the circle covers x 2 to 14 and the text starts at x 16.
            textRec.X = outRec.Right + _Margin;
            textRec.Y = _Margin;
            textRec.Height = this.Height - (_Margin * 2);
            textRec.Width = stringsize.Width;
            Color color = this.Enabled ? ForeColor : SkinManager.CurrentSkin.UselessColor;
            textRec.Y += 1;
            GDIHelper.DrawString(g, textRec, Text, Font, color);

            GDIHelper.InitializeGraphics(g);
            if (Checked)
                GDIHelper.DrawImage(g, outRec, Resources.rdo_checked);
            else
                GDIHelper.DrawImage(g, outRec, Resources.rdo_normal);
        }

        private void DrawTextBox(Graphics g)
        {
            Size stringsize = Size.Ceiling(g.MeasureString((Text), Font));
            Rectangle textRec;
            textRec = new Rectangle();
            // In this order the text starts at x 0 with no left margin, and the circle's left edge
            // is placed at the measured text width, so the circle sits right after the text.
            textRec.X = 0;
            textRec.Y = _Margin;
            textRec.Height = this.Height - (_Margin * 2);
            textRec.Width = stringsize.Width;
            Color color = this.Enabled ? ForeColor : SkinManager.CurrentSkin.UselessColor;
            textRec.Y += 1;
            GDIHelper.DrawString(g, textRec, Text, Font, color);

            GDIHelper.InitializeGraphics(g);
            int w = Width;
            int h = Height;
            //单选圆框
            Rectangle outRec = new Rectangle(textRec.Width, h / 2 - _MaxRadius, _MaxRadius * 2, _MaxRadius * 2);
            if (Checked)
                GDIHelper.DrawImage(g, outRec, Resources.rdo_checked);
            else
                GDIHelper.DrawImage(g, outRec, Resources.rdo_normal);
        }
    }
}
