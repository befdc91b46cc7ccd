using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using renbeRen;
using renbeRen.AudioAnalysis;
using renbeRen.Gui;
using renleTec;
using Xunit;

namespace H6.Tests
{
    [Collection("Device")]
    public class LanguageTests
    {
        [Fact]
        public void LanguageButtonTurnsTheMusicPageAndTheMessagesToEnglishAndBack()
        {
            var seen = new List<string>();
            RunMain(main =>
            {
                Control port = main.Controls.Find("labelMusicInputPort", true).Single();
                Button button = (Button)main.Controls.Find("buttonSelectLanguage", true).Single();
                var texts = lmResource.GetInstance()._strDict;
                seen.Add(port.Text + "|" + texts[lmResource.ConnectionFailed]);
                button.PerformClick();
                seen.Add(port.Text + "|" + texts[lmResource.ConnectionFailed]);
                button.PerformClick();
                seen.Add(port.Text + "|" + texts[lmResource.ConnectionFailed]);
            });
            Assert.Equal(new[] { "音乐输入端口|联机失败！", "Music Port|Connection failed!", "音乐输入端口|联机失败！" }, seen);
        }

        [Fact]
        public void EveryPageTheWalkerReachesLoadsEachTextOfItsSectionFromBothPacks()
        {
            RunMain(main =>
            {
                foreach (string lang in lmConfig.GetInstance().LanguageList)
                {
                    lmConfig.GetInstance().defaultLanguage = lang;
                    XmlDocument pack = new XmlDocument();
                    pack.LoadXml(File.ReadAllText(lmLanguage.LanguageDir + lang + ".xml"));
                    FormAUX aux = new FormAUX1(main.EQPanel);
                    Form[] pages =
                    {
                        main, new FormMusic(main.EQPanel), new FormMIC(main.EQPanel), new FormEffect(main.EQPanel),
                        new FormMusicDEQ(main.EQPanel), aux, aux.EQForm, new FormMainOutput(main.EQPanel), new FormSystem(),
                        new FormShowInfo(), new FormSelectChannel(main), new FormModifyPassword(PasswordType.KeyboardLock),
                        new FormAudioAnalysisSetting(main.EQPanel),
                    };
                    foreach (Form page in pages)
                    {
                        string result;
                        Assert.True(lmLanguage.LoadLanguage(page, out result), lang + " " + page.Name + ": " + result);
                        XmlNodeList entries = pack.DocumentElement.SelectNodes("Form[Name='" + page.Name + "']/Controls/Control");
                        Assert.NotEqual(0, entries.Count);
                        foreach (XmlElement entry in entries)
                        {
                            string name = entry.GetAttribute("name"), text = entry.GetAttribute("text");
                            var controls = page.Controls.Find(name, true).Concat(new[] { page }.Where(p => p.Name == name));
                            Assert.True(controls.Any(c => c.Text == text), lang + " " + page.Name + "." + name);
                        }
                    }
                    foreach (Form page in pages.Skip(1).Reverse())
                    {
                        page.Dispose();
                    }
                }
            });
        }

        // FormMain as the program starts it, in Chinese; the job runs once the window is shown.
        static void RunMain(Action<FormMain> job)
        {
            Ui.NewStartFolder();
            lmConfig.GetInstance().defaultLanguage = "Chinese";
            Ui.Run(() =>
            {
                Exception error = null;
                FormMain main = new FormMain();
                main.Shown += (s, e) =>
                {
                    try { job(main); }
                    catch (Exception ex) { error = ex; }
                    lmConfig.GetInstance().defaultLanguage = "Chinese";
                    main.Close();
                };
                Application.Run(main);
                if (error != null)
                {
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
            });
        }
    }
}
