namespace renbeRen.solvaTor
{
    partial class lmSliderRT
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
            this.label = new System.Windows.Forms.Label();
            this.lmHSlider = new renbeRen.solvaTor.Controls.lmHSlider();
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label.Location = new System.Drawing.Point(185, 5);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(33, 15);
            this.label.TabIndex = 12;
            this.label.Text = "Atk ×";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.lmHSlider.TabIndex = 10;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(219, 3);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 17);
            this.textBox.TabIndex = 13;
            this.textBox.Text = "0";
            // 
            // lmSliderRT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.label);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmSliderRT";
            this.Size = new System.Drawing.Size(254, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label label;
        protected renbeRen.solvaTor.Controls.lmHSlider lmHSlider;
        protected renbeRen.solvaTor.Controls.ROTextBox textBox;
    }
}
