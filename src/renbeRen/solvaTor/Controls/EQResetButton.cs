/*
 * Image push button: the normal image, the pressed image while the left mouse button is held on
 * it, and the disabled image while Enabled is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class EQResetButton : Button
    {
        private System.ComponentModel.IContainer components;
        public EQResetButton()
        {
            InitializeComponent();
            Init();
        }

        void Init()
        {
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            this.BackgroundImage = Properties.Resources.eq_btn_normal_back;
        }

        [DefaultValue(true)]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (base.Enabled)
                {
                    this.BackgroundImage = Properties.Resources.eq_btn_normal_back;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.eq_btn_disabled_back;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left)
            {
                this.BackgroundImage = Properties.Resources.eq_btn_pressed_back;
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (base.Enabled)
            {
                this.BackgroundImage = Properties.Resources.eq_btn_normal_back;
            }
            base.OnMouseUp(mevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
