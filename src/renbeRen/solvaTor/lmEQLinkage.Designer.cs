namespace renbeRen.solvaTor
{
    partial class lmEQLinkage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lmEQLinkage));
            this.rdoLinkage = new renbeRen.solvaTor.Controls.EQLeftRightChRdo();
            this.rdoRight = new renbeRen.solvaTor.Controls.EQRightChRdo();
            this.rdoLeft = new renbeRen.solvaTor.Controls.EQLeftChRdo();
            this.SuspendLayout();
            // 
            // rdoLinkage
            // 
            this.rdoLinkage.BackColor = System.Drawing.Color.Transparent;
            this.rdoLinkage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoLinkage.BackgroundImage")));
            this.rdoLinkage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rdoLinkage.Checked = false;
            this.rdoLinkage.FlatAppearance.BorderSize = 0;
            this.rdoLinkage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rdoLinkage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rdoLinkage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoLinkage.Location = new System.Drawing.Point(79, 1);
            this.rdoLinkage.Name = "rdoLinkage";
            this.rdoLinkage.Size = new System.Drawing.Size(45, 24);
            this.rdoLinkage.TabIndex = 4;
            this.rdoLinkage.Text = "L+R";
            this.rdoLinkage.UseVisualStyleBackColor = false;
            // 
            // rdoRight
            // 
            this.rdoRight.BackColor = System.Drawing.Color.Transparent;
            this.rdoRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoRight.BackgroundImage")));
            this.rdoRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rdoRight.Checked = false;
            this.rdoRight.FlatAppearance.BorderSize = 0;
            this.rdoRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rdoRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rdoRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoRight.Location = new System.Drawing.Point(40, 1);
            this.rdoRight.Name = "rdoRight";
            this.rdoRight.Size = new System.Drawing.Size(30, 24);
            this.rdoRight.TabIndex = 3;
            this.rdoRight.Text = "R";
            this.rdoRight.UseVisualStyleBackColor = false;
            // 
            // rdoLeft
            // 
            this.rdoLeft.BackColor = System.Drawing.Color.Transparent;
            this.rdoLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoLeft.BackgroundImage")));
            this.rdoLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rdoLeft.Checked = false;
            this.rdoLeft.FlatAppearance.BorderSize = 0;
            this.rdoLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rdoLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rdoLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoLeft.Location = new System.Drawing.Point(1, 1);
            this.rdoLeft.Name = "rdoLeft";
            this.rdoLeft.Size = new System.Drawing.Size(30, 24);
            this.rdoLeft.TabIndex = 2;
            this.rdoLeft.Text = "L";
            this.rdoLeft.UseVisualStyleBackColor = false;
            // 
            // lmEQLinkage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rdoLinkage);
            this.Controls.Add(this.rdoRight);
            this.Controls.Add(this.rdoLeft);
            this.Name = "lmEQLinkage";
            this.Size = new System.Drawing.Size(126, 25);
            this.Load += new System.EventHandler(this.lmEQLinkage_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.EQRightChRdo rdoRight;
        private Controls.EQLeftChRdo rdoLeft;
        private Controls.EQLeftRightChRdo rdoLinkage;
    }
}
