/*
 * Label anchor positions, top left or top centered.
 */
namespace renbeRen.solvaTor.Controls
{
    public enum lmLabelLayout
    {
        TopLeft,
        TopCenter
    }
}
