/*
 * Up-down box limited to the lmEQData.eq_QValues list and shown with two decimal places. Its
 * Preprocess rounds to two places, with halves going away from zero.
 */
using System.ComponentModel;
using lmEQ;
using System;

namespace renbeRen.solvaTor.Controls
{
    [ToolboxItem(true)]
    public class lmNudQValue : lmNud
    {
        public lmNudQValue()
        {
            DecimalPlaces = 2;
            BindingList(lmEQData.eq_QValues);
        }

        protected override float Preprocess(float val)
        {
            return (float)Math.Round(val, 2, MidpointRounding.AwayFromZero);
        }
    }
}
