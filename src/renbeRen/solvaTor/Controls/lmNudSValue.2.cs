/*
 * Numeric box for the S value, shown with two decimal places, ranging from one SValueIncrement to
 * maxSValueIndex increments.
 */
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class lmNudSValue : lmNudBase
    {
        /// <summary>
        /// Starts at its Minimum of one increment, like the Q box.
        /// </summary>
        public lmNudSValue()
            : base()
        {
            this.Maximum = lmEQ.lmEQBaseData.maxSValueIndex * lmEQ.lmEQBaseData.SValueIncrement;
            this.Minimum = lmEQ.lmEQBaseData.SValueIncrement;
            this.Value = lmEQ.lmEQBaseData.SValueIncrement;
            this.DecimalPlaces = 2;
        }
    }
}
