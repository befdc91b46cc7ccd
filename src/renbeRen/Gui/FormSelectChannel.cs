using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using renbeRen.solvaTor.Controls;
using renbeRen.AudioAnalysis;

namespace renbeRen.Gui
{
    public class FormSelectChannel:Form
    {
        private SelectChannel curr_ch = SelectChannel.None;
        private Control owner_control;        

        private string cancel_text = string.Empty;
	    private int count_down = 10;

        private System.ComponentModel.IContainer components = null;
        private lmButton btnRightCh;
        private lmButton btnLeftCh;
        private lmButton btnCancel;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel panel1;

        public FormSelectChannel(Control owner)
        {
            owner_control = owner;
            InitializeComponent();
        }

        private void FormSelectChannel_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            cancel_text = btnCancel.Text;
            UpdateCountDown();
            timer.Start();

            btnLeftCh.ForeColor = Display.leftChColor;
            btnRightCh.ForeColor = Display.rightChColor;
        }

        private void LoadLanguage()
        {
            string name = "";
            if (!lmLanguage.LoadLanguage(this, out name))
            {
                MessageBox.Show(name + Environment.NewLine + renleTec.lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                    renleTec.lmResource.GetInstance()._strDict["LoadLanguage"],
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                
                return ;
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnLeftCh))
            {
                curr_ch = SelectChannel.LeftCh;
                
            }
            else if (sender.Equals(btnRightCh))
            {
                curr_ch = SelectChannel.RightCh;
            }

            this.Close();
        }

        public SelectChannel ShowDialog()
        {
            base.ShowDialog();
            return curr_ch;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            count_down--;
            if (count_down > 0)
            {
                UpdateCountDown();
            }
            else
            {
                this.Close();
                return;
            }
        }

        private void UpdateCountDown()
        {
            btnCancel.Text = string.Format("{0}  ({1} s)", cancel_text, count_down);
        }

        private void panel_MouseEnter(object sender, EventArgs e)
        {
            timer.Stop();
            btnCancel.Text = cancel_text;            
        }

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
            this.components = new System.ComponentModel.Container();
            this.btnRightCh = new lmButton();
            this.btnLeftCh = new lmButton();
            this.btnCancel = new lmButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRightCh
            // 
            this.btnRightCh.CornerRadius = 3;
            this.btnRightCh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnRightCh.Image = null;
            this.btnRightCh.Location = new System.Drawing.Point(194, 21);
            this.btnRightCh.Name = "btnRightCh";
            this.btnRightCh.Size = new System.Drawing.Size(156, 32);
            this.btnRightCh.TabIndex = 15;
            this.btnRightCh.Text = "Right Ch";
            this.btnRightCh.UseVisualStyleBackColor = true;
            this.btnRightCh.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnLeftCh
            // 
            this.btnLeftCh.CornerRadius = 3;
            this.btnLeftCh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnLeftCh.Image = null;
            this.btnLeftCh.Location = new System.Drawing.Point(22, 21);
            this.btnLeftCh.Name = "btnLeftCh";
            this.btnLeftCh.Size = new System.Drawing.Size(156, 32);
            this.btnLeftCh.TabIndex = 16;
            this.btnLeftCh.Text = "Left Ch";
            this.btnLeftCh.UseVisualStyleBackColor = true;
            this.btnLeftCh.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CornerRadius = 3;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCancel.Image = null;
            this.btnCancel.Location = new System.Drawing.Point(236, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 26);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btn_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnRightCh);
            this.panel1.Controls.Add(this.btnLeftCh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 118);
            this.panel1.TabIndex = 17;
            this.panel1.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            // 
            // FormSelectChannel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(371, 118);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectChannel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Please select one channel";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormSelectChannel_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
