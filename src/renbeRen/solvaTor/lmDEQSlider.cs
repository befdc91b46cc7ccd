/*
 * Base for the DEQ sliders, forwarding the inner lmHSlider's change event to its own subscribers.
 * Subclasses override Init to set the range and text, and override lmHSlider_ValueChanged to
 * refresh the text before calling the base.
 */
using System;
using System.Windows.Forms;

using renbeRen.solvaTor.Controls;
using norviNo;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// DEQ滑块界面
    /// </summary>
    public partial class lmDEQSlider : UserControl
    {
        EventHandler ValueChanged;

        public lmDEQSlider()
        {
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            lmHSlider.ValueChanged += new EventHandler<EventArgs>(lmHSlider_ValueChanged);
            // This is a virtual call from the constructor, so a subclass's Init runs before that
            // subclass's constructor body.
            Init();
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }

        private void lmDEQAL_Load(object sender, EventArgs e)
        {
        }

        protected virtual void Init()
        {
        }
        
        protected virtual void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            // Subclasses pass this as sender, which lmDEQParam relies on to tell the sliders
            // apart.
            if (ValueChanged != null)
                ValueChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// 索引
        /// </summary>
        public virtual short currIndex
        {
            get { return (short)lmHSlider.Value; }
            set
            {
                lmHSlider.Value = norviNo.norviNo.ConstrainValue(value, (short)lmHSlider.Minimum, (short)lmHSlider.Maximum); }
        }
    }
}
