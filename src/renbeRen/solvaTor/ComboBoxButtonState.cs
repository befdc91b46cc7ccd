/*
 * Combo box button states; PRESSED and INVISIBLE are separate bits and can be combined.
 */
namespace renbeRen.solvaTor
{
    internal enum ComboBoxButtonState
    {
        STATE_SYSTEM_NONE = 0,
        STATE_SYSTEM_INVISIBLE = 0x8000,
        STATE_SYSTEM_PRESSED = 8
    }
}
