/*
 * Shared base for a seven-band equalizer page. It builds one parameter column per band, routes
 * edits back through EQValueChanged, and handles the option strip's reset, bypass, manual/auto and
 * sing/disco choices. Work mode and sing/disco are written to the shared music module. Reset and
 * bypass go to virtual hooks that the output and auxiliary subclasses override for their own
 * channel. Subclasses fill EQs and EQNum in InitEQs, and that data must be present before
 * InitEQParams builds the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    public class lm7BandEQ : lmFormBase
    {
        /// <summary>
        /// Raised after any manual/auto or sing/disco change, never after reset or bypass; handlers
        /// are added only through RegisterWorkSelectChangedHandler.
        /// </summary>
        private EventHandler WorkSelectChanged;        
        private System.ComponentModel.IContainer components;
        public lmEQOption lmEQOption1;
        protected lmEQParamLabel lmEQParamLabel;
        public renbeRen.solvaTor.Controls.lmPanelWithLabel panelEQs;        
        /// <summary>
        /// Taken from the module singleton, so every equalizer page reads and writes the same work
        /// mode and work select.
        /// </summary>
        protected renleTec.lmMusicModule musicModule = renleTec.lmModules.GetInstance().music;
        
        public lm7BandEQ(lmEQPanel panel)
            : base(panel)
        {
            InitializeComponent();
        }

        protected override void InitEQParams()
        {
            // Layout is suspended so adding EQNum controls causes only one layout pass, at
            // ResumeLayout.
            this.SuspendLayout();
            EQParams = new lmEQParam[EQNum];            
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i] = new lmEQParam();
                EQParams[i].BindingEQ(EQs[i]);
                // Columns sit just right of the label with a 4-pixel gap between them. With the
                // label at X 2 and width 60, band 0 starts at 62 and band 2 starts at 62 +
                // 2*(W+4), where W is the column width. All columns share the label's Y.
                EQParams[i].Location = new Point(lmEQParamLabel.Location.X + lmEQParamLabel.Width + i * (EQParams[i].Width + 4), lmEQParamLabel.Location.Y);
                EQParams[i].RegisterValueChanged(new EventHandler(EQValueChanged));
            }
            panelEQs.Controls.AddRange(EQParams);
            // The base step runs only after every column is bound and added to the panel.
            base.InitEQParams();             
            this.ResumeLayout(); 
        }

        protected override void InitEQOption()
        {
            lmEQOption1.RegisterEvent(new EventHandler(EQOptionChanged));
        }

        public void EQOptionChanged(object sender, EventArgs e)
        {
            // Expects the option strip to send EQOptionEventArgs; the selected option picks the
            // branch.
            norviNo.EQOptionEventArgs args = e as norviNo.EQOptionEventArgs;
            norviNo.lmEQOptions option = args.option;
            switch (option)
            {
                case norviNo.lmEQOptions.EQReset:
                    ResetEQ();
                    break;
                case norviNo.lmEQOptions.EQPass:
                    // The new bypass state is read back from the option control and is not carried
                    // in the event args.
                    EQPass(lmEQOption1.isPass);
                    break;
                case norviNo.lmEQOptions.Manual:
                    SetWorkMode(renleTec.lmWorkMode.Manual);
                    // Listeners are told only after the music module has been updated, so they
                    // read the new value.
                    if (WorkSelectChanged != null) WorkSelectChanged(this, EventArgs.Empty);
                    break;
                case norviNo.lmEQOptions.Auto:
                    SetWorkMode(renleTec.lmWorkMode.Auto);
                    if (WorkSelectChanged != null) WorkSelectChanged(this, EventArgs.Empty);
                    break;
                case norviNo.lmEQOptions.Sing:
                    musicModule.workSelect = renleTec.lmWorkSelect.Sing;
                    if (WorkSelectChanged != null) WorkSelectChanged(this, EventArgs.Empty);
                    break;
                case norviNo.lmEQOptions.Disco:
                    musicModule.workSelect = renleTec.lmWorkSelect.Disco;
                    if (WorkSelectChanged != null) WorkSelectChanged(this, EventArgs.Empty);
                    break;
            }
            
        }

        public void RegisterWorkSelectChangedHandler(EventHandler handler)
        {
            WorkSelectChanged += handler;
        }

        protected virtual void ResetEQ()
        {

        }

        protected virtual void EQPass(bool isPass)
        {

        }

        private void SetWorkMode(renleTec.lmWorkMode wm)
        {
            musicModule.workMode = wm;
        }

        protected virtual bool isPass
        {
            get { return false; }
        }

        /// <summary>
        /// Copies the module's mode and selection into the option strip, then greys out the band
        /// panel while bypass is on.
        /// </summary>
        protected void UpdateEQOption(bool isPass)
        {
            lmEQOption1.workMode = musicModule.workMode;
            lmEQOption1.workSelect = musicModule.workSelect;
            lmEQOption1.isPass = isPass;
            panelEQs.Enabled = !isPass;
        }

        /// <summary>
        /// Calls the base InitEQParams directly, not this class's override, so the existing columns
        /// are refreshed and not built again. The given band is then marked active.
        /// </summary>
        protected void UpdateEQParams(int currEQIndex)
        {
            base.InitEQParams();
            ActiveEQParam(currEQIndex);
        }

        private void lm7BandEQ_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmEQParamLabel = new lmEQParamLabel();
            this.lmEQOption1 = new lmEQOption();
            this.panelEQs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(0, 0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(565, 221);
            this.panelEQs.TabIndex = 2;
            this.panelEQs.Text = "7段EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(2, 17);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(60, 186);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // lmEQOption1
            // 
            this.lmEQOption1.isPass = false;
            this.lmEQOption1.Location = new System.Drawing.Point(0, 222);
            this.lmEQOption1.Name = "lmEQOption1";
            this.lmEQOption1.Size = new System.Drawing.Size(155, 26);
            this.lmEQOption1.TabIndex = 1;
            this.lmEQOption1.workMode = renleTec.lmWorkMode.Manual;
            this.lmEQOption1.workSelect = renleTec.lmWorkSelect.Sing;
            // 
            // lm7BandEQ
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(569, 267);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.lmEQOption1);
            this.Name = "lm7BandEQ";
            this.Load += new System.EventHandler(this.lm7BandEQ_Load);
            this.panelEQs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
