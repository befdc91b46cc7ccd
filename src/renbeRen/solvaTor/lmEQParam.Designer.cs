namespace renbeRen.solvaTor
{
    partial class lmEQParam
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.labelIndex = new renbeRen.solvaTor.Controls.lmEQIndexTile();
            this.SliderGain = new renbeRen.solvaTor.Controls.lmSliderGain();
            this.NudSValue = new renbeRen.solvaTor.Controls.lmNudSValue();
            this.lmEQTypeSelect = new renbeRen.solvaTor.lmEQTypeSelect();
            this.NudQValue = new renbeRen.solvaTor.Controls.lmNudQValue();
            this.NudFreq = new renbeRen.solvaTor.Controls.lmNudFreq();
            this.NudGain = new renbeRen.solvaTor.Controls.lmNudGain();
            ((System.ComponentModel.ISupportInitialize)(this.NudSValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudQValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudGain)).BeginInit();
            this.SuspendLayout();
            // 
            // labelIndex
            // 
            this.labelIndex.active = false;
            this.labelIndex.EQIndex = 0;
            this.labelIndex.Location = new System.Drawing.Point(4, 4);
            this.labelIndex.Name = "labelIndex";
            this.labelIndex.Size = new System.Drawing.Size(19, 16);
            this.labelIndex.TabIndex = 13;
            this.labelIndex.Text = "calsaTec1";
            // 
            // SliderGain
            // 
            this.SliderGain.BackColor = System.Drawing.Color.Transparent;
            this.SliderGain.currIndex = 0;
            this.SliderGain.Location = new System.Drawing.Point(25, 0);
            this.SliderGain.Name = "SliderGain";
            this.SliderGain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.SliderGain.Size = new System.Drawing.Size(43, 119);
            this.SliderGain.TabIndex = 10;
            this.SliderGain.Value = 0;
            // 
            // NudSValue
            // 
            this.NudSValue.currIndex = 0;
            this.NudSValue.DecimalPlaces = 2;
            this.NudSValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NudSValue.Location = new System.Drawing.Point(1, 164);
            this.NudSValue.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.NudSValue.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.NudSValue.Name = "NudSValue";
            this.NudSValue.Size = new System.Drawing.Size(66, 21);
            this.NudSValue.TabIndex = 12;
            this.NudSValue.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.NudSValue.Visible = false;
            // 
            // lmEQTypeSelect
            // 
            this.lmEQTypeSelect.BackColor = System.Drawing.Color.Transparent;
            this.lmEQTypeSelect.Location = new System.Drawing.Point(2, 66);
            this.lmEQTypeSelect.Margin = new System.Windows.Forms.Padding(0);
            this.lmEQTypeSelect.Name = "lmEQTypeSelect";
            this.lmEQTypeSelect.Size = new System.Drawing.Size(24, 46);
            this.lmEQTypeSelect.TabIndex = 11;
            this.lmEQTypeSelect.type = lmEQ.lmEQType.Peaking;
            // 
            // NudQValue
            // 
            this.NudQValue.currIndex = 0;
            this.NudQValue.DecimalPlaces = 2;
            this.NudQValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NudQValue.Location = new System.Drawing.Point(1, 164);
            this.NudQValue.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.NudQValue.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            this.NudQValue.Name = "NudQValue";
            this.NudQValue.Size = new System.Drawing.Size(66, 21);
            this.NudQValue.TabIndex = 9;
            this.NudQValue.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            // 
            // NudFreq
            // 
            this.NudFreq.currIndex = 0;
            this.NudFreq.DecimalPlaces = 1;
            this.NudFreq.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NudFreq.Location = new System.Drawing.Point(1, 142);
            this.NudFreq.Maximum = new decimal(new int[] {
            22000,
            0,
            0,
            0});
            this.NudFreq.Minimum = new decimal(new int[] {
            197,
            0,
            0,
            65536});
            this.NudFreq.Name = "NudFreq";
            this.NudFreq.Size = new System.Drawing.Size(66, 21);
            this.NudFreq.TabIndex = 8;
            this.NudFreq.Value = new decimal(new int[] {
            197,
            0,
            0,
            65536});
            // 
            // NudGain
            // 
            this.NudGain.currIndex = 0;
            this.NudGain.DecimalPlaces = 1;
            this.NudGain.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NudGain.Location = new System.Drawing.Point(1, 120);
            this.NudGain.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.NudGain.Minimum = new decimal(new int[] {
            24,
            0,
            0,
            -2147483648});
            this.NudGain.Name = "NudGain";
            this.NudGain.Size = new System.Drawing.Size(66, 21);
            this.NudGain.TabIndex = 7;
            this.NudGain.Value = new decimal(new int[] {
            24,
            0,
            0,
            -2147483648});
            // 
            // lmEQParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelIndex);
            this.Controls.Add(this.SliderGain);
            this.Controls.Add(this.NudSValue);
            this.Controls.Add(this.lmEQTypeSelect);
            this.Controls.Add(this.NudQValue);
            this.Controls.Add(this.NudFreq);
            this.Controls.Add(this.NudGain);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "lmEQParam";
            this.Size = new System.Drawing.Size(68, 186);
            this.Load += new System.EventHandler(this.lmEQParam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NudSValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudQValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private renbeRen.solvaTor.Controls.lmNudGain NudGain;
        private renbeRen.solvaTor.Controls.lmNudFreq NudFreq;
        private renbeRen.solvaTor.Controls.lmNudQValue NudQValue;
        private renbeRen.solvaTor.Controls.lmSliderGain SliderGain;
        private renbeRen.solvaTor.lmEQTypeSelect lmEQTypeSelect;
        private renbeRen.solvaTor.Controls.lmNudSValue NudSValue;
        private renbeRen.solvaTor.Controls.lmEQIndexTile labelIndex;
    }
}
