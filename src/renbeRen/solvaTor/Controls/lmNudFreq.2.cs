/*
 * Numeric box for frequency, shown with one decimal place, with its range in whole multiples of
 * freqIncrement.
 */
using System.Windows.Forms;

using norviNo;
namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// 频率值选择控件
    /// </summary>
    public class lmNudFreq : lmNudBase
    {
        /// <summary>
        /// The lowest value is one increment, not zero, and the highest is maxFreqIndex increments;
        /// the box starts at the lowest value.
        /// </summary>
        public lmNudFreq()
            : base()
        {
            this.Maximum = lmEQ.lmEQBaseData.maxFreqIndex * lmEQ.lmEQBaseData.freqIncrement;
            this.Minimum = lmEQ.lmEQBaseData.freqIncrement;
            this.DecimalPlaces = 1;
            this.Value = lmEQ.lmEQBaseData.freqIncrement;
        }
    }
}
