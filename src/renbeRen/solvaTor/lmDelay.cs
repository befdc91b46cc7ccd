/*
 * A single labelled millisecond slider for a mono delay, limited to 40 ms. The background takes
 * the current skin's theme colour when the control is built. The slider is public so the owner can
 * read and set it directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    public class lmDelay : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDelay;
        public lmSliderTimems lmSliderTime1;

        public lmDelay()
        {
            // Set before InitializeComponent, so the colour is in place before any child control
            // is added.
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
        }

        private void lmDelay_Load(object sender, EventArgs e)
        {
            // This handler is attached to the slider's own Load event, so the 40 ms cap is applied
            // when the slider loads.
            lmSliderTime1.SetMaxTime(40f);           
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
            this.labelDelay = new System.Windows.Forms.Label();
            this.lmSliderTime1 = new lmSliderTimems();
            this.SuspendLayout();
            // 
            // labelDelay
            // 
            this.labelDelay.AutoSize = true;
            this.labelDelay.Location = new System.Drawing.Point(3, 3);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new System.Drawing.Size(35, 12);
            this.labelDelay.TabIndex = 18;
            this.labelDelay.Text = "Delay";
            // 
            // lmSliderTime1
            // 
            this.lmSliderTime1.currIndex = 0;
            this.lmSliderTime1.Location = new System.Drawing.Point(44, 0);
            this.lmSliderTime1.Name = "lmSliderTime1";
            this.lmSliderTime1.Size = new System.Drawing.Size(221, 18);
            this.lmSliderTime1.TabIndex = 22;
            this.lmSliderTime1.value = 0;
            this.lmSliderTime1.Load += new System.EventHandler(this.lmDelay_Load);
            // 
            // lmDelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelDelay);
            this.Controls.Add(this.lmSliderTime1);
            this.Name = "lmDelay";
            this.Size = new System.Drawing.Size(271, 19);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
