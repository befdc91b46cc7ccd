/*
 * Pairs a VolumeSlider set to the range 0 to 100 with a read-only text box that shows the slider's
 * current value. The range and the change handler are set when the control loads. The handler is
 * then called once right away, so the box matches the slider's starting value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    public class lmSliderSysVolume : UserControl
    {
        private System.ComponentModel.IContainer components;

        private const int minVolume = 0;
        private const int maxVolume = 100;

        public VolumeSlider lmHSlider;
        protected ROTextBox textBox;

        public lmSliderSysVolume()
        {
            InitializeComponent();
        }

        private void lmSliderVol_Load(object sender, EventArgs e)
        {
            lmHSlider.Minimum = minVolume;
            lmHSlider.Maximum = maxVolume;
            lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged); 
            lmHSlider_ValueChanged(lmHSlider, EventArgs.Empty);
        }

        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        public void UpdateDisplay()
        {
            textBox.Text = lmHSlider.Value.ToString();
        }

        public short Value
        {
            set 
            {
                // The incoming value goes through norviNo.ConstrainValue with the slider's minimum
                // and maximum before it reaches the slider.
                lmHSlider.Value = norviNo.norviNo.ConstrainValue(value, (short)this.lmHSlider.Minimum, (short)lmHSlider.Maximum);
            }
            get 
            {
                return (short)lmHSlider.Value;
            }

        }

        public short UpperLimit
        {
            set 
            {
                // Write-only; forwarded to the slider's own UpperLimit.
                lmHSlider.UpperLimit = value;
            }
        }
        
        #region Generated Code

       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lmHSlider = new renbeRen.solvaTor.Controls.VolumeSlider();
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // lmHSlider
            // 
            this.lmHSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lmHSlider.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider.currIndex = 0;
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(3, 4);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider.Size = new System.Drawing.Size(166, 16);
            this.lmHSlider.TabIndex = 9;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.lmHSlider.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(168, 4);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(28, 16);
            this.textBox.TabIndex = 10;
            this.textBox.Text = "0";
            // 
            // lmSliderSysVolume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmSliderSysVolume";
            this.Size = new System.Drawing.Size(201, 24);
            this.Load += new System.EventHandler(this.lmSliderVol_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
