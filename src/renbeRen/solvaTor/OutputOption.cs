/*
 * Presents a choice between automatic and manual mode and, in manual mode, between a singing and a
 * disco preset, each pair on its own panel. The workMode and workSelect properties let the host
 * set the shown state, and workMode enables the preset buttons only in manual mode. After the
 * control loads, a CheckedChanged on any of the four buttons goes to RdoCheckedChanged. That
 * method maps the sender to an lmEQOptions value and raises OptionChanged with an
 * EQOptionEventArgs. Listeners subscribe to OptionChanged directly or through
 * RegisterEventHandler.
 */
using System;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using renleTec;
using norviNo;

namespace renbeRen.solvaTor
{
    public partial class OutputOption : UserControl
    {
        private lmWorkMode _workMode;
        public lmWorkMode workMode
        {
            get { return _workMode; }
            set
            {
                _workMode = value;
                // Every lmWorkMode value other than Auto counts as manual, so the presets are
                // enabled for all of them.
                if (_workMode == lmWorkMode.Auto)
                {
                    radioButtonAuto.Checked = true;
                    radioButtonSing.Enabled = false;
                    radioButtonDisco.Enabled = false;
                }
                else
                {
                    radioButtonManual.Checked = true;
                    radioButtonSing.Enabled = true;
                    radioButtonDisco.Enabled = true;
                }
            }
        }
        private lmWorkSelect _workSelect;
        public lmWorkSelect workSelect
        {
            get { return _workSelect; }
            set
            {
                _workSelect = value;
                // Every value other than Sing checks the Disco button.
                if (_workSelect == lmWorkSelect.Sing)
                    radioButtonSing.Checked = true;
                else
                    radioButtonDisco.Checked = true;
            }
        }

        public EventHandler OptionChanged;
        public OutputOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached only here, so state set through the properties before Load reaches
        /// no listener through RdoCheckedChanged.
        /// </summary>
        private void OutputOption_Load(object sender, EventArgs e)
        {
            radioButtonManual.CheckedChanged += new EventHandler(RdoCheckedChanged);
            radioButtonAuto.CheckedChanged += new System.EventHandler(RdoCheckedChanged);
            radioButtonSing.CheckedChanged += new System.EventHandler(RdoCheckedChanged);
            radioButtonDisco.CheckedChanged += new System.EventHandler(RdoCheckedChanged);
        }

        public void RegisterEventHandler(EventHandler handler)
        {
            OptionChanged += handler;
        }

        private void RdoCheckedChanged(object sender, EventArgs e)
        {
            // Manual is the fallback when the sender is none of the four buttons. A button that
            // changes to unchecked reports nothing; only the newly checked button does.
            RadioButton rdo = sender as RadioButton;
            if (rdo != null && !rdo.Checked)
                return;
            lmEQOptions eqTpye = lmEQOptions.Manual;
            if (sender.Equals(radioButtonManual))
            {
                eqTpye = lmEQOptions.Manual;
                radioButtonSing.Enabled = true;
                radioButtonDisco.Enabled = true;
            }
            else if (sender.Equals(radioButtonAuto))
            {
                eqTpye = lmEQOptions.Auto;
                radioButtonSing.Enabled = false;
                radioButtonDisco.Enabled = false;
            }
            else if (sender.Equals(radioButtonSing))
            {
                eqTpye = lmEQOptions.Sing;
            }
            else if (sender.Equals(radioButtonDisco))
            {
                eqTpye = lmEQOptions.Disco;
            }
            
            if (OptionChanged != null)
                OptionChanged(this, new EQOptionEventArgs(eqTpye));
        }
    }
}
