/*
 * Shared base for the dynamic EQ modules. It holds three lmDEQ entries, each wrapping an lmEQ at a
 * fixed centre frequency, and changes one entry at a time. Each Update method checks deqIndex,
 * writes one field of that entry, and sends the whole entry to the device tagged with the
 * parameter that changed. An index outside 0 to BandCount - 1 is ignored, and nothing is sent.
 * lmMusicDEQModule only fixes the module index at 2.
 */
using lmEQ;
using norviNo;
using lmComm;

namespace renleTec
{
    // devide的基类
    public class lmDEQBase : lmModuleBase
    {
        /// <summary>
        /// Band count handed to the base class; frequencies supplies one centre per band: 78.7, 981
        /// and 11800 Hz.
        /// </summary>
        private const int BAND_COUNT = 3;

        public static readonly float[] frequencies = new float[] {
            78.7f, 981f, 11800f};

        public short _currEQIndex;
        public lmDEQ[] DEQ;

        /// <summary>
        /// The module index comes from the subclass, such as 2 for music or 3 for the microphone.
        /// </summary>
        public lmDEQBase(short moduleIndex)
            : base(BAND_COUNT, moduleIndex)
        {
            // Each entry gets its own new lmEQ carrying its band position and centre frequency.
            DEQ = new lmDEQ[BandCount];
            for (int i = 0; i < BandCount; i++)
            {
                DEQ[i] = new lmDEQ();
                DEQ[i].EQ = new lmEQ.lmEQ();
                DEQ[i].EQ.index = i;
                DEQ[i].EQ.freq = frequencies[i];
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
        /// Unlike the other updates, this sends only the index and flag through UpdateDEQIsPass,
        /// not the whole entry.
        /// </summary>
        public void UpdateIsPass(int deqIndex, bool isPass)
        {
            if (deqIndex >= 0 && deqIndex < BandCount)
            {
                DEQ[deqIndex].isPass = isPass;

                commSvc.UpdateDEQIsPass(ModuleIndex, deqIndex, isPass);
            }
        }

        public void UpdateCM(int deqIndex, lmDEQControlMode cm)
        {
            if (deqIndex >= 0 && deqIndex < BandCount)
            {
                DEQ[deqIndex].controlMode = cm;
                commSvc.UpdateDEQ(ModuleIndex, DEQ[deqIndex], lmCommProtocol.lmDEQParam.cm);
            }
        }

        public void UpdateAT(int deqIndex, short at)
        {
            if (deqIndex >= 0 && deqIndex < BandCount)
            {
                DEQ[deqIndex].attackTimeIndex = at;
                commSvc.UpdateDEQ(ModuleIndex, DEQ[deqIndex], lmCommProtocol.lmDEQParam.at);
            }
        }

        public void UpdateRT(int deqIndex, short rt)
        {
            if (deqIndex >= 0 && deqIndex < BandCount)
            {
                DEQ[deqIndex].releaseTimeIndex = rt;
                commSvc.UpdateDEQ(ModuleIndex, DEQ[deqIndex], lmCommProtocol.lmDEQParam.rt);
            }
        }

        public void UpdateAL(int deqIndex, short al)
        {
            if (deqIndex >= 0 && deqIndex < BandCount)
            {
                DEQ[deqIndex].attackLevelIndex = al;
                commSvc.UpdateDEQ(ModuleIndex, DEQ[deqIndex], lmCommProtocol.lmDEQParam.al);
            }
        }

        /// <summary>
        /// The dynamic scale index is sent tagged lmDEQParam.dr.
        /// </summary>
        public void UpdateDS(int deqIndex, short ds)
        {
            if (deqIndex >= 0 && deqIndex < BandCount)
            {
                DEQ[deqIndex].dynamicScaleIndex = ds;
                commSvc.UpdateDEQ(ModuleIndex, DEQ[deqIndex], lmCommProtocol.lmDEQParam.dr);
            }
        }

        public void UpdateDM(int deqIndex, lmDynamicMode dm)
        {
            if (deqIndex >= 0 && deqIndex < BandCount)
            {
                DEQ[deqIndex].dynamicMode = dm;
                commSvc.UpdateDEQ(ModuleIndex, DEQ[deqIndex], lmCommProtocol.lmDEQParam.dm);
            }
        }
    }

    public class lmMusicDEQModule : lmDEQBase
    {
        public const int MODULE_INDEX = 2;

        public lmMusicDEQModule() : base(MODULE_INDEX)
        {
           
        }
    }
}
