namespace renbeRen
{
    partial class FormAUX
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAUX));
            this.panel1 = new System.Windows.Forms.Panel();
            this.audioRTAPanel = new renbeRen.AudioAnalysis.AudioRTAPanel();
            this.chkLinkage = new renbeRen.solvaTor.Controls.ChkBoxEx();
            this.outputOption = new renbeRen.solvaTor.OutputOption();
            this.chkMute = new renbeRen.solvaTor.Controls.MuteCheckBox();
            this.lmDelay1 = new renbeRen.solvaTor.lmDelay();
            this.lmOutput21 = new renbeRen.solvaTor.lmOutput2();
            this.lmOutput11 = new renbeRen.solvaTor.lmOutput1();
            this.chkAUX2Mute = new renbeRen.solvaTor.Controls.MuteCheckBox();
            this.chkAUX1Mute = new renbeRen.solvaTor.Controls.MuteCheckBox();
            this.lmAUXDelay = new renbeRen.solvaTor.lmCHDelay();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.audioRTAPanel);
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
            // chkLinkage
            // 
            this.chkLinkage.BackColor = System.Drawing.Color.Transparent;
            this.chkLinkage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkLinkage.BackgroundImage")));
            this.chkLinkage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkLinkage.Checked = false;
            this.chkLinkage.checkedImage = renbeRen.Properties.Resources.mute_checked;
            this.chkLinkage.FlatAppearance.BorderSize = 0;
            this.chkLinkage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkLinkage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkLinkage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLinkage.isChecked = false;
            this.chkLinkage.Location = new System.Drawing.Point(515, 228);
            this.chkLinkage.Name = "chkLinkage";
            this.chkLinkage.Size = new System.Drawing.Size(102, 24);
            this.chkLinkage.TabIndex = 24;
            this.chkLinkage.Text = "Linkage";
            this.chkLinkage.uncheckedImage = renbeRen.Properties.Resources.eq_btn_normal_back;
            this.chkLinkage.UseVisualStyleBackColor = false;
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
            // chkMute
            // 
            this.chkMute.BackColor = System.Drawing.Color.Transparent;
            this.chkMute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMute.BackgroundImage")));
            this.chkMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkMute.Checked = false;
            this.chkMute.FlatAppearance.BorderSize = 0;
            this.chkMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMute.isMute = false;
            this.chkMute.Location = new System.Drawing.Point(422, 217);
            this.chkMute.Name = "chkMute";
            this.chkMute.Size = new System.Drawing.Size(75, 24);
            this.chkMute.TabIndex = 22;
            this.chkMute.Text = "Mute";
            this.chkMute.UseVisualStyleBackColor = false;
            // 
            // lmDelay1
            // 
            this.lmDelay1.BackColor = System.Drawing.Color.White;
            this.lmDelay1.Location = new System.Drawing.Point(324, 184);
            this.lmDelay1.Name = "lmDelay1";
            this.lmDelay1.Size = new System.Drawing.Size(262, 22);
            this.lmDelay1.TabIndex = 3;
            // 
            // lmOutput21
            // 
            this.lmOutput21.BackColor = System.Drawing.Color.White;
            this.lmOutput21.cornerWidth = 115;
            this.lmOutput21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lmOutput21.isShowCorner = true;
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
            // chkAUX2Mute
            // 
            this.chkAUX2Mute.BackColor = System.Drawing.Color.Transparent;
            this.chkAUX2Mute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAUX2Mute.BackgroundImage")));
            this.chkAUX2Mute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkAUX2Mute.Checked = false;
            this.chkAUX2Mute.FlatAppearance.BorderSize = 0;
            this.chkAUX2Mute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkAUX2Mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkAUX2Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAUX2Mute.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.chkAUX2Mute.isMute = false;
            this.chkAUX2Mute.Location = new System.Drawing.Point(406, 225);
            this.chkAUX2Mute.Name = "chkAUX2Mute";
            this.chkAUX2Mute.Size = new System.Drawing.Size(80, 24);
            this.chkAUX2Mute.TabIndex = 25;
            this.chkAUX2Mute.Text = "AUX2 Mute";
            this.chkAUX2Mute.UseVisualStyleBackColor = false;
            this.chkAUX2Mute.Visible = false;
            // 
            // chkAUX1Mute
            // 
            this.chkAUX1Mute.BackColor = System.Drawing.Color.Transparent;
            this.chkAUX1Mute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAUX1Mute.BackgroundImage")));
            this.chkAUX1Mute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chkAUX1Mute.Checked = false;
            this.chkAUX1Mute.FlatAppearance.BorderSize = 0;
            this.chkAUX1Mute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkAUX1Mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkAUX1Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAUX1Mute.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkAUX1Mute.isMute = false;
            this.chkAUX1Mute.Location = new System.Drawing.Point(318, 225);
            this.chkAUX1Mute.Name = "chkAUX1Mute";
            this.chkAUX1Mute.Size = new System.Drawing.Size(80, 24);
            this.chkAUX1Mute.TabIndex = 26;
            this.chkAUX1Mute.Text = "AUX1 Mute";
            this.chkAUX1Mute.UseVisualStyleBackColor = false;
            this.chkAUX1Mute.Visible = false;
            // 
            // lmAUXDelay
            // 
            this.lmAUXDelay.BackColor = System.Drawing.Color.White;
            this.lmAUXDelay.Location = new System.Drawing.Point(304, 171);
            this.lmAUXDelay.Name = "lmAUXDelay";
            this.lmAUXDelay.Size = new System.Drawing.Size(294, 45);
            this.lmAUXDelay.TabIndex = 27;
            // 
            // FormAUX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1259, 272);
            this.Controls.Add(this.chkAUX1Mute);
            this.Controls.Add(this.chkAUX2Mute);
            this.Controls.Add(this.lmDelay1);
            this.Controls.Add(this.lmAUXDelay);
            this.Controls.Add(this.chkLinkage);
            this.Controls.Add(this.outputOption);
            this.Controls.Add(this.chkMute);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lmOutput11);
            this.Controls.Add(this.lmOutput21);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAUX";
            this.Text = "FormAUX";
            this.Load += new System.EventHandler(this.FormAUX_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private renbeRen.solvaTor.lmOutput1 lmOutput11;
        private renbeRen.solvaTor.lmOutput2 lmOutput21;
        private System.Windows.Forms.Panel panel1;
        private renbeRen.solvaTor.lmDelay lmDelay1;
        private renbeRen.AudioAnalysis.AudioRTAPanel audioRTAPanel;
        private renbeRen.solvaTor.Controls.MuteCheckBox chkMute;
        private renbeRen.solvaTor.OutputOption outputOption;
        private renbeRen.solvaTor.Controls.ChkBoxEx chkLinkage;
        private renbeRen.solvaTor.Controls.MuteCheckBox chkAUX2Mute;
        private renbeRen.solvaTor.Controls.MuteCheckBox chkAUX1Mute;
        private renbeRen.solvaTor.lmCHDelay lmAUXDelay;
    }
}
