namespace renbeRen
{
    partial class FormMusic
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEQs = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmEQParamLabel = new renbeRen.solvaTor.lmEQParamLabel();
            this.panelMusicInput = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelMusicInputPort = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoGain6 = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoGain3 = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoGain0 = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.labelFiber = new System.Windows.Forms.Label();
            this.labelMusicInputGain = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoPort2 = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoPort1 = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.audioRTAPanel = new renbeRen.AudioAnalysis.AudioRTAPanel();
            this.EQOption = new renbeRen.solvaTor.lmEQOption();
            this.panelMICHPF = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelHPF = new System.Windows.Forms.Label();
            this.lmSliderFreq = new renbeRen.solvaTor.lmSliderFreq();
            this.panelEQs.SuspendLayout();
            this.panelMusicInput.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelMICHPF.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQs
            // 
            this.panelEQs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEQs.Controls.Add(this.lmEQParamLabel);
            this.panelEQs.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelEQs.Location = new System.Drawing.Point(302, 8);
            this.panelEQs.Margin = new System.Windows.Forms.Padding(0);
            this.panelEQs.Name = "panelEQs";
            this.panelEQs.Size = new System.Drawing.Size(740, 213);
            this.panelEQs.TabIndex = 5;
            this.panelEQs.Text = "9段EQ";
            // 
            // lmEQParamLabel
            // 
            this.lmEQParamLabel.Location = new System.Drawing.Point(3, 21);
            this.lmEQParamLabel.Name = "lmEQParamLabel";
            this.lmEQParamLabel.Size = new System.Drawing.Size(60, 177);
            this.lmEQParamLabel.TabIndex = 0;
            // 
            // panelMusicInput
            // 
            this.panelMusicInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMusicInput.Controls.Add(this.labelMusicInputPort);
            this.panelMusicInput.Controls.Add(this.panel2);
            this.panelMusicInput.Controls.Add(this.labelFiber);
            this.panelMusicInput.Controls.Add(this.labelMusicInputGain);
            this.panelMusicInput.Controls.Add(this.panel1);
            this.panelMusicInput.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.panelMusicInput.Location = new System.Drawing.Point(8, 8);
            this.panelMusicInput.Margin = new System.Windows.Forms.Padding(0);
            this.panelMusicInput.Name = "panelMusicInput";
            this.panelMusicInput.Size = new System.Drawing.Size(288, 151);
            this.panelMusicInput.TabIndex = 4;
            this.panelMusicInput.Text = "音乐输入";
            // 
            // labelMusicInputPort
            // 
            this.labelMusicInputPort.AutoSize = true;
            this.labelMusicInputPort.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelMusicInputPort.Location = new System.Drawing.Point(13, 42);
            this.labelMusicInputPort.Name = "labelMusicInputPort";
            this.labelMusicInputPort.Size = new System.Drawing.Size(77, 14);
            this.labelMusicInputPort.TabIndex = 6;
            this.labelMusicInputPort.Text = "Music Port";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoGain6);
            this.panel2.Controls.Add(this.rdoGain3);
            this.panel2.Controls.Add(this.rdoGain0);
            this.panel2.Location = new System.Drawing.Point(114, 102);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(163, 28);
            this.panel2.TabIndex = 4;
            // 
            // rdoGain6
            // 
            this.rdoGain6.AutoSize = true;
            this.rdoGain6.DisplayOrder = renbeRen.solvaTor.Controls.DisplayOrder.TextBox;
            this.rdoGain6.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoGain6.Location = new System.Drawing.Point(112, 4);
            this.rdoGain6.MaxRadius = 8;
            this.rdoGain6.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoGain6.MinRadius = 4;
            this.rdoGain6.Name = "rdoGain6";
            this.rdoGain6.Size = new System.Drawing.Size(46, 22);
            this.rdoGain6.TabIndex = 6;
            this.rdoGain6.TabStop = true;
            this.rdoGain6.Text = "6dB";
            this.rdoGain6.UseVisualStyleBackColor = true;
            // 
            // rdoGain3
            // 
            this.rdoGain3.AutoSize = true;
            this.rdoGain3.DisplayOrder = renbeRen.solvaTor.Controls.DisplayOrder.TextBox;
            this.rdoGain3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoGain3.Location = new System.Drawing.Point(58, 4);
            this.rdoGain3.MaxRadius = 8;
            this.rdoGain3.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoGain3.MinRadius = 4;
            this.rdoGain3.Name = "rdoGain3";
            this.rdoGain3.Size = new System.Drawing.Size(46, 22);
            this.rdoGain3.TabIndex = 6;
            this.rdoGain3.TabStop = true;
            this.rdoGain3.Text = "3dB";
            this.rdoGain3.UseVisualStyleBackColor = true;
            // 
            // rdoGain0
            // 
            this.rdoGain0.AutoSize = true;
            this.rdoGain0.DisplayOrder = renbeRen.solvaTor.Controls.DisplayOrder.TextBox;
            this.rdoGain0.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoGain0.Location = new System.Drawing.Point(4, 4);
            this.rdoGain0.MaxRadius = 8;
            this.rdoGain0.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoGain0.MinRadius = 4;
            this.rdoGain0.Name = "rdoGain0";
            this.rdoGain0.Size = new System.Drawing.Size(46, 22);
            this.rdoGain0.TabIndex = 6;
            this.rdoGain0.TabStop = true;
            this.rdoGain0.Text = "0dB";
            this.rdoGain0.UseVisualStyleBackColor = true;
            // 
            // labelFiber
            // 
            this.labelFiber.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelFiber.Location = new System.Drawing.Point(8, 64);
            this.labelFiber.Name = "labelFiber";
            this.labelFiber.Size = new System.Drawing.Size(273, 19);
            this.labelFiber.TabIndex = 5;
            this.labelFiber.Text = "(The fiber port is automatically identified)";
            // 
            // labelMusicInputGain
            // 
            this.labelMusicInputGain.AutoSize = true;
            this.labelMusicInputGain.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelMusicInputGain.Location = new System.Drawing.Point(13, 110);
            this.labelMusicInputGain.Name = "labelMusicInputGain";
            this.labelMusicInputGain.Size = new System.Drawing.Size(77, 14);
            this.labelMusicInputGain.TabIndex = 0;
            this.labelMusicInputGain.Text = "Music Gain";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoPort2);
            this.panel1.Controls.Add(this.rdoPort1);
            this.panel1.Location = new System.Drawing.Point(130, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 30);
            this.panel1.TabIndex = 2;
            // 
            // rdoPort2
            // 
            this.rdoPort2.AutoSize = true;
            this.rdoPort2.DisplayOrder = renbeRen.solvaTor.Controls.DisplayOrder.TextBox;
            this.rdoPort2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoPort2.Location = new System.Drawing.Point(57, 5);
            this.rdoPort2.MaxRadius = 8;
            this.rdoPort2.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoPort2.MinRadius = 4;
            this.rdoPort2.Name = "rdoPort2";
            this.rdoPort2.Size = new System.Drawing.Size(32, 22);
            this.rdoPort2.TabIndex = 6;
            this.rdoPort2.TabStop = true;
            this.rdoPort2.Text = "2";
            this.rdoPort2.UseVisualStyleBackColor = true;
            // 
            // rdoPort1
            // 
            this.rdoPort1.AutoSize = true;
            this.rdoPort1.DisplayOrder = renbeRen.solvaTor.Controls.DisplayOrder.TextBox;
            this.rdoPort1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rdoPort1.Location = new System.Drawing.Point(3, 5);
            this.rdoPort1.MaxRadius = 8;
            this.rdoPort1.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoPort1.MinRadius = 4;
            this.rdoPort1.Name = "rdoPort1";
            this.rdoPort1.Size = new System.Drawing.Size(32, 22);
            this.rdoPort1.TabIndex = 6;
            this.rdoPort1.TabStop = true;
            this.rdoPort1.Text = "1";
            this.rdoPort1.UseVisualStyleBackColor = true;
            // 
            // audioRTAPanel
            // 
            this.audioRTAPanel.BackColor = System.Drawing.Color.Transparent;
            this.audioRTAPanel.Location = new System.Drawing.Point(876, 226);
            this.audioRTAPanel.Name = "audioRTAPanel";
            this.audioRTAPanel.Size = new System.Drawing.Size(166, 26);
            this.audioRTAPanel.TabIndex = 3;
            // 
            // EQOption
            // 
            this.EQOption.isPass = false;
            this.EQOption.Location = new System.Drawing.Point(302, 224);
            this.EQOption.Name = "EQOption";
            this.EQOption.Size = new System.Drawing.Size(502, 29);
            this.EQOption.TabIndex = 2;
            this.EQOption.workMode = renleTec.lmWorkMode.Manual;
            this.EQOption.workSelect = renleTec.lmWorkSelect.Sing;
            // 
            // panelMICHPF
            // 
            this.panelMICHPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMICHPF.Controls.Add(this.labelHPF);
            this.panelMICHPF.Controls.Add(this.lmSliderFreq);
            this.panelMICHPF.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelMICHPF.Location = new System.Drawing.Point(8, 169);
            this.panelMICHPF.Name = "panelMICHPF";
            this.panelMICHPF.Size = new System.Drawing.Size(288, 82);
            this.panelMICHPF.TabIndex = 7;
            // 
            // labelHPF
            // 
            this.labelHPF.AutoSize = true;
            this.labelHPF.Location = new System.Drawing.Point(4, 33);
            this.labelHPF.Name = "labelHPF";
            this.labelHPF.Size = new System.Drawing.Size(29, 12);
            this.labelHPF.TabIndex = 1;
            this.labelHPF.Text = "高通";
            // 
            // lmSliderFreq
            // 
            this.lmSliderFreq.currIndex = -1;
            this.lmSliderFreq.Location = new System.Drawing.Point(33, 27);
            this.lmSliderFreq.Name = "lmSliderFreq";
            this.lmSliderFreq.Size = new System.Drawing.Size(240, 23);
            this.lmSliderFreq.TabIndex = 0;
            // 
            // FormMusic
            // 
            this.activeEQIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1132, 263);
            this.Controls.Add(this.panelMICHPF);
            this.Controls.Add(this.panelEQs);
            this.Controls.Add(this.panelMusicInput);
            this.Controls.Add(this.audioRTAPanel);
            this.Controls.Add(this.EQOption);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Name = "FormMusic";
            this.Text = "FormMusic";
            this.Load += new System.EventHandler(this.FormMusic_Load);
            this.panelEQs.ResumeLayout(false);
            this.panelMusicInput.ResumeLayout(false);
            this.panelMusicInput.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelMICHPF.ResumeLayout(false);
            this.panelMICHPF.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private renbeRen.solvaTor.lmEQOption EQOption;
        private System.Windows.Forms.Label labelMusicInputGain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelFiber;
        private renbeRen.AudioAnalysis.AudioRTAPanel audioRTAPanel;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelMusicInput;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelEQs;
        private renbeRen.solvaTor.lmEQParamLabel lmEQParamLabel;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoPort1;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoPort2;
        private System.Windows.Forms.Label labelMusicInputPort;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoGain6;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoGain3;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoGain0;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelMICHPF;
        private System.Windows.Forms.Label labelHPF;
        private renbeRen.solvaTor.lmSliderFreq lmSliderFreq;
    }
}
