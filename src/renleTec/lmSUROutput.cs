/*
 * Surround output: an lmOutput whose module index is fixed at 9.
 */
using lmEQ;

namespace renleTec
{
    public class lmSUROutput : lmOutput
    {
        public const int MODULE_INDEX = 9;

        public lmSUROutput()
            : base(MODULE_INDEX)
        {

        }
    }
}
