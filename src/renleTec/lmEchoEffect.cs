/*
 * Models the echo effect module: five fixed EQ bands, a high-pass and a low-pass filter point, and
 * the echo level, phase, delay and repeat settings. Each plain property setter stores its value
 * and then sends that one parameter to the device through commSvc. The setters whose names end in
 * an underscore instead pass the value through ConstrainValue with a zero lower bound and store it
 * with no commSvc call. The static constructor builds the HPF and LPF label lists once from
 * lmEQData.eq_frequencies. The LPF index is kept relative to lpfIndexOffset, so its public value
 * starts at zero.
 */
using System.Collections.Generic;
using lmEQ;
using norviNo;
using lmComm;

namespace renleTec
{
    public class lmEchoEffect : lmModuleBase
    {
        /// <summary>
        /// Band count handed to the base class; frequencies has exactly five entries to match it.
        /// </summary>
        private const int BAND_COUNT = 5;
        public const int MODULE_INDEX = 4;

        /// <summary>
        /// Upper bounds used by the underscore setters below; each lower bound is zero, and
        /// MAX_DELAY serves both the pre-delay and the delay time.
        /// </summary>
        private const int MAX_LEVEL = 100;
        private const int MAX_HPF = 205;
        private const int MAX_LPF = 65;
        private const int MAX_DELAY = 175;
        private const int MAX_REPEAT = 90;
        private const int MAX_R_CH_DELAY = 100;
        private const int MAX_R_CH_PRE_DELAY = 50;

        public bool _echoLevelPhase;
        public short _echoLevel;
        public bool _directLevelPhase;
        public short _directLevel;

        public short _echoPreDelay;
        public short _echoDelayTime = 100;
        public short _echoRepeat = 60;
        public short _echoRChDelayTime = 50;
        public short _echoRChPreDelay;

        public short _currEQIndex;
        public bool _isPass;
        public lmEQ.lmEQ[] EQs;

        /// <summary>
        /// Fixed centre frequency of each band, indexed by band number; the constructor and
        /// ResetEQs both copy these into EQs.
        /// </summary>
        private static readonly float[] frequencies = new float[] { 
            32.5f, 143f, 642f, 2940f, 12500f };

        /// <summary>
        /// Both lists are filled once in the static constructor: the HPF labels start with "Off"
        /// and the LPF labels end with it.
        /// </summary>
        public static readonly string[] EFFECT_HPFFreqs = null;
        public static readonly string[] EFFECT_LPFFreqs = null;

        public const float MaxHPFFreq = 1000.0f;
        public const float MinLPFFreq = 5990.0f;
        public const float MaxLPFFreq = 22000.0f;

        // ECHO传递函数.
        public lmFPoint[] _FilterPoints = new lmFPoint[] {
            // ECHO HPF: max: 1000Hz
            new lmFPoint(lmFPointType.Highpass, MaxHPFFreq),    
            new lmFPoint(lmFPointType.Lowpass, MinLPFFreq, MaxLPFFreq), //ECHO LPF: min: 5990Hz
        };

        /// <summary>
        /// These select the entry in _FilterPoints that _echoHPF and _echoLPF read and write.
        /// </summary>
        public const int HPF_INDEX = 0;
        public const int LPF_INDEX = 1;

        /// <summary>
        /// Runs once before the type is first used; labels use the "{0:0.0}Hz" format, so 1000
        /// becomes "1000.0Hz".
        /// </summary>
        static lmEchoEffect()
        {
            List<string> strs = new List<string>();
            strs.Add("Off");
            int i;
            string freq;
            for (i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                // The loop stops at the first frequency above MaxHPFFreq, so the HPF list holds
                // "Off" followed by the leading entries up to that point, with 1000 Hz itself
                // included.
                if (lmEQ.lmEQData.eq_frequencies[i] > MaxHPFFreq)
                {
                    break;
                }
                freq = string.Format("{0:0.0}Hz", lmEQ.lmEQData.eq_frequencies[i]);
                strs.Add(freq);
            }
            EFFECT_HPFFreqs = strs.ToArray();


            List<string> strs1 = new List<string>();
            for (i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                // Unlike the HPF loop, this one does not stop early: every frequency of at least
                // MinLPFFreq is kept, wherever it sits in the table.
                if (lmEQ.lmEQData.eq_frequencies[i] >= MinLPFFreq)
                {
                    freq = string.Format("{0:0.0}Hz", lmEQ.lmEQData.eq_frequencies[i]);
                    strs1.Add(freq);
                }
            }
            // "Off" goes last here, so in the LPF list the highest label index is "Off", while in
            // the HPF list it is index 0.
            strs1.Add("Off");
            EFFECT_LPFFreqs = strs1.ToArray(); 
        }

        /// <summary>
        /// Each band gets its position as index and its fixed centre frequency from frequencies.
        /// </summary>
        public lmEchoEffect()
            : base(BAND_COUNT, MODULE_INDEX)
        {
            EQs = new lmEQ.lmEQ[BandCount];
            for (int i = 0; i < BandCount; i++)
            {
                EQs[i] = new lmEQ.lmEQ();
                EQs[i].index = i;
                EQs[i].freq = frequencies[i];
            }

            // The HPF starts at raw index 0. The LPF starts at lpfIndexOffset, which makes echoLPF
            // read 0 right after construction.
            _FilterPoints[0].EQ.freqIndex = 0; // hpf
            _FilterPoints[1].EQ.freqIndex = lpfIndexOffset; // lpf
        }

        /// <summary>
        /// Recomputed on every read by CalcIndex over lmEQData.filter_freqs for 5990 Hz; _echoLPF
        /// adds it on write and subtracts it on read.
        /// </summary>
        public short lpfIndexOffset
        {
            get {
                return (short) lmEQ.lmEQData.CalcIndex(lmEQ.lmEQData.filter_freqs, MinLPFFreq);
            }
        }

        public lmFPoint[] FilterPoints
        {
            get
            {
                return _FilterPoints;
            }
        }

        /// <summary>
        /// Setting stores the flag and sends it for this module through UpdateEQIsPass; reading
        /// does not touch the device.
        /// </summary>
        public bool isPass
        {
            set
            {
                _isPass = value;
                commSvc.UpdateEQIsPass(ModuleIndex, _isPass);
            }

            get
            {
                return _isPass;
            }
        }

        /// <summary>
        /// Stores without bounds or a device update; currEQIndex_ is the bounded form.
        /// </summary>
        public short currEQIndex
        {
            set
            {
                _currEQIndex = value;
            }
            get
            {
                return _currEQIndex;
            }
        }

        public bool echoLevelPhase
        {
            set
            {
                _echoLevelPhase = value;
                // The phase flag is turned into a short by Bool2Short before sending, matching the
                // short values the level setters pass.
                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoLevelPhase, norviNo.norviNo.Bool2Short(_echoLevelPhase));
            }
            get
            {
                return _echoLevelPhase;
            }
        }

        public short echoLevel
        {
            set
            {
                _echoLevel = value;
                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoLevel, _echoLevel);

            }
            get
            {
                return _echoLevel;
            }
        }

        public bool directLevelPhase
        {
            set
            {
                _directLevelPhase = value;
                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.directLevelPhase, norviNo.norviNo.Bool2Short(_directLevelPhase));
            }
            get
            {
                return _directLevelPhase;
            }
        }

        public short directLevel
        {
            set
            {
                _directLevel = value;
                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.directLevel, _directLevel);
            }
            get
            {
                return _directLevel;
            }
        }

        /// <summary>
        /// The raw HPF index lives in the filter point's freqIndex, so changing it also changes
        /// what FilterPoints reports; no device update happens here.
        /// </summary>
        public short _echoHPF
        {
            set
            {
                _FilterPoints[HPF_INDEX].EQ.freqIndex = (short)value;
            }
            get
            {
                return _FilterPoints[HPF_INDEX].EQ.freqIndex;
            }
        }

        /// <summary>
        /// This is the public LPF value, relative to lpfIndexOffset. With an offset of k, writing 3
        /// stores k + 3 in the filter point, and reading returns 3 again.
        /// </summary>
        public short _echoLPF
        {
            set
            {
                _FilterPoints[LPF_INDEX].EQ.freqIndex = (short)(value + lpfIndexOffset);
            }
            get
            {
                return (short) (_FilterPoints[LPF_INDEX].EQ.freqIndex - lpfIndexOffset);
            }
        }

        /// <summary>
        /// The value goes through _echoHPF, and the value sent is read back from the filter point.
        /// </summary>
        public short echoHPF
        {
            set
            {
                _echoHPF = value;
                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoHPF, _echoHPF);
            }
            get
            {
                return _echoHPF;
            }
        }

        /// <summary>
        /// Sends the relative value, after the offset has been added and removed again, not the
        /// stored freqIndex.
        /// </summary>
        public short echoLPF
        {
            set
            {
                _echoLPF = value;
                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoLPF, _echoLPF);
            }
            get
            {
                return _echoLPF;
            }
        }

        /// <summary>
        /// The delay and repeat setters store and send the value as given, with no bounds applied.
        /// </summary>
        public short echoPreDelay
        {
            set
            {
                _echoPreDelay = value;

                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoPreDelay, _echoPreDelay);
            }
            get
            {
                return _echoPreDelay;
            }
        }

        public short echoDelayTime
        {
            set
            {
                _echoDelayTime = value;

                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoDelayTime, _echoDelayTime);
            }
            get
            {
                return _echoDelayTime;
            }
        }

        public short echoRepeat
        {
            set
            {
                _echoRepeat = value;

                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoRepeat, _echoRepeat);
            }
            get
            {
                return _echoRepeat;
            }
        }

        public short echoRChDelayTime
        {
            set
            {
                _echoRChDelayTime = value;

                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoRChDelayTime, _echoRChDelayTime);
            }
            get
            {
                return _echoRChDelayTime;
            }
        }

        public short echoRChPreDelay
        {
            set
            {
                _echoRChPreDelay = value;

                commSvc.UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam.echoRChPreDelay, _echoRChPreDelay);
            }
            get
            {
                return _echoRChPreDelay;
            }
        }

        /// <summary>
        /// freq is reassigned from frequencies after each Reset so every band keeps its fixed
        /// centre. The whole array is sent once after the loop, not band by band.
        /// </summary>
        public void ResetEQs()
        {
            for (int i = 0; i < BandCount; i++)
            {
                EQs[i].Reset();
                EQs[i].freq = frequencies[i];
            }

            commSvc.UpdateModuleEQs(ModuleIndex, EQs);
        }

        /// <summary>
        /// These underscore setters are write-only. Each passes the value to ConstrainValue with 0
        /// and its MAX constant and stores the result without calling commSvc.
        /// </summary>
        public short echoLevel_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LEVEL);

                _echoLevel = value;
            }
        }

        public short directLevel_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LEVEL);

                _directLevel = value;
            }
        }

        /// <summary>
        /// Routed through _echoHPF, so the value bounded by 0 and 205 lands in the HPF filter
        /// point.
        /// </summary>
        public short echoHPF_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_HPF);

                _echoHPF  = value;
            }
        }

        /// <summary>
        /// The bounds 0 and 65 apply to the relative value, before _echoLPF adds lpfIndexOffset.
        /// </summary>
        public short echoLPF_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LPF);

                _echoLPF  = value;
            }
        }

        public short echoPreDelay_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_DELAY);

                _echoPreDelay  = value;
            }
        }

        /// <summary>
        /// Pre-delay and delay time share the same MAX_DELAY bound of 175.
        /// </summary>
        public short echoDelayTime_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_DELAY);

                _echoDelayTime  = value;
            }
        }

        public short echoRepeat_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_REPEAT);

                _echoRepeat  = value;
            }
        }

        /// <summary>
        /// The right-channel delay uses a bound of 100, and the right-channel pre-delay below uses
        /// 50.
        /// </summary>
        public short echoRChDelayTime_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_R_CH_DELAY);
                _echoRChDelayTime  = value;
            }
        }

        public short echoRChPreDelay_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_R_CH_PRE_DELAY);

                _echoRChPreDelay  = value;
            }
        }

        /// <summary>
        /// The upper bound is EQCount - 1 from the base class, so it follows that count rather than
        /// BAND_COUNT directly.
        /// </summary>
        public short currEQIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short) (EQCount - 1));

                _currEQIndex = value;
            }
        }
    }
}
