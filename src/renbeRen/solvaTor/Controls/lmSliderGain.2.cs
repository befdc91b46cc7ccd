/*
 * Gain slider whose range matches the gain box, plus or minus maxGainIndex times gainIncrement, so
 * the two controls share the same bounds.
 */
using System.Windows.Forms;

using norviNo;
namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Gain值选择控件
    /// </summary>
    public class lmSliderGain : lmSliderBase
    {
        /// <summary>
        /// No starting Value is set here, so the slider keeps whatever the base class or the
        /// designer assigns.
        /// </summary>
        public lmSliderGain()
            : base()
        {
            this.Maximum = lmEQ.lmEQBaseData.maxGainIndex * lmEQ.lmEQBaseData.gainIncrement;
            this.Minimum = -1 * lmEQ.lmEQBaseData.maxGainIndex * lmEQ.lmEQBaseData.gainIncrement;
        }
    }
}
