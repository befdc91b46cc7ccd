/*
 * Image button showing a connection state, whose picture, enabled flag and width follow the
 * language set in lmConfig. Setting State picks the background from three language-dependent
 * images and enables or disables the button. UpdateLanguage resizes the button for the current
 * language and re-applies the stored state so the image matches.
 */
using System.Windows.Forms;
using System.Drawing;

namespace renbeRen.solvaTor.Controls
{
    public class connectButton : Button
    {
        /// <summary>
        /// Last state assigned through State; UpdateLanguage reads it to redraw after a language
        /// change.
        /// </summary>
        public ConnectState _state;
        private System.ComponentModel.IContainer components;
        public connectButton()
        {
            InitializeComponent();
            Init();
        }

        //初始化
        void Init()
        {
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            // Goes through the State setter so the initial image and Enabled flag are applied, not
            // just the field.
            this.State = ConnectState.disconnected;
        }

        public ConnectState State
        {
            get { return _state; }
            set
            {
                ConnectState state = value;
                switch (state)
                {
                    case ConnectState.disconnected:
                        this.Enabled = true;
                        // The disconnected state shows the Connect image and the connected state
                        // shows the Disconnect image; the disabled state falls back to ConnectEn
                        // in English.
                        this.BackgroundImage = disconnectBack;
                        break;
                    case ConnectState.connected:
                        this.Enabled = true;
                        this.BackgroundImage = connectBack;
                        break;
                    case ConnectState.disable:
                        this.Enabled = false;
                        this.BackgroundImage = disabledBack;
                        break;
                    default:
                        break;
                }
                _state = value;
            }
        }

        public Image disconnectBack
        {
            get
            {
                if (isChinese)
                {
                    return Properties.Resources.Connect;
                }
                else
                {
                    return Properties.Resources.ConnectEn;
                }
            }
        }
        public Image connectBack
        {
            get
            {
                if (isChinese)
                {
                    return Properties.Resources.Disconnect;
                }
                else
                {
                    return Properties.Resources.DisconnectEn;
                }
            }
        }

        public Image disabledBack
        {
            get
            {
                if (isChinese)
                {
                    return Properties.Resources.ConnectDisabled;
                }
                else
                {
                    return Properties.Resources.ConnectEn;
                }
            }
        }

        public bool isChinese
        {
            get
            {
                //语言对应
                renleTec.lmConfig conf = renleTec.lmConfig.GetInstance();
                return conf.isChinese;
            }
        }

        public void UpdateLanguage()
        {
            if (isChinese)
            {
                // The English image needs a wider button: 80 by 24 against 48 by 24 for Chinese.
                this.Size = new Size(48, 24);
            }
            else
            {
                this.Size = new Size(80, 24);
            }
            // Re-assigning the same state re-runs the setter, which fetches the image for the new
            // language.
            this.State = _state;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
