namespace renbeRen.solvaTor
{
    partial class lmOutput2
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
            this.panel3 = new renbeRen.solvaTor.Controls.lmPanelWithoutCorner();
            this.labelHPF = new System.Windows.Forms.Label();
            this.labelLPF = new System.Windows.Forms.Label();
            this.labelHPFQ = new System.Windows.Forms.Label();
            this.labelLPFQ = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.lmSliderFreq1 = new renbeRen.solvaTor.lmSliderFreq();
            this.labelLPFMode = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelHPFMode = new System.Windows.Forms.Label();
            this.lmSliderFreq4 = new renbeRen.solvaTor.lmSliderFreq();
            this.lmSliderFreq2 = new renbeRen.solvaTor.lmSliderFreq();
            this.lmSliderFreq3 = new renbeRen.solvaTor.lmSliderFreq();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.labelHPF);
            this.panel3.Controls.Add(this.labelLPF);
            this.panel3.Controls.Add(this.labelHPFQ);
            this.panel3.Controls.Add(this.labelLPFQ);
            this.panel3.Controls.Add(this.comboBox2);
            this.panel3.Controls.Add(this.lmSliderFreq1);
            this.panel3.Controls.Add(this.labelLPFMode);
            this.panel3.Controls.Add(this.comboBox1);
            this.panel3.Controls.Add(this.labelHPFMode);
            this.panel3.Controls.Add(this.lmSliderFreq4);
            this.panel3.Controls.Add(this.lmSliderFreq2);
            this.panel3.Controls.Add(this.lmSliderFreq3);
            this.panel3.Location = new System.Drawing.Point(0, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(316, 251);
            this.panel3.TabIndex = 14;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Location = new System.Drawing.Point(18, 9);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(23, 12);
            this.labelHPF.TabIndex = 8;
            this.labelHPF.Text = "HPF";
            // 
            // labelLPF
            // 
            this.labelLPF.AutoSize = true;
            this.labelLPF.Location = new System.Drawing.Point(18, 90);
            this.labelLPF.Name = "labelLPF";
            this.labelLPF.Size = new System.Drawing.Size(23, 12);
            this.labelLPF.TabIndex = 9;
            this.labelLPF.Text = "LPF";
            // 
            // labelHPFQ
            // 
            this.labelHPFQ.AutoSize = true;
            this.labelHPFQ.Location = new System.Drawing.Point(18, 36);
            this.labelHPFQ.Name = "labelHPFQ";
            this.labelHPFQ.Size = new System.Drawing.Size(35, 12);
            this.labelHPFQ.TabIndex = 8;
            this.labelHPFQ.Text = "HPF Q";
            // 
            // labelLPFQ
            // 
            this.labelLPFQ.AutoSize = true;
            this.labelLPFQ.Location = new System.Drawing.Point(18, 118);
            this.labelLPFQ.Name = "labelLPFQ";
            this.labelLPFQ.Size = new System.Drawing.Size(35, 12);
            this.labelLPFQ.TabIndex = 9;
            this.labelLPFQ.Text = "LPF Q";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(183, 142);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 20);
            this.comboBox2.TabIndex = 13;
            // 
            // lmSliderFreq1
            // 
            this.lmSliderFreq1.currIndex = ((short)(-1));
            this.lmSliderFreq1.Location = new System.Drawing.Point(66, 3);
            this.lmSliderFreq1.Name = "lmSliderFreq1";
            this.lmSliderFreq1.Size = new System.Drawing.Size(240, 23);
            this.lmSliderFreq1.TabIndex = 10;
            // 
            // labelLPFMode
            // 
            this.labelLPFMode.AutoSize = true;
            this.labelLPFMode.Location = new System.Drawing.Point(79, 146);
            this.labelLPFMode.Name = "labelLPFMode";
            this.labelLPFMode.Size = new System.Drawing.Size(95, 12);
            this.labelLPFMode.TabIndex = 12;
            this.labelLPFMode.Text = "       LPF Mode";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(183, 59);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 13;
            // 
            // labelHPFMode
            // 
            this.labelHPFMode.AutoSize = true;
            this.labelHPFMode.Location = new System.Drawing.Point(79, 63);
            this.labelHPFMode.Name = "labelHPFMode";
            this.labelHPFMode.Size = new System.Drawing.Size(95, 12);
            this.labelHPFMode.TabIndex = 12;
            this.labelHPFMode.Text = "       HPF Mode";
            // 
            // lmSliderFreq4
            // 
            this.lmSliderFreq4.currIndex = ((short)(-1));
            this.lmSliderFreq4.Enabled = false;
            this.lmSliderFreq4.Location = new System.Drawing.Point(66, 113);
            this.lmSliderFreq4.Name = "lmSliderFreq4";
            this.lmSliderFreq4.Size = new System.Drawing.Size(240, 23);
            this.lmSliderFreq4.TabIndex = 11;
            // 
            // lmSliderFreq2
            // 
            this.lmSliderFreq2.currIndex = ((short)(-1));
            this.lmSliderFreq2.Enabled = false;
            this.lmSliderFreq2.Location = new System.Drawing.Point(66, 30);
            this.lmSliderFreq2.Name = "lmSliderFreq2";
            this.lmSliderFreq2.Size = new System.Drawing.Size(240, 23);
            this.lmSliderFreq2.TabIndex = 10;
            // 
            // lmSliderFreq3
            // 
            this.lmSliderFreq3.currIndex = ((short)(-1));
            this.lmSliderFreq3.Location = new System.Drawing.Point(66, 85);
            this.lmSliderFreq3.Name = "lmSliderFreq3";
            this.lmSliderFreq3.Size = new System.Drawing.Size(240, 23);
            this.lmSliderFreq3.TabIndex = 11;
            // 
            // lmOutput2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "lmOutput2";
            this.Size = new System.Drawing.Size(319, 254);
            this.Load += new System.EventHandler(this.lmOutput2_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelLPF;
        private System.Windows.Forms.Label labelHPF;
        private System.Windows.Forms.Label labelHPFMode;
        private System.Windows.Forms.Label labelLPFMode;
        private System.Windows.Forms.Label labelLPFQ;
        private System.Windows.Forms.Label labelHPFQ;
        public lmSliderFreq lmSliderFreq2;
        public lmSliderFreq lmSliderFreq1;
        public lmSliderFreq lmSliderFreq4;
        public lmSliderFreq lmSliderFreq3;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.ComboBox comboBox2;
        private renbeRen.solvaTor.Controls.lmPanelWithoutCorner panel3;
    }
}
