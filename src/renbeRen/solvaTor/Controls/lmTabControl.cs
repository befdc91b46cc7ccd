/*
 * Tab control of the skinned forms; the language walker looks into its pages as into a TabControl.
 */
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class lmTabControl : TabControl
    {
    }
}
