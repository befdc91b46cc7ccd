/*
 * Slider control that shows its position times a step as a whole number and reports the offset
 * from the minimum to registered handlers. The step and maximum are linked: SetMaxTime divides the
 * requested time by whatever step is current, so SetStep should come first, and a later step
 * change leaves the maximum as it was. The value and currIndex setters move the slider without
 * notifying handlers and then refresh the text. UpdateUI is virtual so subclasses can change the
 * display.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;

using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    [ToolboxItem(true)]
    public partial class lmSliderTime : UserControl
    {
        // Events sink for exposing slider value change
        private EventHandler ValueChanged;
        /// <summary>
        /// Time per slider position, and the default of 1 makes positions equal the displayed time.
        /// </summary>
        private float _step = 1.0f;

        public lmSliderTime()
        {
            InitializeComponent();
            Init();
        }

        private void lmSliderTime_Load(object sender, EventArgs e)
        {
            
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        protected void lmHSlider1_ValueChanged(object sender, EventArgs e)
        {
            UpdateUI();

            if (ValueChanged != null)
            {
                ValueChanged(this, new lmSliderValueEventArgs((short)currIndex));
            }
        }

        private void Init()
        {
            lmHSlider1.Minimum = 0;
            lmHSlider1.Maximum = 100;

            lmHSlider1.SmallChange = 1;
            lmHSlider1.ValueChanged += new EventHandler<EventArgs>(lmHSlider1_ValueChanged);
            lmHSlider1.Value = lmHSlider1.Minimum;

            // Runs the handler by hand so the text reflects the starting position, since no client
            // can have registered yet during construction.
            lmHSlider1_ValueChanged(lmHSlider1, EventArgs.Empty);
        }

        protected virtual void UpdateUI()
        {
            // Truncates toward zero, so value 7 with step 2.5 gives 17.5, shown as 17.
            textBox.Text = ((int)(lmHSlider1.Value * _step)).ToString();
        }

        public virtual void SetMaxTime(int maxTime)
        {
            if (maxTime >= 0)
            {
                // A maximum time of 500 with step 2.5 gives 200 positions.
                lmHSlider1.Maximum = (int)(maxTime / _step);
            }
        }

        public void SetStep(float step)
        {
            // Zero and negative steps are ignored, so SetMaxTime never divides by zero.
            if (step > 0.0f)
            {
                _step = step;
            }
        }

        protected void Relayout()
        {
            lmHSlider1.Width = textBox.Location.X - lmHSlider1.Location.X;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        public int value
        {
            get
            {
                return lmHSlider1.Value;
            }
            set
            {
                if ((value >= lmHSlider1.Minimum) && (value <= lmHSlider1.Maximum))
                {
                    lmHSlider1.ValueChanged -= new EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                    lmHSlider1.Value = value;
                    lmHSlider1.ValueChanged += new EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                    UpdateUI();
                }
            }
        }

        public int currIndex
        {
            get
            {
                return lmHSlider1.Value - lmHSlider1.Minimum;
            }
            set
            {
                // Converts the offset to an absolute value before the range check, and
                // out-of-range indexes are ignored.
                value += lmHSlider1.Minimum;
                if ((value >= lmHSlider1.Minimum) && (value <= lmHSlider1.Maximum))
                {
                    lmHSlider1.ValueChanged -= new EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                    lmHSlider1.Value = value;
                    lmHSlider1.ValueChanged += new EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                    UpdateUI();
                }
            }
        }
    }
}
