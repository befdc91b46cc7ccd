/*
 * Times a labelled step: Start begins timing, and Stop prints the label and elapsed milliseconds
 * to the console, then resets so the next Start measures from zero.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class StopWatch
    {
        private int _elapsed; // ms
        private System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
        private string _process = string.Empty;

        public StopWatch(string process = "")
        {
            _process = process;
        }

        public void Start()
        {
            stopWatch.Start();
        }

        public void Stop()
        {
            stopWatch.Stop();
            // Truncated to whole milliseconds.
            _elapsed = (int)stopWatch.ElapsedMilliseconds;
            Output(_process, _elapsed);
            stopWatch.Reset();
        }

        public void Output(string process, int elapsed)
        {
            Console.WriteLine(process + "耗时:" + elapsed.ToString() + "ms");
        }
    }
}
