/*
 * Two lookup-table sliders in which the slider position is an index into a shared static table
 * from norviNo, and the text box shows the table entry at that index. Neither class overrides
 * currIndex, so the index listeners receive equals the slider position.
 */
using System;
using System.Windows.Forms;

using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    public class lmDEQAT : lmDEQSlider
    {
        static float[] values = norviNo.norviNo.lmATValues;

        public lmDEQAT()
        {
        }

        protected override void Init()
        {
            lmHSlider.Minimum = 0;
            // This is the last table index, so every slider position maps to a table entry; a
            // five-entry table gives 0..4.
            lmHSlider.Maximum = values.Length-1;
            lmHSlider.Value = lmHSlider.Minimum;
            textBox.Text = values[0].ToString();
        }

        protected override void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            textBox.Text = values[lmHSlider.Value].ToString();
            base.lmHSlider_ValueChanged(this, EventArgs.Empty);
        }
    }

    public class lmDEQRT : lmDEQSlider
    {
        static int[] values = norviNo.norviNo.lmRTValues;

        public lmDEQRT()
        {
            // The text box is anchored to the top only, so its horizontal placement is left to
            // Relayout.
            textBox.Anchor = AnchorStyles.Top;
        }

        protected override void Init()
        {
            lmHSlider.Minimum = 0;
            lmHSlider.Maximum = values.Length -1;
            lmHSlider.Value = lmHSlider.Minimum;
            textBox.Text = values[0].ToString();
        }

        protected override void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            textBox.Text = values[lmHSlider.Value].ToString();
            base.lmHSlider_ValueChanged(this, EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
         {
             base.OnResize(e);
             Relayout();
         }

        private void Relayout()
        {
            System.Drawing.Point p = this.textBox.Location;
            // This keeps the text box 20 pixels from the right edge. At a width of 182 with a
            // 29-wide box, X becomes 133.
            p.X = this.ClientRectangle.Width - this.textBox.Width - 20;
            this.textBox.Location = p;
        }
    }
}
