/*
 * Pairs a 0 to 100 level slider with a button that toggles a phase flag between two images, and
 * keeps separate handler lists for level changes and phase toggles. Dragging the slider refreshes
 * the text, shown as value times the scale, and notifies level handlers with the raw value.
 * Clicking the button flips the flag and notifies phase handlers. The value and phase setters
 * change state without notifying anyone, and Relayout stretches the slider up to the button on
 * each resize.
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
    public partial class lmSliderPNP : UserControl
    {
        /// <summary>
        /// Backing field for phase, where false selects the Negative image.
        /// </summary>
        private bool isPositive = false;

        private EventHandler PhaseValueChangedHandler;
        private EventHandler LevelValueChangedHandler;

        /// <summary>
        /// Multiplies the value for display only, and handlers still get the unscaled value.
        /// </summary>
        private int _scale = 1;

        public lmSliderPNP()
        {
            InitializeComponent();
            Init();
            Relayout();
        }

        public void RegisterSliderValueChangedHandler(EventHandler handler)
        {
            LevelValueChangedHandler += handler;
        }

        public void RemoveSliderValueChangedHandler(EventHandler handler)
        {
            LevelValueChangedHandler -= handler;
        }

        public void RegisterPhaseValueChangedHandler(EventHandler handler)
        {
            PhaseValueChangedHandler += handler;
        }

        public void RemovePhaseValueChangedHandler(EventHandler handler)
        {
            PhaseValueChangedHandler -= handler;
        }

        protected virtual void Init()
        {
            // Goes through the setter so the button image matches the flag from the start.
            phase = false;

            lmHSlider1.Minimum = 0;
            lmHSlider1.Maximum = 100;
            lmHSlider1.ValueChanged += new EventHandler<EventArgs>(lmHSlider1_ValueChanged);
            lmHSlider1.Value = lmHSlider1.Minimum;
        }

        private void lmSliderPNP_MouseWheel(object sender, MouseEventArgs e)
        {
   
        }

        /// <summary>
        /// No check is made here, and the text keeps its old figure until the next update, e.g.
        /// scale 2 with value 40 then shows 80.
        /// </summary>
        public void SetScale(int scale)
        {
            _scale = scale;
        }

        private void UpdatePrecent()
        {
            textBox.Text = (lmHSlider1.Value * _scale).ToString();
        }

        private void lmHSlider1_ValueChanged(object sender, EventArgs e)
        {
            UpdatePrecent();

            // Notifiy client about value changed
            if (LevelValueChangedHandler != null)
            {
                // Values 0 to 100 fit a short without loss.
                LevelValueChangedHandler(this, new lmSliderValueEventArgs((short)value));
            }
        }

        public bool phase
        {
            get
            {
                return isPositive;
            }
            set
            {
                isPositive = value;
                UpdateBtnStatus();
            }
        }

        public int value
        {
            get
            {
                return lmHSlider1.Value;
            }
            set
            {
                if ((value >= lmHSlider1.Minimum) && 
                    (value <= lmHSlider1.Maximum))
                {
                    // Detaching the handler keeps a programmatic set from notifying level
                    // handlers, so the text is refreshed by hand instead, and out-of-range values
                    // are ignored.
                    lmHSlider1.ValueChanged -= new EventHandler<EventArgs>(lmHSlider1_ValueChanged);
                    lmHSlider1.Value = value;
                    UpdatePrecent();
                    lmHSlider1.ValueChanged += new EventHandler<EventArgs>(lmHSlider1_ValueChanged); 
                }
                
            }
        }

        private void UpdateBtnStatus()
        {
            if (isPositive)
            {
                button.BackgroundImage = renbeRen.Properties.Resources.Positive;
            }
            else
            {
                button.BackgroundImage = renbeRen.Properties.Resources.Negative;
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Flips the field directly rather than through phase, then repaints the button and
            // reports the new flag.
            isPositive = !isPositive;

            UpdateBtnStatus();

            // Notifiy client about phase changed
            if (PhaseValueChangedHandler != null)
            {
                PhaseValueChangedHandler(this, new lmPhaseValueEventArgs(phase));
            }
        }

        protected void Relayout()
        {
            // The slider ends where the button starts: with the button at 184 and the slider at 1,
            // the width is 183, and because the button is right-anchored this follows it after a
            // resize.
            lmHSlider1.Width = button.Location.X - lmHSlider1.Location.X;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }
    }
}
