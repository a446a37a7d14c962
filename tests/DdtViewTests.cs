/*
 * Drives the DdtView controls through xUnit facts, each run on a UI thread through Ui.Run, against
 * data that the shared DataManagerFixture loads from the dispatch server. Most facts build a
 * DDCenter with Shown, which waits until group 201 appears in the group tree. They then reach
 * private fields and handlers by reflection through Field, Click and Raise, so a server event can
 * be handed straight to a control's handler. Every Shown is paired with Closed in a finally block.
 * Facts that change statics in dataManager, common or Xml_UserPwd put them back in finally,
 * because later facts read the same statics.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataManager;
using DataManager.Common;
using DdtView;
using Entity;
using GPSSwitchControl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 006's controls and 008's form as DDCenter and its host join them, on one UI thread, logged in to
    /// stubs/PttServer through the shared dispatch-server fixture.
    /// </summary>
    [Collection("Dispatch server")]
    public class DdtViewTests : IClassFixture<DataManagerFixture>
    {
        /// <summary>
        /// Member ids 1002 and 1004 and group id 201 as the server's data holds them. Facts compare
        /// them with list item names such as "1002" and tree node names such as "g_201".
        /// </summary>
        const uint Zhangwei = 1002, Wangfang = 1004, Patrol = 201;
        /// <summary>
        /// Runs once, before the first fact of the class, so the GPS web service is listening and
        /// ConfigManager points at it before any map control is made.
        /// </summary>
        static DdtViewTests()
        {
            // The map's GPS service: the web-services stand-in on this machine.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the operating system pick a free port. Stopping the listener right after
            // frees that port so the web service can bind it on the lines below.
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A new, empty file under the temp folder, named by a fresh Guid, so each run gives
            // the service a data file of its own.
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(data, "");
            new WebServices.Program(data).Start(port);
            // The URL carries the same port, so requests reach the service started on the line
            // above.
            ConfigManager.WebServiceUrl = "http://127.0.0.1:" + port + "/GPSData_WebService.asmx";
        }

        /// <summary>
        /// Kept for facts that connect raw clients to fixture.Server.
        /// </summary>
        readonly DataManagerFixture fixture;

        public DdtViewTests(DataManagerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for a missing or misspelt
        /// name, and GetValue then throws, so a renamed field fails the fact here. Private fields
        /// declared on a base class are not found, because the search runs only on the owner's
        /// runtime type.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Presses a button or menu item held in a private field. Anything that is not a Button is
        /// cast to ToolStripItem, so any other kind of control throws InvalidCastException.
        /// PerformClick runs the Click handlers synchronously, so the asserts after a Click see
        /// their effects unless a handler waits on the server.
        /// </summary>
        static void Click(object owner, string name)
        {
            object item = Field<object>(owner, name);
            if (item is Button) ((Button)item).PerformClick();
            else ((ToolStripItem)item).PerformClick();
        }

        // A manager's event as the control's handler gets it on the UI thread.
        static void Raise(object owner, string handler, EventArgs e)
        {
            // The handler is looked up by name among private instance methods and is given a null
            // sender, so it must not rely on its sender. An exception thrown inside it reaches the
            // fact wrapped in TargetInvocationException.
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, e });
        }

        static string[] Names(ListView list)
        {
            // Item names are sorted so comparisons do not depend on the order in which a control
            // added its items. For example, items 1004, 1001 and 1002 give "1001", "1002", "1004".
            return list.Items.Cast<ListViewItem>().Select(i => i.Name).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Shows a DDCenter as the host does (reading ddtview1.md section 5): checked-member window,
        /// colour, then the handle; its Load starts the group tree through getSysGroup.
        /// </summary>
        static DDCenter Shown()
        {
            var form = new Form { Size = new Size(1000, 700) };
            var center = new DDCenter { Dock = DockStyle.Fill };
            center.CheckedMemberForm = new FromCheckedMember();
            center.SetColorStyle(common.ColorStyle.Green);
            form.Controls.Add(center);
            // Showing the form creates the handle and raises Load. The tree is filled from server
            // replies that arrive later, so it can still be empty right after Show.
            form.Show();
            TreeView tree = Field<TreeView>(Field<UcGroup>(center, "ucGroup1"), "GroupTreeView");
            // Pumps messages until group 201's node exists at any depth (Find with true searches
            // all levels), so the asserts that follow see a tree that already holds the server's
            // groups.
            Ui.PumpUntil(() => tree.Nodes.Find("g_" + Patrol, true).Length > 0);
            return center;
        }

        static void Closed(DDCenter center)
        {
            // The center's own dispose method runs first, then the form that Shown made around it
            // is disposed.
            center.dispose();
            center.FindForm().Dispose();
            // As a host does before the next console: the connection's events again.
            NetManager.getNetManager().eventload();
        }

        [Fact]
        public void DdCenterLoadsTheGroupTreeFromTheServersDepartments()
        {
            Ui.Run(() =>
            {
                DDCenter center = Shown();
                try
                {
                    UcGroup group = Field<UcGroup>(center, "ucGroup1");
                    TreeView tree = Field<TreeView>(group, "GroupTreeView");
                    // Department 1 is the single top node, and everything else lies below it.
                    // Assert.Single fails both when a node is missing and when it is shown twice.
                    Assert.Equal("d_1", tree.Nodes[0].Name);
                    foreach (string name in new[] { "d_2", "d_3", "d_4", "g_101", "g_102", "g_103", "g_104" })
                        Assert.Single(tree.Nodes.Find(name, true));
                    Assert.Equal(8, group.SetedImageList.Images.Count);
                    Assert.Equal("调度员", Field<Label>(center, "lb_UserName").Text);
                    Assert.NotNull(Field<Button>(center, "btn_AllMembers").BackgroundImage);
                    // The group picker lists the static groups and no department group.
                    using (var picker = new UcQueryGroup())
                    {
                        TreeView groups = Field<TreeView>(picker, "GroupTreeView");
                        Assert.Single(groups.Nodes.Find("g_" + Patrol, false));
                        Assert.Empty(groups.Nodes.Find("g_101", false));
                    }
                }
                finally
                {
                    // Runs even when an assert fails, so the center is released and the connection
                    // events are bound again for the next fact.
                    Closed(center);
                }
            });
        }

        [Fact]
        public void UcGroupKeepsItsMemberNodesInStepWithMemberEvents()
        {
            Ui.Run(() =>
            {
                DDCenter center = Shown();
                try
                {
                    UcGroup group = Field<UcGroup>(center, "ucGroup1");
                    TreeView tree = Field<TreeView>(group, "GroupTreeView");
                    // A refresh of a member shown in his group with audio on (icon 5) keeps the in-group icon.
                    uint self = dataManager.UserInfo.UserId;
                    // Find returns every node with this name, and [0] takes the first one.
                    TreeNode inGroup = tree.Nodes.Find("u_" + self, true)[0];
                    inGroup.ImageIndex = 5;
                    // FindAll on the loaded MemberList hands the handler the same entity objects
                    // the tree was built from, with only this member in the list.
                    Raise(group, "DataManager_MemberChangeEvent", new MemberChangeEventArgs { ChangeMemberList = dataManager.MemberList.FindAll(m => m.MemberId == self) });
                    Assert.Equal(5, inGroup.ImageIndex);
                    // A removed member leaves every group and department that shows him.
                    Assert.NotEmpty(tree.Nodes.Find("u_" + Wangfang, true));
                    Raise(group, "DataManager_MemberChangeEvent", new MemberChangeEventArgs { Remove = true, ChangeMemberList = dataManager.MemberList.FindAll(m => m.MemberId == Wangfang) });
                    Assert.Empty(tree.Nodes.Find("u_" + Wangfang, true));
                }
                finally
                {
                    Closed(center);
                }
            });
        }

        [Fact]
        public void UcGroupReconcilesARefreshedDepartmentTree()
        {
            // Kept so the finally block can restore it. DepartmentTree is a static that every
            // control and later fact reads.
            DepartmentEntity loaded = dataManager.DepartmentTree;
            Ui.Run(() =>
            {
                DDCenter center = Shown();
                try
                {
                    UcGroup group = Field<UcGroup>(center, "ucGroup1");
                    TreeView tree = Field<TreeView>(group, "GroupTreeView");
                    // A department that comes back with no group list loses its group nodes.
                    dataManager.DepartmentTree = new DepartmentEntity { Did = loaded.Did, Name = loaded.Name, ChatGroupList = loaded.ChatGroupList,
                        SubDepartmentList = loaded.SubDepartmentList.Select(d => d.Did != 3 ? d : new DepartmentEntity { Did = d.Did, Name = d.Name, SubDepartmentList = d.SubDepartmentList }).ToList() };
                    // The replacement tree reuses the root's groups and sub-departments but
                    // rebuilds department 3 without a ChatGroupList. Only group 103 under it
                    // should go, while the d_3 node stays.
                    Raise(group, "_GroupManager_GetDepartmentEvent", EventArgs.Empty);
                    Assert.Empty(tree.Nodes.Find("g_103", true));
                    Assert.Single(tree.Nodes.Find("d_3", true));

                    // A load with no departments shows the plain message; the next load builds the tree.
                    dataManager.DepartmentTree = null;
                    // With DepartmentTree null, the first top node is the message node. The reload
                    // below must replace it with department 1 at the top.
                    Raise(group, "_GroupManager_GetDepartmentEvent", EventArgs.Empty);
                    Assert.Equal("没有调度群组。", tree.Nodes[0].Text);
                    dataManager.DepartmentTree = loaded;
                    Raise(group, "_GroupManager_GetDepartmentEvent", EventArgs.Empty);
                    Assert.Equal("d_1", tree.Nodes[0].Name);
                    Assert.Single(tree.Nodes.Find("g_103", true));

                    // A group that arrives while the root shows departments only goes first under the root.
                    foreach (TreeNode node in tree.Nodes[0].Nodes.Cast<TreeNode>().Where(n => n.Name.StartsWith("g_")).ToList())
                        node.Remove();
                    // Group nodes were stripped from the root first, and ToList copied them so
                    // removing nodes did not disturb the enumeration. The change event for group
                    // 201 must then put its node at index 0, ahead of d_2 and d_3.
                    Raise(group, "GroupManager_GroupChangeEvent", new QueryMembersEventArgs { ChangeGroupList = dataManager.GroupList.FindAll(g => g.GroupId == Patrol) });
                    Assert.Equal(new[] { "g_" + Patrol, "d_2", "d_3" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
                }
                finally
                {
                    // Restored before Closed so later facts see the tree the fixture loaded.
                    dataManager.DepartmentTree = loaded;
                    Closed(center);
                }
            });
        }

        [Fact]
        public void UcDepartmentTreeMergesANewDepartmentUnderItsParentAndLetsGoOfTheManagerWhenDisposed()
        {
            DepartmentEntity loaded = dataManager.DepartmentTree;
            Ui.Run(() =>
            {
                var form = new Form();
                var departments = new UcDepartmentTree();
                form.Controls.Add(departments);
                form.Show();
                try
                {
                    // Loads a tree without department 3 first and then the full tree. The second
                    // load must add d_3 under the existing root instead of building a second root,
                    // which Assert.Single on tree.Nodes checks.
                    dataManager.DepartmentTree = new DepartmentEntity { Did = loaded.Did, Name = loaded.Name, SubDepartmentList = loaded.SubDepartmentList.Where(d => d.Did != 3).ToList() };
                    Raise(departments, "_GroupManager_GetDepartmentEvent", EventArgs.Empty);
                    dataManager.DepartmentTree = loaded;
                    Raise(departments, "_GroupManager_GetDepartmentEvent", EventArgs.Empty);
                    TreeView tree = Field<TreeView>(departments, "treeView1");
                    Assert.Single(tree.Nodes);
                    Assert.Single(tree.Nodes[0].Nodes.Find("d_3", false));
                }
                finally
                {
                    dataManager.DepartmentTree = loaded;
                }
                // Disposed outside the try, so a failed assert above skips the handler check
                // below.
                form.Dispose();
                // GroupManager keeps its subscribers in the private getDepartmentHandler delegate.
                // A null delegate means no subscribers at all, hence the empty array, and no
                // remaining handler may target the disposed control.
                Delegate handlers = Field<Delegate>(GroupManager.GetInstance(), "getDepartmentHandler");
                Assert.DoesNotContain(handlers == null ? new Delegate[0] : handlers.GetInvocationList(), h => h.Target == departments);
            });
        }

        [Fact]
        public void UcMembersShowsAGroupsMembersAndItsJoinMenuRaisesOnJoinGroupTem()
        {
            Ui.Run(() =>
            {
                DDCenter center = Shown();
                try
                {
                    UcGroup group = Field<UcGroup>(center, "ucGroup1");
                    TreeView tree = Field<TreeView>(group, "GroupTreeView");
                    // Selecting group 201's node and clicking the query menu item makes UcMembers
                    // show that group's members.
                    tree.SelectedNode = tree.Nodes.Find("g_" + Patrol, true)[0];
                    Click(group, "CMSItemForQuery");

                    UcMembers members = Field<UcMembers>(center, "ucMembers1");
                    ListView list = Field<ListView>(members, "lvMembers");
                    Assert.Equal(new[] { "1001", "1002", "1004" }, Names(list));
                    Assert.Equal(Patrol, members.queryGroupId);
                    // A group whose in-group list has not come yet shows its members all the same.
                    GroupEntity patrol = dataManager.GroupList.Find(g => g.GroupId == Patrol);
                    // The GroupEntity is shared with later facts, so its InGroup list is saved
                    // here. The finally block puts the list back even if GetGroupMembers throws.
                    List<uint> inGroup = patrol.InGroup;
                    patrol.InGroup = null;
                    try { members.GetGroupMembers(Patrol); }
                    finally { patrol.InGroup = inGroup; }
                    Assert.Equal(new[] { "1001", "1002", "1004" }, Names(list));
                    Assert.Equal("巡逻一组", Field<TabPage>(center, "groupBox1").Text);

                    Field<TabControl>(center, "MainTabControl").SelectedTab = Field<TabPage>(center, "groupBox1");
                    list.Items["1002"].Selected = true;
                    list.Items["1004"].Selected = true;
                    EventArgs joined = null;
                    // Keeps the event args so the fact can check that the join menu raised
                    // OnJoinGroupTem. The ids of the two selected items end up in
                    // common.dropItemsUid, sorted because selection order is not part of the
                    // check.
                    center.OnJoinGroupTem += (s, e) => joined = e;
                    Click(members, "CMSItemForJoinTem");
                    Assert.NotNull(joined);
                    Assert.Equal(new[] { Zhangwei, Wangfang }, common.dropItemsUid.OrderBy(x => x));

                    // The selection went to the checked-member window; unselecting takes it out.
                    UCCheckedMember checkedMembers = Field<UCCheckedMember>(center.CheckedMemberForm, "ucCheckedMember1");
                    // Selecting items in the list also checks them in the window: ids 1002 and
                    // 1004 in any order.
                    Assert.Equal(new[] { Zhangwei, Wangfang }, checkedMembers.GetCheckedIDArray().OrderBy(x => x));
                    list.Items["1002"].Selected = false;
                    // Unselecting reaches the window later than the click, so the fact pumps until
                    // only 1004 is left instead of asserting at once.
                    Ui.PumpUntil(() => checkedMembers.GetCheckedIDArray().SequenceEqual(new[] { Wangfang }));
                }
                finally
                {
                    // Both statics still hold the selection made above, and clearing them keeps it
                    // out of later facts.
                    dataManager.SelectedMembers = null;
                    common.dropItemsUid = null;
                    Closed(center);
                }
            });
        }

        [Fact]
        public void CheckedMemberWindowKeepsAMemberTakenOutAndBackAtOnceAndTakesMembersAgainAfterClearAll()
        {
            Ui.Run(() =>
            {
                var form = new FromCheckedMember();
                UCCheckedMember checkedMembers = Field<UCCheckedMember>(form, "ucCheckedMember1");
                // A fresh dataManager instance is used only to call SelectedMembersChange. The
                // window follows the resulting selection, which GetCheckedIDArray reads back.
                var selection = new dataManager();
                try
                {
                    // Trace: false adds 1002 and 1004, true removes 1002 and leaves {1004}, and
                    // false adds 1002 again to give {1002, 1004}.
                    selection.SelectedMembersChange(false, new List<uint> { Zhangwei, Wangfang });
                    selection.SelectedMembersChange(true, new List<uint> { Zhangwei });
                    Assert.Equal(new[] { Wangfang }, checkedMembers.GetCheckedIDArray());
                    selection.SelectedMembersChange(false, new List<uint> { Zhangwei });
                    Assert.Equal(new[] { Zhangwei, Wangfang }, checkedMembers.GetCheckedIDArray().OrderBy(x => x));

                    // After ClearAll and a null SelectedMembers, adding 1004 alone must give
                    // exactly {1004}, with nothing left over from before.
                    checkedMembers.ClearAll();
                    dataManager.SelectedMembers = null;
                    selection.SelectedMembersChange(false, new List<uint> { Wangfang });
                    Assert.Equal(new[] { Wangfang }, checkedMembers.GetCheckedIDArray());
                }
                finally
                {
                    dataManager.SelectedMembers = null;
                }
            });
        }

        [Fact]
        public void MsgUserCollectionReadsAndWritesItsListBoxsItems()
        {
            Ui.Run(() =>
            {
                var box = new CoolCheckedListBox();
                // The collection wraps the list box, and the asserts read box.Items directly.
                // Trace: adding A and B, then setting [0] to B gives {B, B}, RemoveAt(0) leaves
                // {B}, and Clear empties the box.
                var users = new MsgUserCollection(box);
                MsgUser first = new MsgUser { uid = Zhangwei }, second = new MsgUser { uid = Wangfang };
                users.Add(first);
                users.Add(second);
                Assert.False(users.IsReadOnly);
                Assert.Same(second, users[1]);
                users[0] = second;
                Assert.Same(second, box.Items[0]);
                users.RemoveAt(0);
                Assert.Same(second, box.Items[0]);
                users.Clear();
                Assert.Empty(box.Items);
            });
        }

        [Fact]
        public void EdLvItemsRemovesEveryItemMissingFromTheNewList()
        {
            Ui.Run(() =>
            {
                var list = new ListView();
                foreach (string name in new[] { "1001", "1002", "1003" })
                    list.Items.Add(new ListViewItem { Name = name });
                // Items 1001, 1002 and 1003 against a new list holding only 1003: the two missing
                // items are removed and 1003 stays.
                new common().edLvItems(list, new List<ListViewItem> { new ListViewItem { Name = "1003" } });
                Assert.Equal(new[] { "1003" }, Names(list));
            });
        }

        [Fact]
        public void AllMembersButtonListsEveryMemberOfTheDepartments()
        {
            Ui.Run(() =>
            {
                DDCenter center = Shown();
                try
                {
                    // The button lists members across departments. Query id 0, with both
                    // isDepartmentGroup and isGetChild true, must show all six ids from 1001 to
                    // 1006.
                    Click(center, "btn_AllMembers");
                    UcMembers members = Field<UcMembers>(center, "ucMembers1");
                    Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1005", "1006" }, Names(Field<ListView>(members, "lvMembers")));
                    Assert.True(members.isDepartmentGroup && members.isGetChild);
                    Assert.Equal(0u, members.queryGroupId);
                    Assert.Equal("全部用户", Field<TabPage>(center, "groupBox1").Text);
                }
                finally
                {
                    Closed(center);
                }
            });
        }

        [Fact]
        public void DeletingTheShownGroupClearsTheMemberList()
        {
            IGroupManager groups = GroupManager.GetInstance();
            Ui.Run(() =>
            {
                DDCenter center = Shown();
                ResponseEventArgs created = null;
                EventHandler<ResponseEventArgs> onCreated = (s, e) => created = e;
                // Subscribed before CreateGroup so the reply cannot arrive unseen, and removed in
                // finally so later facts do not keep this handler.
                groups.CreateGroupEvent += onCreated;
                try
                {
                    groups.CreateGroup("夜班");
                    Ui.PumpUntil(() => created != null);
                    // Last takes the last group in the list with this name, in case more than one
                    // exists.
                    GroupEntity group = dataManager.GroupList.Last(g => g.GroupName == "夜班");
                    center.OnTurnToGroup(group.GroupId, group.GroupName);
                    UcMembers members = Field<UcMembers>(center, "ucMembers1");
                    Assert.Equal(group.GroupId, members.queryGroupId);
                    Assert.Equal("夜班", Field<TabPage>(center, "groupBox1").Text);

                    groups.DeleteGroup(group.GroupId);
                    // Deletion goes through the server. The member list sets its query id to 0
                    // only once the reply is handled, so the fact pumps for that before checking
                    // the empty list and the tab title.
                    Ui.PumpUntil(() => members.queryGroupId == 0);
                    Assert.Empty(Field<ListView>(members, "lvMembers").Items);
                    Assert.Equal("成员列表", Field<TabPage>(center, "groupBox1").Text);
                }
                finally
                {
                    groups.CreateGroupEvent -= onCreated;
                    Closed(center);
                }
            });
        }

        [Fact]
        public void CallAllCheckedReachesTheServerAsATemporaryCall()
        {
            // A raw client logged in as member 1002, so the temporary call has an online target
            // and the pushes it receives can be read.
            using (RawClient zhangwei = new RawClient(fixture.Server, "zhangwei", "zw1002", Zhangwei))
            {
                Ui.Run(() =>
                {
                    DDCenter center = Shown();
                    IActionManager actions = ActionManager.GetInstance();
                    CallEventArgs called = null;
                    EventHandler<CallEventArgs> onCall = (s, e) => called = e;
                    actions.CallEvent += onCall;
                    try
                    {
                        // isTempCall is a static. It starts false here and is reset in finally, so
                        // no temporary-call state leaks into other facts.
                        dataManager.isTempCall = false;
                        new dataManager().SelectedMembersChange(false, new List<uint> { Zhangwei });
                        UCCheckedMember checkedMembers = Field<UCCheckedMember>(center.CheckedMemberForm, "ucCheckedMember1");
                        Assert.Equal(new[] { Zhangwei }, checkedMembers.GetCheckedIDArray());

                        // The window's call-all button calls the checked ids, here {1002}, and
                        // CallEvent reports the result back.
                        Click(center.CheckedMemberForm, "btn_CallAll");
                        Ui.PumpUntil(() => called != null);
                        Assert.True(called.Success);
                        Assert.Equal(new[] { Zhangwei }, called.uids);
                        // The next CurrentGroup push to the raw client carries the temporary
                        // group's id. The dispatcher's own CurrentGroupId must then reach the same
                        // id.
                        uint temporary = new ptt.push.CurrentGroup.Builder().MergeFrom(zhangwei.Next(ptt.push.CurrentGroup.Descriptor.FullName)).Build().Gid;
                        Ui.PumpUntil(() => dataManager.UserInfo.CurrentGroupId == temporary);
                        Ui.PumpUntil(() => Field<Button>(center, "titleButton2").Text == "调度员的临时呼叫");
                    }
                    finally
                    {
                        actions.CallEvent -= onCall;
                        dataManager.SelectedMembers = null;
                        dataManager.isTempCall = false;
                        Closed(center);
                    }
                });
            }
        }

        [Fact]
        public void RecordFlagIsKeptAcrossAReload()
        {
            Ui.Run(() =>
            {
                try
                {
                    // Recording starts enabled, so the record panel is shown. Choosing "No"
                    // collapses Panel2, and a second center must read that choice back.
                    Xml_UserPwd.SetRecordEnable("1");
                    DDCenter center = Shown();
                    UcConversation talk = Field<UcConversation>(center, "ucConversation1");
                    Assert.False(Field<SplitContainer>(center, "splitContainer1_1").Panel2Collapsed);
                    Assert.True(Field<RadioButton>(talk, "Rbtn_RecordYes").Checked);
                    Field<RadioButton>(talk, "Rbtn_RecordNo").Checked = true;
                    Assert.True(Field<SplitContainer>(center, "splitContainer1_1").Panel2Collapsed);
                    Closed(center);

                    center = Shown();
                    talk = Field<UcConversation>(center, "ucConversation1");
                    // The stored flag is now "0", so the choice was written. The finally block
                    // sets it back to "1" for later runs.
                    Assert.Equal("0", Xml_UserPwd.SetRecord);
                    Assert.True(Field<SplitContainer>(center, "splitContainer1_1").Panel2Collapsed);
                    Assert.True(Field<RadioButton>(talk, "Rbtn_RecordNo").Checked);
                    // The record-files control must also carry the flag as read on the second
                    // load.
                    Assert.False(Field<UcRecordFiles>(center, "ucRecordFiles1").RecordEnable);
                    Closed(center);
                }
                finally
                {
                    Xml_UserPwd.SetRecordEnable("1");
                }
            });
        }

        [Fact]
        public void UcConversationEndsTheTalkOfASpeakerMissingFromTheMemberList()
        {
            Ui.Run(() =>
            {
                DDCenter center = Shown();
                try
                {
                    UcConversation talk = Field<UcConversation>(center, "ucConversation1");
                    // Speaker 9999 is not in the member list. A start followed by a stop for the
                    // group the control has entered must leave the speaker label empty.
                    var speak = new MemberSpeakEventArgs { GroupId = talk.enterGroupId, Speaking = true, SpeakerMemberId = 9999, SpeakerMemberName = "外来" };
                    Raise(talk, "UserManager_MemberSpeakEvent", speak);
                    speak.Speaking = false;
                    Raise(talk, "UserManager_MemberSpeakEvent", speak);
                    Assert.Equal("", Field<Label>(talk, "SpeakMemberNamelabel").Text);
                }
                finally
                {
                    Closed(center);
                }
            });
        }

        [Fact]
        public void FormRecordHistoryListsADaysRecordingsAndDeletesOne()
        {
            // A new database path per run keeps rows from other runs out of the grid.
            SqliteHelp.dbPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // File names carry a time stamp, then the group id, then the member id. The third row
            // belongs to group 202 and must not appear in group 201's history.
            string stamp = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            string first = stamp + "_201_1002", second = stamp + "_201_1004";
            SqliteHelp.InsertFile(first, new byte[] { 1 }, Zhangwei, Patrol, "张伟");
            SqliteHelp.InsertFile(second, new byte[] { 2 }, Wangfang, Patrol, "王芳");
            SqliteHelp.InsertFile(stamp + "_202_1002", new byte[] { 3 }, Zhangwei, 202, "张伟");
            Ui.Run(() =>
            {
                var history = new FormRecordHistory(Patrol);
                history.Show();
                DataGridView grid = Field<DataGridView>(history, "dgv_Records");
                Assert.Equal(new[] { first, second }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["filename"].Value.ToString()).OrderBy(n => n));

                DeleteRecordArgs deleted = null;
                history.DeleteRecordEvent += (s, e) => deleted = e;
                grid.ClearSelection();
                // Only the first row is selected before Delete. The event must carry that file
                // alone, the grid must keep the second row, and the database must then hold one
                // row for group 201 today.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["filename"].Value.ToString() == first).Selected = true;
                Click(history, "btn_Delete");
                Assert.Equal(new[] { first }, deleted.DelRecordList);
                Assert.Equal(second, grid.Rows.Cast<DataGridViewRow>().Single().Cells["filename"].Value);
                Assert.Equal(1, SqliteHelp.ReadHistoryToTable(Patrol, DateTime.Now).Rows.Count);

                // Another day has none.
                Field<DateTimePicker>(history, "dtp_Date").Value = DateTime.Now.AddDays(-1);
                // Changing the date reloads the grid, and the previous day holds no rows.
                Assert.Empty(grid.Rows.Cast<DataGridViewRow>());
            });
        }

        [Fact]
        public void UcGPSMapSetsItsBrowserUpAsItIsMade()
        {
            Ui.Run(() =>
            {
                var map = new UcGPSMap();
                try
                {
                    // The page's calls come back to the map once the browser is set up on the UI thread.
                    Assert.Same(map, map.webBrowser1.ObjectForScripting);
                }
                finally
                {
                    // The map's private dispose method is invoked by reflection before the
                    // control's own Dispose.
                    map.GetType().GetMethod("dispose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, null);
                    map.Dispose();
                }
            });
        }

        [Fact]
        public void UcSetMapCenterSendsTheChosenCityAndSavesACentreWithoutUserInfo()
        {
            // Saved so the UserInfo static can be restored after this fact sets it to null.
            UserEntity user = dataManager.UserInfo;
            // Collects the text of each message box shown while the body runs. The fact expects
            // exactly one in all.
            List<string> messages = BroadcastTests.WithMessageBoxes(() =>
            {
                var form = new Form();
                var center = new UcSetMapCenter();
                form.Controls.Add(center);
                form.Show();
                ServerPushEventArgs asked = null;
                center.OnGetMapCenter += (s, e) => asked = e;
                // The city at index 1 of cmbCity must be sent in Parms["city"] when button1 is
                // pressed.
                Field<ComboBox>(center, "cmbCity").SelectedIndex = 1;
                Click(center, "button1");
                Assert.Equal("邯郸", asked.Parms["city"]);

                MapCenterEventArgs saved = null;
                center.OnsetCenterSessce += (s, e) => saved = e;
                Field<TextBox>(center, "textBoxlat").Text = "北纬";
                Click(center, "button2");
                // A latitude that is not a number saves nothing, so OnsetCenterSessce is not
                // raised.
                Assert.Null(saved);
                // Without user info (a case Load handles) a centre is saved and passed on.
                Field<TextBox>(center, "textBoxlat").Text = "36.6";
                dataManager.UserInfo = null;
                try { Click(center, "button2"); }
                finally { dataManager.UserInfo = user; }
                // The text "36.6" from the box arrives as the number 36.6 in saved.lat.
                Assert.Equal(36.6, saved.lat);
            });
            Assert.Equal(new[] { "中心点设置失败！" }, messages);
        }

        [Fact]
        public void FormGPSswitchSwitchesAMembersLocationOnAndTheStateComesBack()
        {
            IActionManager actions = ActionManager.GetInstance();
            // Location for 1004 is switched off here and again in finally, so the fact starts from
            // off and leaves it off.
            actions.ConfigureUserLocation(new[] { Wangfang }, false);
            // Online, so that the refresh (QueryUsers asks for online users) brings her state back.
            using (new RawClient(fixture.Server, "wangfang", "wf1004", Wangfang))
            Ui.Run(() =>
            {
                try
                {
                    var form = new FormGPSswitch { SetColor = "green" };
                    form.Show();
                    TreeView tree = Field<TreeView>(form, "treeView_group");
                    // Clicking department 4's node through its private handler lists its members,
                    // and only 1004 is expected.
                    TreeNode squad = tree.Nodes.Find("d_4", true)[0];
                    form.GetType().GetMethod("treeView_group_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { tree, new TreeNodeMouseClickEventArgs(squad, MouseButtons.Left, 1, 0, 0) });
                    ListView list = Field<ListView>(form, "listView_Member");
                    Assert.Equal(new[] { "1004" }, Names(list));
                    Click(form, "刷新ToolStripMenuItem");
                    // Refresh asks the server for the state. Image index 1 is what the item shows
                    // while location is off.
                    Ui.PumpUntil(() => list.Items["1004"].ImageIndex == 1);

                    list.Items["1004"].Selected = true;
                    Click(form, "btn_GPSon");
                    // Turning GPS on clears the list's selection at once.
                    Assert.Empty(list.SelectedItems);
                    // The new state needs a server round trip, so the loop clicks refresh again
                    // every 500 ms until the item shows index 0. The member entity's LocationOn
                    // must then be true.
                    var watch = Stopwatch.StartNew();
                    Ui.PumpUntil(() =>
                    {
                        if (watch.ElapsedMilliseconds > 500)
                        {
                            Click(form, "刷新ToolStripMenuItem");
                            watch.Restart();
                        }
                        return list.Items["1004"].ImageIndex == 0;
                    });
                    Assert.True(dataManager.MemberList.Find(m => m.MemberId == Wangfang).LocationOn);
                }
                finally
                {
                    actions.ConfigureUserLocation(new[] { Wangfang }, false);
                }
            });
        }
    }
}
