using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DataManager;
using DdtView;
using Entity;
using IxtaTro.Utils.Log;

namespace TYDJ
{
    /// <summary>
    /// The console's start: checks for an update, connects to the dispatch server, logs in and
    /// runs the main window that holds DDCenter.
    /// </summary>
    public static class Program
    {
        const int WaitTime = 15000;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            NameValueCollection settings = ConfigurationManager.AppSettings;
            if (StartUpdate(settings))
            {
                return;
            }
            string reason = Login(settings);
            if (reason != null)
            {
                MessageBox.Show(reason, "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Application.Run(new FormMain(settings));
        }

        /// <summary>
        /// Asks the update check for a newer package; when there is one, starts the updater with
        /// its URL and answers true, so that the program ends. A check that fails is logged and
        /// the program goes on.
        /// </summary>
        public static bool StartUpdate(NameValueCollection settings)
        {
            if (string.IsNullOrEmpty(settings["UpdateUrl"]))
            {
                return false;
            }
            string package;
            try
            {
                package = new ConfigManager().GetUpdateUrl(settings["UpdateUrl"], typeof(Program).Assembly.GetName().Version.ToString(), "1");
            }
            catch (WebException ex)
            {
                AppLogger.Instance.Log.Error("update check failed: " + ex.Message);
                return false;
            }
            if (package == null)
            {
                return false;
            }
            Process.Start(Path.Combine(Application.StartupPath, "SurfingIntercomPlatformUpdate.exe"), package);
            return true;
        }

        /// <summary>
        /// Connects and logs in, in the order the managers expect, then loads the saved map centre.
        /// Returns null on success, else the reason to show.
        /// </summary>
        public static string Login(NameValueCollection settings)
        {
            dataManager.init();
            NetManager nm = NetManager.getNetManager();
            nm.eventload();
            if (!string.IsNullOrEmpty(settings["ServerList"]))
            {
                QueryServerEventArgs found = null;
                ManualResetEvent answered = new ManualResetEvent(false);
                ServerManager sm = ServerManager.GetInstance();
                sm.SeverDNSaddress = settings["ServerList"];
                sm.SeverContext = settings["ServerContext"];
                sm.QueryServerEvent += (sender, e) => { found = e; answered.Set(); };
                sm.QueryServer(settings["Account"]);
                answered.WaitOne(WaitTime * 3);
                if (found == null || found.result != 0)
                {
                    return "未找到调度服务器";
                }
            }
            else
            {
                ConfigManager.setServerConfig(settings["ServerIp"], settings["ServerPort"]);
            }
            ConfigManager.WebServiceUrl = settings["WebServiceUrl"];

            ManualResetEvent connected = new ManualResetEvent(false);
            EventHandler<EventArgs> onConnected = (sender, e) => connected.Set();
            nm.OnConnected += onConnected;
            nm.Connect();
            bool isConnected = connected.WaitOne(WaitTime);
            nm.OnConnected -= onConnected;
            if (!isConnected)
            {
                return "连接调度服务器失败";
            }

            UserManager um = new UserManager();
            GroupManager.GetInstance();
            ActionManager.GetInstance();
            AudioManager.GetInstance();
            LoginEventArgs result = null;
            ManualResetEvent loggedIn = new ManualResetEvent(false);
            EventHandler<LoginEventArgs> onLogin = (sender, e) => { result = e; loggedIn.Set(); };
            UserManager.LoginEvent += onLogin;
            // The server takes the password's MD5, as ChangePassword sends it.
            string password = DdtBLL.Common.MD5.md5(settings["Password"], 32);
            um.Login(settings["Account"], password);
            loggedIn.WaitOne(WaitTime);
            UserManager.LoginEvent -= onLogin;
            if (result == null || !result.Success)
            {
                return result == null ? "登录超时" : (result.connect ? result.what : "未连接调度服务器");
            }
            dataManager.UserInfo.LoginName = settings["Account"];
            dataManager.UserInfo.LoginPassword = password;
            Xml_UserPwd.GetMapConfig();
            return null;
        }
    }
}
