/*
 * Drop-down list of the analysis settings dialog; a plain ComboBox, so it stays a ListControl
 * that ComboBoxDT can bind.
 */
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class lmComboBox : ComboBox
    {
    }
}
