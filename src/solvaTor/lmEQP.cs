/*
 * A WinForms user control that stacks three numeric up-down fields for gain, frequency and Q at y
 * 119, 141 and 163. It exposes an index, an EQ object and a handler as public fields, and its
 * static fields are shared by every instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using renbeRen;
using norviNo;
using lmEQ;

namespace solvaTor
{
    public class lmEQP : UserControl
    {

        public lmEQP()
        {
            InitializeComponent();
        }



        static public float trackbar2updownScale = 10.0f;//trackbar每次改变5，updown就应该改变0.5

        //自动拖动或者媒体控件调节EQ参数完成后都会屏蔽用户手动调动频率相应曲线的事件
        static public bool isInitiativeChange = false;
        public int EQIndex;
        public lmEQ.lmEQ EQ;
        public EventHandler ValueChanged;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown numQ;
        private System.Windows.Forms.NumericUpDown numFreq;
        private System.Windows.Forms.NumericUpDown numGain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The decimal arrays carry their scale in the fourth int, so Q steps by 0.06, frequency by
        /// 0.1 and gain by 0.2.
        /// </summary>
        private void InitializeComponent()
        {
            this.numQ = new System.Windows.Forms.NumericUpDown();
            this.numFreq = new System.Windows.Forms.NumericUpDown();
            this.numGain = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGain)).BeginInit();
            this.SuspendLayout();
            // 
            // numQ
            // 
            this.numQ.DecimalPlaces = 2;
            this.numQ.Increment = new decimal(new int[] {
            6,
            0,
            0,
            131072});
            this.numQ.Location = new System.Drawing.Point(0, 163);
            this.numQ.Name = "numQ";
            this.numQ.Size = new System.Drawing.Size(60, 21);
            this.numQ.TabIndex = 5;
            // 
            // numFreq
            // 
            this.numFreq.DecimalPlaces = 1;
            this.numFreq.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFreq.Location = new System.Drawing.Point(0, 141);
            this.numFreq.Name = "numFreq";
            this.numFreq.Size = new System.Drawing.Size(60, 21);
            this.numFreq.TabIndex = 6;
            // 
            // numGain
            // 
            this.numGain.DecimalPlaces = 1;
            this.numGain.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numGain.Location = new System.Drawing.Point(0, 119);
            this.numGain.Name = "numGain";
            this.numGain.Size = new System.Drawing.Size(60, 21);
            this.numGain.TabIndex = 7;
            // 
            // lmEQP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.numQ);
            this.Controls.Add(this.numFreq);
            this.Controls.Add(this.numGain);
            this.Name = "lmEQP";
            this.Size = new System.Drawing.Size(60, 186);
            ((System.ComponentModel.ISupportInitialize)(this.numQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
