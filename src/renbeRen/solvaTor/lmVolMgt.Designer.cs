namespace renbeRen.solvaTor
{
    partial class lmVolMgt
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
            this.panelVolume = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lmSliderVol6 = new renbeRen.solvaTor.lmSliderVol();
            this.lblMusicStartVolume = new System.Windows.Forms.Label();
            this.lmSliderVol5 = new renbeRen.solvaTor.lmSliderVol();
            this.lblMusicMaxVolume = new System.Windows.Forms.Label();
            this.lmSliderVol4 = new renbeRen.solvaTor.lmSliderVol();
            this.lblMICStartVolume = new System.Windows.Forms.Label();
            this.lmSliderVol3 = new renbeRen.solvaTor.lmSliderVol();
            this.lblMICMaxVolume = new System.Windows.Forms.Label();
            this.lmSliderVol2 = new renbeRen.solvaTor.lmSliderVol();
            this.lblEffectStartVolume = new System.Windows.Forms.Label();
            this.lmSliderVol1 = new renbeRen.solvaTor.lmSliderVol();
            this.lblEffectMaxVolume = new System.Windows.Forms.Label();
            this.panelVolume.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVolume
            // 
            this.panelVolume.Controls.Add(this.lmSliderVol6);
            this.panelVolume.Controls.Add(this.lblMusicStartVolume);
            this.panelVolume.Controls.Add(this.lmSliderVol5);
            this.panelVolume.Controls.Add(this.lblMusicMaxVolume);
            this.panelVolume.Controls.Add(this.lmSliderVol4);
            this.panelVolume.Controls.Add(this.lblMICStartVolume);
            this.panelVolume.Controls.Add(this.lmSliderVol3);
            this.panelVolume.Controls.Add(this.lblMICMaxVolume);
            this.panelVolume.Controls.Add(this.lmSliderVol2);
            this.panelVolume.Controls.Add(this.lblEffectStartVolume);
            this.panelVolume.Controls.Add(this.lmSliderVol1);
            this.panelVolume.Controls.Add(this.lblEffectMaxVolume);
            this.panelVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVolume.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelVolume.Location = new System.Drawing.Point(0, 0);
            this.panelVolume.Name = "panelVolume";
            this.panelVolume.Size = new System.Drawing.Size(505, 276);
            this.panelVolume.TabIndex = 1;
            this.panelVolume.Text = "Volume Management";
            // 
            // lmSliderVol6
            // 
            this.lmSliderVol6.Location = new System.Drawing.Point(136, 209);
            this.lmSliderVol6.Name = "lmSliderVol6";
            this.lmSliderVol6.Size = new System.Drawing.Size(286, 25);
            this.lmSliderVol6.TabIndex = 7;
            this.lmSliderVol6.Value = ((short)(0));
            // 
            // lblMusicStartVolume
            // 
            this.lblMusicStartVolume.AutoSize = true;
            this.lblMusicStartVolume.Location = new System.Drawing.Point(54, 55);
            this.lblMusicStartVolume.Name = "lblMusicStartVolume";
            this.lblMusicStartVolume.Size = new System.Drawing.Size(71, 12);
            this.lblMusicStartVolume.TabIndex = 1;
            this.lblMusicStartVolume.Text = "Music Start";
            // 
            // lmSliderVol5
            // 
            this.lmSliderVol5.Location = new System.Drawing.Point(136, 177);
            this.lmSliderVol5.Name = "lmSliderVol5";
            this.lmSliderVol5.Size = new System.Drawing.Size(286, 25);
            this.lmSliderVol5.TabIndex = 6;
            this.lmSliderVol5.Value = ((short)(0));
            // 
            // lblMusicMaxVolume
            // 
            this.lblMusicMaxVolume.AutoSize = true;
            this.lblMusicMaxVolume.Location = new System.Drawing.Point(54, 87);
            this.lblMusicMaxVolume.Name = "lblMusicMaxVolume";
            this.lblMusicMaxVolume.Size = new System.Drawing.Size(71, 12);
            this.lblMusicMaxVolume.TabIndex = 1;
            this.lblMusicMaxVolume.Text = "Music Limit";
            // 
            // lmSliderVol4
            // 
            this.lmSliderVol4.Location = new System.Drawing.Point(136, 145);
            this.lmSliderVol4.Name = "lmSliderVol4";
            this.lmSliderVol4.Size = new System.Drawing.Size(286, 25);
            this.lmSliderVol4.TabIndex = 5;
            this.lmSliderVol4.Value = ((short)(0));
            // 
            // lblMICStartVolume
            // 
            this.lblMICStartVolume.AutoSize = true;
            this.lblMICStartVolume.Location = new System.Drawing.Point(54, 119);
            this.lblMICStartVolume.Name = "lblMICStartVolume";
            this.lblMICStartVolume.Size = new System.Drawing.Size(59, 12);
            this.lblMICStartVolume.TabIndex = 1;
            this.lblMICStartVolume.Text = "MIC Start";
            // 
            // lmSliderVol3
            // 
            this.lmSliderVol3.Location = new System.Drawing.Point(136, 113);
            this.lmSliderVol3.Name = "lmSliderVol3";
            this.lmSliderVol3.Size = new System.Drawing.Size(286, 25);
            this.lmSliderVol3.TabIndex = 4;
            this.lmSliderVol3.Value = ((short)(0));
            // 
            // lblMICMaxVolume
            // 
            this.lblMICMaxVolume.AutoSize = true;
            this.lblMICMaxVolume.Location = new System.Drawing.Point(54, 151);
            this.lblMICMaxVolume.Name = "lblMICMaxVolume";
            this.lblMICMaxVolume.Size = new System.Drawing.Size(59, 12);
            this.lblMICMaxVolume.TabIndex = 1;
            this.lblMICMaxVolume.Text = "MIC Limit";
            // 
            // lmSliderVol2
            // 
            this.lmSliderVol2.Location = new System.Drawing.Point(136, 81);
            this.lmSliderVol2.Name = "lmSliderVol2";
            this.lmSliderVol2.Size = new System.Drawing.Size(286, 25);
            this.lmSliderVol2.TabIndex = 3;
            this.lmSliderVol2.Value = ((short)(0));
            // 
            // lblEffectStartVolume
            // 
            this.lblEffectStartVolume.AutoSize = true;
            this.lblEffectStartVolume.Location = new System.Drawing.Point(54, 183);
            this.lblEffectStartVolume.Name = "lblEffectStartVolume";
            this.lblEffectStartVolume.Size = new System.Drawing.Size(77, 12);
            this.lblEffectStartVolume.TabIndex = 1;
            this.lblEffectStartVolume.Text = "Effect Start";
            // 
            // lmSliderVol1
            // 
            this.lmSliderVol1.Location = new System.Drawing.Point(136, 49);
            this.lmSliderVol1.Name = "lmSliderVol1";
            this.lmSliderVol1.Size = new System.Drawing.Size(286, 25);
            this.lmSliderVol1.TabIndex = 2;
            this.lmSliderVol1.Value = ((short)(0));
            // 
            // lblEffectMaxVolume
            // 
            this.lblEffectMaxVolume.AutoSize = true;
            this.lblEffectMaxVolume.Location = new System.Drawing.Point(54, 215);
            this.lblEffectMaxVolume.Name = "lblEffectMaxVolume";
            this.lblEffectMaxVolume.Size = new System.Drawing.Size(77, 12);
            this.lblEffectMaxVolume.TabIndex = 1;
            this.lblEffectMaxVolume.Text = "Effect Limit";
            // 
            // lmVolMgt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelVolume);
            this.Name = "lmVolMgt";
            this.Size = new System.Drawing.Size(505, 276);
            this.Load += new System.EventHandler(this.lmVolMgt_Load);
            this.panelVolume.ResumeLayout(false);
            this.panelVolume.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public lmSliderVol lmSliderVol6;
        public lmSliderVol lmSliderVol5;
        public lmSliderVol lmSliderVol4;
        public lmSliderVol lmSliderVol3;
        public lmSliderVol lmSliderVol2;
        public lmSliderVol lmSliderVol1;
        private System.Windows.Forms.Label lblEffectMaxVolume;
        private System.Windows.Forms.Label lblEffectStartVolume;
        private System.Windows.Forms.Label lblMICMaxVolume;
        private System.Windows.Forms.Label lblMICStartVolume;
        private System.Windows.Forms.Label lblMusicMaxVolume;
        private System.Windows.Forms.Label lblMusicStartVolume;
        private Controls.lmPanelWithLabel panelVolume;

    }
}
