/*
 * EQ option states; only EQReset and EQPass are current, and using any other member raises an
 * Obsolete compiler warning.
 */
namespace norviNo
{
    using System;

    public enum lmEQOptions
    {
        EQReset,
        EQPass,
        [Obsolete("Not used Status")]
        Manual,
        [Obsolete("Not used Status")]
        Auto,
        [Obsolete("Not used Status")]
        Sing,
        [Obsolete("Not used Status")]
        Disco
    }
}
