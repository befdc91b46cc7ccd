/*
 * Base slider control that shows its value as text and reports it to registered handlers as an
 * offset from the minimum. Init is virtual and runs from the constructor, and the change handler
 * and UpdateUI can be overridden, so subclasses can map positions to their own tables.
 * SetMinAndMax resets the slider to the new minimum through the normal change path, while the
 * currIndex setter moves it without notifying anyone.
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
    public partial class lmSliderTL : UserControl
    {
        // Event callback
        private EventHandler SliderValue;

        public lmSliderTL()
        {
            InitializeComponent();
            Init();
        }

        public void RegisterEventHandler(EventHandler handler)
        {
            SliderValue += handler;
        }

        public void RemoveEventHandler(EventHandler handler)
        {
            SliderValue -= handler;
        }

        protected virtual void Init()
        {
            lmHSlider.Minimum = 0;
            lmHSlider.Maximum = 100;
            lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged);
            lmHSlider.Value = lmHSlider.Minimum;
        }

        protected virtual void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            UpdateUI();

            if (SliderValue != null)
            {
                // Sends the offset, not the raw value, so a minimum of 5 and a value of 8 send 3.
                SliderValue(this, new lmSliderValueEventArgs((short)currIndex));
            }
        }

        protected virtual void UpdateUI()
        {
            textBox.Text = lmHSlider.Value.ToString();
        }

        /// <summary>
        /// Adjusts the slider width when the control is resized
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        protected virtual void Relayout()
        {
            // The slider ends at the right-anchored text box, so its width tracks resizes, and a
            // text box at 185 with the slider at 2 gives 183.
            lmHSlider.Width = textBox.Location.X - lmHSlider.Location.X;
        }

        public void SetMinAndMax(int min, int max)
        {
            // A minimum above the maximum is ignored and nothing changes.
            if (min <= max)
            {
                lmHSlider.Minimum = min;
                lmHSlider.Maximum = max;
                lmHSlider.Value = min;
            }
        }

        public void SetLabel(string text)
        {
            label.Text = text;
        }

        public int currIndex
        {
            get
            {
                return lmHSlider.Value - lmHSlider.Minimum;
            }
            set
            {
                // Detached so that setting the index does not notify handlers, and no range check
                // is made here.
                lmHSlider.ValueChanged -= new EventHandler<EventArgs>(lmHSlider_ValueChanged);
                lmHSlider.Value = value + lmHSlider.Minimum;
                UpdateUI();
                lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged);
            }
        }
    }
}
