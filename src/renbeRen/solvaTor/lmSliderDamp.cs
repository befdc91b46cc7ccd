/*
 * A slider over 0 to 10 paired with a read-only text box, where 0 shows "Off" and any other
 * position n shows -n, so 3 reads "-3". Moving the slider refreshes the text and calls the
 * handlers added through RegisterValueChanged, passing the index as a short. The value and
 * currIndex setters move the slider with that handler detached, so they only refresh the text.
 */
using System;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    public partial class lmSliderDamp : UserControl
    {
        EventHandler ValueChanged;

        public lmSliderDamp()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// The handler is called directly once so that the text box matches the start position. No
        /// listener is registered yet, so only the text changes.
        /// </summary>
        void Init()
        {
            lmHSlider1.Minimum = 0;
            lmHSlider1.Maximum = 10;
            lmHSlider1.SmallChange = 1;

            lmHSlider1.ValueChanged += lmHSlider1_ValueChanged;
            lmHSlider1.Value = lmHSlider1.Minimum;
            lmHSlider1_ValueChanged(lmHSlider1, EventArgs.Empty);
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        protected virtual void lmHSlider1_ValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
            if (ValueChanged != null)
            {
                ValueChanged(this, new norviNo.lmSliderValueEventArgs((short)this.currIndex));
            }
        }

        private void UpdateUI()
        {
            if (lmHSlider1.Value == 0)
            {
                textBox.Text = "Off";
            }
            else {
                textBox.Text = (-lmHSlider1.Value).ToString();
            }
        }

        /// <summary>
        /// This stretches the slider up to the text box's left edge. With the text box at X 188 and
        /// the slider at X 1, the width is 187.
        /// </summary>
        protected void Relayout()
        {
            lmHSlider1.Width = textBox.Location.X - lmHSlider1.Location.X;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        public int value
        {
            get
            {
                return lmHSlider1.Value;
            }
            set
            {
                // Values outside 0 to 10 are ignored and nothing changes.
                if (value >= lmHSlider1.Minimum && value <= lmHSlider1.Maximum)
                {
                    lmHSlider1.ValueChanged -= lmHSlider1_ValueChanged;
                    lmHSlider1.Value = value;
                    lmHSlider1.ValueChanged += lmHSlider1_ValueChanged;
                    UpdateUI();
                }
            }
        }

        public int currIndex
        {
            get
            {
                // This is the offset from Minimum, and with Minimum at 0 it equals Value.
                return lmHSlider1.Value - lmHSlider1.Minimum;
            }
            set
            {
                if (value >= lmHSlider1.Minimum &&
                    value <= lmHSlider1.Maximum)
                {
                    lmHSlider1.ValueChanged -= lmHSlider1_ValueChanged;
                    lmHSlider1.Value = value + lmHSlider1.Minimum;
                    lmHSlider1.ValueChanged += lmHSlider1_ValueChanged;
                    UpdateUI();
                }
            }
        }
    }
}
