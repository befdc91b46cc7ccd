/*
 * A numeric input built on lmNud that shows two decimal places, binds to lmEQData.eq_SValues when
 * constructed, and rounds each value in Preprocess.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Design;
using System.ComponentModel;
using lmEQ;

namespace renbeRen.solvaTor.Controls {
    [ToolboxItem(true)]
    public class lmNudSValue : lmNud {
        public lmNudSValue()
            : base() {
            this.DecimalPlaces = 2;
            this.BindingList(lmEQData.eq_SValues);
        }
        protected override float Preprocess(float val) {
            // Rounds to two decimals with halves going away from zero, so 0.125 becomes 0.13 and
            // -0.125 becomes -0.13.
            return (float)Math.Round(val, 2, MidpointRounding.AwayFromZero);
        }
    }
}
