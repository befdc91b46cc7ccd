/*
 * Border styles, with None at zero, Default one and QQStyle two.
 */
namespace renbeRen.solvaTor
{
    public enum EnumBorderStyle
    {
        None = 0,
        Default = 1,
        QQStyle = 2
    }
}
