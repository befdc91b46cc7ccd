/*
 * Order in which the box and the text appear within a control.
 */
namespace renbeRen.solvaTor.Controls
{
    public enum DisplayOrder
    {
        BoxText,
        TextBox
    }
}
