/*
 * Dynamic EQ module fixed at module index 3; everything else comes from lmDEQBase.
 */
using lmEQ;
using norviNo;
using lmComm;

namespace renleTec
{
    public class lmMICDEQModule : lmDEQBase
    {
        public const int MODULE_INDEX = 3;

        public lmMICDEQModule() : base(MODULE_INDEX)
        {

        }
    }
}
