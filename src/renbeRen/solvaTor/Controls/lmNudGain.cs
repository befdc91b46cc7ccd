/*
 * Up-down box limited to the lmEQData.eq_gains list and shown with one decimal place. Its
 * Preprocess rounds to one place, with halves going away from zero.
 */
using System.ComponentModel;
using lmEQ;
using System;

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
    }
}
