/*
 * Main output: an lmOutput whose module index is fixed at 6.
 */
using lmEQ;

namespace renleTec
{
    public class lmMainOutput: lmOutput
    {
        public const int MODULE_INDEX = 6;

        public lmMainOutput()
            : base(MODULE_INDEX)
        {

        }
    }
}
