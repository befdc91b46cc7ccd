/*
 * Slider for a signed level with a range of -36 to 14. The text box shows the raw slider value,
 * while currIndex maps it to a zero-based index; lmDEQParam forwards that index to listeners
 * rather than the raw value.
 */
using System;
using System.Windows.Forms;

using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    public class lmDEQAL : lmDEQSlider
    {
        public lmDEQAL()
        {
        }

        private void lmDEQAL_Load(object sender, EventArgs e)
        {
            Init();
        }

        protected override void Init()
        {
            lmHSlider.Minimum = -36;
            lmHSlider.Maximum = 14;
            lmHSlider.Value = lmHSlider.Minimum;
            textBox.Text = lmHSlider.Minimum.ToString();
        }

        protected override void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            textBox.Text = lmHSlider.Value.ToString();
            base.lmHSlider_ValueChanged(this, EventArgs.Empty);
        }

        public override short currIndex
        {
            get
            {
                // The index is the offset from Minimum, so -36 gives 0 and -20 gives 16.
                int index = lmHSlider.Value - lmHSlider.Minimum;
                return (short)index;
            }
            set
            {
                // The index is clamped to 0..50 before being shifted back, so an index of 60
                // becomes 50, which is value 14.
                int val = norviNo.norviNo.ConstrainValue(value, 0, (short)(lmHSlider.Maximum-lmHSlider.Minimum));
                lmHSlider.Value = val + lmHSlider.Minimum;
            }
        }

        public int currValue
        {
            get { return lmHSlider.Value; }
            set { lmHSlider.Value = value; }
        }
    }
}
