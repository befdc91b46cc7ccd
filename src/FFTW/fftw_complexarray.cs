/*
 * Keeps complex numbers in unmanaged FFTW memory as interleaved doubles (real, imaginary, real,
 * imaginary, and so on), so the buffer holds 2 × Length doubles. Length counts complex elements,
 * not doubles. Setters accept interleaved doubles, real-only arrays or Complex values. Each getter
 * first copies the whole buffer out, then extracts real parts or builds Complex values. The
 * pointer from Handle is what the plan factories take, and the finalizer frees it.
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices;

namespace FFTW
{
    public class fftw_complexarray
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

        public fftw_complexarray( int length )
        {
            this.length = length;
            // Two doubles per element, e.g. 256 complex values take 4096 bytes.
            handle = fftw.malloc( this.length * sizeof( double ) * 2 );
            SetZeroData();
            return;
        }

        public fftw_complexarray( double[] data )
        {
            // Input is read as interleaved pairs, so an odd count drops its last value: 7 doubles
            // give Length 3, and only 6 are copied.
            length = data.Length / 2;            
            handle = fftw.malloc( length * sizeof( double ) * 2 );
            this.SetData( data );
            return;
        }

        #endregion

        #region Public Methods

        public void SetData( double[] data )
        {
            // Uses the same floor division as the constructor, so an array one double longer than
            // 2 × Length still passes, and its extra value is ignored.
            if ( data.Length / 2 != length )
            {
                throw new ArgumentException( "Array length mismatch!" );
            }

            Marshal.Copy( data, 0, handle, length * 2 );
            return;
        }
        /// <summary>
        /// Only the real parts are written. The imaginary slots end up zero because the new array
        /// starts zero-filled, and the whole buffer is overwritten, not just the real slots.
        /// </summary>
        public void SetData_Real( double[] data )
        {
            if ( data.Length != length )
            {
                throw new ArgumentException( "Array length mismatch!" );
            }

            double[] set = new double[length * 2];
            for ( int i = 0; i < data.Length; i++ )
            {
                set[2 * i] = data[i];
            }

            Marshal.Copy( set, 0, handle, length * 2 );
            return;
        }

        public void SetData_Real( float[] data )
        {
            if ( data.Length != length )
            {
                throw new ArgumentException( "Array length mismatch!" );
            }

            double[] set = new double[length * 2];
            for ( int i = 0; i < data.Length; i++ )
            {
                set[2 * i] = data[i];
            }

            Marshal.Copy( set, 0, handle, length * 2 );
            return;
        }

        public void SetData( Complex[] data )
        {
            if ( data.Length != length )
            {
                throw new ArgumentException( "Array length mismatch!" );
            }

            double[] set = new double[length * 2];
            for ( int i = 0; i < data.Length; i++ )
            {
                set[2 * i] = data[i].Real;
                set[2 * i + 1] = data[i].Imaginary;
            }

            Marshal.Copy( set, 0, handle, length * 2 );
            return;
        }

        /// <summary>
        /// Clears both the real and the imaginary part of every element.
        /// </summary>
        public void SetZeroData()
        {
            double[] set = new double[this.Length * 2];
            
            Marshal.Copy( set, 0, handle, length * 2 );
            return;
        }

        /// <summary>
        /// Reads all 2 × Length doubles and keeps the even indexes, e.g. a buffer [1, 2, 3, 4]
        /// yields [1, 3].
        /// </summary>
        public double[] GetData_Real()
        {
            double[] data = new double[length * 2];

            Marshal.Copy( handle, data, 0, length * 2 );

            double[] data2 = new double[length];
            for ( int i = 0; i < length; i++ )
            {
                data2[i] = data[2 * i];
            }

            return data2;
        }
        /// <summary>
        /// Writes the real parts into the caller's array, which must have at least Length elements.
        /// </summary>
        public void GetData_Real( double[] data )
        {
            double[] get = new double[length * 2];
            Marshal.Copy( handle, get, 0, length * 2 );
            for ( int i = 0; i < length; i++ )
            {
                data[i] = get[2 * i];
            }
            return;
        }

        /// <summary>
        /// Returns the raw interleaved doubles, all 2 × Length of them, not only the real parts.
        /// </summary>
        public double[] GetData_Float()
        {
            double[] get = new double[length * 2];

            Marshal.Copy( handle, get, 0, length*2 );
            
            return get;
        }

        public Complex[] GetData_Complex()
        {
            double[] data = new double[length * 2];

            Marshal.Copy( handle, data, 0, length * 2 );

            Complex[] data2 = new Complex[length];
            for ( int i = 0; i < length; i++ )
            {
                data2[i] = new Complex( data[2 * i], data[2 * i + 1] );
            }

            return data2;

        }

        /// <summary>
        /// Fills a caller-supplied array of at least Length elements instead of allocating a new
        /// Complex array, though a temporary double copy is still allocated on each call.
        /// </summary>
        public void GetComplexs( Complex[] data )
        {
            double[] get = new double[length * 2];

            Marshal.Copy( handle, get, 0, length * 2 );


            for ( int i = 0; i < length; i++ )
            {
                data[i] = new Complex( get[2 * i], get[2 * i + 1] );
            }
            return;
        }

        #endregion

        ~fftw_complexarray()
        {
            fftw.free( handle );
            return;
        }

    }
}
