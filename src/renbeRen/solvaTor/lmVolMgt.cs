/*
 * Lets the user edit a start volume and a limit volume for the music, microphone and effect
 * channels, and writes each slider move straight into the shared system module. Sliders 1 and 2
 * serve music, 3 and 4 the microphone, and 5 and 6 the effect channel; the odd slider holds the
 * start value and the even one its limit. A limit change also becomes the upper bound of the
 * matching start slider and of any bound external volume slider. InitUIFromData copies the stored
 * values into the sliders with the handlers detached, then reattaches them.
 */
using System;
using System.Windows.Forms;
using lmEQ;
using renleTec;
namespace renbeRen.solvaTor
{
    public partial class lmVolMgt : UserControl
    {
        lmSliderSysVolume _musicVolume;
        lmSliderSysVolume _micVolume;
        lmSliderSysVolume _effectVolume;

        lmEQData EQData = lmEQData.GetInstance();
        /// <summary>
        /// Shared module whose start and max fields are the store that every handler here reads and
        /// writes.
        /// </summary>
        lmSystemModule system = lmModules.GetInstance().system;
        public lmVolMgt()
        {
            InitializeComponent();
            this.RegisterEvent();
        }

        void lmVolMgt_Load(object sender, EventArgs e)
        {
            // Music and microphone sliders share a top of 82, while the effect pair tops out at
            // 70; this is the sliders' Maximum, a separate property from the UpperLimit taken from
            // stored limits.
            lmSliderVol1.lmHSlider.Maximum = 82;
            lmSliderVol2.lmHSlider.Maximum = 82;
            lmSliderVol3.lmHSlider.Maximum = 82;
            lmSliderVol4.lmHSlider.Maximum = 82;
            lmSliderVol5.lmHSlider.Maximum = 70;
            lmSliderVol6.lmHSlider.Maximum = 70;
        }

        /// <summary>
        /// Optional: until this is called the three fields stay null, and limit changes update only
        /// this control's start sliders.
        /// </summary>
        public void BindingVolumes(lmSliderSysVolume music,
            lmSliderSysVolume mic, lmSliderSysVolume effect)
        {
            _musicVolume = music;
            _micVolume = mic;
            _effectVolume = effect;
        }

        public void RegisterEvent()
        {
            this.lmSliderVol1.lmHSlider.ValueChanged += new EventHandler<EventArgs>(StartVolumeValueChanged);
            this.lmSliderVol2.lmHSlider.ValueChanged += new EventHandler<EventArgs>(MaxVolumeValueChanged);
            this.lmSliderVol3.lmHSlider.ValueChanged += new EventHandler<EventArgs>(StartVolumeValueChanged);
            this.lmSliderVol4.lmHSlider.ValueChanged += new EventHandler<EventArgs>(MaxVolumeValueChanged);
            this.lmSliderVol5.lmHSlider.ValueChanged += new EventHandler<EventArgs>(StartVolumeValueChanged);
            this.lmSliderVol6.lmHSlider.ValueChanged += new EventHandler<EventArgs>(MaxVolumeValueChanged);
        }

        /// <summary>
        /// A freshly built delegate still detaches the earlier one, since delegates compare equal
        /// when their target and method match.
        /// </summary>
        public void RemoveEvnet()
        {
            this.lmSliderVol1.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(StartVolumeValueChanged);
            this.lmSliderVol2.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(MaxVolumeValueChanged);
            this.lmSliderVol3.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(StartVolumeValueChanged);
            this.lmSliderVol4.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(MaxVolumeValueChanged);
            this.lmSliderVol5.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(StartVolumeValueChanged);
            this.lmSliderVol6.lmHSlider.ValueChanged -= new EventHandler<EventArgs>(MaxVolumeValueChanged);
        }   

        public void StartVolumeValueChanged(object sender, EventArgs e)
        {
            solvaTor.Controls.lmHSlider lmslider = sender as solvaTor.Controls.lmHSlider;
            short volume = (short)lmslider.Value;

            // A start above the channel's stored limit is not saved; the slider is set back to
            // that limit instead. Example: music limit 60 and slider dragged to 70 gives
            // lmSliderVol1 = 60, and musicStartVolume keeps its old value.
            if (sender.Equals(this.lmSliderVol1.lmHSlider))
            {
                if (volume > system.musicMaxVolume)
                {
                    this.lmSliderVol1.Value = system.musicMaxVolume;
                    return;
                }       
                system.musicStartVolume = volume;
            }
            else if (sender.Equals(this.lmSliderVol3.lmHSlider))
            {
                if (volume > system.micMaxVolume)
                {
                    this.lmSliderVol3.Value = system.micMaxVolume;
                    return;
                }
                system.micStartVolume = volume;
            }
            else if (sender.Equals(this.lmSliderVol5.lmHSlider))
            {
                if (volume > system.effectMaxVolume)
                {
                    this.lmSliderVol5.Value = system.effectMaxVolume;
                    return;
                }
                system.effectStartVolume = volume;
            }
        }

        public void MaxVolumeValueChanged(object sender, EventArgs e)
        {
            solvaTor.Controls.lmHSlider lmslider = sender as solvaTor.Controls.lmHSlider;
            short volume = (short)lmslider.Value;

            if (sender.Equals(this.lmSliderVol2.lmHSlider))
            {
                // The new limit becomes the upper bound of this control's start slider and of the
                // bound music slider before it is stored; musicStartVolume is not touched here.
                this.lmSliderVol1.UpperLimit = volume;
                if (_musicVolume != null)
                {
                    _musicVolume.UpperLimit = volume;                    
                }
                system.musicMaxVolume = volume;             
            }
            else if (sender.Equals(this.lmSliderVol4.lmHSlider))
            {
                this.lmSliderVol3.UpperLimit = volume;
                if (_micVolume != null)
                {
                    _micVolume.UpperLimit = volume;                    
                }
                system.micMaxVolume = volume;
           
            }
            else if (sender.Equals(this.lmSliderVol6.lmHSlider))
            {
                this.lmSliderVol5.UpperLimit = volume;
                if (_effectVolume != null)
                {
                    _effectVolume.UpperLimit = volume;                  
                }
                system.effectMaxVolume = volume;
            }           
        }

        public void InitUIFromData()
        {
            // Detaching first keeps these assignments from running the handlers, which would write
            // back into system or push start sliders to a limit.
            RemoveEvnet();
            lmSliderVol2.Value = (short)system.musicMaxVolume;
            lmSliderVol4.Value = (short)system.micMaxVolume;
            lmSliderVol6.Value = (short)system.effectMaxVolume;

            // Limits and upper bounds are applied before start values, so each start slider
            // already has its channel's limit when its value arrives.
            lmSliderVol1.UpperLimit = (short)system.musicMaxVolume;
            lmSliderVol3.UpperLimit = (short)system.micMaxVolume;
            lmSliderVol5.UpperLimit = (short)system.effectMaxVolume;

            lmSliderVol1.Value = (short)system.musicStartVolume;
            lmSliderVol3.Value = (short)system.micStartVolume;
            lmSliderVol5.Value = (short)system.effectStartVolume;

          
            RegisterEvent();
        }
    }
}
