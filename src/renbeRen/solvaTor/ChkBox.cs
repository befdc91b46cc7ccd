using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace renbeRen.solvaTor
{
    public class ChkBox : BtnBase
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Checked)
            {
                Checked = false;
            }
            else
            {
                if (!Checked)
                {
                    if (autoCheck)
                    {
                        Checked = true;

                    }
                }
            }            
        }        
    }
}
