/*
 * Mouse-message key state bits; each VK_ name has an unprefixed alias with the same value, and the
 * bits combine with OR.
 */
namespace renbeRen.solvaTor
{
    internal enum KeyStatesMasks
    {
        VK_LBUTTON = 1,
        VK_RBUTTON = 2,
        VK_SHIFT = 4,
        VK_CONTROL = 8,
        VK_MBUTTON = 0x10,
        VK_XBUTTON1 = 0x20,
        VK_XBUTTON2 = 0x40,
        LBUTTON = 1,
        RBUTTON = 2,
        SHIFT = 4,
        CONTROL = 8,
        MBUTTON = 0x10,
        XBUTTON1 = 0x20,
        XBUTTON2 = 0x40
    }
}
