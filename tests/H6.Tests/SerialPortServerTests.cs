using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using lmComm;
using Xunit;

namespace H6.Tests
{
    [Collection("Device")]
    public class SerialPortServerTests
    {
        [Fact]
        public void ConnectOverSerialPortServerAndSPClientLoadsAModuleFromTheDeviceOverAPtyPair()
        {
            Ui.NewStartFolder();
            string dir = Path.Combine(Path.GetTempPath(), "h6-pty-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            lmCommService svc = lmCommService.GetInstance();
            renleTec.lmModules modules = renleTec.lmModules.GetInstance();
            Process socat = null, device = null;
            try
            {
                socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + dir + "/ttyDSP pty,raw,echo=0,link=" + dir + "/ttyH6") { UseShellExecute = false });
                Stopwatch watch = Stopwatch.StartNew();
                while (!File.Exists(dir + "/ttyH6") || !File.Exists(dir + "/ttyDSP"))
                {
                    Assert.True(watch.ElapsedMilliseconds < 5000, "socat made no pty pair");
                    Thread.Sleep(50);
                }
                device = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.exe") + "\" 0 " + dir + "/ttyDSP")
                    { UseShellExecute = false, RedirectStandardOutput = true });
                int devicePort = int.Parse(device.StandardOutput.ReadLine().Split(':').Last());
                Assert.StartsWith("serial", device.StandardOutput.ReadLine());

                // The device's music block gets a known EQ gain, through the program's own module writer.
                modules.music.singEQs[0].gainIndex = 33;
                using (TcpClient tcp = new TcpClient("127.0.0.1", devicePort))
                {
                    byte[] frame = lmCommProtocol.GetWriteModuleCmd(0);
                    tcp.GetStream().Write(frame, 0, frame.Length);
                    Assert.Equal(0xBB, new BinaryReader(tcp.GetStream()).ReadBytes(2)[1]);
                }
                modules.music.singEQs[0].gainIndex = 120;

                // TCP leads nowhere, so only the serial path can connect.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                lmTCPClient.remoteIpAddress = IPAddress.Loopback;
                lmTCPClient.remotePort = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();

                Environment.SetEnvironmentVariable("SPCLIENT_PORTS", dir + "/ttyH6");
                SerialPortServer.UpdateMainFormHwnd(IntPtr.Zero);
                Assert.True(lmCommService.SPServer.StartServer());
                SerialPortServer.StartSPClientProcess(lmCommService.SPServer.listenPort);
                WaitForPorts(lmCommService.SPServer);

                bool? connected = null;
                ManualResetEvent done = new ManualResetEvent(false);
                // Main windows of earlier tests are gone; their handlers would throw on the connect thread.
                foreach (string name in new[] { "_connectEnd", "_offline", "_outputInfo" })
                    typeof(lmCommService).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(svc, null);
                svc.RegisterConnectEnd((ok, process) => { if (connected == null) { connected = ok; done.Set(); } });
                svc.StartConnect();
                Assert.True(done.WaitOne(30000));
                Assert.True(connected);
                Assert.Equal(33, modules.music.singEQs[0].gainIndex);
                Assert.Equal(dir + "/ttyH6", lmCommService.SPServer.LastValidPort);
            }
            finally
            {
                svc.Disconnect();
                lmCommService.SPServer.StopServer();
                Environment.SetEnvironmentVariable("SPCLIENT_PORTS", null);
                foreach (Process p in new[] { device, socat })
                {
                    if (p != null && !p.HasExited)
                    {
                        p.Kill();
                    }
                }
            }
        }

        [Fact]
        public void ServerListsNothingWithoutHelperAndRelaysPortRequestsToTheHelper()
        {
            SerialPortServer server = new SerialPortServer();
            string err = string.Empty;
            Stopwatch watch = Stopwatch.StartNew();
            Assert.Empty(server.GetAllPorts());
            Assert.False(server.Open(ref err));
            server.SendQuitClientMessage();
            server.StopServer();
            Assert.True(watch.ElapsedMilliseconds < 500);

            Environment.SetEnvironmentVariable("SPCLIENT_PORTS", "/tmp/no-such-port-a;/tmp/no-such-port-b");
            try
            {
                Assert.True(server.StartServer());
                SerialPortServer.StartSPClientProcess(server.listenPort);
                WaitForPorts(server);

                server.LastValidPort = "/tmp/no-such-port-b";
                Assert.Equal("/tmp/no-such-port-b", server.GetAllPorts()[0]);
                Assert.Contains("/tmp/no-such-port-a", server.GetAllPorts());

                server.PortName = "/tmp/no-such-port-a";
                Assert.False(server.Open(ref err));
                Assert.NotEqual(string.Empty, err);
                Assert.NotEqual(server.PortName, err);

                server.SendQuitClientMessage();
                Assert.Empty(server.GetAllPorts());
                WaitForPorts(server);
            }
            finally
            {
                server.StopServer();
                Environment.SetEnvironmentVariable("SPCLIENT_PORTS", null);
            }
            Assert.Empty(server.GetAllPorts());
        }

        // The helper connects back a moment after it is started.
        static void WaitForPorts(SerialPortServer server)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (server.GetAllPorts().Length == 0)
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "SPClient did not connect");
                Thread.Sleep(100);
            }
        }
    }
}
