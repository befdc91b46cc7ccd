namespace renbeRen.solvaTor
{
    partial class lmSliderDamp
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
            this.lmHSlider1 = new renbeRen.solvaTor.Controls.lmHSlider();
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // lmHSlider1
            // 
            this.lmHSlider1.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider1.currIndex = 0;
            this.lmHSlider1.LargeChange = 1;
            this.lmHSlider1.Location = new System.Drawing.Point(1, 0);
            this.lmHSlider1.Name = "lmHSlider1";
            this.lmHSlider1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider1.Size = new System.Drawing.Size(186, 16);
            this.lmHSlider1.TabIndex = 5;
            this.lmHSlider1.TickFrequency = 0;
            this.lmHSlider1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider1.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(188, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 16);
            this.textBox.TabIndex = 7;
            this.textBox.Text = "0";
            // 
            // lmSliderDamp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider1);
            this.Name = "lmSliderDamp";
            this.Size = new System.Drawing.Size(253, 18);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected renbeRen.solvaTor.Controls.lmHSlider lmHSlider1;
        private renbeRen.solvaTor.Controls.ROTextBox textBox;
    }
}
