namespace renbeRen.solvaTor
{
    partial class lmDEQSlider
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
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.lmHSlider = new renbeRen.solvaTor.Controls.lmHSlider();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(108, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(29, 17);
            this.textBox.TabIndex = 10;
            this.textBox.Text = "0";
            // 
            // lmHSlider
            // 
            this.lmHSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lmHSlider.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider.currIndex = 0;
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(1, 19);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider.Size = new System.Drawing.Size(180, 16);
            this.lmHSlider.TabIndex = 0;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider.Value = 0;
            // 
            // lmDEQSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmDEQSlider";
            this.Size = new System.Drawing.Size(182, 37);
            this.Load += new System.EventHandler(this.lmDEQAL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected renbeRen.solvaTor.Controls.lmHSlider lmHSlider;
        public renbeRen.solvaTor.Controls.ROTextBox textBox;
    }
}
