/*
 * Shows a slider whose positions index a fixed table of dynamic range values and writes the chosen
 * value into a text box. On every resize the text box is moved to keep a fixed distance from the
 * right edge.
 */
using System;

using norviNo;

namespace renbeRen.solvaTor
{
    public class lmDEQDR : lmDEQSlider
    {
        public lmDEQDR()
        {
            this.textBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
        }

        private static float[] values = norviNo.norviNo.lmDRValues;

        protected override void Init()
        {
            this.lmHSlider.Minimum = 0;
            this.lmHSlider.Maximum = values.Length - 1;
            this.textBox.Text = values[0].ToString("0.0");
        }

        protected override void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            int sliderValue = lmHSlider.Value;
            float drValue = values[sliderValue];

            // Values below 12 show one decimal, so 6 reads as "6.0" while 12 reads as "12".
            if (drValue < 12.0f)
            {
                textBox.Text = drValue.ToString("0.0");
            }
            else
            {
                textBox.Text = drValue.ToString();
            }
            base.lmHSlider_ValueChanged(this, EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        private void Relayout()
        {
            System.Drawing.Point point = this.textBox.Location;
            // The box is anchored only to the top, so this keeps its right side 20 pixels in from
            // the edge: a 200-wide control with a 40-wide box gives X = 140.
            point.X = this.ClientRectangle.Width - this.textBox.Width - 20;
            this.textBox.Location = point;
        }
    }
}
