/*
 * Stand-in for Managed DirectX DirectSound (a sound card that cannot be had here): the capture
 * buffer of a card whose output is wired to its input. Started, a background thread fills the
 * ring in real time (timed by a Stopwatch at the format's sample rate) from the capture device's
 * source, 16 or 24 bit little-endian, and sets the events of the notification positions it has
 * passed. Read copies from the ring with wrap-around.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Microsoft.DirectX.DirectSound
{
    public class CaptureBufferDescription
    {
        public int BufferBytes { get; set; }
        public WaveFormat Format { get; set; }
    }

    public struct BufferPositionNotify
    {
        /// <summary>Byte offset in the buffer; the event is set once the capture has written it.</summary>
        public int Offset { get; set; }
        /// <summary>Handle of an event owned by the caller.</summary>
        public IntPtr EventNotifyHandle { get; set; }
    }

    public class Notify : IDisposable
    {
        readonly CaptureBuffer buffer;

        public Notify(CaptureBuffer buffer)
        {
            this.buffer = buffer;
        }

        public void SetNotificationPositions(BufferPositionNotify[] positions, int count)
        {
            // Each handle is wrapped without being owned, so the caller's event is never closed here.
            Dictionary<IntPtr, EventWaitHandle> events = new Dictionary<IntPtr, EventWaitHandle>();
            KeyValuePair<int, EventWaitHandle>[] notifications = new KeyValuePair<int, EventWaitHandle>[count];
            for (int i = 0; i < count; i++)
            {
                IntPtr handle = positions[i].EventNotifyHandle;
                if (!events.ContainsKey(handle))
                {
                    events[handle] = new EventWaitHandle(false, EventResetMode.AutoReset);
                    events[handle].SafeWaitHandle = new SafeWaitHandle(handle, false);
                }
                notifications[i] = new KeyValuePair<int, EventWaitHandle>(positions[i].Offset, events[handle]);
            }
            buffer.notifications = notifications;
        }

        public void Dispose()
        {
            buffer.notifications = new KeyValuePair<int, EventWaitHandle>[0];
        }
    }

    public class CaptureBuffer : IDisposable
    {
        readonly Capture device;
        readonly WaveFormat format;
        readonly byte[] ring;
        readonly object ringLock = new object();
        int position;           // byte offset the next frame goes to
        long frames;            // frames captured so far; the index into the source
        bool looping;
        volatile bool running;
        Thread thread;
        internal volatile KeyValuePair<int, EventWaitHandle>[] notifications = new KeyValuePair<int, EventWaitHandle>[0];

        public CaptureBuffer(CaptureBufferDescription desc, Capture device)
        {
            if (desc.Format.BitsPerSample != 16 && desc.Format.BitsPerSample != 24)
            {
                throw new DirectXException("Capture takes 16 or 24 bit samples only");
            }
            if (device.wav != null && device.wavRate != desc.Format.SamplesPerSecond)
            {
                throw new DirectXException("The WAV file is at " + device.wavRate + " Hz, not " + desc.Format.SamplesPerSecond + " Hz");
            }
            this.device = device;
            format = desc.Format;
            ring = new byte[desc.BufferBytes];
        }

        public void Start(bool looping)
        {
            if (running)
            {
                return;
            }
            this.looping = looping;
            running = true;
            thread = new Thread(Fill);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            if (thread != null)
            {
                thread.Join();
                thread = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>Both positions are the end of the data written so far; all before it may be read.</summary>
        public void GetCurrentPosition(out int capturePosition, out int readPosition)
        {
            lock (ringLock)
            {
                capturePosition = readPosition = position;
            }
        }

        /// <summary>Returns an array of returnedDataType with the given ranks, filled from the ring at bufferStartingLocation.</summary>
        public Array Read(int bufferStartingLocation, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            Array data = Array.CreateInstance(returnedDataType, ranks);
            int bytes = System.Buffer.ByteLength(data);
            lock (ringLock)
            {
                int first = Math.Min(bytes, ring.Length - bufferStartingLocation);
                System.Buffer.BlockCopy(ring, bufferStartingLocation, data, 0, first);
                System.Buffer.BlockCopy(ring, 0, data, first, bytes - first);
            }
            return data;
        }

        void Fill()
        {
            long startTicks = Stopwatch.GetTimestamp();
            long startFrame = frames;
            while (running)
            {
                long due = startFrame + (long)((Stopwatch.GetTimestamp() - startTicks) * (double)format.SamplesPerSecond / Stopwatch.Frequency);
                if (due > frames)
                {
                    Write(due, startTicks, startFrame);
                }
                Thread.Sleep(5);
            }
        }

        /// <summary>Captures the frames up to due, then sets the events of the positions passed.</summary>
        void Write(long due, long startTicks, long startFrame)
        {
            int bytes = format.BitsPerSample / 8;
            int from = position, p = position;
            long written = 0;
            Buffer[] playing = Buffer.Playing();
            lock (ringLock)
            {
                for (; frames < due && running; frames++)
                {
                    double ticks = startTicks + (frames - startFrame) * (double)Stopwatch.Frequency / format.SamplesPerSecond;
                    for (int c = 0; c < format.Channels; c++)
                    {
                        int s;
                        if (device.wav != null)
                        {
                            int[] channel = device.wav[Math.Min(c, device.wav.Length - 1)];
                            s = channel[frames % channel.Length];
                        }
                        else
                        {
                            s = Buffer.Loopback(playing, ticks, c);
                        }
                        s = Math.Max(-8388608, Math.Min(8388607, s)) >> (24 - format.BitsPerSample);
                        for (int b = 0; b < bytes; b++)
                        {
                            ring[p++] = (byte)(s >> (8 * b));
                        }
                    }
                    written += format.BlockAlign;
                    if (p == ring.Length)
                    {
                        p = 0;
                        running = looping;
                    }
                }
                position = p;
            }
            foreach (KeyValuePair<int, EventWaitHandle> n in notifications)
            {
                if ((n.Key - from + ring.Length) % ring.Length < Math.Min(written, ring.Length))
                {
                    n.Value.Set();
                }
            }
        }
    }
}
