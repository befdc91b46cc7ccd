/*
 * Holds the settings of one dynamic EQ band and of two level channels as public fields with
 * defaults. Each field has a write-only twin with a trailing underscore. That twin passes the
 * value, with bounds 0 and the matching MAX_ constant, through norviNo.norviNo.ConstrainValue
 * before storing it. Writing the plain field skips that step.
 */
using norviNo;

namespace renleTec
{
    public class lmDEQ
    {
        public const short MAX_AT = 15;
        public const short MAX_RT = 7;
        public const short MAX_AL = 50;
        public const short MAX_RATIO = 40;

        public bool isPass;
        public lmEQ.lmEQ EQ;
        public lmDEQControlMode controlMode;
        public lmDynamicMode dynamicMode;
        /// <summary>
        /// Reads through to EQ.index, so EQ must be assigned before index is read.
        /// </summary>
        public int index
        {
            get { return EQ.index; }
        }

        /// <summary>
        /// The defaults are 13 for attack, 3 for release, 6 for level and 10 for scale, each within
        /// its MAX_ bound.
        /// </summary>
        public short attackTimeIndex = 13;

        public short attackTimeIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_AT);
                attackTimeIndex = value;
            }
        }

        public short releaseTimeIndex = 3;

        public short releaseTimeIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_RT);
                releaseTimeIndex = value;
            }
        }

        public short attackLevelIndex = 6;

        public short attackLevelIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_AL);
                attackLevelIndex = value;
            }
        }

        public short dynamicScaleIndex = 10;
        public short dynamicScaleIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_RATIO);
                dynamicScaleIndex = value;
            }
        }
    }

    public class lmLevel
    {
        /// <summary>
        /// Upper bound for both sing_ and disco_.
        /// </summary>
        const short MAX_LEVEL = 100;

        public short sing;
        public short sing_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LEVEL);
                sing = value;
            }
        }

        public short disco;

        public short disco_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_LEVEL);
                disco = value;
            }
        }

        public bool singPhase;
        public bool discoPhase;
    }
}
