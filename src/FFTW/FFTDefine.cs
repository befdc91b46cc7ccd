using System;
using System.Security;
 
namespace FFTW
{
    public enum fftw_direction
    {
        Forward = -1, /* FFTW_FORWARD  */
        Backward = 1, /* FFTW_BACKWARD */
    }

    /// <summary>
    /// dwPlanFlags 标记值设定
    /// </summary>
    [FlagsAttribute]
    public enum fftw_flags : uint
    {
        // dwPlanFlags 标记值设定
        Measure = 0,             // 测量最佳变换
        DestroyInput = 1 << 0,   //  输入数组可被破坏
        Unaligned = 1 << 1, 
        ConserveMemory = 1 << 2, 
        Exhaustive = 1 << 3,     //  彻底的变换
        PreserveInput = 1 << 4,  // 如果该项被选择,则输入数组原封不动
        Patient = 1 << 5,        //  使用耐心算法
        Estimate = 1 << 6 ,      //  快速的变换
    }

    /// <summary>
    /// 变换类型 FFTW3以上才有，参见 http://www.fftw.org/doc/Real_002dto_002dReal-Transform-Kinds.html
    /// </summary>
    public enum fftw_kind : uint
    {
        R2HC    = 0,    /**< 正向 离散傅里叶变换 (DFT) R2HC kind. */
        HC2R   = 1,     /**< 反向 DFT (see @ref fftw_kind). */
        DHT    = 2,     /**< DHT 变换 (see @ref fftw_kind). */
        REDFT00 = 3,    /**< Real even DFT (a.k.a. DCT-I) (see @ref fftw_kind). */
        REDFT01 = 4,    /**< Real even DFT (a.k.a. DCT-III) (see @ref fftw_kind). */
        REDFT10 = 5,    /**< Real even DFT (a.k.a. DCT-II) (see @ref fftw_kind). */
        REDFT11 = 6,    /**< Real even DFT (a.k.a. DCT-IV) (see @ref fftw_kind). */
        RODFT00 = 7,    /**< Real odd DFT (a.k.a. DST-I) (see @ref fftw_kind). */
        RODFT01 = 8,    /**< Real odd DFT (a.k.a. DST-III) (see @ref fftw_kind). */
        RODFT10 = 9,    /**< Real odd DFT (a.k.a. DST-II) (see @ref fftw_kind). */
        RODFT11 =10     /**< Real odd DFT (a.k.a. DST-IV) (see @ref fftw_kind). */
    }
}
