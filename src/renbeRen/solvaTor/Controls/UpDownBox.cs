/*
 * Provides a spin control built on UpDownBase that shows one entry of a bound string array at a
 * time and takes no typed input. The constructor sets the font, makes the edit area read-only and
 * wires the focus and wheel handlers. The Left and Right keys, the wheel and the base spin buttons
 * (through UpButton and DownButton) all lead to DoUp and DoDown, which step SelectedIndex.
 * SelectedIndex passes the value through ConstrainValue, writes the entry to Text, repaints and
 * raises SelectedIndexChanged only when the index really changes. BindingList and currIndex move
 * the index without raising that event, and UpdateEditText is empty, so base refreshes leave the
 * shown text alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using norviNo;

namespace renbeRen.solvaTor.Controls
{
    [ToolboxItem(true)]
    [DefaultEvent("SelectedIndexChanged")]
    public partial class UpDownBox : System.Windows.Forms.UpDownBase
    {
        /// <summary>
        /// Stays null until BindingList receives a non-empty array, and BindingList is the only
        /// code that assigns it.
        /// </summary>
        private string[] _list = null;

        /// <summary>
        /// Stays -1 until a list is bound.
        /// </summary>
        private short _selectedIndex = -1;
        public UpDownBox()
        {
            InitializeComponent();

            Init();
        }

        private void Init()
        {
            Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            base.ReadOnly = true; //隐藏键盘输入事件
            base.UserEdit = false; //隐藏文字输入事件
            // The caret is hidden again on every focus gain.
            this.GotFocus += new EventHandler(lmListTextbox_GotFocus);
            this.MouseWheel += new MouseEventHandler(UpDownBox_MouseWheel);
            BackColor = Color.White;
        }

        void UpDownBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only HandledMouseEventArgs are acted on. A plain MouseEventArgs moves nothing.
            HandledMouseEventArgs hme = e as HandledMouseEventArgs;

            if (hme != null)
            {
                // A Delta of 0 or below steps down.
                if (e.Delta > 0)
                {
                    DoUp();
                }
                else
                {
                    DoDown();
                }

                // Marks the wheel event as handled, so later code that checks Handled can skip it.
                hme.Handled = true;
            }

        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Left steps down and Right steps up. Any other key passes through with Handled left
            // unset.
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

        private void lmListTextbox_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Hides the caret of the child control at index 1. If that child is absent or the
                // call throws, the exception is swallowed.
                Win32.HideCaret(Controls[1].Handle);
            }
            catch (Exception)
            {
            }
        }

        #region 属性
        /// <summary>
        /// These attributes keep Text out of the property grid, IntelliSense and designer
        /// serialization, so a value set in the designer is not persisted and the shown text comes
        /// only from the bound list.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Hides the inherited ReadOnly from the designer in the same way. Init sets the base value
        /// to true.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
            }
        }
        #endregion

        #region 设计器中使用的事件
        public event EventHandler<EventArgs> SelectedIndexChanged;
        #endregion

        #region bind menthod
        public void BindingList(string[] list)
        {
            // A null or empty array is ignored, leaving any earlier list and index in place.
            if (list != null && list.Length > 0)
            {
                _list = list;

                // Resets the index to 0 without raising SelectedIndexChanged.
                _selectedIndex = 0;

                if (_selectedIndex >= 0 && _selectedIndex < _list.Length)
                {
                    Text = _list[_selectedIndex] as string; 
                }
            }
        }
        #endregion

        #region 设计器中使用的属性
        /// <summary>
        /// Returns the bound array itself rather than a copy, and the property has no setter.
        /// </summary>
        public string[] list
        {
            get
            {
                return _list;
            }
        }

        public short currIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                if (_list == null || _list.Length == 0)
                    return;

                // ConstrainValue receives 0 and the last index as bounds before the comparison.
                value = norviNo.norviNo.ConstrainValue(value, (short)(0), (short)(_list.Length-1));
                if (_selectedIndex != value)
                {
                    _selectedIndex = value;
                    Text = _list[value];
                    // Update forces an immediate repaint. This setter never raises
                    // SelectedIndexChanged.
                    this.Update();
                }
            }
        }

        public short SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                if (_list == null || _list.Length == 0)
                    return;

                value = norviNo.norviNo.ConstrainValue(value, (short)(0), (short)(_list.Length - 1));
                if (_selectedIndex != value)
                {
                    _selectedIndex = value;
                    Text = _list[value];
                    this.Update();

                    // Raised only when the index actually changes.
                    SelectedIndexChangedHandler();
                }
            }
        }
        #endregion

        #region 滚动相关

        public void DoUp()
        {
            if (_list == null || _list.Length == 0)
                return;

            // With three entries and index 2, the test 2 < 2 fails, so stepping up at the last
            // entry does nothing and raises no event.
            if (SelectedIndex < _list.Length-1)
            {
                SelectedIndex += 1;
            }
        }
        public void DoDown()
        {
            if (_list == null || _list.Length == 0)
                return;

            if (SelectedIndex > 0)
            {
                SelectedIndex -= 1;
            }
        }

        /// <summary>
        /// The base spin buttons lead here, so they keep the same bounds and raise the same event
        /// as the keys and the wheel.
        /// </summary>
        public override void DownButton()
        {
            DoDown();
        }

        public override void UpButton()
        {
            DoUp();
        }

        /// <summary>
        /// Left empty so the base class does not rewrite the text. Only the index setters and
        /// BindingList set Text.
        /// </summary>
        protected override void UpdateEditText()
        {
        }
        #endregion
 
        #region 自定义的事件处理函数和事件

        private void SelectedIndexChangedHandler()
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }
        #endregion
    }
}
