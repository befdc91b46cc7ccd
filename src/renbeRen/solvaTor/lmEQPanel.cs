/*
 * Draws an interactive equalizer graph on a WinForms panel and turns mouse drags and wheel steps
 * into changes of EQ and filter point settings. A Binding* call attaches a module's EQs and filter
 * points. UpdatePoint then places each point on a logarithmic frequency axis and a linear gain
 * axis and hands it to lmEQData for its curve. Render draws everything into an off-screen buffer
 * and copies it to the screen. Mouse handlers test filter points before EQ points, keep at most
 * one point of either kind selected through the activeEQIndex and activeFilterIndex setters, and
 * raise the single registered EQChanged or FilterChanged handler on selection and on each real
 * value change. EQRect, recomputed on Resize, is the plot area that every coordinate conversion
 * measures from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using lmEQ;
using renbeRen.AudioAnalysis;
using norviNo;
using renleTec;

namespace renbeRen.solvaTor
{
    public class lmEQPanel : Panel
    {
        /// <summary>
        /// Top and right margin presets for the two layouts; the spectrum right gap is the width of
        /// the strip that DrawRTALabel clears for its dB and phase labels.
        /// </summary>
        public const int EQ_MODE_TOP_Y_GAP = 16;
        public const int SPECTRUM_MODE_TOP_Y_GAP = 38;

        public const int EQ_MODE_RIGHT_X_GAP = 12;
        public const int SPECTRUM_MODE_RIGHT_X_GAP = 48;

        private static lmEQData eqData = lmEQData.GetInstance();

        /// <summary>
        /// Points of the bound module. EQPoints is resized and its lmEQPoint objects reused across
        /// bindings, while FilterPoints is the module's own array, so frequency edits made here
        /// land in the module's lmFPoint objects.
        /// </summary>
        private lmEQPoint[] EQPoints;
        private lmFPoint[] FilterPoints;

        /// <summary>
        /// Each event holds at most the one handler passed to the matching Register method; the
        /// last* field remembers it so the next registration can unsubscribe it first.
        /// </summary>
        private EventHandler EQChanged;
        private EventHandler lastEQChanged;

        private EventHandler FilterChanged;
        private EventHandler lastFilterChanged;

        /// <summary>
        /// -1 means nothing is selected; the setters of activeEQIndex and activeFilterIndex keep at
        /// most one of these two fields non-negative.
        /// </summary>
        private int _activeEQIndex = -1;
        private int _activeFilterPtIndex = -1;

        /// <summary>
        /// Pixel margins around EQRect; being static, every lmEQPanel uses the same values.
        /// </summary>
        private static int gapXLeft     = SPECTRUM_MODE_TOP_Y_GAP;
        private static int gapXRight    = SPECTRUM_MODE_RIGHT_X_GAP;
        public static int gapYTop       = SPECTRUM_MODE_TOP_Y_GAP;
        private static int gapYBottom   = 20;

        /// <summary>
        /// Plot area inside the margins. It stays empty until the first Resize calls UpdateRect, so
        /// positions computed before then are recomputed on that Resize.
        /// </summary>
        private Rectangle EQRect = new System.Drawing.Rectangle();
        /// <summary>
        /// Offset from the cursor to the grabbed point's center, so a drag moves the point by the
        /// cursor's motion instead of snapping its center under the cursor.
        /// </summary>
        private PointF Mouse2PointOffset = new System.Drawing.PointF();
        /// <summary>
        /// Cursor position at the last committed change of an EQ point; right-drag measures
        /// horizontal travel from here.
        /// </summary>
        private Point LastCursorPostion = new Point();

        private PointF[] EQCurveRegionPoints = new PointF[1024 + 2];
        private PointF[] EQCurvePoints = new PointF[1024];

        /// <summary>
        /// Scratch per-sample sum of all contributing curves; EffectCurvePoints receives slots
        /// 1..1024 of EffectCurveRegionPoints.
        /// </summary>
        private float[] TempEffectCurveY = new float[1024];
        private PointF[] EffectCurveRegionPoints = new PointF[1024 + 2];
        private PointF[] EffectCurvePoints = new PointF[1024];

        #region  Paint var

        private static string newLine               = System.Environment.NewLine;

        /// <summary>
        /// Offsets for value labels: a block placed above a point ends 9 px above its center, a
        /// block placed below starts 12 px under it.
        /// </summary>
        private static float yOffsetUpLabel2Center  = -9.0f;
        private static float yOffsetDownLabel2Center = 12.0f;

        public static readonly string eqpass = "EQ PASS";

        #region  Color
        /// <summary>
        /// Frequencies that get an axis label; only the keys are read, by DrawAxisLabel.
        /// </summary>
        private static Dictionary<int, int> keyFreqDict = null;
        public static Color background = Color.FromArgb(255, 0, 0, 0);

        public static Color gray           = Color.FromArgb(255,  96,  96,  96);
        public static Color lightGray      = Color.FromArgb(255, 128, 128, 128);
        
        public static Color darkGray       = Color.FromArgb(255,  64,  64,  64);
        public static Color deepGray       = Color.FromArgb(255,  48,  48,  48);

        public static Color white          = Color.FromArgb(255, 255, 255, 255);
        public static Color yellow         = Color.FromArgb(255, 255, 255, 0);

        #endregion

        #region  Pen

        public static Pen   whitePen            = new Pen (Color.FromArgb( 64, 255, 255, 255), 1.6f );
        //粉红
        public static Pen   DefaultEffectLinePen    = new Pen (Color.FromArgb(255, 244, 179, 179), 1.6f );
        //黄色
        public static Pen   LeftChEffectLinePen     = new Pen (Color.FromArgb(255, 255, 240, 0), 1.6f );
        //红色
        public static Pen   RightChEffectLinePen     = new Pen (Color.FromArgb(255, 255, 0, 0), 1.6f );

        public static Pen   grayPen2pix     = new Pen (lightGray , 2);
        public static Pen   lightGrayPen    = new Pen (lightGray , 1);
        public static Pen   darkGrayPen     = new Pen (darkGray  , 1);
        public static Pen   grayPen         = new Pen (gray      , 1);
        public static Pen   deepGrayPen     = new Pen (deepGray  , 1);

        public static Pen   activeEQPointPen = new Pen (Color.FromArgb(255, 255, 102, 0), 2);

        #endregion

        #region  Brush

        public static Brush backBrush       = new SolidBrush(background);
        public static Brush blackBrush      = new SolidBrush(Color.Black);
        public static Brush fillEQBrush     = new SolidBrush(Color.FromArgb(16, 255, 255, 255));
        
        public static Brush whiteBrush      = new SolidBrush(white);
        public static Brush yellowBrush     = new SolidBrush(yellow);
        public static Brush greenBrush      = new SolidBrush(Color.LawnGreen);

        #endregion

        #region  Font

        public static Font labelFont        = new Font("Arial"   , 12.0f, FontStyle.Bold, GraphicsUnit.Pixel);
        public static Font EQPointFont      = new Font("Arial"   , 12.0f, FontStyle.Regular, GraphicsUnit.Pixel);
        public static Font EQPassFont       = new Font("Arial"   ,  64.0f,  GraphicsUnit.Pixel);
        

        #endregion

        /// <summary>
        /// EQ gain limits come from lmEQBaseData; EQ_GAIN_SPACE is the 6 dB spacing of the
        /// horizontal grid lines.
        /// </summary>
        private static readonly int EQ_MIN_GAIN   = (int)lmEQBaseData.minGain;
        private static readonly int EQ_MAX_GAIN   = (int)lmEQBaseData.maxGain;
        private static readonly int EQ_GAIN_SPACE = 6;

        /// <summary>
        /// Spectrum (-150..0 dB by 25), transfer (-18..18 dB by 6) and phase (-180..180° by 60)
        /// each give 7 grid steps: 150/25+1, 36/6+1 and 360/60+1.
        /// </summary>
        public static readonly int SPECTRUM_MIN_GAIN   = -150;
        private static readonly int SPECTRUM_MAX_GAIN   = 0;
        private static readonly int SPECTRUM_GAIN_SPACE = 25;

        private static readonly int TRANSFER_MIN_GAIN = -18;
        private static readonly int TRANSFER_MAX_GAIN = 18;
        private static readonly int TRANSFER_GAIN_SPACE = 6;

        private static readonly int TRANSFER_MIN_ANGLE = -180;
        private static readonly int TRANSFER_MAX_ANGLE = 180;
        private static readonly int TRANSFER_ANGLE_SPACE = 60;

        /// <summary>
        /// Pen for the summed curve; Init resets it to the default and UpdateOutputCh swaps it per
        /// channel.
        /// </summary>
        private Pen _EffectLinePen = DefaultEffectLinePen;

        #endregion

        /// <summary>
        /// freqRange divides log10 distances in CalcXFromFreq, so it is the width of the frequency
        /// axis in decades; EQGainRange is the height of the gain axis in dB.
        /// </summary>
        public static float freqRange = lmEQData.EQFreqRange;
        public static float EQGainRange = lmEQData.EQGainRange;

        //  EQ曲线中gain的范围
        private int minEQGain      = EQ_MIN_GAIN;
        /// <summary>
        /// maxEQGain is the gain at EQRect's top edge in CalcYFromGain; together with minEQGain and
        /// gainEQSpace it drives the gain grid and labels.
        /// </summary>
        private int maxEQGain      = EQ_MAX_GAIN;
        private int gainEQSpace    = EQ_GAIN_SPACE;

        // 音谱曲线中gain的范围
        private int minSpectrumGain = SPECTRUM_MIN_GAIN;
        /// <summary>
        /// Bounds of the right-hand dB axis, switched between spectrum and transfer values by
        /// rtaMode and displayMode.
        /// </summary>
        private int maxSpectrumGain = SPECTRUM_MAX_GAIN;
        private int gainSpectrumSpace = SPECTRUM_GAIN_SPACE;

        /// <summary>
        /// Static, so a mode change on one panel rescales CalcYdB2Panle on every panel, while the
        /// min/max bounds are per instance.
        /// </summary>
        public static float SpectrumGainRange = SPECTRUM_MAX_GAIN - SPECTRUM_MIN_GAIN;

        public static float TransferAngleRange = TRANSFER_MAX_ANGLE - TRANSFER_MIN_ANGLE;

        /// <summary>
        /// Set by a mouse-down hit and cleared on mouse-up; the move handlers act only while the
        /// matching flag is set.
        /// </summary>
        bool EQPointMoveFlag;
        bool FilterPointMoveFlag;

        /// <summary>
        /// _isAuto and _isEQPass lock EQ points against drags and wheel steps; filter points stay
        /// editable under either flag.
        /// </summary>
        bool _isAuto;
        bool _isEQPass;

        // 音谱分析
        AudioAnalysis.AudioAnalysis micAudioFFT = AudioAnalysis.AudioAnalysis.GetInstance();

        /// <summary>
        /// Fills the label frequency table once for the type, before any panel exists.
        /// </summary>
        static lmEQPanel()
        {
            keyFreqDict = new Dictionary<int, int>();

            keyFreqDict.Add(20, 20);
            keyFreqDict.Add(50, 50);

            keyFreqDict.Add(100, 100);
            keyFreqDict.Add(200, 200);
            keyFreqDict.Add(500, 500);

            keyFreqDict.Add(1000, 1000);
            keyFreqDict.Add(2000, 2000);

            keyFreqDict.Add(5000, 5000);
            keyFreqDict.Add(10000, 10000);

            keyFreqDict.Add(20000, 20000);
        }

        public lmEQPanel()
        {
            BackColor = System.Drawing.Color.Black;
            Paint += new PaintEventHandler(EQPanel_Paint);
            MouseDown += new MouseEventHandler(EQPanel_MouseDown);
            MouseMove += new MouseEventHandler(EQPanel_MouseMove);
            MouseUp += new MouseEventHandler(EQPanel_MouseUp);
            Resize += new EventHandler(EQPanel_Resize);

            MouseWheel += new MouseEventHandler(lmEQPanel_MouseWheel);
        }

        /// <summary>
        /// Right edge of the plot area; the right-hand label strip starts two pixels past it.
        /// </summary>
        public int SpectrumRectRight
        {
            get 
            {
                return EQRect.Right; 
            }
        }

        private renbeRen.AudioAnalysis.RTAMode _rtaMode;

        /// <summary>
        /// Switches the dB axis between spectrum and transfer bounds and decides which labels
        /// DrawRTALabel writes. It does not redraw, so the change shows at the next Render, and any
        /// other RTAMode value keeps the previous bounds.
        /// </summary>
        public RTAMode rtaMode
        {
            set
            {
                _rtaMode = value;

                if (value == RTAMode.Spectrum)
                {
                    minSpectrumGain = SPECTRUM_MIN_GAIN;
                    maxSpectrumGain = SPECTRUM_MAX_GAIN;
                    gainSpectrumSpace = SPECTRUM_GAIN_SPACE;

                    SpectrumGainRange = SPECTRUM_MAX_GAIN - SPECTRUM_MIN_GAIN;
                }
                else if (value == RTAMode.Transfer)
                {
                    minSpectrumGain = TRANSFER_MIN_GAIN;
                    maxSpectrumGain = TRANSFER_MAX_GAIN;
                    gainSpectrumSpace = TRANSFER_GAIN_SPACE;

                    SpectrumGainRange = TRANSFER_MAX_GAIN - TRANSFER_MIN_GAIN;
                }
            }
        }

        private DisplayMode _displayMode;

        /// <summary>
        /// Acts only on a real change. RTA_SPECTRUM and RTA_TRANSFER load the same bounds as
        /// rtaMode does, other modes keep the previous bounds, and the panel redraws; DrawAudioRTA
        /// skips the analyzer layer only in DisplayMode.EQ.
        /// </summary>
        public DisplayMode displayMode
        {
            get
            {
                return _displayMode;
            }

            set
            {
                if (_displayMode != value)
                {
                    if (value == DisplayMode.RTA_SPECTRUM)
                    {
                        minSpectrumGain = SPECTRUM_MIN_GAIN;
                        maxSpectrumGain = SPECTRUM_MAX_GAIN;
                        gainSpectrumSpace = SPECTRUM_GAIN_SPACE;

                        SpectrumGainRange = SPECTRUM_MAX_GAIN - SPECTRUM_MIN_GAIN;

                    }
                    else if (value == DisplayMode.RTA_TRANSFER)
                    {
                        minSpectrumGain = TRANSFER_MIN_GAIN;
                        maxSpectrumGain = TRANSFER_MAX_GAIN;
                        gainSpectrumSpace = TRANSFER_GAIN_SPACE;

                        SpectrumGainRange = TRANSFER_MAX_GAIN - TRANSFER_MIN_GAIN;
                    }

                    _displayMode = value;
                    Render();
                }
            }
        }

        /// <summary>
        /// Out-of-range values, -1 included, clear the EQ selection. A valid index also clears the
        /// filter selection; that nested set passes -1, which takes the else branch of the other
        /// setter, so the two setters never call each other back. Every EQ point's active flag is
        /// then rewritten to match.
        /// </summary>
        private int activeEQIndex
        {
            get { return _activeEQIndex; }
            set
            {
                if (value >= 0 && value < EQPointsCount)
                {
                    _activeEQIndex = value;
                    activeFilterIndex = -1;
                }
                else
                {
                    _activeEQIndex = -1;
                }

                for (int i = 0; i < EQPointsCount; i++)
                {
                    if (i == _activeEQIndex)
                    {
                        EQPoints[i].active = true;
                    }
                    else
                    {
                        EQPoints[i].active = false;
                    }
                }
            }
        }

        /// <summary>
        /// A valid index clears the EQ selection and raises EQChanged with a null EQ argument; as
        /// with activeEQIndex, the nested -1 stops the setters from calling each other back. Every
        /// filter point's active flag is rewritten to match.
        /// </summary>
        private int activeFilterIndex
        {
            get { return _activeFilterPtIndex; }
            set
            {
                if (value >= 0 && value < FilterPointsCount)
                {
                    _activeFilterPtIndex = value;
                    activeEQIndex = -1;
                    if (EQChanged != null)
                    {
                        EQChanged(this, new EQChangedEventArgs(null));
                    }
                }
                else
                {
                    _activeFilterPtIndex = -1;
                }

                for (int i = 0; i < FilterPointsCount; i++)
                {
                    if (i == _activeFilterPtIndex)
                    {
                        FilterPoints[i].active = true;
                    }
                    else
                    {
                        FilterPoints[i].active = false;
                    }
                }
            }
        }

        public bool isAuto
        {
            get { return _isAuto; }
            set
            {
                _isAuto = value;
            }
        }

        /// <summary>
        /// Setting it redraws so the EQ PASS banner appears or disappears at once; isAuto does not
        /// redraw because nothing Render draws reads it.
        /// </summary>
        public bool isEQPass
        {
            get { return _isEQPass; }
            set
            {
                _isEQPass = value;
                UpdateDisplay();
            }
        }

        /// <summary>
        /// Marks one EQ point as bypassed, which blocks dragging and wheel steps on it;
        /// out-of-range indexes are ignored and nothing is redrawn.
        /// </summary>
        public void DEQPointPass(int index, bool isPass)
        {
            if (index >= 0 && index < EQPointsCount)
            {
                EQPoints[index].isPass = isPass;
            }
        }

        /// <summary>
        /// Selects a point and redraws; an out-of-range index clears the EQ selection.
        /// </summary>
        public void ActiveEQ(int index)
        {
            activeEQIndex = index;
            Render();
        }

        /// <summary>
        /// Unlike ActiveEQ, a valid index here also raises EQChanged with a null EQ through the
        /// setter.
        /// </summary>
        public void ActiveFilter(int index)
        {
            activeFilterIndex = index;
            Render();
        }

        /// <summary>
        /// A null array counts as empty, so point loops run zero times before any binding.
        /// </summary>
        int EQPointsCount
        {
            get
            {
                if (EQPoints != null)
                {
                    return EQPoints.Length;
                }
                else
                {
                    return 0;
                }
            }
        }

        int FilterPointsCount
        {
            get
            {
                if (FilterPoints != null)
                {
                    return FilterPoints.Length;
                }
                else
                {
                    return 0;
                }
            }
        }

        private Pen EffectLinePen
        {
            get { return _EffectLinePen; }
        }

        /// <summary>
        /// Reset shared by the module bindings: drops the filter points, clears the filter
        /// selection, both lock flags and the channel pen. The EQ selection index and EQPoints are
        /// left for the caller to replace.
        /// </summary>
        private void Init()
        {
            FilterPoints = null;
            activeFilterIndex = -1;
            _isEQPass = false;
            _isAuto = false;

            _EffectLinePen = DefaultEffectLinePen;
        }

        /// <summary>
        /// Each module binding follows the same order: reset, copy the module's pass flag, size
        /// EQPoints, point each one at the module's EQ, recompute positions and curves, then
        /// redraw.
        /// </summary>
        public void BindingAUXModule(lmAUX aux)
        {
            Init();
            _isEQPass = aux.isPass;
            _isAuto = false;

            // Array.Resize keeps existing lmEQPoint objects, drops extras and leaves new slots
            // null, which the loop fills; on a null array it creates a new one.
            Array.Resize<lmEQPoint>(ref EQPoints, aux.EQCount);
            for (int i = 0; i < EQPoints.Length; i++)
            {
                if (EQPoints[i] == null)
                {
                    EQPoints[i] = new lmEQPoint();
                }

                // EQPoints is sized from EQCount but read from EQs, so EQs must hold at least
                // EQCount entries.
                EQPoints[i].EQ = aux.EQs[i];
                EQPoints[i].active = false;
                EQPoints[i].isPass = false;
            }

            FilterPoints = aux.FilterPoints;
            UpdateAllPoints();

            Render();
        }

        public void BindingOutputModule(lmOutput output)
        {
            Init();
            _isEQPass = output.isPass;
            _isAuto = false;

            Array.Resize<lmEQPoint>(ref EQPoints, output.EQCount);
            // The right-channel EQ array is used only when the control mode equals RightCh; every
            // other mode shows the left-channel array.
            lmEQ.lmEQ[] eqs = output.cm == lmEQControlMode.RightCh ? output.rightChEQs : output.leftChEQs;
            for (int i = 0; i < EQPoints.Length; i++)
            {
                if (EQPoints[i] == null)
                {
                    EQPoints[i] = new lmEQPoint();
                }

                EQPoints[i].EQ = eqs[i];

                EQPoints[i].active = false;
                EQPoints[i].isPass = false;
            }
            // The curve pen is chosen before the points are recomputed and drawn.
            UpdateOutputCh(output.cm);

            FilterPoints = output.FilterPoints;
            UpdateAllPoints();

            Render();
        }

        //更新滤波器的颜色
        public void UpdateOutputCh(lmEQControlMode ch)
        {
            // Left and right channel each get their own pen and Linkage the default; any other
            // mode keeps the current pen, and the caller must redraw to see it.
            switch (ch)
            {
                case lmEQControlMode.LeftCh:
                    _EffectLinePen = LeftChEffectLinePen;
                    break;
                case lmEQControlMode.RightCh:
                    _EffectLinePen = RightChEffectLinePen;
                    break;
                case lmEQControlMode.Linkage:
                    _EffectLinePen = DefaultEffectLinePen;
                    break;
                default:
                    break;
            }
        }

        public void BindingEffectModule(lmEchoEffect echoEffect, lmReverbEffect reverbEffect)
        {
            Init();
            _isEQPass = echoEffect.isPass;
            _isAuto = false;

            Array.Resize<lmEQPoint>(ref EQPoints, echoEffect.EQCount);
            for (int i = 0; i < EQPoints.Length; i++)
            {
                if (EQPoints[i] == null)
                {
                    EQPoints[i] = new lmEQPoint();
                }

                EQPoints[i].EQ = echoEffect.EQs[i];
                EQPoints[i].active = false;
                EQPoints[i].isPass = false;
            }
            
            FilterPoints = echoEffect.FilterPoints;
            UpdateAllPoints();

            Render();
        }

        public void BindingMICModule(lmMICModule micModule)
        {
            Init();
            _isEQPass = micModule.isPass;
            _isAuto = false;

            Array.Resize<lmEQPoint>(ref EQPoints, micModule.EQCount);
            for (int i = 0; i < EQPoints.Length; i++)
            {
                if (EQPoints[i] == null)
                {
                    EQPoints[i] = new lmEQPoint();
                }

                EQPoints[i].EQ = micModule.EQs[i];
                EQPoints[i].active = false;
                EQPoints[i].isPass = false;
            }

            FilterPoints = micModule.FilterPoints;
            UpdateAllPoints();

            Render();
        }

        /// <summary>
        /// A DEQ binding takes each point's pass flag from the module, has no filter points after
        /// Init, and always clears the panel-wide pass flag; only EQ curves are recomputed.
        /// </summary>
        public void BindingDEQModule(lmDEQBase deq)
        {
            Init();
            _isEQPass = false;
            _isAuto = false;

            Array.Resize<lmEQPoint>(ref EQPoints, deq.EQCount);
            for (int i = 0; i < EQPoints.Length; i++)
            {
                if (EQPoints[i] == null)
                {
                    EQPoints[i] = new lmEQPoint();
                }

                EQPoints[i].EQ = deq.DEQ[i].EQ;
                EQPoints[i].active = false;
                EQPoints[i].isPass = deq.DEQ[i].isPass;
            }

            UpdateAllEQPoints();

            Render();
        }

        /// <summary>
        /// The only module binding that loads isAuto, which locks EQ points. FilterPoints must have
        /// at least one entry, because slot 0's frequency index is overwritten from the module
        /// before binding.
        /// </summary>
        public void BindingMusicModule(lmMusicModule musicModule)
        {
            Init();
            _isEQPass = musicModule.isPass;
            _isAuto = musicModule.isAuto;

            Array.Resize<lmEQPoint>(ref EQPoints, musicModule.EQCount);

            for (int i = 0; i < EQPoints.Length; i++)
            {
                if (EQPoints[i] == null)
                {
                    EQPoints[i] = new lmEQPoint();
                }

                EQPoints[i].EQ = musicModule.EQs[i];
                EQPoints[i].active = false;
                EQPoints[i].isPass = false;
            }

            musicModule.FilterPoints[0].EQ.freqIndex = musicModule.hpfFreq;    // 高通频率存储的值不一样所以这里特殊处理

            FilterPoints = musicModule.FilterPoints;
            UpdateAllPoints();

            Render();
        }

        /// <summary>
        /// Binds a bare EQ array without Init, so filter points, the pen and the filter selection
        /// stay as they were. A null array clears the EQ points and returns without redrawing.
        /// </summary>
        public void BindingEQs(lmEQ.lmEQ[] eqs, bool EQIsPass = false)
        {
            _isEQPass = false;
            _isAuto = false;

            if (eqs == null)
            {
                EQPoints = null;
                return;
            }
            else
            {
                Array.Resize<lmEQPoint>(ref EQPoints, eqs.Length);
                for (int i = 0; i < EQPoints.Length; i++)
                {
                    if (EQPoints[i] == null)
                    {
                        EQPoints[i] = new lmEQPoint();
                    }

                    EQPoints[i].EQ = eqs[i];
                    EQPoints[i].active = false;
                    EQPoints[i].isPass = false;
                }

                UpdateAllEQPoints();
            }

            Render();
        }

        /// <summary>
        /// These Update* methods recompute positions and curves but never redraw; UpdateDisplay or
        /// another Render call is needed to show the result.
        /// </summary>
        public void UpdateFilterPoint()
        {
            UpdateAllFilterPoints();
        }

        public void UpdateAllPoints()
        {
            UpdateAllEQPoints();
            UpdateAllFilterPoints();
        }

        public void UpdateAllFilterPoints()
        {
            for (int i = 0; i < FilterPointsCount; i++)
            {
                UpdatePoint(FilterPoints[i]);
            }
        }

        public void UpdateAllEQPoints()
        {
            for (int i = 0; i < EQPointsCount; i++)
            {
                UpdatePoint(EQPoints[i]);
            }
        }

        /// <summary>
        /// Replaces the previously registered handler instead of adding another; removing a
        /// delegate that is not subscribed leaves the event unchanged, so repeated calls are
        /// harmless.
        /// </summary>
        public void RegisterFilterChangeEventHandler(EventHandler handler)
        {
            if (lastFilterChanged != null)
            {
                FilterChanged -= lastFilterChanged;
            }
            FilterChanged += handler;
            lastFilterChanged = handler;
        }

        /// <summary>
        /// Unsubscribes the last registered handler but keeps lastFilterChanged, so a later
        /// Register just repeats a removal that changes nothing.
        /// </summary>
        public void RemoveFilterChangeEventHandler()
        {
            if (FilterChanged != null)
            {
                FilterChanged -= lastFilterChanged;
            }
        }

        public void RegisterEQPointChangeEventHandler(EventHandler handler)
        {
            if (lastEQChanged != null)
            {
                EQChanged -= lastEQChanged;
            }
            EQChanged += handler;
            lastEQChanged = handler;
        }

        public void RemoveEQPointChangeEventHandler()
        {
            if (lastEQChanged != null)
            {
                EQChanged -= lastEQChanged;
            }
        }

        /// <summary>
        /// Order matters: point positions depend on the new EQRect, and Render depends on the
        /// positions.
        /// </summary>
        void EQPanel_Resize(object sender, EventArgs e)
        {
            UpdateRect();
            UpdateAllPointPos();
            Render();
        }

        /// <summary>
        /// Paint is answered by drawing the whole panel through Render's own buffered graphics;
        /// e.Graphics and the clip rectangle are not used.
        /// </summary>
        void EQPanel_Paint(object sender, PaintEventArgs e)
        {
            Render();
        }

//****** 鼠标按下 移动 放开 Wheel ******

        private bool MouseDownFilterPoint(object sender, MouseEventArgs e)
        {
            // Each filter point's hit box reaches half its width to either side horizontally but
            // its full height up and down, twice the drawn height in total. The first hit in array
            // order is selected and redrawn, EQChanged (null EQ) and FilterChanged (that point)
            // are raised, and true stops the EQ test.
            FilterPointMoveFlag = false;

            PointF diffPoint = new PointF();
            for (int i = 0; i < FilterPointsCount; i++)
            {
                diffPoint.X = FilterPoints[i].position.X - e.Location.X;
                diffPoint.Y = FilterPoints[i].position.Y - e.Location.Y;

               if (System.Math.Abs(diffPoint.X) <= lmFPoint.size.Width / 2)
               {
                   if (System.Math.Abs(diffPoint.Y) <= lmFPoint.size.Height)
                   {
                       Mouse2PointOffset = diffPoint;
                       FilterPointMoveFlag = true;
                       activeFilterIndex = i;
                       Render();
                       if (EQChanged != null)
                       {
                           EQChanged(this, new EQChangedEventArgs(null));
                       }
                       if (FilterChanged != null)
                       {
                           FilterChanged(this, new FilterChangedEventArgs(FilterPoints[activeFilterIndex]));
                       }

                       return true;
                   }
               }
            }

            return false;
        }

        private bool MouseDownEQPoint(object sender, MouseEventArgs e)
        {
            // The hit test is a circle of CircleRadius around each center; the lowest matching
            // index wins even where a higher one is drawn on top.
            EQPointMoveFlag = false;

            PointF diffPoint = new PointF();
            for (int i = 0; i < EQPointsCount; i++)
            {
                diffPoint.X = EQPoints[i].position.X - e.Location.X;
                diffPoint.Y = EQPoints[i].position.Y - e.Location.Y;


                if (Math.Sqrt(diffPoint.X * diffPoint.X + diffPoint.Y * diffPoint.Y) <= lmPointBase.CircleRadius)
                {
                    LastCursorPostion = e.Location;
                    Mouse2PointOffset = diffPoint;
                    EQPointMoveFlag = true;
                    activeEQIndex = i;

                    // A right-button press announces Q as the value being edited, matching what
                    // MouseMoveEQPoint changes for that button.
                    EQValueType evt = EQValueType.Gain;
                    if (e.Button == MouseButtons.Right)
                    {
                        evt = EQValueType.Q;
                    } 

                    if (EQChanged != null)
                    {
                        EQChanged.Invoke(this, new EQChangedEventArgs(EQPoints[activeEQIndex].EQ, evt));
                    }
                    Render();
                    
                    return true;
                }
            }

            return false;
        }

        void EQPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Filter points are tested first, so where a filter point and an EQ point overlap the
            // filter point takes the click.
            bool bRet = MouseDownFilterPoint(sender, e);
            if (bRet == true)
            {
                return;//    过滤器已按下,EQ点不可再移动
            }

            MouseDownEQPoint(sender, e);
        }

        private bool MouseMoveFilterPoint(object sender, MouseEventArgs e)
        {
            // Runs only during a filter drag and returns true even when nothing changed, so the EQ
            // handler is skipped for the whole drag. Only the horizontal position matters: cursor
            // x plus the grab offset becomes a frequency, clamped to this point's own min/max and
            // snapped to a filter index; redraw and FilterChanged happen only when that index
            // differs.
            if (FilterPointMoveFlag && activeFilterIndex >= 0 && activeFilterIndex < FilterPointsCount)
            {
                lmFPoint activeFP = FilterPoints[activeFilterIndex];
                PointF NewCenter = new PointF(e.Location.X + Mouse2PointOffset.X, e.Location.Y + Mouse2PointOffset.Y);

                float newFreq = CalcPanle2Freq(NewCenter.X);
                newFreq = lmEQData.ConstrainValue(newFreq, activeFP._minFreq, activeFP._maxFreq);
                short freqIndex = lmEQData.CalcFilterFreqIndex(newFreq);
                if (activeFP.EQ.freqIndex != freqIndex)
                {
                    activeFP.EQ.freqIndex  = freqIndex;
                    UpdatePoint(activeFP);
                    Render();
                    if (FilterChanged != null)
                    {
                        FilterChanged(this, new FilterChangedEventArgs(activeFP));
                    }
                }
                return true;
            }

            return false;
        }

        private bool MouseMoveEQPoint(object sender, MouseEventArgs e)
        {
            // AUTO(一般指啸叫处理)  模式时禁止操作
            // 全局EQ  模式时禁止操作
            if (isAuto || isEQPass)
            {
                return false;
            }

            // Dragging needs an active, non-bypassed point. The three indexes start as the point's
            // current values, so a button that edits only some of them leaves the rest equal in
            // the comparison below.
            if (EQPointMoveFlag && activeEQIndex >= 0 && activeEQIndex < EQPointsCount && !(EQPoints[activeEQIndex].isPass))
            {
                lmEQPoint activeEP = EQPoints[activeEQIndex];
                short freqIndex = activeEP.EQ.freqIndex;
                short gainIndex = activeEP.EQ.gainIndex;
                short QValueInedx = activeEP.EQ.currQValueIndex;

                PointF NewCenter = new PointF(e.Location.X + Mouse2PointOffset.X, e.Location.Y + Mouse2PointOffset.Y);

                if (e.Button == MouseButtons.Left)
                {
                    // Left drag: the new center gives a frequency from x and a gain from y, each
                    // clamped to the EQ limits and converted to an index, so both can change in
                    // one move.
                    float newFreq = CalcPanle2Freq(NewCenter.X);
                    float newGain = CalcPanle2Gain(NewCenter.Y);
                    newFreq = lmEQData.ConstrainValue(newFreq, lmEQBaseData.minFreq, lmEQBaseData.maxFreq);
                    newGain = lmEQData.ConstrainValue(newGain, EQ_MIN_GAIN, EQ_MAX_GAIN);
                    freqIndex = lmEQData.CalcFreqIndex(newFreq);
                    gainIndex = lmEQData.CalcGainIndex(newGain);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Right drag: each 5 px of horizontal travel since LastCursorPostion moves the
                    // Q index by one, and integer division truncates toward zero.
                    // LastCursorPostion moves only when a value changes, so small moves add up: 3
                    // px then 3 more gives 6/5 = 1 step on the second event, while 12 px at once
                    // gives 2 steps.
                    short diff = (short)((e.Location.X - LastCursorPostion.X) / 5);
                    QValueInedx += diff;
                    // Points whose type is not the default lmEQType are limited by maxSValueIndex;
                    // the default type by maxQValueIndex.
                    if (activeEP.EQ.type != default(lmEQType))
                    {
                        QValueInedx = norviNo.norviNo.ConstrainValue(QValueInedx, 0, lmEQBaseData.maxSValueIndex);
                    }
                    else
                    {
                        QValueInedx = norviNo.norviNo.ConstrainValue(QValueInedx, 0, lmEQBaseData.maxQValueIndex);
                    }
                }

                // Only a real index change updates the point, redraws and notifies. The reported
                // type checks frequency first, then gain, then Q, so a left drag that moves both
                // frequency and gain is reported as Freq.
                if ((activeEP.EQ.freqIndex != freqIndex) ||
                    (activeEP.EQ.gainIndex != gainIndex) ||
                    (activeEP.EQ.currQValueIndex != QValueInedx))
                {
                    LastCursorPostion = e.Location;
                    EQValueType evt = EQValueType.Gain;
                    if (activeEP.EQ.freqIndex != freqIndex)
                    {
                        evt = EQValueType.Freq;
                    }
                    else if (activeEP.EQ.gainIndex != gainIndex)
                    {
                        evt = EQValueType.Gain;
                    }
                    else
                    {
                        evt = EQValueType.Q;
                    }

                    activeEP.EQ.freqIndex = freqIndex;
                    activeEP.EQ.gainIndex = gainIndex;
                    activeEP.EQ.currQValueIndex = QValueInedx;
                    
                    UpdatePoint(activeEP);
                    Render();
                    if (EQChanged != null)
                    {                        
                        EQChanged(this, new EQChangedEventArgs(activeEP.EQ, evt));
                    }
                }

                return true;
            }

            return false;
        }

        void EQPanel_MouseMove(object sender, MouseEventArgs e)
        {
            bool bRet =  MouseMoveFilterPoint(sender, e);
            if (bRet == true)
            {
                return ;    //按下过滤器的EQ点,不需要再处理
            }

            MouseMoveEQPoint(sender, e);
        }

        void EQPanel_MouseUp(object sender, MouseEventArgs e)
        {
            FilterPointMoveFlag = false;
            EQPointMoveFlag = false;
        }

        void lmEQPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive Delta steps up by one index, anything else steps down. The EQ branch
            // applies when an editable EQ point is selected; otherwise a selected filter point's
            // frequency index steps instead, which still happens while isAuto or isEQPass locks
            // the EQ points.
            bool dir = e.Delta > 0;

            // AUTO(一般指啸叫处理)  模式时禁止操作
            // 全局EQ  模式时禁止操作
            if (!isAuto && !isEQPass && activeEQIndex >= 0 && activeEQIndex < EQPointsCount && !EQPoints[activeEQIndex].isPass)
            {
                lmEQ.lmEQ eq = EQPoints[activeEQIndex].EQ;
                short gainIndex = eq.gainIndex;
                if (dir)
                {
                    gainIndex++;
                }
                else
                {
                    gainIndex--;
                }
                // Clamping to 0..maxGainIndex makes a step past either end return the same index,
                // so the check below skips the update and event.
                gainIndex = norviNo.norviNo.ConstrainValue(gainIndex, 0, lmEQBaseData.maxGainIndex);

                if (gainIndex != eq.gainIndex)
                {
                    eq.gainIndex = gainIndex;
                    UpdatePoint(EQPoints[activeEQIndex]);
                    Render();
                    if (EQChanged != null)
                    {                     
                        EQChanged(this, new EQChangedEventArgs(EQPoints[activeEQIndex].EQ, EQValueType.Gain));
                    }
                }
            }
            else if (activeFilterIndex >= 0 && activeFilterIndex < FilterPointsCount)
            {
                short freqIndex = FilterPoints[activeFilterIndex].EQ.freqIndex;
                if (dir)
                {
                    freqIndex++;
                }
                else
                {
                    freqIndex--;
                }
                // The index is clamped to the table, then the step is refused when its frequency
                // falls outside this point's own min/max, so the point stays where it is rather
                // than being clamped to its bound.
                freqIndex = norviNo.norviNo.ConstrainValue(freqIndex, 0, lmEQBaseData.maxFilterFreqIndex);

                if (freqIndex != FilterPoints[activeFilterIndex].EQ.freqIndex)
                {
                    float freq = lmEQBaseData.filterFreqs[freqIndex];
                    if (freq >= FilterPoints[activeFilterIndex]._minFreq && freq <= FilterPoints[activeFilterIndex]._maxFreq)
                    {
                        FilterPoints[activeFilterIndex].EQ.freqIndex = freqIndex;
                        UpdatePoint(FilterPoints[activeFilterIndex]);
                        Render();
                        if (FilterChanged != null)
                        {
                            FilterChanged(this, new FilterChangedEventArgs(FilterPoints[activeFilterIndex]));
                        }
                    }
                }
            }
        }

//****** 鼠标按下 移动 放开 Wheel ******


        public void UpdateAllPointPos()
        {
            // Recomputes only screen positions from each point's current values; curves are not
            // touched.
            for (int i = 0; i < EQPointsCount; i++)
            {
                UpdatePointPos(EQPoints[i]);
            }

            for (int i = 0; i < FilterPointsCount; i++)
            {
                UpdatePointPos(FilterPoints[i]);
            }
        }

        public void UpdateDisplay()
        {
            Render();
        }

        /// <summary>
        /// Unlike UpdateAllPoints, this leaves filter curves as they are and redraws.
        /// </summary>
        public void UpdateAllEQ()
        {
            UpdateAllEQPoints();
            Render();
        }

        public void UpdateEQ(lmEQ.lmEQ eq)
        {
            // The point is found by the EQ's own index field, so it must equal the slot the EQ was
            // bound to.
            int index = eq.index;
            if (index >= 0 && index < EQPointsCount)
            {
                UpdatePoint(EQPoints[index]);
                Render();
            }
        }

        /// <summary>
        /// Moves the point to its current frequency and gain, then hands it to lmEQData: EQ-type
        /// points go to CalcEQCurve, every other type to CalcFilterCurve.
        /// </summary>
        void UpdatePoint(lmPointBase pt)
        {
            UpdatePointPos(pt);

            if (pt.type == lmPointType.EQ)
            {
                lmEQData.CalcEQCurve(pt);
            }
            else
            {
                lmEQData.CalcFilterCurve(pt);
            }
        }

        void Render()
        {
            // A zero-width or zero-height client area, as when minimized, skips drawing entirely.
            Rectangle clientRect = ClientRectangle;
            if (clientRect.Width == 0 || clientRect.Height == 0)
            {
                return;
            }

            
            // Drawing goes to an off-screen buffer that myBuffer.Render copies to the screen in
            // one step, so half-drawn frames are not shown.
            Graphics realG = CreateGraphics();      //生成显示上下文context
            BufferedGraphicsContext currContext = BufferedGraphicsManager.Current; 

            BufferedGraphics myBuffer = currContext.Allocate(realG, clientRect);  //生成内存上下文context
            Graphics g = myBuffer.Graphics;

            ClearBuffer(g);

            // Layers go bottom to top; DrawAxisLabel paints background strips along the bottom and
            // right edges, covering anything drawn past EQRect there before the labels go on.
            DrawGrid(g);
            DrawAudioRTA(g);
            DrawEffectCurve(g);
            DrawAxisLabel(g);

            // Whichever kind holds the selection is drawn second, so its highlighted point and
            // value labels sit above the other kind.
            if (_activeFilterPtIndex >= 0)
            {
                DrawEQPoints(g);
                DrawFilterPoints(g);
            }
            else
            {
                DrawFilterPoints(g);
                DrawEQPoints(g);
            }
            // The EQ PASS banner is drawn after everything else, over the points.
            DrawEQPass(g);
            myBuffer.Render(realG);                 //将内存上下文绘制到显示上下文

            g.Dispose();
            myBuffer.Dispose();                     //内存上下文释放
            currContext.Dispose();
            realG.Dispose();                        //显示上下文释放
        }

        /// <summary>
        /// Every mode other than DisplayMode.EQ draws the analyzer map through the AudioAnalysis
        /// singleton, beneath the summed curve.
        /// </summary>
        void DrawAudioRTA(Graphics g)
        {
            if (_displayMode != DisplayMode.EQ)
            {
                AudioAnalysis.AudioAnalysis.GetInstance().DrawRTAMap(g);
            }
        }

        public void UpdateRTADisplay(object sender, EventArgs e)
        {
            UpdateRTADisplayHandler();
        }

        public delegate void DisplayHandler();
        /// <summary>
        /// When called off the UI thread, InvokeRequired is true and this same method is queued on
        /// the owning thread with BeginInvoke, returning at once; Render therefore only runs on the
        /// thread that owns the panel.
        /// </summary>
        public void UpdateRTADisplayHandler()
        {
            if (InvokeRequired)
            {
                DisplayHandler handler = new DisplayHandler(UpdateRTADisplayHandler);
                BeginInvoke(handler);
                return;
            }

            Render();
        }

        void ClearBuffer(Graphics g)
        {
            g.Clear(background);
        }

        /// <summary>
        /// Vertical lines sit at each entry of lmEQData.frequencies, indexes 0, 9, 18 and so on in
        /// the lighter pen. Horizontal lines start at minEQGain and step by gainEQSpace; the count
        /// is the step count plus one, plus one more when the range does not divide evenly, and the
        /// overshoot is clamped to maxEQGain. For a -20..15 range with step 6: 35/6+1 = 6, plus 1
        /// for the remainder = 7 lines at -20, -14, -8, -2, 4, 10 and 15.
        /// </summary>
        void DrawGrid(Graphics g)
        {
            // 频率轴网格
            for (int i = 0; i < lmEQData.frequenciesCount; i++)
            {
                float x = CalcXFreq2Panel(lmEQData.frequencies[i]);
                PointF ptTop = new PointF(x, EQRect.Top);
                PointF ptBottom = new PointF(x, EQRect.Bottom);

                if (i % 9 == 0)
                {
                    g.DrawLine(lightGrayPen, ptTop, ptBottom);
                }
                else
                {
                    g.DrawLine(darkGrayPen, ptTop, ptBottom);
                }
            }

            // 增益轴网格
            int gainGridCount = (maxEQGain - minEQGain) / gainEQSpace + 1;
            if ((maxEQGain - minEQGain) % gainEQSpace != 0)
            {
                gainGridCount++;
            }

            for (int i = 0; i < gainGridCount; i++)
            {
                int gain;

                gain = minEQGain + (i * gainEQSpace);
                if (gain > maxEQGain)
                {
                    gain = maxEQGain;
                }

                float y = CalcYGain2Panle(gain);
                PointF ptLeft = new PointF(EQRect.Left, y);
                PointF ptRight = new PointF(EQRect.Right, y);

                // The two edges and 0 dB get the lighter pen. Every line except the top one also
                // gets a fainter line half a step above it, gain + 3 with the 6 dB step.
                if (gain == minEQGain || gain == maxEQGain || gain == 0)
                {
                    g.DrawLine(lightGrayPen, ptLeft, ptRight);
                    if (gain != maxEQGain)
                    {
                        // 在两条轴线间绘制辅助灰色轴线
                        int tmpGain = gain + gainEQSpace / 2;
                        float tempY = CalcYGain2Panle(tmpGain);
                        ptLeft.Y = tempY;
                        ptRight.Y = tempY;
                        g.DrawLine(deepGrayPen, ptLeft, ptRight);
                    }
                }
                else
                {
                    g.DrawLine(grayPen, ptLeft, ptRight);

                    // 在两条轴线间绘制辅助灰色轴线
                    int tmpGain = gain + gainEQSpace / 2;
                    float tempY = CalcYGain2Panle(tmpGain);
                    ptLeft.Y = tempY;
                    ptRight.Y = tempY;
                    g.DrawLine(deepGrayPen, ptLeft, ptRight);
                }
            }
        }

        void DrawRTARightLine(Graphics g)
        {
            // One pixel right of the plot's right edge, where the right-hand labels begin.
            PointF ptTop = new PointF(EQRect.Right + 1, EQRect.Top);
            PointF ptBottom = new PointF(EQRect.Right + 1, EQRect.Bottom);
            g.DrawLine(lightGrayPen, ptTop, ptBottom);
        }

        void DrawRTALabel(Graphics g)
        {
            // 右侧背景,与频谱后级的点对齐
            Rectangle cleanReg = new Rectangle(EQRect.Right + 2, 0, gapXRight, this.Height);
            // Clearing this strip hides anything drawn past EQRect's right edge before the labels
            // go on.
            g.FillRectangle(backBrush, cleanReg);
            
            // Same count rule as DrawGrid; both the spectrum and the transfer ranges come out at 7
            // labels.
            int gainSpectrumCount = (maxSpectrumGain - minSpectrumGain) / gainSpectrumSpace + 1;
            if ((maxSpectrumGain - minSpectrumGain) % gainSpectrumSpace != 0)
            {
                gainSpectrumCount++;
            }

            // Which labels appear follows _rtaMode, not displayMode.
            if (_rtaMode == RTAMode.Spectrum)
            {
                for (int i = 0; i < gainSpectrumCount; i++)
                {
                    int gain = minSpectrumGain + (i * gainSpectrumSpace);
                    if (gain > maxSpectrumGain)
                    {
                        gain = maxSpectrumGain;
                    }
                    float y = CalcYdB2Panle(gain);
                    PointF ptRight = new PointF(EQRect.Right + 2, y);

                    string tempStr = string.Format("{0}dB", gain.ToString());
                    DrawRTALabel(g, tempStr, ptRight, Display.leftChBrush);
                }
            }
            else
            {
                for (int i = 0; i < gainSpectrumCount; i++)
                {
                    int gain = minSpectrumGain + (i * gainSpectrumSpace);
                    if (gain > maxSpectrumGain)
                    {
                        gain = maxSpectrumGain;
                    }
                    float y = CalcYdB2Panle(gain);
                    // Transfer mode puts two labels on each line: the dB value 8 px above it and
                    // the phase value 16 px lower and 4 px further right.
                    PointF ptRight = new PointF(EQRect.Right + 2, y - 8);

                    string tempStr = string.Format("{0}dB", gain.ToString());
                    DrawRTALabel(g, tempStr, ptRight, Display.transferMagBrush);

                    ptRight.X += 4;
                    ptRight.Y += 16;

                    // 相位
                    tempStr = string.Format("{0}°", (TRANSFER_MIN_ANGLE + i * TRANSFER_ANGLE_SPACE));
                    // The phase for line i is -180 + 60*i, so the seven lines read -180° to 180°
                    // bottom to top, in step with -18 to 18 dB.
                    DrawRTALabel(g, tempStr, ptRight, Display.transferPhaseBrush);
                }
            }
        }

        void DrawSpectrumGrid(Graphics g)
        {
            int gainSpectrumCount = (maxSpectrumGain - minSpectrumGain) / gainSpectrumSpace + 1;
            if ((maxSpectrumGain - minSpectrumGain) % gainSpectrumSpace != 0)
            {
                gainSpectrumCount++;
            }

            for (int i = 0; i < gainSpectrumCount; i++)
            {
                int gain = minSpectrumGain + (i * gainSpectrumSpace);
                if (gain > maxSpectrumGain)
                {
                    gain = maxSpectrumGain;
                }
                float y = CalcYdB2Panle(gain);

                if (gain != maxSpectrumGain && gain != minSpectrumGain)
                {
                    PointF ptLeft = new PointF(EQRect.Left, y);
                    PointF ptRight = new PointF(EQRect.Right, y);

                    g.DrawLine(grayPen, ptLeft, ptRight);
                }
            }
        }


        /// <summary>
        /// Centers text on a point with a one-pixel nudge; DrawNumber does the same with half a
        /// pixel horizontally.
        /// </summary>
        static void DrawLable(Graphics g, PointF center, string lbl)
        {
            SizeF size = g.MeasureString(lbl, EQPointFont);
            PointF pt = center;
            pt.X -= (size.Width / 2 - 1);
            pt.Y -= (size.Height / 2 - 1);
            g.DrawString(lbl, EQPointFont, blackBrush, pt);
        }

        static void DrawNumber(Graphics g, PointF center, int num)
        {
            string lbl = num.ToString();
            SizeF size = g.MeasureString(lbl, EQPointFont);
            PointF pt = center;
            pt.X -= (size.Width / 2 - 0.5f);
            pt.Y -= (size.Height / 2 - 1);
            g.DrawString(lbl, EQPointFont, blackBrush, pt);
        }

        void DrawAxisLabel(Graphics g)
        {
            // 横轴底部背景长条
            Rectangle cleanReg = new Rectangle(EQRect.Left, EQRect.Bottom + 1, this.Width - gapXRight + 2, gapYBottom);
            // The bottom strip is cleared so the frequency labels are not drawn over curve or map
            // pixels that fell below EQRect.
            g.FillRectangle(backBrush, cleanReg);

            // 增益轴网格
            int gainGridCount = (maxEQGain - minEQGain) / gainEQSpace + 1;
            if ((maxEQGain - minEQGain) % gainEQSpace != 0)
            {
                gainGridCount++;
            }

            // 频率字段
            foreach (KeyValuePair<int, int> val in keyFreqDict)
            {
                // Each key frequency gets a label centered under its grid position, text from
                // lmFreq2String.
                float x = CalcXFreq2Panel(val.Key);
                PointF pt = new PointF(x, EQRect.Bottom);
                string tempStr = norviNo.norviNo.lmFreq2String(val.Key);
                DrawHALabel(g, tempStr, pt);
            }

            // 增益字段
            for (int i = 0; i < gainGridCount; i++)
            {
                int gain;
                gain = minEQGain + (i * gainEQSpace);
                if (gain > maxEQGain)
                {
                    gain = maxEQGain;
                }

                float y = CalcYGain2Panle(gain);
                PointF pt = new PointF(EQRect.Left, y);

                // Gain labels end at EQRect's left edge; {0,3} right-aligns the number in three
                // characters, so -6 becomes " -6dB".
                String tempStr = String.Format("{0,3}dB", gain.ToString());
                DrawVALabel(g, tempStr, pt);
            }

            // The right-hand line and labels come after the bottom strip, so they too sit above
            // the plot layers.
            DrawRTARightLine(g);
            DrawRTALabel(g);
        }


        /// <summary>
        /// The three label helpers differ only in anchor: this one starts at pt and centers
        /// vertically, DrawVALabel ends at pt, DrawHALabel centers horizontally and drops a quarter
        /// of the text height below pt.
        /// </summary>
        static void DrawRTALabel(Graphics g, String text,  PointF pt, Brush brush)
        {
            Size size = Size.Ceiling(g.MeasureString(text, labelFont));
            g.DrawString(text, labelFont, brush, new PointF(pt.X, pt.Y - size.Height / 2));
        }

        static void DrawVALabel(Graphics g, String text, PointF pt)
        {
            Size size = Size.Ceiling(g.MeasureString(text, labelFont));
            g.DrawString(text, labelFont, whiteBrush, new PointF(pt.X - size.Width, pt.Y - size.Height / 2));
        }

        static void DrawHALabel(Graphics g, String text, PointF pt)
        {
            Size size = Size.Ceiling(g.MeasureString(text, labelFont));
            g.DrawString(text, labelFont, whiteBrush, new PointF(pt.X - size.Width / 2, pt.Y + size.Height / 4));
        }

        void DrawEQCurve(Graphics g)
        {
            CalcEQCurve();
            if (activeEQIndex >= 0 && activeEQIndex < EQPointsCount)
            {
                g.FillPolygon(fillEQBrush, EQCurveRegionPoints);
                g.DrawCurve(whitePen, EQCurvePoints);
            }
        }

        void DrawEffectCurve(Graphics g)
        {
            // Anti-aliasing set here stays on for everything drawn later into the same buffer,
            // labels and points included.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; //宽线条抗锯齿
            CalcEffectCurve();            
            // DrawCurve fits a cardinal spline through the 1024 samples instead of joining them
            // with straight segments.
            g.DrawCurve(EffectLinePen, EffectCurvePoints);
        }

        void DrawFilterPoints(Graphics g)
        {
            // Inactive filter points are drawn first and the active one last, with an outline and
            // its frequency label, so no other filter point covers it.
            for (int i = 0; i < FilterPointsCount; i++)
            {
                if (i != _activeFilterPtIndex)
                {
                    PointF center = FilterPoints[i].position;
                    FillRoundedRectangle(g, center, lmFPoint.size);
                    DrawLable(g, center, FilterPoints[i].lable);
                }
            }

            if (_activeFilterPtIndex >= 0 && _activeFilterPtIndex < FilterPointsCount)
            {
                PointF center = FilterPoints[_activeFilterPtIndex].position;
                FillRoundedRectangle(g, center, lmFPoint.size);
                DrawLable(g, center, FilterPoints[_activeFilterPtIndex].lable);
                DrawRoundedRectangle(g, center, lmFPoint.size);

                DrawFilterValue(g, center, FilterPoints[_activeFilterPtIndex].EQ, 
                    FilterPoints[_activeFilterPtIndex]._minFreq, FilterPoints[_activeFilterPtIndex]._maxFreq);
            }
        }
        
        void CalcEQCurve()
        {
            if (activeEQIndex >= 0 && activeEQIndex < EQPointsCount)
            {
                lmEQPoint pt = EQPoints[activeEQIndex];
                EQCurveRegionPoints[0].X = CalcXFreq2Panel(lmEQData.frequencies[0]);
                EQCurveRegionPoints[0].Y = CalcYGain2Panle(0);
                for (int i = 0; i < 1024; i++)
                {
                    EQCurveRegionPoints[i + 1].X = EQRect.Left + (float)i * (float)EQRect.Width / 1024;
                    EQCurveRegionPoints[i + 1].Y = CalcYGain2Panle(pt.line_points[i]);
                }
                EQCurveRegionPoints[1024 + 1].X = EQRect.Left + EQRect.Width;
                EQCurveRegionPoints[1024 + 1].Y = CalcYGain2Panle(0);

                Array.Copy(EQCurveRegionPoints, 1, EQCurvePoints, 0, 1024);
            }
        }

        void CalcEffectCurve()
        {
            // The buffer is cleared first because the loops below add into it; each EQ and filter
            // point adds its 1024 line_points sample by sample, so the drawn curve is their sum in
            // gain units.
            Array.Clear(TempEffectCurveY, 0, 1024);

            for (int j = 0; j < EQPointsCount; j++)
            {
                for (int i = 0; i < 1024; i++)
                {
                    // 增益索引为120的EQ段不叠加到总曲线中
                    if (EQPoints[j].EQ.gainIndex != 120)
                    {
                        TempEffectCurveY[i] += EQPoints[j].line_points[i];
                    }
                }
            }

            for (int j = 0; j < FilterPointsCount; j++)
            {
                for (int i = 0; i < 1024; i++)
                {
                    TempEffectCurveY[i] += FilterPoints[j].line_points[i];
                }
            }

            EffectCurveRegionPoints[0].X = CalcXFreq2Panel(lmEQData.frequencies[0]);
            EffectCurveRegionPoints[0].Y = CalcYGain2Panle(0);
            for (int i = 0; i < 1024; i++)
            {
                // Samples spread linearly across EQRect at Left + i*Width/1024; on a 512 px plot
                // each sample advances half a pixel and sample 1023 lands at 511.5, half a pixel
                // short of the right edge.
                EffectCurveRegionPoints[i + 1].X = EQRect.Left + (float)i * (float)EQRect.Width / 1024;
                EffectCurveRegionPoints[i + 1].Y = CalcYGain2Panle(TempEffectCurveY[i]);
            }

            Array.Copy(EffectCurveRegionPoints, 1, EffectCurvePoints, 0, 1024);
        }

        /// <summary>
        /// EQ points sit at their frequency and gain; every other point sits on the 0 dB line at
        /// its frequency.
        /// </summary>
        void UpdatePointPos(lmPointBase pt)
        {
            PointF center = new PointF();
            if (pt.type == lmPointType.EQ)
            {
                center.X = CalcXFreq2Panel(pt.EQ.freq);
                center.Y = CalcYGain2Panle(pt.EQ.gain);
            }
            else
            {
                center.X = CalcXFreq2Panel(pt.EQ.freq);
                center.Y = CalcYGain2Panle(0);
            }

            pt.position = center;
        }

        private void DrawEQPoints(Graphics g)
        {
            // Inactive circles go first with their 1-based number, then the active one with its
            // outline, value block and number on top.
            for (int i = 0; i < EQPointsCount; i++)
            {
                if (i != _activeEQIndex)
                {
                    PointF center = EQPoints[i].position;
                    FillCircle(g, center, lmPointBase.CircleRadius);
                    DrawNumber(g, center, EQPoints[i].EQ.index + 1);
                }
            }

            if (_activeEQIndex >= 0 && _activeEQIndex < EQPointsCount)
            {
                PointF center = EQPoints[_activeEQIndex].position;
                FillCircle(g, center, lmPointBase.CircleRadius);
                DrawActiveCircle(g, center, lmPointBase.CircleRadius);

                DrawEQValue(g, center, EQPoints[_activeEQIndex].EQ);
                DrawNumber(g, center, EQPoints[_activeEQIndex].EQ.index + 1);
            }
        }

        /// <summary>
        /// The OFF test compares the frequency for exact equality with this point's own bounds, so
        /// a frequency one step inside a bound shows its value.
        /// </summary>
        static void DrawFilterValue(Graphics g, PointF center, lmEQ.lmEQ eq, float minFreq, float maxFreq)
        {
            String tempFreqStr = norviNo.norviNo.lmFreq2String(eq.freq);
            
            // 不带滤波器的EQ范围为20~20k,若实际值小于20,或者大于20k,则显示为OFF
            // 带滤波器的高通范围为20~2k,低通范围为1k~20k,若小于上述值,显示为OFF
            if ((eq.freq == minFreq && minFreq < lmEQBaseData.minFreq) || (eq.freq == maxFreq && maxFreq >= lmEQBaseData.maxFilterFreq))
            {
                tempFreqStr = "OFF";
            }

            Size freqSize = Size.Ceiling(g.MeasureString(tempFreqStr, labelFont));
            PointF freqPoint = new PointF();
            freqPoint.X = center.X - freqSize.Width / 2f;
            freqPoint.Y = center.Y + yOffsetDownLabel2Center;

            g.DrawString(tempFreqStr, labelFont, yellowBrush, freqPoint);
        }

        /// <summary>
        /// Three centered lines: frequency, gain with one decimal and Q with two. A negative gain
        /// puts the block above the point, its top at center - totalHeight - 9; three 14 px lines
        /// start 51 px up and end 9 px above the center, while zero or positive gain starts the
        /// block 12 px below.
        /// </summary>
        static void DrawEQValue(Graphics g, PointF center, lmEQ.lmEQ eq)
        {
            String tempFreqStr = norviNo.norviNo.lmFreq2String(eq.freq);
            String tempGainStr = String.Format("{0:0.0}dB", eq.gain);
            String tempQStr = String.Format("Q:{0:0.00}", eq.currQValue);

            Size freqSize = Size.Ceiling(g.MeasureString(tempFreqStr, labelFont));
            Size gainSize = Size.Ceiling(g.MeasureString(tempGainStr, labelFont));
            Size qSize = Size.Ceiling(g.MeasureString(tempQStr, labelFont));
            int totalHeight = freqSize.Height + gainSize.Height + qSize.Height;

            PointF lblPoint = new PointF();
            if (eq.gain < 0)
            {
                lblPoint.Y = center.Y - totalHeight + yOffsetUpLabel2Center;
            }
            else
            {
                lblPoint.Y = center.Y + yOffsetDownLabel2Center;
            }

            lblPoint.X = center.X - freqSize.Width / 2f;
            g.DrawString(tempFreqStr, labelFont, yellowBrush, lblPoint);
            lblPoint.X = center.X - gainSize.Width / 2f;
            lblPoint.Y += freqSize.Height;
            g.DrawString(tempGainStr, labelFont, yellowBrush, lblPoint);
            lblPoint.X = center.X - qSize.Width / 2f;
            lblPoint.Y += gainSize.Height;
            g.DrawString(tempQStr, labelFont, yellowBrush, lblPoint);
        }

        /// <summary>
        /// The outline is one pixel wider than FillCircle's disc so it rings the disc.
        /// </summary>
        static void DrawActiveCircle(Graphics g, PointF center, float radius)
        {
            g.DrawEllipse(activeEQPointPen,
                center.X - radius,
                center.Y - radius,
                radius * 2 + 1,
                radius * 2 + 1);
        }

        /// <summary>
        /// Filled and outlined rounded rectangles share CreateRoundedRectanglePath with a 3 px
        /// corner radius; the using block disposes the path after drawing.
        /// </summary>
        static void FillRoundedRectangle(Graphics g, PointF center, SizeF size)
        {
            RectangleF rect = CreateRectangle(center, size);
            using (System.Drawing.Drawing2D.GraphicsPath path = CreateRoundedRectanglePath(rect, 3))
            {
                g.FillPath(whiteBrush, path);
            }
        }

        static void DrawRoundedRectangle(Graphics g, PointF center, SizeF size)
        {
            RectangleF rect = CreateRectangle(center, size);
            using (System.Drawing.Drawing2D.GraphicsPath path = CreateRoundedRectanglePath(rect, 3))
            {
                g.DrawPath(activeEQPointPen, path);
            }
        }

        static void FillCircle(Graphics g, PointF center, float radius)
        {
            g.FillEllipse(whiteBrush,
                center.X - radius,
                center.Y - radius,
                radius * 2,
                radius * 2);
        }

        // 全局EQ模式下显示EQPASS提示
        void DrawEQPass(Graphics g)
        {
            // The banner is centered both ways inside EQRect in a 64 px font.
            if (isEQPass)
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;   // 消除锯齿

                System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();

                strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                strFormat.Alignment = System.Drawing.StringAlignment.Center;

                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias; 
                g.DrawString(eqpass, EQPassFont, greenBrush, this.EQRect, strFormat);
                strFormat.Dispose();
            }
        }

//****** Get Calc Create ******

        private void UpdateRect()
        {
            // EQRect is the client area minus the static margins on each side.
            EQRect.X = gapXLeft;
            EQRect.Y = gapYTop;
            EQRect.Width = ClientSize.Width - gapXLeft - gapXRight;
            EQRect.Height = ClientSize.Height - gapYTop - gapYBottom;
        }

        private float CalcXFromFreq(float freq)
        {
            // Log scale with 10 Hz at EQRect.Left: x = (log10(freq) - 1) * Width / freqRange. On a
            // 600 px plot with freqRange 3, 1 kHz lands (3 - 1) * 200 = 400 px from the left edge;
            // freq must be positive, as Log10 of zero is negative infinity.
            return (float)((System.Math.Log10(freq) - 1) * (EQRect.Width / freqRange));
        }

        private float CalcYFromGain(float gain)
        {
            // Linear: maxEQGain maps to the top, and each dB below it moves Height / EQGainRange
            // pixels down.
            return (float)((maxEQGain - gain) * (EQRect.Height / EQGainRange));
        }

        public float CalcXFreq2Panel(float freq)
        {
            return CalcXFromFreq(freq) + EQRect.Left;
        }

        public float CalcYGain2Panle(float gian)
        {
            return CalcYFromGain(gian) + EQRect.Top;
        }

        public float CalcPanle2Freq(float x)
        {
            // Inverse of CalcXFreq2Panel: 10^((x - Left) * freqRange / Width + 1). x at Left gives
            // 10 Hz and, with the 600 px, 3-decade example, Left + 400 gives 1000 Hz.
            return (float)System.Math.Pow(10, (x - EQRect.Left) * (freqRange / EQRect.Width) + 1);
        }

        private float CalcPanle2Gain(float y)
        {
            // Inverse of CalcYGain2Panle; a y outside EQRect yields a gain outside the axis, which
            // MouseMoveEQPoint clamps.
            return maxEQGain - (y - EQRect.Top) * EQGainRange / EQRect.Height;
        }

        public float CalcYdB2Panle(float dB)
        {
            // maxSpectrumGain maps to the top and SpectrumGainRange dB fill the height; in
            // spectrum mode on a 300 px plot, -75 dB falls 75 * 300 / 150 = 150 px below the top.
            return (float)((maxSpectrumGain - dB) * (EQRect.Height / SpectrumGainRange)) + EQRect.Top;
        }

        public float CalcYAngle2Panle(float angle)
        {
            // Fixed angle axis: 180° at the top, -180° at the bottom, 0° in the middle.
            return (float)((TRANSFER_MAX_ANGLE - angle) * (EQRect.Height / TransferAngleRange)) + EQRect.Top;
        }

        public static RectangleF CreateRectangle(PointF center, SizeF size)
        {
            // Builds a rectangle of the given size centered on center.
            RectangleF rect = new RectangleF();
            rect.X = center.X - size.Width / 2;
            rect.Y = center.Y - size.Height / 2;
            rect.Width = size.Width;
            rect.Height = size.Height;
            return rect;
        }

        public static System.Drawing.Drawing2D.GraphicsPath CreateRoundedRectanglePath(RectangleF rect, float cornerRadius)
        {
            // Corner arcs of diameter 2*cornerRadius run clockwise from the top-left; GraphicsPath
            // joins each added segment to the previous one with a straight line, and CloseFigure
            // links the last segment back to the first arc.
            System.Drawing.Drawing2D.GraphicsPath roundedRect = new System.Drawing.Drawing2D.GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();

            return roundedRect;
        }
    }
}
