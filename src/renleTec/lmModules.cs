/*
 * Holds one set of processing modules, built once when lmModules is first used and shared through
 * GetInstance. Init creates each module and records the ModuleIndex of every one except the system
 * module in _nonSystemModules. The order is music, mic, the two DEQ modules, echo, reverb, main
 * output, AUX1, AUX2 and surround output. lmModuleBase gives each module a band count and index
 * fixed at construction, plus shared access to the lmEQData singleton and the comm service.
 */
using System.Collections.Generic;
using lmEQ;

namespace renleTec
{
    public class lmModules
    {
        /// <summary>
        /// H6 model
        /// </summary>
        public const string model = "H6";
        /// <summary>
        /// Created by the static initializer, so Init runs once before the first GetInstance call
        /// returns.
        /// </summary>
        private static readonly lmModules _instance = new lmModules();
        private lmMusicModule _music;
        private lmMICModule _mic;
        private lmMusicDEQModule _musicDEQ;
        private lmMICDEQModule _micDEQ;
        private lmEchoEffect _echoEffect;
        private lmReverbEffect _reverbEffect;
        private lmMainOutput _mainOutput;
        private lmAUX1 _aux1;
        private lmAUX2 _aux2;
        private lmSUROutput _surOutput;
        private lmSystemModule _systemModule;

        /// <summary>
        /// 模块的ID列表*
        /// </summary>
        private List<int> _nonSystemModules = new List<int>();

        public static lmModules GetInstance()
        {
            return _instance;
        }

        private lmModules()
        {
            Init();
        }

        private void Init()
        {
            lmEQData eqData = lmEQData.GetInstance();

            _music = new lmMusicModule();
            _mic = new lmMICModule();
            _musicDEQ = new lmMusicDEQModule();
            _micDEQ = new lmMICDEQModule();

            _echoEffect = new lmEchoEffect();
            _reverbEffect = new lmReverbEffect();
            _mainOutput = new lmMainOutput();

            _aux1 = new lmAUX1();
            _aux2 = new lmAUX2();
            _surOutput = new lmSUROutput();

            _systemModule = new lmSystemModule();

            // The list order follows these calls; a ModuleIndex shared by two modules would appear
            // twice, since List accepts duplicates.
            _nonSystemModules.Add(_music.ModuleIndex);
            _nonSystemModules.Add(_mic.ModuleIndex);
            _nonSystemModules.Add(_musicDEQ.ModuleIndex);
            _nonSystemModules.Add(_micDEQ.ModuleIndex);
            _nonSystemModules.Add(_echoEffect.ModuleIndex);
            _nonSystemModules.Add(_reverbEffect.ModuleIndex);
            _nonSystemModules.Add(_mainOutput.ModuleIndex);
            _nonSystemModules.Add(_aux1.ModuleIndex);
            _nonSystemModules.Add(_aux2.ModuleIndex);
            _nonSystemModules.Add(_surOutput.ModuleIndex);
        }

        public lmMusicModule music
        {
            get { return _music; }
        }

        public lmMICModule mic
        {
            get { return _mic; }
        }

        public lmMusicDEQModule musicDEQ
        {
            get { return _musicDEQ; }
        }

        public lmMICDEQModule micDEQ
        {
            get { return _micDEQ; }
        }

        public lmEchoEffect echoEffect
        {
            get { return _echoEffect; }
        }

        public lmReverbEffect reverbEffect
        {
            get { return _reverbEffect; }
        }

        public lmMainOutput mainOutput
        {
            get { return _mainOutput; }
        }

        public lmAUX1 aux1
        {
            get { return _aux1; }
        }

        public lmAUX2 aux2
        {
            get { return _aux2; }
        }

        public lmSUROutput surOutput
        {
            get { return _surOutput; }
        }

        public lmSystemModule system
        {
            get { return _systemModule; }
        }

        /// <summary>
        /// Returns the list itself, so additions or removals by one caller change what every other
        /// caller sees.
        /// </summary>
        public List<int> nonSystemModules
        {
            get { return _nonSystemModules; }
        }

        /// <summary>
        /// True only when the system module's device model differs from the one model excluded here
        /// and the static lmAUX._auxIsLinkage flag is set. The &amp;&amp; skips reading the flag
        /// when the model check fails.
        /// </summary>
        public bool auxIsLinkage
        {
            get
            {
                return system._deviceModel != lmSystemModule.DeviceModel.K100&&lmAUX._auxIsLinkage;
            }
        }
    }

    public abstract class lmModuleBase
    {
        /// <summary>
        /// Static, so every module shares the one lmEQData instance.
        /// </summary>
        protected static lmEQData EQData = lmEQData.GetInstance();

        protected readonly int _bandCount;
        protected readonly short _moduleIndex;

        /// <summary>
        /// EQCount and BandCount both return _bandCount.
        /// </summary>
        public int EQCount
        {
            get { return _bandCount; }
        }

        public lmModuleBase(int bandCount, short moduleIndex)
        {
            _bandCount = bandCount;
            _moduleIndex = moduleIndex;
        }

        public int BandCount
        {
            get { return _bandCount; }
        }

        public short ModuleIndex
        {
            get { return _moduleIndex; }
        }

        /// <summary>
        /// Calls lmCommService.GetInstance() on every read instead of keeping the result.
        /// </summary>
        public lmComm.lmCommService commSvc
        {
            get { return lmComm.lmCommService.GetInstance(); }
        }
    }
}
