/*
 * Stores reference traces: saved spectrum and transfer measurements, each with the audio settings
 * it was taken under. They are written to and read from one binary file in the config directory. A
 * ReferenceTrace holds five spectrum groups and five transfer groups, each with four trace
 * records, and rtaMode decides which set the mode-dependent accessors use. Drawing data in each
 * group is kept out of the file and guarded by a per-group lock object, which loading must
 * recreate because deserialization leaves it null. Each record reports through isValid whether its
 * arrays match its own sizes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using renleTec;
using norviNo;

namespace renbeRen.AudioAnalysis
{
    #region 为序列化结构定义类
    //仅记录当时测量时的音频参数设置
    [Serializable]
    public class RefTraceInfoBase
    {
        /// <summary>
        /// These defaults describe a 48 kHz, 16-bit, 32768-point setup until UpdateFromAudioParam
        /// overwrites them.
        /// </summary>
        public int sample_freq = 48000;
        public int sample_accuracy = 16;
        public int fft_size = 32768;   //fft点数
        public float delay_time = 0;  //延迟时间
        public FFTSize rtaFFTSize = FFTSize.FFTSize32K;
        public WindowFunction window;  //窗函数类型

        public string comment = string.Empty;

        /// <summary>
        /// Copies the sampling settings but leaves delay_time and comment as they were; a
        /// non-Normal input signal is recorded as a rectangle window, whatever rta_window holds.
        /// </summary>
        public void UpdateFromAudioParam(AudioParams param)
        {
            sample_freq = param.samplingFreq;
            sample_accuracy = param.samplingAccuracy;
            fft_size = param.fftSize;
            rtaFFTSize = param.rtaFFTSize;
            window = (param.input_signal == InputSignal.Normal)
                    ? param.rta_window : WindowFunction.RectangleWindow;
        }

        public virtual void Reset()
        {
            comment = string.Empty;
        }

        #region 属性
        /// <summary>
        /// Bin spacing in Hz; the float cast avoids integer division, e.g. 48000 / 32768 ≈ 1.465
        /// Hz, and a zero fft_size gives infinity rather than an exception.
        /// </summary>
        public float fr
        {
            get { return (sample_freq / (float)fft_size); }
        }

        /// <summary>
        /// Base records carry no data and always report invalid; subclasses replace this with
        /// checks on their own arrays.
        /// </summary>
        public virtual bool isValid
        {
            get { return false; }
        }

        /// <summary>
        /// Builds one labelled line per setting, with labels looked up in the shared resource
        /// dictionary; the comment line is added only by subclasses.
        /// </summary>
        public override string ToString()
        {
            string str = resource._strDict["SampleFreq"] + sample_freq.ToString() + "Hz";
            str += NewLine + resource._strDict["SampleAccuracy"] + sample_accuracy + " Bit";
            str += NewLine + resource._strDict["DelayTime"] + delay_time.ToString("0.00") + " ms";
            str += NewLine + resource._strDict["FFTSize"] + AudioParams.FFTSizeToString(rtaFFTSize);
            str += NewLine + resource._strDict["WindowFunction"] + Utility.WindowFunctionToString(window);
            return str;
        }

        public lmResource resource { get { return lmResource.GetInstance(); } }

        public string NewLine { get { return Environment.NewLine; } }

        #endregion
    }
    [Serializable]
    public class SpectrumInfo : RefTraceInfoBase
    {
        public double[] amp;
        public AudioChannel chan;

        public override bool isValid
        {
            get
            {
                // One amplitude per bin up to half the FFT size, e.g. 16384 values for an fft_size
                // of 32768.
                return (amp != null) && (amp.Length == (fft_size / 2));
            }
        }

        public override void Reset()
        {
            base.Reset();
            amp = null;
        }

        public override string ToString()
        {
            if (isValid)
            {
                string str = base.ToString();
                // Any channel other than LeftCh is labelled as the right channel.
                str += NewLine + resource._strDict["Channel"] + ((chan == AudioChannel.LeftCh) ? resource._strDict["LeftCh"] : resource._strDict["RightCh"]);
                str += NewLine + resource._strDict["Comment"] + comment;
                return str;
            }

            // Invalid records print as an empty string, so callers can show nothing for an empty
            // slot.
            return string.Empty;
        }
    }
    [Serializable]
    public class TransferInfo : RefTraceInfoBase
    {
        //Transfer Function 对象
        public bool isFPPO;
        public FrequencyResponse transfer;
        public FPPO.FreqResp fppoFreqResp;

        public override bool isValid
        {
            get
            {
                // isFPPO picks which form is checked and the other is ignored, so a record is
                // valid with just the selected form filled.
                if (!isFPPO)
                {
                    return (transfer != null) && (transfer.length == (fft_size / 2))
                        && (transfer.amp != null) && (transfer.phase != null)
                        && (transfer.amp.Length == (fft_size / 2))
                        && (transfer.phase.Length == (fft_size / 2));
                }
                else
                {
                    // An FPPO response carries its own length, not tied to fft_size; that length
                    // must be positive and all three arrays must match it.
                    return (fppoFreqResp != null) && (fppoFreqResp.length > 0)
                        && (fppoFreqResp.freqs != null) && (fppoFreqResp.freqs.Length == fppoFreqResp.length)
                        && (fppoFreqResp.magnitudes != null) && (fppoFreqResp.magnitudes.Length == fppoFreqResp.length)
                        && (fppoFreqResp.phases != null) && (fppoFreqResp.phases.Length == fppoFreqResp.length);
                }
            }
        }

        /// <summary>
        /// Clears both forms and returns the record to the non-FPPO form.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            transfer = null;
            fppoFreqResp = null;
            isFPPO = false;
        }

        public override string ToString()
        {
            if (isValid)
            {
                string str = base.ToString();
                str += NewLine + resource._strDict["Comment"] + comment;
                return str;
            }

            return string.Empty;
        }
    }

    [Serializable]
    public class TraceGroupBase
    {
        //一组曲线，最多的曲线数量
        public const int GroupSize = 4;
        //本组曲线的标识，唯一，一构造决定，不可变
        public readonly RefTraceGroupNum groupNum;

        private int _currIndex = 0;
        public int currIndex
        {
            get { return _currIndex; }
            set
            {
                // Raises isNeedtoUpdate only when the newly chosen trace holds data; an index
                // outside 0 to GroupSize-1 throws before _currIndex changes.
                if (_currIndex != value)
                {
                    if (traces[value].isValid)
                    {
                        isNeedtoUpdate = true;
                    }
                    _currIndex = value; //仅更新内部参数，不更新UI显示
                }
            }
        }

        //包含的曲线
        public RefTraceInfoBase[] traces;
        protected bool _isShow = false;
        //是否显示曲线，如果设为true，则isUpdate将自动设为true
        //直接设_isShow的值仅仅是跳过了更新关闭的显示曲线，需要设isShow
        public bool isShow
        {
            get 
            { 
                return _isShow; 
            }
            set
            {
                // Only turning display on raises the update flag; turning it off leaves the flag
                // as it was.
                if (value)
                {
                    isNeedtoUpdate = true;
                }
                _isShow = value;
            }
        }

        public TraceGroupBase(RefTraceGroupNum gn)
        {
            groupNum = gn;
        }

        /// <summary>
        /// Uses currIndex, which starts at 0.
        /// </summary>
        public RefTraceInfoBase GetCurrTrace()
        {
            return traces[currIndex];
        }

        public RefTraceInfoBase GetTrace(int index)
        {
            return traces[index];
        }

        public bool CurrTraceIsValid
        {
            get { return GetCurrTrace().isValid; }
        }

        /// <summary>
        /// NonSerialized fields are not written to the file and come back as null or false after
        /// loading.
        /// </summary>
        [NonSerialized]
        public List<int> _keyFreqIndex;
        //RTA界面更新之用
        [NonSerialized]
        public bool isNeedtoUpdate = false;

        /// <summary>
        /// Deserialization does not run field initializers, so this lock starts out null after
        /// loading until ReferenceTrace.Deserialize replaces it; the draw methods lock on it.
        /// </summary>
        [NonSerialized]
        public object data_lock = new object();

        //Need to be overrided in subclass
        public virtual void ClearGraphicData() { }
    }

    [Serializable]
    public class SpectrumGroupTrace : TraceGroupBase
    {
        [NonSerialized]
        public Point[] pointList;   //用于RTA画图
        [NonSerialized]
        public double[] bandLevels; //X倍频程平均
        [NonSerialized]
        public Rectangle[] octaveBands;


        public SpectrumGroupTrace(RefTraceGroupNum gn)
            : base(gn)
        {
            // The array is created as SpectrumInfo[], so every slot holds a SpectrumInfo; storing
            // another record type through the base-typed traces field would throw
            // ArrayTypeMismatchException.
            traces = new SpectrumInfo[GroupSize];
            for (int i = 0; i < GroupSize; i++)
            {
                traces[i] = new SpectrumInfo();
            }
        }

        /// <summary>
        /// Draws only when _isShow is set, and holds data_lock so a writer cannot replace pointList
        /// mid-draw; a null or empty list draws nothing.
        /// </summary>
        public void DrawSpectrum(Graphics g, Pen pen)
        {
            if (_isShow)
            {
                lock (data_lock)
                {
                    if (pointList != null && pointList.Length > 0)
                    {
                        g.DrawLines(pen, pointList);
                    }
                }
            }
        }

        public void DrawOctaves(Graphics g, Brush brush)
        {
            if (_isShow)
            {
                lock (data_lock)
                {
                    if (octaveBands != null && octaveBands.Length > 0)
                    {
                        g.FillRectangles(brush, octaveBands);
                    }
                }
            }
        }

        /// <summary>
        /// Drops all cached drawing data under the same lock the draw methods take.
        /// </summary>
        public override void ClearGraphicData()
        {
            lock (data_lock)
            {
                pointList = null;
                bandLevels = null;
                octaveBands = null;
            }
        }
    }

    [Serializable]
    public class TransferGroupTrace : TraceGroupBase
    {
        [NonSerialized]
        public Point[] magPointList;    //用于RTA画图
        [NonSerialized]
        public Point[] phasePointList;  //用于RTA画图

        public TransferGroupTrace(RefTraceGroupNum gn)
            : base(gn)
        {
            // Created as TransferInfo[] for the same reason as in the spectrum group: every slot
            // must hold a TransferInfo.
            traces = new TransferInfo[GroupSize];
            for (int i = 0; i < GroupSize; i++)
            {
                traces[i] = new TransferInfo();
            }
        }

        public void DrawAmp(Graphics g, Pen pen)
        {
            if (_isShow)
            {
                lock (data_lock)
                {
                    if (magPointList != null && magPointList.Length > 0)
                    {
                        g.DrawLines(pen, magPointList);
                    }
                }
            }
        }

        /// <summary>
        /// Same guard and lock as DrawAmp, so amplitude and phase can be drawn in either order.
        /// </summary>
        public void DrawPhase(Graphics g, Pen pen)
        {
            if (_isShow)
            {

                lock (data_lock)
                {
                    if (phasePointList != null && phasePointList.Length > 0)
                    {
                        g.DrawLines(pen, phasePointList);
                    }
                }
            }
        }

        public override void ClearGraphicData()
        {
            lock (data_lock)
            {
                magPointList = null;
                phasePointList = null;
            }
        }
    }

    [Serializable]
    public class RefTraceBase
    {
        /// <summary>
        /// A group's position in this array must equal its enum value, because GetSpectrumGroup and
        /// GetTransferGroup index by (int)gn into arrays filled in this order.
        /// </summary>
        public static readonly RefTraceGroupNum[] all_group = {  RefTraceGroupNum.GroupA,
           RefTraceGroupNum.GroupB, RefTraceGroupNum.GroupC, RefTraceGroupNum.GroupD, RefTraceGroupNum.GroupE};

        public static int TraceLength { get { return all_group.Length; } }

        /// <summary>
        /// Alpha 128 makes every trace half transparent; the colour at index i belongs to group i
        /// of all_group.
        /// </summary>
        public static Color[] trace_color = { 
                  Color.FromArgb(128,0xFF,0x80,0x00),
                  Color.FromArgb(128,0x00,0x80,0xFF),
                  Color.FromArgb(128,0xFF,0x00,0x80),
                  Color.FromArgb(128,0x00,0xAA,0x00),
                  Color.FromArgb(128,0xFF,0x00,0xFF) };

        #region 线条和画笔的声明
        /// <summary>
        /// Built once from trace_color and shared by every instance; the index matches the colour
        /// and group order.
        /// </summary>
        public static Pen[] trace_pen = {
                        new Pen(trace_color[0]),
                        new Pen(trace_color[1]),
                        new Pen(trace_color[2]),
                        new Pen(trace_color[3]),
                        new Pen(trace_color[4]) };

        public static Brush[] trace_brush = {
                            new SolidBrush(trace_color[0]),
                            new SolidBrush(trace_color[1]),
                            new SolidBrush(trace_color[2]),
                            new SolidBrush(trace_color[3]),
                            new SolidBrush(trace_color[4]) };
        #endregion
    }

    ///开启某步骤前，需检查INFO的Valid属性
    [Serializable]
    public class ReferenceTrace : RefTraceBase
    {
        public SpectrumGroupTrace[] spGroups;
        public TransferGroupTrace[] tfGroups;

        /// <summary>
        /// Display flags, current groups and mode are not saved; after loading they hold their type
        /// defaults, not the initial values written here.
        /// </summary>
        [NonSerialized]
        public bool _isShowSpectrum = false;
        [NonSerialized]
        public bool _isShowTransfer = false;

        [NonSerialized]
        public RefTraceGroupNum currSpGroup = RefTraceGroupNum.GroupA;
        [NonSerialized]
        public RefTraceGroupNum currTfGroup = RefTraceGroupNum.GroupA;

        [NonSerialized]
        public RTAMode rtaMode = RTAMode.Spectrum;

        /// <summary>
        /// Builds five spectrum and five transfer groups, each with four empty records, so every
        /// group lookup finds an object.
        /// </summary>
        public ReferenceTrace()
        {
            spGroups = new SpectrumGroupTrace[all_group.Length];
            for (int i = 0; i < spGroups.Length; i++)
            {
                spGroups[i] = new SpectrumGroupTrace(all_group[i]);
            }

            tfGroups = new TransferGroupTrace[all_group.Length];
            for (int i = 0; i < tfGroups.Length; i++)
            {
                tfGroups[i] = new TransferGroupTrace(all_group[i]);
            }
        }

        #region 频谱测量与Transfer测量的冲突解决部分
        /// <summary>
        /// This member and the ones below read rtaMode at call time, so switching mode changes
        /// which set later calls see, while each set keeps its own flag and current group.
        /// </summary>
        public bool isShowRefTrace
        {
            get { return (rtaMode == RTAMode.Spectrum) ? _isShowSpectrum : _isShowTransfer; }
            set
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    _isShowSpectrum = value;
                }
                else
                {
                    _isShowTransfer = value;
                }
            }
        }

        public TraceGroupBase GetGroup(RefTraceGroupNum gn)
        {
            return (rtaMode == RTAMode.Spectrum) ? (TraceGroupBase)(GetSpectrumGroup(gn)) : (TraceGroupBase)(GetTransferGroup(gn));
        }

        public RefTraceGroupNum CurrGroup
        {
            get
            {
                return (rtaMode == RTAMode.Spectrum) ? currSpGroup : currTfGroup;
            }
            set
            {
                if (rtaMode == RTAMode.Spectrum)
                {
                    currSpGroup = value;
                }
                else
                {
                    currTfGroup = value;
                }
            }
        }

        public TraceGroupBase GetCurrGroup()
        {
            return (rtaMode == RTAMode.Spectrum) ? (TraceGroupBase)GetCurrSpectrumGroup() : GetCurrTransferGroup();
        }
        #endregion

        #region 辅助函数实现
        public SpectrumGroupTrace GetSpectrumGroup(RefTraceGroupNum gn)
        {
            // The enum value is used directly as the array index, which relies on the all_group
            // order.
            int index = (int)gn;
            return spGroups[index];
        }

        public SpectrumGroupTrace GetCurrSpectrumGroup()
        {
            return GetSpectrumGroup(currSpGroup);
        }

        public TransferGroupTrace GetTransferGroup(RefTraceGroupNum gn)
        {
            int index = (int)gn;
            return tfGroups[index];
        }

        public TransferGroupTrace GetCurrTransferGroup()
        {
            return GetTransferGroup(currTfGroup);
        }

        #region 序列化实现
        static readonly string TraceFileName = "ref_trace.dat";
        public static string RefTraceFileName
        {
            get
            {
                // Plain string concatenation, so no path separator is inserted between the
                // directory and the file name.
                return lmDirectory.configDir + TraceFileName;
            }
        }

        //读取参考曲线
        public static ReferenceTrace LoadTraceFromFile()
        {
            // Returns null when the file is missing or when any step throws; the error is only
            // written to the console.
            if (File.Exists(RefTraceFileName))
            {
                try
                {
                    using (FileStream fs = new FileStream(RefTraceFileName,
                                         FileMode.Open, FileAccess.Read))
                    {
                        BinaryFormatter binform = new BinaryFormatter();
                        binform.Binder = new RefTraceBinder();
                        // The cast throws if the root object is not a ReferenceTrace, and the
                        // catch below turns that into a null result.
                        ReferenceTrace rt = (ReferenceTrace)binform.Deserialize(fs);
                        fs.Close();

                        // Must run before the trace is used, since the draw methods lock on the
                        // objects it recreates.
                        rt.Deserialize();
                        return rt;
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// Binds only this program's own types, so a trace file cannot make a type of another
        /// assembly.
        /// </summary>
        sealed class RefTraceBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Looks the name up only in this assembly; a name not found there throws, and
                // LoadTraceFromFile catches that and returns null.
                Type type = typeof(ReferenceTrace).Assembly.GetType(typeName);
                if (type == null)
                    throw new SerializationException(typeName);
                return type;
            }
        }

        void Deserialize()
        {
            //反序列化后无法直接调用lock，必须初始化之后，才可以
            foreach (RefTraceGroupNum i in all_group)
            {
                // Each spectrum and transfer group gets its own new lock object.
                GetSpectrumGroup(i).data_lock = new object();
                GetTransferGroup(i).data_lock = new object();
            }
        }

        //备份参考曲线
        public static void SaveTraceToFile(ReferenceTrace rt)
        {
            try
            {
                // FileMode.Create overwrites any existing file; NonSerialized fields are skipped,
                // so only group contents and trace records are written.
                using (FileStream fs = new FileStream(RefTraceFileName, FileMode.Create))
                {
                    BinaryFormatter binform = new BinaryFormatter();
                    binform.Serialize(fs, rt);

                    fs.Close();
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                // Unlike loading, a save failure is also shown in a dialog captioned with the file
                // name.
                MessageBox.Show(e.Message, TraceFileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
