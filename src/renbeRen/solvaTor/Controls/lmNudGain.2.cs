/*
 * Numeric box for gain, with a range symmetric around zero and sized from the shared maxGainIndex
 * and gainIncrement, so its span has the same bounds as the gain slider.
 */
using System.Windows.Forms;

using norviNo;
namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Gain值选择控件
    /// </summary>
    public class lmNudGain : lmNudBase
    {
        /// <summary>
        /// Maximum and Minimum are both maxGainIndex times gainIncrement, with opposite signs, and
        /// the box starts at 0, the middle of that range.
        /// </summary>
        public lmNudGain()
            : base()
        {
            this.Maximum = lmEQ.lmEQBaseData.maxGainIndex * lmEQ.lmEQBaseData.gainIncrement;
            this.Minimum = -lmEQ.lmEQBaseData.maxGainIndex * lmEQ.lmEQBaseData.gainIncrement;
            this.Value = 0;
        }

        /// <summary>
        /// Left and Right are swallowed here. Because the base handling is skipped, they never
        /// reach the parent panel either, so the arrows do not step frequency while the gain box
        /// has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData ==  Keys.Left)
            {
                return true;
            }
            else
                if (keyData == Keys.Right)
                {
                    return true;
                }

            return base.ProcessCmdKey(ref msg, keyData);

        }

        
    }
}
