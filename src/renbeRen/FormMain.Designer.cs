namespace renbeRen
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelSystem = new System.Windows.Forms.Panel();
            this.labelEffectVolume = new System.Windows.Forms.Label();
            this.labelMICVolume = new System.Windows.Forms.Label();
            this.labelMusicVolume = new System.Windows.Forms.Label();
            this.lmSliderVol3 = new renbeRen.solvaTor.lmSliderSysVolume();
            this.lmSliderVol2 = new renbeRen.solvaTor.lmSliderSysVolume();
            this.lmSliderVol1 = new renbeRen.solvaTor.lmSliderSysVolume();
            this.buttonSelectLanguage = new System.Windows.Forms.Button();
            this.lmModuleSelect = new renbeRen.solvaTor.Controls.lmModuleSelect();
            this.btnConnect = new renbeRen.solvaTor.Controls.connectButton();
            this.panelModule = new System.Windows.Forms.Panel();
            this.lmCaption1 = new renbeRen.solvaTor.lmCaption();
            this.EQPanel = new renbeRen.solvaTor.lmEQPanel();
            this.buttonEQReset = new System.Windows.Forms.Button();
            this.panelSystem.SuspendLayout();
            this.EQPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSystem
            // 
            this.panelSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panelSystem.Controls.Add(this.labelEffectVolume);
            this.panelSystem.Controls.Add(this.labelMICVolume);
            this.panelSystem.Controls.Add(this.labelMusicVolume);
            this.panelSystem.Controls.Add(this.lmSliderVol3);
            this.panelSystem.Controls.Add(this.lmSliderVol2);
            this.panelSystem.Controls.Add(this.lmSliderVol1);
            this.panelSystem.Controls.Add(this.buttonSelectLanguage);
            this.panelSystem.Controls.Add(this.lmModuleSelect);
            this.panelSystem.Controls.Add(this.btnConnect);
            this.panelSystem.Location = new System.Drawing.Point(2, 29);
            this.panelSystem.Margin = new System.Windows.Forms.Padding(0);
            this.panelSystem.Name = "panelSystem";
            this.panelSystem.Size = new System.Drawing.Size(1260, 30);
            this.panelSystem.TabIndex = 5;
            // 
            // labelEffectVolume
            // 
            this.labelEffectVolume.AutoSize = true;
            this.labelEffectVolume.Location = new System.Drawing.Point(921, 10);
            this.labelEffectVolume.Name = "labelEffectVolume";
            this.labelEffectVolume.Size = new System.Drawing.Size(41, 12);
            this.labelEffectVolume.TabIndex = 7;
            this.labelEffectVolume.Text = "Effect";
            // 
            // labelMICVolume
            // 
            this.labelMICVolume.AutoSize = true;
            this.labelMICVolume.Location = new System.Drawing.Point(737, 10);
            this.labelMICVolume.Name = "labelMICVolume";
            this.labelMICVolume.Size = new System.Drawing.Size(23, 12);
            this.labelMICVolume.TabIndex = 7;
            this.labelMICVolume.Text = "MIC";
            // 
            // labelMusicVolume
            // 
            this.labelMusicVolume.AutoSize = true;
            this.labelMusicVolume.Location = new System.Drawing.Point(533, 10);
            this.labelMusicVolume.Name = "labelMusicVolume";
            this.labelMusicVolume.Size = new System.Drawing.Size(35, 12);
            this.labelMusicVolume.TabIndex = 7;
            this.labelMusicVolume.Text = "Music";
            // 
            // lmSliderVol3
            // 
            this.lmSliderVol3.Location = new System.Drawing.Point(961, 3);
            this.lmSliderVol3.Name = "lmSliderVol3";
            this.lmSliderVol3.Size = new System.Drawing.Size(136, 24);
            this.lmSliderVol3.TabIndex = 11;
            this.lmSliderVol3.Value = 0;
            // 
            // lmSliderVol2
            // 
            this.lmSliderVol2.Location = new System.Drawing.Point(764, 3);
            this.lmSliderVol2.Name = "lmSliderVol2";
            this.lmSliderVol2.Size = new System.Drawing.Size(136, 24);
            this.lmSliderVol2.TabIndex = 11;
            this.lmSliderVol2.Value = 0;
            // 
            // lmSliderVol1
            // 
            this.lmSliderVol1.Location = new System.Drawing.Point(568, 3);
            this.lmSliderVol1.Name = "lmSliderVol1";
            this.lmSliderVol1.Size = new System.Drawing.Size(136, 24);
            this.lmSliderVol1.TabIndex = 11;
            this.lmSliderVol1.Value = 0;
            // 
            // buttonSelectLanguage
            // 
            this.buttonSelectLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectLanguage.BackColor = System.Drawing.Color.Transparent;
            this.buttonSelectLanguage.BackgroundImage = global::renbeRen.Properties.Resources.EnglishLang;
            this.buttonSelectLanguage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSelectLanguage.FlatAppearance.BorderSize = 0;
            this.buttonSelectLanguage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSelectLanguage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSelectLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectLanguage.Location = new System.Drawing.Point(1109, 4);
            this.buttonSelectLanguage.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSelectLanguage.Name = "buttonSelectLanguage";
            this.buttonSelectLanguage.Size = new System.Drawing.Size(48, 24);
            this.buttonSelectLanguage.TabIndex = 10;
            this.buttonSelectLanguage.UseVisualStyleBackColor = false;
            this.buttonSelectLanguage.Click += new System.EventHandler(this.buttonSelectLanguage_Click);
            // 
            // lmModuleSelect
            // 
            this.lmModuleSelect.BackColor = System.Drawing.Color.White;
            this.lmModuleSelect.isAllowChanged = true;
            this.lmModuleSelect.Location = new System.Drawing.Point(9, 3);
            this.lmModuleSelect.Margin = new System.Windows.Forms.Padding(0);
            this.lmModuleSelect.Name = "lmModuleSelect";
            this.lmModuleSelect.SelectedIndex = -1;
            this.lmModuleSelect.Size = new System.Drawing.Size(496, 22);
            this.lmModuleSelect.TabIndex = 8;
            this.lmModuleSelect.SelectedIndexChanged += new System.EventHandler<System.EventArgs>(this.lmModuleSelect_SelectedIndexChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.BackColor = System.Drawing.Color.Transparent;
            this.btnConnect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConnect.BackgroundImage")));
            this.btnConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConnect.FlatAppearance.BorderSize = 0;
            this.btnConnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnect.Location = new System.Drawing.Point(1171, 3);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(0);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(48, 24);
            this.btnConnect.State = renbeRen.solvaTor.Controls.ConnectState.disconnected;
            this.btnConnect.TabIndex = 9;
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // panelModule
            // 
            this.panelModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelModule.BackColor = System.Drawing.Color.White;
            this.panelModule.Location = new System.Drawing.Point(2, 59);
            this.panelModule.Margin = new System.Windows.Forms.Padding(0);
            this.panelModule.Name = "panelModule";
            this.panelModule.Size = new System.Drawing.Size(1260, 258);
            this.panelModule.TabIndex = 8;
            // 
            // lmCaption1
            // 
            this.lmCaption1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lmCaption1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lmCaption1.BackgroundImage")));
            this.lmCaption1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lmCaption1.Location = new System.Drawing.Point(0, 0);
            this.lmCaption1.Name = "lmCaption1";
            this.lmCaption1.Size = new System.Drawing.Size(1264, 29);
            this.lmCaption1.TabIndex = 9;
            // 
            // EQPanel
            // 
            this.EQPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EQPanel.BackColor = System.Drawing.Color.Black;
            this.EQPanel.Controls.Add(this.buttonEQReset);
            this.EQPanel.displayMode = renbeRen.solvaTor.DisplayMode.EQ;
            this.EQPanel.isAuto = false;
            this.EQPanel.isEQPass = false;
            this.EQPanel.Location = new System.Drawing.Point(2, 318);
            this.EQPanel.Name = "EQPanel";
            this.EQPanel.Size = new System.Drawing.Size(1260, 400);
            this.EQPanel.TabIndex = 0;
            // 
            // buttonEQReset
            // 
            this.buttonEQReset.BackColor = System.Drawing.Color.LightGray;
            this.buttonEQReset.FlatAppearance.BorderSize = 0;
            this.buttonEQReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEQReset.Location = new System.Drawing.Point(1299, -304);
            this.buttonEQReset.Margin = new System.Windows.Forms.Padding(0);
            this.buttonEQReset.Name = "buttonEQReset";
            this.buttonEQReset.Size = new System.Drawing.Size(67, 28);
            this.buttonEQReset.TabIndex = 4;
            this.buttonEQReset.Text = "EQ Reset";
            this.buttonEQReset.UseVisualStyleBackColor = false;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(45)))), ((int)(((byte)(43)))));
            this.ClientSize = new System.Drawing.Size(1264, 720);
            this.Controls.Add(this.lmCaption1);
            this.Controls.Add(this.panelModule);
            this.Controls.Add(this.panelSystem);
            this.Controls.Add(this.EQPanel);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verano Audio Effect Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.panelSystem.ResumeLayout(false);
            this.panelSystem.PerformLayout();
            this.EQPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelSystem;
        private System.Windows.Forms.Button buttonEQReset;
        private System.Windows.Forms.Label labelEffectVolume;
        private System.Windows.Forms.Label labelMICVolume;
        private System.Windows.Forms.Label labelMusicVolume;
        private renbeRen.solvaTor.Controls.connectButton btnConnect;
        public renbeRen.solvaTor.lmEQPanel EQPanel;
        private renbeRen.solvaTor.Controls.lmModuleSelect lmModuleSelect;
        private System.Windows.Forms.Panel panelModule;
        private renbeRen.solvaTor.lmCaption lmCaption1;
        private System.Windows.Forms.Button buttonSelectLanguage;
        private renbeRen.solvaTor.lmSliderSysVolume lmSliderVol1;
        private renbeRen.solvaTor.lmSliderSysVolume lmSliderVol2;
        private renbeRen.solvaTor.lmSliderSysVolume lmSliderVol3;
    }
}
