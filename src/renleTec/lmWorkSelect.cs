/*
 * Work selections; both members raise an Obsolete compiler warning when used.
 */
namespace renleTec
{
    using System;

    public enum lmWorkSelect
    {
        [Obsolete("Not used Status")]
        Sing,
        [Obsolete("Not used Status")]
        Disco
    }
}
