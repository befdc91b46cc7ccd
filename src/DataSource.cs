using System.Collections.Generic;
using renbeRen.AudioAnalysis;

/// <summary>
/// 动态数据源
/// 主要包含各类转换关系所对应的数据源
/// </summary>
class DataSource
{

    /// <summary>
    /// 输入信号所对应的数据源
    /// </summary>
    internal static Dictionary<string , int> InputSignalSource = new Dictionary<string , int>()
    {
            {InputSignal.Normal.ToString()  , (int)InputSignal.Normal},
            {InputSignal.Sweep.ToString() , (int)InputSignal.Sweep }
    };

    /// <summary>
    /// 采样率查询
    /// </summary>
    internal static Dictionary<string, int> SampleRateSource = new Dictionary<string, int>()
    {
        {"48.0KHz",48000},
        {"96.0KHz",96000},
        {"192.0KHz",192000}
    };

    /// <summary>
    /// 精度查询
    /// </summary>
    internal static Dictionary<string, int> SampleBitsSource = new Dictionary<string, int>()
    {
        {"16",16},
        {"24",24}
    };
    
    /// <summary>
    /// RTA 类型查询
    /// </summary>
    internal static  Dictionary<string, int> RTAModeSource  = new Dictionary<string, int>()
    {
           {RTAMode.Spectrum.ToString(), (int)RTAMode.Spectrum},
           {RTAMode.Transfer.ToString(), (int)RTAMode.Transfer } 
    };

    /// <summary>
    /// 测量组别查询
    /// </summary>
    internal static Dictionary<string, int> RefTraceGroupSource = new Dictionary<string, int>()
    {
        {RefTraceGroupNum.GroupA.ToString(),(int)RefTraceGroupNum.GroupA},
        {RefTraceGroupNum.GroupB.ToString(),(int)RefTraceGroupNum.GroupB},
        {RefTraceGroupNum.GroupC.ToString(),(int)RefTraceGroupNum.GroupC},
        {RefTraceGroupNum.GroupD.ToString(),(int)RefTraceGroupNum.GroupD},
        {RefTraceGroupNum.GroupE.ToString(),(int)RefTraceGroupNum.GroupE},
    };

    /// <summary>
    /// 频谱图查询
    /// </summary>
    internal static Dictionary<string, int> SpectrumScaleSource = new Dictionary<string, int>()
    {
        {SpectrumScale.Log.ToString() ,(int)SpectrumScale.Log},
        {SpectrumScale.Octave.ToString() ,(int)SpectrumScale.Octave},
        {SpectrumScale.Octave3.ToString() ,(int)SpectrumScale.Octave3},
        {SpectrumScale.Octave6.ToString() ,(int)SpectrumScale.Octave6},
        {SpectrumScale.Octave12.ToString() ,(int)SpectrumScale.Octave12},
        {SpectrumScale.Octave24.ToString() ,(int)SpectrumScale.Octave24},
    };

    /// <summary> 
    /// 传递函数图查询
    /// </summary>
    internal static Dictionary<string, int> FreqRespMapSource = new Dictionary<string, int>()
    {
        {FreqRespMap.AmpRespAndPhaseResp.ToString(), (int)FreqRespMap.AmpRespAndPhaseResp },
        {FreqRespMap.AmpResp.ToString(), (int)FreqRespMap.AmpResp},
        {FreqRespMap.PhaseResp.ToString() , (int)FreqRespMap.PhaseResp}
    };

    /// <summary>
    /// 延迟偏移查询
    /// </summary>
    internal static Dictionary<string, int> MeasDelayOverlapSource = new Dictionary<string, int>()
    {
        {MeasDelayOverlap.Overlap_0Percent.ToString(), (int)MeasDelayOverlap.Overlap_0Percent},
        {MeasDelayOverlap.Overlap_25Percent.ToString(), (int)MeasDelayOverlap.Overlap_25Percent},
        {MeasDelayOverlap.Overlap_50Percent.ToString(), (int)MeasDelayOverlap.Overlap_50Percent},
        {MeasDelayOverlap.Overlap_75Percent.ToString(), (int)MeasDelayOverlap.Overlap_75Percent},
    };
} 
