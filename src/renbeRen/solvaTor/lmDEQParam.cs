/*
 * A composite DEQ editor that wires four lmDEQSlider subclasses, a dynamic-mode selector, three
 * preset buttons and an EQ pass button into two outgoing notifications. Slider and mode changes
 * become one DEQValueChanged call carrying deqIndex, a parameter tag and a short value, and
 * pass-button toggles raise EQPassChanged. The preset buttons only write the attack level slider,
 * so their effect reaches listeners through the same slider path. Handlers are attached in Init,
 * which must run after InitializeComponent because it uses the controls that method creates.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

using norviNo;
using renleTec;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;


namespace renbeRen.solvaTor
{
    /// <summary>
    /// DEQ控制组件
    /// </summary>
    public partial class lmDEQParam : UserControl
    {
        #region -----字段和属性-----

        /// <summary>
        /// These are the preset attack levels written to lmDEQAL1.currValue in Below mode. They
        /// fold to -27, -24 and -21, all inside the slider's -36..14 range.
        /// </summary>
        public const int belowAT1 = -36+36-27;
        public const int belowAT2 = -36+36-24;
        public const int belowAT3 = -36 + 36 - 21;

        /// <summary>
        /// These are the Above-mode presets, which fold to -29, -26 and -23.
        /// </summary>
        public const int aboveAT1 = -36 + 7;
        public const int aboveAT2 = -36 + 10;
        public const int aboveAT3 = -36 + 13;

        /// <summary>
        /// It is passed unchanged as the first argument of every lmDEQEventArgs this control
        /// raises, and stays -1 until the owner assigns it.
        /// </summary>
        public int deqIndex = -1;        
        
        /// <summary>
        /// This is a private delegate field, so outside code can only subscribe through
        /// RegisterDEQValueChangedHandler and RemoveDEQValueChangedHandler.
        /// </summary>
        EventHandler DEQValueChanged;//参数修改 

        /// <summary>
        /// It is raised here only by the isPass setter, and only when the checked state actually
        /// changes.
        /// </summary>
        public EventHandler EQPassChanged;        
        #endregion

        public lmDEQParam()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            lmEQParamLabel1.isShowDEQWorkMode = true;

            button1.Click += new EventHandler(button_Click);
            button2.Click += new EventHandler(button_Click);
            button3.Click += new EventHandler(button_Click);

            // Each click goes through isPass, which is the path that raises EQPassChanged.
            btnEQPass.Click += new EventHandler(btnEQPass_Click);

            RegisterValueChangedHandler();

            // Dynamic mode changes bypass the slider path and reach DEQValueChanged through
            // DMChanged.
            lmDModeSelect.RegisterDMChangedHandler(DMChanged);
        }

        private void btnEQPass_Click(object sender, EventArgs e)
        {
            isPass = !isPass;
         }

        private void DMChanged(object sender, EventArgs e)
        {
            // The mode enum is cast to short so it fits the same event-args shape as the slider
            // indices.
            if (DEQValueChanged != null)
                DEQValueChanged(this, new lmDEQEventArgs(deqIndex, lmComm.lmCommProtocol.lmDEQParam.dm, (short)lmDModeSelect.dMode));
        }

        public renleTec.lmDEQControlMode controlMode
        {
            get { return lmDEQWorkModeSelect.controlMode; }
            set
            {
                lmDEQWorkModeSelect.controlMode = value;
            }
        }

        /// <summary>
        /// 注册DEQ值改变时的事件
        /// </summary>
        /// <param name="handler">事件处理函数</param>
        public void RegisterDEQValueChangedHandler(EventHandler handler)
        {
            this.DEQValueChanged += handler;
        }

        /// <summary>
        /// 清除DEQ值改变时的事件
        /// </summary>
        /// <param name="handler">事件处理函数</param>
        public void RemoveDEQValueChangedHandler(EventHandler handler)
        {
            this.DEQValueChanged -=handler;
        }
        
        private void button_Click(object sender, EventArgs e)
        {                   
            Button btn = sender as Button;
            // The mode is read at click time. In any mode other than Below or Above, the buttons
            // leave the slider untouched.
            renleTec.lmDEQControlMode mode = lmDEQWorkModeSelect.controlMode;
            if (object.Equals(btn, this.button1))
            {
                if (mode == lmDEQControlMode.Below)
                {
                  // Writing currValue moves the slider. The resulting change reaches
                  // SliderValueChanged and is reported as index 9, which is -27 minus -36.
                  lmDEQAL1 .currValue =  belowAT1;
                }
                else if (mode == lmDEQControlMode.Above)
                {
                    lmDEQAL1.currValue = aboveAT1;
                }
            }
            else if (object.Equals(btn, this.button2))
            {
                if (mode == lmDEQControlMode.Below)
                {
                    lmDEQAL1.currValue = belowAT2;
                }
                else if (mode == lmDEQControlMode.Above)
                {
                    lmDEQAL1.currValue = aboveAT2;
                }
            }
            else if (object.Equals(btn, this.button3))
            {
                if (mode == lmDEQControlMode.Below)
                {
                    lmDEQAL1.currValue = belowAT3;
                }
                else if (mode == lmDEQControlMode.Above)
                {
                    lmDEQAL1.currValue = aboveAT3;
                }
            }
        }

        /// <summary>
        /// This enables or disables only the inner panel holding the sliders, preset buttons and
        /// mode selector. The EQ side and the pass button stay active.
        /// </summary>
        public bool isOpen { get { return panel.Enabled; } set { panel.Enabled = value; } }

        private void RegisterValueChangedHandler()
        {
            lmDEQAL1.RegisterValueChanged(SliderValueChanged );
            lmDEQAT1.RegisterValueChanged(SliderValueChanged );
            lmDEQRT1.RegisterValueChanged(SliderValueChanged );
            lmDEQDR1.RegisterValueChanged(SliderValueChanged );
        }

        public void SliderValueChanged(object sender, EventArgs e)
        {
            
            // Dispatch is by sender identity. This works because each slider subclass raises its
            // event with itself as sender, not with the inner lmHSlider. A sender matching none of
            // the four is ignored.
            if (object.Equals(lmDEQAL1, sender))
            {
                // It sends currIndex, not currValue, so an attack level of -24 goes out as 12.
                if (DEQValueChanged != null)
                    DEQValueChanged(this, new lmDEQEventArgs(deqIndex, lmComm.lmCommProtocol.lmDEQParam.al, lmDEQAL1.currIndex));
            }
            else
                if (object.Equals(lmDEQAT1, sender))
                {
                    if (DEQValueChanged != null)
                        DEQValueChanged(this, new lmDEQEventArgs(deqIndex, lmComm.lmCommProtocol.lmDEQParam.at, lmDEQAT1.currIndex));
                }
                else
                    if (object.Equals(lmDEQRT1, sender))
                    {
                        if (DEQValueChanged != null)
                            DEQValueChanged(this, new lmDEQEventArgs(deqIndex, lmComm.lmCommProtocol.lmDEQParam.rt, lmDEQRT1.currIndex));
                    }
                    else
                        if (object.Equals(lmDEQDR1, sender))
                        {
                            if (DEQValueChanged != null)
                                DEQValueChanged(this, new lmDEQEventArgs(deqIndex, lmComm.lmCommProtocol.lmDEQParam.dr, lmDEQDR1.currIndex));
                        }                        
        }


        /// <summary>
        /// This setter-only override discards the assigned value. Any assignment through
        /// lmDEQParam, including the designer's FixedSingle, leaves the border at None.
        /// </summary>
        public new BorderStyle BorderStyle { set { base.BorderStyle = BorderStyle.None; } }

        //
        // Summary:
        //     为EQ直通状态改变时注册
        //
        // Parameters:
        //   handler:
        public void RegisterEQPassChangedHandler(EventHandler handler)
        {
            EQPassChanged += handler;
        }
        //
        // Summary:
        //     为EQ直通状态改变时移除注册
        //
        // Parameters:
        //   handler:
        public void RemoveEQPassChangedHandler(EventHandler handler)
        {
            EQPassChanged -= handler;
        }

        /// <summary>
        /// It updates the pass button without raising EQPassChanged, which suits syncing from
        /// outside state. isPass is the notifying variant.
        /// </summary>
        public bool currEQIsPass
        {
            get
            {
                return btnEQPass.Checked;
            }
            set
            {
                if (btnEQPass.Checked != value)
                {
                    btnEQPass.Checked = value;
                }
            }
        }

        public bool isPass 
        {
            get
            {
                return btnEQPass.Checked;
            }
            set
            {
                // The equality check means setting the same value twice raises nothing.
                if (btnEQPass.Checked != value)
                {
                    btnEQPass.Checked = value;
                    if (EQPassChanged != null)
                        EQPassChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// It shows the pressed image for whichever preset button was hit. MouseUp and MouseLeave
        /// below restore the normal image, so a press dragged off the button does not stay drawn as
        /// pressed.
        /// </summary>
        void button_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = sender as Button;
            if (object.Equals(btn, this.button1))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive775V_pressed_back;
            }
            else if (object.Equals(btn, this.button2))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive1V_pressed_back;
            }
            else if (object.Equals(btn, this.button3))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive14V_pressed_back;
            } 
        }

        void button_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (object.Equals(btn, this.button1))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive775V_back;
            }
            else if (object.Equals(btn, this.button2))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive1V_back;
            }
            else if (object.Equals(btn, this.button3))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive14V_back;
            } 
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = sender as Button;
            if (object.Equals(btn, this.button1))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive775V_back;
            }
            else if (object.Equals(btn, this.button2))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive1V_back;
            }
            else if (object.Equals(btn, this.button3))
            {
                btn.BackgroundImage = global::renbeRen.Properties.Resources.sensitive14V_back;
            } 
        }
    }
}
