using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
using System.Runtime.InteropServices;

namespace renbeRen.AudioAnalysis
{
    public class AudioOut
    {
        private Device device;
        private WaveFormat waveFormat;
        private Microsoft.DirectX.DirectSound.Buffer buffer;

        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();            

        public AudioOut()
        {	        
        }

        private WaveFormat CreateWaveFormat(int samplingRate)
        {
            WaveFormat format = new WaveFormat();
            format.FormatTag = WaveFormatTag.Pcm;
            format.SamplesPerSecond = samplingRate;
            format.BitsPerSample = 16;
            format.Channels = 1;
            format.BlockAlign = (short)(format.Channels * (format.BitsPerSample / 8));
            format.AverageBytesPerSecond = format.BlockAlign * format.SamplesPerSecond;
            return format;            
        }

        private bool InitDevice(Guid guid)
        {
            try
            {
                device = new Device(guid);
            }
            catch (Exception)
            {
                MessageBox.Show("Initialize the audio output device failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public bool Init(OutputDevice output_device, int sr)
        {
            if (InitDevice(output_device.guid))
            {
                device.SetCooperativeLevel(GetDesktopWindow(), CooperativeLevel.Priority);
                waveFormat = CreateWaveFormat(sr);                       
                return true;
            }

            return false;
        }

        public int GetBufferSize()
        {
            if (buffer != null)
            {
                return buffer.Caps.BufferBytes / 2;
            }
            return -1;
        }

        private Microsoft.DirectX.DirectSound.Buffer CreateBuffer(short[] data)
        {
             BufferDescription desc = new BufferDescription();
             desc.BufferBytes = data.Length * 2;
             desc.Format = waveFormat;
             desc.ControlPositionNotify = false;
             desc.DeferLocation = true;
             desc.GlobalFocus = true;            
             Microsoft.DirectX.DirectSound.Buffer buff = new Microsoft.DirectX.DirectSound.Buffer(desc, device);
             return buff;
        }

        bool _isPlaying;

        public bool isPlaying
        {
            get { return _isPlaying; }
        }

        public void OutputSignal(short[] data)
        {
            StopOutput();

            buffer = CreateBuffer(data);

            try
            {
                buffer.Write(0, data, Microsoft.DirectX.DirectSound.LockFlag.None);
                buffer.Play(0, BufferPlayFlags.Looping);    
            }
            catch
            {
            }

            _isPlaying = true;
        }

        public void StopOutput()
        {
            if (_isPlaying && buffer != null)
            {
                try
                {
                    buffer.Stop();
                    buffer.Dispose();
                }
                catch
                {
                }
                _isPlaying = false;
            }
        }

        public static List<OutputDevice> GetOutputDevicesInfo()
        {
            List<OutputDevice> ls = new List<OutputDevice>();
            DevicesCollection devices = new DevicesCollection();
            OutputDevice od;
            foreach (DeviceInformation device in devices)
            {
                od = new OutputDevice();
                od.guid = device.DriverGuid;
                od.description = device.Description;
                ls.Add(od);
            }
            return ls;
        }
    }
}
