/*
 * Named color themes, with Default first at zero.
 */
namespace renbeRen.solvaTor
{
    public enum EnumTheme
    {
        Default,
        BlueSea,
        KissOfAngel,
        NoFlower,
        SunsetRed
    }
}
