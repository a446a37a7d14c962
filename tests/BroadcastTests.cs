using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Broadcast;
using Xunit;

namespace Tests
{
    /// <summary>FormBroadcast on the data layer logged in to stubs/PttServer with its departments loaded.</summary>
    [Collection("Dispatch server")]
    public class BroadcastTests : IClassFixture<DataManagerFixture>
    {
        readonly DataManagerFixture fixture;

        public BroadcastTests(DataManagerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Runs body on the UI thread; the message boxes it opens are answered OK by a watcher
        /// and their texts returned. The watcher waits for body to start, as the UI thread may
        /// still run another class's test, with boxes of its own.
        /// </summary>
        public static List<string> WithMessageBoxes(Action body)
        {
            List<string> texts = new List<string>();
            bool running = true, started = false;
            Thread watcher = new Thread(() =>
            {
                HashSet<Form> answered = new HashSet<Form>();
                while (running)
                {
                    Thread.Sleep(50);
                    if (!started) continue;
                    try
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated).ToList())
                        {
                            if (!answered.Add(box)) continue;
                            lock (texts) texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                            box.BeginInvoke(new Action(() => box.DialogResult = DialogResult.OK));
                        }
                    }
                    catch (InvalidOperationException) { } // OpenForms changed while it was read
                }
            }) { IsBackground = true };
            watcher.Start();
            try { Ui.Run(() => { started = true; body(); }); }
            finally { running = false; watcher.Join(); }
            return texts;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PickedMembersGetTheTextAndAnEmptyTextIsRefused()
        {
            int before = fixture.Server.Worksheets.Count;
            List<string> messages = WithMessageBoxes(() =>
            {
                FormBroadcast form = new FormBroadcast();
                form.Show();
                TreeView tree = Find<TreeView>(form, "treeView_Group");
                TreeNode department = tree.Nodes.Find("d_2", true).Single();
                // The user clicks the department 一大队: its members come checked into the left list.
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(department, MouseButtons.Left, 1, 0, 0) });
                Find<Button>(form, "btn_MoveToRight").PerformClick();
                Assert.Equal(new[] { "张伟", "李强" }, Find<CheckedListBox>(form, "checkedListBox_Right").Items.Cast<string>().OrderBy(n => n == "李强"));

                Find<Button>(form, "btn_Send").PerformClick();
                TextBox text = Find<TextBox>(form, "txt_broadcast");
                text.Text = " 十点集合 ";
                Find<Button>(form, "btn_Send").PerformClick();
                Ui.PumpUntil(() => text.Text == "");
                form.Close();
            });
            Assert.Equal(new[] { "请填写要广播的文字！", "广播发送成功！" }, messages);
            ptt.rr.PostWorksheet sent = fixture.Server.Worksheets.Skip(before).Single();
            Assert.Equal("十点集合", sent.GetWorksheets(0).CurrentAddress);
            Assert.False(sent.GetWorksheets(0).HasMediaFile);
            Assert.Equal(new uint[] { 1002, 1003 }, sent.UidsList.OrderBy(u => u));
        }
    }
}
