/*
 * Finds out which server the client should connect to by sending a UDP query to every "ip:port"
 * entry in a comma-separated list and acting on the first reply. QueryServer parses the list and
 * creates one QueryServerBLL per entry. Each query is hooked to a shared response handler, and a
 * one-shot 30-second timer is started. The first response stops the timer, stores the returned
 * address in Constants when the result is 0, raises QueryServerEvent with that result and closes
 * every query. If the timer fires first, the queries are closed and the event is raised with
 * result -1. Callers reach one shared instance through GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IxtaTro.Utils.Log;
using DdtBLL.BLL;
using System.Timers;
using DdtBLL.Common;
using Entity;

namespace DataManager
{
    public class ServerManager
    {
        /// <summary>
        /// Holds one query object per configured server; it is rebuilt on each QueryServer call and
        /// set to null once the queries are closed.
        /// </summary>
        private List<QueryServerBLL> QueryServerUDPList;
        private EventHandler<QueryServerEventArgs> queryServerHandler;
        private string account;
        private System.Timers.Timer timer;
        /// <summary>
        /// Set once the first response or the timeout is taken, so that replies from the remaining
        /// servers are ignored; QueryServer clears it at the start of each lookup.
        /// </summary>
        private Boolean resultTaken = false;
        private string _severContext;
        /// <summary>
        /// Must be set before QueryServer is called, as entries of the form ip:port joined by
        /// commas; for example "a:9000,b:9001" yields two servers.
        /// </summary>
        private string _severDNSaddress;

        /// <summary>
        /// 事件定义 寻址结果回应
        /// </summary>
        public event EventHandler<QueryServerEventArgs> QueryServerEvent
        {
            // Locks on this, the same monitor that closeUdpQueryServer uses around the list.
            add { lock (this) { queryServerHandler += value; } }
            remove { lock (this) { queryServerHandler -= value; } }
        }

        public string SeverContext
        {
            get { return _severContext; }
            set { _severContext = value; }
        }

        public string SeverDNSaddress
        {
            get { return _severDNSaddress; }
            set { _severDNSaddress = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ServerManager()
        {
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~ServerManager()       // finalizer
        {
        }

        /// <summary>
        /// 登录功能
        /// </summary>
        public void QueryServer(string account)
        {
            try
            {
                resultTaken = false;
                this.QueryServerUDPList = new List<QueryServerBLL>();
                this.account = account;

                //获得登录域名
                List<Server> servers = new List<Server>();
                // An entry without a colon makes itemlist[1] throw, and a non-numeric port makes
                // Convert throw; the catch below logs it. Because parsing finishes before any query
                // is sent, nothing is sent and the timer is not started.
                string[] list = _severDNSaddress.Split(new char[] { ',' });
                foreach (string item in list)
                {
                    string[] itemlist = item.Split(new char[] { ':' });
                    Server server = new Server();
                    server.Ip = itemlist[0];
                    server.Port = Convert.ToInt32(itemlist[1]).ToString();
                    servers.Add(server);
                }

                //向每个域名发送寻址报文
                if (servers != null && servers.Count > 0)
                {
                    foreach (Server s in servers)
                    {
                        QueryServerBLL querServerUDP = new QueryServerBLL(s.Ip, Convert.ToInt32(s.Port));
                        // Every query reports to the same handler, and resultTaken decides which
                        // reply counts.
                        querServerUDP.OnQueryServer += new EventHandler<ServerResponseEventArgs>(querServerUDP_OnQueryServer);
                        querServerUDP.sendQuery(account, _severContext);
                        if (this.QueryServerUDPList != null) { this.QueryServerUDPList.Add(querServerUDP); }
                    }
                }
                //初始化定时器
                if (this.timer == null)
                {
                    // Created on the first lookup and reused afterwards; 30000 ms is the overall
                    // time allowed for any server to answer.
                    this.timer = new System.Timers.Timer(30000);
                    this.timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
                }
                this.timer.Enabled = true;
                // With AutoReset false, the timeout fires at most once per QueryServer call.
                this.timer.AutoReset = false;
                this.timer.Start();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("寻址出错：" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Claims the lookup's result for the caller, the first reply or the timeout, once.
        /// </summary>
        private bool TakeResult()
        {
            lock (this)
            {
                if (this.resultTaken)
                {
                    return false;
                }
                resultTaken = true;
                return true;
            }
        }

        /// <summary>
        /// 定时器超时处理
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // A reply already reported wins; otherwise the timeout is the result.
                if (!TakeResult())
                {
                    return;
                }
                // All queries are closed before subscribers receive the failure result.
                this.closeUdpQueryServer();

                //发出事件 寻址不成功
                if (this.queryServerHandler != null)
                {
                    QueryServerEventArgs args = new QueryServerEventArgs();
                    // -1 is the result reported when no server answered within the timeout.
                    args.result = -1;
                    this.queryServerHandler(this, args);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("寻址不成功：" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 关闭UDP 寻址
        /// </summary>
        public void closeUdpQueryServer()
        {
            lock (this)
            {
                // The list is null after a previous close, so a second call, from the timeout or
                // from a response handler, does nothing.
                if (this.QueryServerUDPList != null && this.QueryServerUDPList.Count > 0)
                {
                    for (int i = 0; i < this.QueryServerUDPList.Count; i++)
                    {
                        if (this.QueryServerUDPList[i] != null)
                        {
                            // Each query's own timer is stopped before its socket is closed.
                            this.QueryServerUDPList[i].timer.Enabled = false;
                            this.QueryServerUDPList[i].timer.Stop();
                            this.QueryServerUDPList[i].CloseUDP();
                            this.QueryServerUDPList[i] = null;
                        }
                    }
                }
            }
            // Cleared outside the lock; the next QueryServer call creates a fresh list.
            this.QueryServerUDPList = null;
        }


        /// <summary>
        /// 请求时 收到回应触发
        /// </summary>
        private void querServerUDP_OnQueryServer(object sender, ServerResponseEventArgs e)
        {
            try
            {
                this.timer.Enabled = false;
                this.timer.Stop();
                // Values are read by name from the response; a missing value or one of a different
                // type throws, and the catch logs it.
                int result = (int)e.GetParmValueByName("result");
                // Only the first reply is handled; every later one returns here, as does a reply
                // after the timeout.
                if (!TakeResult())
                {
                    return;
                }
                // Result 0 means the server returned an address; an empty ip leaves the current
                // Constants values unchanged.
                if (result == 0)
                {
                    string ip = (string)e.GetParmValueByName("serverip");
                    int port = (int)e.GetParmValueByName("serverport");
                    if (ip != "")
                    {
                        // The address is stored in static Constants, so the chosen server is
                        // shared across the whole process.
                        Constants.SERVER_IP = ip;
                        Constants.TCP_SERVER_PORT = port;
                    }
                }

                //发出事件
                if (this.queryServerHandler != null)
                {
                    QueryServerEventArgs args = new QueryServerEventArgs();
                    args.result = result;

                    this.queryServerHandler(this, args);
                }
                // Closes the other servers' queries after the winning result has been reported.
                closeUdpQueryServer();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("寻址出错：" + ex.Message + ex.StackTrace);
            }
        }

        private static ServerManager _instance;
        /// <summary>
        /// Creates the single shared instance on the first call and returns that same instance on
        /// every call after it.
        /// </summary>
        public static ServerManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ServerManager();
            }
            lock (_instance)
            {
                return (_instance);
            }
        }
    }
    class Server
    {
        private string ip;

        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }
        private string port;

        public string Port
        {
            get { return port; }
            set { port = value; }
        }
    }
}
