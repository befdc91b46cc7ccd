/*
 * Double-precision counterpart of the float buffer: it allocates length doubles with fftw.malloc,
 * exposes the raw pointer as Handle for FFTW calls, copies managed data in through SetData, and
 * frees the memory in the finalizer.
 */
using System;
using System.Runtime.InteropServices;


namespace FFTW
{
    public class fftw_array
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

        public fftw_array( int length )
        {
            this.length = length;
            // Byte count is elements times 8, e.g. 512 doubles request 4096 bytes.
            handle = fftw.malloc( this.length * sizeof( double ) );
            return;
        }

        public fftw_array( double[] data )
        {
            length = data.Length;            
            handle = fftw.malloc( length * sizeof( double ) );
            this.SetData( data );
            return;
        }

        #endregion


        #region Public Methods

        public void SetData( double[] data )
        {
            // The buffer size never changes, so only arrays of exactly Length elements are
            // accepted.
            if ( data.Length != length )
            {
                throw new ArgumentException( "Array length mismatch!" );
            }

            Marshal.Copy( data, 0, handle, length );
            return;
        }

        public void SetData( float[] data )
        {
            if ( data.Length != length )
            {
                throw new ArgumentException( "Array length mismatch!" );
            }

            // Floats are widened into a temporary double array because Marshal.Copy moves elements
            // without converting their type.
            double[] ddata = new double[data.Length];
            for ( int i = 0; i < ddata.Length; i++ )
            {
                ddata[i] = data[i];
            }

            Marshal.Copy( ddata, 0, handle, length );

            return;
        }

        #endregion


        ~fftw_array()
        {
            fftw.free( handle );
            return;
        }
    }
}
