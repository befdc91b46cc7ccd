/*
 * Shows the music DEQ module in the shared DEQ form without changes, setting only the module index
 * from that module.
 */
using lmComm;
using norviNo;
using renleTec;
using renbeRen.solvaTor;
using lmEQ;
namespace renbeRen
{
    public class FormMusicDEQ : FormDEQ
    {

        public lmMusicDEQModule musicDEQ = (lmModules.GetInstance()).musicDEQ;

        public FormMusicDEQ(lmEQPanel panel)
            : base(panel, (lmModules.GetInstance()).musicDEQ)
        {
            _currModuleIndex = musicDEQ.ModuleIndex;
        }
    }
}
