using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lmComm;
using renleTec;
using Xunit;

namespace H6.Tests
{
    // lmCommService and lmModules are singletons: these tests share them with the other "Device" tests.
    [Collection("Device")]
    public class CommTests
    {
        static readonly lmCommService svc = lmCommService.GetInstance();
        static readonly lmModules modules = lmModules.GetInstance();

        // The settings load once, into lmTCPClient too; it must happen before a test sets the address.
        static CommTests()
        {
            lmConfig.GetInstance();
        }

        [Fact]
        public void ConnectOverTcpLoadsTheModulesTheDeviceHolds()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Assert.Equal(new byte[] { 0xFE, 0xBB }, device.Ask(lmCommProtocol.GetWriteEQ(0, new lmEQ.lmEQ { index = 4, gainIndex = 60 })));
                modules.music.singEQs[4].gainIndex = 120;
                Connect(device);
                Assert.Equal(60, modules.music.singEQs[4].gainIndex);
                Assert.True(svc.deviceIsConnected);
            }
            svc.Disconnect();
        }

        [Fact]
        public void LiveEditWhileConnectedReachesTheDevice()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Connect(device);
                modules.reverbEffect.reverbBassDamp = 5;
                Assert.Equal(5, BitConverter.ToInt16(device.Module(5), 2 * 12));
            }
            svc.Disconnect();
        }

        [Fact]
        public void DownloadReplacesTheDeviceBlocksWithTheModel()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Connect(device);
                modules.music.singEQs[2].gainIndex = 77;
                modules.system._musicVolume = 33;
                Assert.True(Finish(svc.StartDownloadData2Device));
                foreach (int m in modules.nonSystemModules)
                {
                    byte[] frame = lmCommProtocol.GetWriteModuleCmd(m);
                    Assert.Equal(frame.Skip(8).Take(frame.Length - 9), device.Module(m));
                }
                Assert.Equal(33, device.SystemValue(lmCommProtocol.lmSystemParam.musicVolume));
            }
            svc.Disconnect();
        }

        [Fact]
        public void CallingADeviceModeSendsTheCallAndReloads()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Connect(device);
                modules.reverbEffect._reverbBassDamp = 9;
                Assert.True(Finish(() => svc.StartCallDeviceMode(3)));
                Assert.Equal(3, device.SystemValue(lmCommProtocol.lmSystemParam.deviceModeCall));
                Assert.Equal(0, modules.reverbEffect._reverbBassDamp);
            }
            svc.Disconnect();
        }

        [Fact]
        public void FailedDeviceModeCallLeavesTheDeviceDisconnected()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Connect(device);
            }
            Assert.False(Finish(() => svc.StartCallDeviceMode(2)));
            Assert.False(svc.deviceIsConnected);
        }

        [Fact]
        public void HeartbeatLossRaisesOffline()
        {
            bool offline = false;
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Connect(device);
                svc.RegisterOfflineHandler(() => offline = true);
                Ui.Run(() =>
                {
                    Application.DoEvents();
                    svc.StartOnline();
                    Pump(5000, () => offline);
                    Assert.False(offline);
                    device.Dispose();
                    Pump(10000, () => offline);
                    svc.StopOnline();
                });
                lock (device.Lines) Assert.Contains("online", device.Lines);
            }
            Assert.True(offline);
            Assert.False(svc.deviceIsConnected);
        }

        [Fact]
        public void ConnectWithNothingListeningFailsWithConnectionFailed()
        {
            svc.Disconnect();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            lmTCPClient.remoteIpAddress = IPAddress.Loopback;
            lmTCPClient.remotePort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            List<string> info = new List<string>();
            ClearHandlers();
            svc.RegisterOutputInfoHandler(line => info.Add(line));
            Assert.False(Finish(svc.StartConnect));
            Assert.Contains(lmResource.GetInstance()._strDict["ConnectionFailed"], info);
            Assert.False(svc.deviceIsConnected);
        }

        [Fact]
        public void DeviceAddressIsSavedToAndLoadedFromTheConfigFile()
        {
            IPAddress ip = lmTCPClient.remoteIpAddress;
            int port = lmTCPClient.remotePort;
            try
            {
                lmTCPClient.remoteIpAddress = IPAddress.Loopback;
                lmTCPClient.remotePort = 18889;
                lmConfig.GetInstance().SaveToConfigFile();
                lmTCPClient.remoteIpAddress = IPAddress.Parse("127.0.0.2");
                lmTCPClient.remotePort = 1;
                typeof(lmConfig).GetMethod("LoadFromConfigFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lmConfig.GetInstance(), null);
                Assert.Equal(IPAddress.Loopback, lmTCPClient.remoteIpAddress);
                Assert.Equal(18889, lmTCPClient.remotePort);
            }
            finally
            {
                lmTCPClient.remoteIpAddress = ip;
                lmTCPClient.remotePort = port;
                lmConfig.GetInstance().SaveToConfigFile();
            }
        }

        [Fact]
        public void ProtocolFramesChecksumsAndReplies()
        {
            // Frames as built: FC 32 LEN CMD MOD/0A SUB payload CS, CS = ((FC + bytes 3..n-2) & FF) ^ 32.
            Assert.Equal(Hex("FC 32 06 A7 0A 30 11 00 DC"), lmCommProtocol.GetConnection());
            Assert.Equal(Hex("FC 32 06 A7 0A 30 AA 00 B5"), lmCommProtocol.GetOffline());
            Assert.Equal(Hex("FC 32 06 A0 0A 10 05 00 89"), lmCommProtocol.GetReadModuleCmd(5));
            Assert.Equal(Hex("FC 32 04 A0 0A 20 F4"), lmCommProtocol.GetReadSystemModule(lmCommProtocol.lmSystemParam.musicVolume));
            Assert.Equal(Hex("FC 32 06 A7 0A 02 03 00 80"), lmCommProtocol.GetWriteSystemModule(lmCommProtocol.lmSystemParam.deviceModeCall, 3));

            // A write is acknowledged by FE BB anywhere in what came back.
            Assert.True(lmCommProtocol.CheckWriteResponseIsOk(Hex("00 FE BB").ToList()));
            Assert.False(lmCommProtocol.CheckWriteResponseIsOk(Hex("BB FE").ToList()));

            // A read reply is one whole frame with a matching checksum.
            Assert.True(lmCommProtocol.CheckReadResponseIsOk(Hex("FC 32 06 A0 0A 07 46 00 C1").ToList()));
            Assert.False(lmCommProtocol.CheckReadResponseIsOk(Hex("FC 32 06 A0 0A 07 46 00 C2").ToList()));
            Assert.False(lmCommProtocol.CheckReadResponseIsOk(Hex("FC 32 06 A0 0A").ToList()));
            Assert.False(lmCommProtocol.CheckReadResponseIsOk(Hex("00 FC 32 06 A0 0A 07 46 00").ToList()));

            // A system reply is stored under the sub it carries.
            byte[] buffer = new byte[32];
            Assert.True(lmCommProtocol.CheckReadResponseIsOk(Hex("00 FC 32 06 A0 0A 07 46 00 C1").ToList(), buffer));
            lmCommProtocol.ParseSystemData(buffer);
            Assert.Equal(70, modules.system._musicMaxVolume);
            lmCommProtocol.ParseSystemData(Hex("FC 32 06 A0 0A 02 03 00 99"));
            Assert.Equal(3, modules.system._deviceModeCall);
            Assert.Equal(70, modules.system._musicMaxVolume);
        }

        static byte[] Hex(string hex)
        {
            return hex.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        // Connects to the stand-in over TCP, as the Connect button does.
        static void Connect(DeviceStandIn device)
        {
            svc.Disconnect();
            ClearHandlers();
            lmTCPClient.remoteIpAddress = IPAddress.Loopback;
            lmTCPClient.remotePort = device.Port;
            Assert.True(Finish(svc.StartConnect));
        }

        // Starts a comm job and waits for its ConnectEnd.
        static bool Finish(Action start)
        {
            bool ok = false;
            ManualResetEvent done = new ManualResetEvent(false);
            svc.RegisterConnectEnd((isConnected, process) => { ok = isConnected; done.Set(); });
            start();
            Assert.True(done.WaitOne(30000));
            // ConnectEnd comes just before the job's thread lets another job start.
            while ((bool)typeof(lmCommService).GetField("_threadIsRun", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(svc))
                Thread.Sleep(10);
            return ok;
        }

        // Main windows of other tests are gone; their handlers would throw on the comm thread.
        static void ClearHandlers()
        {
            foreach (string name in new[] { "_connectEnd", "_offline", "_outputInfo" })
                typeof(lmCommService).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(svc, null);
        }

        static void Pump(int ms, Func<bool> until)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
