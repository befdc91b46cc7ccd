/*
 * A slider and an up-down box bound to the same string list, kept showing one index of it. A
 * change from either side moves the other with its handler detached and raises ValueChanged once,
 * with the index in an lmSliderValueEventArgs. Focus on either child is forwarded through
 * GotFocusHandler with this control as the sender, which lets a parent tell its sliders apart.
 * BindingList has to run before currIndex does anything, because the setter returns while no list
 * is bound.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    [ToolboxItemAttribute(true)]
    public partial class lmSliderFreq : UserControl
    {
        /// <summary>
        /// This is raised with this control, not the inner child, as the sender.
        /// </summary>
        public EventHandler GotFocusHandler;
        EventHandler ValueChanged;

        public lmSliderFreq()
        {
            InitializeComponent();
            Init();
            Relayout();
            lmHSlider.GotFocus += lmHSlider_GotFocus;
            upDownBox.GotFocus += lmHSlider_GotFocus;
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        void Init()
        {
            // With no list bound, the slider has a single position, 0.
            lmHSlider.Maximum = 0;
            lmHSlider.Minimum = 0;
            RegisterEvent();
        }

        /// <summary>
        /// Handlers are detached while the list and range are replaced, so rebinding raises no
        /// ValueChanged. For example, a list of 31 entries gives a slider range of 0 to 30.
        /// </summary>
        public void BindingList(string[] list)
        {
            RemoveEvent();
            upDownBox.BindingList(list);
            lmHSlider.Minimum = 0;
            lmHSlider.Maximum = list.Length - 1;
            RegisterEvent();
        }

        void RegisterEvent()
        {
            // Removing first keeps each handler subscribed only once, even though RegisterEvent
            // runs from both Init and every BindingList call.
            RemoveEvent();
            lmHSlider.ValueChanged += lmHSlider_ValueChanged;
            upDownBox.SelectedIndexChanged += UpDownBox_SelectedIndexChanged;
        }

        void RemoveEvent()
        {
            lmHSlider.ValueChanged -= lmHSlider_ValueChanged;
            upDownBox.SelectedIndexChanged -= UpDownBox_SelectedIndexChanged;
        }

        void lmHSlider_GotFocus(object sender, EventArgs e)
        {
            if (GotFocusHandler != null)
            {
                GotFocusHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Indexes outside the slider range are ignored. The slider is moved with its own handler
        /// detached, so this change raises ValueChanged once rather than a second time through
        /// lmHSlider_ValueChanged.
        /// </summary>
        private void UpDownBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (upDownBox.SelectedIndex >= lmHSlider.Minimum && upDownBox.SelectedIndex <= lmHSlider.Maximum)
            {
                lmHSlider.ValueChanged -= lmHSlider_ValueChanged;
                lmHSlider.currIndex = upDownBox.SelectedIndex;
                if (ValueChanged != null)
                {
                    ValueChanged(this, new norviNo.lmSliderValueEventArgs(upDownBox.SelectedIndex));
                }
                lmHSlider.ValueChanged += lmHSlider_ValueChanged;
            }
        }

        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            // This skips the update and the event when the box already shows the slider's index.
            if (upDownBox.SelectedIndex != lmHSlider.Value)
            {
                upDownBox.currIndex = (short)lmHSlider.Value;
                if (ValueChanged != null)
                {
                    ValueChanged(this, new norviNo.lmSliderValueEventArgs(upDownBox.currIndex));
                }
            }
        }

        public short currIndex
        {
            get
            {
                return (short)upDownBox.SelectedIndex;
            }
            set
            {
               
                if (upDownBox.list == null)
                {
                    return;
                }
                // The value is passed through norviNo.ConstrainValue with the bounds 0 and the
                // last list index, and the result is then set on both children.
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(upDownBox.list.Length - 1));
                upDownBox.currIndex = value;
                lmHSlider.currIndex = value;
            }
        }

        public int maxIndex
        {
            get
            {
                return lmHSlider.Maximum;
            }
        }

        public bool Focused                        
        {
            get
            {
                return lmHSlider.Focused || upDownBox.Focused;
            }
            set
            {
                // This only turns focus on, so setting false does nothing. Focusing the slider
                // raises GotFocusHandler through lmHSlider_GotFocus.
                if (value && !Focused)
                {
                    lmHSlider.Focus();
                }
            }
        }

        private void upDownBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                DoDown();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Right)
            {
                DoUp();
                e.Handled = true;
            }
        }

        void DoDown()
        {
            upDownBox.DoDown();
        }

        void DoUp()
        {
            upDownBox.DoUp();
        }

        /// <summary>
        /// This goes through lmHSlider_ValueChanged, so the box follows and any ValueChanged
        /// handlers already registered are called.
        /// </summary>
        public void Max()
        {
            lmHSlider.Value = lmHSlider.Maximum;
        }

        /// <summary>
        /// The slider's width runs up to the box's left edge, so with the box at X 120 and the
        /// slider at X 1 it is 119.
        /// </summary>
        protected void Relayout()
        {
            lmHSlider.Width = upDownBox.Location.X - lmHSlider.Location.X;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }
     }
}
