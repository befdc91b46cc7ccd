/*
 * Equalizer page for an auxiliary channel. While the modules report the two aux channels as
 * linked, it repeats reset, bypass and every band edit on the partner channel, so both keep the
 * same settings. The shared EQ panel is bound to this aux only while the page is active.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    [ToolboxItem(true)]
    public class lmAUX7BandEQ : lm7BandEQ
    {
        private renleTec.lmAUX _aux;
        /// <summary>
        /// The same singleton that supplies both aux channels and the link flag.
        /// </summary>
        private renleTec.lmModules modules = renleTec.lmModules.GetInstance();

        public lmAUX7BandEQ(lmEQPanel panel, renleTec.lmAUX aux)
            : base(panel)
        {
            _aux = aux;
            _currModuleIndex = aux.ModuleIndex;
        }

        protected override void InitEQs()
        {
            EQNum = _aux.BandCount;
            EQs = _aux.EQs;   
        }

        protected override void ResetEQ()
        {
            _aux.ResetEQs();
            // The link flag is read on each action, so turning linkage on or off takes effect with
            // the next reset, bypass or edit.
            if (modules.auxIsLinkage) 
            { 
                anotherAUX.ResetEQs(); 
            }
            ReInitEQParams();
            EQPanel.BindingAUXModule(_aux);
            EQPanel.ActiveEQ(activeEQIndex);
        }

        protected override void EQPass(bool isPass)
        {
            _aux.isPass = isPass;
            if (modules.auxIsLinkage)
            { 
                // Waits 50 ms between setting this channel's bypass and the partner's.
                System.Threading.Thread.Sleep(50);
                anotherAUX.isPass = isPass; 
            }
            EQPanel.isEQPass = isPass;
            panelEQs.Enabled = !isPass;
        }

        public override void InitUIFormData()
        {
            InitEQs();
            UpdateEQParams(_aux._currEQIndex);
            UpdateEQOption(_aux.isPass);
            if (isActive)
            {
                EQPanel.BindingAUXModule(_aux);
                EQPanel.ActiveEQ(_aux._currEQIndex);
            }
        }

        protected override bool isPass
        {
            get { return _aux.isPass; }
        }

        protected override void UpdateEQ(lmEQ.lmEQ eq)
        {
            // Unlike the output page, this override does not call the base. It sends the band
            // straight through commSvc to this module.
            commSvc.UpdateModuleEQ(currModuleIndex, eq);
            if (modules.auxIsLinkage)
            {
                // The band is copied into the partner's model at the same index, and the same data
                // is then sent to the partner's module.
                anotherAUX.EQs[eq.index].CopyFrom(eq);
                commSvc.UpdateModuleEQ(anotherAUX.ModuleIndex, eq);
            }
        }

        /// <summary>
        /// Returns aux2 when this page holds aux1 and aux1 otherwise. If _aux is neither channel,
        /// the result is aux1.
        /// </summary>
        public renleTec.lmAUX anotherAUX 
        {            
            get 
            {
                if (_aux == modules.aux1) return modules.aux2;
                return modules.aux1;
            }
        }

    }
}
