/*
 * Stands for the DSP device. Usage: Device.exe <tcpPort> [serialPath]
 * Serves the device protocol on 127.0.0.1:<tcpPort> (0 picks a free port; the first line printed
 * names it) and, when given a path, on that serial line (a raw socat pty end; no line settings).
 * One memory, shared by every connection: the ten module blocks, the system values, both
 * passwords, the device ID and the nine mode names. Reads are answered from it; writes are stored
 * and acknowledged FE BB. One line is printed per frame received, telling what was read or stored.
 * Frame: FC 32 LEN CMD(A0 read, A7 write) MOD/0A SUB payload CS, LEN = bytes after LEN,
 * CS = ((FC + bytes 3..n-2) & FF) ^ 32, words little-endian.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class Device
{
    static readonly byte[][] module = new[] { 196, 166, 74, 74, 82, 28, 212, 132, 132, 212 }.Select(n => new byte[n]).ToArray();
    static readonly short[] sys = new short[0x51];
    static byte[] authPassword = new byte[6], keyPassword = new byte[4];
    static readonly byte[] deviceId = { 0x12, 0x34, 0x56, 0x78 };
    static readonly byte[][] names = Enumerable.Range(0, 9).Select(i => new byte[20]).ToArray();

    static void Main(string[] args)
    {
        sys[7] = 82; sys[9] = 82; sys[11] = 70;    // music, MIC and effect max volumes
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        if (args.Length > 1)
        {
            // Opened as a plain file: Mono's SerialPort fails on a pseudo-terminal (no modem lines).
            Start(new FileStream(args[1], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1));
            Console.WriteLine("serial " + args[1]);
        }
        while (true)
        {
            Start(listener.AcceptTcpClient().GetStream());
        }
    }

    static void Start(Stream stream)
    {
        new Thread(() => Serve(stream)) { IsBackground = true }.Start();
    }

    static void Serve(Stream stream)
    {
        List<byte> buf = new List<byte>();
        byte[] chunk = new byte[1024];
        try
        {
            int n;
            while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
            {
                buf.AddRange(chunk.Take(n));
                while (buf.Count > 0)
                {
                    if (buf[0] != 0xFC || (buf.Count > 1 && buf[1] != 0x32)) { buf.RemoveAt(0); continue; }
                    if (buf.Count < 3 || buf.Count < buf[2] + 3) break;
                    byte[] f = buf.GetRange(0, buf[2] + 3).ToArray();
                    if (f[f.Length - 1] != CheckSum(f)) { buf.RemoveAt(0); continue; }
                    buf.RemoveRange(0, f.Length);
                    byte[] reply;
                    lock (module) reply = Handle(f);
                    stream.Write(reply, 0, reply.Length);
                }
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("connection ended: " + ex.Message);
        }
        stream.Close();
    }

    static byte CheckSum(byte[] f)
    {
        int sum = f[0];
        for (int i = 3; i < f.Length - 1; i++) sum += f[i];
        return (byte)((sum & 0xFF) ^ f[1]);
    }

    static byte[] Handle(byte[] f)
    {
        int len = f[2], m = f[4], a = f[5];
        if (f[3] == 0xA0)
        {
            if (m == 0x0A && a == 0x10) return Reply("read module " + f[6], f[6], 0, module[f[6]]);
            if (m == 0x0A && a == 0 && len == 6) return Reply("read mode name " + f[6], 0x0A, 0, names[f[6]]);
            if (a == 4) return Reply("read authority password", 0x0A, 4, authPassword);
            if (a == 5) return Reply("read key-lock password", 0x0A, 5, keyPassword);
            if (a == 0x40) return Reply("read device ID", 0x0A, 0x40, deviceId);
            return Reply("read system 0x" + a.ToString("X2") + " = " + sys[a], 0x0A, a, BitConverter.GetBytes(sys[a]));
        }
        byte[] data = f.Skip(6).Take(len - 4).ToArray();
        string stored;
        if (m == 0x0A && a == 0x30) stored = f[6] == 0x11 ? "connect" : f[6] == 0x66 ? "online" : "disconnect";
        else if (m == 0x0A && a == 0x0F) stored = "module " + f[6] + " <- " + (module[f[6]] = data.Skip(2).ToArray()).Length + " bytes";
        else if (m == 0x0A && a == 1 && len == 26) stored = "mode name " + (sys[1] = f[6]) + " <- " + (names[f[6]] = data.Skip(2).ToArray()).Length + " bytes";
        else if (m == 0x0A && a == 4) stored = "authority password <- " + (authPassword = data).Length + " bytes";
        else if (m == 0x0A && a == 5) stored = "key-lock password <- " + (keyPassword = data).Length + " bytes";
        else if (m == 0x0A) stored = "system 0x" + a.ToString("X2") + " <- " + (sys[a] = BitConverter.ToInt16(data, 0));
        else if (len == 16) stored = Put(m, Word(m, a) + 2 + f[6] * (m == 2 || m == 3 ? 12 : 5), data.Skip(2).ToArray());   // EQ band
        else if (len == 8) stored = Put(m, a + 12 * f[6], data.Skip(2).ToArray());                                       // DEQ band value
        else stored = Put(m, Word(m, a), data);
        Console.WriteLine(stored);
        return new byte[] { 0xFE, 0xBB };
    }

    // Music addresses 2, 3, 4 (hpf, current EQ, bypass) and its EQ bands name the slot of the stored work select.
    static int Word(int m, int a)
    {
        int disco = module[0][2] != 0 ? 1 : 0;
        return m == 0 && a > 1 ? (a == 2 ? 2 + disco : a + 1 + 47 * disco) : a;
    }

    static string Put(int m, int word, byte[] values)
    {
        Array.Copy(values, 0, module[m], 2 * word, values.Length);
        return "module " + m + " word " + word + " <- " + string.Join(" ", Enumerable.Range(0, values.Length / 2).Select(i => BitConverter.ToInt16(values, 2 * i)));
    }

    static byte[] Reply(string what, int m, int sub, byte[] data)
    {
        Console.WriteLine(what);
        byte[] r = new byte[data.Length + 7];
        r[0] = 0xFC; r[1] = 0x32; r[2] = (byte)(data.Length + 4); r[3] = 0xA0; r[4] = (byte)m; r[5] = (byte)sub;
        data.CopyTo(r, 6);
        r[r.Length - 1] = CheckSum(r);
        return r;
    }
}
