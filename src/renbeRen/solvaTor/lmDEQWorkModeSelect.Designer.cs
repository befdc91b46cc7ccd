namespace renbeRen.solvaTor
{
    partial class lmDEQWorkModeSelect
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
            this.btnOff = new System.Windows.Forms.Button();
            this.btnBelow = new System.Windows.Forms.Button();
            this.btnAbove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOff
            // 
            this.btnOff.BackColor = System.Drawing.Color.Transparent;
            this.btnOff.BackgroundImage = global::renbeRen.Properties.Resources.OffUnchecked;
            this.btnOff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOff.FlatAppearance.BorderSize = 0;
            this.btnOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOff.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnOff.Location = new System.Drawing.Point(0, 0);
            this.btnOff.Margin = new System.Windows.Forms.Padding(0);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(35, 12);
            this.btnOff.TabIndex = 15;
            this.btnOff.UseVisualStyleBackColor = false;
            // 
            // btnBelow
            // 
            this.btnBelow.BackColor = System.Drawing.Color.Transparent;
            this.btnBelow.BackgroundImage = global::renbeRen.Properties.Resources.BelowUnchecked;
            this.btnBelow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBelow.FlatAppearance.BorderSize = 0;
            this.btnBelow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBelow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBelow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBelow.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnBelow.Location = new System.Drawing.Point(0, 16);
            this.btnBelow.Margin = new System.Windows.Forms.Padding(0);
            this.btnBelow.Name = "btnBelow";
            this.btnBelow.Size = new System.Drawing.Size(35, 12);
            this.btnBelow.TabIndex = 15;
            this.btnBelow.UseVisualStyleBackColor = false;
            // 
            // btnAbove
            // 
            this.btnAbove.BackColor = System.Drawing.Color.Transparent;
            this.btnAbove.BackgroundImage = global::renbeRen.Properties.Resources.AboveUnchecked;
            this.btnAbove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAbove.FlatAppearance.BorderSize = 0;
            this.btnAbove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAbove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAbove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbove.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnAbove.Location = new System.Drawing.Point(0, 32);
            this.btnAbove.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbove.Name = "btnAbove";
            this.btnAbove.Size = new System.Drawing.Size(35, 12);
            this.btnAbove.TabIndex = 15;
            this.btnAbove.UseVisualStyleBackColor = false;
            // 
            // lmDEQWorkModeSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnAbove);
            this.Controls.Add(this.btnBelow);
            this.Controls.Add(this.btnOff);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "lmDEQWorkModeSelect";
            this.Size = new System.Drawing.Size(35, 45);
            this.Load += new System.EventHandler(this.lmDEQWorkModeSelect_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOff;
        private System.Windows.Forms.Button btnBelow;
        private System.Windows.Forms.Button btnAbove;
    }
}
