/*
 * Lets the user pick one of three working modes with image buttons and marks the active one by
 * giving it a checked background image and the others unchecked ones. A click stores the mode and
 * notifies registered listeners, while setting controlMode from code only redraws the buttons. The
 * buttons are wired in the Load handler, so they react only after the control has loaded.
 * BindingIndex records an index that callers read back through deqIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using renleTec;

using norviNo;

namespace renbeRen.solvaTor
{
    public partial class lmDEQWorkModeSelect : UserControl
    {
        private static Color selectedColor = Color.LightSkyBlue;
        private static Color normalColor = Color.LightGray;
        private lmDEQControlMode _controlMode;
        /// <summary>
        /// Holds every delegate passed to RegisterModeChangedHandler and stays null until one is
        /// registered.
        /// </summary>
        private EventHandler ModeChangedHandler;

        public lmDEQWorkModeSelect()
        {
            InitializeComponent();
        }
        #region Event Handlers
        private void lmDEQWorkModeSelect_Load(object sender, EventArgs e)
        {
            btnOff.Click += new EventHandler(button_Click);
            btnBelow.Click += new EventHandler(button_Click);
            btnAbove.Click += new EventHandler(button_Click);
        }
        #endregion
        private int _deqIndex;
        public void BindingIndex(int index)
        {
            this._deqIndex = index;
        }

        public int deqIndex
        {
            get { return this._deqIndex; }
        } 

        public void RegisterModeChangedHandler(EventHandler handler)
        {
            this.ModeChangedHandler += handler;
        }

        public lmDEQControlMode controlMode
        {
            get
            {
                return this._controlMode;
            }

            set
            {
                // Unlike a click, this path never raises ModeChangedHandler, so loading a mode
                // into the control does not echo back to listeners.
                this._controlMode = value;
                UpdateBtnBackColor();
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Off is the fallback if the sender matches none of the three buttons.
            lmDEQControlMode testVal = lmDEQControlMode.Off;
            if (sender.Equals(btnOff))
            {
                testVal = lmDEQControlMode.Off;
            }
            else if (sender.Equals(btnBelow))
            {
                testVal = lmDEQControlMode.Below;
            }
            else if (sender.Equals(btnAbove))
            {
                testVal = lmDEQControlMode.Above;
            }
            this._controlMode = testVal;
            if (ModeChangedHandler != null)
            {
                // Listeners run before the images are swapped, but controlMode already returns the
                // new mode inside them.
                ModeChangedHandler.Invoke(this, EventArgs.Empty);
            }
            UpdateBtnBackColor();
        }
        
        private void UpdateBtnBackColor()
        {
            // Each branch sets all three images so exactly one button looks checked; a value
            // outside the three modes leaves the images unchanged.
            if (_controlMode == lmDEQControlMode.Off)
            {
                this.btnOff.BackgroundImage = Properties.Resources.OffChecked;
                this.btnBelow.BackgroundImage = Properties.Resources.BelowUnchecked;
                this.btnAbove.BackgroundImage = Properties.Resources.AboveUnchecked;
            }
            else if (_controlMode == lmDEQControlMode.Below)
            {
                this.btnOff.BackgroundImage = Properties.Resources.OffUnchecked;
                this.btnBelow.BackgroundImage = Properties.Resources.BelowChecked;
                this.btnAbove.BackgroundImage = Properties.Resources.AboveUnchecked;
            }
            else if (_controlMode == lmDEQControlMode.Above)
            {
                this.btnOff.BackgroundImage = Properties.Resources.OffUnchecked;
                this.btnBelow.BackgroundImage = Properties.Resources.BelowUnchecked;
                this.btnAbove.BackgroundImage = Properties.Resources.AboveChecked;
            }
        }
    }
}
