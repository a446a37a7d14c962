/*
 * Keeps one shared connection manager over the talk interface, forwarding connect, reconnect,
 * close and status calls and relaying the interface's connection events as its own. eventload
 * attaches the event subscriptions; disposeNetEvent detaches them and also turns off automatic
 * retries through tryNetEnable. Connect failures and socket errors go through tryConnect, which
 * schedules up to six delayed reconnects before reporting; a successful connect or a status change
 * resets that count. A socket error also starts a timer of about three seconds, which raises
 * OnConnectError if the link is still down when it runs out.
 */
using System;
using DdtBLL;
using System.Timers;
using Entity;

namespace DataManager
{
    /// <summary>
    /// 通讯连接类
    /// </summary>
    public class NetManager
    {
        private IDdtbll PttInterface = null;

        /// <summary>
        /// Public static holder for the singleton; getNetManager fills it on first call without
        /// locking.
        /// </summary>
        public static NetManager _netManager = null;

        /// <summary>
        /// Count of consecutive retries used by tryConnect; reset to 0 on connect, on status change
        /// and when the retry limit is reached.
        /// </summary>
        private int times = 0;

        /// <summary>
        /// 当前连接错误重连计时开关
        /// </summary>
        private Timer timer_ConnectError = null;

        /// <summary>
        /// 当前连接错误重连计时开关，总的Tick数，到点则提示异常
        /// </summary>
        private int timer_ConnectErrorTimes = 100;
        /// <summary>
        /// Set by eventload and cleared by disposeNetEvent; while false, tryConnect schedules no
        /// retries and waitConnect skips its connect.
        /// </summary>
        public bool tryNetEnable = true;

        private NetManager()
        {
            PttInterface = DdtbllInstance.GetInstance();
            // The kick-out subscription is made once here rather than in eventload, so
            // disposeNetEvent leaves it attached.
            PttInterface.kickOut += new EventHandler<EventArgs>(PttInterface_kickOut);
        }

        public static NetManager getNetManager()
        {
            if (_netManager == null)
            {
                _netManager = new NetManager();
            }
            return _netManager;
        }

        /// <summary>
        /// 网络事件注册
        /// </summary>
        public void eventload()
        {
            tryNetEnable = true;
            PttInterface = DdtbllInstance.GetInstance();
            // Calling eventload more than once adds each handler again, so each event would then
            // be relayed once per call.
            PttInterface.OnConnected += new EventHandler<EventArgs>(PttInterface_OnConnected);
            PttInterface.OnConnectFailed += new EventHandler<EventArgs>(PttInterface_OnConnectFailed);
            PttInterface.OnConnectionStatusChanged += new EventHandler<EventArgs>(PttInterface_OnConnectionStatusChanged);
            PttInterface.OnDisConnected += new EventHandler<EventArgs>(PttInterface_OnDisConnected);
            PttInterface.OnSocketError += new EventHandler<EventArgs>(PttInterface_OnSocketError);
            PttInterface.PushKickOut += new EventHandler<ServerPushEventArgs>(PttInterface_PushKickOut);
        }
        /// <summary>
        /// 连接
        /// </summary>
        public void Connect()
        {
            PttInterface.Connect();
        }
        /// <summary>
        /// 重连
        /// </summary>
        public void ReConnected()
        {
            PttInterface.ReConnected();
        }
        /// <summary>
        /// 关闭通讯
        /// </summary>
        public void ConnectClose()
        {
            PttInterface.ConnectClose();
        }
        /// <summary>
        /// 当前是否连接
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            return PttInterface.IsConnected();
        }
        /// <summary>
        /// 取消事件监听
        /// </summary>
        public void disposeNetEvent()
        {
            tryNetEnable = false;
            PttInterface = DdtbllInstance.GetInstance();
            // Removal with a new delegate works because delegates compare equal by target and
            // method; each call removes one earlier subscription.
            PttInterface.OnConnected -= new EventHandler<EventArgs>(PttInterface_OnConnected);
            PttInterface.OnConnectFailed -= new EventHandler<EventArgs>(PttInterface_OnConnectFailed);
            PttInterface.OnConnectionStatusChanged -= new EventHandler<EventArgs>(PttInterface_OnConnectionStatusChanged);
            PttInterface.OnDisConnected -= new EventHandler<EventArgs>(PttInterface_OnDisConnected);
            PttInterface.OnSocketError -= new EventHandler<EventArgs>(PttInterface_OnSocketError);
            PttInterface.PushKickOut -= new EventHandler<ServerPushEventArgs>(PttInterface_PushKickOut);
        }

        /// <summary>
        /// Delegate type used only to run waitConnect asynchronously through BeginInvoke.
        /// </summary>
        private delegate void delegateDo();
 
        /// <summary>
        /// 连接成功事件
        /// </summary>
        public event EventHandler<EventArgs> OnConnected;
        /// <summary>
        /// 连接失败事件
        /// </summary>
        public event EventHandler<EventArgs> OnConnectFailed;
        /// <summary>
        /// 连接中断事件
        /// </summary>
        public event EventHandler<EventArgs> OnConnectionStatusChanged;
        /// <summary>
        /// 连接断开事件
        /// </summary>
        public event EventHandler<EventArgs> OnDisConnected;

        /// <summary>
        /// 服务器被踢事件
        /// </summary>
        public event EventHandler<KickOutEventArgs> PushKickOutEvent;
        /// <summary>
        /// 服务器被踢
        /// </summary>
        public event EventHandler<KickOutEventArgs> KickOutEvent;
        /// <summary>
        /// socket异常
        /// </summary>
        public event EventHandler<EventArgs> OnSocketError;
        /// <summary>
        /// 单位时间内socket状态始终异常
        /// </summary>
        public event EventHandler<EventArgs> OnConnectError;

        /// <summary>
        /// 连接成功事件
        /// </summary>
        private void PttInterface_OnConnected(object sender, EventArgs e)
        {
            times = 0;
            if (OnConnected != null)
            {
                OnConnected(sender, e);
            }
        }
        /// <summary>
        /// 检测是否连接
        /// </summary>
        private void PttInterface_OnConnectionStatusChanged(object sender, EventArgs e)
        {
            times = 0;
            if (OnConnectionStatusChanged != null)
            {
                OnConnectionStatusChanged(sender, e);
            }
        }
        /// <summary>
        /// 连接失败重连机制及异常通知
        /// </summary>
        private void PttInterface_OnConnectFailed(object sender, EventArgs e)
        {
            // Trace: after six consecutive failures times is 6, so the seventh failure makes
            // tryConnect return true and reset times. Only then, and only if OnConnectFailed has
            // subscribers, is one more Connect issued and the failure reported. With retries
            // disabled, this path is taken on the first failure.
            if (tryConnect())
            {
                if (OnConnectFailed != null)
                {
                    Connect();
                    OnConnectFailed(sender, e);
                }
            }
        }
        /// <summary>
        /// 连接断开重连机制及异常通知
        /// </summary>
        private void PttInterface_OnDisConnected(object sender, EventArgs e)
        {
            // The reconnect after a disconnect happens only when OnDisConnected has subscribers,
            // and tryConnect neither counts nor delays it.
            if (OnDisConnected != null)
            {
                OnDisConnected(sender, e);
                Connect();
            }
        }
        /// <summary>
        /// Socket异常重连机制及异常通知
        /// </summary>
        private void PttInterface_OnSocketError(object sender, EventArgs e)
        {
            // Further socket errors are ignored while the timer exists.
            if (timer_ConnectError == null)
            {
                // The result is ignored here, but the retry still uses one of the six attempts
                // that connect failures also draw on.
                tryConnect();
                // Interval is 30 ms and the countdown starts at 100, so the window is about 100 ×
                // 30 = 3000 ms. System.Timers.Timer raises Elapsed on pool threads, so
                // OnConnectError fires there with the timer as its sender.
                timer_ConnectError = new Timer(30);//每30毫秒判断一次
                timer_ConnectError.Elapsed += new ElapsedEventHandler(timer_ConnectError_Elapsed);
                timer_ConnectError.Enabled = true;
                timer_ConnectError.Start();
            }
        }
        private void timer_ConnectError_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A tick that arrives after the timer has been dropped finds null and does nothing.
            if (timer_ConnectError != null)
            {
                // Each tick counts down; at zero the countdown is restored to 100 and the timer is
                // disabled and dropped, so the next socket error starts a new one. The error is
                // reported only when the link is still down.
                if (--timer_ConnectErrorTimes <= 0)
                {
                    timer_ConnectErrorTimes = 100;
                    timer_ConnectError.Enabled = false;
                    timer_ConnectError = null;
                    if (!PttInterface.IsConnected() && OnConnectError != null)//当时间到了后，状态还是不正常
                        OnConnectError(sender, e);
                    return;
                }
            }
        }

        /// <summary>
        /// 被服务端踢下线的事件
        /// </summary>
        private void PttInterface_kickOut(object sender, EventArgs e)
        {
            if (KickOutEvent != null)
            {
                // The sender is replaced with this manager, and no reason is set on the args,
                // unlike PushKickOutEvent.
                KickOutEvent(this, new KickOutEventArgs());
            }
        }
        #region ----共用部分--------
        /// <summary>
        /// 重连机制
        /// </summary>
        /// <returns>是否连接失败传递至客户端判断</returns>
        private bool tryConnect()
        {
            // Example: with times at 2, this step raises it to 3, queues waitConnect and returns
            // false, which means keep retrying without reporting; true means stop and let the
            // caller report.
            if (tryNetEnable && times < 6)
            {
                times++;
                delegateDo retry = new delegateDo(waitConnect);
                retry.BeginInvoke(null, null);
                return false;
            }
            times = 0;
            return true;
        }
        /// <summary>
        /// 等待0.5秒重连
        /// </summary>
        private void waitConnect()
        {
            // The delay runs on the asynchronous thread, and the state is checked again
            // afterwards, so a link made in the meantime or retries disabled in the meantime skip
            // the extra Connect.
            System.Threading.Thread.Sleep(500);
            if (tryNetEnable && !PttInterface.IsConnected())
            {
                Connect();
            }
        }
        /// <summary>
        /// 服务器踢下线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PttInterface_PushKickOut(object sender, ServerPushEventArgs e)
        {
            // The pushed reason parameter is turned into text and passed on in new
            // KickOutEventArgs, with this manager as the sender.
            string reason = e.GetParmValueByName("reason").ToString();
            KickOutEventArgs arg = new KickOutEventArgs();
            arg.reason = reason;
            if (PushKickOutEvent != null)
            {
                PushKickOutEvent(this, arg);
            }

        }
        #endregion
    }
}
