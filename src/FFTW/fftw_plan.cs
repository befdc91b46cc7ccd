/*
 * Double-precision plan wrapper: dft_1d and dft_r2c_1d create an FFTW plan bound to the given
 * buffers under a process-wide mutex, Execute reruns that plan on the buffers' current contents,
 * and the finalizer destroys the plan.
 */
using System;
using System.Threading;


namespace FFTW
{
    public class fftw_plan
    {
        #region Private Data

        protected IntPtr handle;
        /// <summary>
        /// Static, so plan creation is serialized across all instances. The FFTW planner must not
        /// run concurrently, while running a finished plan needs no such lock.
        /// </summary>
        private static Mutex FFTW_Lock = new Mutex();

        #endregion

        #region Public Properties

        public IntPtr Handle
        {
            get { return this.handle; }
        }

        #endregion

        public void Execute()
        {
            fftw.execute( handle );
            return;
        }

        ~fftw_plan()
        {            
            FFTW_Lock.WaitOne();
            fftw.destroy_plan( handle );
            FFTW_Lock.ReleaseMutex();
            return;
        }

        public static fftw_plan dft_1d( int n, fftw_complexarray input, fftw_complexarray output, fftw_direction direction, fftw_flags flags )
        {

            FFTW_Lock.WaitOne();
            fftw_plan plan = new fftw_plan();
            plan.handle = fftw.dft_1d( n, input.Handle, output.Handle, direction, flags );
            FFTW_Lock.ReleaseMutex();
            
            return plan;
        }

        /// <summary>
        /// For n real inputs FFTW fills n/2 + 1 complex outputs, e.g. n = 1024 gives 513, so the
        /// output array needs at least that many elements.
        /// </summary>
        public static fftw_plan dft_r2c_1d( int n, fftw_array input, fftw_complexarray output, fftw_flags flags )
        {
            FFTW_Lock.WaitOne();
            fftw_plan plan = new fftw_plan();
            plan.handle = fftw.dft_r2c_1d( n, input.Handle, output.Handle, flags );
            FFTW_Lock.ReleaseMutex();
            
            return plan;
        }
    }
}
