/*
 * These tests put ucMajorAlarm on a shown form inside Ui.Run, pointed at a local alarm web service
 * that StandIn starts with pipe-separated records. Shown pulls the control's private grid out by
 * reflection. Click raises the grid's content-click handler as a mouse click would. Each test
 * subscribes to the control's events, calls Start, and uses Ui.PumpUntil to process messages until
 * the expected event or row count shows up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Prison.Alarm;
using Prison.Alarm.AlarmWebService;
using Prison.Alarm.Enums;
using Xunit;

namespace Tests
{
    public class PrisonAlarmTests
    {
        /// <summary>
        /// Only alarms filed under this code are listed: of the three alarm records, the one with
        /// another code never gets a row.
        /// </summary>
        const string Unit = "0123456789abcdef0123456789abcdef";

        // The stand-in with these alarms; returns its address.
        static string StandIn()
        {
            string file;
            // The "works" record lists groups 101 and 102 for the value 7 that the first alarm
            // carries; the test clicking that row expects exactly those groups.
            return WebServicesStandIn.Start(out file,
                "alarm|" + Unit + "|1|2024-03-03 14:05:00|7|张三|13800000001|3|一监区",
                "alarm|" + Unit + "|2|2024-03-03 14:06:30|8|李四|13800000002|4|二监区",
                "alarm|ffffffffffffffffffffffffffffffff|3|2024-03-03 14:07:00|9|王五|13800000003|5|三监区",
                "works|" + Unit + "|7|101,102");
        }

        static ucMajorAlarm Shown(string address, out DataGridView grid)
        {
            var form = new Form();
            // The form has to be shown before the control can work as it does on screen;
            // ServerAddress and GroupCode are set before Start reads them.
            var alarm = new ucMajorAlarm { ServerAddress = address, GroupCode = Unit };
            form.Controls.Add(alarm);
            form.Show();
            // dataGridView1 is private, so it is read by reflection instead of being searched for
            // among the child controls.
            grid = (DataGridView)typeof(ucMajorAlarm).GetField("dataGridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(alarm);
            return alarm;
        }

        // Clicks the button in that cell as a user does.
        static void Click(DataGridView grid, int row, int column)
        {
            // CurrentCell is moved first so that the grid's state matches a real click on that
            // cell before the protected handler runs.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        [Fact]
        public void NewAlarmsAreListedThenNothingNew()
        {
            string address = StandIn();
            Ui.Run(() =>
            {
                DataGridView grid;
                ucMajorAlarm alarm = Shown(address, out grid);
                var changes = new List<string>();
                alarm.OnMajorAlarmChanged += (s, type, count) => changes.Add(type + " " + count);
                alarm.Start();
                // The first poll reports NewAlarm with two alarms; the next poll finds the same
                // two and reports None with the count unchanged.
                Ui.PumpUntil(() => changes.Count >= 2);
                Assert.Equal(new[] { "NewAlarm 2", "None 2" }, changes.Take(2));
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("2024年03月03日 14:05", grid.Rows[0].Cells[0].Value);
                Assert.Equal("李四", grid.Rows[1].Cells[1].Value);
            });
        }

        [Fact]
        public void GuardGroupsOpenAndFinishedAlarmIsHandled()
        {
            string address = StandIn();
            Ui.Run(() =>
            {
                DataGridView grid;
                ucMajorAlarm alarm = Shown(address, out grid);
                int[] groups = null;
                MajorAlarm finished = null;
                alarm.OnMajorAlarmOpenGroup += (s, e, g) => groups = g.Groups;
                alarm.OnMajorAlarmCompleted += (s, e) => finished = e.AlarmInfo;
                alarm.Start();
                Ui.PumpUntil(() => grid.Rows.Count == 2);

                // Column 7 is the group button; a click on it raises OnMajorAlarmOpenGroup with
                // the groups of that row's alarm.
                Click(grid, 0, 7);
                Assert.Equal(new[] { 101, 102 }, groups);

                // Answers Yes to the confirmation box once it is open.
                var yes = new System.Windows.Forms.Timer { Interval = 100 };
                yes.Tick += (s, e) =>
                {
                    // Message boxes are found by type name. Setting DialogResult closes the modal
                    // box, which lets the blocked Click return.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                        f.DialogResult = DialogResult.Yes;
                };
                yes.Start();
                // The confirmation box runs modally inside this call; the timer answers it while
                // the modal loop pumps.
                Click(grid, 0, 8);
                yes.Stop();
                // Another row's content is clicked before the reply: the finished alarm still goes.
                Click(grid, 1, 0);
                // Handling removes alarm 1's row, so the remaining row is the second alarm.
                Ui.PumpUntil(() => finished != null && grid.Rows.Count == 1);
                Assert.Equal(1, finished.AlarmID);
                Assert.Equal("李四", grid.Rows[0].Cells[1].Value);
                var service = new DispatchService { Url = address + "/Manager/WebService/DispatchService.asmx" };
                // The server now holds one open alarm for the unit, because alarm 1 was handled
                // there.
                Assert.Equal(1, service.GetKeyAlarm(Unit, "").ResultCount);

                // An alarm the server no longer holds open is an error, and its row stays.
                string error = null;
                alarm.OnMajorAlarmError += (s, message) => error = message;
                // Handling alarm 2 on the server directly makes the control's own attempt to
                // finish it fail.
                Assert.True(service.HandleKeyAlarm(Unit, 2, ""));
                finished = null;
                yes.Start();
                Click(grid, 0, 8);
                yes.Stop();
                Ui.PumpUntil(() => error != null);
                Assert.Null(finished);
                // The failed handling raises OnMajorAlarmError instead of OnMajorAlarmCompleted,
                // and the row stays in the grid.
                Assert.Equal(1, grid.Rows.Count);
            });
        }

        [Fact]
        public void EmptyGroupCodeIsAnError()
        {
            Ui.Run(() =>
            {
                var alarm = new ucMajorAlarm { ServerAddress = "http://127.0.0.1:1" };
                string error = null;
                alarm.OnMajorAlarmError += (s, message) => error = message;
                alarm.Start();
                // The error is raised inside Start, with no pumping, so the unreachable server
                // address is never needed.
                Assert.Equal("请配置查询单位的唯一编号 GroupCode", error);
            });
        }
    }
}
