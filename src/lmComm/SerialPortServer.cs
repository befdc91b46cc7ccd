/*
 * The program's end of the link to SPClient.exe, the helper program that owns the serial ports in
 * a process of its own. StartServer listens on a free loopback TCP port, StartSPClientProcess starts
 * SPClient.exe from the program folder with that port and the main window handle, and the helper
 * connects back (one helper at a time; a newer connection replaces an older one). While it is
 * connected, GetAllPorts asks it for the port names, Open and Close ask it to open or close
 * PortName, Send relays a frame to the port, and the bytes the port receives come back to
 * AppendRecvData. With no helper connected GetAllPorts returns no names at once, so the caller goes
 * on to TCP. SendQuitClientMessage makes the helper quit and, if this class started it, starts a
 * fresh one on the same port, so the next connect finds the ports again.
 *
 * Messages, in both directions: [type: 1 byte][length: 2 bytes, little-endian][payload].
 *   server to SPClient: 'L' list ports (no payload), 'O' open the port named by the payload
 *                       (UTF-8), 'C' close the port, 'D' bytes to write to the port, 'Q' quit.
 *   SPClient to server: 'l' port names (UTF-8, separated by '\n'), 'o' open result (1 byte, 1
 *                       opened or 0 not, then the error text in UTF-8), 'd' bytes read from the port.
 * SPClient opens a port at 57600 baud, 8 data bits, no parity, one stop bit, and quits on 'Q' or when
 * the connection drops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace lmComm
{
    /// <summary>
    /// 串口服务器端
    /// </summary>
    public class SerialPortServer : lmCommBase
    {
        const string SPClientFileName = "SPClient.exe";
        // Longest wait for the helper's answer to 'L' or 'O'.
        const int ReplyWaitTime = 1000;
        const int ClientExitWaitTime = 300;

        const byte MsgListPorts = (byte)'L';
        const byte MsgOpen = (byte)'O';
        const byte MsgClose = (byte)'C';
        const byte MsgData = (byte)'D';
        const byte MsgQuit = (byte)'Q';
        const byte MsgPortList = (byte)'l';
        const byte MsgOpenResult = (byte)'o';
        const byte MsgRecvData = (byte)'d';

        static IntPtr mainFormHwnd = IntPtr.Zero;
        static Process spClientProcess = null;

        private TcpListener listener = null;
        private TcpClient client = null;
        private object sendLock = new object();
        private AutoResetEvent replyEvent = new AutoResetEvent(false);
        private byte replyType = 0;
        private byte[] replyData = null;
        private bool portIsOpen = false;

        /// <summary>
        /// 监听端口
        /// </summary>
        public int listenPort = 0;

        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName { get; set; } = string.Empty;

        /// <summary>
        /// 上次打开的端口
        /// </summary>
        public string LastValidPort { get; set; } = string.Empty;

        /// <summary>
        /// 注册主窗体句柄
        /// </summary>
        public static void UpdateMainFormHwnd(IntPtr hwnd)
        {
            mainFormHwnd = hwnd;
        }

        /// <summary>
        /// 启动 SPClient.exe 进程
        /// </summary>
        public static void StartSPClientProcess(int port)
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SPClientFileName);
                if (!File.Exists(path))
                    return;
                string args = port + " " + mainFormHwnd.ToInt64();
                ProcessStartInfo info = new ProcessStartInfo(path, args);
                // Mono runs a .exe only through its runtime.
                if (Type.GetType("Mono.Runtime") != null)
                    info = new ProcessStartInfo("mono", "\"" + path + "\" " + args);
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                spClientProcess = Process.Start(info);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 启动服务器端
        /// </summary>
        public bool StartServer()
        {
            try
            {
                if (listener == null)
                {
                    listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    listenPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.BeginAcceptTcpClient(new AsyncCallback(AcceptCallback), listener);
                }
                return true;
            }
            catch
            {
                listener = null;
                return false;
            }
        }

        /// <summary>
        /// 停止服务器端
        /// </summary>
        public void StopServer()
        {
            QuitClient();
            try
            {
                if (listener != null)
                    listener.Stop();
            }
            catch
            {
            }
            listener = null;

            Process p = spClientProcess;
            spClientProcess = null;
            try
            {
                if (p != null && !p.WaitForExit(ClientExitWaitTime))
                    p.Kill();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 通知 SPClient 退出
        /// </summary>
        public void SendQuitClientMessage()
        {
            if (QuitClient() && spClientProcess != null && listener != null)
                StartSPClientProcess(listenPort);
        }

        /// <summary>
        /// 获取所有端口
        /// </summary>
        public string[] GetAllPorts()
        {
            byte[] reply = Request(MsgListPorts, new byte[0], MsgPortList);
            if (reply == null || reply.Length == 0)
                return new string[0];

            // The port that answered last time is tried first.
            List<string> ports = new List<string>(Encoding.UTF8.GetString(reply).Split('\n'));
            if (ports.Remove(LastValidPort))
                ports.Insert(0, LastValidPort);
            return ports.ToArray();
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        public override bool Open(ref string err)
        {
            byte[] reply = Request(MsgOpen, Encoding.UTF8.GetBytes(PortName), MsgOpenResult);
            if (reply == null || reply.Length == 0)
            {
                err = PortName;
                return false;
            }
            if (reply[0] != 1)
            {
                err = Encoding.UTF8.GetString(reply, 1, reply.Length - 1);
                return false;
            }
            portIsOpen = true;
            return true;
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public override void Close()
        {
            if (portIsOpen)
            {
                portIsOpen = false;
                SendMessage(MsgClose, new byte[0]);
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        protected override void Send(byte[] data)
        {
            // With no port open the frame is dropped, and SendWait waits its full timeout.
            if (portIsOpen)
                SendMessage(MsgData, data);
        }

        /// <summary>
        /// Sends 'Q' to the connected helper and drops it; false when none is connected.
        /// </summary>
        private bool QuitClient()
        {
            TcpClient c = client;
            if (c == null)
                return false;
            SendMessage(MsgQuit, new byte[0]);
            DropClient(c);
            return true;
        }

        /// <summary>
        /// Sends a request and returns the payload of the answer of the given type, or null when no
        /// helper is connected or none came in time.
        /// </summary>
        private byte[] Request(byte type, byte[] payload, byte answerType)
        {
            replyEvent.Reset();
            replyData = null;
            if (!SendMessage(type, payload) || !replyEvent.WaitOne(ReplyWaitTime))
                return null;
            return replyType == answerType ? replyData : null;
        }

        private bool SendMessage(byte type, byte[] payload)
        {
            TcpClient c = client;
            if (c == null)
                return false;

            byte[] msg = new byte[3 + payload.Length];
            msg[0] = type;
            msg[1] = (byte)(payload.Length & 0xFF);
            msg[2] = (byte)(payload.Length >> 8);
            Array.Copy(payload, 0, msg, 3, payload.Length);
            try
            {
                lock (sendLock)
                {
                    c.GetStream().Write(msg, 0, msg.Length);
                }
                return true;
            }
            catch
            {
                DropClient(c);
                return false;
            }
        }

        private void AcceptCallback(IAsyncResult iar)
        {
            TcpListener l = (TcpListener)iar.AsyncState;
            try
            {
                TcpClient c = l.EndAcceptTcpClient(iar);
                // Frames are small; without NoDelay they could wait for the previous one's ack.
                c.NoDelay = true;
                DropClient(client);
                client = c;
                Thread t = new Thread(ReceiveLoop);
                t.IsBackground = true;
                t.Start(c);
                l.BeginAcceptTcpClient(new AsyncCallback(AcceptCallback), l);
            }
            catch
            {
                // The listener was stopped.
            }
        }

        private void ReceiveLoop(object state)
        {
            TcpClient c = (TcpClient)state;
            try
            {
                NetworkStream stream = c.GetStream();
                byte[] head = new byte[3];
                while (ReadAll(stream, head))
                {
                    byte[] payload = new byte[head[1] | (head[2] << 8)];
                    if (!ReadAll(stream, payload))
                        break;
                    if (head[0] == MsgRecvData)
                    {
                        AppendRecvData(payload);
                    }
                    else
                    {
                        replyType = head[0];
                        replyData = payload;
                        replyEvent.Set();
                    }
                }
            }
            catch
            {
            }
            DropClient(c);
        }

        private static bool ReadAll(NetworkStream stream, byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = stream.Read(buf, got, buf.Length - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }

        private void DropClient(TcpClient c)
        {
            if (c == null)
                return;
            if (client == c)
            {
                client = null;
                portIsOpen = false;
            }
            try
            {
                c.Close();
            }
            catch
            {
            }
        }
    }
}
