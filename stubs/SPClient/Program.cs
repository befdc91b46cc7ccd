/*
 * Stand-in for SPClient.exe, the helper program that owns the serial ports for the program's
 * serial-port server (src/lmComm/SerialPortServer.cs, whose header gives the message format).
 * Started as "SPClient.exe <port> <window handle>", it connects to 127.0.0.1:<port>, lists the
 * serial port names (those in the environment variable SPCLIENT_PORTS, separated by ';', then
 * SerialPort.GetPortNames()), opens the one asked for at 57600 8N1 and relays bytes both ways, and
 * quits on 'Q' or when the connection drops. Mono's SerialPort cannot open a pseudo-terminal (it
 * has no modem lines), so a path SerialPort fails on is opened as a plain file, e.g. one end of a
 * "socat pty,raw,echo=0" pair. The real helper also posts a window message to the main window
 * once it is up; this one does not (Mono has no messages between processes).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SPClient
{
    static class Program
    {
        static NetworkStream server;
        static object sendLock = new object();
        static SerialPort serialPort;
        static Stream port;

        static void Main(string[] args)
        {
            TcpClient c = new TcpClient();
            c.NoDelay = true;
            c.Connect(IPAddress.Loopback, int.Parse(args[0]));
            server = c.GetStream();

            byte[] head = new byte[3];
            while (ReadAll(server, head))
            {
                byte[] payload = new byte[head[1] | (head[2] << 8)];
                if (!ReadAll(server, payload))
                    break;
                switch ((char)head[0])
                {
                    case 'L':
                        Reply('l', Encoding.UTF8.GetBytes(string.Join("\n", ListPorts())));
                        break;
                    case 'O':
                        Reply('o', Open(Encoding.UTF8.GetString(payload)));
                        break;
                    case 'C':
                        ClosePort();
                        break;
                    case 'D':
                        Write(payload);
                        break;
                    case 'Q':
                        ClosePort();
                        return;
                }
            }
            ClosePort();
        }

        static List<string> ListPorts()
        {
            List<string> names = new List<string>();
            string setting = Environment.GetEnvironmentVariable("SPCLIENT_PORTS");
            if (!string.IsNullOrEmpty(setting))
                names.AddRange(setting.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (string p in SerialPort.GetPortNames())
                if (!names.Contains(p))
                    names.Add(p);
            return names;
        }

        static byte[] Open(string name)
        {
            ClosePort();
            try
            {
                serialPort = new SerialPort(name, 57600, Parity.None, 8, StopBits.One);
                serialPort.WriteTimeout = 200;
                serialPort.Open();
                port = serialPort.BaseStream;
            }
            catch (Exception e)
            {
                serialPort = null;
                try
                {
                    port = new FileStream(name, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                }
                catch
                {
                    Console.WriteLine("SPClient: cannot open " + name + ": " + e.Message);
                    byte[] text = Encoding.UTF8.GetBytes(e.Message);
                    byte[] result = new byte[1 + text.Length];
                    Array.Copy(text, 0, result, 1, text.Length);
                    return result;
                }
            }
            Console.WriteLine("SPClient: opened " + name);
            Thread t = new Thread(Relay);
            t.IsBackground = true;
            t.Start(port);
            return new byte[] { 1 };
        }

        static void ClosePort()
        {
            try
            {
                if (serialPort != null)
                    serialPort.Close();
                else if (port != null)
                    port.Close();
            }
            catch
            {
            }
            serialPort = null;
            port = null;
        }

        static void Write(byte[] data)
        {
            try
            {
                if (port != null)
                {
                    port.Write(data, 0, data.Length);
                    port.Flush();
                }
            }
            catch
            {
            }
        }

        // Relays what the port receives to the server until the port is closed.
        static void Relay(object state)
        {
            Stream s = (Stream)state;
            byte[] buf = new byte[1024];
            try
            {
                int n;
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                {
                    byte[] data = new byte[n];
                    Array.Copy(buf, data, n);
                    Reply('d', data);
                }
            }
            catch
            {
            }
        }

        static void Reply(char type, byte[] payload)
        {
            byte[] msg = new byte[3 + payload.Length];
            msg[0] = (byte)type;
            msg[1] = (byte)(payload.Length & 0xFF);
            msg[2] = (byte)(payload.Length >> 8);
            Array.Copy(payload, 0, msg, 3, payload.Length);
            try
            {
                lock (sendLock)
                {
                    server.Write(msg, 0, msg.Length);
                }
            }
            catch
            {
            }
        }

        static bool ReadAll(Stream s, byte[] buf)
        {
            try
            {
                int got = 0;
                while (got < buf.Length)
                {
                    int n = s.Read(buf, got, buf.Length - got);
                    if (n <= 0)
                        return false;
                    got += n;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
