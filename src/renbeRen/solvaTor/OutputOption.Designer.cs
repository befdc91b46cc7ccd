namespace renbeRen.solvaTor
{
    partial class OutputOption
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private renbeRen.solvaTor.Controls.EQAuto radioButtonAuto;
        private renbeRen.solvaTor.Controls.EQManual radioButtonManual;
        private System.Windows.Forms.Panel panel2;
        private renbeRen.solvaTor.Controls.EQAuto radioButtonDisco;
        private renbeRen.solvaTor.Controls.EQManual radioButtonSing;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputOption));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonDisco = new renbeRen.solvaTor.Controls.EQAuto();
            this.radioButtonSing = new renbeRen.solvaTor.Controls.EQManual();
            this.radioButtonAuto = new renbeRen.solvaTor.Controls.EQAuto();
            this.radioButtonManual = new renbeRen.solvaTor.Controls.EQManual();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonAuto);
            this.panel1.Controls.Add(this.radioButtonManual);
            this.panel1.Location = new System.Drawing.Point(0, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(58, 64);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonDisco);
            this.panel2.Controls.Add(this.radioButtonSing);
            this.panel2.Location = new System.Drawing.Point(0, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(58, 64);
            this.panel2.TabIndex = 10;
            // 
            // radioButtonDisco
            // 
            this.radioButtonDisco.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonDisco.BackgroundImage")));
            this.radioButtonDisco.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonDisco.Checked = false;
            this.radioButtonDisco.FlatAppearance.BorderSize = 0;
            this.radioButtonDisco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonDisco.Location = new System.Drawing.Point(0, 37);
            this.radioButtonDisco.Name = "radioButtonDisco";
            this.radioButtonDisco.Size = new System.Drawing.Size(58, 24);
            this.radioButtonDisco.TabIndex = 9;
            this.radioButtonDisco.Text = "Disco";
            this.radioButtonDisco.UseVisualStyleBackColor = false;
            // 
            // radioButtonSing
            // 
            this.radioButtonSing.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonSing.BackgroundImage")));
            this.radioButtonSing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonSing.Checked = false;
            this.radioButtonSing.FlatAppearance.BorderSize = 0;
            this.radioButtonSing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonSing.Location = new System.Drawing.Point(0, 3);
            this.radioButtonSing.Name = "radioButtonSing";
            this.radioButtonSing.Size = new System.Drawing.Size(58, 24);
            this.radioButtonSing.TabIndex = 9;
            this.radioButtonSing.Text = "Sing";
            this.radioButtonSing.UseVisualStyleBackColor = false;
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonAuto.BackgroundImage")));
            this.radioButtonAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonAuto.Checked = false;
            this.radioButtonAuto.FlatAppearance.BorderSize = 0;
            this.radioButtonAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonAuto.Location = new System.Drawing.Point(0, 36);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(58, 24);
            this.radioButtonAuto.TabIndex = 9;
            this.radioButtonAuto.Text = "Auto";
            this.radioButtonAuto.UseVisualStyleBackColor = false;
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonManual.BackgroundImage")));
            this.radioButtonManual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.radioButtonManual.Checked = false;
            this.radioButtonManual.FlatAppearance.BorderSize = 0;
            this.radioButtonManual.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonManual.Location = new System.Drawing.Point(0, 3);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(58, 24);
            this.radioButtonManual.TabIndex = 9;
            this.radioButtonManual.Text = "Manual";
            this.radioButtonManual.UseVisualStyleBackColor = false;
            // 
            // OutputOption
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "OutputOption";
            this.Size = new System.Drawing.Size(58, 138);
            this.Load += new System.EventHandler(this.OutputOption_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
