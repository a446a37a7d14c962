/*
 * Runs an Action<int> asynchronously and raises onTimeOut if it has not finished when a timer of
 * the same length fires. The constructor starts the action with BeginInvoke, passing the timeout
 * as its argument, then starts the timer. MyAsyncCallback sets isCompleted and logs any exception
 * from the action, and timer1_Elapsed reads that flag.
 */
using System;
using System.Timers;
using IxtaTro.Utils.Log;
namespace DdtBLL.Common
{
    /// <summary>
    ///  带超时处理的线程
    /// </summary>
    public class FuncTimeout
    {

        public System.Action<int> FunctionNeedRun;
        /// <summary>
        /// Subscribers can only attach after the constructor has already started both the action
        /// and the timer.
        /// </summary>
        public event EventHandler<System.EventArgs> onTimeOut;

        private bool isCompleted = false;

        private System.Timers.Timer timer1;
        private IAsyncResult ar;
       /// <summary>
       /// timeout 为延时 比如1000代表延时1秒钟
       /// </summary>
       /// <param name="_action"></param>
       /// <param name="timeout"></param>
        public FuncTimeout(System.Action<int> _action, int timeout)
        {
            isCompleted = false;
            this.FunctionNeedRun = _action;

            AsyncCallback myCallback = new AsyncCallback(this.MyAsyncCallback);
             ar = this.FunctionNeedRun.BeginInvoke(timeout, myCallback, null);//
            timer1 = new System.Timers.Timer();
            timer1.Elapsed+=new ElapsedEventHandler(timer1_Elapsed); //到达时间的时候执行事件
            timer1.Interval = timeout;
            timer1.Enabled = true; //是否执行System.Timers.Timer.Elapsed事件
            timer1.Start(); //System.Timers.Timer.Start()启动定时器 
            
        }
        //回调函数
        public void MyAsyncCallback(IAsyncResult ar){
            isCompleted = true;
            try
            {
                FunctionNeedRun.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        //委托类型的处理
        private void timer1_Elapsed(object obj, ElapsedEventArgs e)
        {
            // Disabling the timer on its first tick makes the check run once; onTimeOut gets a
            // null sender and null args.
            timer1.Enabled = false;
            if (!this.isCompleted)
            {
                if (this.onTimeOut != null)//不为空的时候执行.
                {
                    this.onTimeOut(null, null);
                }
            }
        }
    }
}
