/*
 * Base form for EQ editors that keeps a band array (EQs), matching parameter controls (EQParams)
 * and an optional graphical EQ panel in step, and sends each change to the device through the comm
 * service. EQs, EQParams, EQNum and _currModuleIndex are left to derived classes, with InitEQs,
 * InitEQOption and InitUIFormData as empty hooks. Edits from the panel and from a parameter
 * control both end in UpdateEQ. The selected band is kept in _activeEQIndex, where -1 means none.
 */
using System;
using System.Windows.Forms;
using norviNo;
using renbeRen.solvaTor;
using lmEQ;

namespace renbeRen.solvaTor
{
    public partial class lmFormBase : Form
    {
        public lmEQPanel EQPanel;
        public lmEQ.lmEQ[] EQs;
        public lmEQParam[] EQParams;
        private int _activeEQIndex = -1;
        public int _activeFilterIndex = -1;
        /// <summary>
        /// Bounds every loop and index check, so EQs and EQParams need at least this many entries.
        /// </summary>
        private int EQCount;
        private bool _isActive;

        protected lmComm.lmCommService commSvc = lmComm.lmCommService.GetInstance();

        public lmFormBase()
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
        }
        public lmFormBase(lmEQPanel panel)
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            EQPanel = panel;
        }

        /// <summary>
        /// Setup is skipped when the bands already exist, but InitUIFormData runs on every Load.
        /// </summary>
        private void lmFormBase_Load(object sender, EventArgs e)
        {
            if (EQs == null)
                Init();
            InitUIFormData();
        }

        public bool isActive
        {
            set { this._isActive = value; }
            get { return this._isActive; }
        }
        public virtual void InitUIFormData()
        {

        }

        /// <summary>
        /// The order matters: the parameter controls and the panel bind to EQs, so the bands have
        /// to exist first.
        /// </summary>
        protected void Init(lmEQPanel panel)
        {
            InitEQs();
            InitEQParams();
            BandingPanel(panel);
            InitEQOption();
        }

        protected void Init()
        {
            InitEQs();
            InitEQParams();
            BandingPanel();
            InitEQOption();
        }

        public virtual void BandingPanel(lmEQPanel panel)
        {
            EQPanel = panel;
            EQPanel.BindingEQs(EQs, false);
            EQPanel.RegisterEQPointChangeEventHandler(new EventHandler(EQPointChanged));
        }

        public virtual void BandingPanel()
        {
            if (EQPanel != null)
            {
                EQPanel.BindingEQs(EQs, false);
                EQPanel.RegisterEQPointChangeEventHandler(new EventHandler(EQPointChanged));
            }
        }

        public int EQNum
        {
            set { EQCount = value; }
            get { return EQCount; }
        }

        protected virtual void InitEQs()
        {
        }

        /// <summary>
        /// Each handler is removed before it is added, so running this again, as ReInitEQParams
        /// does, leaves one subscription per control. Removing with a new delegate works because
        /// delegates compare by target and method.
        /// </summary>
        protected virtual void InitEQParams()
        {
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i].RemoveFocusChanged(new EventHandler(EQGotFocus));
                EQParams[i].RemoveValueChanged(new EventHandler(EQValueChanged));
                EQParams[i].BindingEQ(EQs[i]);
                EQParams[i].RegisterValueChanged(new EventHandler(EQValueChanged));
                EQParams[i].RegisterFocusChanged(new EventHandler(EQGotFocus));
            }
        }

        protected void ReInitEQParams()
        {
            for (int i = 0; i < EQNum; i++)
            {
                EQParams[i].RemoveFocusChanged(new EventHandler(EQGotFocus));
                EQParams[i].RemoveValueChanged(new EventHandler(EQValueChanged));
                EQParams[i].BindingEQ(EQs[i]);
                EQParams[i].RegisterValueChanged(new EventHandler(EQValueChanged));
                EQParams[i].RegisterFocusChanged(new EventHandler(EQGotFocus));
            }
        }

        /// <summary>
        /// A null band clears the selection. For a valid index, the matching control is activated
        /// and takes the band's frequency, gain and Q while EQValueChanged is detached, so these
        /// assignments cannot call back into it. The band is then sent to the device.
        /// </summary>
        protected virtual void EQPointChanged(object sender, EventArgs e)
        {
            EQChangedEventArgs ev = e as EQChangedEventArgs;
            lmEQ.lmEQ EQ = ev.EQ;
            if (EQ == null)
            {
                this.activeEQIndex = -1;
                return;
            }

            if( EQ.index >= 0 && EQ.index <  EQNum)
            {
                ActiveEQParam(EQ.index, ev.Valuetype);
                EQParams[EQ.index].RemoveValueChanged(new EventHandler(EQValueChanged));
                EQParams[EQ.index].freqIndex = EQ.freqIndex;
                EQParams[EQ.index].gainIndex = EQ.gainIndex;
                EQParams[EQ.index].currQIndex = EQ.currQValueIndex;
                EQParams[EQ.index].RegisterValueChanged(new EventHandler(EQValueChanged));
                UpdateEQ(EQ);
            }
        }

        /// <summary>
        /// The target module is _currModuleIndex, which stays -1 unless a derived class sets it.
        /// </summary>
        protected virtual void UpdateEQ(lmEQ.lmEQ eq)
        {
            commSvc.UpdateModuleEQ(this.currModuleIndex, eq);
        }

        public int currModuleIndex
        {
            get { return _currModuleIndex; }
        }

        /// <summary>
        /// Edits from a parameter control flow the other way: the panel redraws the band, and then
        /// the band is sent to the device.
        /// </summary>
        protected virtual void EQValueChanged(object sender, EventArgs e)
        {
            EQChangedEventArgs ev = e as EQChangedEventArgs;
            if (ev.EQ.index >= 0 && ev.EQ.index < EQNum)
            {
                if (this.EQPanel != null)
                    this.EQPanel.UpdateEQ(ev.EQ);
                UpdateEQ(ev.EQ);
            }
        }

        protected virtual void InitEQOption()
        {

        }

        /// <summary>
        /// Marks one control active and the rest inactive. The focus handler is detached around
        /// ActiveEQ so that any focus event does not re-enter EQGotFocus. The index is stored
        /// directly, so the panel's selection is left as it is.
        /// </summary>
        public void ActiveEQParam(int index)
        {
            if (EQParams != null)
            {
                if (index < EQNum)
                {
                    for (int i = 0; i < EQNum; i++)
                    {
                        if (i == index)
                        {
                            EQParams[i].RemoveFocusChanged(new EventHandler(EQGotFocus));
                            EQParams[i].ActiveEQ();
                            EQParams[i].active = true;
                            EQParams[i].RegisterFocusChanged(new EventHandler(EQGotFocus));
                        }
                        else
                            EQParams[i].active = false;
                    }
                    this._activeEQIndex = index;
                }
            }
        }

        public void ActiveEQParam(int index, EQValueType eqValueType)
        {
            if (EQParams != null)
            {
                if (index < EQNum)
                {
                    for (int i = 0; i < EQNum; i++)
                    {
                        if (i == index)
                        {
                            EQParams[i].RemoveFocusChanged(new EventHandler(EQGotFocus));
                            EQParams[i].ActiveEQ(eqValueType);
                            EQParams[i].active = true;
                            EQParams[i].RegisterFocusChanged(new EventHandler(EQGotFocus));
                        }
                        else
                            EQParams[i].active = false;
                    }
                    this._activeEQIndex = index;
                }
            }
        }

        /// <summary>
        /// Only the active flags change here. A negative index marks every control inactive.
        /// </summary>
        private void ActivateEQParam(int index)
        {
            if (EQParams != null)
            {
                if (index < EQNum)
                {
                    for (int i = 0; i < EQNum; i++)
                    {
                        if (i == index)
                            EQParams[i].active = true;
                        else
                            EQParams[i].active = false;
                    }
                }
            }
        }

        private void ActiveEQ(int index)
        {
            ActivateEQParam(index);
            
            if( this.EQPanel != null)
            {
                if(index >= 0 && index < EQNum)
                    this.EQPanel.ActiveEQ(index);
            }
        }

        /// <summary>
        /// Selecting through activeEQIndex also highlights the band on the panel.
        /// </summary>
        private void EQGotFocus(object sender, EventArgs e)
        {
            EQChangedEventArgs ev = (EQChangedEventArgs)e;
            if (ev.EQ.index >= 0 && ev.EQ.index < EQNum)
            {
                this.activeEQIndex = ev.EQ.index;
            }
        }

        /// <summary>
        /// For example, setting 2 with EQNum 7 activates control 2, selects band 2 on the panel and
        /// stores 2. Setting -1 deactivates all controls, leaves the panel as it is and stores -1.
        /// </summary>
        [System.ComponentModel.DefaultValue(-1)]
        public int activeEQIndex
        {
            set {
                this.ActiveEQ(value);
                this._activeEQIndex = value;
            }
            get { return this._activeEQIndex; }
        }

        [System.ComponentModel.DefaultValue(-1)]
        public int activeFilterIndex
        {
            set { this._activeFilterIndex = value; }
            get { return this._activeFilterIndex; }
        }

    protected int _currModuleIndex = -1;
    }
}
