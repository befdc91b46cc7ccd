/*
 * Builds, once per process, the label-to-value tables that feed the list controls: each public
 * dictionary maps the text shown to the user to the number or enum value sent for it. A private
 * constructor and an eagerly created static instance make GetInstance return the same object every
 * time, already filled by InitDict. Frequency tables are drawn from lmEQ.lmEQData.eq_frequencies,
 * cut by fixed thresholds and labelled with one decimal. High-pass lists put "Off" first, and
 * low-pass lists put it last.
 */
using System.Collections.Generic;
using renleTec;
namespace norviNo
{
    public class lmDict
    {
        #region 参数
        //麦克风高通
        private const float MaxMicHPF = 303;    
        //效果器高通
        private const float MaxEchoHPF = 1000;    
        //效果器低通
        private const float MinEchoLPF = 5990;    

        private lmEQ.lmEQData eqData = lmEQ.lmEQData.GetInstance();
        #endregion

        #region 字典
        /// <summary>
        /// Keys are display labels and must be unique: Dictionary.Add throws on a repeated key,
        /// which would make construction of the singleton fail.
        /// </summary>
        public Dictionary<string, float> _micFreqS = new Dictionary<string, float>();
        public Dictionary<string, float> _noiseGate = new Dictionary<string, float>();
        public Dictionary<string, float> _micHPF = new Dictionary<string, float>();
        public Dictionary<string, float> _echoHPF = new Dictionary<string, float>();
        public Dictionary<string, float> _echoLPF = new Dictionary<string, float>();
        public Dictionary<string, float> _hpf = new Dictionary<string, float>();
        public Dictionary<string, float> _lpf = new Dictionary<string, float>();
        public Dictionary<string, float> _fQ = new Dictionary<string, float>();
        public Dictionary<string, lmFMode> _hlpfmode = new Dictionary<string, lmFMode>();
        public Dictionary<string, lmToneAdjustment> _toneAdjust = new Dictionary<string, lmToneAdjustment>();
        #endregion

        #region 初始化
        private void InitMicFreqS()
        {
            // Yields Off→0 and 2Hz..8Hz→2..8; there is no 1Hz entry.
            _micFreqS.Add("Off", 0);
            for (int i = 2; i <= 8; i++)
            {
                _micFreqS.Add(i.ToString() + "Hz", i);
            }
        }

        private void InitNoiseGate()
        {
            _noiseGate.Add("Off", 0);
            // Gives eleven entries: Off→0 and "1".."10"→1..10.
            for (int i = 1; i <= 10; i++)
            {
                _noiseGate.Add(i.ToString(), i);
            }
        }

        private void InitMicHPF()
        {
            _micHPF.Add("Off", 0);
            for (int i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                // The loop stops at the first frequency above MaxMicHPF, so only the leading run
                // of values up to 303 is taken; this equals all such values only while
                // eq_frequencies is ascending.
                if (lmEQ.lmEQData.eq_frequencies[i] > MaxMicHPF)
                {
                    break;
                }
                float hpfValue = lmEQ.lmEQData.eq_frequencies[i];
                // Formats with one decimal in the current culture, e.g. 20 → "20.0Hz".
                string strHPF = string.Format("{0:0.0}Hz", hpfValue);
                _micHPF.Add(strHPF, hpfValue);
            }
        }

        private void InitEchoHPF()
        {
            _echoHPF.Add("Off", 0);
            for (int i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                // Uses the same cut-off scheme as InitMicHPF, with a ceiling of 1000.
                if (lmEQ.lmEQData.eq_frequencies[i] > MaxEchoHPF)
                {
                    break;
                }
                float hpfValue = lmEQ.lmEQData.eq_frequencies[i];
                string strHPF = string.Format("{0:0.0}Hz", hpfValue);
                _echoHPF.Add(strHPF, hpfValue);
            }
        }

        private void InitEchoLPF()
        {
            for (int i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                // There is no break here, so every frequency at or above MinEchoLPF is taken,
                // wherever it sits in the table.
                if (lmEQ.lmEQData.eq_frequencies[i] >= MinEchoLPF)
                {
                    float lpfValue = lmEQ.lmEQData.eq_frequencies[i];
                    string strLPF = string.Format("{0:0.0}Hz", lpfValue);
                    _echoLPF.Add(strLPF, lpfValue);
                }
            }
            // Off is added after the frequencies, so it is the last row in the bound list.
            _echoLPF.Add("Off", 0);
        }

        private void InitHPF()
        {
            _hpf.Add("Off", 0);
            // This list is unfiltered: every EQ frequency becomes a choice.
            for (int i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                float hpfValue = lmEQ.lmEQData.eq_frequencies[i];
                string strHPF = string.Format("{0:0.0}Hz", hpfValue);
                _hpf.Add(strHPF, hpfValue);
            }
        }

        private void InitLPF()
        {
            for (int i = 0; i < lmEQ.lmEQData.eq_frequencies.Length; i++)
            {
                float lpfValue = lmEQ.lmEQData.eq_frequencies[i];
                string strLPF = string.Format("{0:0.0}Hz", lpfValue);
                _lpf.Add(strLPF, lpfValue);
            }
            _lpf.Add("Off",0);
        }

        private void InitFQ()
        {
            // lmFQValues rebuilds its filtered array on every read, which includes each Length
            // check and each indexer access in this loop.
            for (int i = 0; i < norviNo.lmFQValues.Length; i++)
            {
                float fqValue = norviNo.lmFQValues[i];
                // Formats with two decimals, e.g. 0.7 → "0.70".
                string strFQ = string.Format("{0:0.00}", fqValue);
                _fQ.Add(strFQ, fqValue);
            }
        }

        private void InitHLPFMode()
        {
            _hlpfmode.Add("Bessel 24dB", lmFMode.Bessel24dB);
            _hlpfmode.Add("Butterworth 24dB", lmFMode.Butterworth24dB);
            _hlpfmode.Add("Link Riley 24dB", lmFMode.LinkRiley24dB);
            _hlpfmode.Add("USER 12dB", lmFMode.USER12dB);
            _hlpfmode.Add("USER 24dB", lmFMode.USER24dB);
        }
        private void InitToneAdjust()
        {
            _toneAdjust.Add("Gentle", lmToneAdjustment.Gentle);
            _toneAdjust.Add("Bright", lmToneAdjustment.Bright);
        }
        #endregion

        private lmDict()
        {
            InitDict();
        }
        /// <summary>
        /// The instance is created during type initialisation, so an exception from any Init method
        /// surfaces as a TypeInitializationException on first use of lmDict.
        /// </summary>
        private static readonly lmDict dict = new lmDict();
        public static lmDict GetInstance()
        {
            return dict;
        }

        private void InitDict()
        {
            InitMicFreqS();
            InitNoiseGate();
            InitMicHPF();
            InitEchoHPF();
            InitEchoLPF();
            InitHPF();
            InitLPF();
            InitFQ();
            InitHLPFMode();
            InitToneAdjust();
        }
    }
}
