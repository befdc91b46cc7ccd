using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;

using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    [ToolboxItem(true)]
    public partial class lmSliderP : lmSliderTime
    {
        public lmSliderP()
        {
 	        InitializeComponent();
            label.Text = "%";
        }

        /// <summary>
        /// Sets the minimum and maximum values of the slider. The value must be 
        /// in the range of 0- 100 and max > min.
        /// </summary>
        /// <param name="min">Sets the new minimum. The range is 0 to 100</param>
        /// <param name="max">Sets the new maximum. The range is 0 to 100</param>
        public void SetMinAndMax(int min, int max)
        {
            if (min <= max)
            {
                lmHSlider1.Minimum = min;
                lmHSlider1.Maximum = max;
                lmHSlider1.Value = min;
            }

        }
    }
}
