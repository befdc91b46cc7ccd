/*
 * Serves as a custom title bar for a FormMain: a caption label plus minimise, maximise and close
 * buttons that act on the form passed to BindMainForm. Pressing a mouse button on the bar or its
 * label hands the drag to Windows as a caption move. Mouse moves with the left button held also
 * move the form directly, using the offset saved at the press. Until BindMainForm is called every
 * action does nothing, and the buttons swap background images on hover.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using renbeRen.Properties;

namespace renbeRen.solvaTor
{
    public class lmCaption : UserControl
    {
        // Declare methods for moving the form with a mouse down in the caption.

        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE plus HTCAPTION gives wParam 0xF012, which starts the same move loop as a drag on
        /// a standard title bar.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);


        private System.ComponentModel.IContainer components;

        private Label labelCaption;
        private Button btnClose;
        private Button btnMax;
        private Button btnMin;

        private FormMain mainForm;
        private Point dragOffset;     // the pointer's offset from the main window at a left press

        public lmCaption()
        {
            InitializeComponent();

        }

        private void lmCaption_Load(object sender, EventArgs e)
        {
            // Both the control and its label get the handlers, so a press on the caption text also
            // starts a drag.
            this.MouseDown += new MouseEventHandler(lmCaption_MouseDown);
            labelCaption.MouseDown += new MouseEventHandler(lmCaption_MouseDown);
            this.MouseMove += new MouseEventHandler(lmCaption_MouseMove);
            labelCaption.MouseMove += new MouseEventHandler(lmCaption_MouseMove);
        }

        public override string Text
        {
            get
            {
                return labelCaption.Text;
            }
            set
            {
                labelCaption.Text = value;
            }
        }

        public void SetCaption(string caption)
        {
            labelCaption.Text = caption;
        }

        public void BindMainForm(FormMain form)
        {
            mainForm = form;
        }

        private void lmCaption_MouseDown(object sender, MouseEventArgs e)
        {
            if (mainForm != null)
            {
                // Example: pointer at (500, 300) and form at (100, 50) store (400, 250); a later
                // move to (520, 310) places the form at (120, 60).
                dragOffset = Cursor.Position - (Size)mainForm.Location;
                // Simulate caption drag
                ReleaseCapture();
                // Capture is released first so the system move, not this control, receives the
                // mouse during the drag.
                SendMessage(this.mainForm.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }

        // Where the Windows calls above do nothing (Mono), the window follows the pointer here.
        private void lmCaption_MouseMove(object sender, MouseEventArgs e)
        {
            if (mainForm != null && e.Button == MouseButtons.Left)
            {
                mainForm.Location = Cursor.Position - (Size)dragOffset;
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // One handler serves all three buttons and tells them apart by the sender.
            if (sender.Equals(btnClose))
            {
                Close();
            }
            else if (sender.Equals(btnMax))
            {
                Maximize();
            }
            else if (sender.Equals(btnMin))
            {
                Minimize();
            }
        }

        private void Minimize()
        {
            if (mainForm == null) return;
            mainForm.WindowState = FormWindowState.Minimized;
        }

        private void Maximize()
        {
            if (mainForm == null) return;
            if (mainForm.WindowState == FormWindowState.Normal)
            {
                // Capping MaximumSize at the working area of the screen that holds the caption
                // keeps the maximised form clear of the taskbar.
                Screen sc = Screen.FromControl(this);
                mainForm.MaximumSize = sc.WorkingArea.Size;
                mainForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Any state other than Normal, including Minimized, restores to Normal.
                mainForm.WindowState = FormWindowState.Normal;
            }
        }

        private void Close()
        {
            if (mainForm == null) return;
            mainForm.Close();
        }

        private void btn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // These handlers are wired in InitializeComponent only to the three buttons, so the
            // cast and the comparisons match one of them.
            if (btn.Equals(btnMin))
            {
                btn.BackgroundImage = Resources.min_pressed;
            }
            else if (btn.Equals(btnMax))
            {
                btn.BackgroundImage = Resources.max_pressed;
            }
            else if (btn.Equals(btnClose))
            {
                btn.BackgroundImage = Resources.close_pressed;
            }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn.Equals(btnMin))
            {
                btn.BackgroundImage = Resources.min_normal;
            }
            else if (btn.Equals(btnMax))
            {
                btn.BackgroundImage = Resources.max_normal;
            }
            else if (btn.Equals(btnClose))
            {
                btn.BackgroundImage = Resources.close_normal;
            }
        }


        #region Generated Code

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
            this.labelCaption = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnMax = new System.Windows.Forms.Button();
            this.btnMin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.BackColor = System.Drawing.Color.Transparent;
            this.labelCaption.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(3, 6);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(213, 16);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "Audio Effect Controller v1.0.0";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::renbeRen.Properties.Resources.close_normal;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(1218, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(62, 29);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btn_Click);
            this.btnClose.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnClose.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnMax
            // 
            this.btnMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMax.BackColor = System.Drawing.Color.Transparent;
            this.btnMax.BackgroundImage = global::renbeRen.Properties.Resources.max_normal;
            this.btnMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMax.FlatAppearance.BorderSize = 0;
            this.btnMax.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMax.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMax.Location = new System.Drawing.Point(1182, 0);
            this.btnMax.Margin = new System.Windows.Forms.Padding(0);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(37, 29);
            this.btnMax.TabIndex = 2;
            this.btnMax.UseVisualStyleBackColor = false;
            this.btnMax.Click += new System.EventHandler(this.btn_Click);
            this.btnMax.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnMax.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.BackgroundImage = global::renbeRen.Properties.Resources.min_normal;
            this.btnMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.Location = new System.Drawing.Point(1145, 0);
            this.btnMin.Margin = new System.Windows.Forms.Padding(0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(38, 29);
            this.btnMin.TabIndex = 2;
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btn_Click);
            this.btnMin.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btnMin.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // lmCaption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::renbeRen.Properties.Resources.Caption;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnMax);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelCaption);
            this.DoubleBuffered = true;
            this.Name = "lmCaption";
            this.Size = new System.Drawing.Size(1280, 29);
            this.Load += new System.EventHandler(this.lmCaption_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
