/*
 * Sits between the capture thread and the analysis, and runs on the capture thread. Each block
 * arrives as the interleaved stereo double[] passed as sender to RecvAudioDataHandler, which splits
 * it into channels, updates the level meters, feeds the raw channels to the delay measurement
 * while that is armed, delays the right (reference) channel by Delay samples, slides both channels
 * into the fftSize window toBeProcessedData under bufferLock and then, unless paused, raises the
 * audio-data handlers with this buffer as sender.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class AudioBuffer
    {
        EventHandler AudioDataHandler;
        EventHandler MeasDelayHandler;
        EventHandler UpdateSignalLevelUIHandler;
        EventHandler RecvMeasDelayDataProgressHandler;

        SteroLevel signalLevel = new SteroLevel();
        /// <summary>
        /// The newest right-channel samples still held back by the delay, oldest first.
        /// </summary>
        double[] delayLine = new double[0];

        public AudioBuffer()
        {
            Delay = new Delay();
            measDelayAudioDataBuffer = new MeasDelayAudioDataBuffer();
            toBeProcessedData = new StereoBuffer(AudioAnalysis.audioParam.fftSize);
            bufferLock = new object();
        }

        #region Property

        public Delay Delay { get; private set; }

        public MeasDelayAudioDataBuffer measDelayAudioDataBuffer { get; private set; }

        /// <summary>
        /// The last fftSize samples of each channel, oldest first.
        /// </summary>
        public StereoBuffer toBeProcessedData { get; private set; }

        public object bufferLock { get; private set; }

        public bool isPause { get; set; }

        #endregion

        #region Method

        public void RegisterAudioDataHandler(EventHandler handler)
        {
            AudioDataHandler += handler;
        }

        public void RegisterMeasDelayHandler(EventHandler handler)
        {
            MeasDelayHandler += handler;
        }

        public void RegisterUpdateSignalLevelUIHandler(EventHandler handler)
        {
            UpdateSignalLevelUIHandler += handler;
        }

        public void RegisterRecvMeasDelayDataProgressHandler(EventHandler handler)
        {
            RecvMeasDelayDataProgressHandler += handler;
        }

        public void RecvAudioDataHandler(object sender, EventArgs e)
        {
            double[] data = sender as double[];
            double[] left = Utility.ExtractMonoFromStereo(data, AudioChannel.LeftCh);
            double[] right = Utility.ExtractMonoFromStereo(data, AudioChannel.RightCh);

            signalLevel.UpdateLevel(left, right);
            if (UpdateSignalLevelUIHandler != null)
            {
                UpdateSignalLevelUIHandler(signalLevel, EventArgs.Empty);
            }

            // RecvData also returns true when not armed, so it is called only while armed. It gets
            // the undelayed channels, because the measured delay replaces the current one.
            if (measDelayAudioDataBuffer.isRecvData)
            {
                bool isFull = measDelayAudioDataBuffer.RecvData(left, right, left.Length);
                if (RecvMeasDelayDataProgressHandler != null)
                {
                    RecvMeasDelayDataProgressHandler(measDelayAudioDataBuffer, EventArgs.Empty);
                }
                if (isFull && MeasDelayHandler != null)
                {
                    MeasDelayHandler(this, EventArgs.Empty);
                }
            }

            right = DelayData(right);

            lock (bufferLock)
            {
                Utility.CopyData2ArrayEnd(Utility.CutData(left, toBeProcessedData.length), toBeProcessedData.left);
                Utility.CopyData2ArrayEnd(Utility.CutData(right, toBeProcessedData.length), toBeProcessedData.right);
            }

            if (!isPause && AudioDataHandler != null)
            {
                AudioDataHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the samples from Delay.delay samples earlier. The measured (left) channel lags
        /// the reference by that much, so delaying the reference aligns the two. After a change of
        /// delay the newest held samples are kept and any missing ones read as zero.
        /// </summary>
        double[] DelayData(double[] data)
        {
            int delay = Delay.delay;
            double[] all = new double[delay + data.Length];
            int kept = Math.Min(delay, delayLine.Length);
            Array.Copy(delayLine, delayLine.Length - kept, all, delay - kept, kept);
            Array.Copy(data, 0, all, delay, data.Length);

            double[] delayed = new double[data.Length];
            Array.Copy(all, delayed, data.Length);
            delayLine = new double[delay];
            Array.Copy(all, data.Length, delayLine, 0, delay);
            return delayed;
        }

        /// <summary>
        /// Called on Suspend: clears the window, the delay line and the meters, and drops a delay
        /// measurement in progress, since capture restarts with a gap.
        /// </summary>
        public void Reset()
        {
            lock (bufferLock)
            {
                Array.Clear(toBeProcessedData.left, 0, toBeProcessedData.length);
                Array.Clear(toBeProcessedData.right, 0, toBeProcessedData.length);
            }
            delayLine = new double[0];
            signalLevel.Reset();
            measDelayAudioDataBuffer.StopRecvAudioData();
        }

        /// <summary>
        /// Takes the rate and FFT size from AudioAnalysis.audioParam; the delay keeps its time.
        /// </summary>
        public void UpdateParams()
        {
            Delay.UpdateFs(AudioAnalysis.audioParam.samplingFreq);
            lock (bufferLock)
            {
                if (toBeProcessedData.length != AudioAnalysis.audioParam.fftSize)
                {
                    toBeProcessedData = new StereoBuffer(AudioAnalysis.audioParam.fftSize);
                }
            }
        }

        public void UpdateDelay(Delay delay)
        {
            Delay.UpdateFs(delay.fs);
            Delay.delay = delay.delay;
        }

        public void StartRecvDataToMeasDelay()
        {
            measDelayAudioDataBuffer.StartRecvAudioData();
        }

        #endregion
    }
}
