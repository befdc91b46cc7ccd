/*
 * Two-state image button for a mute switch: a ChkBoxEx showing mute_checked or mute_unchecked.
 * Checked and isMute are one state: setting either from code only changes the state and the image.
 * A click toggles the state and then raises CheckedChanged, so handlers see only the user's changes.
 */
using System;

namespace renbeRen.solvaTor.Controls
{
    public class MuteCheckBox : ChkBoxEx
    {
        public MuteCheckBox()
        {
            this.checkedImage = Properties.Resources.mute_checked;
            this.uncheckedImage = Properties.Resources.mute_unchecked;
        }

        /// <summary>
        /// Another name for Checked.
        /// </summary>
        public bool isMute
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public void RegisterCheckedChangedHandler(EventHandler handler)
        {
            this.CheckedChanged += handler;
        }
    }
}
