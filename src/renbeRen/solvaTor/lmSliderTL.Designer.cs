namespace renbeRen.solvaTor
{
    partial class lmSliderTL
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
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lmHSlider
            // 
            this.lmHSlider.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider.currIndex = 0;
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(2, 3);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider.Size = new System.Drawing.Size(186, 16);
            this.lmHSlider.TabIndex = 7;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(185, 3);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 17);
            this.textBox.TabIndex = 10;
            this.textBox.Text = "0";
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("Arial", 9F);
            this.label.Location = new System.Drawing.Point(218, 4);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(25, 15);
            this.label.TabIndex = 11;
            this.label.Text = "ms";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lmSliderTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmSliderTL";
            this.Size = new System.Drawing.Size(246, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected renbeRen.solvaTor.Controls.lmHSlider lmHSlider;
        protected renbeRen.solvaTor.Controls.ROTextBox textBox;
        protected System.Windows.Forms.Label label;
    }
}
