/*
 * Models an auxiliary output module. It extends lmOutputBase with a delay, a mute, a pass flag and
 * one EQ array, and sends each change through commSvc.UpdateAUX with its ModuleIndex. Properties
 * come in pairs. The plain setter stores the value and sends it at once, while the setter ending
 * in an underscore runs the value through ConstrainValue with a 0 lower bound and only stores it.
 * CopyFromAUX copies one unit's local state into another without sending anything, and lmAUX1 and
 * lmAUX2 fix the module index at 7 and 8.
 */
using static lmComm.lmCommProtocol;
using lmEQ;

namespace renleTec
{
    public class lmAUX: lmOutputBase
    {
        public short _delay;
        /// <summary>
        /// Stores without calling commSvc, after ConstrainValue has bounded the value to 0 and
        /// MAX_CH_DELAY.
        /// </summary>
        public short delay_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_CH_DELAY);
                _delay = value;
            }
        }
        /// <summary>
        /// Stores the value as given, with no ConstrainValue step, and sends it as the AUX delay
        /// parameter.
        /// </summary>
        public short delay
        {
            get { return _delay; }
            set
            {
                this._delay = value;
                commSvc.UpdateAUX(ModuleIndex, lmComm.lmCommProtocol.lmAUXParam.delay, value);
            }
        }

        public bool _mute;
        /// <summary>
        /// UpdateAUX takes short values, so the flag goes out as the short produced by Bool2Short.
        /// </summary>
        public bool mute
        {
            get { return _mute; }
            set
            {
                this._mute = value;
                commSvc.UpdateAUX(ModuleIndex, lmComm.lmCommProtocol.lmAUXParam.mute, norviNo.norviNo.Bool2Short(value));
            }
        }

        /// <summary>
        /// One lmEQ per band, each carrying its band index and its fixed centre frequency from
        /// lmOutputBase.frequencies.
        /// </summary>
        public lmEQ.lmEQ[] EQs;

        public static bool _auxIsLinkage = false;
        /// <summary>
        /// Reads and writes the _isPass field inherited from lmOutputBase, which CopyFromAUX also
        /// copies.
        /// </summary>
        public bool isPass
        {
            get { return _isPass; }
            set 
            {
                _isPass = value;
                commSvc.UpdateAUX(ModuleIndex, lmAUXParam.isPass, norviNo.norviNo.Bool2Short(value));
            }
        }

        /// <summary>
        /// The upper bound is EQCount - 1, so the stored value is kept to a band position; nothing
        /// is sent.
        /// </summary>
        public short currEQIndex_
        {
            set 
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short) (EQCount - 1));
                _currEQIndex = value;
            }
        }
        public short currEQIndex
        {
            get { return _currEQIndex; }
            set
            {
                _currEQIndex = value;
                commSvc.UpdateAUX(ModuleIndex, lmAUXParam.currEQIndex, value);
            }
        }

        /// <summary>
        /// frequencies holds seven entries, so a BandCount above seven would throw
        /// IndexOutOfRangeException in this loop.
        /// </summary>
        public lmAUX(short moduleIndex) : base (moduleIndex)
        {
            this.EQs = new lmEQ.lmEQ[BandCount];

            for (int i = 0; i < BandCount; i++)
            {
                this.EQs[i] = new lmEQ.lmEQ();
                this.EQs[i].index = i;
                this.EQs[i].freq = lmOutputBase.frequencies[i];
            }
        }

        public void ResetEQs()
        {
            for (int i = 0; i < BandCount; i++)
            {
                EQs[i].Reset();
                // Set after Reset so each band ends at its fixed centre frequency whatever Reset
                // leaves in freq.
                EQs[i].freq = lmOutputBase.frequencies[i];
            }

            // All bands go out in one UpdateModuleEQs call after the loop, not one message per
            // band.
            commSvc.UpdateModuleEQs(ModuleIndex, EQs);
        }

        public void CopyFromAUX(lmAUX otherAUX)
        {
            // Copying a unit onto itself does nothing. A null otherAUX passes this check and then
            // throws NullReferenceException on the first field read.
            if (this != otherAUX)
            {
                // Both sing and disco values and phases are copied, so the copy matches in either
                // mode. Only fields are written, so nothing reaches commSvc, and _delay and _mute
                // are not copied.
                this._musicLevel.sing = otherAUX._musicLevel.sing;
                this._musicLevel.disco = otherAUX._musicLevel.disco;

                this._musicLevel.singPhase = otherAUX._musicLevel.singPhase;
                this._musicLevel.discoPhase = otherAUX._musicLevel.discoPhase;

                this._micLevel.sing = otherAUX._micLevel.sing;
                this._micLevel.disco = otherAUX._micLevel.disco;

                this._micLevel.singPhase = otherAUX._micLevel.singPhase;
                this._micLevel.discoPhase = otherAUX._micLevel.discoPhase;

                this._echoLevel.sing = otherAUX._echoLevel.sing;
                this._echoLevel.disco = otherAUX._echoLevel.disco;

                this._echoLevel.singPhase = otherAUX._echoLevel.singPhase;
                this._echoLevel.discoPhase = otherAUX._echoLevel.discoPhase;


                this._reverbLevel.sing = otherAUX._reverbLevel.sing;
                this._reverbLevel.disco = otherAUX._reverbLevel.disco;

                this._reverbLevel.singPhase = otherAUX._reverbLevel.singPhase;
                this._reverbLevel.discoPhase = otherAUX._reverbLevel.discoPhase;

                
                this._at = otherAUX._at;
                this._rt = otherAUX._rt;
                this._al = otherAUX._al;
                this._lr = otherAUX._lr;
                this._lm = otherAUX._lm;

                // These go through the _FilterPoints-backed properties. _lpfFreq subtracts and
                // re-adds the same lpfIndexOffset, so the stored freqIndex carries over unchanged.
                this._hpfType = otherAUX._hpfType;
                this._hpfFreq = otherAUX._hpfFreq;
                this._hpfQ = otherAUX._hpfQ;
                this._lpfType = otherAUX._lpfType;
                this._lpfFreq = otherAUX._lpfFreq;
                this._lpfQ = otherAUX._lpfQ;

                this._isPass = otherAUX._isPass;
                this._currEQIndex = otherAUX._currEQIndex;
                for (int i = 0; i < BandCount; i++)
                {
                    // Copies into this unit's existing lmEQ objects band by band instead of
                    // sharing the other unit's instances.
                    this.EQs[i].CopyFrom(otherAUX.EQs[i]);
                }
            }
        }
    }

    public class lmAUX1 : lmAUX
    {
        /// <summary>
        /// Identifies this unit in every UpdateAUX and UpdateModuleEQs call it makes.
        /// </summary>
        public const int MODULE_INDEX = 7;
         
        public lmAUX1() : base(MODULE_INDEX)
        {
        }
    }

    public class lmAUX2 : lmAUX
    {
        /// <summary>
        /// Module index of the second auxiliary unit.
        /// </summary>
        public const int MODULE_INDEX = 8;

        public lmAUX2()
            : base(MODULE_INDEX)
        {
        }
    }
}
