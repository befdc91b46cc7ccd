using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FFTW;
using renbeRen;
using renbeRen.AudioAnalysis;
using renbeRen.solvaTor;
using Xunit;

namespace H6.Tests
{
    [Collection("Device")]
    public class AudioTests
    {
        const int Fs = 48000;

        // ---- Jobs: AudioAnalysis as FormMain starts it, RTA ON on the Music page, stand-in sound card ----

        [Fact]
        public void RtaOnShowsTheSpectrumOfA1kHzToneWithItsPeakAt1kHz()
        {
            string wav = WriteWav(Fs, i => 16384 * Math.Sin(2 * Math.PI * 1000 * i / Fs), i => 0);
            double[] amp = null;
            RunMain((form, a) =>
            {
                a.rtaMode = RTAMode.Spectrum;
                AudioAnalysis.audioParam.sp_fftSize = FFTSize.FFTSize8K;
                RtaOn(form, "WAV: " + Path.GetFileName(wav));
                Wait(() => a._display.signalAmp.left.Max() > 0.1);
                amp = (double[])a._display.signalAmp.left.Clone();
            });
            Assert.InRange(Array.IndexOf(amp, amp.Max()) * (double)Fs / 8192, 1000 - 6, 1000 + 6);
        }

        [Fact]
        public void PinkNoiseFromTheGeneratorLoopedBackGivesAFlatTransferFunction()
        {
            double[] mag = null, phase = null;
            RunMain((form, a) =>
            {
                Assert.True(a._audioOutput.Init(AudioOut.GetOutputDevicesInfo()[0], Fs));
                a._audioOutput.OutputSignal(SignalGenerator.GenPinkNoiseSignal(SignalGenerator.PinkSignalLength, -15));
                a.rtaMode = RTAMode.Transfer;
                AudioAnalysis.audioParam.tf_fftSize = FFTSize.FFTSize8K;
                RtaOn(form, "Loopback");
                Wait(() => Band().All(i => a._rta.stereoAmp.right[i] > 0));
                Thread.Sleep(500);
                mag = (double[])a._display.freqResp.amp.Clone();
                phase = (double[])a._display.freqResp.phase.Clone();

                // FPPO chosen while paused, before any FPPO result: the cursor readout and the points skip the missing data.
                a.isPause = true;
                Thread.Sleep(300);
                AudioAnalysis.audioParam.tf_fftSize = FFTSize.FPPO;
                a._display.currCross.Update(true, 100, -1);
                using (Bitmap map = new Bitmap(800, 300))
                using (Graphics g = Graphics.FromImage(map))
                    a.DrawRTAMap(g);
                typeof(Display).GetMethod("GenRTATransferFunctionData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a._display, null);
            });
            foreach (int i in Band())
            {
                Assert.InRange(mag[i], -0.5, 0.5);
                Assert.InRange(phase[i], -5, 5);
            }
        }

        [Fact]
        public void DelayMeasurementFindsTheSamplesByWhichTheMeasuredChannelLagsTheReference()
        {
            const int lag = 100, length = 3 * Fs;
            Random random = new Random(1);
            double[] noise = Enumerable.Range(0, length).Select(i => 8000 * (random.NextDouble() * 2 - 1)).ToArray();
            string wav = WriteWav(length, i => noise[(i - lag + length) % length], i => noise[i]);
            int measured = -1;
            RunMain((form, a) =>
            {
                a.rtaMode = RTAMode.Spectrum;
                RtaOn(form, "WAV: " + Path.GetFileName(wav));
                a._delay.RegisterMeasDelayCompleteHandler((s, e) => measured = ((Delay)s).delay);
                a._audioBuffer.StartRecvDataToMeasDelay();
                Wait(() => measured >= 0);
            });
            Assert.Equal(lag, measured);
        }

        [Fact]
        public void ACapturedReferenceTraceSurvivesStopAndANewStart()
        {
            string wav = WriteWav(Fs, i => 16384 * Math.Sin(2 * Math.PI * 1000 * i / Fs), i => 0);
            string home = Ui.NewStartFolder();
            double[] captured = null;
            SpectrumInfo loaded = null;
            RunMain((form, a) =>
            {
                a.rtaMode = RTAMode.Spectrum;
                AudioAnalysis.audioParam.sp_fftSize = FFTSize.FFTSize8K;
                RtaOn(form, "WAV: " + Path.GetFileName(wav));
                Wait(() => a._display.signalAmp.left.Max() > 0.1);
                a.CaptureSpectrum(RefTraceGroupNum.GroupA, AudioChannel.LeftCh);
                captured = ((SpectrumInfo)a.refTrace.GetSpectrumGroup(RefTraceGroupNum.GroupA).GetCurrTrace()).amp;
            }, home);
            RunMain((form, a) =>
            {
                a.rtaMode = RTAMode.Spectrum;
                RtaOn(form, "WAV: " + Path.GetFileName(wav));
                loaded = (SpectrumInfo)a.refTrace.GetSpectrumGroup(RefTraceGroupNum.GroupA).GetCurrTrace();
            }, home);
            Assert.True(loaded.isValid);
            Assert.Equal(captured, loaded.amp);

            // A trace file that names a type of another assembly is refused without making that type.
            using (FileStream file = File.Create(ReferenceTrace.RefTraceFileName))
                new BinaryFormatter().Serialize(file, new ForeignTrace());
            Assert.Null(ReferenceTrace.LoadTraceFromFile());
            Assert.False(ForeignTrace.made);
        }

        [Fact]
        public void TheRtaOptionDialogShowsTheSaved8KFFTSizeAndKeepsItAfterTransferAndBackToSpectrum()
        {
            BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            Func<string, object> field = name => typeof(FormAudioAnalysisSetting).GetField(name, any).GetValue(AudioAnalysis.formFFTSetting);
            RunMain((form, a) =>
            {
                a.rtaMode = RTAMode.Spectrum;
                AudioAnalysis.audioParam.sp_fftSize = FFTSize.FFTSize8K;
                AudioRTAPanel panel = Find<AudioRTAPanel>(form);
                typeof(AudioRTAPanel).GetMethod("btn_Click", any).Invoke(panel, new[] { typeof(AudioRTAPanel).GetField("btnRTASetting", any).GetValue(panel), EventArgs.Empty });
                ComboBox fftSize = (ComboBox)field("cmbFFTSize");
                Assert.Equal("8K", fftSize.Text);
                ((RdoBox)field("rdoBoxTransfer")).Checked = true;
                ((RdoBox)field("rdoBoxSpectrum")).Checked = true;
                Assert.Equal("8K", fftSize.Text);
                Assert.Equal(FFTSize.FFTSize8K, typeof(FormAudioAnalysisSetting).GetMethod("GetCurrFFTSizeFromUI", any).Invoke(AudioAnalysis.formFFTSetting, null));
                Assert.Equal(8192, AudioAnalysis.audioParam.fftSize);
            });
            AudioAnalysis.formFFTSetting = null;    // the closed dialog is not reused by later main windows
        }

        // ---- Rules the jobs rest on ----

        [Fact]
        public void AudioBufferKeepsTheNewestWindowDelaysTheReferenceAndStopsFeedingTheAnalysisWhilePaused()
        {
            AudioAnalysis.audioParam.rtaMode = RTAMode.Spectrum;
            AudioAnalysis.audioParam.sp_fftSize = FFTSize.FFTSize8K;
            AudioBuffer buffer = new AudioBuffer();
            buffer.UpdateDelay(new Delay(Fs) { delay = 5 });
            int raised = 0;
            buffer.RegisterAudioDataHandler((s, e) => raised++);
            buffer.StartRecvDataToMeasDelay();
            int t = 0;
            for (int chunk = 0; chunk < 4; chunk++)
            {
                buffer.isPause = chunk == 3;
                double[] data = new double[2 * 12000];      // one capture block at 96 kHz, longer than the window
                for (int i = 0; i < 12000; i++, t++)
                {
                    data[2 * i] = data[2 * i + 1] = t;
                }
                buffer.RecvAudioDataHandler(data, EventArgs.Empty);
            }
            StereoBuffer window = buffer.toBeProcessedData;
            Assert.Equal(3, raised);
            Assert.Equal(t - 8192, window.left[0]);
            Assert.Equal(t - 1, window.left[8191]);
            Assert.Equal(t - 1 - 5, window.right[8191]);
            Assert.Equal(t - 1, buffer.measDelayAudioDataBuffer._audioDataBuffer.right.Last());
        }

        [Fact]
        public void ComplexArithmeticGivesTheKnownValues()
        {
            Complex a = new Complex(1, 2), b = new Complex(3, 4);
            AssertComplex(4, 6, a + b);
            AssertComplex(-2, -2, a - b);
            AssertComplex(-5, 10, a * b);
            AssertComplex(0.44, 0.08, a / b);
            AssertComplex(0.5, 1, a / 2);
            Assert.Equal(5, b.Magnitude, 12);
            Assert.Equal(Math.PI / 2, new Complex(0, 1).Phase, 12);
            Assert.Equal(Math.PI, new Complex(-1, 0).Phase, 12);
        }

        [Theory]
        [InlineData(Smoother.SmoothPoint.Point3)]
        [InlineData(Smoother.SmoothPoint.Point5)]
        [InlineData(Smoother.SmoothPoint.Point7)]
        [InlineData(Smoother.SmoothPoint.Point9)]
        public void SmoothersKeepARampARampAtBothEnds(Smoother.SmoothPoint points)
        {
            const int n = 32;
            double[] mags = Enumerable.Range(0, n).Select(i => (double)i).ToArray();
            Complex[] signals = Enumerable.Range(0, n).Select(i => new Complex(i, -i)).ToArray();
            MagSmoother.CreateMagSmoother(n, points).Execute(mags);
            ComplexSmoother.CreateComplexSmoother(n, points).Execute(signals);
            for (int i = 0; i < n; i++)
            {
                Assert.Equal(i, mags[i], 9);
                AssertComplex(i, -i, signals[i]);
            }
        }

        [Theory]
        [InlineData(WindowFunction.RectangleWindow, 16)]
        [InlineData(WindowFunction.HannWindow, 7.5)]                // 0.5 (N - 1)
        [InlineData(WindowFunction.HammingWindow, 8.18)]            // 0.54 N - 0.46
        [InlineData(WindowFunction.BlackmanWindow, 6.3)]            // 0.42 (N - 1)
        [InlineData(WindowFunction.BlackmanHarrisWindow, 5.74)]     // a0 N (periodic)
        [InlineData(WindowFunction.FlatTopWindow, 3.233263919)]     // a0 N - a1 + a2 - a3 + a4
        public void WindowFunctionsHaveTheirKnownSums(WindowFunction wf, double sum)
        {
            SignalWindow window = SignalWindowFactory.CreateWindowFunction(16);
            window.wf = wf;
            double[] ones = Enumerable.Repeat(1.0, 16).ToArray();
            window.SignalWindowing(ones);
            Assert.Equal(sum, ones.Sum(), 6);
        }

        // ---- Helpers ----

        [Serializable]
        class ForeignTrace : IDeserializationCallback
        {
            public static bool made;
            public void OnDeserialization(object sender) { made = true; }
        }

        static int[] Band()
        {
            // FFT bins from 20 Hz to 20 kHz of an 8K transform at 48 kHz.
            return Enumerable.Range(4, 3414 - 4).ToArray();
        }

        static void AssertComplex(double re, double im, Complex c)
        {
            Assert.Equal(re, c.Real, 9);
            Assert.Equal(im, c.Imaginary, 9);
        }

        /// <summary>Writes a 16-bit stereo PCM WAV at 48 kHz and names it to the stand-in card.</summary>
        static string WriteWav(int frames, Func<int, double> left, Func<int, double> right)
        {
            string path = Path.Combine(Path.GetTempPath(), "h6-" + Guid.NewGuid().ToString("N") + ".wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + frames * 4); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(Fs); w.Write(Fs * 4); w.Write((short)4); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(frames * 4);
                for (int i = 0; i < frames; i++)
                {
                    w.Write((short)Math.Round(left(i)));
                    w.Write((short)Math.Round(right(i)));
                }
            }
            Environment.SetEnvironmentVariable("H6_CAPTURE_WAV", path);
            return path;
        }

        /// <summary>Opens FormMain, runs the job once it is shown, then closes it (which stops the analysis).</summary>
        static void RunMain(Action<FormMain, AudioAnalysis> job, string home = null)
        {
            if (home == null)
            {
                Ui.NewStartFolder();
            }
            Ui.Run(() =>
            {
                Exception error = null;
                FormMain form = new FormMain();
                form.Shown += (s, e) =>
                {
                    try { job(form, AudioAnalysis.GetInstance()); }
                    catch (Exception ex) { error = ex; }
                    form.Close();
                };
                Application.Run(form);
                if (error != null)
                {
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
            });
        }

        /// <summary>Clicks RTA ON on the shown module page with the given capture device saved, at 48 kHz, 16 bit.</summary>
        static void RtaOn(Control form, string device)
        {
            AudioAnalysis.audioParam.inputDeviceDescription = device;
            AudioAnalysis.audioParam.samplingFreq = Fs;
            AudioAnalysis.audioParam.samplingAccuracy = 16;
            AudioRTAPanel panel = Find<AudioRTAPanel>(form);
            BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            object button = typeof(AudioRTAPanel).GetField("btnRTAON", any).GetValue(panel);
            typeof(AudioRTAPanel).GetMethod("btn_Click", any).Invoke(panel, new[] { button, EventArgs.Empty });
            Assert.True(AudioAnalysis.GetInstance().isON);
        }

        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }
    }
}
