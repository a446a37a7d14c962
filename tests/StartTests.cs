using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataManager;
using DdtView;
using Prison.Alarm;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The whole console lives on in the process's static events after its window closes, so it
    /// runs alone, after the other collections.
    /// </summary>
    [CollectionDefinition("Console", DisableParallelization = true)]
    public class ConsoleCollection
    {
    }

    /// <summary>TYDJ's start, as Main does it, against stubs/PttServer on free ports of 127.0.0.1.</summary>
    [Collection("Console")]
    public class StartTests
    {
        static T Find<T>(Control parent, string name = null) where T : Control
        {
            return Descendants(parent).OfType<T>().First(c => name == null || c.Name == name);
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        [Fact]
        public void LogsInAndShowsTheConsoleWithItsPartsUntilKickedOutAndAWrongPasswordStopsWithTheServersReason()
        {
            PttServer.DispatchServer server = new PttServer.DispatchServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            server.Start("127.0.0.1", 0, 0);
            string data;
            string web = WebServicesStandIn.Start(out data, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webservices.txt")));
            NameValueCollection settings = new NameValueCollection
            {
                { "ServerIp", "127.0.0.1" }, { "ServerPort", server.TcpPort.ToString() },
                { "Account", "admin" }, { "Password", "wrong" }, { "WebServiceUrl", web + "/GPSData_WebService.asmx" },
                { "AlarmServer", web }, { "AlarmGroupCode", "0123456789abcdef0123456789abcdef" }, { "CallerId", "1" },
                { "UpdateUrl", "http://127.0.0.1:1" },
            };
            try
            {
                System.Collections.Generic.List<string> messages = BroadcastTests.WithMessageBoxes(() =>
                {
                    // An update check that can't be reached does not stop the start.
                    Assert.False(TYDJ.Program.StartUpdate(settings));
                    Assert.Equal("账号或密码错误", TYDJ.Program.Login(settings));

                    settings["Password"] = "admin123";
                    Assert.Null(TYDJ.Program.Login(settings));
                    Assert.Equal("admin", dataManager.UserInfo.LoginName);
                    TYDJ.FormMain main = new TYDJ.FormMain(settings);
                    main.Show();
                    DDCenter center = Find<DDCenter>(main);
                    TreeView tree = Find<TreeView>(Find<UcGroup>(center), "GroupTreeView");
                    ListView members = Find<ListView>(center, "lvMembers");
                    // The default group 101 is entered, and the member list shows its members.
                    Ui.PumpUntil(() => tree.Nodes.Find("g_201", true).Length == 1 && dataManager.UserInfo.CurrentGroupId == 101
                        && members.Items.Count == dataManager.GroupList.Find(g => g.GroupId == 101).MemberIdList.Count);
                    Assert.Equal("指挥中心全体", Find<TabPage>(center, "groupBox1").Text);
                    Assert.Contains("调度员", members.Items.Cast<ListViewItem>().Select(i => i.Text));

                    // Space held down (with its auto-repeat) and released: one press, one release.
                    int downs = 0, ups = 0;
                    EventHandler<EventArgs> down = (s, e) => downs++, up = (s, e) => ups++;
                    DDCenter.OnKeyDownEvent += down;
                    DDCenter.OnKeyUpEvent += up;
                    MethodInfo press = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    press.Invoke(main, new object[] { new KeyEventArgs(Keys.Space) });
                    press.Invoke(main, new object[] { new KeyEventArgs(Keys.Space) });
                    typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { new KeyEventArgs(Keys.Space) });
                    DDCenter.OnKeyDownEvent -= down;
                    DDCenter.OnKeyUpEvent -= up;
                    Assert.Equal(new[] { 1, 1 }, new[] { downs, ups });

                    // The caller-ID box rings: the window shows the number.
                    File.AppendAllText(BriSDKLib.RingFile, "013812345678\n");
                    Ui.PumpUntil(() => Descendants(main).Any(c => c.Text == "来电：13812345678"));

                    // The alarm panel lists the stand-in's alarms; the talk-group button of 李四's
                    // (guard 8, works in group 103) turns the console to that group.
                    DataGridView alarms = Find<DataGridView>(Find<ucMajorAlarm>(main));
                    Ui.PumpUntil(() => alarms.Rows.Count == 2);
                    alarms.CurrentCell = alarms.Rows[1].Cells[7];
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(alarms, new object[] { new DataGridViewCellEventArgs(7, 1) });
                    Assert.Equal("二大队", Find<TabPage>(center, "groupBox1").Text);

                    // admin logs in elsewhere: the server kicks the console out, which shows the reason and closes.
                    using (new RawClient(server, "admin", "admin123", 1001))
                        Ui.PumpUntil(() => main.IsDisposed);
                });
                Assert.Equal(new[] { "logged in elsewhere" }, messages);
            }
            finally
            {
                NetManager.getNetManager().ConnectClose();
                server.Stop();
            }
        }
    }
}
