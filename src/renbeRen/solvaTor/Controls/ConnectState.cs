/*
 * Connection display states: disconnected, connected or disabled, numbered from zero.
 */
namespace renbeRen.solvaTor.Controls
{
    public enum ConnectState
    {
        disconnected,
        connected,
        disable
    }
}
