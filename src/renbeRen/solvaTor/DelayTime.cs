/*
 * Widens the inherited time slider by 10 pixels, giving the extra room to its text box and moving
 * the unit label right.
 */
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    public class DelayTime : lmSliderTime
    {
        public DelayTime()
        {
            AnchorStyles _sliderAnchor = lmHSlider1.Anchor;
            AnchorStyles _textAnchor = textBox.Anchor;
            AnchorStyles _labelAnchor = label.Anchor;

            // With Left anchors, the wider control neither stretches the slider nor shifts the
            // right-anchored text box and label, and the original anchors are put back afterwards.
            lmHSlider1.Anchor = AnchorStyles.Left;
            textBox.Anchor = AnchorStyles.Left;
            label.Anchor = AnchorStyles.Left;

            Width += 10;
            textBox.Width += 10;
            label.Location = new System.Drawing.Point(label.Location.X + 10
                                                       , label.Location.Y);

            lmHSlider1.Anchor = _sliderAnchor;
            textBox.Anchor = _textAnchor;
            label.Anchor = _labelAnchor; 
        }
    }
}
