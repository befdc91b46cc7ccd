/*
 * Holds the microphone and music reverb settings of module 5 and sends each change through
 * commSvc.UpdateReverbEffect, whose calls carry a parameter id and a value but no module index.
 * Each numeric value has a plain setter that stores and sends it as given and an
 * underscore-suffixed setter that runs it through ConstrainValue and stores it without sending.
 * The phase flags have only the sending setter. The module has no EQ bands, so a band count of 0
 * goes to lmModuleBase.
 */
namespace renleTec
{
    public class lmReverbEffect : lmModuleBase
    {
        /// <summary>
        /// Upper bounds for the underscore setters: levels 0..100, reverb time 0..80, pre-delay
        /// 0..200, filters 0..205 and 0..65, damping 0..10.
        /// </summary>
        private const short MAX_LEVEL = 100;
        private const short MAX_REVERB_TIME = 80;
        private const short MAX_REVERB_PRE_TIME = 200;
        private const short MAX_HPF = 205;
        private const short MAX_LPF = 65;
        private const short MAX_DAMP = 10;

        /// <summary>
        /// No EQ bands for this module; passed to lmModuleBase as its band count.
        /// </summary>
        private const int BAND_COUNT = 0;
        public const int MODULE_INDEX = 5;

        public bool _reverbMicLevelPhase;
        /// <summary>
        /// Sends the stored field after Bool2Short turns it into a short; no sending-free variant
        /// exists.
        /// </summary>
        public bool reverbMicLevelPhase
        {
            get { return _reverbMicLevelPhase; }
            set
            {
                _reverbMicLevelPhase = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbMicLevelPhase, norviNo.norviNo.Bool2Short(_reverbMicLevelPhase));
            }
        }


        public short _reverbMicLevel;
        /// <summary>
        /// Stores as given and sends the stored field. reverbMicLevel_ is the path that applies the
        /// 0..MAX_LEVEL bound.
        /// </summary>
        public short reverbMicLevel
        {
            get { return _reverbMicLevel; }
            set
            {
                _reverbMicLevel = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbMicLevel, _reverbMicLevel);
            }
        }
        /// <summary>
        /// Bounded by ConstrainValue to 0 and MAX_LEVEL and stored without calling commSvc.
        /// </summary>
        public short reverbMicLevel_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LEVEL);
                _reverbMicLevel = value;
            }
        }


        public bool _directMicLevelPhase;
        /// <summary>
        /// Sent through Bool2Short like the other phase flags, under its own parameter id.
        /// </summary>
        public bool directMicLevelPhase
        {
            get { return _directMicLevelPhase; }
            set
            {
                _directMicLevelPhase = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.directMicLevelPhase, norviNo.norviNo.Bool2Short(_directMicLevelPhase));
            }
        }


        public short _directMicLevel;
        /// <summary>
        /// Same store-and-send pattern as reverbMicLevel, with directMicLevel as the parameter id.
        /// </summary>
        public short directMicLevel
        {
            get { return _directMicLevel; }
            set
            {
                _directMicLevel = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.directMicLevel, _directMicLevel);
            }
        }
        /// <summary>
        /// Shares MAX_LEVEL with the reverb mic and music levels.
        /// </summary>
        public short directMicLevel_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LEVEL);
                _directMicLevel = value;
            }
        }

        public short _reverbTime;
        /// <summary>
        /// Sent without bounds, while reverbTime_ applies the 0..80 limit.
        /// </summary>
        public short reverbTime
        {
            get { return _reverbTime; }
            set
            {
                _reverbTime = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbTime, _reverbTime);
            }
        }
        public short reverbTime_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_REVERB_TIME);
                _reverbTime = value;
            }
        }

        public short _reverbPreDelay;
        public short reverbPreDelay
        {
            get { return _reverbPreDelay; }
            set
            {
                _reverbPreDelay = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbPreDelay, _reverbPreDelay);
            }
        }
        /// <summary>
        /// Pre-delay has the widest range in this module, 0..MAX_REVERB_PRE_TIME (200).
        /// </summary>
        public short reverbPreDelay_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_REVERB_PRE_TIME);
                _reverbPreDelay = value;
            }
        }

        public short _reverbMicHPF;
        /// <summary>
        /// Mic-side HPF value, stored and sent as given.
        /// </summary>
        public short reverbMicHPF
        {
            get { return _reverbMicHPF; }
            set
            {
                _reverbMicHPF = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbMicHPF, _reverbMicHPF);
            }
        }
        /// <summary>
        /// Bound 0..205, with the same MAX_HPF used on the music side.
        /// </summary>
        public short reverbMicHPF_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_HPF);
                _reverbMicHPF = value;
            }
        }

        public short _reverbMicLPF;
        public short reverbMicLPF
        {
            get { return _reverbMicLPF; }
            set
            {
                _reverbMicLPF = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbMicLPF, _reverbMicLPF);
            }
        }
        /// <summary>
        /// LPF bound 0..65, much narrower than the HPF range and shared with reverbMusicLPF_.
        /// </summary>
        public short reverbMicLPF_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LPF);
                _reverbMicLPF = value;
            }
        }

        public bool _reverbMusicLevelPhase;
        /// <summary>
        /// The music-side settings mirror the mic ones, each under its own parameter id.
        /// </summary>
        public bool reverbMusicLevelPhase
        {
            get { return _reverbMusicLevelPhase; }
            set
            {
                _reverbMusicLevelPhase = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbMusicLevelPhase, norviNo.norviNo.Bool2Short(_reverbMusicLevelPhase));
            }
        }

        public short _reverbMusicLevel;
        public short reverbMusicLevel
        {
            get { return _reverbMusicLevel; }
            set
            {
                _reverbMusicLevel = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbMusicLevel, _reverbMusicLevel);
            }
        }
        /// <summary>
        /// Same MAX_LEVEL bound as the mic levels.
        /// </summary>
        public short reverbMusicLevel_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LEVEL);
                _reverbMusicLevel = value;
            }
        }

        public short _reverbMusicHPF;
        public short reverbMusicHPF
        {
            get { return _reverbMusicHPF; }
            set
            {
                _reverbMusicHPF = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbMusicHPF, _reverbMusicHPF);
            }
        }
        /// <summary>
        /// Same MAX_HPF bound as reverbMicHPF_.
        /// </summary>
        public short reverbMusicHPF_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_HPF);
                _reverbMusicHPF = value;
            }
        }

        public short _reverbMusicLPF;
        public short reverbMusicLPF
        {
            get { return _reverbMusicLPF; }
            set
            {
                _reverbMusicLPF = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbMusicLPF, _reverbMusicLPF);
            }
        }
        public short reverbMusicLPF_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LPF);
                _reverbMusicLPF = value;
            }
        }

        public short _reverbTrebleDamp;
        /// <summary>
        /// Treble and bass damping share MAX_DAMP, so both run 0..10.
        /// </summary>
        public short reverbTrebleDamp
        {
            get { return _reverbTrebleDamp; }
            set
            {
                _reverbTrebleDamp = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbTrebleDamp, _reverbTrebleDamp);
            }
        }
        public short reverbTrebleDamp_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_DAMP);
                _reverbTrebleDamp = value;
            }
        }

        public short _reverbBassDamp;
        public short reverbBassDamp
        {
            get { return _reverbBassDamp; }
            set
            {
                _reverbBassDamp = value;
                commSvc.UpdateReverbEffect(lmComm.lmCommProtocol.lmReverbEffectParam.reverbBassDamp, _reverbBassDamp);
            }
        }
        public short reverbBassDamp_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_DAMP);
                _reverbBassDamp = value;
            }
        }

        /// <summary>
        /// Every field keeps its default of zero or false until a setter runs.
        /// </summary>
        public lmReverbEffect() : base(BAND_COUNT, MODULE_INDEX)
        {
        }
    }
}
