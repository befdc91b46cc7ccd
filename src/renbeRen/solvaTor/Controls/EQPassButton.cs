/*
 * Image button whose picture shows one of three looks, pressed, normal or disabled, taken from its
 * checked flag and enabled flag. Both the Checked and Enabled setters recompute the image, so the
 * picture stays right whichever is set last. Clicking does not change Checked; code using the
 * button must set Checked or isPass from its own Click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class EQPassButton : Button
    {
        private bool _checked = false;
        private System.ComponentModel.IContainer components;
        //初始化，加载背景
        public EQPassButton()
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
            this.Checked = false;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                // The flag is stored even while disabled, so re-enabling later shows the pressed
                // or normal image it implies.
                _checked = value;
                if (this.Enabled)
                {
                    if (value == true)
                    {
                        this.BackgroundImage = Properties.Resources.eq_btn_pressed_back;
                    }
                    else
                    {
                        this.BackgroundImage = Properties.Resources.eq_btn_normal_back;
                    }
                }
                else
                {
                    // Disabled always shows the disabled image, whatever Checked is.
                    this.BackgroundImage = Properties.Resources.eq_btn_disabled_back;
                }
            }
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
                    if (_checked == true)
                    {
                        this.BackgroundImage = Properties.Resources.eq_btn_pressed_back;
                    }
                    else
                    {
                        this.BackgroundImage = Properties.Resources.eq_btn_normal_back;
                    }
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.eq_btn_disabled_back;
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        public void RegisterClickHandler(EventHandler handler)
        {
            // Plain subscription to Click; handlers run after the base click handling and can read
            // or set Checked.
            this.Click += handler;
        }

        /// <summary>
        /// Another name for Checked: reading or writing it updates the same flag and image.
        /// </summary>
        public bool isPass
        {
            get { return Checked; }
            set { Checked = value; }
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
