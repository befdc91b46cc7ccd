/*
 * Equalizer page for one output channel. Band data comes from the lmOutput passed in, and reset,
 * bypass and band edits are written back to it. The shared EQ panel is bound to this output only
 * while the page is active.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    [ToolboxItem(true)]
    public class lmOutput7BandEQ : lm7BandEQ
    {
        private renleTec.lmOutput _output;

        public lmOutput7BandEQ(lmEQPanel panel, renleTec.lmOutput output)
            : base(panel)
        {
            _output = output;
            // Records which module this page drives, so shared code can address the right channel.
            _currModuleIndex = output.ModuleIndex;
        }

        protected override void InitEQs()
        {
            EQNum = _output.BandCount; 
            EQs = _output.EQs;
        }

        protected override void ResetEQ()
        {
            // The model is reset first. The columns are then rebuilt from it, and the shared panel
            // is rebound so it shows the reset values.
            _output.ResetEQs();
            ReInitEQParams();
            EQPanel.BindingOutputModule(_output);
            EQPanel.ActiveEQ(activeEQIndex);
        }

        protected override void EQPass(bool isPass)
        {
            _output.isPass = isPass;
            // The bypass state goes to the model, to the shared panel and to this page's band
            // area, so all three stay in step.
            EQPanel.isEQPass = isPass;
            panelEQs.Enabled = !isPass;
        }

        public override void InitUIFormData()
        {
            InitEQs();
            // The band that was last selected on this output is restored.
            UpdateEQParams(_output.currEQIndex);
            UpdateEQOption(_output.isPass);
            // Only the active page may take over the shared EQ panel. Inactive pages refresh only
            // their own controls.
            if (isActive)
            {
                EQPanel.BindingOutputModule(_output);
                EQPanel.UpdateOutputCh(_output.cm);
                EQPanel.ActiveEQ(_output.currEQIndex);
            }
        }

        protected override void UpdateEQ(lmEQ.lmEQ eq)
        {
            // The base handling runs first, then the change is stored in the output model.
            base.UpdateEQ(eq);
            _output.UpdateEQ(eq);
        }

        protected override bool isPass
        {
            get { return _output.isPass; }
        }

    }
}
