using System;
using System.Windows.Forms;
using renleTec;

namespace renbeRen
{
    public partial class FormModifyPassword : Form
    {
        private renleTec.lmResource resource = renleTec.lmResource.GetInstance();
        private renleTec.lmSystemModule system = lmModules.GetInstance().system;
        private PasswordType _type;

        public FormModifyPassword(PasswordType type)
        {
            this.BackColor = solvaTor.SkinManager.CurrentSkin.ThemeColor;
            InitializeComponent();
            _type = type;
            textBoxOld.MaxLength = textBoxNew.MaxLength = textBoxConfirm.MaxLength = passwordLength;
        }

        private int passwordLength
        {
            get
            {
                return _type == PasswordType.KeyboardLock ?
                    lmSystemModule.KeyLockPasswordLength : lmSystemModule.SystemAuthorityPasswordLength;
            }
        }

        // 设置密码时由模块发送到设备
        private byte[] password
        {
            get { return _type == PasswordType.KeyboardLock ? system.keyboardLockPassword : system.systemAuthorityPassword; }
            set
            {
                if (_type == PasswordType.KeyboardLock)
                    system.keyboardLockPassword = value;
                else
                    system.systemAuthorityPassword = value;
            }
        }

        private void FormModifyPassword_Load(object sender, EventArgs e)
        {
            string failedStr = "";
            if (!lmLanguage.LoadLanguage(this, out failedStr))
            {
                MessageBox.Show(failedStr + Environment.NewLine + resource._strDict["LoadLanguageFailed"],
                    resource._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Text = string.Format(resource._strDict[lmResource.ModifyPassword],
                resource._strDict[_type == PasswordType.KeyboardLock ? lmResource.KeyboardLock : lmResource.SystemAuth]);
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ModifyPassword();
        }

        private bool ModifyPassword()
        {
            //根据规则确定密码是否有效
            string error = null;
            byte[] bPwd = lmComm.lmCommProtocol.lmPassword2Binary(textBoxNew.Text);
            if (textBoxOld.Text.Length == 0 || textBoxNew.Text.Length == 0 || textBoxConfirm.Text.Length == 0)
                error = resource._strDict[lmResource.PasswordCannotBeEmpty];
            else if (!norviNo.norviNo.BinaryIsEqual(lmComm.lmCommProtocol.lmPassword2Binary(textBoxOld.Text), password))
                error = resource._strDict[lmResource.OldPasswordIncorrect];
            else if (textBoxNew.Text.Length != passwordLength)
                error = string.Format(resource._strDict[lmResource.PasswordLengthShouldBe6], passwordLength);
            else if (textBoxNew.Text != textBoxConfirm.Text)
                error = resource._strDict[lmResource.PasswordsIsInconsistent];
            else if (Array.Exists(bPwd, b => b > 9))
                error = resource._strDict[lmResource.NewPasswordsIsInvalid];

            if (error != null)
            {
                MessageBox.Show(error, resource._strDict[lmResource.Error], MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (DialogResult.Yes != MessageBox.Show(resource._strDict[lmResource.IsChangePassword], resource._strDict[lmResource.Ask], MessageBoxButtons.YesNo))
            {
                return false;
            }
            password = bPwd;
            this.DialogResult = DialogResult.OK;
            return true;
        }
    }
}
