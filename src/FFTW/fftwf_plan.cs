/*
 * Wraps a single-precision FFTW plan handle. The static factories build a complex or
 * real-to-complex 1-D plan over caller-supplied buffers, Execute runs it on whatever those buffers
 * hold at that moment, and the finalizer releases it.
 */
using System;
using System.Threading;


namespace FFTW
{
    public class fftwf_plan
    {
        #region Private Data

        protected IntPtr handle;
        /// <summary>
        /// One mutex shared by every instance serializes plan creation, because the FFTW planner
        /// must not be entered from several threads at once.
        /// </summary>
        private static Mutex FFTW_Lock = new Mutex();
        /// <summary>
        /// Number of plans created by the factories and not yet destroyed; guarded by FFTW_Lock.
        /// </summary>
        private static int livePlans = 0;

        #endregion

        #region Public Properties

        public IntPtr Handle
        {
            get { return this.handle; }
        }

        #endregion

        public void Execute()
        {            
            fftwf.execute( handle );
            return;
        }

        ~fftwf_plan()
        {
            FFTW_Lock.WaitOne();
            fftwf.destroy_plan( handle );
            if ( --livePlans <= 0 )
            {
                livePlans = 0;
                fftwf.cleanup();
            }
            FFTW_Lock.ReleaseMutex();
            return;
        }

        /// <summary>
        /// The plan keeps the raw addresses of the input and output buffers, so both arrays must
        /// stay alive as long as the plan is executed.
        /// </summary>
        public static fftwf_plan dft_1d( int n, fftwf_complexarray input, fftwf_complexarray output, fftw_direction direction, fftw_flags flags )
        {
            

            FFTW_Lock.WaitOne();
            fftwf_plan plan = new fftwf_plan();
            plan.handle = fftwf.dft_1d( n, input.Handle, output.Handle, direction, flags );
            livePlans++;
            FFTW_Lock.ReleaseMutex();
            
            return plan;
        }

        public static fftwf_plan dft_r2c_1d( int n, fftwf_array input, fftwf_complexarray output, fftw_flags flags )
        {           

            FFTW_Lock.WaitOne();
            fftwf_plan plan = new fftwf_plan();
            plan.handle = fftwf.dft_r2c_1d( n, input.Handle, output.Handle, flags );
            livePlans++;
            FFTW_Lock.ReleaseMutex();
            
            return plan;
        }
    }
}
