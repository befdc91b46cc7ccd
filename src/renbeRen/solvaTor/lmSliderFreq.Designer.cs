namespace renbeRen.solvaTor
{
    partial class lmSliderFreq
    {
        private System.ComponentModel.IContainer components = null;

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
            this.upDownBox = new renbeRen.solvaTor.Controls.UpDownBox();
            this.lmHSlider = new renbeRen.solvaTor.Controls.lmHSlider();
            this.SuspendLayout();
            // 
            // upDownBox
            // 
            this.upDownBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.upDownBox.currIndex = ((short)(-1));
            this.upDownBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.upDownBox.Location = new System.Drawing.Point(120, 1);
            this.upDownBox.Name = "upDownBox";
            this.upDownBox.SelectedIndex = ((short)(-1));
            this.upDownBox.Size = new System.Drawing.Size(78, 21);
            this.upDownBox.TabIndex = 3;
            // 
            // lmHSlider
            // 
            this.lmHSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lmHSlider.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider.currIndex = 0;
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(1, 3);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider.Size = new System.Drawing.Size(120, 16);
            this.lmHSlider.TabIndex = 1;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider.Value = 0;
            // 
            // lmSliderFreq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.upDownBox);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmSliderFreq";
            this.Size = new System.Drawing.Size(199, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private renbeRen.solvaTor.Controls.lmHSlider lmHSlider;
        private renbeRen.solvaTor.Controls.UpDownBox upDownBox;
    }
}
