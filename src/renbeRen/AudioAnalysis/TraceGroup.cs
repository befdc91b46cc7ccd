/*
 * A WinForms user control for one reference-trace group, made of a show/hide switch and four
 * signal buttons for trace slots 0 to 3. Clicks on the child controls become callbacks: toggling
 * the switch, or activating a slot, reports the group and whether it is shown through
 * GroupShowChangedHandler, and checking a slot reports its index through
 * GroupCurrIndexChangedHandler. UpdateGroupTraceUI loads a TraceGroupBase into the control and
 * keeps it for the hover tooltips. Setting isActive to true clears isActive on every other
 * TraceGroup under the same parent, and the active control draws a green underline.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using renbeRen.solvaTor;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Lays out the switch at the left and the four slot buttons in a row to its right, with the
    /// order of the slots fixing the indexes reported to listeners.
    /// </summary>
    public class TraceGroup : UserControl
    {
        /// <summary>
        /// Group identity copied into both kinds of event arguments; it is set only through the
        /// group property, which also picks the switch images.
        /// </summary>
        private RefTraceGroupNum _group;
        /// <summary>
        /// Read by DrawBackground and changed only through the isActive setter.
        /// </summary>
        private bool _isActive;

        /// <summary>
        /// Stays null until UpdateGroupTraceUI runs, and no tooltip is shown while it is null.
        /// </summary>
        private TraceGroupBase trace_group;

        /// <summary>
        /// Public delegate fields rather than events, so each raise site checks them for null
        /// before invoking.
        /// </summary>
        public EventHandler GroupShowChangedHandler;
        public EventHandler GroupCurrIndexChangedHandler; 

        private System.ComponentModel.IContainer components = null;
        private RdoSignal rdoTrace0;
        private RdoSignal rdoTrace1;
        private RdoSignal rdoTrace2;
        private RdoSignal rdoTrace3;
        private ChkBox chkBoxSwitch;

        public TraceGroup()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Init attaches handlers to child controls
            // that are null until then.
            Init();
        }

        ToolTip toolTip = new ToolTip();

        private Pen active_pen = new Pen(Color.FromArgb(51, 255, 64), 2);

        private void Init()
        {
            // SupportsTransparentBackColor must be set before BackColor becomes Transparent,
            // because WinForms rejects a transparent back colour on a control without that style.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;

        
            chkBoxSwitch.CheckedChanged += new EventHandler<EventArgs>(chkBoxSwitch_CheckedChanged);

            rdoTrace0.CheckedChanged += new EventHandler<EventArgs>(rdoTrace_CheckedChanged);
            rdoTrace1.CheckedChanged += new EventHandler<EventArgs>(rdoTrace_CheckedChanged);
            rdoTrace2.CheckedChanged += new EventHandler<EventArgs>(rdoTrace_CheckedChanged);
            rdoTrace3.CheckedChanged += new EventHandler<EventArgs>(rdoTrace_CheckedChanged);


            // Activating any slot goes through Group_Actived, which also switches the group on.
            rdoTrace0.Actived += new EventHandler(Group_Actived);
            rdoTrace1.Actived += new EventHandler(Group_Actived);
            rdoTrace2.Actived += new EventHandler(Group_Actived);
            rdoTrace3.Actived += new EventHandler(Group_Actived);

            rdoTrace0.MouseHover += new EventHandler(MouseHoveTrace);
            rdoTrace1.MouseHover += new EventHandler(MouseHoveTrace);
            rdoTrace2.MouseHover += new EventHandler(MouseHoveTrace);
            rdoTrace3.MouseHover += new EventHandler(MouseHoveTrace);

            rdoTrace0.MouseLeave += new EventHandler(MouseLeaveTrace);
            rdoTrace1.MouseLeave += new EventHandler(MouseLeaveTrace);
            rdoTrace2.MouseLeave += new EventHandler(MouseLeaveTrace);
            rdoTrace3.MouseLeave += new EventHandler(MouseLeaveTrace);

            toolTip.ToolTipIcon = ToolTipIcon.Info;
        }

        private void chkBoxSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (GroupShowChangedHandler != null)
            {
                GroupShowChangedHandler(this, new ShowChangedEventArgs(_group, chkBoxSwitch.Checked));
            }
        }

        /// <summary>
        /// Calls Check on the switch before raising the event, so the Checked value sent out
        /// reflects that call. Nothing happens while no listener is attached.
        /// </summary>
        private void Group_Actived(object sender, EventArgs e)
        {
            if (GroupShowChangedHandler != null)
            {
                chkBoxSwitch.Check();
                GroupShowChangedHandler(this, new ShowChangedEventArgs(_group, chkBoxSwitch.Checked));
            }
        }

        private void MouseHoveTrace(object sender, EventArgs e)
        {
            // Works out the slot index from which button sent the event, and falls back to 0 if
            // none of the four matches.
            RdoSignal rdo_trace = sender as RdoSignal;
            int index = 0;
            if (rdo_trace.Equals(rdoTrace0))
            {
                index = 0;
            }
            else if (rdo_trace.Equals(rdoTrace1))
            {
                index = 1;
            }
            else if (rdo_trace.Equals(rdoTrace2))
            {
                index = 2;
            }
            else if (rdo_trace.Equals(rdoTrace3))
            {
                index = 3;
            }
            if (trace_group != null)
            {
                // The tooltip appears only for slots whose trace reports isValid, and the body
                // text comes from the trace's ToString.
                RefTraceInfoBase info = trace_group.GetTrace(index);

                if (info.isValid)
                {
                    // The title is read again on every hover, so it follows the language setting
                    // in force at that moment.
                    toolTip.ToolTipTitle = ToolTipTitle;
                    toolTip.Show(info.ToString(), rdo_trace);
                }
            }
        }

        /// <summary>
        /// Chooses the Chinese title when the configuration singleton reports isChinese and the
        /// English one otherwise.
        /// </summary>
        private string ToolTipTitle
        {
            get
            {
                if (renleTec.lmConfig.GetInstance().isChinese)
                {
                    return "参考曲线信息";
                }
                return "Reference Trace Information";
            }
        }

        private void MouseLeaveTrace(object sender, EventArgs e)
        {
            RdoSignal rdo_trace = sender as RdoSignal;
            toolTip.Hide(rdo_trace);
        }

        /// <summary>
        /// Runs on both checking and unchecking, but only the newly checked button raises
        /// GroupCurrIndexChangedHandler. Its index is always 0 to 3.
        /// </summary>
        private void rdoTrace_CheckedChanged(object sender, EventArgs e)
        {
            RdoSignal tmp = sender as RdoSignal;
            if (tmp.isChecked)
            {
                int index = 0;
                if (tmp.Equals(rdoTrace0))
                {
                    index = 0;
                }
                else if (tmp.Equals(rdoTrace1))
                {
                    index = 1;
                }
                else if (tmp.Equals(rdoTrace2))
                {
                    index = 2;
                }
                else if (tmp.Equals(rdoTrace3))
                {
                    index = 3;
                }
                if (GroupCurrIndexChangedHandler != null)
                {
                    GroupCurrIndexChangedHandler(this, new GroupCurrIndexChangedEventArgs(_group, index));
                }
            }
        }

        /// <summary>
        /// The setter picks the switch images for groups A to E, using the unchecked image for the
        /// disabled state too. Any other value keeps the previous images but still updates _group.
        /// Invalidate followed by Update repaints at once instead of waiting for the next paint
        /// cycle.
        /// </summary>
        public RefTraceGroupNum group
        {
            get
            {
                return _group;
            }
            set
            {
                RefTraceGroupNum group_number = value;
                switch (group_number)
                {
                    case RefTraceGroupNum.GroupA:
                        chkBoxSwitch.disabledBack = renbeRen.Properties.Resources.group_a_unchecked;
                        chkBoxSwitch.uncheckedBack = renbeRen.Properties.Resources.group_a_unchecked;
                        chkBoxSwitch.checkedBack = renbeRen.Properties.Resources.group_a_checked;
                        break;
                    case RefTraceGroupNum.GroupB:
                        chkBoxSwitch.disabledBack = renbeRen.Properties.Resources.group_b_unchecked;
                        chkBoxSwitch.uncheckedBack = renbeRen.Properties.Resources.group_b_unchecked;
                        chkBoxSwitch.checkedBack = renbeRen.Properties.Resources.group_b_checked;
                        break;
                    case RefTraceGroupNum.GroupC:
                        chkBoxSwitch.disabledBack = renbeRen.Properties.Resources.group_c_unchecked;
                        chkBoxSwitch.uncheckedBack = renbeRen.Properties.Resources.group_c_unchecked;
                        chkBoxSwitch.checkedBack = renbeRen.Properties.Resources.group_c_checked;
                        break;
                    case RefTraceGroupNum.GroupD:
                        chkBoxSwitch.disabledBack = renbeRen.Properties.Resources.group_d_unchecked;
                        chkBoxSwitch.uncheckedBack = renbeRen.Properties.Resources.group_d_unchecked;
                        chkBoxSwitch.checkedBack = renbeRen.Properties.Resources.group_d_checked;
                        break;
                    case RefTraceGroupNum.GroupE:
                        chkBoxSwitch.disabledBack = renbeRen.Properties.Resources.group_e_unchecked;
                        chkBoxSwitch.uncheckedBack = renbeRen.Properties.Resources.group_e_unchecked;
                        chkBoxSwitch.checkedBack = renbeRen.Properties.Resources.group_e_checked;
                        break;
                }

                _group = value;
                chkBoxSwitch.Invalidate();
                chkBoxSwitch.Update();
            }
        }

        /// <summary>
        /// Reads the switch state directly. The setter goes through UpdateCheck rather than Check.
        /// </summary>
        public bool isShowGroup
        {
            get
            {
                return chkBoxSwitch.Checked;
            }
            set
            {
                chkBoxSwitch.UpdateCheck(value);
            }
        }

        /// <summary>
        /// The base paint runs first, so the active underline is drawn over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            DrawBackground(e.Graphics);
        }

        private void DrawBackground(Graphics g)
        {
            if (_isActive)
            {
                // With the 2-pixel pen the line sits on the bottom edge. For the default 153×36
                // size it runs from (0,34) to (152,34).
                Point p1 = new Point(0, this.Height-2);
                Point p2 = new Point(this.Width - 1, p1.Y);

                g.DrawLine(active_pen, p1, p2);
            }
        }

        public bool isActive
        {
            get { return _isActive; }
            set
            {
                // Sibling groups are deactivated before this control's own state changes.
                if (value)
                {
                    UnactiveOtherGroup();
                }
                bool isActivePre = _isActive;
                _isActive = value;

                // Repaints only when the value actually changes, so setting the same value twice
                // causes no redraw.
                if (isActivePre != value)
                {
                    this.Invalidate();
                    this.Update();
                }
            }
        }

        /// <summary>
        /// Clears the flag on sibling TraceGroup controls. Setting false on them does not recurse,
        /// because only a true value calls back into this method.
        /// </summary>
        private void UnactiveOtherGroup()
        {
            Control parent = this.Parent;
            if (parent != null)
            {
                if (parent.HasChildren)
                {
                    
                    foreach (Control cc in parent.Controls)
                    {
                        if ((!cc.Equals(this)) &&
                            cc is TraceGroup)
                        {
                            TraceGroup otherGroup = cc as TraceGroup;
                            if (otherGroup.isActive)
                            {
                                otherGroup.isActive = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write-only. Values 0 to 3 check the matching slot, and any other value is ignored.
        /// </summary>
        public int currTraceIndex
        {
            set
            {
                int index = value;
                switch (index)
                {
                    case 0:
                        rdoTrace0.Check();
                        break;
                    case 1:
                        rdoTrace1.Check();
                        break;
                    case 2:
                        rdoTrace2.Check();
                        break;
                    case 3:
                        rdoTrace3.Check();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the group for tooltips, sets each slot's signal flag, selects currIndex, applies
        /// isShow and always leaves the control inactive. Only the first four entries of traces
        /// have a button, and later ones are ignored by UpdateTraceIsValid.
        /// </summary>
        public void UpdateGroupTraceUI(TraceGroupBase group)
        {
            trace_group = group;
            for (int i = 0; i < group.traces.Length; i++)
            {
                UpdateTraceIsValid(i, group.traces[i].isValid);
            }
            currTraceIndex = group.currIndex;
            isShowGroup = group.isShow;
            isActive = false;
        }

        /// <summary>
        /// Sets the signal flag on the first checked slot, tested in order 0 to 3. If no slot is
        /// checked, nothing changes.
        /// </summary>
        public void UpdateCurrTrace(bool isValid)
        {
            if (rdoTrace0.Checked)
            {
                rdoTrace0.isSignal = isValid;
                return;
            }
            if (rdoTrace1.Checked)
            {
                rdoTrace1.isSignal = isValid;
                return;
            }
            if (rdoTrace2.Checked)
            {
                rdoTrace2.isSignal = isValid;
                return;
            }
            if (rdoTrace3.Checked)
            {
                rdoTrace3.isSignal = isValid;
                return;
            }
        }

        /// <summary>
        /// Indexes outside 0 to 3 fall through the switch without effect.
        /// </summary>
        private void UpdateTraceIsValid(int index, bool isValid)
        {
            int i = index;
            switch (i)
            {
                case 0:
                    rdoTrace0.isSignal = isValid;
                    break;
                case 1:
                    rdoTrace1.isSignal = isValid;
                    break;
                case 2:
                    rdoTrace2.isSignal = isValid;
                    break;
                case 3:
                    rdoTrace3.isSignal = isValid;
                    break;
            }
        }

        /// <summary>
        /// The tooltip and pen come from field initializers and are not in components, so they are
        /// disposed here explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                toolTip.Dispose();
                active_pen.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a 48×32 switch at the origin and four 24×24 slot buttons at y
        /// 4, 26 pixels apart from x 50 to 128, inside a 153×36 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkBoxSwitch = new ChkBox();
            this.rdoTrace3 = new RdoSignal();
            this.rdoTrace2 = new RdoSignal();
            this.rdoTrace1 = new RdoSignal();
            this.rdoTrace0 = new RdoSignal();
            this.SuspendLayout();
            // 
            // chkBoxSwitch
            // 
            this.chkBoxSwitch.autoCheck = true;
            this.chkBoxSwitch.BackColor = Color.Transparent;
            this.chkBoxSwitch.Checked = false;
            this.chkBoxSwitch.checkedBack = null;
            this.chkBoxSwitch.CornerRadius = 5;
            this.chkBoxSwitch.disabledBack = null;
            this.chkBoxSwitch.IgnoreDisabled = false;
            this.chkBoxSwitch.Location = new Point(0, 0);
            this.chkBoxSwitch.Margin = new Padding(48, 24, 48, 24);
            this.chkBoxSwitch.Name = "chkBoxSwitch";
            this.chkBoxSwitch.Size = new Size(48, 32);
            this.chkBoxSwitch.TabIndex = 17;
            this.chkBoxSwitch.textAlign = TextAlign.Middle;
            this.chkBoxSwitch.uncheckedBack = null;
            // 
            // rdoTrace3
            // 
            this.rdoTrace3.BackColor = Color.Transparent;
            this.rdoTrace3.Checked = false;
            this.rdoTrace3.CornerRadius = 5;
            this.rdoTrace3.isChecked = false;
            this.rdoTrace3.isSignal = false;
            this.rdoTrace3.Location = new Point(128, 4);
            this.rdoTrace3.Margin = new Padding(48, 24, 48, 24);
            this.rdoTrace3.Name = "rdoTrace3";
            this.rdoTrace3.nosignal_checked = renbeRen.Properties.Resources.nosignal_checked;
            this.rdoTrace3.nosignal_unchecked = renbeRen.Properties.Resources.nosignal_unchecked;
            this.rdoTrace3.signal_checked = renbeRen.Properties.Resources.signal_checked;
            this.rdoTrace3.signal_unchecked = renbeRen.Properties.Resources.signal_unchecked;
            this.rdoTrace3.Size = new Size(24, 24);
            this.rdoTrace3.TabIndex = 16;
            this.rdoTrace3.Text = "rdoSignal1";
            // 
            // rdoTrace2
            // 
            this.rdoTrace2.BackColor = Color.Transparent;
            this.rdoTrace2.Checked = false;
            this.rdoTrace2.CornerRadius = 5;
            this.rdoTrace2.isChecked = false;
            this.rdoTrace2.isSignal = false;
            this.rdoTrace2.Location = new Point(102, 4);
            this.rdoTrace2.Margin = new Padding(48, 24, 48, 24);
            this.rdoTrace2.Name = "rdoTrace2";
            this.rdoTrace2.nosignal_checked = renbeRen.Properties.Resources.nosignal_checked;
            this.rdoTrace2.nosignal_unchecked = renbeRen.Properties.Resources.nosignal_unchecked;
            this.rdoTrace2.signal_checked = renbeRen.Properties.Resources.signal_checked;
            this.rdoTrace2.signal_unchecked = renbeRen.Properties.Resources.signal_unchecked;
            this.rdoTrace2.Size = new Size(24, 24);
            this.rdoTrace2.TabIndex = 16;
            this.rdoTrace2.Text = "rdoSignal1";
            // 
            // rdoTrace1
            // 
            this.rdoTrace1.BackColor = Color.Transparent;
            this.rdoTrace1.Checked = false;
            this.rdoTrace1.CornerRadius = 5;
            this.rdoTrace1.isChecked = false;
            this.rdoTrace1.isSignal = false;
            this.rdoTrace1.Location = new Point(76, 4);
            this.rdoTrace1.Margin = new Padding(48, 24, 48, 24);
            this.rdoTrace1.Name = "rdoTrace1";
            this.rdoTrace1.nosignal_checked = renbeRen.Properties.Resources.nosignal_checked;
            this.rdoTrace1.nosignal_unchecked = renbeRen.Properties.Resources.nosignal_unchecked;
            this.rdoTrace1.signal_checked = renbeRen.Properties.Resources.signal_checked;
            this.rdoTrace1.signal_unchecked = renbeRen.Properties.Resources.signal_unchecked;
            this.rdoTrace1.Size = new Size(24, 24);
            this.rdoTrace1.TabIndex = 16;
            this.rdoTrace1.Text = "rdoSignal1";
            // 
            // rdoTrace0
            // 
            this.rdoTrace0.BackColor = Color.Transparent;
            this.rdoTrace0.Checked = false;
            this.rdoTrace0.CornerRadius = 5;
            this.rdoTrace0.isChecked = false;
            this.rdoTrace0.isSignal = false;
            this.rdoTrace0.Location = new Point(50, 4);
            this.rdoTrace0.Margin = new Padding(0);
            this.rdoTrace0.Name = "rdoTrace0";
            this.rdoTrace0.nosignal_checked = renbeRen.Properties.Resources.nosignal_checked;
            this.rdoTrace0.nosignal_unchecked = renbeRen.Properties.Resources.nosignal_unchecked;
            this.rdoTrace0.signal_checked = renbeRen.Properties.Resources.signal_checked;
            this.rdoTrace0.signal_unchecked = renbeRen.Properties.Resources.signal_unchecked;
            this.rdoTrace0.Size = new Size(24, 24);
            this.rdoTrace0.TabIndex = 16;
            this.rdoTrace0.Text = "rdoSignal1";
            // 
            // TraceGroup
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.chkBoxSwitch);
            this.Controls.Add(this.rdoTrace3);
            this.Controls.Add(this.rdoTrace2);
            this.Controls.Add(this.rdoTrace1);
            this.Controls.Add(this.rdoTrace0);
            this.Margin = new Padding(48, 24, 48, 24);
            this.Name = "TraceGroup";
            this.Size = new Size(153, 36);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Payload for GroupShowChangedHandler: the group and the switch state at the time it was
    /// raised.
    /// </summary>
    public class ShowChangedEventArgs : EventArgs
    {
        public RefTraceGroupNum _gn;
        public bool _isShow;
        public ShowChangedEventArgs(RefTraceGroupNum gn, bool isShow)
        {
            _gn = gn;
            _isShow = isShow;
        }
    }

    /// <summary>
    /// Payload for GroupCurrIndexChangedHandler. _currIndex is always the checked slot, 0 to 3.
    /// </summary>
    public class GroupCurrIndexChangedEventArgs : EventArgs
    {
        public RefTraceGroupNum _gn;
        public int _currIndex;
        public GroupCurrIndexChangedEventArgs(RefTraceGroupNum gn, int currIndex)
        {
            _gn = gn;
            _currIndex = currIndex;
        }
    }
}
