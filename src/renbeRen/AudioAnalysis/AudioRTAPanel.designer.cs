namespace renbeRen.AudioAnalysis
{
    partial class AudioRTAPanel
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRTASetting = new System.Windows.Forms.Button();
            this.btnRTAON = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnRTASetting
            // 
            this.btnRTASetting.BackColor = System.Drawing.Color.Transparent;
            this.btnRTASetting.BackgroundImage = global::renbeRen.Properties.Resources.fft_set;
            this.btnRTASetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRTASetting.FlatAppearance.BorderSize = 0;
            this.btnRTASetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRTASetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRTASetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRTASetting.Location = new System.Drawing.Point(78, 0);
            this.btnRTASetting.Margin = new System.Windows.Forms.Padding(0);
            this.btnRTASetting.Name = "btnRTASetting";
            this.btnRTASetting.Size = new System.Drawing.Size(88, 24);
            this.btnRTASetting.TabIndex = 11;
            this.btnRTASetting.Text = "RTA Option";
            this.btnRTASetting.UseVisualStyleBackColor = false;
            this.btnRTASetting.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnRTAON
            // 
            this.btnRTAON.BackColor = System.Drawing.Color.Transparent;
            this.btnRTAON.BackgroundImage = global::renbeRen.Properties.Resources.fft_open;
            this.btnRTAON.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRTAON.FlatAppearance.BorderSize = 0;
            this.btnRTAON.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRTAON.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRTAON.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRTAON.Location = new System.Drawing.Point(0, 0);
            this.btnRTAON.Margin = new System.Windows.Forms.Padding(0);
            this.btnRTAON.Name = "btnRTAON";
            this.btnRTAON.Size = new System.Drawing.Size(71, 24);
            this.btnRTAON.TabIndex = 11;
            this.btnRTAON.Text = "RTA ON";
            this.btnRTAON.UseVisualStyleBackColor = false;
            this.btnRTAON.Click += new System.EventHandler(this.btn_Click);
            // 
            // AudioRTAPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRTASetting);
            this.Controls.Add(this.btnRTAON);
            this.Name = "AudioRTAPanel";
            this.Size = new System.Drawing.Size(166, 26);
            this.Load += new System.EventHandler(this.AudioRTAPanel_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRTAON;
        private System.Windows.Forms.Button btnRTASetting;
    }
}
