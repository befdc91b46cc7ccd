/*
 * Value box beside a slider: the program writes the value into it and the user cannot edit it.
 */
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class ROTextBox : TextBox
    {
        public ROTextBox()
        {
            this.ReadOnly = true;
        }
    }
}
