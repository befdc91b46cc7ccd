/*
 * Stand-in for Managed DirectX DirectSound (a sound card that cannot be had here): the devices of
 * a card whose output is wired to its input.
 *
 * Capture devices, in this order:
 *   "Loopback"         both channels carry what the playback buffers are playing (see Buffer.cs).
 *   "WAV: <file name>" listed only when the environment variable H6_CAPTURE_WAV names a readable
 *                      PCM WAV file (16 or 24 bit, one or more channels); it plays that file in a
 *                      loop, each channel on its own (a mono file on both). The capture must ask
 *                      for the file's sample rate, otherwise the capture buffer cannot be made.
 * Output device: "Loopback", which feeds the loopback capture device.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.DirectX.DirectSound
{
    public struct DeviceInformation
    {
        internal DeviceInformation(Guid guid, string description)
        {
            DriverGuid = guid;
            Description = description;
        }

        public Guid DriverGuid { get; }
        public string Description { get; }
    }

    public class CaptureDevicesCollection : IEnumerable
    {
        internal static readonly Guid LoopbackGuid = new Guid("4ea82c0d-24bc-460b-af37-76c18add6faa");

        readonly List<DeviceInformation> devices = new List<DeviceInformation>();

        public CaptureDevicesCollection()
        {
            devices.Add(new DeviceInformation(LoopbackGuid, "Loopback"));
            int rate;
            if (WavPath != null && ReadWav(WavPath, out rate) != null)
            {
                devices.Add(new DeviceInformation(WavGuid(WavPath), "WAV: " + Path.GetFileName(WavPath)));
            }
        }

        public IEnumerator GetEnumerator()
        {
            return devices.GetEnumerator();
        }

        internal static string WavPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("H6_CAPTURE_WAV");
                return string.IsNullOrEmpty(path) ? null : Path.GetFullPath(path);
            }
        }

        /// <summary>A GUID that stays the same for the same file.</summary>
        internal static Guid WavGuid(string path)
        {
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(path)));
            }
        }

        /// <summary>
        /// Reads a PCM WAV file into one array per channel, samples scaled to 24 bits; null when the
        /// file cannot be read or is not 16 or 24 bit PCM.
        /// </summary>
        internal static int[][] ReadWav(string path, out int rate)
        {
            rate = 0;
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    Stream s = r.BaseStream;
                    string riff = Tag(r);
                    r.ReadInt32();
                    if (riff != "RIFF" || Tag(r) != "WAVE")
                    {
                        return null;
                    }
                    int channels = 0, bits = 0;
                    while (s.Position + 8 <= s.Length)
                    {
                        string id = Tag(r);
                        int size = r.ReadInt32();
                        long next = s.Position + size + (size & 1);
                        if (id == "fmt ")
                        {
                            if (r.ReadInt16() != 1)
                            {
                                return null;
                            }
                            channels = r.ReadInt16();
                            rate = r.ReadInt32();
                            r.ReadInt32();
                            r.ReadInt16();
                            bits = r.ReadInt16();
                        }
                        else if (id == "data")
                        {
                            if (channels <= 0 || (bits != 16 && bits != 24))
                            {
                                return null;
                            }
                            int bytes = bits / 8;
                            int frames = (int)(Math.Min(size, s.Length - s.Position) / (channels * bytes));
                            byte[] data = r.ReadBytes(frames * channels * bytes);
                            int[][] samples = new int[channels][];
                            for (int c = 0; c < channels; c++)
                            {
                                samples[c] = new int[frames];
                            }
                            for (int i = 0, p = 0; i < frames; i++)
                            {
                                for (int c = 0; c < channels; c++, p += bytes)
                                {
                                    samples[c][i] = bits == 16 ? BitConverter.ToInt16(data, p) << 8
                                                               : data[p] | data[p + 1] << 8 | (sbyte)data[p + 2] << 16;
                                }
                            }
                            return frames > 0 ? samples : null;
                        }
                        s.Position = next;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        static string Tag(BinaryReader r)
        {
            return Encoding.ASCII.GetString(r.ReadBytes(4));
        }
    }

    public class DevicesCollection : IEnumerable
    {
        internal static readonly Guid LoopbackGuid = new Guid("cf165cbb-c1a6-4f3d-85dd-e87dda5c1452");

        public IEnumerator GetEnumerator()
        {
            return new[] { new DeviceInformation(LoopbackGuid, "Loopback") }.GetEnumerator();
        }
    }

    /// <summary>An opened capture device: the loopback bus, or the WAV file's samples.</summary>
    public class Capture : IDisposable
    {
        internal readonly int[][] wav;      // null for the loopback device
        internal readonly int wavRate;

        public Capture(Guid guid)
        {
            if (guid == CaptureDevicesCollection.LoopbackGuid)
            {
                return;
            }
            string path = CaptureDevicesCollection.WavPath;
            if (path == null || CaptureDevicesCollection.WavGuid(path) != guid)
            {
                throw new DirectXException("No capture device " + guid);
            }
            wav = CaptureDevicesCollection.ReadWav(path, out wavRate);
            if (wav == null)
            {
                throw new DirectXException(path + " is not a 16 or 24 bit PCM WAV file");
            }
        }

        public CaptureCaps Caps
        {
            get { return new CaptureCaps(wav == null ? 0 : wavRate); }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The formats a capture device takes: 16 bit at any rate (loopback) or at the WAV file's rate.</summary>
    public class CaptureCaps
    {
        readonly int rate;  // 0: any

        internal CaptureCaps(int rate)
        {
            this.rate = rate;
        }

        bool Takes(int fs)
        {
            return rate == 0 || rate == fs;
        }

        public bool Format11KhzMono16Bit { get { return Takes(11025); } }
        public bool Format11KhzMono8Bit { get { return false; } }
        public bool Format11KhzStereo16Bit { get { return Takes(11025); } }
        public bool Format11KhzStereo8Bit { get { return false; } }
        public bool Format22KhzMono16Bit { get { return Takes(22050); } }
        public bool Format22KhzMono8Bit { get { return false; } }
        public bool Format22KhzStereo16Bit { get { return Takes(22050); } }
        public bool Format22KhzStereo8Bit { get { return false; } }
        public bool Format44KhzMono16Bit { get { return Takes(44100); } }
        public bool Format44KhzMono8Bit { get { return false; } }
        public bool Format44KhzStereo16Bit { get { return Takes(44100); } }
        public bool Format44KhzStereo8Bit { get { return false; } }
        public bool Format48KhzMono16Bit { get { return Takes(48000); } }
        public bool Format48KhzMono8Bit { get { return false; } }
        public bool Format48KhzStereo16Bit { get { return Takes(48000); } }
        public bool Format48KhzStereo8Bit { get { return false; } }
        public bool Format96KhzMono16Bit { get { return Takes(96000); } }
        public bool Format96KhzMono8Bit { get { return false; } }
        public bool Format96KhzStereo16Bit { get { return Takes(96000); } }
        public bool Format96KhzStereo8Bit { get { return false; } }
    }

    /// <summary>An opened output device; only the loopback output exists.</summary>
    public class Device
    {
        public Device(Guid guid)
        {
            if (guid != DevicesCollection.LoopbackGuid)
            {
                throw new DirectXException("No output device " + guid);
            }
        }

        public void SetCooperativeLevel(IntPtr owner, CooperativeLevel level)
        {
        }
    }

    public enum CooperativeLevel
    {
        Priority = 2
    }
}
