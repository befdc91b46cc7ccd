/*
 * Time slider that counts in tenths, where each position is 0.1 and the text shows one decimal.
 */
namespace renbeRen.solvaTor
{
    public class lmSliderTimems : lmSliderTime
    {
        static readonly float scale = 10.0f;

        public float curValue
        {
            get
            {
                return (float)lmHSlider1.Value/(float)scale;
            }
        }

        public override void SetMaxTime(int maxTime)
        {
            // A maximum of 5 becomes 50 before the base divides it by the step.
            base.SetMaxTime(maxTime * (int)scale);
        }

        public void SetMaxTime(float maxTime)
        {
            int max = (int)(maxTime * scale);
            base.SetMaxTime(max);
        }

        protected override void UpdateUI()
        {
            this.textBox.Text = this.curValue.ToString("0.0");
        }
    }
}
