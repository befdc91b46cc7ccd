/*
 * Works like lmSliderAT over a different shared float table, with no unit label and one decimal
 * forced below 12.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class lmSliderRatio : lmSliderTL
    {
        // Ratio avaliable values
        static private float[] values = norviNo.norviNo.lmDRValues;

        public lmSliderRatio()
        {
            SetLabel("");
            SetMinAndMax(0, values.Length - 1);
            UpdateUI();
        }

        protected override void UpdateUI()
        {
            float val = values[lmHSlider.Value];

            // For example, 4 shows as 4.0 and 20 shows as 20.
            if (val < 12)
            {
                textBox.Text = val.ToString("0.0");
            }
            else
            {
                textBox.Text = val.ToString();
            }

            textBox.Update();
        }

        protected override void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            // Keeps UpdateUI from indexing past the table while the slider range still exceeds it,
            // as during the base constructor.
            if ((lmHSlider.Value >= 0) && (lmHSlider.Value < values.Length))
            {
                base.lmHSlider_ValueChanged(this, e);
            }
        }
    }
}
