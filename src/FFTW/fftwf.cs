/*
 * Entry points of the single-precision FFTW 3 library (cdecl). Plans and buffers are passed as raw
 * pointers; the wrappers in this folder own them. The library name is the Windows one, which
 * the dllmap in H6.exe.config points to the Linux library under Mono.
 */
using System;
using System.Runtime.InteropServices;

namespace FFTW
{
    public static class fftwf
    {
        private const string Library = "libfftw3f-3.dll";

        [DllImport( Library, EntryPoint = "fftwf_malloc", CallingConvention = CallingConvention.Cdecl )]
        private static extern IntPtr fftwf_malloc( UIntPtr size );

        /// <summary>
        /// size is in bytes; the native call takes a size_t.
        /// </summary>
        public static IntPtr malloc( int size )
        {
            return fftwf_malloc( new UIntPtr( (uint)size ) );
        }

        [DllImport( Library, EntryPoint = "fftwf_free", CallingConvention = CallingConvention.Cdecl )]
        public static extern void free( IntPtr mem );

        [DllImport( Library, EntryPoint = "fftwf_execute", CallingConvention = CallingConvention.Cdecl )]
        public static extern void execute( IntPtr plan );

        [DllImport( Library, EntryPoint = "fftwf_destroy_plan", CallingConvention = CallingConvention.Cdecl )]
        public static extern void destroy_plan( IntPtr plan );

        [DllImport( Library, EntryPoint = "fftwf_cleanup", CallingConvention = CallingConvention.Cdecl )]
        public static extern void cleanup();

        [DllImport( Library, EntryPoint = "fftwf_plan_dft_1d", CallingConvention = CallingConvention.Cdecl )]
        public static extern IntPtr dft_1d( int n, IntPtr input, IntPtr output, fftw_direction direction, fftw_flags flags );

        [DllImport( Library, EntryPoint = "fftwf_plan_dft_r2c_1d", CallingConvention = CallingConvention.Cdecl )]
        public static extern IntPtr dft_r2c_1d( int n, IntPtr input, IntPtr output, fftw_flags flags );
    }
}
