/*
 * Stand-in for Managed DirectX DirectSound (a sound card that cannot be had here): the playback
 * buffer of a card whose output is wired to its input. Play puts the buffer on the loopback bus,
 * Stop takes it off. While on the bus the buffer plays in real time from the moment Play was
 * called (once, or in a loop); the loopback capture device reads, for each frame it captures, the
 * sum of what every playing buffer outputs at that frame's time. Samples are 16 bit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.DirectX.DirectSound
{
    public class BufferDescription
    {
        public int BufferBytes { get; set; }
        public WaveFormat Format { get; set; }
        public bool ControlPositionNotify { get; set; }
        public bool DeferLocation { get; set; }
        public bool GlobalFocus { get; set; }
    }

    public class BufferCaps
    {
        internal BufferCaps(int bufferBytes)
        {
            BufferBytes = bufferBytes;
        }

        public int BufferBytes { get; }
    }

    public enum BufferPlayFlags
    {
        Looping = 1
    }

    public class Buffer : IDisposable
    {
        static readonly List<Buffer> bus = new List<Buffer>();    // the buffers playing now

        readonly WaveFormat format;
        readonly byte[] data;
        long startTicks;        // Stopwatch time of Play
        bool looping;

        public Buffer(BufferDescription desc, Device device)
        {
            if (desc.Format.BitsPerSample != 16)
            {
                throw new DirectXException("Playback takes 16 bit samples only");
            }
            format = desc.Format;
            data = new byte[desc.BufferBytes];
        }

        public BufferCaps Caps
        {
            get { return new BufferCaps(data.Length); }
        }

        /// <summary>Copies the bytes of data into the buffer at bufferStartingLocation, wrapping at its end.</summary>
        public void Write(int bufferStartingLocation, Array data, LockFlag flag)
        {
            int bytes = Math.Min(System.Buffer.ByteLength(data), this.data.Length);
            int first = Math.Min(bytes, this.data.Length - bufferStartingLocation);
            System.Buffer.BlockCopy(data, 0, this.data, bufferStartingLocation, first);
            System.Buffer.BlockCopy(data, first, this.data, 0, bytes - first);
        }

        /// <summary>Starts playing from the beginning of the buffer; does nothing while playing.</summary>
        public void Play(int priority, BufferPlayFlags flags)
        {
            lock (bus)
            {
                if (!bus.Contains(this))
                {
                    looping = (flags & BufferPlayFlags.Looping) != 0;
                    startTicks = Stopwatch.GetTimestamp();
                    bus.Add(this);
                }
            }
        }

        public void Stop()
        {
            lock (bus)
            {
                bus.Remove(this);
            }
        }

        public void Dispose()
        {
            Stop();
        }

        internal static Buffer[] Playing()
        {
            lock (bus)
            {
                return bus.ToArray();
            }
        }

        /// <summary>
        /// The sum, scaled to 24 bits, of what the given buffers output on channel (a mono buffer
        /// on every channel) at the Stopwatch time ticks.
        /// </summary>
        internal static int Loopback(Buffer[] playing, double ticks, int channel)
        {
            int sum = 0;
            foreach (Buffer b in playing)
            {
                int frames = b.data.Length / b.format.BlockAlign;
                long k = (long)Math.Floor((ticks - b.startTicks) * b.format.SamplesPerSecond / Stopwatch.Frequency);
                if (k >= 0 && frames > 0 && (b.looping || k < frames))
                {
                    int at = (int)(k % frames) * b.format.BlockAlign + 2 * Math.Min(channel, b.format.Channels - 1);
                    sum += BitConverter.ToInt16(b.data, at) << 8;
                }
            }
            return sum;
        }
    }
}
