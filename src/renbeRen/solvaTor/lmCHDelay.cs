/*
 * Two millisecond sliders for left and right channel delay, each labelled, with a 40 ms maximum
 * applied when the control loads. The sliders are public so the owner can read and set them
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    [ToolboxItem(true)]
    public class lmCHDelay : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelRCHDelay;
        private System.Windows.Forms.Label labelLCHDelay;
        /// <summary>
        /// The left channel slider; it sits at Y 0 beside the "L CH Delay" label at Y 4.
        /// </summary>
        public lmSliderTimems lmSliderTime1;
        /// <summary>
        /// The right channel slider; it sits at Y 24 beside the "R CH Delay" label at Y 27.
        /// </summary>
        public lmSliderTimems lmSliderTime2;
        private norviNo.lmComboBoxDT toneAdjustDT = new norviNo.lmToneAdjustmentDT();       
        public lmCHDelay()
        {
            InitializeComponent();            
        }

        private void lmCHDelay_Load(object sender, EventArgs e)
        {
            // The cap is set at Load and not in the constructor, so it is applied after
            // InitializeComponent has set each value to 0.
            lmSliderTime1.SetMaxTime(40f);            
            lmSliderTime2.SetMaxTime(40f);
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
            this.labelRCHDelay = new System.Windows.Forms.Label();
            this.labelLCHDelay = new System.Windows.Forms.Label();
            this.lmSliderTime1 = new lmSliderTimems();
            this.lmSliderTime2 = new lmSliderTimems();
            this.SuspendLayout();
            // 
            // labelRCHDelay
            // 
            this.labelRCHDelay.AutoSize = true;
            this.labelRCHDelay.Location = new System.Drawing.Point(5, 27);
            this.labelRCHDelay.Name = "labelRCHDelay";
            this.labelRCHDelay.Size = new System.Drawing.Size(65, 12);
            this.labelRCHDelay.TabIndex = 13;
            this.labelRCHDelay.Text = "R CH Delay";
            // 
            // labelLCHDelay
            // 
            this.labelLCHDelay.AutoSize = true;
            this.labelLCHDelay.Location = new System.Drawing.Point(5, 4);
            this.labelLCHDelay.Name = "labelLCHDelay";
            this.labelLCHDelay.Size = new System.Drawing.Size(65, 12);
            this.labelLCHDelay.TabIndex = 14;
            this.labelLCHDelay.Text = "L CH Delay";
            // 
            // lmSliderTime1
            // 
            this.lmSliderTime1.currIndex = 0;
            this.lmSliderTime1.Location = new System.Drawing.Point(75, 0);
            this.lmSliderTime1.Name = "lmSliderTime1";
            this.lmSliderTime1.Size = new System.Drawing.Size(210, 18);
            this.lmSliderTime1.TabIndex = 15;
            this.lmSliderTime1.value = 0;
            // 
            // lmSliderTime2
            // 
            this.lmSliderTime2.currIndex = 0;
            this.lmSliderTime2.Location = new System.Drawing.Point(75, 24);
            this.lmSliderTime2.Name = "lmSliderTime2";
            this.lmSliderTime2.Size = new System.Drawing.Size(210, 18);
            this.lmSliderTime2.TabIndex = 16;
            this.lmSliderTime2.value = 0;
            // 
            // lmCHDelay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelRCHDelay);
            this.Controls.Add(this.labelLCHDelay);
            this.Controls.Add(this.lmSliderTime1);
            this.Controls.Add(this.lmSliderTime2);
            this.Name = "lmCHDelay";
            this.Size = new System.Drawing.Size(305, 47);
            this.Load += new System.EventHandler(this.lmCHDelay_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
