using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace H6.Tests
{
    /// <summary>Runs WinForms code on an STA thread, as Program.Main does, with a temporary start folder and HOME.</summary>
    static class Ui
    {
        public static string NewStartFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "h6-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("HOME", dir);
            renbeRen.Program.startupPath = dir + "/";
            return dir;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }
}
