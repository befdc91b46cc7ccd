using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lmComm;
using renbeRen;
using renbeRen.solvaTor.Controls;
using renleTec;
using Xunit;

namespace H6.Tests
{
    [Collection("Device")]
    public class DataStorageTests
    {
        [Fact]
        public void SaveThenLoadBringsBackModulesAndVolumes()
        {
            string file = Path.Combine(Ui.NewStartFolder(), "backup.xml");
            lmModules modules = lmModules.GetInstance();
            modules.mainOutput.leftChDelay_ = 123;
            modules.reverbEffect.reverbTime_ = 7;
            modules.micDEQ.DEQ[1].attackTimeIndex_ = 5;
            modules.system.musicStartVolume_ = 30;
            modules.system.micMaxVolume_ = 60;
            lmDataStorage.Save(file);

            modules.mainOutput.leftChDelay_ = 1;
            modules.reverbEffect.reverbTime_ = 1;
            modules.micDEQ.DEQ[1].attackTimeIndex_ = 1;
            modules.system.musicStartVolume_ = 1;
            modules.system.micMaxVolume_ = 1;
            modules.system.musicVolume_ = 1;
            string message;
            Assert.True(lmDataStorage.Load(file, out message));

            Assert.Equal(123, modules.mainOutput._leftChDelay);
            Assert.Equal(7, modules.reverbEffect._reverbTime);
            Assert.Equal(5, modules.micDEQ.DEQ[1].attackTimeIndex);
            Assert.Equal(30, modules.system._musicStartVolume);
            Assert.Equal(60, modules.system._micMaxVolume);
            Assert.Equal(30, modules.system._musicVolume);   // the current volume starts at the start volume
        }

        [Fact]
        public void MissingForeignAndDamagedFilesAreRefusedWithTheirMessages()
        {
            string dir = Ui.NewStartFolder();
            var texts = lmResource.GetInstance()._strDict;
            string message;

            Assert.False(lmDataStorage.Load(Path.Combine(dir, "none.xml"), out message));
            Assert.Equal(texts[lmResource.FileIsNotExist], message);

            string foreign = Path.Combine(dir, "foreign.xml");
            File.WriteAllText(foreign, "<Data model=\"K100\"/>");
            Assert.False(lmDataStorage.Load(foreign, out message));
            Assert.Equal(texts[lmResource.FileInconsistent], message);

            string damaged = Path.Combine(dir, "damaged.xml");
            File.WriteAllText(damaged, "<Data model=\"H6\"><Module index=\"0\" data=\"zz");
            Assert.False(lmDataStorage.Load(damaged, out message));
            Assert.Equal(texts[lmResource.LoadFileException], message);

            // A file without its System element is refused before any module block reaches the model.
            string noSystem = Path.Combine(dir, "nosystem.xml");
            lmModules modules = lmModules.GetInstance();
            modules.mainOutput.leftChDelay_ = 123;
            lmDataStorage.Save(noSystem);
            File.WriteAllText(noSystem, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(noSystem), "<System [^>]*/>", ""));
            modules.mainOutput.leftChDelay_ = 1;
            Assert.False(lmDataStorage.Load(noSystem, out message));
            Assert.Equal(texts[lmResource.LoadFileException], message);
            Assert.Equal(1, modules.mainOutput._leftChDelay);
        }
    
        [Fact]
        public void SaveAndLoadFromTheSystemPageWriteTheBackupToTheDevice()
        {
            Ui.NewStartFolder();
            lmConfig.GetInstance();
            lmCommService svc = lmCommService.GetInstance();
            lmModules modules = lmModules.GetInstance();
            using (DeviceStandIn device = new DeviceStandIn())
            {
                lmTCPClient.remoteIpAddress = IPAddress.Loopback;
                lmTCPClient.remotePort = device.Port;
                foreach (string name in new[] { "_connectEnd", "_offline", "_outputInfo" })
                    typeof(lmCommService).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(svc, null);
                byte[] saved = null;
                Ui.Run(() =>
                {
                    var form = new FormMain();
                    form.Show();
                    Field<Button>(form, "btnConnect").PerformClick();
                    Pump(() => svc.deviceIsConnected && !Busy(svc));
                    Field<lmModuleSelect>(form, "lmModuleSelect").SelectedIndex = (int)FormMain.lmDispItem.System;
                    var page = Field<FormSystem>(form, "formSystem");
                    var modeName = Field<TextBox>(page, "textBox5");
                    modeName.Text = "";
                    foreach (string key in new[] { "a", "\u4e2d", "b" }) modeName.SelectedText = key;
                    Assert.Equal("ab", modeName.Text);

                    modules.mainOutput.leftChDelay_ = 200;
                    saved = lmCommProtocol.GetWriteModuleCmd(6);
                    Field<TextBox>(page, "textBoxFileName").Text = "backup";
                    Field<Button>(page, "btnSave").PerformClick();
                    Assert.Contains(Field<DataGridView>(page, "dgvFile").Rows.Cast<DataGridViewRow>(), r => "backup".Equals(r.Cells[1].Value));

                    modules.mainOutput.leftChDelay_ = 1;
                    Field<Button>(page, "btnLoad").PerformClick();
                    Pump(() => !Busy(svc) && device.Module(6).SequenceEqual(saved.Skip(8).Take(saved.Length - 9)));
                    form.Close();
                });
                Assert.Equal(200, modules.mainOutput._leftChDelay);
                Assert.Equal(saved.Skip(8).Take(saved.Length - 9), device.Module(6));
            }
            svc.Disconnect();
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        internal static bool Busy(lmCommService svc)
        {
            return (bool)typeof(lmCommService).GetField("_threadIsRun", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(svc);
        }

        internal static void Pump(System.Func<bool> until)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < 30000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
