/*
 * Up-down box limited to the lmEQData.eq_gains list and shown with one decimal place. Its
 * Preprocess rounds to one place, with halves going away from zero.
 */
using System.ComponentModel;
using lmEQ;
using System;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    [ToolboxItem(true)]
    public class lmNudGain : lmNud
    {
        public lmNudGain()
        {
            DecimalPlaces = 1;
            BindingList(lmEQData.eq_gains);
        }

        protected override float Preprocess(float val)
        {
            return (float)Math.Round(val, 1, MidpointRounding.AwayFromZero);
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
