namespace renbeRen.solvaTor
{
    partial class lmSliderVol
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
            this.lmHSlider = new renbeRen.solvaTor.Controls.lmHSlider();
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // lmHSlider
            // 
            this.lmHSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lmHSlider.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider.currIndex = 0;
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(2, 4);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider.Size = new System.Drawing.Size(244, 16);
            this.lmHSlider.TabIndex = 0;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(250, 3);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(28, 16);
            this.textBox.TabIndex = 7;
            this.textBox.Text = "0";
            // 
            // lmSliderVol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmSliderVol";
            this.Size = new System.Drawing.Size(285, 24);
            this.Load += new System.EventHandler(this.lmSliderVol_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public renbeRen.solvaTor.Controls.lmHSlider lmHSlider;
        private renbeRen.solvaTor.Controls.ROTextBox textBox;
    }
}
