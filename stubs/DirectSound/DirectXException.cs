/*
 * Stand-in for Managed DirectX DirectSound (a sound card that cannot be had here): the error the
 * stand-in raises when a device cannot be opened or does not take the format asked for.
 */
using System;

namespace Microsoft.DirectX
{
    public class DirectXException : Exception
    {
        public DirectXException(string message) : base(message)
        {
        }
    }
}
