/*
 * Image buttons that act as a radio group: checking one unchecks every other EQRdo with the same
 * parent control. The image shows checked, unchecked or disabled from the checked and enabled
 * flags, recomputed whenever either is set. A click on an unchecked button checks it and raises
 * CheckedChanged. The subclasses differ only in the EQRdoType they store before the shared setup
 * runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;


namespace renbeRen.solvaTor.Controls
{
    [ToolboxItem(true)]
    public class EQRdo : Button
    {
        private bool _checked = false;
        /// <summary>
        /// Public delegate field, invoked only from OnClick; setting Checked in code does not raise
        /// it.
        /// </summary>
        public EventHandler CheckedChanged;
        protected EQRdoType _rdoType;
        private System.ComponentModel.IContainer components;
        public EQRdo()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Called from the EQRdo constructor, so a subclass override runs during base construction;
        /// the overrides below only set _rdoType and then call this.
        /// </summary>
        protected virtual void Init()
        {
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            this.Checked = false;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                // The flag is set before siblings are cleared. Clearing passes false, which never
                // clears further, so there is no recursion back into this button.
                _checked = value;
                if (value)
                {
                    UnCheckOtherRadioButton();
                }

                if (this.Enabled)
                {
                    if (value == true)
                    {
                        this.BackgroundImage = CheckedImage;
                    }
                    else
                    {
                        this.BackgroundImage = UnCheckedImage;
                    }
                }
                else
                {
                    this.BackgroundImage = DisabledImage;
                }
            }
        }

        /// <summary>
        /// The group is the parent's direct children only; EQRdo controls in other containers, or
        /// nested deeper, are not affected. A button with no parent clears nothing.
        /// </summary>
        void UnCheckOtherRadioButton()
        {
            Control parent = this.Parent;
            if (null != parent && parent.HasChildren)
            {
                foreach (Control ctrl in parent.Controls)
                {
                    if (ctrl != this)
                    {
                        // Matches subclasses too, so EQManual, EQAuto, EQSing and EQDisco placed
                        // in one parent form a single group.
                        if (ctrl is EQRdo)
                        {
                            EQRdo rdo = ctrl as EQRdo;
                            rdo.Checked = false;
                        }
                    }
                }
            }
        }

        [DefaultValue(true)]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                if (base.Enabled)
                {
                    if (_checked == true)
                    {
                        this.BackgroundImage = CheckedImage;
                    }
                    else
                    {
                        this.BackgroundImage = UnCheckedImage;
                    }
                }
                else
                {
                    this.BackgroundImage = DisabledImage;
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Clicking a button that is already checked only runs the base click: it neither
            // unchecks it nor raises CheckedChanged.
            if (!Checked)
            {
                Checked = true;
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Hides object.GetType rather than overriding it: a subclass instance reports
        /// typeof(EQRdo) only when called through an EQRdo-typed reference. Through a Control
        /// reference, as in the language walker, the real type is still returned.
        /// </summary>
        public virtual new Type GetType()
        {
            return typeof(EQRdo);
        }

        protected EQRdoType Type
        {
            get { return _rdoType; }
            set { _rdoType = value; }
        }

        public Image UnCheckedImage
        {
            get { return Properties.Resources.eq_btn_normal_back; }
        }

        public Image CheckedImage
        {
            get { return Properties.Resources.eq_btn_pressed_back; }
        }

        public Image DisabledImage
        {
            get { return Properties.Resources.eq_btn_disabled_back; }
        }
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    [ToolboxItem(true)]
    public class EQManual : EQRdo
    {
        protected override void Init()
        {
            // Set before base.Init so the type is already in place while the shared setup runs.
            _rdoType = EQRdoType.EQManul;
            base.Init();
        }
    }

    [ToolboxItem(true)]
    public class EQAuto : EQRdo
    {
        protected override void Init()
        {
            _rdoType = EQRdoType.EQAuto;
            base.Init();
        }
    }

    [ToolboxItem(true)]
    public class EQSing : EQRdo
    {
        protected override void Init()
        {
            _rdoType = EQRdoType.EQSing;
            base.Init();
        }
    }

    [ToolboxItem(true)]
    public class EQDisco : EQRdo
    {
        protected override void Init()
        {
            _rdoType = EQRdoType.EQDisco;
            base.Init();
        }
    }
}
