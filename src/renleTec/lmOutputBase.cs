/*
 * Holds the state shared by every output-type module. This covers four mix levels kept separately
 * for sing and disco mode, a high-pass and a low-pass filter, the at, rt, al, lr and lm values, a
 * selected EQ band and a pass flag. Each value has a plain setter that stores it and calls
 * commSvc.UpdateOutputBase with ModuleIndex, and most also have an underscore-suffixed setter that
 * runs the value through ConstrainValue and only stores it. Level properties choose the sing or
 * disco slot from isSingMode, which lives on the shared lmModules instance, so one mode switch
 * affects every module. A static constructor builds the display strings for the filter frequency
 * and Q pickers from lmEQData tables.
 */
using static lmComm.lmCommProtocol;
using lmEQ;
using norviNo;
using System.Collections.Generic;

namespace renleTec
{
    public abstract class lmOutputBase: lmModuleBase
    {
        /// <summary>
        /// Passed to lmModuleBase as the band count and sizes the frequencies table. Derived
        /// constructors loop to BandCount and index frequencies, so the two must stay in step.
        /// </summary>
        private const int BAND_COUNT = 7;

        /// <summary>
        /// Cutoff for the HPF picker list and start value of the high-pass filter point. MinLPFFreq
        /// is the lower cutoff for the LPF list and the basis of lpfIndexOffset.
        /// </summary>
        public const float MaxHPFFreq = 22000.0f;
        public const float MinLPFFreq = 19.7f;
        /// <summary>
        /// Acts as the upper limit of the Q picker list, not a minimum: entries are taken until the
        /// first one above 1.5.
        /// </summary>
        public const float MinFQ = 1.5f;

        public const int HPF_INDEX = 0;
        public const int LPF_INDEX = 1;
        /// <summary>
        /// Upper bound for lr_, while MAX_CH_DELAY bounds the per-channel delays in lmOutput and
        /// lmAUX.
        /// </summary>
        public const int MAX_DELAY = 40;

        /// <summary>
        /// Upper bounds for the underscore setters. The HPF and LPF bounds are table positions
        /// because those values are stored as freqIndex.
        /// </summary>
        private const short MAX_HPF = 362;
        private const short MAX_LPF = 362;
        private const short MAX_Q = 23;
        private const short MAX_AT = 15;
        private const short MAX_RT = 7;
        private const short MAX_AL = 50;
        private const short MAX_RATIO = 40;
        protected const short MAX_CH_DELAY = 400;

        /// <summary>
        /// Centre frequencies of the seven EQ bands. Band i starts at frequencies[i] and returns to
        /// it on every reset.
        /// </summary>
        public static readonly float[] frequencies = new float[BAND_COUNT] { 62.5f, 123f, 241f, 520f, 1020f, 2200f, 5240f };

        /// <summary>
        /// Filled once by the static constructor and null only before it runs.
        /// </summary>
        public static readonly string[] OUTPUT_HPFFreqs = null;
        public static readonly string[] OUTPUT_LPFFreqs = null;
        public static readonly string[] OUTPUT_FQs = null;

        static lmOutputBase()
        {
            System.Collections.Generic.List<string> typeArrayHPF = new System.Collections.Generic.List<string>();
            // Off comes first in the HPF list, so position 0 shows Off and position n shows
            // eq_frequencies[n-1].
            typeArrayHPF.Add("Off");
            for (int i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                // Stops at the first entry above MaxHPFFreq rather than skipping it, so any later
                // entry is left out whatever its value.
                if (lmEQ.lmEQData.eq_frequencies[i] > MaxHPFFreq)
                    break;

                // One decimal place and an Hz suffix, so 62.5 gives "62.5Hz" and 1000 gives
                // "1000.0Hz".
                string strValue = string.Format("{0:0.0}Hz", lmEQ.lmEQData.eq_frequencies[i]);
                typeArrayHPF.Add(strValue);
            }

            OUTPUT_HPFFreqs = typeArrayHPF.ToArray();

            List<string> typeArrayLPF = new List<string>();
            for (int i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                // No break here. Every entry at or above MinLPFFreq is kept in table order, and
                // Off is appended last, so the LPF list ends with Off where the HPF list starts
                // with it.
                if (lmEQ.lmEQData.eq_frequencies[i] >= MinLPFFreq)
                {
                    string strValue = string.Format("{0:0.0}Hz", lmEQ.lmEQData.eq_frequencies[i]);
                    typeArrayLPF.Add(strValue);
                }
            }
            typeArrayLPF.Add("Off");

            OUTPUT_LPFFreqs = typeArrayLPF.ToArray();

            List<string> typeArrayFQ = new List<string>();
            for (int i = 0; i < lmEQ.lmEQData.eq_QValues.Length; i++)
            {
                if (lmEQ.lmEQData.eq_QValues[i] > MinFQ)
                    break;

                // Two decimal places, so 0.5 gives "0.50".
                string strValue = string.Format("{0:0.00}", lmEQ.lmEQData.eq_QValues[i]);
                typeArrayFQ.Add(strValue);
            }

            OUTPUT_FQs = typeArrayFQ.ToArray();
        }

        /// <summary>
        /// Each lmLevel keeps a sing and a disco value plus a phase for each, and the public level
        /// properties pick one pair by isSingMode.
        /// </summary>
        public lmLevel _musicLevel;
        public lmLevel _micLevel;
        public lmLevel _echoLevel;
        public lmLevel _reverbLevel;

        /// <summary>
        /// HPF settings live in _FilterPoints[HPF_INDEX], so these properties and the point exposed
        /// by FilterPoints read the same data.
        /// </summary>
        public lmFMode _hpfType
        {
            get { return _FilterPoints[HPF_INDEX].mode; }
            set { _FilterPoints[HPF_INDEX].mode = value;}
        }
        
        /// <summary>
        /// Bounded by ConstrainValue to 0 and MAX_HPF and written to the filter point's freqIndex
        /// without sending; hpfQ_ does the same with MAX_Q.
        /// </summary>
        public short hpfFreq_
        {
            set 
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_HPF);
                _hpfFreq = value;
            }
        }
         
        public short _hpfFreq
        {
            get { return _FilterPoints[HPF_INDEX].EQ.freqIndex;}
            set { _FilterPoints[HPF_INDEX].EQ.freqIndex = value;}
        }

        public short hpfQ_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_Q);
                _hpfQ = value;
            }
        }

        public short _hpfQ
        {
            get { return _FilterPoints[HPF_INDEX].EQ.QIndex; }
            set { _FilterPoints[HPF_INDEX].EQ.QIndex = value; }
        }


        /// <summary>
        /// LPF type, frequency and Q live in _FilterPoints[LPF_INDEX].
        /// </summary>
        public lmFMode _lpfType
        {
            get { return _FilterPoints[LPF_INDEX].mode; }
            set { _FilterPoints[LPF_INDEX].mode = value; }
        }

        public short lpfFreq_
        {
            set 
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LPF);
                _lpfFreq = value;
            }
        }

        /// <summary>
        /// Stored with an offset: freqIndex = value + lpfIndexOffset, and the getter subtracts it
        /// again. With an offset of 10, for example, lpfFreq 0 is stored as freqIndex 10 and read
        /// back as 0.
        /// </summary>
        public short _lpfFreq
        {
            get { return (short) (_FilterPoints[LPF_INDEX].EQ.freqIndex - lpfIndexOffset); }
            set { _FilterPoints[LPF_INDEX].EQ.freqIndex = (short)(value + lpfIndexOffset); }
        }

        public short _lpfQ
        {
            get { return _FilterPoints[LPF_INDEX].EQ.QIndex; }
            set { _FilterPoints[LPF_INDEX].EQ.QIndex = value; }
        }

        public short lpfQ_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_Q);
                _lpfQ = value;
            }
        }

        public lmOutputBase(short moduleIndex) : base(BAND_COUNT, moduleIndex)
         {
            _musicLevel = new lmLevel();
            _micLevel = new lmLevel();
            _echoLevel = new lmLevel();
            _reverbLevel = new lmLevel();

            // Instance field initializers, _FilterPoints among them, have run before this body, so
            // the points can be indexed here. LPF starts at MAX_LPF plus the offset, which reads
            // back through _lpfFreq as 362, the top of the lpfFreq_ range.
            _FilterPoints[HPF_INDEX].EQ.freqIndex = 0;
            _FilterPoints[LPF_INDEX].EQ.freqIndex = (short)(MAX_LPF + this.lpfIndexOffset);

        }

        /// <summary>
        /// Not per module: reads and writes the music module returned by lmModules.GetInstance(),
        /// so every output's level properties switch slot together.
        /// </summary>
        public bool isSingMode
        {
            get { return lmModules.GetInstance().music.isSing; }
            set { lmModules.GetInstance().music.isSing = value; }
        }

        /// <summary>
        /// Also stored on the shared music module, not on this output.
        /// </summary>
        public bool isAutoMode
        {
            get { return lmModules.GetInstance().music.isAuto; }
            set 
            { 
                lmModules.GetInstance().music.isAuto = value;
            }
        }

        /// <summary>
        /// Starts at 13. at_ bounds input to 0 and MAX_AT without sending, while at stores any
        /// value and sends it as the at parameter.
        /// </summary>
        public short _at = 13;
        public short at_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_AT);
                _at = value;
            }
        }
        public short at
        {
            get { return _at; }
            set 
            {
                this._at = value;
                commSvc.UpdateOutputBase(this.ModuleIndex, lmOutputBaseParam.at, value);
            }
        }

        /// <summary>
        /// Starts at 3 with the same setter pair, bounded by MAX_RT.
        /// </summary>
        public short _rt = 3;
        public short rt_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_RT);
                _rt = value;
            }
        }
        public short rt
        {
            get { return _rt; }
            set 
            {
                this._rt = value;
                commSvc.UpdateOutputBase(this.ModuleIndex, lmOutputBaseParam.rt, value);
            }
        }

        /// <summary>
        /// Starts at 1, bounded by MAX_AL.
        /// </summary>
        public short _al = 1;
        public short al_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_AL);
                _al = value;
            }
        }
        public short al
        {
            get { return _al; }
            set
            {
                this._al = value;
                commSvc.UpdateOutputBase(this.ModuleIndex, lmOutputBaseParam.al, value);
            }
        }

        /// <summary>
        /// Starts at 10; lr_ uses the public MAX_DELAY bound of 40.
        /// </summary>
        public short _lr = 10;
        public short lr_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value,0, MAX_DELAY);
                _lr = value;
            }
        }
        public short lr
        {
            get { return _lr; }
            set
            {
                this._lr = value;
                commSvc.UpdateOutputBase(this.ModuleIndex, lmOutputBaseParam.lr, value);
            }
        }
        
        /// <summary>
        /// Has no underscore setter; the enum is sent as its numeric value cast to short.
        /// </summary>
        public lmMode _lm;
        public lmMode lm
        {
            get { return _lm; }
            set 
            {
                this._lm = value;
                commSvc.UpdateOutputBase(this.ModuleIndex, lmOutputBaseParam.lm, (short)value);
            }
        }

        /// <summary>
        /// Single-channel EQ selection and pass flag. lmAUX uses them directly, and lmOutput maps
        /// its left channel onto them.
        /// </summary>
        public short _currEQIndex;
        public bool _isPass;

        //--滤波器点
        public lmFPoint[] _FilterPoints = new lmFPoint[]
        {
            new lmFPoint(lmFPointType.Highpass, MaxHPFFreq),
            new lmFPoint(lmFPointType.Lowpass, MinLPFFreq)
        };
        
        /// <summary>
        /// Returns the same array, not a copy, so element changes made through it show up in the
        /// hpf and lpf properties.
        /// </summary>
        public lmFPoint[] FilterPoints { get { return _FilterPoints; } }

        /// <summary>
        /// Recomputed by CalcIndex on every access, so each _lpfFreq read or write repeats the
        /// lookup.
        /// </summary>
        public short lpfIndexOffset
        {
            get { return (short)lmEQData.CalcIndex(lmEQData.filter_freqs, lmOutputBase.MinLPFFreq); }
        }

        /// <summary>
        /// Uses the sing or disco slot chosen by isSingMode at the moment of the call. Either way
        /// UpdateOutputBase receives the singMusicLevel parameter id.
        /// </summary>
        public short musicLevel
        {
            get 
            {
                return isSingMode ? _musicLevel.sing : _musicLevel.disco;
            }
            set
            {
                if (isSingMode)
                {
                    _musicLevel.sing = value;
                }
                else
                {
                    _musicLevel.disco = value;
                }

                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.singMusicLevel, value);
            }
        }

        /// <summary>
        /// Same slot choice for the phase, sent as a short from Bool2Short.
        /// </summary>
        public bool musicLevelPhase
        {
            get 
            {
                return isSingMode ? _musicLevel.singPhase : _musicLevel.discoPhase;
            }
            set
            {
                if (isSingMode)
                {
                    _musicLevel.singPhase = value;
                }
                else
                {
                    _musicLevel.discoPhase = value;
                }

                commSvc.UpdateOutputBase((short) ModuleIndex, lmOutputBaseParam.singMusicLevelPhase, norviNo.norviNo.Bool2Short(value));
            }
        }

        /// <summary>
        /// Mic, echo and reverb levels and phases follow the musicLevel pattern, each with its own
        /// lmLevel and parameter ids.
        /// </summary>
        public short micLevel
        {
            get
            {
                return isSingMode ? _micLevel.sing : _micLevel.disco;
            }
            set
            {
                if (isSingMode)
                {
                    _micLevel.sing = value;
                }
                else
                {
                    _micLevel.disco = value;
                }
                commSvc.UpdateOutputBase((short) ModuleIndex, lmOutputBaseParam.singMicLevel, value);
            }
        }

        public bool micLevelPhase
        {
            get
            {
                return isSingMode ? _micLevel.singPhase : _micLevel.discoPhase;
            }
            set
            { 
                if (isSingMode)
                {
                    _micLevel.singPhase = value;
                }
                else
                {
                    _micLevel.discoPhase = value;
                }

                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.singMicLevelPhase, norviNo.norviNo.Bool2Short(value));
            }
        }

        public short echoLevel
        {
            get
            {
                return isSingMode ? _echoLevel.sing : _echoLevel.disco;
            }
            set
            {
                if (isSingMode)
                {
                    _echoLevel.sing = value;
                }
                else
                {
                    _echoLevel.disco = value;
                }

                commSvc.UpdateOutputBase((short) ModuleIndex, lmOutputBaseParam.singEchoLevel, value);
            }
        }

        public bool echoLevelPhase
        {
            get 
            {
                return isSingMode ? _echoLevel.singPhase : _echoLevel.discoPhase;
            }
            set
            {
                if (isSingMode)
                {
                    _echoLevel.singPhase = value;
                }
                else
                {
                    _echoLevel.discoPhase = value;
                }

                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.singEchoLevelPhase, norviNo.norviNo.Bool2Short(value));
            }
        }

        public short reverbLevel
        {
            get
            {
                return isSingMode ? _reverbLevel.sing : _reverbLevel.disco;
            }
            set
            {
                if (isSingMode)
                {
                    _reverbLevel.sing = value;
                }
                else
                {
                    _reverbLevel.disco = value;
                }

                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.singReverbLevel, value);
            }
        }

        public bool reverbLevelPhase
        {
            get 
            {
                return isSingMode ? _reverbLevel.singPhase : _reverbLevel.discoPhase;
            }
            set 
            {
                if (isSingMode)
                {
                    _reverbLevel.singPhase = value;
                }
                else
                {
                    _reverbLevel.discoPhase = value;
                }

                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.singReverbLevelPhase, norviNo.norviNo.Bool2Short(value));
            }
        }

        /// <summary>
        /// Filter setters store through the _FilterPoints-backed properties and then send, with
        /// enum types cast to short.
        /// </summary>
        public lmFMode hpfType
        {
            get { return _hpfType; }
            set
            {
                _hpfType = value;
                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.hpfType, (short)value);
            }
        }

        public short hpfFreq
        {
            get { return _hpfFreq; }
            set 
            {
                _hpfFreq = value;
                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.hpfFreq, value);
            }
        }

        public short hpfQ
        {
            get { return _hpfQ; }
            set
            {
                _hpfQ = value;
                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.hpfQ, value);
            }
        }

        public lmFMode lpfType
        {
            get { return _lpfType; }
            set 
            {
                _lpfType = value;
                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.lpfType, (short)value);
            }
        }

        public short lpfFreq
        {
            get { return _lpfFreq; }
            set 
            {
                _lpfFreq = value;
                // Sends the offset-free value the getter returns, not the stored freqIndex.
                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.lpfFreq, value);
            }
        }

        public short lpfQ
        {
            get { return _lpfQ; }
            set 
            {
                _lpfQ = value;
                commSvc.UpdateOutputBase((short)ModuleIndex, lmOutputBaseParam.lpfQ, value);
            }
        }
    }
}
