/*
 * Offers fast, mid and slow as three radio buttons and reports the user's choice to registered
 * listeners with a ModeSelectEventArgs carrying the mode. The dMode setter checks the matching
 * button while the CheckedChanged handlers are detached, so a change made from code updates the
 * display without notifying anyone. Init must run after InitializeComponent, since that is where
 * the buttons it uses are created.
 */
using System;
using System.Windows.Forms;

using norviNo;
using renleTec;

namespace renbeRen.solvaTor
{
    public partial class lmDModeSelect : UserControl
    {
        public lmDModeSelect()
        {
            InitializeComponent();
            Init();
        }

        private EventHandler ModeChangedHandler;

        public void RegisterDMChangedHandler(EventHandler handler)
        {
            ModeChangedHandler += handler;
        }

        private void Init()
        {
            // Fast is checked before the handlers are attached, so construction raises no mode
            // change.
            this.rdoFast.Checked = true;
            rdoFast.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            rdoMid.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            rdoSlow.CheckedChanged += new EventHandler(rdo_CheckedChanged);
        }
        #region Event Handlers
        private void RegisterEvent()
        {
            rdoFast.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            rdoMid.CheckedChanged += new EventHandler(rdo_CheckedChanged);
            rdoSlow.CheckedChanged += new EventHandler(rdo_CheckedChanged);
        }

        private void RemoveEvent()
        {
            // Removing a freshly created delegate works because delegates for the same method on
            // the same instance compare equal.
            rdoFast.CheckedChanged -= new EventHandler(rdo_CheckedChanged);
            rdoMid.CheckedChanged -= new EventHandler(rdo_CheckedChanged);
            rdoSlow.CheckedChanged -= new EventHandler(rdo_CheckedChanged);
        } 
        #endregion

        private lmMode _dMode;
        public lmMode dMode
        {
            get
            {
                return this._dMode;
            }

            set
            {
                // A value other than Fast, Mid or Slow is stored but leaves the buttons as they
                // were.
                this._dMode = value;
                RemoveEvent();
                if (this._dMode == lmMode.Fast)
                {
                    rdoFast.Checked = true;
                }
                else if (this._dMode == lmMode.Mid)
                {
                    rdoMid.Checked = true;
                }
                else if (this._dMode == lmMode.Slow)
                {
                    rdoSlow.Checked = true;
                }
                RegisterEvent();
            }
            
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // When the selection moves, CheckedChanged fires for the button being cleared as well
            // as the one being set; only the newly checked one passes this test, so listeners hear
            // once per switch.
            if (rdo.Checked)
            {
                lmMode m = lmMode.Fast;
                if (rdo == rdoFast)
                {
                    m = lmMode.Fast;
                }
                else if (rdo == rdoMid)
                {
                    m = lmMode.Mid;
                }
                else if (rdo == rdoSlow)
                {
                    m = lmMode.Slow;
                }
                this._dMode = m;
                if (ModeChangedHandler != null)
                {
                    ModeChangedHandler.Invoke(this, new ModeSelectEventArgs(m));
                }
            }
        }
    }
}
