/*
 * Models the music module, which keeps two separate nine-band EQ sets, one for sing and one for
 * disco, plus a per-mode HPF setting and pass flag. _workSelect decides which set EQs,
 * currEQIndex, hpfFreq, isPass and Reset act on, so switching workSelect redirects all of them
 * without copying data. The workMode and workSelect setters send their new value with
 * UpdateMusicParam. isAuto and isSing are boolean views that go through those setters. The
 * underscore setters bound and store without any device call.
 */
using System.Collections.Generic;
using lmEQ;
using norviNo;
using lmComm;

namespace renleTec
{
    public class lmMusicModule : lmModuleBase
    {
        /// <summary>
        /// Band count handed to the base class; frequencies has nine entries to match it.
        /// </summary>
        private const int BAND_COUNT = 9;
        public const int MODULE_INDEX = 0;

        public lmWorkMode _workMode = lmWorkMode.Manual;
        public lmWorkSelect _workSelect;

        /// <summary>
        /// Per-mode HPF indexes, both starting at 50; hpfFreq picks one of them by _workSelect.
        /// </summary>
        public short _singHpfFreq = 50;
        public short _discoHpfFreq = 50;

        public short _currSingEQIndex;
        public bool _singEQIsPass;
        public lmEQ.lmEQ[] singEQs;

        public short _currDiscoEQIndex;
        public bool _discoEQIsPass;
        public lmEQ.lmEQ[] discoEQs;

        /// <summary>
        /// One shared centre table for both EQ sets.
        /// </summary>
        public static readonly float[] frequencies = new float[] { 
            31.9f, 62.5f, 123f, 241f, 520f, 1020f, 2200f, 5240f, 12000f };

        /// <summary>
        /// Holds "Off" plus each eq_frequencies entry up to the first one above 303 Hz;
        /// singHpfFreq_ and discoHpfFreq_ are bounded by its last index.
        /// </summary>
        public static readonly string[] MUSIC_HPFFreqs = null;

        // MUSIC传递函数
        public lmFPoint[] _FilterPoints = new lmFPoint[] {
            new lmFPoint(lmFPointType.Highpass, 303)    // MUSIC HPF: max: 303Hz
        };

        public const int HPF_INDEX = 0;

        private const float MaxHPFFreq = 303;

        static lmMusicModule()
        {
            List<string> strs = new List<string>();
            strs.Add("Off");
            for (int i = 0; i < lmEQData.eq_frequencies.Length; i++)
            {
                if (lmEQData.eq_frequencies[i] > MaxHPFFreq)
                {
                    break;
                }
                string freq = string.Format("{0:0.0}Hz", lmEQData.eq_frequencies[i]);
                strs.Add(freq);
            }
            MUSIC_HPFFreqs = strs.ToArray();
        }

        /// <summary>
        /// Both sets are built with the same indexes and frequencies but as separate objects, so
        /// edits to one leave the other unchanged.
        /// </summary>
        public lmMusicModule()
            : base(BAND_COUNT, MODULE_INDEX)
        {
            singEQs = new lmEQ.lmEQ[BandCount];
            discoEQs = new lmEQ.lmEQ[BandCount];
            for (int i = 0; i < BandCount; i++)
            {
                singEQs[i] = new lmEQ.lmEQ();
                singEQs[i].index = i;
                singEQs[i].freq = frequencies[i];

                discoEQs[i] = new lmEQ.lmEQ();
                discoEQs[i].index = i;
                discoEQs[i].freq = frequencies[i];
            }

            // The filter point starts at index 50; hpfFreq writes the per-mode fields and leaves
            // this entry as it is.
            _FilterPoints[0].EQ.freqIndex = 50;
        }

        /// <summary>
        /// Sing selects singEQs; Disco and any other value fall through to discoEQs.
        /// </summary>
        public lmEQ.lmEQ[] EQs
        {
            get
            {
                switch (_workSelect)
                {
                    case lmWorkSelect.Sing:
                        return singEQs;
                    case lmWorkSelect.Disco:
                    default:
                        return discoEQs;
                }
            }
        }

        public short currEQIndex
        {
            // Values at or above EQCount are pulled down to EQCount - 1; for example, 12 becomes 8
            // if EQCount is 9. Negative values fail the second check and leave the stored index
            // unchanged. The index goes to whichever set isSing selects, with no device update.
            set
            {
                if (value >= EQCount)
                {
                    value = (short)(EQCount - 1);
                }

                if (value >= 0 && value < EQCount)
                {
                    if (isSing)
                    {
                        _currSingEQIndex = value;
                    }
                    else
                    {
                        _currDiscoEQIndex = value;
                    }
                }
            }
            get
            {
                if (isSing)
                {
                    return _currSingEQIndex;
                }
                else
                {
                    return _currDiscoEQIndex;
                }
            }
        }

        public lmWorkMode workMode
        {
            get
            {
                return _workMode;
            }
            set
            {
                _workMode = value;

                commSvc.UpdateMusicParam(lmCommProtocol.lmMusicParam.workMode, norviNo.norviNo.WorkMode2Short(value));
            }
        }

        public lmWorkSelect workSelect
        {
            get
            {
                return _workSelect;
            }
            set
            {
                _workSelect = value;
                commSvc.UpdateMusicParam(lmCommProtocol.lmMusicParam.workSelect, norviNo.norviNo.WorkSelect2Short(value));
            }
        }

        public lmFPoint[] FilterPoints
        {
            get
            {
                return _FilterPoints;
            }
        }


        // hpf

        public short singHpfFreq_
        {
            // The bound is the last index of MUSIC_HPFFreqs, not the 143 that hpfFreq uses.
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(MUSIC_HPFFreqs.Length - 1));

                _singHpfFreq = value;
            }
        }
        public short discoHpfFreq_
        {
           
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(MUSIC_HPFFreqs.Length - 1));

                _discoHpfFreq = value;
            }
        }

        public short currSingEQIndex_
        {
            set
            {
                // Bounded by BandCount - 1 directly rather than by EQCount, and written to the
                // sing index whatever the current mode is.
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(BandCount - 1));

                _currSingEQIndex = value;
            }
        }
        public short currDiscoEQIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(BandCount - 1));

                _currDiscoEQIndex = value;
            }
        }

        /// <summary>
        /// The value is bounded by 0 and 143, stored for the active mode only, and sent as the
        /// single hpfFreq parameter.
        /// </summary>
        public short hpfFreq
        {
            set
            {
                const short MAX_HPF = 143;
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_HPF);

                switch (_workSelect)
                {
                    case lmWorkSelect.Sing:
                        _singHpfFreq = value;
                        break;
                    case lmWorkSelect.Disco:
                    default:
                        _discoHpfFreq = value;
                        break;
                }

                commSvc.UpdateMusicParam(lmCommProtocol.lmMusicParam.hpfFreq, value);
            }
            get
            {
                switch (_workSelect)
                {
                    case lmWorkSelect.Sing:
                        return _singHpfFreq;
                    case lmWorkSelect.Disco:
                    default:
                        return _discoHpfFreq;
                }
            }
        }

        /// <summary>
        /// Because this goes through workMode, every set sends an update, even when the mode does
        /// not change.
        /// </summary>
        public bool isAuto
        {
            set
            {
                if (value)
                {
                    workMode = lmWorkMode.Auto;
                }
                else
                {
                    workMode = lmWorkMode.Manual;
                }
            }
            get
            {
                return workMode == lmWorkMode.Auto;
            }
        }

        /// <summary>
        /// Because this goes through workSelect, setting it both switches the active EQ set and
        /// sends the selection to the device.
        /// </summary>
        public bool isSing
        {
            set
            {
                if (value)
                {
                    workSelect = lmWorkSelect.Sing;
                }
                else
                {
                    workSelect = lmWorkSelect.Disco;
                }
            }
            get
            {
                return workSelect == lmWorkSelect.Sing;
            }
        }

        /// <summary>
        /// The value sent is read back through the isPass getter, which returns the flag just
        /// stored for the active mode.
        /// </summary>
        public bool isPass
        {
            set
            {
                if (isSing)
                {
                    _singEQIsPass = value;
                }
                else
                {
                    _discoEQIsPass = value;
                }
                commSvc.UpdateEQIsPass(ModuleIndex, isPass);
            }

            get
            {
                if (isSing)
                {
                    return _singEQIsPass;
                }
                else
                {
                    return _discoEQIsPass;
                }
            }
        }

        /// <summary>
        /// Only the active set is reset, and EQs then sends that same set; the inactive set keeps
        /// its values.
        /// </summary>
        public void Reset()
        {
            switch (_workSelect)
            {
                case lmWorkSelect.Sing:
                    ResetSingEQ();
                    break;
                case lmWorkSelect.Disco:
                    ResetDiscoEQ();
                    break;
            }

            commSvc.UpdateModuleEQs(ModuleIndex, EQs);
        }

        /// <summary>
        /// Resets without sending anything; Reset makes the device call afterwards.
        /// </summary>
        public void ResetSingEQ()
        {
            for (int i = 0; i < BandCount; i++)
            {
                singEQs[i].Reset();
                singEQs[i].freq = frequencies[i];
            }
        }

        public void ResetDiscoEQ()
        {
            for (int i = 0; i < BandCount; i++)
            {
                discoEQs[i].Reset();
                discoEQs[i].freq = frequencies[i];
            }
        }

    }
}
