/*
 * Two-state image button for a mute switch. Checked and isMute are one state: setting either from
 * code only changes the state and the image (mute_checked or mute_unchecked). A click toggles the
 * state and then raises CheckedChanged, so handlers see only the user's changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    public class MuteCheckBox : Button
    {
        private bool _checked = false;
        public event EventHandler CheckedChanged;
        private System.ComponentModel.IContainer components;
        public MuteCheckBox()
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

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                if (value)
                {
                    this.BackgroundImage = Properties.Resources.mute_checked;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.mute_unchecked;
                }
            }
        }

        /// <summary>
        /// Another name for Checked.
        /// </summary>
        public bool isMute
        {
            get { return Checked; }
            set { Checked = value; }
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

        public void RegisterCheckedChangedHandler(EventHandler handler)
        {
            this.CheckedChanged += handler;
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
