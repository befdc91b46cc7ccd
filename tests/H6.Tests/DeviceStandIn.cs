using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using lmComm;

namespace H6.Tests
{
    /// <summary>
    /// Runs the device stand-in (stubs/Device, copied beside the tests) on a free loopback port, and reads its
    /// memory with the program's own read frames over a connection of its own.
    /// </summary>
    sealed class DeviceStandIn : IDisposable
    {
        readonly Process process;
        public readonly int Port;
        /// <summary>What the stand-in printed: one line per frame received.</summary>
        public readonly List<string> Lines = new List<string>();

        public DeviceStandIn()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 0") { UseShellExecute = false, RedirectStandardOutput = true });
            Port = int.Parse(process.StandardOutput.ReadLine().Split(':').Last());
            new Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                    lock (Lines) Lines.Add(line);
            }) { IsBackground = true }.Start();
        }

        /// <summary>Sends one frame and returns the reply: a read frame, or FE BB.</summary>
        public byte[] Ask(byte[] frame)
        {
            using (TcpClient tcp = new TcpClient("127.0.0.1", Port))
            {
                NetworkStream stream = tcp.GetStream();
                stream.ReadTimeout = 2000;
                stream.Write(frame, 0, frame.Length);
                List<byte> reply = new List<byte>();
                byte[] chunk = new byte[300];
                while (reply.Count < 2 || reply[0] == 0xFC && (reply.Count < 3 || reply.Count < reply[2] + 3))
                {
                    int n = stream.Read(chunk, 0, chunk.Length);
                    if (n == 0) throw new EndOfStreamException();
                    reply.AddRange(chunk.Take(n));
                }
                return reply.ToArray();
            }
        }

        /// <summary>The data block of module m.</summary>
        public byte[] Module(int m)
        {
            byte[] reply = Ask(lmCommProtocol.GetReadModuleCmd(m));
            return reply.Skip(6).Take(reply.Length - 7).ToArray();
        }

        public short SystemValue(lmCommProtocol.lmSystemParam param)
        {
            return BitConverter.ToInt16(Ask(lmCommProtocol.GetReadSystemModule(param)), 6);
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
