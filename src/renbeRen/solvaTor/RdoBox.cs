using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace renbeRen.solvaTor
{
    public class RdoBox : BtnBase
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!Checked)
            {
                Checked = true;
            }
        }

        private void UnCheckOtherRdoBox()
        {
            Control parent = this.Parent;
            if (parent != null && parent.HasChildren)
            {
                foreach (Control control in parent.Controls)
                {
                    if (!control.Equals(this) && control is RdoBox)
                    {
                        RdoBox ctl_rdo = control as RdoBox;
                        ctl_rdo.Checked = false;
                    }
                }
            }
        }

        public virtual Type GetType()
        {
            return typeof(RdoBox);
        }

        public override bool Checked
        {
            set
            {
                if (value)
                {
                    UnCheckOtherRdoBox();
                }
                base.Checked = value;
            }
            get
            {
                return _isChecked;
            }
        }

        public override void Check()
        {
            UnCheckOtherRdoBox();
            if (_isChecked)
            {
                return;
            }
            _isChecked = true;
            Invalidate();
            Update();
        }

        public override void UpdateCheck(bool check)
        {
            if (check)
            {
                UnCheckOtherRdoBox();
            }

            if (check != _isChecked)
            {
                _isChecked = check;
                Invalidate();
                Update();
            }
        }
    }
}
