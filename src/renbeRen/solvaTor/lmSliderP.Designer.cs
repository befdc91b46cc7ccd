namespace renbeRen.solvaTor
{
    partial class lmSliderP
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
            // label
            // 
            this.label.Location = new System.Drawing.Point(224, 0);
            // 
            // textBox
            // 
            this.textBox.Size = new System.Drawing.Size(32, 16);
            // 
            // lmSliderP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "lmSliderP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
