/*
 * A user control for editing the high-pass and low-pass filters of one output. Each filter has a
 * frequency slider, a Q slider and a mode combo box, and every edit is written into the
 * lmOutputBase passed to BindingOutputBase. When the shared lmModules instance has auxIsLinkage
 * set and that output is aux1 or aux2, the same value is also copied to the other one. Edits
 * refresh the EQ panel passed to BindingEQPanel, and focusing a control marks its filter active
 * there. FilterChanged moves the sliders when a filter point changes elsewhere, and InitUIFormData
 * loads the output's stored values into the controls. BindingOutputBase has to run before any
 * control raises a change, because the handlers write through _output directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renleTec;

namespace renbeRen.solvaTor
{
    public partial class lmOutput2 : UserControl
    {
        /// <summary>
        /// This is the shared lmModules instance. Its aux1, aux2 and auxIsLinkage fields decide
        /// whether edits are mirrored through anotherAUX.
        /// </summary>
        lmModules modules = lmModules.GetInstance();
        /// <summary>
        /// This is the output whose filter fields the controls read and write. It stays null until
        /// BindingOutputBase is called.
        /// </summary>
        private lmOutputBase _output = null;
        private lmEQPanel EQPanel = null;
        private norviNo.lmComboBoxDT hpfDT = new norviNo.hpfDT();
        private norviNo.lmComboBoxDT lpfDT = new norviNo.lpfDT();
        /// <summary>
        /// Init binds these mode lists to the two combo boxes. The combo handlers cast
        /// SelectedValue to lmFMode, and InitUIFormData uses the enum value as the item position,
        /// so each list has to follow that order.
        /// </summary>
        private norviNo.lmComboBoxDT hpfModeDT = new norviNo.lmFModeDT();
        private norviNo.lmComboBoxDT lpfModeDT = new norviNo.lmFModeDT();

        private norviNo.lmFQValuesDT hpfQDT = new norviNo.lmFQValuesDT();
        private norviNo.lmFQValuesDT lpfQDT = new norviNo.lmFQValuesDT();

        /// <summary>
        /// This stays -1 until the first edit or FilterChanged call, and after that it records
        /// which filter was touched last.
        /// </summary>
        public int activeFilterIndex = -1; // 0: hpf  1: lpf

        public lmOutput2()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// This runs from the constructor, before Load attaches any handler, so filling the sliders
        /// and moving slider 3 to its end writes nothing to the output. Both Q sliders share one
        /// list of Q steps.
        /// </summary>
        void Init()
        {
            lmSliderFreq1.BindingList(lmOutputBase.OUTPUT_HPFFreqs);
            lmSliderFreq2.BindingList(lmOutputBase.OUTPUT_FQs);
            lmSliderFreq3.BindingList(lmOutputBase.OUTPUT_LPFFreqs);
            // This starts the LPF frequency slider at the last entry of its list.
            lmSliderFreq3.Max();

            lmSliderFreq4.BindingList(lmOutputBase.OUTPUT_FQs);

            hpfModeDT.BindListControl(comboBox1);
            lpfModeDT.BindListControl(comboBox2);
        }

        public void BindingOutputBase(lmOutputBase output)
        {
            _output = output;
        }

        /// <summary>
        /// Handlers are attached here rather than in the constructor, so the setup in Init and the
        /// designer values raise no edits. The frequency and Q sliders report through
        /// RegisterValueChanged, and the combo boxes report through SelectedIndexChanged.
        /// </summary>
        private void lmOutput2_Load(object sender, EventArgs e)
        {
            lmSliderFreq1.RegisterValueChanged(FilterParamChanged);
            lmSliderFreq2.RegisterValueChanged(FilterParamChanged);
            comboBox1.SelectedIndexChanged += comboBox_SelectedIndexChanged;

            lmSliderFreq3.RegisterValueChanged(FilterParamChanged);
            lmSliderFreq4.RegisterValueChanged(FilterParamChanged);
            comboBox2.SelectedIndexChanged += comboBox_SelectedIndexChanged;

            lmSliderFreq1.GotFocusHandler += lmSliderFilter_GotFocus;
            lmSliderFreq2.GotFocusHandler += lmSliderFilter_GotFocus;
            comboBox1.GotFocus += lmSliderFilter_GotFocus;

            lmSliderFreq3.GotFocusHandler += lmSliderFilter_GotFocus;
            lmSliderFreq4.GotFocusHandler += lmSliderFilter_GotFocus;
            comboBox2.GotFocus += lmSliderFilter_GotFocus;

            comboBox1.MouseWheel += comboBox_MouseWheel;
            comboBox2.MouseWheel += comboBox_MouseWheel;

        }

        /// <summary>
        /// Marking the HandledMouseEventArgs as handled keeps the combo's own wheel handling from
        /// also moving the selection, so the step is done by hand. A positive Delta moves to the
        /// next item and stops at the last one, and any other Delta moves back and stops at index
        /// 0. With no selection (-1), a forward step picks item 0.
        /// </summary>
        private void comboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            var arg = e as HandledMouseEventArgs;
            if (arg != null)
            {
                arg.Handled = true;
            }
            ComboBox _cb = sender as ComboBox;
            if (e.Delta > 0)
            {
                if (_cb.SelectedIndex < _cb.Items.Count - 1)
                {
                    _cb.SelectedIndex++;
                }
            }
            else
            {
                if (_cb.SelectedIndex > 0)
                {
                    _cb.SelectedIndex--;
                }
            }
        }

        /// <summary>
        /// This maps the focused control to a filter for the EQ panel: the HPF slider, HPF Q slider
        /// and comboBox1 select filter 0, and the LPF slider, LPF Q slider and comboBox2 select
        /// filter 1. It does nothing until BindingEQPanel has been called.
        /// </summary>
        void lmSliderFilter_GotFocus(object sender, EventArgs e)
        {
            if (EQPanel == null)
                return;
            if (sender.Equals(lmSliderFreq1) ||
                sender.Equals(lmSliderFreq2) ||
                sender.Equals(comboBox1))
            {
                EQPanel.ActiveFilter(0);
            }
            else if (sender.Equals(lmSliderFreq3) ||
                sender.Equals(lmSliderFreq4) ||
                sender.Equals(comboBox2))
            {
                EQPanel.ActiveFilter(1);
            }
        }

        public void BindingEQPanel(lmEQPanel panel)
        {
            EQPanel = panel;
        }

        /// <summary>
        /// This writes one slider's index into the matching field of the output and, when linked,
        /// of the partner aux. Setting Focused moves focus to the slider if it is elsewhere, which
        /// raises GotFocusHandler, so lmSliderFilter_GotFocus then marks the filter active in the
        /// EQ panel.
        /// </summary>
        private void FilterParamChanged(object sender, EventArgs e)
        {
            var arg = e as norviNo.lmSliderValueEventArgs;
            if (sender.Equals(lmSliderFreq1))
            {
                lmSliderFreq1.Focused = true;
                activeFilterIndex = 0;
                _output.hpfFreq = arg._value;
                if (modules.auxIsLinkage && anotherAUX != null)
                {
                    anotherAUX.hpfFreq = arg._value;
                }
            }
            else if (sender.Equals(lmSliderFreq2))
            {
                lmSliderFreq2.Focused = true;
                activeFilterIndex = 0;
                _output.hpfQ = arg._value;
                if (modules.auxIsLinkage && anotherAUX != null)
                {
                    anotherAUX.hpfQ = arg._value;
                }
            }
            else if (sender.Equals(lmSliderFreq3))
            {
                lmSliderFreq3.Focused = true;
                activeFilterIndex = 1;
                _output.lpfFreq = arg._value;
                if (modules.auxIsLinkage && anotherAUX != null)
                {
                    anotherAUX.lpfFreq = arg._value;
                }
            }
            else if (sender.Equals(lmSliderFreq4))
            {
                lmSliderFreq4.Focused = true;
                activeFilterIndex = 1;
                _output.lpfQ = arg._value;
                if (modules.auxIsLinkage && anotherAUX != null)
                {
                    anotherAUX.lpfQ = arg._value;
                }
            }
            // The filter point is recomputed before the display is redrawn, so the redraw shows
            // the new value.
            if (EQPanel != null)
            {
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
        }

        void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;
            // Giving the combo focus first activates its filter through lmSliderFilter_GotFocus.
            if (cb.Focused == false)
            {
                cb.Focus();
            }

            // Any sender other than comboBox1 is treated as the LPF combo.
            if (sender.Equals(comboBox1))
            {
                // The Q slider is enabled only for modes at index 3 or above, so index 2 disables
                // it and index 4 enables it.
                lmSliderFreq2.Enabled = cb.SelectedIndex >= 3;
                activeFilterIndex = 0;
                _output.hpfType = (lmFMode)cb.SelectedValue;
                if (modules.auxIsLinkage && anotherAUX != null)
                {
                    anotherAUX.hpfType = _output.hpfType;
                }
            }
            else
            {
                lmSliderFreq4.Enabled = cb.SelectedIndex >= 3;
                activeFilterIndex = 1;
                _output.lpfType = (lmFMode)cb.SelectedValue;
                if (modules.auxIsLinkage && anotherAUX != null)
                {
                    anotherAUX.lpfType = _output.lpfType;
                }
            }
            if (EQPanel != null)
            {
                EQPanel.UpdateFilterPoint();
                EQPanel.UpdateDisplay();
            }
        }

        /// <summary>
        /// This loads the output's stored values into the controls and has to be called after
        /// BindingOutputBase.
        /// </summary>
        public void InitUIFormData()
        {
            lmSliderFreq1.currIndex = _output.hpfFreq; 
            lmSliderFreq2.currIndex = _output.hpfQ;
            // The selection handler is detached while the stored mode is set, so loading does not
            // write the value back, copy it to the partner aux or take focus. The Q slider rule is
            // then applied by hand.
            comboBox1.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
            comboBox1.SelectedIndex = (int)_output.hpfType;
            lmSliderFreq2.Enabled = comboBox1.SelectedIndex >= 3;
            comboBox1.SelectedIndexChanged += comboBox_SelectedIndexChanged;

            lmSliderFreq3.currIndex = _output.lpfFreq;
            lmSliderFreq4.currIndex = _output.lpfQ;
            comboBox2.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
            comboBox2.SelectedIndex = (int)_output.lpfType;
            lmSliderFreq4.Enabled = comboBox2.SelectedIndex >= 3;
            comboBox2.SelectedIndexChanged += comboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// This handles a filter point that changed elsewhere. A Highpass point updates the HPF
        /// frequency, and any other point type updates the LPF frequency. Unlike
        /// FilterParamChanged, it does not refresh the EQ panel.
        /// </summary>
        public void FilterChanged(object sender, EventArgs e)
        {
            var arg = e as norviNo.FilterChangedEventArgs;
            if (arg._fPoint.fType == lmEQ.lmFPointType.Highpass)
            {
                lmSliderFreq1.currIndex = arg._fPoint.EQ.freqIndex;
                _output.hpfFreq = arg._fPoint.EQ.freqIndex;
                lmSliderFreq1.Focused = true;
                activeFilterIndex = 0;
                if (modules.auxIsLinkage && anotherAUX != null)
                {
                    anotherAUX.hpfFreq = _output.hpfFreq;
                }
            }
            else
            {
                // The output's lpfIndexOffset is subtracted from the point's index to get the
                // slider index. For example, freqIndex 50 with an offset of 20 gives 30 for both
                // the slider and lpfFreq.
                short _freq = (short)(arg._fPoint.EQ.freqIndex - _output.lpfIndexOffset);
                lmSliderFreq3.currIndex = _freq;
                _output.lpfFreq = _freq;
                lmSliderFreq3.Focused = true;
                activeFilterIndex = 1;
                if (modules.auxIsLinkage && anotherAUX != null)
                {
                    anotherAUX.lpfFreq = _output.lpfFreq;
                }
            }
        }

        /// <summary>
        /// This passes straight through to the inner panel, and Browsable shows it in the
        /// designer's property grid.
        /// </summary>
        [DefaultValue(false), Browsable(true)]
        public bool isShowCorner
        {
            get
            {
                return panel3.hasCorner;
            }
            set
            {
                panel3.hasCorner = value;
            }
        }

        [Browsable(true)]
        public int cornerWidth
        {
            get
            {
                return panel3.cornerWidth;
            }
            set
            {
                panel3.cornerWidth = value;
            }
        }

        /// <summary>
        /// This returns aux2 when the control is bound to aux1, and aux1 when it is bound to aux2,
        /// by reference comparison. Any other output, or none, gives null, so nothing is mirrored.
        /// </summary>
        public lmOutputBase anotherAUX
        {
            get
            {
                if (_output == modules.aux1)
                {
                    return modules.aux2;
                }
                if (_output == modules.aux2)
                {
                    return modules.aux1;
                }
                return null;
            }
        }
    }
}
