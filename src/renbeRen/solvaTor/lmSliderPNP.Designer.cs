namespace renbeRen.solvaTor
{
    partial class lmSliderPNP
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
            this.button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lmHSlider1 = new renbeRen.solvaTor.Controls.lmHSlider();
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button.BackgroundImage = renbeRen.Properties.Resources.Negative;
            this.button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button.FlatAppearance.BorderSize = 0;
            this.button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button.Location = new System.Drawing.Point(184, 2);
            this.button.Margin = new System.Windows.Forms.Padding(0);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(15, 15);
            this.button.TabIndex = 2;
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(237, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "%";
            // 
            // lmHSlider1
            // 
            this.lmHSlider1.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider1.currIndex = 0;
            this.lmHSlider1.LargeChange = 1;
            this.lmHSlider1.Location = new System.Drawing.Point(1, 1);
            this.lmHSlider1.Name = "lmHSlider1";
            this.lmHSlider1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider1.Size = new System.Drawing.Size(186, 16);
            this.lmHSlider1.TabIndex = 1;
            this.lmHSlider1.TickFrequency = 0;
            this.lmHSlider1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider1.Value = 0;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(204, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(32, 16);
            this.textBox.TabIndex = 4;
            this.textBox.Text = "0";
            // 
            // lmSliderPNP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.button);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lmHSlider1);
            this.Name = "lmSliderPNP";
            this.Size = new System.Drawing.Size(253, 18);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private renbeRen.solvaTor.Controls.lmHSlider lmHSlider1;
        private System.Windows.Forms.Button button;
        private System.Windows.Forms.Label label1;
        private renbeRen.solvaTor.Controls.ROTextBox textBox;
    }
}
