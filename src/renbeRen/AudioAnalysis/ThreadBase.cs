/*
 * Runs a subclass's Run on a dedicated thread each time ExecuteOnce signals it, until Stop. Start
 * creates the thread, whose ThreadProc calls Entrance and then waits on the stop and run events.
 * On each run signal it calls Run between idleEvent changes and sleeps wait_time_; on stop it
 * calls Exit. Stop signals the thread and blocks until exit_event_ reports that it has left.
 */
using System.Threading;

namespace renbeRen.AudioAnalysis
{
    public abstract class ThreadBase
    {
        private bool run_flag_ = false;
        private Thread thread_ = null;
        private int wait_time_;

        /// <summary>
        /// Reset while Run executes and set otherwise, so other threads can WaitOne on it to wait
        /// for the current Run to finish.
        /// </summary>
        public ManualResetEvent idleEvent = new ManualResetEvent(true);

        protected AutoResetEvent run_event_;
        private AutoResetEvent stop_event_;
        private AutoResetEvent exit_event_;

        /// <summary>
        /// Never assigned, so it holds 0, and wait_time_ starts at 0.
        /// </summary>
        private readonly int Def_Wait_Time;

        protected ThreadBase()
        {
            wait_time_ = Def_Wait_Time;
            run_event_ = new AutoResetEvent(false);
            stop_event_ = new AutoResetEvent(false);
            exit_event_ = new AutoResetEvent(false);
        }


        public void Start()
        {
            if (run_flag_)      //既に実行中？
            {
                Stop();         //いったん停止
            }

            // Clears signals left by an earlier thread, so a stale run or stop request does not
            // fire on the new thread.
            run_event_.Reset();
            stop_event_.Reset();
            exit_event_.Reset();

            thread_ = new Thread(new ThreadStart(ThreadProc));
            thread_.Start();
            run_flag_ = true;
        }

        public void Stop()
        {
            if (run_flag_)
            {
                run_event_.Reset();
                stop_event_.Set();
                // Blocks until the worker finishes its current Run and Exit; calling Stop from
                // inside Run would therefore wait forever.
                exit_event_.WaitOne();   //スレッドが終了するまで wait
                stop_event_.Reset();
                run_flag_ = false;
                thread_ = null;
            }
        }

        /// <summary>
        /// Call When Main Task is Suspended
        /// </summary>
        public void SuspendRun()
        {
            if (run_flag_)
            {
                // Discards a pending ExecuteOnce signal; a Run already in progress still
                // completes.
                run_event_.Reset();
            }
        }

        /// <summary>
        /// 実行可としてスレッドに通知。これによりスレッド内で Run が 0 or 1 回実行される
        /// </summary>
        public void ExecuteOnce()
        {
            if (run_flag_)
            {
                run_event_.Set();
            }
        }

        public bool isRunning
        {
            get { return run_flag_; }
        }

        private void Loop()
        {
            idleEvent.Reset();
            Run();
            idleEvent.Set();
        }
        /// <summary>
        /// スレッドとして実行する内容
        /// </summary>
        protected virtual void Run()
        {

        }

        /// <summary>
        /// スレッドの入り口で呼ばれる
        /// </summary>
        protected virtual void Entrance()
        {

        }

        /// <summary>
        /// スレッドの出口で呼ばれる
        /// </summary>
        protected virtual void Exit()
        {

        }



        //繰り返し動作の場合，1ループ内で Idle して CPU を開放するための時間
        public int wait_time
        {
            get { return wait_time_; }
            set { wait_time_ = value; }
        }

        private void ThreadProc()
        {
            Entrance();
            EventWaitHandle[] evt =
                         new EventWaitHandle[2];
            // WaitAny returns the lowest index when several handles are signaled, so a stop
            // request takes priority over a pending run.
            evt[0] = stop_event_;
            evt[1] = run_event_;

            bool t_stop_flg = false;         //イベントループを抜けるフラグ
            while (true)
            {

                int flag_no = WaitHandle.WaitAny(evt);//何れかのイベントが発生せいている？

                switch (flag_no)
                {
                    case 0:          //stop_event_ ?
                        t_stop_flg = true;  //ループを抜けるフラグを true
                        break;

                    case 1:
                        Loop();
                        //一定間隔で実行
                        break;
                }

                if (t_stop_flg)     //スレッドを抜けるフラグがセットされている？
                {
                    // ここを抜けるとスレッドは終了し，
                    // thread_ には null が代入される
                    break;
                }
                // With the default wait time of 0, Sleep only yields the rest of the time slice.
                Thread.Sleep(wait_time_);   //スリープして CPU を開放
            }

            Exit();
            exit_event_.Set();  //スレッドの終了を通知
        }
    }
}
