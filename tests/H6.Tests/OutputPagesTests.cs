using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using renbeRen;
using renbeRen.solvaTor;
using renleTec;
using Xunit;

namespace H6.Tests
{
    [Collection("Device")]
    public class OutputPagesTests
    {
        static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        // Runs action on this STA thread; every message box it opens is answered with answer. Returns their texts.
        static List<string> AnswerBoxes(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox)).ToArray())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        [Fact]
        public void ModuleBar_opens_output_pages_bound_to_their_own_modules()
        {
            lmModules modules = lmModules.GetInstance();
            short mainDelay = modules.mainOutput._leftChDelay, surDelay = modules.surOutput._leftChDelay;
            lmEQControlMode mainCm = modules.mainOutput._cm, surCm = modules.surOutput._cm;
            Ui.NewStartFolder();
            try
            {
                Ui.Run(() =>
                {
                    using (var main = new FormMain())
                    {
                        AnswerBoxes(DialogResult.OK, () =>
                        {
                            main.Show();
                            var select = Field<renbeRen.solvaTor.Controls.lmModuleSelect>(main, "lmModuleSelect");
                            select.SelectedIndex = (int)FormMain.lmDispItem.MainOutput;
                            Application.DoEvents();
                            FormOutput mainPage = Field<FormOutput>(main, "formMainOutput");
                            Assert.Contains(mainPage, Field<Panel>(main, "panelModule").Controls.Cast<Control>());
                            var slider = Field<lmCHDelay>(mainPage, "lmCHDelay1").lmSliderTime1;
                            Field<renbeRen.solvaTor.Controls.lmHSlider>(slider, "lmHSlider1").Value = 25;
                            Assert.Equal(25, modules.mainOutput.leftChDelay);
                            Assert.Equal(surDelay, modules.surOutput.leftChDelay);

                            select.SelectedIndex = (int)FormMain.lmDispItem.SUROutput;
                            Application.DoEvents();
                            FormOutput surPage = Field<FormOutput>(main, "formSUROutput");
                            Assert.NotSame(mainPage, surPage);
                            var linkage = Field<lmEQLinkage>(surPage, "lmEQLinkage1");
                            Field<Button>(linkage, "rdoRight").PerformClick();
                            Assert.Equal(lmEQControlMode.RightCh, modules.surOutput.cm);
                            Assert.Equal(mainCm, modules.mainOutput.cm);
                        });
                        main.Close();
                    }
                });
            }
            finally
            {
                modules.mainOutput._leftChDelay = mainDelay;
                modules.surOutput._leftChDelay = surDelay;
                modules.mainOutput._cm = mainCm;
                modules.surOutput._cm = surCm;
            }
        }

        [Fact]
        public void Pages_opened_again_keep_their_handlers_and_slider_limits()
        {
            Ui.NewStartFolder();
            lmConfig.GetInstance();
            lmComm.lmCommService svc = lmComm.lmCommService.GetInstance();
            foreach (string name in new[] { "_connectEnd", "_offline", "_outputInfo" })
                typeof(lmComm.lmCommService).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(svc, null);
            using (DeviceStandIn device = new DeviceStandIn())
            {
                lmComm.lmTCPClient.remoteIpAddress = System.Net.IPAddress.Loopback;
                lmComm.lmTCPClient.remotePort = device.Port;
                string aux1 = "module " + lmModules.GetInstance().aux1.ModuleIndex + " word ";
                Func<int> aux1Writes = () => { lock (device.Lines) return device.Lines.Count(l => l.StartsWith(aux1)); };
                Ui.Run(() =>
                {
                    using (var main = new FormMain())
                    {
                        main.Show();
                        Field<Button>(main, "btnConnect").PerformClick();
                        DataStorageTests.Pump(() => svc.deviceIsConnected && !DataStorageTests.Busy(svc));
                        var select = Field<renbeRen.solvaTor.Controls.lmModuleSelect>(main, "lmModuleSelect");
                        foreach (var item in new[] { FormMain.lmDispItem.System, FormMain.lmDispItem.AUX1, FormMain.lmDispItem.Music, FormMain.lmDispItem.System, FormMain.lmDispItem.AUX1 })
                        {
                            select.SelectedIndex = (int)item;
                            Application.DoEvents();
                        }
                        var volumes = Field<renbeRen.solvaTor.lmVolMgt>(Field<FormSystem>(main, "formSystem"), "lmVolMgt1");
                        Assert.Equal(82, volumes.lmSliderVol1.lmHSlider.Maximum);

                        var delay = Field<renbeRen.solvaTor.lmDelay>(Field<FormAUX>(main, "formAUX1"), "lmDelay1").lmSliderTime1;
                        Field<renbeRen.solvaTor.Controls.lmHSlider>(delay, "lmHSlider1").Value = 25;
                        DataStorageTests.Pump(() => aux1Writes() > 0);
                        System.Threading.Thread.Sleep(500);
                        Application.DoEvents();
                        Assert.Equal(1, aux1Writes());
                        main.Close();
                    }
                });
            }
            svc.Disconnect();
        }

        [Fact]
        public void ModifyPassword_checks_old_length_and_match_then_sets_the_model()
        {
            lmSystemModule system = lmModules.GetInstance().system;
            Dictionary<string, string> text = lmResource.GetInstance()._strDict;
            byte[] keyLock = system._keyboardLockPassword, auth = system._systemAuthorityPassword;
            system._keyboardLockPassword = lmComm.lmCommProtocol.lmPassword2Binary("1234");
            system._systemAuthorityPassword = lmComm.lmCommProtocol.lmPassword2Binary("000000");
            try
            {
                Ui.Run(() =>
                {
                    using (var dialog = new FormModifyPassword(PasswordType.KeyboardLock))
                    {
                        AnswerBoxes(DialogResult.OK, () => dialog.Show());
                        Func<string, string, string, List<string>> submit = (oldPwd, newPwd, confirm) =>
                        {
                            Field<TextBox>(dialog, "textBoxOld").Text = oldPwd;
                            Field<TextBox>(dialog, "textBoxNew").Text = newPwd;
                            Field<TextBox>(dialog, "textBoxConfirm").Text = confirm;
                            return AnswerBoxes(DialogResult.Yes, () => Field<Button>(dialog, "btnOK").PerformClick());
                        };

                        Assert.Equal(new[] { text[lmResource.PasswordCannotBeEmpty] }, submit("1234", "", "5678"));
                        Assert.Equal(new[] { text[lmResource.OldPasswordIncorrect] }, submit("0000", "5678", "5678"));
                        Assert.Equal(new[] { string.Format(text[lmResource.PasswordLengthShouldBe6], 4) }, submit("1234", "567", "567"));
                        Assert.Equal(new[] { text[lmResource.PasswordsIsInconsistent] }, submit("1234", "5678", "5679"));
                        Assert.Equal(new[] { text[lmResource.NewPasswordsIsInvalid] }, submit("1234", "56a8", "56a8"));
                        Assert.Equal(lmComm.lmCommProtocol.lmPassword2Binary("1234"), system.keyboardLockPassword);

                        Assert.Equal(new[] { text[lmResource.IsChangePassword] }, submit("1234", "5678", "5678"));
                        Assert.Equal(lmComm.lmCommProtocol.lmPassword2Binary("5678"), system.keyboardLockPassword);
                        Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    }
                    using (var dialog = new FormModifyPassword(PasswordType.SystemAuthority))
                    {
                        AnswerBoxes(DialogResult.OK, () => dialog.Show());
                        Field<TextBox>(dialog, "textBoxOld").Text = "000000";
                        Field<TextBox>(dialog, "textBoxNew").Text = Field<TextBox>(dialog, "textBoxConfirm").Text = "1234";
                        Assert.Equal(new[] { string.Format(text[lmResource.PasswordLengthShouldBe6], 6) },
                            AnswerBoxes(DialogResult.Yes, () => Field<Button>(dialog, "btnOK").PerformClick()));
                    }
                });
            }
            finally
            {
                system._keyboardLockPassword = keyLock;
                system._systemAuthorityPassword = auth;
            }
        }
    }
}
