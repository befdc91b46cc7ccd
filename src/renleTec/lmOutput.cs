/*
 * Splits an output module into left and right channels, each with its own delay, mute, EQ array,
 * selected band and pass flag, and sends changes through commSvc.UpdateOutput. The EQ control mode
 * cm decides which channel EQs, currEQIndex and isPass read. RightCh reads the right side and any
 * other mode reads the left. In Linkage mode writes go to both channels, and LRLinkage copies left
 * into right when that mode is chosen. The left channel's band index and pass flag reuse
 * lmOutputBase's _currEQIndex and _isPass, while the right channel has fields of its own.
 */
using lmEQ;
using norviNo;

namespace renleTec
{
    public abstract class lmOutput: lmOutputBase
    {
        public short _leftChDelay;
        public short leftChDelay
        {
            get { return _leftChDelay; }
            set
            {
                this._leftChDelay = value;
                commSvc.UpdateOutput(ModuleIndex, lmComm.lmCommProtocol.lmOutputParam.leftChDelay, value);
            }
        }
        /// <summary>
        /// Bounded by ConstrainValue to 0 and MAX_CH_DELAY and stored without sending, unlike
        /// leftChDelay, which sends any value as given.
        /// </summary>
        public short leftChDelay_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_CH_DELAY);
                _leftChDelay = value;
            }
        }

        public short _rightChDelay;
        public short rightChDelay
        {
            get { return _rightChDelay; }
            set
            {
                this._rightChDelay = value;
                commSvc.UpdateOutput(ModuleIndex, lmComm.lmCommProtocol.lmOutputParam.rightChDelay, value);
            }
        }

        /// <summary>
        /// Right-channel counterpart of leftChDelay_, with the same bound.
        /// </summary>
        public short rightChDelay_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, MAX_CH_DELAY);
                _rightChDelay = value;
            }
        }

        public bool _leftChMute;
        /// <summary>
        /// Each channel's mute is sent separately, as a short from Bool2Short.
        /// </summary>
        public bool leftChMute
        {
            get { return _leftChMute; }
            set
            {
                this._leftChMute = value;
                commSvc.UpdateOutput(ModuleIndex, lmComm.lmCommProtocol.lmOutputParam.leftChMute, norviNo.norviNo.Bool2Short(value));
            }
        }

        public bool _rightChMute;
        public bool rightChMute
        {
            get { return _rightChMute; }
            set
            {
                this._rightChMute = value;
                commSvc.UpdateOutput(ModuleIndex, lmComm.lmCommProtocol.lmOutputParam.rightChMute, norviNo.norviNo.Bool2Short(value));
            }
        }

        public lmEQControlMode _cm;
        public lmEQControlMode cm
        {
            get { return _cm; }
            set 
            {
                this._cm = value;
                // The mode is stored first and LRLinkage runs before UpdateOutput, so the right
                // channel already mirrors the left when the Linkage mode is sent.
                if (this._cm == lmEQControlMode.Linkage)
                    this.LRLinkage();
                commSvc.UpdateOutput(ModuleIndex, lmComm.lmCommProtocol.lmOutputParam.EQcm, (short)value);
            }
        }

        /// <summary>
        /// Linkage and LeftCh both return leftChEQs, and only RightCh returns rightChEQs.
        /// </summary>
        public lmEQ.lmEQ[] EQs 
        {
            get
            {
                return _cm == lmEQControlMode.RightCh ? rightChEQs : leftChEQs;
            }
        }

        public void UpdateEQ(lmEQ.lmEQ EQ)
        {
            // Acts only in Linkage mode. The edited band, found by EQ.index, is copied into
            // rightChEQs so the right side keeps mirroring the left. Nothing is sent, and EQ.index
            // must lie in 0..BandCount-1.
            if (this.cm == lmEQControlMode.Linkage)
            {
                this.rightChEQs[EQ.index].CopyFrom(EQ);
            }
        }

        //--右边声道EQ联动
        public void LRLinkage()
        {
            // Copies the selected band, the pass flag and every band from left to right. Nothing
            // flows the other way and nothing is sent.
            this._currRightChEQIndex = this._currLeftChEQIndex;
            this._rightChEQIsPass = this._leftChEQIsPass;

            for (int i = 0; i < BandCount; i++)
            {
                this.rightChEQs[i].CopyFrom(this.leftChEQs[i]);
            }
        }

        public short currEQIndex
        {
            get 
            {
                return _cm == lmEQControlMode.RightCh ? _currRightChEQIndex : _currLeftChEQIndex;
            }
            // Writes one channel's index in LeftCh or RightCh mode and both in any other mode,
            // with no range check and no commSvc call.
            set 
            {
                if (_cm == lmEQControlMode.LeftCh)
                {
                    _currLeftChEQIndex = value;
                } 
                else if (_cm == lmEQControlMode.RightCh)
                {
                    _currRightChEQIndex = value;
                }
                else
                {
                    _currLeftChEQIndex = _currRightChEQIndex = value;
                }
            }
        }
        /// <summary>
        /// The right channel's own selected band, while the left channel's is a property over the
        /// inherited _currEQIndex.
        /// </summary>
        public short _currRightChEQIndex; 
        public short currRightChEQIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short) (EQCount - 1));
                _currRightChEQIndex = value;
            }
        }

        /// <summary>
        /// The left index lives in lmOutputBase._currEQIndex, so code that reads that field on an
        /// lmOutputBase sees the left channel's value.
        /// </summary>
        public short _currLeftChEQIndex
        {
            get { return _currEQIndex; }
            set { _currEQIndex = value; }
        }
        /// <summary>
        /// Bounded by ConstrainValue to 0 and EQCount - 1 and stored without sending.
        /// </summary>
        public short currLeftChEQIndex_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short) (EQCount - 1));
                _currLeftChEQIndex = value;
            }
        }

        /// <summary>
        /// The left pass flag is the inherited _isPass, and the right one has its own field below.
        /// </summary>
        public bool _leftChEQIsPass
        {
            get { return _isPass; }
            set { _isPass = value; }
        }
        public bool _rightChEQIsPass;

        public bool isPass
        {
            get
            {
                return _cm == lmEQControlMode.RightCh ? _rightChEQIsPass : _leftChEQIsPass;
            }
            set
            {
                // In Linkage mode both flags take the value. The same isPass parameter is sent
                // whichever channel changed.
                if (_cm == lmEQControlMode.LeftCh)
                {
                    _leftChEQIsPass = value;
                }
                else if (_cm == lmEQControlMode.RightCh)
                {
                    _rightChEQIsPass = value;
                }
                else
                {
                    _leftChEQIsPass = value;
                    _rightChEQIsPass = value;
                }

                commSvc.UpdateOutput(ModuleIndex, lmComm.lmCommProtocol.lmOutputParam.isPass, norviNo.norviNo.Bool2Short(value));
            }
        }

        //--声道独立的EQ
        public lmEQ.lmEQ[] leftChEQs;
        public lmEQ.lmEQ[] rightChEQs;

        /// <summary>
        /// Each channel gets its own lmEQ instances, so the right side follows the left only
        /// through UpdateEQ and LRLinkage.
        /// </summary>
        public lmOutput(short moduleIndex) : base(moduleIndex)
        {
            this.leftChEQs = new lmEQ.lmEQ[BandCount];
            this.rightChEQs = new lmEQ.lmEQ[BandCount];
            for (int i = 0; i < BandCount; i++)
            {
                this.leftChEQs[i] = new lmEQ.lmEQ();
                this.leftChEQs[i].index = i;
                this.leftChEQs[i].freq = lmOutputBase.frequencies[i];

                this.rightChEQs[i] = new lmEQ.lmEQ();
                this.rightChEQs[i].index = i;
                this.rightChEQs[i].freq = lmOutputBase.frequencies[i];
            }
        }

        public void ResetEQs()
        {
            // In LeftCh or RightCh mode only that channel is reset and sent. In any other mode
            // both arrays are reset and leftChEQs is the one sent.
            if (_cm == lmEQControlMode.LeftCh)
            {
                ResetLeftChEQs();
                commSvc.UpdateModuleEQs(ModuleIndex, leftChEQs);
            }
            else if (_cm == lmEQControlMode.RightCh)
            {
                ResetRightChEQs();
                commSvc.UpdateModuleEQs(ModuleIndex, rightChEQs);
            }
            else
            {
                ResetAllEQs();
                commSvc.UpdateModuleEQs(ModuleIndex, leftChEQs);
            }
        }

        void ResetAllEQs()
        {
           ResetLeftChEQs();
           ResetRightChEQs();
        }

        void ResetLeftChEQs()
        {
            for (int i = 0; i < BandCount; i++)
            {
                leftChEQs[i].Reset();
                // freq is set after Reset so every band ends at its fixed centre frequency;
                // ResetRightChEQs does the same for the right side.
                leftChEQs[i].freq = lmOutputBase.frequencies[i];
            }
        }

        void ResetRightChEQs()
        {
            for (int i = 0; i < BandCount; i++)
            {
                rightChEQs[i].Reset();
                rightChEQs[i].freq = lmOutputBase.frequencies[i];
            }
        }
    }
}
