/*
 * Holds a block of unmanaged single-precision memory from fftwf.malloc, sized for a fixed number
 * of floats, so FFTW single-precision routines can work on it through Handle. Data is pushed in
 * with SetData, and the finalizer frees the memory.
 */
using System;
using System.Runtime.InteropServices;

namespace FFTW
{
    public class fftwf_array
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

        public fftwf_array( int length )
        {
            this.length = length;
            // Size is in bytes, e.g. 1024 floats request 4096 bytes.
            handle = fftwf.malloc( this.length * sizeof( float ) );
            return;
        }

        public fftwf_array( float[] data )
        {
            length = data.Length;
            handle = fftwf.malloc( length * sizeof( float ) );
            SetData( data );
            return;
        }

        #endregion


        #region Public Methods

        public void SetData( float[] data )
        {
            // Length is fixed at construction, so an array of any other length is rejected rather
            // than copied past the end of the buffer.
            if ( data.Length != length )
            {
                throw new ArgumentException( "Array length mismatch!" );
            }

            Marshal.Copy( data, 0, handle, length );
            return;
        }

        public void SetData( double[] data )
        {
            if ( data.Length != length )
            {
                throw new ArgumentException( "Array length mismatch!" );
            }

            // Doubles are first narrowed to float in a temporary array because the unmanaged
            // buffer holds only floats.
            float[] fdata = new float[data.Length];
            for ( int i = 0; i < fdata.Length; i++ )
            {
                fdata[i] = (float)data[i];
            }

            Marshal.Copy( fdata, 0, handle, length );

            return;
        }

        #endregion


        ~fftwf_array()
        {
            fftwf.free( handle );
            return;
        }
    }
}
