/*
 * Lets a slider pick one of eight fixed levels, 2 through 32, and shows the chosen level, while
 * handlers are told the position rather than the level. Positions run 0 to 7 and index the table.
 * Dragging refreshes the text and notifies handlers, but the currIndex setter moves the slider
 * silently.
 */
using System;
using System.Windows;
using System.Windows.Forms;

using renbeRen.solvaTor.Controls;
using norviNo;


namespace renbeRen.solvaTor
{
    public partial class lmSliderRT : UserControl
    {
        // Event callback
        private EventHandler SliderValue;

        // Level values for slider
        static int[] values = new int[] { 2, 4, 6, 8, 12, 16, 24, 32 };

        public lmSliderRT()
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
            lmHSlider.Maximum = values.Length - 1;
            lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged);
            lmHSlider.Value = lmHSlider.Minimum;

            // Fills the text directly so it shows the first level, 2, even if the Value assignment
            // raised no change.
            textBox.Text = values[0].ToString();
        }

        protected virtual void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            if ((lmHSlider.Value >= 0) && (lmHSlider.Value < values.Length))
            {
                UpdateUI();

                if (SliderValue != null)
                {
                    // Position 3 shows 8 but sends 3.
                    SliderValue(this, new lmSliderValueEventArgs((short)currIndex));
                }
            }
        }

        private void UpdateUI()
        {
            textBox.Text = values[lmHSlider.Value].ToString();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        protected virtual void Relayout()
        {
            // The slider stops at the label's left edge, so a label at 185 and a slider at 2 give
            // a width of 183.
            lmHSlider.Width = label.Location.X - lmHSlider.Location.X;
        }

        public int currIndex
        {
            get
            {
                return lmHSlider.Value;
            }
            set
            {
                // Out-of-range indexes are ignored, and the handler is detached so no notification
                // goes out, with the text updated by hand.
                if ((value >= lmHSlider.Minimum) && (value <= lmHSlider.Maximum))
                {

                    lmHSlider.ValueChanged -= new EventHandler<EventArgs>(lmHSlider_ValueChanged);
                    lmHSlider.Value = value;
                    UpdateUI();
                    lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged);
                }
            }
        }
    }
}
