/*
 * Lets the user choose whether equalizer edits apply to the left channel, the right channel or
 * both linked, and tells registered listeners when the choice changes. Clicks reach EQChChanged
 * through handlers attached in Load, while setting currMode from code checks the matching button
 * without notifying listeners.
 */
using System;
using System.Windows.Forms;

using renleTec;

namespace renbeRen.solvaTor
{
    public partial class lmEQLinkage : UserControl
    {
        private lmEQControlMode _currMode;
        private EventHandler ModeChangedHandler;

        public lmEQLinkage()
        {
            // The back colour comes from the current skin's theme colour and is set before the
            // designer code runs.
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
        }

        public lmEQControlMode currMode
        {
            get
            {
                return _currMode;
            }

            set
            {
                _currMode = value;
                // Any value other than LeftCh or RightCh checks the linked button.
                if (_currMode == lmEQControlMode.LeftCh)
                {
                    rdoLeft.Checked = true;
                }
                else if (_currMode == lmEQControlMode.RightCh)
                {
                    rdoRight.Checked = true;
                }
                else
                {
                    rdoLinkage.Checked = true;
                }
            }
        }

        public void RegisterEventHandler(EventHandler handler)
        {
            ModeChangedHandler += handler;
        }
        #region Event Handlers
        private void lmEQLinkage_Load(object sender, EventArgs e)
        {
            rdoLeft.CheckedChanged += new EventHandler(EQChChanged);
            rdoRight.CheckedChanged += new EventHandler(EQChChanged);
            rdoLinkage.CheckedChanged += new EventHandler(EQChChanged);
        }

        private void EQChChanged(object sender, EventArgs e)
        {
            Controls.EQChRdo rdo = sender as Controls.EQChRdo;
            // Any sender other than the left or right button maps to Linkage.
            lmEQControlMode lm = lmEQControlMode.Linkage;
            if (rdo.Equals(rdoLeft))
            {
                lm = lmEQControlMode.LeftCh;
            }
            else if (rdo.Equals(rdoRight))
            {
                lm = lmEQControlMode.RightCh;
            }
            else
            {
                lm = lmEQControlMode.Linkage;
            }

            // The setter stores _currMode before checking a button, so the callback for that
            // button matches here and returns; a choice that has not changed is likewise not
            // reported again.
            if (lm == _currMode)
            {
                return;
            }
            _currMode = lm;
            if (ModeChangedHandler != null)
            {
                ModeChangedHandler.Invoke(this, EventArgs.Empty);
            }
        } 
        #endregion
    }
}
