/*
 * Style scope, either custom per control or overall.
 */
namespace renbeRen.solvaTor
{
    internal enum EnumControlStyelMode
    {
        Custom,
        Overall
    }
}
