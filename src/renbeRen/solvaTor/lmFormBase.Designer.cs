namespace renbeRen.solvaTor
{
    partial class lmFormBase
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
            this.SuspendLayout();
            // 
            // lmFormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1080, 263);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "lmFormBase";
            this.Text = "FormBase";
            this.Load += new System.EventHandler(this.lmFormBase_Load);
            this.ResumeLayout(false);
        }
    }
}
