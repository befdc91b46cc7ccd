/*
 * Image buttons that act as a radio group for the EQ channel choice, left, right or both:
 * checking one unchecks every other EQChRdo with the same parent control. An unchecked button
 * shows eq_ch_back and a checked one the image of its channel type. A click on an unchecked
 * button checks it and raises CheckedChanged; setting Checked from code raises nothing. The
 * subclasses differ only in the EQChType they store before the shared setup runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    [ToolboxItem(false)]
    public class EQChRdo : Button
    {
        private bool _checked = false;
        /// <summary>
        /// Public delegate field, invoked only from OnClick.
        /// </summary>
        public EventHandler CheckedChanged;
        protected EQChType _chType;
        private System.ComponentModel.IContainer components;
        public EQChRdo()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Called from the EQChRdo constructor, so a subclass override runs during base
        /// construction; the overrides below only set _chType and then call this.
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

        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Clearing the siblings passes false, which never clears further.
                _checked = value;
                if (value)
                {
                    UnCheckOtherRadioButton();
                    this.BackgroundImage = CheckedImage;
                }
                else
                {
                    this.BackgroundImage = Properties.Resources.eq_ch_back;
                }
            }
        }

        /// <summary>
        /// The group is the parent's direct children only.
        /// </summary>
        void UnCheckOtherRadioButton()
        {
            Control parent = this.Parent;
            if (null != parent)
            {
                foreach (Control ctrl in parent.Controls)
                {
                    EQChRdo rdo = ctrl as EQChRdo;
                    if (rdo != null && rdo != this)
                    {
                        rdo.Checked = false;
                    }
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Clicking a button that is already checked only runs the base click.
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

        Image CheckedImage
        {
            get
            {
                switch (_chType)
                {
                    case EQChType.EQLeftCh:
                        return Properties.Resources.eq_ch_left_back;
                    case EQChType.EQRightCh:
                        return Properties.Resources.eq_ch_right_back;
                    default:
                        return Properties.Resources.eq_ch_left_right_back;
                }
            }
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
    public class EQLeftChRdo : EQChRdo
    {
        protected override void Init()
        {
            _chType = EQChType.EQLeftCh;
            base.Init();
        }
    }

    [ToolboxItem(true)]
    public class EQRightChRdo : EQChRdo
    {
        protected override void Init()
        {
            _chType = EQChType.EQRightCh;
            base.Init();
        }
    }

    [ToolboxItem(true)]
    public class EQLeftRightChRdo : EQChRdo
    {
        protected override void Init()
        {
            _chType = EQChType.EQLeftRightCh;
            base.Init();
        }
    }
}
