/*
 * Up-down box limited to the lmEQData.eq_frequencies list and shown with one decimal place. Its
 * Preprocess rounds to one place, with halves going away from zero.
 */
using System.ComponentModel;
using System;
using lmEQ;

namespace renbeRen.solvaTor.Controls
{
    [ToolboxItem(true)]
    public class lmNudFreq : lmNud
    {
        public lmNudFreq()
        {
            DecimalPlaces = 1;
            BindingList(lmEQData.eq_frequencies);
        }

        protected override float Preprocess(float val)
        {
            return (float)Math.Round(val, 1, MidpointRounding.AwayFromZero);
        }
    }
}
