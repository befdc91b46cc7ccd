/*
 * Captures two-channel PCM audio from one DirectSound device and hands each block of samples,
 * converted to doubles, to registered listeners. A caller lists devices with
 * GetCaptureDevicesInfo, opens one with Init (which also fixes the wave format), registers
 * handlers, then calls StartCapture. StartCapture builds a looping capture buffer split into
 * NOTIFY_NUM equal chunks and places a notification at the end of each chunk on run_event_, the
 * event inherited from ThreadBase. Run then reads every whole chunk written since the last read,
 * advancing nextCaptureOffset around the ring. ProcessData converts and dispatches the data until
 * StopCapture clears isCapturing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;

namespace renbeRen.AudioAnalysis
{
    public class DSAudioIn : ThreadBase
    {
        /// <summary>
        /// Number of equal chunks the capture ring is divided into; each chunk end gets one
        /// notification position. Any requested bit depth other than 24 is also replaced by this
        /// value, 16.
        /// </summary>
        public const int NOTIFY_NUM = 16;
        const int NOTIFY_FREQ = 8; //每秒提醒8次

        /// <summary>
        /// Opened by InitCaptureDevice; CreateCaptureBuffer builds recvBuffer on it, so Init must
        /// succeed before StartCapture.
        /// </summary>
        Capture captureDevice   = null;     //采集声卡对象
        WaveFormat waveFormat   = null;     //音频流格式
        CaptureBuffer recvBuffer= null;
        Notify notify           = null;     //通知对象
        /// <summary>
        /// Byte offset in the ring where the next unread data starts; reset to 0 with every new
        /// buffer and kept below bufferSize by CaptureData.
        /// </summary>
        int nextCaptureOffset   = 0;        //当前采集数据区开始处的位置
        /// <summary>
        /// Bytes per chunk, always a whole number of sample frames; CaptureData reads only
        /// multiples of it.
        /// </summary>
        int notifySize          = 0;        //每次提醒,读取数据的大小
        int bufferSize          = 0;        //录音缓冲区字节数
        bool isCapturing        = false;

        public DSAudioIn()
        {

        }

        /// <summary>
        /// Listeners receive the converted double[] as the sender argument, with EventArgs.Empty.
        /// </summary>
        EventHandler MICAudioDataProcessHandler;
        public bool Init(CaptureDevice captureDevice, CaptureFormat captureFormat)
        {
            // waveFormat is assigned only when the device opens, so a false return leaves it
            // unchanged.
            if (InitCaptureDevice(captureDevice.guid))
            {
                waveFormat = CreateWaveFormat(captureFormat);
                return true;
            }
            else
            {
                return false;
            }
        }

        public static List<CaptureDevice> GetCaptureDevicesInfo()
        {
            // Each device is opened once and disposed right away; the list keeps only its driver
            // GUID and description, which Init later uses to open it again.
            List<CaptureDevice> captureDlist = new List<CaptureDevice>();

            CaptureDevicesCollection Col = new CaptureDevicesCollection(); //枚举输入设备（声卡） 
            DeviceInformation di;
            foreach (DeviceInformation di_loopVariable in Col)
            {
                di = di_loopVariable;
                Capture c = new Capture(di.DriverGuid);
                CaptureDevice d = new CaptureDevice();
                d.guid = di.DriverGuid;
                d.description = di.Description;
                captureDlist.Add(d);
                c.Dispose(); //记得释放声卡对象
            }

            return captureDlist;
        }

        //显示采集设备的一些功能性描述
        void DisplayCaptureDevice()
        {
            // Writes to the console every mono and stereo format the opened device reports as
            // supported; does nothing when no device is open.
            if (captureDevice != null)
            {
                CaptureCaps captureCaps = captureDevice.Caps;
                if (captureCaps.Format11KhzMono16Bit)
                {
                    Console.WriteLine("Format11KhzMono16Bit");
                }
                if (captureCaps.Format11KhzMono8Bit)
                {
                    Console.WriteLine("Format11KhzMono8Bit");
                }
                if (captureCaps.Format11KhzStereo16Bit)
                {
                    Console.WriteLine("Format11KhzStereo16Bit");
                }
                if (captureCaps.Format11KhzStereo8Bit)
                {
                    Console.WriteLine("Format11KhzStereo8Bit");
                }
                if (captureCaps.Format22KhzMono16Bit)
                {
                    Console.WriteLine("Format22KhzMono16Bit");
                }
                if (captureCaps.Format22KhzMono8Bit)
                {
                    Console.WriteLine("Format22KhzMono8Bit");
                }
                if (captureCaps.Format22KhzStereo16Bit)
                {
                    Console.WriteLine("Format22KhzStereo16Bit");
                }
                if (captureCaps.Format22KhzStereo8Bit)
                {
                    Console.WriteLine("Format22KhzStereo8Bit");
                }
                if (captureCaps.Format44KhzMono16Bit)
                {
                    Console.WriteLine("Format44KhzMono16Bit");
                }
                if (captureCaps.Format44KhzMono8Bit)
                {
                    Console.WriteLine("Format44KhzMono8Bit");
                }
                if (captureCaps.Format44KhzStereo16Bit)
                {
                    Console.WriteLine("Format44KhzStereo16Bit");
                }
                if (captureCaps.Format44KhzStereo8Bit)
                {
                    Console.WriteLine("Format44KhzStereo8Bit");
                }
                if (captureCaps.Format48KhzMono16Bit)
                {
                    Console.WriteLine("Format48KhzMono16Bit");
                }
                if (captureCaps.Format48KhzMono8Bit)
                {
                    Console.WriteLine("Format48KhzMono8Bit");
                }
                if (captureCaps.Format48KhzStereo16Bit)
                {
                    Console.WriteLine("Format48KhzStereo16Bit");
                }
                if (captureCaps.Format48KhzStereo8Bit)
                {
                    Console.WriteLine("Format48KhzStereo8Bit");
                }
                if (captureCaps.Format96KhzMono16Bit)
                {
                    Console.WriteLine("Format96KhzMono16Bit");
                }
                if (captureCaps.Format96KhzMono8Bit)
                {
                    Console.WriteLine("Format96KhzMono8Bit");
                }
                if (captureCaps.Format96KhzStereo16Bit)
                {
                    Console.WriteLine("Format96KhzStereo16Bit");
                }
                if (captureCaps.Format96KhzStereo8Bit)
                {
                    Console.WriteLine("Format96KhzStereo8Bit");
                }
            }
        }

        //开始录音并把录到的声卡数据放进录音缓冲区
        public bool StartCapture()
        {
            // Calling again while already capturing does nothing and reports success.
            if (isCapturing)
            {
                return true;
            }
            // Each start rebuilds the buffer and notifications from the current waveFormat, so
            // nextCaptureOffset restarts at 0, and starts the buffer looping so capture wraps
            // around the ring; any exception, such as one after a failed Init, is printed and
            // turned into false.
            try
            {
                //首先创建录音缓冲区
                CreateCaptureBuffer();
                //初始化消息通知对象
                InitNotifications();
                //循环开始录音
                recvBuffer.Start(true);
                isCapturing = true;
                return true;
            }
            catch(Exception e)
            {
                Console.WriteLine("start capture exception：" + e.Message);
                return false;
            }

        }

        //停止录补
        public void StopCapture()
        {
            if (!isCapturing)
            {
                return;
            }
            // The flag is cleared before the buffer stops so ProcessData drops any data read from
            // now on; errors from Stop are ignored.
            isCapturing = false;
            try
            {
                recvBuffer.Stop();
            }catch
            {
                
            }
        }

        //创建声卡采线设备
        bool InitCaptureDevice(Guid guid)
        {
            try
            {
                //创建采集音频的设备对象
                Capture newDevice = new Capture(guid);
                if (captureDevice != null)
                {
                    captureDevice.Dispose();
                }
                captureDevice = newDevice;
            }
            catch (DirectXException e)
            {
                // A DirectX failure is shown to the user in a message box and reported as false
                // rather than thrown.
                MessageBox.Show(e.ToString());
                return false;
            }
            return true;
        }

        //根据所提供的音频格式描述结构,创建由调用程序使用的波形音频缓冲区
        WaveFormat CreateWaveFormat(CaptureFormat fmt)
        {
            short sampleAccuracy = fmt.sampleAccuracy;
            // Only 24 bits is kept; every other depth becomes 16 bits, so samplingAccuracy only
            // ever sees 16 or 24.
            if (sampleAccuracy != 24)
            {
                sampleAccuracy = NOTIFY_NUM;
            }

            WaveFormat format   = new WaveFormat();
            format.FormatTag    = WaveFormatTag.Pcm;                        // PCM编码
            format.SamplesPerSecond= fmt.sampleFreq;                        //声道频率 eg. 采样16K 每秒16000个样值
            format.BitsPerSample= sampleAccuracy;                           //位深
            format.Channels     = 2;                                        //声道
            // Bytes per stereo frame, e.g. 2 × 24/8 = 6 for 24-bit or 2 × 16/8 = 4 for 16-bit; at
            // 48000 Hz, 16-bit gives 4 × 48000 = 192000 bytes per second.
            format.BlockAlign   =(short)(format.Channels * (format.BitsPerSample/8));//每块大小（取样点大小）
            format.AverageBytesPerSecond=format.BlockAlign * format.SamplesPerSecond;//字节率
            return format;
        }

        //创建录音缓冲区
        void CreateCaptureBuffer()
        {
            //如果以前创建过通知，先释放这些通知
            if(null != notify)
            {
                // The notification object belongs to the old buffer, so it is released first, then
                // the buffer itself.
                notify.Dispose();
                notify = null;
            }

            //如果以前创建过录音缓冲区，先释放这些缓冲区
            if(null != recvBuffer)
            {
                recvBuffer.Dispose();
                recvBuffer = null;
            }

            //单次采样率
            notifySize = (1024 > waveFormat.AverageBytesPerSecond / 8) ? 1024 : (waveFormat.AverageBytesPerSecond / 8);
            // notifySize, set just above, is an eighth of a second of audio but at least 1024
            // bytes, then trimmed to whole frames: 16-bit at 48000 Hz gives 192000/8 = 24000
            // bytes, already a multiple of 4; 24-bit at 44100 Hz gives 264600/8 = 33075, trimmed
            // by 3 to 33072.
            if (waveFormat.BlockAlign != 0)
            {
                notifySize -= notifySize % waveFormat.BlockAlign;
            }

            //缓冲区字节数信息
            bufferSize = notifySize * NOTIFY_NUM;

            //向声卡设备选择格式化Capture缓冲区
            CaptureBufferDescription dscrp  = new CaptureBufferDescription();
            // bufferSize holds NOTIFY_NUM chunks, e.g. 24000 × 16 = 384000 bytes, two seconds of
            // 16-bit 48000 Hz audio.
            dscrp.BufferBytes               = bufferSize;     //缓冲区bytes
            dscrp.Format                    = waveFormat;     //数据格式
            recvBuffer                      = new CaptureBuffer(dscrp, captureDevice);
            nextCaptureOffset               = 0;
        }

        //初始化通知
        bool InitNotifications()
        {
            // Requires CreateCaptureBuffer to have run; without a buffer it warns the user and
            // places no notifications.
            if(null == recvBuffer)
            {
                MessageBox.Show("未创建录音缓冲区");
                return false;
            }

            BufferPositionNotify[] notifies = new BufferPositionNotify[17];

            for(int i = 0; i < NOTIFY_NUM; i++)
            {
                // Each position is the last byte of chunk i, e.g. with 24000-byte chunks 23999,
                // 47999 and so on up to 383999, so run_event_ is signalled as each chunk fills.
                notifies[i].Offset          = notifySize * i + notifySize - 1;
                notifies[i].EventNotifyHandle = run_event_.SafeWaitHandle.DangerousGetHandle();
            }
            notify = new Notify(recvBuffer);
            notify.SetNotificationPositions(notifies, NOTIFY_NUM);
            return true;
        }

        //录制声音
        void CaptureData()
        {
            byte[] DataRecv     = null;             //录制数据
            int CapturePos      = 0;                //当前录制位置
            int LockPos         = 0;                //重叠的缓冲位置
            int ReadBytes       = 0;                //要读取的数据量

            recvBuffer.GetCurrentPosition(out CapturePos, out LockPos); //得到目前位置和读取字符数
        
          
            // Distance from the last read to the read-safe position LockPos; when LockPos has
            // wrapped past the end of the ring the difference is negative and bufferSize is added.
            ReadBytes= LockPos - nextCaptureOffset;
            if(ReadBytes < 0)                   //如果要读的数据小于0时调整
                ReadBytes += bufferSize;        //调整到被读字符数大于0

            // Rounded down to whole chunks, leaving partial data in the ring for the next call.
            // Example: bufferSize 384000, nextCaptureOffset 360000, LockPos 24100 gives −335900 +
            // 384000 = 48100, trimmed to 48000.
            ReadBytes -= (ReadBytes % notifySize);
            if(0 == ReadBytes)
                return;

            DataRecv = (byte[])recvBuffer.Read(nextCaptureOffset, typeof(byte), LockFlag.None, ReadBytes);
            //数据处理
            ProcessData(DataRecv);

            // Moves past the data just read and wraps around the ring: 360000 + 48000 = 408000
            // becomes 24000.
            nextCaptureOffset += DataRecv.Length;
            nextCaptureOffset %= bufferSize; //防止录制溢出
        }

        protected override void Run()
        {
            // Each call drains every whole chunk that is ready, not just one.
            CaptureData();
        }

        public void RegisterAudioDataHandler(EventHandler handler)
        {
            MICAudioDataProcessHandler += handler;
        }

        /// <summary>
        /// Reports 24-bit for any depth other than 16; CreateWaveFormat only produces 16 or 24.
        /// </summary>
        SamplingAccuracy samplingAccuracy
        {
            get
            {
                if (waveFormat.BitsPerSample != 16)
                {
                    return SamplingAccuracy.SamplingAccuracy_24Bit;
                }
                return SamplingAccuracy.SamplingAccuracy_16Bit;
            }
        }

        void ProcessData(byte[] data)
        {
            // Data read while stopped or with no listener registered is dropped.
            if (isCapturing && MICAudioDataProcessHandler != null)
            {
                // Conversion follows the bit depth of waveFormat; the resulting array is passed as
                // sender to every handler.
                double[] convData = Utility.FixedPoint2Double(data, samplingAccuracy);
                MICAudioDataProcessHandler(convData, EventArgs.Empty);
            }
        }

    }
}
