/*
 * Shows one entry of a bound string array at a time in a read-only text box between a left and a
 * right image button, and lets the user step through the entries with clicks, the mouse wheel and
 * the arrow keys. Load runs Init, which applies the images and wires the button and focus
 * handlers, so button clicks only move the index once the control has loaded. Every step goes
 * through DoUp or DoDown into SelectedIndex. SelectedIndex passes the value through
 * ConstrainValue, updates the text and raises SelectedIndexChanged only when the index really
 * changes. BindingTextList and currIndex change the index without raising that event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using norviNo;

namespace renbeRen.solvaTor.Controls
{
    [DefaultEvent("SelectedIndexChanged")]
    public partial class LeftRightBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Public and can be assigned directly, but assigning it that way leaves selectedIndex and
        /// the shown text unchanged, unlike BindingTextList.
        /// </summary>
        public string[] textList;

        /// <summary>
        /// Stays -1 until a list is bound. If textList is assigned directly while this is still -1,
        /// DoDown does nothing and the first DoUp moves to index 0.
        /// </summary>
        private short selectedIndex = -1;

        public LeftRightBox()
        {
            InitializeComponent();
        }

        private void LeftRightBox_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void Init()
        {
            //back ground
            this.BackgroundImage = renbeRen.Properties.Resources.LeftRightBoxBack;
            this.BackgroundImageLayout = ImageLayout.Zoom;

            //left button
            btnLeft.BackColor = Color.Transparent;
            btnLeft.BackgroundImage = renbeRen.Properties.Resources.LeftBtnBack;
            btnLeft.BackgroundImageLayout = ImageLayout.Zoom;
            btnLeft.FlatAppearance.BorderSize = 0;
            btnLeft.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnLeft.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // Flat style with transparent mouse-over and mouse-down colors leaves only the
            // background image visible in every button state.
            btnLeft.FlatStyle = FlatStyle.Flat;
            btnLeft.Text = string.Empty;
            // Both buttons share button_Click, which tells them apart by the sender.
            btnLeft.Click += new EventHandler(button_Click);


            //right button
            btnRight.BackColor = Color.Transparent;
            btnRight.BackgroundImage = renbeRen.Properties.Resources.RightBtnBack;
            btnRight.BackgroundImageLayout = ImageLayout.Zoom;
            btnRight.FlatAppearance.BorderSize = 0;
            btnRight.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnRight.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnRight.FlatStyle = FlatStyle.Flat;
            btnRight.Text = string.Empty;
            btnRight.Click += new EventHandler(button_Click);

            //text
            text.GotFocus += new EventHandler(text_GotFocus);
        }


        void text_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the HideCaret call is swallowed, so a focus change never
                // fails because of it.
                Win32.HideCaret(text.Handle);
            }
            catch (Exception)
            {
            }            
        }

        private void button_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnLeft))
            {
                DoDown();
            }
            else if (sender.Equals(btnRight))
            {
                DoUp();
            }
        }
        #region WheelHandler

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A Delta of 0 or below counts as a downward turn, and each wheel event moves one step
            // whatever its size.
            if (e.Delta > 0)
            {
                DoUp();
            }
            else
            {
                DoDown();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Left and Down both step backward, and Right and Up step forward. Returning true
            // marks these four keys as processed, so they are not passed on.
            if (keyData == Keys.Left || keyData == Keys.Down)
            {
                DoDown();
                return true;
            }
            else if (keyData == Keys.Right || keyData == Keys.Up)
            {
                DoUp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region 滚动相关

        public void DoUp()
        {
            if (textList == null || textList.Length == 0)
                return;

            // Stops at the last entry. With three entries and index 2, the test 2 < 2 fails, so
            // nothing changes and no event fires.
            if (selectedIndex < textList.Length - 1)
            {
                // Goes through the SelectedIndex setter, so the text updates and
                // SelectedIndexChanged is raised.
                SelectedIndex += 1;
            }
        }
        public void DoDown()
        {
            if (textList == null || textList.Length == 0)
                return;

            // Stops at the first entry. When the list was assigned directly and selectedIndex is
            // still -1, this test also fails.
            if (selectedIndex > 0)
            {
                SelectedIndex -= 1;
            }
        }
        #endregion

        #region 自定义的事件处理函数和事件
        public event EventHandler SelectedIndexChanged;

        public void BindingTextList(string []texts)
        {
            textList = texts;
            // Resets the index to 0 without raising SelectedIndexChanged, wherever the index was
            // before.
            this.selectedIndex = 0;

            // The lower-bound test always passes here. For an empty array the upper test fails, so
            // the old text stays on screen while the index reads 0.
            if (selectedIndex >= 0 && selectedIndex < texts.Length)
            {
                text.Text = (string)textList[selectedIndex];
            }
        }
        public short currIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                // When there are no entries the setter ignores the value and the index stays as it
                // was.
                if (textList == null || textList.Length == 0)
                    return;

                // The value goes through ConstrainValue, with 0 and the last index as bounds,
                // before the comparison.
                value = norviNo.norviNo.ConstrainValue(value, (short)0, (short)(textList.Length-1));
                // Updates the shown text but never raises SelectedIndexChanged. SelectedIndex
                // below is the setter that notifies listeners.
                if (selectedIndex != value)
                {
                    selectedIndex = value;
                    text.Text = (string)textList[selectedIndex];
                }
            }
        }
        public short SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                if (textList == null || textList.Length == 0)
                    return;

                value = norviNo.norviNo.ConstrainValue(value, (short)0, (short)(textList.Length - 1));
                if (selectedIndex != value)
                {
                    selectedIndex = value;
                    text.Text = (string)textList[selectedIndex];
                    // Raised only when the stored index actually changes, so setting the same
                    // index again is silent.
                    if (SelectedIndexChanged != null)
                        SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }
        #endregion

    }
}
