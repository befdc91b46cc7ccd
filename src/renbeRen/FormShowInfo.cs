/*
 * Shows a topmost, read-only status dialog that collects lines of progress text. ShowInfo clears
 * the text and shows the window without blocking, AppendInfo adds lines, and the OK button stays
 * hidden until ShowConfirmBtn. Clicking OK clears and hides the dialog. Setting currProcess
 * changes the title to a localized string for the current step.
 */
using System;
using System.Windows.Forms;
using renbeRen.solvaTor;
using lmComm;
using renleTec;

namespace renbeRen
{
    public partial class FormShowInfo : System.Windows.Forms.Form
    {

        public FormShowInfo()
        {
            // Set before InitializeComponent; the designer sets no BackColor, so the skin colour
            // stays.
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            
            InitializeComponent();

            this.Init();
        }

        private void Init()
        {
            this.textBox.Clear();

            this.btnConfirm.Visible = false;
        }

        public void ShowConfirmBtn()
        {
            this.btnConfirm.Visible = true;
        }

        public void ShowInfo()
        {
            this.Init();

            // Setting Visible returns at once, so callers can keep appending text while the dialog
            // is open.
            this.Visible = true;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Init();

            this.Hide();
        }

        public void AppendInfo(string info)
        {
            // Each call adds one line ending in a newline.
            this.textBox.AppendText(info + Environment.NewLine);
        }

        public lmCommProcess currProcess
        {
            set
            {
                // Write-only; values not listed leave the title unchanged.
                switch (value)
                {
                    case lmCommProcess.Connect:
                        this.Text = renleTec.lmResource.GetInstance()._strDict["ConnectStatus"];
                        break;
                    case lmCommProcess.CallDeviceMode:
                        this.Text = renleTec.lmResource.GetInstance()._strDict["LoadDeviceMode"];
                        break;
                    case lmCommProcess.DownloadData:
                        this.Text = renleTec.lmResource.GetInstance()._strDict["DownloadData"];
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
