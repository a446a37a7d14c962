/*
 * Raises tick on a highest-priority background thread at whole multiples of Interval after that
 * thread starts. Start makes the thread once; Stop only clears the field, and the loop ends when
 * it no longer finds itself stored there.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace DdtBLL.Common
{
    /// <summary>
    /// 高精度定时器：在自己的线程上每隔 Interval 毫秒触发一次 tick（Enable 为真时）
    /// </summary>
    public class UltraHighAccurateTimer
    {
        public delegate void ManualTimerEventHandler();
        public event ManualTimerEventHandler tick;

        /// <summary>
        /// 间隔（毫秒）
        /// </summary>
        public int Interval { get; set; }
        public bool Enable { get; set; }

        private Thread thread;

        public void Start()
        {
            lock (this)
            {
                if (thread != null)
                {
                    return;
                }
                thread = new Thread(Run);
                thread.IsBackground = true;
                thread.Priority = ThreadPriority.Highest;
                thread.Start();
            }
        }

        public void Stop()
        {
            lock (this)
            {
                thread = null;
            }
        }

        private void Run()
        {
            // Each tick is due a whole number of intervals after the start, so a late tick does
            // not push the later ones back.
            Stopwatch watch = Stopwatch.StartNew();
            long due = Interval;
            while (thread == Thread.CurrentThread)
            {
                long wait = due - watch.ElapsedMilliseconds;
                // Sleeps in slices of at most 10 ms and stops 1 ms early, then spins the rest:
                // with Interval 50 and 20 ms elapsed it sleeps 10, 10, 9, then spins to 50.
                if (wait > 1)
                {
                    Thread.Sleep((int)Math.Min(wait - 1, 10));
                    continue;
                }
                while (watch.ElapsedMilliseconds < due)
                {
                    Thread.SpinWait(100);
                }
                // A handler that overruns leaves due behind the clock, so later ticks fire back to
                // back until they catch up.
                due += Interval;
                ManualTimerEventHandler handler = tick;
                if (Enable && handler != null && thread == Thread.CurrentThread)
                {
                    handler();
                }
            }
        }
    }
}
