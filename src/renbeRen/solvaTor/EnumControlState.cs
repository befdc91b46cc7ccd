/*
 * Control visual states, numbered zero to three from None to Focused.
 */
namespace renbeRen.solvaTor
{
    public enum EnumControlState
    {
        None = 0,
        Default = 1,
        HeightLight = 2,
        Focused = 3
    }
}
