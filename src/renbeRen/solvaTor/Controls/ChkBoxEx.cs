/*
 * Two-state image button whose pictures are set by the form: checkedImage and uncheckedImage.
 * Checked and isChecked are one state: setting either from code only changes the state and the
 * image. A click toggles the state and then raises CheckedChanged, so handlers see only the
 * user's changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class ChkBoxEx : Button
    {
        private bool _checked = false;
        private Image _checkedImage;
        private Image _uncheckedImage;
        public event EventHandler CheckedChanged;
        private System.ComponentModel.IContainer components;
        public ChkBoxEx()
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
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// Another name for Checked.
        /// </summary>
        public bool isChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public Image checkedImage
        {
            get { return _checkedImage; }
            set
            {
                _checkedImage = value;
                UpdateImage();
            }
        }

        public Image uncheckedImage
        {
            get { return _uncheckedImage; }
            set
            {
                _uncheckedImage = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// Shows the image for the current state; while that image is not set yet, the background
        /// is left as it is.
        /// </summary>
        void UpdateImage()
        {
            Image img = _checked ? _checkedImage : _uncheckedImage;
            if (img != null)
            {
                this.BackgroundImage = img;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            if (CheckedChanged != null)
            {
                CheckedChanged(this, EventArgs.Empty);
            }
            base.OnClick(e);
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
