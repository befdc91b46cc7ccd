namespace renbeRen.solvaTor
{
    partial class lmDEQParam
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lmDEQParam));
            this.lmPanelWithLabel1 = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.btnEQPass = new renbeRen.solvaTor.Controls.EQPassButton();
            this.lmDEQWorkModeSelect = new renbeRen.solvaTor.lmDEQWorkModeSelect();
            this.lmEQParam = new renbeRen.solvaTor.lmEQParam();
            this.panel = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lmDModeSelect = new renbeRen.solvaTor.lmDModeSelect();
            this.labelDR = new System.Windows.Forms.Label();
            this.lmDEQDR1 = new renbeRen.solvaTor.lmDEQDR();
            this.labelInputSensitivity = new System.Windows.Forms.Label();
            this.labelRT = new System.Windows.Forms.Label();
            this.lmDEQRT1 = new renbeRen.solvaTor.lmDEQRT();
            this.labelAT = new System.Windows.Forms.Label();
            this.labelDM = new System.Windows.Forms.Label();
            this.labelAL = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lmDEQAT1 = new renbeRen.solvaTor.lmDEQAT();
            this.lmDEQAL1 = new renbeRen.solvaTor.lmDEQAL();
            this.lmEQParamLabel1 = new renbeRen.solvaTor.lmEQParamLabel();
            this.lmPanelWithLabel1.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lmPanelWithLabel1
            // 
            this.lmPanelWithLabel1.Controls.Add(this.btnEQPass);
            this.lmPanelWithLabel1.Controls.Add(this.lmDEQWorkModeSelect);
            this.lmPanelWithLabel1.Controls.Add(this.lmEQParam);
            this.lmPanelWithLabel1.Controls.Add(this.panel);
            this.lmPanelWithLabel1.Controls.Add(this.lmEQParamLabel1);
            this.lmPanelWithLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lmPanelWithLabel1.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopLeft;
            this.lmPanelWithLabel1.Location = new System.Drawing.Point(0, 0);
            this.lmPanelWithLabel1.Name = "lmPanelWithLabel1";
            this.lmPanelWithLabel1.Size = new System.Drawing.Size(318, 242);
            this.lmPanelWithLabel1.TabIndex = 29;
            // 
            // btnEQPass
            // 
            this.btnEQPass.BackColor = System.Drawing.Color.Transparent;
            this.btnEQPass.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEQPass.BackgroundImage")));
            this.btnEQPass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEQPass.Checked = false;
            this.btnEQPass.FlatAppearance.BorderSize = 0;
            this.btnEQPass.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEQPass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEQPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEQPass.isPass = false;
            this.btnEQPass.Location = new System.Drawing.Point(41, 210);
            this.btnEQPass.Name = "btnEQPass";
            this.btnEQPass.Size = new System.Drawing.Size(69, 24);
            this.btnEQPass.TabIndex = 29;
            this.btnEQPass.Text = "EQ Pass";
            this.btnEQPass.UseVisualStyleBackColor = false;
            // 
            // lmDEQWorkModeSelect
            // 
            this.lmDEQWorkModeSelect.controlMode = renleTec.lmDEQControlMode.Off;
            this.lmDEQWorkModeSelect.Location = new System.Drawing.Point(51, 21);
            this.lmDEQWorkModeSelect.Margin = new System.Windows.Forms.Padding(0);
            this.lmDEQWorkModeSelect.Name = "lmDEQWorkModeSelect";
            this.lmDEQWorkModeSelect.Size = new System.Drawing.Size(37, 47);
            this.lmDEQWorkModeSelect.TabIndex = 27;
            // 
            // lmEQParam
            // 
            this.lmEQParam.BackColor = System.Drawing.Color.Transparent;
            this.lmEQParam.currQIndex = 0;
            this.lmEQParam.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lmEQParam.freqIndex = 0;
            this.lmEQParam.gainIndex = 0;
            this.lmEQParam.Location = new System.Drawing.Point(64, 11);
            this.lmEQParam.Margin = new System.Windows.Forms.Padding(0);
            this.lmEQParam.Name = "lmEQParam";
            this.lmEQParam.QIndex = 0;
            this.lmEQParam.ShowIndexLabel = false;
            this.lmEQParam.SIndex = 0;
            this.lmEQParam.Size = new System.Drawing.Size(68, 191);
            this.lmEQParam.TabIndex = 20;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.button3);
            this.panel.Controls.Add(this.button2);
            this.panel.Controls.Add(this.button1);
            this.panel.Controls.Add(this.label4);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.lmDModeSelect);
            this.panel.Controls.Add(this.labelDR);
            this.panel.Controls.Add(this.lmDEQDR1);
            this.panel.Controls.Add(this.labelInputSensitivity);
            this.panel.Controls.Add(this.labelRT);
            this.panel.Controls.Add(this.lmDEQRT1);
            this.panel.Controls.Add(this.labelAT);
            this.panel.Controls.Add(this.labelDM);
            this.panel.Controls.Add(this.labelAL);
            this.panel.Controls.Add(this.label6);
            this.panel.Controls.Add(this.lmDEQAT1);
            this.panel.Controls.Add(this.lmDEQAL1);
            this.panel.Location = new System.Drawing.Point(133, 1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(182, 239);
            this.panel.TabIndex = 28;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = global::renbeRen.Properties.Resources.sensitive14V_back;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(124, 18);
            this.button3.Margin = new System.Windows.Forms.Padding(0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(46, 17);
            this.button3.TabIndex = 30;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button3.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.button3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = global::renbeRen.Properties.Resources.sensitive1V_back;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(67, 18);
            this.button2.Margin = new System.Windows.Forms.Padding(0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(46, 17);
            this.button2.TabIndex = 30;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button2.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.button2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::renbeRen.Properties.Resources.sensitive775V_back;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(9, 18);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(46, 17);
            this.button1.TabIndex = 30;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.button1.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.button1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(94, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 15);
            this.label4.TabIndex = 27;
            this.label4.Text = "Atk ×";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(139, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "dBu";
            // 
            // lmDModeSelect
            // 
            this.lmDModeSelect.dMode = renleTec.lmMode.Fast;
            this.lmDModeSelect.Location = new System.Drawing.Point(4, 214);
            this.lmDModeSelect.Margin = new System.Windows.Forms.Padding(0);
            this.lmDModeSelect.Name = "lmDModeSelect";
            this.lmDModeSelect.Size = new System.Drawing.Size(181, 22);
            this.lmDModeSelect.TabIndex = 26;
            // 
            // labelDR
            // 
            this.labelDR.AutoSize = true;
            this.labelDR.Location = new System.Drawing.Point(7, 161);
            this.labelDR.Name = "labelDR";
            this.labelDR.Size = new System.Drawing.Size(83, 12);
            this.labelDR.TabIndex = 16;
            this.labelDR.Text = "Dynamic Ratio";
            // 
            // lmDEQDR1
            // 
            this.lmDEQDR1.BackColor = System.Drawing.Color.Transparent;
            this.lmDEQDR1.currIndex = 0;
            this.lmDEQDR1.Location = new System.Drawing.Point(2, 158);
            this.lmDEQDR1.Margin = new System.Windows.Forms.Padding(0);
            this.lmDEQDR1.Name = "lmDEQDR1";
            this.lmDEQDR1.Size = new System.Drawing.Size(182, 37);
            this.lmDEQDR1.TabIndex = 25;
            // 
            // labelInputSensitivity
            // 
            this.labelInputSensitivity.AutoSize = true;
            this.labelInputSensitivity.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelInputSensitivity.Location = new System.Drawing.Point(3, 2);
            this.labelInputSensitivity.Name = "labelInputSensitivity";
            this.labelInputSensitivity.Size = new System.Drawing.Size(170, 10);
            this.labelInputSensitivity.TabIndex = 3;
            this.labelInputSensitivity.Text = "Power amplifier input sensitivity";
            // 
            // labelRT
            // 
            this.labelRT.AutoSize = true;
            this.labelRT.Location = new System.Drawing.Point(7, 122);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(77, 12);
            this.labelRT.TabIndex = 12;
            this.labelRT.Text = "Release Time";
            // 
            // lmDEQRT1
            // 
            this.lmDEQRT1.BackColor = System.Drawing.Color.Transparent;
            this.lmDEQRT1.currIndex = 0;
            this.lmDEQRT1.Location = new System.Drawing.Point(2, 118);
            this.lmDEQRT1.Margin = new System.Windows.Forms.Padding(0);
            this.lmDEQRT1.Name = "lmDEQRT1";
            this.lmDEQRT1.Size = new System.Drawing.Size(182, 37);
            this.lmDEQRT1.TabIndex = 23;
            // 
            // labelAT
            // 
            this.labelAT.AutoSize = true;
            this.labelAT.Location = new System.Drawing.Point(7, 81);
            this.labelAT.Name = "labelAT";
            this.labelAT.Size = new System.Drawing.Size(71, 12);
            this.labelAT.TabIndex = 8;
            this.labelAT.Text = "Attack Time";
            // 
            // labelDM
            // 
            this.labelDM.AutoSize = true;
            this.labelDM.Location = new System.Drawing.Point(7, 200);
            this.labelDM.Name = "labelDM";
            this.labelDM.Size = new System.Drawing.Size(77, 12);
            this.labelDM.TabIndex = 18;
            this.labelDM.Text = "Dynamic Mode";
            // 
            // labelAL
            // 
            this.labelAL.AutoSize = true;
            this.labelAL.Location = new System.Drawing.Point(7, 40);
            this.labelAL.Name = "labelAL";
            this.labelAL.Size = new System.Drawing.Size(77, 12);
            this.labelAL.TabIndex = 3;
            this.labelAL.Text = "Attack Level";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(139, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 15);
            this.label6.TabIndex = 7;
            this.label6.Text = "ms";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lmDEQAT1
            // 
            this.lmDEQAT1.BackColor = System.Drawing.Color.Transparent;
            this.lmDEQAT1.currIndex = 0;
            this.lmDEQAT1.Location = new System.Drawing.Point(2, 77);
            this.lmDEQAT1.Margin = new System.Windows.Forms.Padding(0);
            this.lmDEQAT1.Name = "lmDEQAT1";
            this.lmDEQAT1.Size = new System.Drawing.Size(182, 37);
            this.lmDEQAT1.TabIndex = 22;
            // 
            // lmDEQAL1
            // 
            this.lmDEQAL1.BackColor = System.Drawing.Color.Transparent;
            this.lmDEQAL1.currIndex = 0;
            this.lmDEQAL1.currValue = -36;
            this.lmDEQAL1.Location = new System.Drawing.Point(2, 37);
            this.lmDEQAL1.Margin = new System.Windows.Forms.Padding(0);
            this.lmDEQAL1.Name = "lmDEQAL1";
            this.lmDEQAL1.Size = new System.Drawing.Size(182, 37);
            this.lmDEQAL1.TabIndex = 21;
            // 
            // lmEQParamLabel1
            // 
            this.lmEQParamLabel1.Location = new System.Drawing.Point(1, 11);
            this.lmEQParamLabel1.Name = "lmEQParamLabel1";
            this.lmEQParamLabel1.Size = new System.Drawing.Size(60, 186);
            this.lmEQParamLabel1.TabIndex = 0;
            // 
            // lmDEQParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lmPanelWithLabel1);
            this.Name = "lmDEQParam";
            this.Size = new System.Drawing.Size(318, 242);
            this.lmPanelWithLabel1.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private lmEQParamLabel lmEQParamLabel1;
        private System.Windows.Forms.Label labelInputSensitivity;
        private System.Windows.Forms.Label labelAL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelAT;
        private System.Windows.Forms.Label labelDR;
        private System.Windows.Forms.Label labelRT;
        private System.Windows.Forms.Label labelDM;

        public new renbeRen.solvaTor.lmEQParam lmEQParam;
        public renbeRen.solvaTor.lmDEQRT lmDEQRT1;
        public renbeRen.solvaTor.lmDEQDR lmDEQDR1;
        public renbeRen.solvaTor.lmDEQAL lmDEQAL1;
        public renbeRen.solvaTor.lmDEQAT lmDEQAT1;
        public renbeRen.solvaTor.lmDModeSelect lmDModeSelect;
        public renbeRen.solvaTor.lmDEQWorkModeSelect lmDEQWorkModeSelect;
        private System.Windows.Forms.Panel panel;
        private Controls.lmPanelWithLabel lmPanelWithLabel1;
        private Controls.EQPassButton btnEQPass;
        protected System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
    }
}
