namespace renbeRen
{
    partial class FormOutput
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.audioRTAPanel = new renbeRen.AudioAnalysis.AudioRTAPanel();
            this.lmEQLinkage1 = new renbeRen.solvaTor.lmEQLinkage();
            this.outputOption = new renbeRen.solvaTor.OutputOption();
            this.lmOutput21 = new renbeRen.solvaTor.lmOutput2();
            this.lmOutput11 = new renbeRen.solvaTor.lmOutput1();
            this.chkRightMute = new renbeRen.solvaTor.Controls.MuteCheckBox();
            this.chkLeftMute = new renbeRen.solvaTor.Controls.MuteCheckBox();
            this.lmCHDelay1 = new renbeRen.solvaTor.lmCHDelay();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.audioRTAPanel);
            this.panel1.Controls.Add(this.lmEQLinkage1);
            this.panel1.Location = new System.Drawing.Point(622, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(566, 252);
            this.panel1.TabIndex = 2;
            // 
            // audioRTAPanel
            // 
            this.audioRTAPanel.BackColor = System.Drawing.Color.Transparent;
            this.audioRTAPanel.Location = new System.Drawing.Point(390, 225);
            this.audioRTAPanel.Name = "audioRTAPanel";
            this.audioRTAPanel.Size = new System.Drawing.Size(169, 24);
            this.audioRTAPanel.TabIndex = 9;
            // 
            // lmEQLinkage1
            // 
            this.lmEQLinkage1.Location = new System.Drawing.Point(200, 224);
            this.lmEQLinkage1.Name = "lmEQLinkage1";
            this.lmEQLinkage1.Size = new System.Drawing.Size(126, 25);
            this.lmEQLinkage1.TabIndex = 10;
            // 
            // outputOption
            // 
            this.outputOption.Location = new System.Drawing.Point(1193, 116);
            this.outputOption.Name = "outputOption";
            this.outputOption.Size = new System.Drawing.Size(58, 138);
            this.outputOption.TabIndex = 23;
            this.outputOption.workMode = renleTec.lmWorkMode.Auto;
            this.outputOption.workSelect = renleTec.lmWorkSelect.Sing;
            // 
            // lmOutput21
            // 
            this.lmOutput21.BackColor = System.Drawing.Color.White;
            this.lmOutput21.cornerWidth = 115;
            this.lmOutput21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lmOutput21.isShowCorner = false;
            this.lmOutput21.Location = new System.Drawing.Point(302, 4);
            this.lmOutput21.Name = "lmOutput21";
            this.lmOutput21.Size = new System.Drawing.Size(319, 253);
            this.lmOutput21.TabIndex = 1;
            // 
            // lmOutput11
            // 
            this.lmOutput11.BackColor = System.Drawing.Color.White;
            this.lmOutput11.Location = new System.Drawing.Point(2, 4);
            this.lmOutput11.Name = "lmOutput11";
            this.lmOutput11.Size = new System.Drawing.Size(296, 254);
            this.lmOutput11.TabIndex = 0;
            // 
            // chkRightMute
            // 
            this.chkRightMute.BackColor = System.Drawing.Color.Transparent;
            this.chkRightMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkRightMute.Checked = false;
            this.chkRightMute.FlatAppearance.BorderSize = 0;
            this.chkRightMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRightMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRightMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRightMute.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.chkRightMute.isMute = false;
            this.chkRightMute.Location = new System.Drawing.Point(406, 225);
            this.chkRightMute.Name = "chkRightMute";
            this.chkRightMute.Size = new System.Drawing.Size(80, 24);
            this.chkRightMute.TabIndex = 25;
            this.chkRightMute.Text = "R Mute";
            this.chkRightMute.UseVisualStyleBackColor = false;
            // 
            // chkLeftMute
            // 
            this.chkLeftMute.BackColor = System.Drawing.Color.Transparent;
            this.chkLeftMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkLeftMute.Checked = false;
            this.chkLeftMute.FlatAppearance.BorderSize = 0;
            this.chkLeftMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkLeftMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkLeftMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLeftMute.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.chkLeftMute.isMute = false;
            this.chkLeftMute.Location = new System.Drawing.Point(318, 225);
            this.chkLeftMute.Name = "chkLeftMute";
            this.chkLeftMute.Size = new System.Drawing.Size(80, 24);
            this.chkLeftMute.TabIndex = 26;
            this.chkLeftMute.Text = "L Mute";
            this.chkLeftMute.UseVisualStyleBackColor = false;
            // 
            // lmCHDelay1
            // 
            this.lmCHDelay1.BackColor = System.Drawing.Color.White;
            this.lmCHDelay1.Location = new System.Drawing.Point(304, 171);
            this.lmCHDelay1.Name = "lmCHDelay1";
            this.lmCHDelay1.Size = new System.Drawing.Size(294, 45);
            this.lmCHDelay1.TabIndex = 27;
            // 
            // FormOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1259, 272);
            this.Controls.Add(this.chkLeftMute);
            this.Controls.Add(this.chkRightMute);
            this.Controls.Add(this.lmCHDelay1);
            this.Controls.Add(this.outputOption);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lmOutput11);
            this.Controls.Add(this.lmOutput21);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOutput";
            this.Text = "FormOutput";
            this.Load += new System.EventHandler(this.FormOutput_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private renbeRen.solvaTor.lmOutput1 lmOutput11;
        private renbeRen.solvaTor.lmOutput2 lmOutput21;
        private System.Windows.Forms.Panel panel1;
        private renbeRen.AudioAnalysis.AudioRTAPanel audioRTAPanel;
        private renbeRen.solvaTor.OutputOption outputOption;
        private renbeRen.solvaTor.lmEQLinkage lmEQLinkage1;
        private renbeRen.solvaTor.Controls.MuteCheckBox chkRightMute;
        private renbeRen.solvaTor.Controls.MuteCheckBox chkLeftMute;
        private renbeRen.solvaTor.lmCHDelay lmCHDelay1;
    }
}
