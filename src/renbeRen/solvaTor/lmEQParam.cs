/*
 * Edits one equalizer band bound through BindingEQ: a gain box and a vertical slider kept in step,
 * a frequency box, and a Q box or S box, only one of which is visible depending on whether the
 * band type is Peaking, plus a type selector. Every child value change goes to EQValueChanged,
 * which copies the boxes' indices into the bound EQ and raises ValueChanged with an
 * EQChangedEventArgs carrying it. Focus entering a child raises FocusChanged in the same way.
 * Mouse wheel and clicks on the panel go to the gain box when no child holds focus, and Left/Right
 * step the frequency index. BindingEQ should run before user input, since several paths read EQ's
 * members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using norviNo;

namespace renbeRen.solvaTor
{
    public partial class lmEQParam : UserControl
    {
        /// <summary>
        /// The band being edited, null until BindingEQ assigns it; every event this panel raises
        /// passes this same object in its EQChangedEventArgs.
        /// </summary>
        public lmEQ.lmEQ EQ = null;

        #region Event

        /// <summary>
        /// Private delegates rather than public events, so outside code can only subscribe through
        /// the Register/Remove methods below.
        /// </summary>
        private EventHandler ValueChanged;
        private EventHandler FocusChanged;

        #endregion


        #region Contraction
        /// <summary>
        /// The child value handlers are attached here, once; BindingEQ later detaches and
        /// reattaches them, so each child keeps exactly one subscription.
        /// </summary>
        public lmEQParam()
        {
            InitializeComponent();

            this.BackColor = Color.Transparent;
            RegisterEvent();
            this.lmEQTypeSelect.RegisterEQTypeChangedHandler(new EventHandler(EQTypeChanged));
            this.MouseWheel += new MouseEventHandler(lmEQParam_MouseWheel);
        }

        /// <summary>
        /// When no direct child has focus, the gain box is focused first, so a wheel over the bare
        /// panel adjusts gain. The wheel is then forwarded to the first focused control in the
        /// order gain, frequency, Q, S, slider; if the type selector or index label has focus,
        /// nothing happens.
        /// </summary>
        private void lmEQParam_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!isFocused)
            {
                NudGain.Focus();
            }

            if (NudGain.Focused)
            {
                NudGain.lmNud_MouseWheel(sender, e);
            }
            else
                if (NudFreq.Focused)
                {
                    NudFreq.lmNud_MouseWheel(sender, e);
                }
                else
                    if (NudQValue.Focused)
                    {
                        NudQValue.lmNud_MouseWheel(sender, e);
                    }
                    else
                        if (NudSValue.Focused)
                        {
                            NudSValue.lmNud_MouseWheel(sender, e);
                        }
                        else
                            if (SliderGain.Focused)
                            {
                                SliderGain.lmSliderGain_MouseWheel(sender, e);
                            }
        }

        /// <summary>
        /// Focus reporting and click handling are attached on Load, not in the constructor, so a
        /// GotFocus that occurs before the control loads is not reported.
        /// </summary>
        private void lmEQParam_Load(object sender, EventArgs e)
        {
            RegisterGotFocus(new EventHandler(EQGotFocus));
            Click += new EventHandler(lmEQParam_Click);
            labelIndex.Click += new EventHandler(lmEQParam_Click);
        }

        /// <summary>
        /// Checks only direct children, and Focused is true only for the control that itself holds
        /// input focus. A control nested inside a child does not count, so that case still
        /// redirects to the gain box.
        /// </summary>
        private bool isFocused
        {
            get
            {
                foreach (Control item in Controls)
                {
                    if (item.Focused)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
         
        /// <summary>
        /// Used for clicks on both the panel and the index label; it moves focus to gain only when
        /// focus is not already on a child, so a click never takes focus away from another field.
        /// </summary>
        private void lmEQParam_Click(object sender, EventArgs e)
        {
            if (!isFocused)
            {
                NudGain.Focus();
            }
        }

        #endregion

        #region External Interface

        public void RegisterFocusChanged(EventHandler handler)
        {
            FocusChanged += handler;
        }

        public void RemoveFocusChanged(EventHandler handler)
        {
            FocusChanged -= handler;
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }
        
        #endregion

        #region Control Event
        /// <summary>
        /// Fires on GotFocus from the children that RegisterGotFocus lists. Each call creates a new
        /// args object around the current EQ reference.
        /// </summary>
        private void EQGotFocus(object sender, EventArgs e)
        {
            if (FocusChanged != null)
            {
                FocusChanged(this, new EQChangedEventArgs(EQ));
            }
        }

        /// <summary>
        /// Shows the Q box for Peaking and the S box for any other type, focusing the newly shown
        /// box before hiding the other. It then raises both ValueChanged and FocusChanged. Unlike
        /// EQValueChanged, it does not copy the box indices into EQ first.
        /// </summary>
        private void EQTypeChanged(object sender, EventArgs e)
        {
            lmEQTypeSelect tempSel = sender as lmEQTypeSelect;
            if (tempSel.type == lmEQ.lmEQType.Peaking)
            {
                NudQValue.Visible = true;
                NudQValue.Focus();
                NudSValue.Visible = false;
            }
            else
            {
                NudSValue.Visible = true;
                NudSValue.Focus();
                NudQValue.Visible = false;
            }

            if (ValueChanged != null)
            {
                ValueChanged(this, new EQChangedEventArgs(EQ));
            }

            if (FocusChanged != null)
            {
                FocusChanged(this, new EQChangedEventArgs(EQ));
            }
        }

        private void EQLostFocus(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Attaches one handler to the GotFocus event of each listed child. RemoveGotFocus mirrors
        /// the same list.
        /// </summary>
        private void RegisterGotFocus(EventHandler handler)
        {
            NudGain.GotFocus += handler;
            NudFreq.GotFocus += handler;
            NudQValue.GotFocus += handler;
            NudSValue.GotFocus += handler;
            SliderGain.GotFocus += handler;
            labelIndex.GotFocus += handler;
        }

        private void RemoveGotFocus(EventHandler handler)
        {
            NudGain.GotFocus -= handler;
            NudFreq.GotFocus -= handler;
            NudQValue.GotFocus -= handler;
            NudSValue.GotFocus -= handler;
            SliderGain.GotFocus -= handler;
            labelIndex.GotFocus -= handler;
        }

        private void RegisterLostFocus(EventHandler handler)
        {
            NudGain.LostFocus += handler;
            NudFreq.LostFocus += handler;
            NudQValue.LostFocus += handler;
            SliderGain.LostFocus += handler;
            labelIndex.LostFocus += handler;
        }

        private void RemoveLostFocus(EventHandler handler)
        {
            NudGain.LostFocus -= handler;
            NudFreq.LostFocus -= handler;
            NudQValue.LostFocus -= handler;
            SliderGain.LostFocus -= handler;
            labelIndex.LostFocus -= handler;
        }

        /// <summary>
        /// Write-only: the setter is forwarded to the index label, and there is no getter.
        /// </summary>
        public bool active
        {
            set
            {
                labelIndex.active = value;
            }
        }

        /// <summary>
        /// The default entry point focuses gain; this also raises FocusChanged once Load has
        /// attached EQGotFocus.
        /// </summary>
        public void ActiveEQ()
        {
            NudGain.Focus();
        }

        /// <summary>
        /// Q and any unlisted value fall through to the default branch. That branch reads EQ.type
        /// to choose between the Q box and the S box, so a band must already be bound.
        /// </summary>
        public void ActiveEQ(EQValueType eqValueType)
        {
            switch (eqValueType)
            {
                case EQValueType.Gain:
                    NudGain.Focus();
                    break;
                case EQValueType.Freq:
                    NudFreq.Focus();
                    break;
                case EQValueType.Q:
                default:
                    {
                        if (EQ.type == lmEQ.lmEQType.Peaking)
                        {
                            NudQValue.Focus();
                        }
                        else
                        {
                            NudSValue.Focus();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Handlers are detached while the child indices are loaded from eq, so that loading, if
        /// the children raise change events, does not call EQValueChanged and send the new band's
        /// values back out as a user edit. The Q/S visibility is set from eq.type after the
        /// handlers are reattached.
        /// </summary>
        public void BindingEQ(lmEQ.lmEQ eq)
        {
            EQ = eq;
            
            RemoveEvnet();
            NudFreq.currIndex = eq.freqIndex;
            NudGain.currIndex = eq.gainIndex;
            SliderGain.currIndex = eq.gainIndex;
            NudQValue.currIndex = eq.QIndex;
            NudSValue.currIndex = eq.SIndex;
            this.lmEQTypeSelect.BindingEQ(eq);
            RegisterEvent();
           
            if (eq.type == lmEQ.lmEQType.Peaking)
            {
                NudSValue.Visible = false;
                NudQValue.Visible = true;
            }
            else
            {
                NudSValue.Visible = true;
                NudQValue.Visible = false;
            }

            labelIndex.EQIndex = eq.index;
        }

        /// <summary>
        /// Each call adds another subscription, so it is paired with RemoveEvnet everywhere except
        /// the constructor. RemoveEvnet works with a newly created delegate because delegates
        /// compare equal when their target and method match.
        /// </summary>
        private void RegisterEvent()
        {
            NudGain.lmValueChaned += new EventHandler(EQValueChanged);
            SliderGain.ValueChanged += new EventHandler<EventArgs>(EQValueChanged);
            NudFreq.lmValueChaned += new EventHandler(EQValueChanged);
            NudQValue.lmValueChaned += new EventHandler(EQValueChanged);
            NudSValue.lmValueChaned += new EventHandler(EQValueChanged);
        }

        private void RemoveEvnet()
        {
            NudGain.lmValueChaned -= new EventHandler(EQValueChanged);
            SliderGain.ValueChanged -= new EventHandler<EventArgs>(EQValueChanged);
            NudFreq.lmValueChaned -= new EventHandler(EQValueChanged);
            NudQValue.lmValueChaned -= new EventHandler(EQValueChanged);
            NudSValue.lmValueChaned -= new EventHandler(EQValueChanged);
        }

        /// <summary>
        /// Gain can change from the box or the slider. Whichever one changed is copied to the other
        /// with the receiving handler detached, so the copy cannot re-enter here. Changes from
        /// frequency, Q or S skip this mirroring. EQ is written only when ValueChanged has
        /// subscribers. With no subscribers the edits stay in the boxes, and EQ is updated on the
        /// next change that finds one.
        /// </summary>
        private void EQValueChanged(object sender, EventArgs e)
        {
            if (sender.Equals(SliderGain))
            {
                NudGain.lmValueChaned -= new EventHandler(EQValueChanged);
                NudGain.currIndex = SliderGain.currIndex;
                NudGain.lmValueChaned += new EventHandler(EQValueChanged);
            }
            else
                if (sender.Equals(NudGain))
                {
                    SliderGain.ValueChanged -= new EventHandler<EventArgs>(EQValueChanged);
                    SliderGain.currIndex = NudGain.currIndex;
                    SliderGain.ValueChanged += new EventHandler<EventArgs>(EQValueChanged);
                }

            if (ValueChanged != null)
            {
                EQ.freqIndex = NudFreq.currIndex;
                EQ.gainIndex = NudGain.currIndex;
                EQ.QIndex = NudQValue.currIndex;
                EQ.SIndex = NudSValue.currIndex;

                ValueChanged(this, new EQChangedEventArgs(EQ));
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// The getter reads the frequency box. The setter passes the value through ConstrainValue
        /// with 0 and maxFreqIndex as bounds, then stores it. EQ is not touched; EQValueChanged
        /// copies it later.
        /// </summary>
        public short freqIndex
        {
            get
            {
                return NudFreq.currIndex;
            }
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxFreqIndex);
                NudFreq.currIndex = value;
            }
        }

        /// <summary>
        /// Sets the box and the slider together so the two gain views agree, using the same 0 to
        /// maxGainIndex bounds for both.
        /// </summary>
        public short gainIndex
        {
            get
            {
                return NudGain.currIndex;
            }
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxGainIndex);
                NudGain.currIndex = value;
                SliderGain.currIndex = value;
            }
        }

        /// <summary>
        /// Writes the Q box regardless of band type. currQIndex chooses between Q and S by the
        /// band's type.
        /// </summary>
        public short QIndex
        {
            get
            {
                return NudQValue.currIndex;
            }
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxQValueIndex);
                NudQValue.currIndex = value;
            }
        }

        public short SIndex
        {
            get
            {
                return NudSValue.currIndex;
            }
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxSValueIndex);
                NudSValue.currIndex = value;
            }
        }

        /// <summary>
        /// Routes to the Q box for Peaking bands and to the S box otherwise. With no band bound,
        /// the getter returns 0 and the setter does nothing. The bound applied depends on the same
        /// choice: maxQValueIndex for Peaking, maxSValueIndex otherwise.
        /// </summary>
        public short currQIndex
        {
            get
            {
                if (EQ != null)
                {
                    if (EQ.type == lmEQ.lmEQType.Peaking)
                    {
                        return NudQValue.currIndex;
                    }
                    else
                        return NudSValue.currIndex;
                }
                else
                    return 0;
            }
            set
            {
                if (EQ != null)
                {
                    if (EQ.type != lmEQ.lmEQType.Peaking)
                    {
                        value = norviNo.norviNo.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxSValueIndex);
                        NudSValue.currIndex = value;
                    }
                    else
                    {
                        value = norviNo.norviNo.ConstrainValue(value, 0, lmEQ.lmEQBaseData.maxQValueIndex);
                        NudQValue.currIndex = value;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Left and Right are always consumed, even at the ends of the range. For example, at index
        /// 5, Right moves to 6, stores 6 in EQ.freqIndex and raises ValueChanged; at maxFreqIndex,
        /// Right does nothing. The step happens only when a ValueChanged handler is registered.
        /// Other keys go to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Left)
            {
                if (NudFreq.currIndex > 0)
                {
                    if (ValueChanged != null)
                    {
                        --NudFreq.currIndex;
                        EQ.freqIndex = NudFreq.currIndex;
                        ValueChanged(this, new EQChangedEventArgs(EQ));
                    }
                }

                return true;
            }
            else
                if (keyData == Keys.Right)
                {
                    if (NudFreq.currIndex < lmEQ.lmEQBaseData.maxFreqIndex)
                    {
                        if (ValueChanged != null)
                        {
                            ++NudFreq.currIndex;
                            EQ.freqIndex = NudFreq.currIndex;
                            ValueChanged(this, new EQChangedEventArgs(EQ));
                        }
                    }

                    return true;
                }
            
                return base.ProcessCmdKey(ref msg, keyData);

        }

        /// <summary>
        /// The getter returns the label's Visible value, which WinForms reports as false while the
        /// panel itself is hidden, even if it was set to true.
        /// </summary>
        [Description("是否显示索引标签"), DefaultValue(true), Browsable(true)]
        public bool ShowIndexLabel
        {
            get
            {
                return labelIndex.Visible;
            }
            set
            {
                labelIndex.Visible = value;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer component container, then lets the base class release the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
