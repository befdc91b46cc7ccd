/*
 * Volume slider that shows its 0 to 100 value as text. The range and change handling are set up in
 * the Load handler, so until the control loads the text does not follow the slider. Values written
 * through Value go through ConstrainValue with the slider's current bounds, and no change is
 * reported to other code.
 */
using System;

using renbeRen.solvaTor.Controls;

namespace renbeRen.solvaTor
{
    public partial class lmSliderVol : System.Windows.Forms.UserControl
    {
        const int minVolume = 0;
        const int maxVolume = 100;

        public lmSliderVol()
        {
            InitializeComponent();
        }

        // Get Volume Value
        public short Value
        {
            get { return (short)lmHSlider.Value; }
            set { lmHSlider.Value = norviNo.norviNo.ConstrainValue(value, (short)lmHSlider.Minimum, (short)lmHSlider.Maximum); }
        }

        // Set the volume level
        public short UpperLimit
        {
            set { lmHSlider.UpperLimit = value; }
        }

        // load display the text box is a common function called
        private void lmSliderVol_Load(object sender, System.EventArgs e)
        {
            lmHSlider.Minimum = minVolume;
            lmHSlider.Maximum = maxVolume;

            lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged);

            // Called by hand so the text shows the starting value right after loading.
            lmHSlider_ValueChanged(lmHSlider, System.EventArgs.Empty);
            
        }

        // Event tracking slider
        private void lmHSlider_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateDisplay();
        }

        // Text box updates the display function
        public void UpdateDisplay()
        {
            textBox.Text = lmHSlider.Value.ToString();
            // Update repaints the text box at once instead of waiting for the next paint.
            textBox.Update();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        protected virtual void Relayout()
        {
            lmHSlider.Width = textBox.Location.X - lmHSlider.Location.X;
        }
    }
}
