/*
 * Tab drawing styles, Default at zero and AnglesWing at one.
 */
namespace renbeRen.solvaTor
{
    public enum EnumTabStyle
    {
        Default,
        AnglesWing
    }
}
