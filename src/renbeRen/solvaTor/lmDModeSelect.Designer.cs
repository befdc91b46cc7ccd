namespace renbeRen.solvaTor
{
    partial class lmDModeSelect
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdoSlow = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoMid = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoFast = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.SuspendLayout();
            // 
            // rdoSlow
            // 
            this.rdoSlow.AutoSize = true;
            this.rdoSlow.Location = new System.Drawing.Point(124, 0);
            this.rdoSlow.MaxRadius = 8;
            this.rdoSlow.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoSlow.MinRadius = 4;
            this.rdoSlow.Name = "rdoSlow";
            this.rdoSlow.Size = new System.Drawing.Size(47, 22);
            this.rdoSlow.TabIndex = 4;
            this.rdoSlow.TabStop = true;
            this.rdoSlow.Text = "Slow";
            this.rdoSlow.UseVisualStyleBackColor = true;
            // 
            // rdoMid
            // 
            this.rdoMid.AutoSize = true;
            this.rdoMid.Location = new System.Drawing.Point(65, 0);
            this.rdoMid.MaxRadius = 8;
            this.rdoMid.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoMid.MinRadius = 4;
            this.rdoMid.Name = "rdoMid";
            this.rdoMid.Size = new System.Drawing.Size(41, 22);
            this.rdoMid.TabIndex = 4;
            this.rdoMid.TabStop = true;
            this.rdoMid.Text = "Mid";
            this.rdoMid.UseVisualStyleBackColor = true;
            // 
            // rdoFast
            // 
            this.rdoFast.AutoSize = true;
            this.rdoFast.Location = new System.Drawing.Point(0, 0);
            this.rdoFast.MaxRadius = 8;
            this.rdoFast.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoFast.MinRadius = 4;
            this.rdoFast.Name = "rdoFast";
            this.rdoFast.Size = new System.Drawing.Size(47, 22);
            this.rdoFast.TabIndex = 4;
            this.rdoFast.TabStop = true;
            this.rdoFast.Text = "Fast";
            this.rdoFast.UseVisualStyleBackColor = true;
            // 
            // lmDModeSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rdoSlow);
            this.Controls.Add(this.rdoMid);
            this.Controls.Add(this.rdoFast);
            this.Name = "lmDModeSelect";
            this.Size = new System.Drawing.Size(189, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.lmRdoButton rdoFast;
        private Controls.lmRdoButton rdoMid;
        private Controls.lmRdoButton rdoSlow;
    }
}
