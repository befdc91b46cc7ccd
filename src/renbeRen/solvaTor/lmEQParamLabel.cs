/*
 * Column of captions for the equalizer parameter panels: gain, frequency, Q and filter type, plus
 * a DEQ work mode caption that is hidden by default.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    public partial class lmEQParamLabel : UserControl
    {
        /// <summary>
        /// Hides the DEQ work mode caption after the designer layout is built, so it stays hidden
        /// unless a caller turns it on.
        /// </summary>
        public lmEQParamLabel()
        {
            InitializeComponent();
            isShowDEQWorkMode = false;
        }


        /// <summary>
        /// Backed directly by the label's Visible, so reading it returns false while this control
        /// is hidden.
        /// </summary>
        [DefaultValue(false)]
        public bool isShowDEQWorkMode
        {
            get
            {
                return labelDEQWorkMode.Visible;
            }
            set
            {
                labelDEQWorkMode.Visible = value;
            }
        }
    }
}
