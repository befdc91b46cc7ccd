/*
 * Single-precision twin of fftw_complexarray: Length complex numbers kept in unmanaged FFTW memory
 * as interleaved floats (real, imaginary, ...), so the buffer holds 2 × Length floats. The memory
 * is cleared when allocated, Handle is what the plan factories take, and the finalizer frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace FFTW
{
    public class fftwf_complexarray
    {
        #region Private Data

        private IntPtr handle;
        private int length;

        #endregion

        #region Public Properties

        public IntPtr Handle
        {
            get { return this.handle; }
        }
        public int Length
        {
            get { return length; }
        }

        #endregion


        #region Constructors

        public fftwf_complexarray( int length )
        {
            this.length = length;
            // Two floats per element, e.g. 256 complex values take 2048 bytes.
            handle = fftwf.malloc( this.length * sizeof( float ) * 2 );
            Marshal.Copy( new float[this.length * 2], 0, handle, this.length * 2 );
            return;
        }

        #endregion

        ~fftwf_complexarray()
        {
            fftwf.free( handle );
            return;
        }
    }
}
