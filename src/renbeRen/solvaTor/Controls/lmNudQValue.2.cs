/*
 * Numeric box for the Q value, shown with two decimal places, ranging from one QValueIncrement to
 * maxQValueIndex increments.
 */
using System.Windows.Forms;

using norviNo;
namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Q值选择控件
    /// </summary>
    public class lmNudQValue : lmNudBase
    {
        /// <summary>
        /// The starting value equals Minimum, so a new box shows the lowest Q.
        /// </summary>
        public lmNudQValue()
            : base()
        {
            this.Maximum = lmEQ.lmEQBaseData.maxQValueIndex * lmEQ.lmEQBaseData.QValueIncrement;
            this.Minimum = lmEQ.lmEQBaseData.QValueIncrement;
            this.Value = lmEQ.lmEQBaseData.QValueIncrement;
            this.DecimalPlaces = 2;
        }
    }
}
