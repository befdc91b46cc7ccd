/*
 * Display modes for the EQ curve and two RTA views, with EQ fixed at zero.
 */
namespace renbeRen.solvaTor
{
    public enum DisplayMode
    {
        EQ = 0,
        RTA_SPECTRUM,
        RTA_TRANSFER
    }
}
