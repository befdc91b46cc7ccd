/*
 * Handler signature receiving the sender and the up-down button paint arguments.
 */
namespace renbeRen.solvaTor
{
    public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);
}
