/*
 * Uses the horizontal slider's behaviour with volume-specific bitmaps. The same images serve for
 * the enabled and disabled track and thumb, so a disabled slider looks like an enabled one.
 */
using renbeRen.Properties;

namespace renbeRen.solvaTor.Controls
{
    public class VolumeSlider : lmHSlider
    {
        protected override void InitImage()
        {
            sliderBackgroundImage = Resources.VolumeSliderBack;
            sliderBackgroundDisabledImage = Resources.VolumeSliderBack;
            thumbNormal = Resources.VolumeSliderThumbBtn;
            thumbHot = Resources.VolumeSliderThumbBtnHot;
            thumbDisabled = Resources.VolumeSliderThumbBtn;
        }
    }
}
