/*
 * Runs a subclass's Run on a dedicated worker thread, once per Action call. Start launches
 * ThreadProc, which calls Entrance and then waits on the stop and run events. Action signals the
 * run event, and Stop signals the stop event and blocks until the worker has called Exit. The
 * events are auto-reset, so several Action calls made before the worker wakes produce a single
 * Run.
 */
using System;

using System.Threading;

namespace norviNo
{
    public abstract class lmThread
    {
        private bool run_flag_;
        private Thread thread_;
        private int wait_time_;
        private AutoResetEvent run_event_;
        private AutoResetEvent stop_event_;
        private AutoResetEvent exit_event_;

        /// <summary>
        /// This is never assigned, so it holds 0 and the default pause between cycles is zero
        /// milliseconds.
        /// </summary>
        private readonly int Def_Wait_Time;

        protected lmThread()
        {
            wait_time_ = Def_Wait_Time;
            run_event_ = new AutoResetEvent(false);
            stop_event_ = new AutoResetEvent(false);
            exit_event_ = new AutoResetEvent(false);
        }

        public void Start()
        {
            // A second Start while already running is ignored.
            if (run_flag_)
            {
                return;
            }
            run_event_.Reset();
            stop_event_.Reset();
            exit_event_.Reset();
            thread_ = new Thread(ThreadProc);
            thread_.Start();
            run_flag_ = true;
        }

        public void Stop()
        {
            if (run_flag_)
            {
                run_event_.Reset();  //Stop
                stop_event_.Set();   //Stop
                // Blocks until ThreadProc sets exit_event_, so Stop must not be called from Run or
                // Exit on the worker thread.
                exit_event_.WaitOne();
                exit_event_.Reset();

                stop_event_.Reset();
                run_flag_ = false;
                thread_ = null;
            }
        }

        /// <summary>
        /// Does nothing before Start or after Stop.
        /// </summary>
        public void Action()
        {
            if (run_flag_)
            {
                run_event_.Set();  //Start
            }
        }
        public int wait_time
        {
            set { wait_time_ = value;}
            get { return wait_time_; }
        }
        protected virtual void Entrance()
		{
		}

		protected abstract void Run();

		protected virtual void Exit()
		{
		}

        private void ThreadProc()
        {
            Entrance();
            EventWaitHandle[] events = new EventWaitHandle[2];
            events[0] = stop_event_;
            events[1] = run_event_;
            bool exit = false;
            while (true)
            {
                // WaitAny returns the lowest signalled index, so a pending stop wins over a
                // pending run.
                int ret = WaitHandle.WaitAny(events);
                switch (ret)
                {
                    case 0:
                        exit = true;
                        break;
                    case 1:
                        Run();
                        break;
                }
                if (exit)
                {
                    break;
                }
                // Pauses after each Run; on stop, the loop breaks before reaching this line.
                Thread.Sleep(wait_time_);
            }
            // Exit runs on the worker thread before Stop is released.
            Exit();
            exit_event_.Set();
        }

    }
}
