namespace renbeRen.solvaTor
{
    partial class lmSliderTime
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
            this.label = new System.Windows.Forms.Label();
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // lmHSlider1
            // 
            this.lmHSlider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lmHSlider1.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider1.currIndex = 0;
            this.lmHSlider1.LargeChange = 1;
            this.lmHSlider1.Location = new System.Drawing.Point(1, 1);
            this.lmHSlider1.Name = "lmHSlider1";
            this.lmHSlider1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider1.Size = new System.Drawing.Size(192, 16);
            this.lmHSlider1.TabIndex = 4;
            this.lmHSlider1.TickFrequency = 0;
            this.lmHSlider1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider1.Value = 0;
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("Arial", 9F);
            this.label.Location = new System.Drawing.Point(226, 1);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(25, 15);
            this.label.TabIndex = 6;
            this.label.Text = "ms";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(193, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 16);
            this.textBox.TabIndex = 7;
            this.textBox.Text = "0";
            // 
            // lmSliderTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.label);
            this.Controls.Add(this.lmHSlider1);
            this.Name = "lmSliderTime";
            this.Size = new System.Drawing.Size(253, 18);
            this.Load += new System.EventHandler(this.lmSliderTime_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label label;
        protected renbeRen.solvaTor.Controls.lmHSlider lmHSlider1;
        protected renbeRen.solvaTor.Controls.ROTextBox textBox;
    }
}
