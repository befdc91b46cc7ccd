namespace renbeRen
{
    /// <summary>
    /// 密码类型
    /// </summary>
    public enum PasswordType
    {
        /// <summary>
        /// 系统权限
        /// </summary>
        SystemAuthority,
        /// <summary>
        /// 键盘锁
        /// </summary>
        KeyboardLock
    }
}

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// 按钮状态枚举
    /// </summary>
    public enum BtnStatus
    {
        /// <summary>
        /// 普通状态
        /// </summary>
        Normal ,
        /// <summary>
        /// 鼠标移上按钮状态
        /// </summary>
        MouseOver,
        /// <summary>
        /// 按下状态
        /// </summary>
        Pressed,
        /// <summary>
        /// 禁止状态
        /// </summary>
        Disbaled
        
    }

    /// <summary>
    /// 采样率枚举
    /// </summary>
    public enum SamplingFrequency
    {
        /// <summary>
        /// 48KHz采样率
        /// </summary>
        SF48K,
        /// <summary>
        /// 96KHz采样率
        /// </summary>
        SF96K,
        /// <summary>
        /// 192KHz采样率
        /// </summary>
        SF192K
    }

    /// <summary>
    /// 采样精度枚举
    /// </summary>
    public enum SamplingAccuracy
    {
        /// <summary>
        /// 16Bit采样精度
        /// </summary>
        SamplingAccuracy_16Bit,
        /// <summary>
        /// 24Bit采样精度
        /// </summary>
        SamplingAccuracy_24Bit
    }
       
    /// <summary>
    /// FFT分析点数枚举
    /// </summary>
    public enum FFTSize
    {
        /// <summary>
        /// 32K
        /// </summary>
        FFTSize32K,
        /// <summary>
        /// 16K
        /// </summary>
        FFTSize16K,
        /// <summary>
        /// 8K
        /// </summary>
        FFTSize8K,
        /// <summary>
        /// 用户定制
        /// </summary>
        FPPO
    }

    /// <summary>
    /// 测量组别
    /// </summary>
    public enum RefTraceGroupNum
    {
        /// <summary>
        /// A
        /// </summary>
        GroupA,
        /// <summary>
        /// B
        /// </summary>
        GroupB,
        /// <summary>
        /// C
        /// </summary>
        GroupC,
        /// <summary>
        /// D
        /// </summary>
        GroupD,
        /// <summary>
        /// E
        /// </summary>
        GroupE
    }

    /// <summary>
    /// 频谱图类型
    /// </summary>
    public enum SpectrumScale
    {
        /// <summary>
        /// 对数刻度频谱图
        /// </summary>
        Log,
        /// <summary>
        /// 一倍频程
        /// </summary>
        Octave,
        /// <summary>
        /// 1/3倍频程
        /// </summary>
        Octave3,
        /// <summary>
        /// 1/6倍频程
        /// </summary>
        Octave6,
        /// <summary>
        /// 1/12倍频程
        /// </summary>
        Octave12,
        /// <summary>
        /// 1/24倍频程
        /// </summary>
        Octave24
    }

    /// <summary>
    /// RTA Mode
    /// </summary>
    public enum RTAMode
    {
        /// <summary>
        /// 频谱模式
        /// </summary>
        Spectrum,
        /// <summary>
        /// 传递函数模式
        /// </summary>
        Transfer
    }

    /// <summary>
    /// 选择通道
    /// </summary>
    public enum SelectChannel
    {
        /// <summary>
        /// 左声道
        /// </summary>
        LeftCh,
        /// <summary>
        /// 右声道
        /// </summary>
        RightCh,
        /// <summary>
        /// 无声道
        /// </summary>
        None = -1 
    }

    /// <summary>
    /// 传递函数图的类别
    /// </summary>
    public enum FreqRespMap
    {
        /// <summary>
        /// 幅频特性曲线与相频特性曲线
        /// </summary>
        AmpRespAndPhaseResp,
        /// <summary>
        /// 幅频特性曲线
        /// </summary>
        AmpResp,
        /// <summary>
        /// 相频特性曲线
        /// </summary>
        PhaseResp
    }

       
    /// <summary>
    /// RTA的3种类型的频谱图
    /// </summary>
    public enum SpectrumMap
    {
        /// <summary>
        /// 双通道频谱图
        /// </summary>
        DoubleCh,
        /// <summary>
        /// 左声道频谱图
        /// </summary>
        LeftCh,
        /// <summary>
        /// 右声道频谱图
        /// </summary>
        RightCh
    }

    /// <summary>
    /// 输入信号选择枚举
    /// </summary>
    public enum InputSignal
    {
        /// <summary>
        /// 正常信号
        /// </summary>
        Normal,
        /// <summary>
        /// 扫频信号
        /// </summary>
        Sweep
    }

    /// <summary>
    /// 音频通道所对应的枚举列表
    /// </summary>
    public enum AudioChannel
    {
        /// <summary>
        /// 凡是涉及到声道时的操作，声道左函数用以区分左声道操作
        /// </summary>
        LeftCh,
        /// <summary>
        /// 凡是涉及到声道时的操作，声道右函数用以区分右声道操作
        /// </summary>
        RightCh
    }

    /// <summary>
    /// 音频信号输出模式
    /// </summary>
    public enum AudioSignalMode
    {
        /// <summary>
        /// 单声道模式
        /// </summary>
        Mono,
        /// <summary>
        /// 立体声模式
        /// </summary>
        Stereo
    }


    /// <summary>
    /// FFT重叠比例
    /// </summary>
    public enum MeasDelayOverlap
    {
        /// <summary>
        /// 0%
        /// </summary>
        Overlap_0Percent,
        /// <summary>
        /// 25%
        /// </summary>
        Overlap_25Percent,
        /// <summary>
        /// 50%
        /// </summary>
        Overlap_50Percent,
        /// <summary>
        /// 75%
        /// </summary>
        Overlap_75Percent
    }

    /// <summary>
    /// 输出信号选择
    /// </summary>
    public enum OutputSignalType
    {
        /// <summary>
        /// 粉红噪声
        /// </summary>
        PinkNoise = 0,
        /// <summary>
        /// 频率扫描信号
        /// </summary>
        PinkSweep = 1
    }

}
