/*
 * Models the microphone module: fifteen fixed EQ bands, one high-pass filter point, and the fbe,
 * mute, al, at, rt and ratio settings. The plain setters for hpf, al, at, rt and ratio pass the
 * value through ConstrainValue and then send it with UpdateMICParam. fbe sends its value without
 * bounds, and mute only stores. The underscore setters bound and store without any device call.
 * The static constructor builds the HPF label list from lmEQData.eq_frequencies, up to 303 Hz.
 */
using System.Collections.Generic;
using lmEQ;
using norviNo;
using lmComm;

namespace renleTec
{
    public class lmMICModule : lmModuleBase
    {
        /// <summary>
        /// Band count handed to the base class; frequencies has fifteen entries to match it.
        /// </summary>
        private const int BAND_COUNT = 15;
        public const int MODULE_INDEX = 1;

        /// <summary>
        /// Class-level bounds; several setters below declare local constants with the same names
        /// and values, which hide these.
        /// </summary>
        private const short MAX_AL = 36;
        private const short MAX_AT = 15;
        private const short MAX_RT = 7;
        private const short MAX_RATIO = 40;
        private const short MAX_HPF = 143;
        private const short MAX_FBE = 7;

        /// <summary>
        /// Fixed centre frequency per band, copied into EQs by the constructor and by Reset.
        /// </summary>
        public static readonly float[] frequencies = new float[] { 
            20.5f, 31.9f, 50.6f, 80.3f, 125f, 198f, 315f, 490f, 721f, 1240f, 1920f, 3050f,
            4940f, 7550f, 12000f
        };

        /// <summary>
        /// Starting values. The HPF index is not a field here: _hpf is a property over the filter
        /// point, which the constructor sets to 50.
        /// </summary>
        public short _fbe = 2;
        public short _mute;
        public short _al = 1;
        public short _at = 13;
        public short _rt = 3;
        public short _ratio = 10;

        public short _currEQIndex;
        public bool _isPass;
        public lmEQ.lmEQ[] EQs;

        /// <summary>
        /// fbe_ bounds fbe by the last index of this list, 7; mute_ bounds mute by the last index
        /// of MIC_MUTEs, 10.
        /// </summary>
        public static readonly string[] MIC_FBEs = new string[] { 
            "Off", "2Hz", "3Hz", "4Hz", "5Hz", "6Hz", "7Hz", "8Hz"
        };

        public static readonly string[] MIC_MUTEs = new string[] { 
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10"
        };

        public static readonly string[] MIC_HPFFreqs = null;

        // MIC传递函数
        public lmFPoint[] _FilterPoints = new lmFPoint[] {
            new lmFPoint(lmFPointType.Highpass, 303)    // MIC HPF: max: 303Hz
        };

        public const int HPF_INDEX = 0;

        public const float MaxHPFFreq = 303;

        /// <summary>
        /// Labels are "Off" followed by each frequency until the first one above 303 Hz, each
        /// formatted like "125.0Hz".
        /// </summary>
        static lmMICModule()
        {
            List<string> strs = new List<string>();
            strs.Add("Off");
            for (int i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                if (lmEQ.lmEQData.eq_frequencies[i] > MaxHPFFreq)
                {
                    break;
                }
                string freq = string.Format("{0:0.0}Hz", lmEQ.lmEQData.eq_frequencies[i]);
                strs.Add(freq);
            }
            MIC_HPFFreqs = strs.ToArray();
        }

        public lmMICModule()
            : base(BAND_COUNT, MODULE_INDEX)
        {
            EQs = new lmEQ.lmEQ[BandCount];
            for (int i = 0; i < BandCount; i++)
            {
                EQs[i] = new lmEQ.lmEQ();
                EQs[i].index = i;
                EQs[i].freq = frequencies[i];
            }

            // The HPF point starts at freqIndex 50, which is what hpf reports before it is first
            // set.
            _FilterPoints[0].EQ.freqIndex = 50;
        }

        public lmFPoint[] FilterPoints
        {
            get
            {
                return _FilterPoints;
            }
        }

        /// <summary>
        /// Setting stores the flag and sends it for module 1 through UpdateEQIsPass.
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

        /// <summary>
        /// freq is restored after each band's Reset, then the whole array is sent in one
        /// UpdateModuleEQs call.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < BandCount; i++)
            {
                EQs[i].Reset();
                EQs[i].freq = frequencies[i];
            }

            commSvc.UpdateModuleEQs(ModuleIndex, EQs);
        }

        public short fbe_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short) (MIC_FBEs.Length - 1));

                _fbe = value;
            }
        }

        public short mute_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(MIC_MUTEs.Length - 1));
                _mute = value;
            }
        }

        public short al_
        {
          
            set
            {
                // This local MAX_AL hides the class constant of the same value, 36; the same
                // pattern repeats in the setters below.
                const short MAX_AL = 36;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_AL);

                _al = value;
            }
        }

        public short at_
        {
           
            set
            {
                const short MAX_AT = 15;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_AT);

                _at = value;
            }
        }

        public short rt_
        {
            set
            {
                const short MAX_RT = 7;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_RT);

                _rt = value;
            }
        }

        public short ratio_
        {
            set
            {
                const short MAX_RATIO = 40;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_RATIO);

                _ratio = value;
            }
        }

        /// <summary>
        /// Stores through _hpf, so the bounded value becomes the filter point's freqIndex with no
        /// device update.
        /// </summary>
        public short hpf_
        {
            set
            {

                const short MAX_HPF = 143;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_HPF);
                _hpf = value;
            }
        }

        public short currEQIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(EQCount - 1));

                _currEQIndex = value;
            }
        }

        /// <summary>
        /// Backed by the single filter point's freqIndex, so hpf, hpf_ and FilterPoints all see the
        /// same value.
        /// </summary>
        public short _hpf
        {
            set
            {
                _FilterPoints[0].EQ.freqIndex = value;
            }
            get
            {
                return _FilterPoints[0].EQ.freqIndex;
            }
        }


        /// <summary>
        /// The bound of 143 applies to the index, not to a frequency in hertz; the value sent is
        /// read back from the filter point.
        /// </summary>
        public short hpf
        {
            set
            {
                const short MAX_HPF = 143;                // MIC HPF: max: 303Hz
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_HPF);


                _hpf = value;

                commSvc.UpdateMICParam(lmCommProtocol.lmMICParam.hpf, _hpf);
            }
            get
            {
                return _hpf;
            }
        }

        /// <summary>
        /// Stores and sends the value as given; fbe_ is the bounded form.
        /// </summary>
        public short fbe
        {
            set
            {
                _fbe = value;

                commSvc.UpdateMICParam(lmCommProtocol.lmMICParam.fbe, _fbe);
            }
            get
            {
                return _fbe;
            }
        }

        /// <summary>
        /// Stores only; no UpdateMICParam call is made for mute.
        /// </summary>
        public short mute
        {
            set
            {
                _mute = value;
            }
            get
            {
                return _mute;
            }
        }

       

        public short al
        {
            set
            {
                const short MAX_AL = 36;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_AL);

                _al = value;

                commSvc.UpdateMICParam(lmCommProtocol.lmMICParam.al, _al);
            }
            get
            {
                return _al;
            }
        }

        public short at
        {
            set
            {
                // MAX_AT here takes BAND_COUNT, which is 15, the same as the class-level MAX_AT.
                const short MAX_AT = BAND_COUNT;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_AT);

                _at = value;

                commSvc.UpdateMICParam(lmCommProtocol.lmMICParam.at, _at);
            }
            get
            {
                return _at;
            }
        }

        public short rt
        {
            set
            {
                const short MAX_RT = 7;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_RT);

                _rt = value;

                commSvc.UpdateMICParam(lmCommProtocol.lmMICParam.rt, _rt);
            }
            get
            {
                return _rt;
            }
        }

        public short ratio
        {
            set
            {
                const short MAX_RATIO = 40;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_RATIO);
                _ratio = value;

                commSvc.UpdateMICParam(lmCommProtocol.lmMICParam.ratio, _ratio);
            }
            get
            {
                return _ratio;
            }
        }

    }
}
