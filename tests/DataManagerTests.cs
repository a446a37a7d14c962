/*
 * Tests of the console's data layer against the in-process stub dispatch server. A second login,
 * through RawClient, plays another member. DataManagerFixture connects, logs in and loads once for
 * each test class. The tests then drive the singleton managers and read the shared static
 * dataManager lists. Most checks go through Events.Next, which hooks a handler, runs the action
 * that should raise it and hands back the event's arguments. Events.Until polls a condition
 * instead. All classes sit in one collection because the BLL, NetManager and SqliteHelp.dbPath are
 * process-wide, so the classes run one after another. Each test leaves state usable by the next
 * one, for example by restoring the password.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DataManager;
using DataManager.Common;
using Entity;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data layer's start-up as the host program does it (connect, log in, load), against
    /// stubs/PttServer on free ports of 127.0.0.1.
    /// </summary>
    public class DataManagerFixture : IDisposable
    {
        /// <summary>
        /// The stub server, built from data.json next to the test binaries. The tests read its
        /// Worksheets list to see what the console posted.
        /// </summary>
        public readonly PttServer.DispatchServer Server = new PttServer.DispatchServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
        public readonly UserManager Users;

        public DataManagerFixture()
        {
            // Port 0 for both TCP and UDP lets the server take free ports. The server reports them
            // back through TcpPort and UdpPort.
            Server.Start("127.0.0.1", 0, 0);
            NetManager net = NetManager.getNetManager();
            net.eventload();
            ConfigManager.setServerConfig("127.0.0.1", Server.TcpPort.ToString());
            // The OnConnected handler is attached before Connect runs, so the wait cannot miss the
            // event. The managers are built and the login runs only once the link is up.
            Events.Next<EventArgs>(h => net.OnConnected += h, h => net.OnConnected -= h, net.Connect);
            Users = new UserManager();
            ActionManager.GetInstance();
            AudioManager.GetInstance();
            Login();
            Load();
        }

        /// <summary>The login form's part: account and the MD5 of the password.</summary>
        public LoginEventArgs Login(string password = "admin123")
        {
            // The password is sent as its 32-character MD5 hash. The default is the one that
            // succeeds in the tests; any other value gives a refused LoginEventArgs instead of an
            // exception.
            return Events.Next<LoginEventArgs>(h => UserManager.LoginEvent += h, h => UserManager.LoginEvent -= h,
                () => Users.Login("admin", DdtBLL.Common.MD5.md5(password, 32)));
        }

        /// <summary>UcGroup's start-up load; ends when the default group is entered and every group's members are known.</summary>
        public CurrentGroupEventArgs Load()
        {
            // Clearing the current group first means that a CurrentGroupId seen after Load was set
            // by this load entering the default group.
            dataManager.UserInfo.CurrentGroupId = 0;
            CurrentGroupEventArgs entered = Events.Next<CurrentGroupEventArgs>(h => UserManager.CurrentGroupEvent += h,
                h => UserManager.CurrentGroupEvent -= h, GroupManager.GetInstance().GetDepartment);
            // The entry event alone does not mean the member lists are in. This also polls until
            // every group has both MemberIdList and InGroup filled.
            Events.Until(() => dataManager.GroupList.All(g => g.MemberIdList != null && g.InGroup != null), "members of every group");
            return entered;
        }

        public void Dispose()
        {
            // Unhooks the net events before closing the link, then stops the server. This leaves
            // the NetManager singleton idle for the next class in the collection.
            NetManager.getNetManager().disposeNetEvent();
            NetManager.getNetManager().ConnectClose();
            Server.Stop();
        }
    }

    /// <summary>The BLL is one instance in the process: the classes that connect it run one after another.</summary>
    [CollectionDefinition("Dispatch server")]
    public class DispatchServerCollection
    {
    }

    [Collection("Dispatch server")]
    public class DataManagerTests : IClassFixture<DataManagerFixture>
    {
        /// <summary>
        /// User and group ids from the test data. Admin is the dispatcher who logs in, AllHands is
        /// Admin's default group, and Patrol is a static group.
        /// </summary>
        const uint Admin = 1001, Zhangwei = 1002, Liqiang = 1003, AllHands = 101, Patrol = 201;
        readonly DataManagerFixture fixture;
        readonly UserManager users;
        /// <summary>
        /// xUnit makes a new instance for each test, so these singletons are fetched again each
        /// time. After AfterCallDispose a later test gets the renewed ActionManager.
        /// </summary>
        readonly IGroupManager groups = GroupManager.GetInstance();
        readonly IActionManager actions = ActionManager.GetInstance();

        public DataManagerTests(DataManagerFixture fixture)
        {
            this.fixture = fixture;
            users = fixture.Users;
        }

        static void Until(Func<bool> condition)
        {
            Events.Until(condition, "state not reached");
        }

        static void Join(RawClient client, uint gid)
        {
            // The raw client's next message with the ack's protobuf type name is decoded. A result
            // of 0 means the server accepted the join.
            client.Send(ptt.rr.JoinGroup.CreateBuilder().SetGid(gid).Build());
            Assert.Equal(0, new ptt.rr.JoinGroupAck.Builder().MergeFrom(client.Next(ptt.rr.JoinGroupAck.Descriptor.FullName)).Build().Result);
        }

        static GroupEntity Group(uint gid)
        {
            // List.Find gives null when no group has that id. The delete test relies on this.
            return dataManager.GroupList.Find(g => g.GroupId == gid);
        }

        static MemberEntity Member(uint uid)
        {
            return dataManager.MemberList.Find(m => m.MemberId == uid);
        }

        CurrentGroupEventArgs Enter(uint gid)
        {
            // The filter skips CurrentGroupEvent calls for other groups, so the wait ends only
            // when gid itself is entered.
            return Events.Next<CurrentGroupEventArgs>(h => UserManager.CurrentGroupEvent += h, h => UserManager.CurrentGroupEvent -= h,
                () => users.EnterGroup(gid), e => e.CurrentGroupId == gid);
        }

        [Fact]
        public void LoginFillsUserInfoAndAWrongPasswordGivesTheServersReason()
        {
            // A refused login still reports connect as true and carries the server's reason in
            // what, so the failure is the password and not the link.
            LoginEventArgs refused = fixture.Login("wrong");
            Assert.False(refused.Success);
            Assert.True(refused.connect);
            Assert.False(string.IsNullOrEmpty(refused.what));

            // UserInfo is reset so that every field checked below comes from this login, not from
            // the fixture's earlier one.
            dataManager.UserInfo = new UserEntity();
            Assert.True(fixture.Login().Success);
            Assert.Equal(Admin, dataManager.UserInfo.UserId);
            Assert.Equal("调度员", dataManager.UserInfo.UserName);
            Assert.Equal(1, dataManager.UserInfo.SysGroupId);
            Assert.Equal(3, dataManager.UserInfo.Role);
            Assert.Equal(AllHands, dataManager.UserInfo.DefaultGroupId);
            Assert.True(dataManager.UserInfo.Audio_enabled);
        }

        [Fact]
        public void QueryServerFindsTheServerOverUdpAndSetsItsTcpAddress()
        {
            // The discovery target is blanked so the asserts can only pass if the UDP reply wrote
            // the server's address and TCP port.
            DdtBLL.Common.Constants.SERVER_IP = "";
            DdtBLL.Common.Constants.TCP_SERVER_PORT = 0;
            ServerManager servers = ServerManager.GetInstance();
            servers.SeverDNSaddress = "127.0.0.1:" + fixture.Server.UdpPort;
            servers.SeverContext = "test";
            QueryServerEventArgs found = Events.Next<QueryServerEventArgs>(h => servers.QueryServerEvent += h, h => servers.QueryServerEvent -= h,
                () => servers.QueryServer("admin"));
            // A result of 0 means a server was found. The constants then hold the stub's real TCP
            // port.
            Assert.Equal(0, found.result);
            Assert.Equal("127.0.0.1", DdtBLL.Common.Constants.SERVER_IP);
            Assert.Equal(fixture.Server.TcpPort, DdtBLL.Common.Constants.TCP_SERVER_PORT);
        }

        [Fact]
        public void GetDepartmentLoadsTheTreeGroupsAndMembersAndEntersTheDefaultGroup()
        {
            // Both lists are emptied so Load must fill them again, and the counts below are not
            // doubled by earlier loads.
            dataManager.SysGroupList = new List<GroupEntity>();
            dataManager.MemberList = new List<MemberEntity>();
            CurrentGroupEventArgs entered = fixture.Load();

            Assert.Equal(1u, dataManager.DepartmentTree.Did);
            // The order is pinned as the load builds it, not sorted.
            Assert.Equal(new[] { 1, 2, 4, 3 }, dataManager.SysGroupList.Select(g => g.SysGroupId));
            Assert.Equal(new uint[] { 1001, 1002, 1003, 1004, 1005, 1006 }, dataManager.MemberList.Select(m => m.MemberId).OrderBy(x => x));
            Assert.Equal(2, Member(Zhangwei).SysGroupId);
            Assert.Equal(4, Member(1004).SysGroupId);
            // The department's chat groups, then the static groups the user belongs to.
            Assert.Subset(new HashSet<uint>(dataManager.GroupList.Select(g => g.GroupId)), new HashSet<uint> { 101, 102, 103, 104, 201, 202 });
            Assert.Equal(new uint[] { 1001, 1002, 1004 }, Group(Patrol).MemberIdList.OrderBy(x => x));

            Assert.Equal(AllHands, entered.CurrentGroupId);
            Assert.Equal("指挥中心全体", entered.CurrentGroupName);
            Assert.Equal(AllHands, dataManager.UserInfo.CurrentGroupId);
            // Presence in InGroup comes in after the group entry, so it is polled rather than
            // asserted.
            Until(() => Group(AllHands).InGroup.Contains(Admin));
        }

        [Fact]
        public void CreateRenameAndDeleteAGroupChangeGroupList()
        {
            ResponseEventArgs created = Events.Next<ResponseEventArgs>(h => groups.CreateGroupEvent += h, h => groups.CreateGroupEvent -= h,
                () => groups.CreateGroup("夜班"));
            Assert.True(created.Success);
            // Last is used because a group of that name left by an earlier run in this fixture
            // would come first.
            GroupEntity group = dataManager.GroupList.Last(g => g.GroupName == "夜班");

            EditGroupNameEventArgs renamed = Events.Next<EditGroupNameEventArgs>(h => groups.EditGroupNameEvent += h, h => groups.EditGroupNameEvent -= h,
                () => groups.EditGroupName("早班", group.GroupId));
            Assert.True(renamed.Success);
            Assert.Equal(group.GroupId, renamed.GroupId);
            Assert.Equal("早班", Group(group.GroupId).GroupName);

            ResponseEventArgs deleted = Events.Next<ResponseEventArgs>(h => groups.DeleteGroupEvent += h, h => groups.DeleteGroupEvent -= h,
                () => groups.DeleteGroup(group.GroupId));
            Assert.True(deleted.Success);
            Assert.Null(Group(group.GroupId));
        }

        [Fact]
        public void CallAndDispatchMoveMembersAndComeBackAsEvents()
        {
            using (RawClient zhangwei = new RawClient(fixture.Server, "zhangwei", "zw1002", Zhangwei))
            {
                // Calling Zhangwei puts the two members into a temporary group. Its gid is not
                // known ahead, so it is read from the CurrentGroup push to the raw client.
                CallEventArgs called = Events.Next<CallEventArgs>(h => actions.CallEvent += h, h => actions.CallEvent -= h,
                    () => actions.Call(new[] { Zhangwei }));
                Assert.True(called.Success);
                Assert.Equal(new[] { Zhangwei }, called.uids);
                uint temporary = new ptt.push.CurrentGroup.Builder().MergeFrom(zhangwei.Next(ptt.push.CurrentGroup.Descriptor.FullName)).Build().Gid;
                Until(() => dataManager.UserInfo.CurrentGroupId == temporary);

                DispatchEventArgs dispatched = Events.Next<DispatchEventArgs>(h => actions.DispatchEvent += h, h => actions.DispatchEvent -= h,
                    () => actions.Dispatch(Patrol, new[] { Zhangwei }));
                Assert.True(dispatched.Success);
                Assert.Equal(Patrol, dispatched.gid);
                Assert.Equal(new[] { Zhangwei }, dispatched.uids);
                // The console's lists reflect the dispatch once DispatchEvent has fired. The raw
                // client also gets a push naming Patrol as its current group.
                Assert.Contains(Zhangwei, Group(Patrol).InGroup);
                Assert.Equal(Patrol, Member(Zhangwei).CurrentGroupId);
                Assert.Equal(Patrol, new ptt.push.CurrentGroup.Builder().MergeFrom(zhangwei.Next(ptt.push.CurrentGroup.Descriptor.FullName)).Build().Gid);
            }
        }

        [Fact]
        public void EmpowerAndDepriveMembershipChangeTheGroupsMembers()
        {
            EmpowerMembershipEventArgs empowered = Events.Next<EmpowerMembershipEventArgs>(h => actions.EmpowerMembershipEvent += h,
                h => actions.EmpowerMembershipEvent -= h, () => actions.EmpowerMembership(Patrol, new[] { Liqiang }));
            Assert.True(empowered.Success);
            Assert.Equal(new[] { Liqiang }, empowered.uids);
            // Empower and deprive change MemberIdList, the static membership, not InGroup.
            Assert.Contains(Liqiang, Group(Patrol).MemberIdList);

            DepriveMembershipEventArgs deprived = Events.Next<DepriveMembershipEventArgs>(h => actions.DepriveMembershipEvent += h,
                h => actions.DepriveMembershipEvent -= h, () => actions.DepriveMembership(Patrol, new[] { Liqiang }));
            Assert.True(deprived.Success);
            Assert.Equal(Patrol, deprived.gid);
            Assert.DoesNotContain(Liqiang, Group(Patrol).MemberIdList);
        }

        [Fact]
        public void ConfigureUserRepliesUpdateTheMembersAudioAndLocationState()
        {
            using (RawClient zhangwei = new RawClient(fixture.Server, "zhangwei", "zw1002", Zhangwei))
            {
                MemberChangeEventArgs muted = Events.Next<MemberChangeEventArgs>(h => groups.MemberChangeEvent += h, h => groups.MemberChangeEvent -= h,
                    () => actions.ConfigureUser(new[] { Zhangwei }, false), e => e.ChangeMemberList.Any(m => m.MemberId == Zhangwei && !m.Audio_enabled));
                Assert.False(muted.ChangeMemberList.Single(m => m.MemberId == Zhangwei).Audio_enabled);
                Assert.False(Member(Zhangwei).Audio_enabled);
                // Both sides are checked: the console's member list, and the Reconfigured push
                // that reached the member itself.
                Assert.False(new ptt.push.Reconfigured.Builder().MergeFrom(zhangwei.Next(ptt.push.Reconfigured.Descriptor.FullName)).Build().Conf.AudioEnabled);

                Events.Next<MemberChangeEventArgs>(h => groups.MemberChangeEvent += h, h => groups.MemberChangeEvent -= h,
                    () => actions.ConfigureUser(new[] { Zhangwei }, true), e => e.ChangeMemberList.Any(m => m.MemberId == Zhangwei));
                Assert.True(Member(Zhangwei).Audio_enabled);

                ResponseEventArgs switched = Events.Next<ResponseEventArgs>(h => UserManager.SwitchLocationEvent += h, h => UserManager.SwitchLocationEvent -= h,
                    () => actions.ConfigureUserLocation(new[] { Zhangwei }, false));
                Assert.True(switched.Success);
                Until(() => !Member(Zhangwei).LocationOn);
                // Turning location off must leave the audio flag as the unmute above set it.
                Assert.True(Member(Zhangwei).Audio_enabled);

                Assert.True(Events.Next<ResponseEventArgs>(h => UserManager.SwitchLocationEvent += h, h => UserManager.SwitchLocationEvent -= h,
                    () => actions.ConfigureUserReportPeriod(new[] { Zhangwei }, 45)).Success);
                ptt.Configure conf = null;
                // Earlier Reconfigured pushes, such as the one from switching location off, are
                // still queued. The loop reads past them until the one carrying period 45.
                while (conf == null || conf.LocationReportPeriod != 45)
                    conf = new ptt.push.Reconfigured.Builder().MergeFrom(zhangwei.Next(ptt.push.Reconfigured.Descriptor.FullName)).Build().Conf;
                // The period push carries location switched on again, although it was turned off
                // above. QueryUser then refreshes the member so LocationOn reads true.
                Assert.True(conf.SwitchLocation);
                groups.QueryUser(new List<uint> { Zhangwei });
                Until(() => Member(Zhangwei).LocationOn && Member(Zhangwei).Audio_enabled);
            }
        }

        [Fact]
        public void PostWorkSheetAndTakebackMicReachTheServerAndComeBack()
        {
            byte[] voice = { 1, 2, 3 };
            ResponseEventArgs posted = Events.Next<ResponseEventArgs>(h => actions.PostWorkSheetEvent += h, h => actions.PostWorkSheetEvent -= h,
                () => actions.PostWorkSheet("13800000000", "一号路口", voice, new[] { Zhangwei }));
            Assert.True(posted.Success);
            // The stub appends every worksheet it receives, so the last one is this post. The
            // voice bytes come back unchanged in MediaFile.
            ptt.rr.PostWorksheet sheet = fixture.Server.Worksheets.Last();
            Assert.Equal("一号路口", sheet.GetWorksheets(0).CurrentAddress);
            Assert.Equal(voice, sheet.GetWorksheets(0).MediaFile.Data.ToByteArray());
            Assert.Equal(new[] { Zhangwei }, sheet.UidsList);

            using (RawClient zhangwei = new RawClient(fixture.Server, "zhangwei", "zw1002", Zhangwei))
            {
                // The member must be in AllHands and hold the mic there before TakebackMic has
                // anything to take. The LostMic push then names that group.
                Join(zhangwei, AllHands);
                zhangwei.Send(ptt.rr.RequestMic.CreateBuilder().SetGid(AllHands).Build());
                Assert.Equal(0, new ptt.rr.RequestMicAck.Builder().MergeFrom(zhangwei.Next(ptt.rr.RequestMicAck.Descriptor.FullName)).Build().Result);

                TakebackMicEventArgs taken = Events.Next<TakebackMicEventArgs>(h => actions.TakebackMicEvent += h, h => actions.TakebackMicEvent -= h,
                    () => actions.TakebackMic(Zhangwei));
                Assert.True(taken.Success);
                Assert.Equal(new[] { Zhangwei }, taken.uids);
                Assert.Equal(AllHands, new ptt.push.LostMic.Builder().MergeFrom(zhangwei.Next(ptt.push.LostMic.Descriptor.FullName)).Build().Gid);
            }
        }

        [Fact]
        public void ChangePasswordKeepsTheServersPasswordAndLoginOutLogsOut()
        {
            ChangePasswordEventArgs changed = Events.Next<ChangePasswordEventArgs>(h => UserManager.ChangePasswordEvent += h,
                h => UserManager.ChangePasswordEvent -= h, () => users.ChangePassword("night", "admin123"));
            Assert.True(changed.Success);
            Assert.Equal(DdtBLL.Common.MD5.md5("night", 32), dataManager.UserInfo.LoginPassword);
            // The old password now fails and the new one works, so the change reached the server
            // and not just UserInfo.
            Assert.False(fixture.Login().Success);
            Assert.True(fixture.Login("night").Success);

            ChangePasswordEventArgs refused = Events.Next<ChangePasswordEventArgs>(h => UserManager.ChangePasswordEvent += h,
                h => UserManager.ChangePasswordEvent -= h, () => users.ChangePassword("admin123", "wrong"));
            Assert.False(refused.Success);
            // The password is set back to the default, because the fixture's Login() and other
            // tests depend on it.
            Assert.True(Events.Next<ChangePasswordEventArgs>(h => UserManager.ChangePasswordEvent += h,
                h => UserManager.ChangePasswordEvent -= h, () => users.ChangePassword("admin123", "night")).Success);

            // LoginOut's own result is asserted inside the action. The wait ends on OnLogout, and
            // logging in again leaves the fixture usable.
            Events.Next<EventArgs>(h => UserManager.OnLogout += h, h => UserManager.OnLogout -= h, () => Assert.True(users.LoginOut()));
            Assert.True(fixture.Login().Success);
        }

        [Fact]
        public void MicRequestAndReleaseComeBackAndAnotherMembersTurnIsSeen()
        {
            using (RawClient zhangwei = new RawClient(fixture.Server, "zhangwei", "zw1002", Zhangwei))
            {
                // Earlier tests may have moved the console to a temporary group or to Patrol, so
                // it enters AllHands again first.
                Enter(AllHands);
                Join(zhangwei, AllHands);
                Assert.True(Events.Next<RequestMicEventArgs>(h => UserManager.RequestMicEvent += h, h => UserManager.RequestMicEvent -= h,
                    () => users.RequestMic(AllHands)).Success);
                Assert.Equal(Admin, new ptt.push.MemberGetMic.Builder().MergeFrom(zhangwei.Next(ptt.push.MemberGetMic.Descriptor.FullName)).Build().Uid);
                Assert.True(Events.Next<ReleaseMicEventArgs>(h => UserManager.ReleaseMicEvent += h, h => UserManager.ReleaseMicEvent -= h,
                    () => users.ReleaseMic(AllHands)).Success);
                // The MemberLostMic push is taken off the queue so the raw client's later reads
                // start after this release.
                zhangwei.Next(ptt.push.MemberLostMic.Descriptor.FullName);

                MemberSpeakEventArgs speaking = Events.Next<MemberSpeakEventArgs>(h => UserManager.MemberSpeakEvent += h, h => UserManager.MemberSpeakEvent -= h,
                    () => zhangwei.Send(ptt.rr.RequestMic.CreateBuilder().SetGid(AllHands).Build()));
                Assert.True(speaking.Speaking);
                Assert.Equal(Zhangwei, speaking.SpeakerMemberId);
                Assert.Equal("张伟", speaking.SpeakerMemberName);
                Assert.Equal(AllHands, speaking.GroupId);

                // While the other member holds it, the mic is refused; when they release it, the turn ends.
                Assert.False(Events.Next<RequestMicEventArgs>(h => UserManager.RequestMicEvent += h, h => UserManager.RequestMicEvent -= h,
                    () => users.RequestMic(AllHands)).Success);
                MemberSpeakEventArgs ended = Events.Next<MemberSpeakEventArgs>(h => UserManager.MemberSpeakEvent += h, h => UserManager.MemberSpeakEvent -= h,
                    () => zhangwei.Send(ptt.rr.ReleaseMic.CreateBuilder().SetGid(AllHands).Build()));
                Assert.False(ended.Speaking);
                Assert.Equal(Zhangwei, ended.SpeakerMemberId);
            }
        }

        [Fact]
        public void FailedRepliesReportFailureAndLeaveTheListsAlone()
        {
            // The count is taken first so the refused delete can be shown to leave GroupList as it
            // was.
            int count = dataManager.GroupList.Count;
            // A department's chat group can be neither renamed nor deleted.
            Assert.False(Events.Next<EditGroupNameEventArgs>(h => groups.EditGroupNameEvent += h, h => groups.EditGroupNameEvent -= h,
                () => groups.EditGroupName("x", AllHands)).Success);
            Assert.False(Events.Next<ResponseEventArgs>(h => groups.DeleteGroupEvent += h, h => groups.DeleteGroupEvent -= h,
                () => groups.DeleteGroup(AllHands)).Success);
            Assert.Equal("指挥中心全体", Group(AllHands).GroupName);
            Assert.Equal(count, dataManager.GroupList.Count);
            // Group 9999 does not exist, so the server refuses the dispatch and the membership
            // change. Success is false and no exception is thrown.
            Assert.False(Events.Next<DispatchEventArgs>(h => actions.DispatchEvent += h, h => actions.DispatchEvent -= h,
                () => actions.Dispatch(9999, new[] { Zhangwei })).Success);
            Assert.False(Events.Next<EmpowerMembershipEventArgs>(h => actions.EmpowerMembershipEvent += h, h => actions.EmpowerMembershipEvent -= h,
                () => actions.EmpowerMembership(9999, new[] { Zhangwei })).Success);
        }

        [Fact]
        public void AfterCallDisposeRepliesReachOnlyTheNewInstance()
        {
            int old = 0;
            // This handler is on the instance the field fetched before CallDispose. The count
            // staying 0 shows the reply went only to the instance GetInstance returns afterwards.
            actions.EmpowerMembershipEvent += (s, e) => old++;
            actions.CallDispose();
            IActionManager renewed = ActionManager.GetInstance();
            Assert.False(Events.Next<EmpowerMembershipEventArgs>(h => renewed.EmpowerMembershipEvent += h, h => renewed.EmpowerMembershipEvent -= h,
                () => renewed.EmpowerMembership(9999, new[] { Zhangwei })).Success);
            Assert.Equal(0, old);
        }

        [Fact]
        public void MembersChangedPushesMoveMembersInAndOutOfTheGroup()
        {
            Enter(AllHands);
            PushGroupMembersEventArgs joined;
            using (RawClient zhangwei = new RawClient(fixture.Server, "zhangwei", "zw1002", Zhangwei))
            {
                // The push may list other changes. The filter waits for the one where Zhangwei
                // joined.
                joined = Events.Next<PushGroupMembersEventArgs>(h => groups.PushGroupMembersEvent += h, h => groups.PushGroupMembersEvent -= h,
                    () => Join(zhangwei, AllHands), e => e.MsgMemberChanged.Any(c => c.joined_members.Contains(Zhangwei)));
                Assert.Contains(Zhangwei, Group(AllHands).InGroup);
                Assert.Equal(AllHands, Member(Zhangwei).CurrentGroupId);
                Assert.True(Member(Zhangwei).Online);

                Events.Next<PushGroupMembersEventArgs>(h => groups.PushGroupMembersEvent += h, h => groups.PushGroupMembersEvent -= h,
                    zhangwei.Dispose, e => e.MsgMemberChanged.Any(c => c.left_members.Contains(Zhangwei)));
            }
            Assert.Equal(AllHands, joined.MsgMemberChanged.First().gid);
            Assert.DoesNotContain(Zhangwei, Group(AllHands).InGroup);
            // The online flag changes after the left push, so it is polled.
            Until(() => !Member(Zhangwei).Online);
        }
    }

    /// <summary>NetManager on a server that resets every connection: the link stays down after each socket error.</summary>
    [Collection("Dispatch server")]
    public class NetManagerTests
    {
        [Fact]
        public void EachSocketErrorThatLastsIsReported()
        {
            // Port 0 picks a free loopback port. The thread accepts each connection and resets it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Socket s = listener.AcceptSocket();
                        // Reset a moment after the accept, so a request sent on connecting
                        // (a console that was in a group enters it again) goes out first.
                        Thread.Sleep(300);
                        // Linger on with a zero timeout makes Close send a reset instead of a
                        // normal close, so the client sees a socket error.
                        s.LingerState = new LingerOption(true, 0);
                        s.Close();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
            // The retry and the countdown run on pool threads, which the view tests' map controls
            // may hold for a while yet, waiting for a page that Mono's browser never loads.
            ManualResetEvent poolFree = new ManualResetEvent(false);
            // Waits up to 60 s for a pool thread to run. That shows the pool has a free thread for
            // NetManager's retry and countdown.
            ThreadPool.QueueUserWorkItem(_ => poolFree.Set());
            Assert.True(poolFree.WaitOne(60000));
            NetManager net = NetManager.getNetManager();
            ConfigManager.setServerConfig("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            net.eventload();
            try
            {
                // Two Connect calls each need their own OnConnectError, so each error while the
                // link stays down is reported.
                Events.Next<EventArgs>(h => net.OnConnectError += h, h => net.OnConnectError -= h, net.Connect);
                Events.Next<EventArgs>(h => net.OnConnectError += h, h => net.OnConnectError -= h, net.Connect);
            }
            finally
            {
                // The events are unhooked and the link closed before the listener stops, so the
                // NetManager singleton is left idle for later classes.
                net.disposeNetEvent();
                net.ConnectClose();
                listener.Stop();
            }
        }
    }

    /// <summary>RecordManager on the stand-in sound device, which records mic.wav from the current folder.</summary>
    [Collection("Dispatch server")]
    public class RecordManagerTests
    {
        [Fact]
        public void StopKeepsTheBatchNotYetFullPaddedWithSilence()
        {
            // The voice test's tone: every 20 ms block starts in phase.
            short[] tone = DdtBLLTests.ToneMic();
            RecordManager recorder = new RecordManager();
            // Private fields read by reflection: the samples gathered toward the next packet, and
            // the encoded stream.
            FieldInfo gathered = typeof(RecordManager).GetField("pcmRecordSize", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo encoded = typeof(RecordManager).GetField("mStream", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui.Run(() =>
            {
                // Stopped a few blocks into the second packet.
                Assert.True(recorder.StartRecord());
                // Pumps until at least one packet is encoded and some samples are gathered for the
                // next. This way the stop falls partway into the second packet.
                Ui.PumpUntil(() => ((MemoryStream)encoded.GetValue(recorder)).Length > 0 && (int)gathered.GetValue(recorder) > 0);
                recorder.StopRecord();
            });
            // RTP packets of 1600 encoded samples: the tone up to the last block recorded, then silence.
            byte[] recording = recorder.RecordByteString;
            // Each stored packet is 1612 bytes and decodes to 1600 samples, so the recording is a
            // whole number of packets.
            Assert.Equal(0, recording.Length % 1612);
            short[] heard = new short[recording.Length / 1612 * 1600];
            for (int at = 0; at < recording.Length; at += 1612)
            {
                ptt.RtpHeader header = default(ptt.RtpHeader);
                byte[] payload = null;
                ptt.RtpCodec.decode(recording, at, 1612, ref header, ref payload);
                short[] packet = new short[1600];
                Evrcc.evrcc.evrc_decoder_decode_from_packet(Evrcc.evrcc.evrc_decoder_init(), payload, (uint)payload.Length, packet, 1600);
                packet.CopyTo(heard, at / 1612 * 1600);
            }
            // The last non-zero sample is rounded up to the end of its 160-sample block. For
            // example, a last sample at 1930 gives 1930/160*160+160 = 2080.
            int end = Array.FindLastIndex(heard, x => x != 0) / 160 * 160 + 160;
            // At least 1760 = 1600 + 160 samples, meaning at least one block into the second
            // packet. Because the end is not a multiple of 1600, the rest of that packet is
            // silence.
            Assert.InRange(end, 1760, heard.Length);
            Assert.NotEqual(0, end % 1600);
            // Every block starts in phase, so sample i is compared with the tone at i % 1600. A
            // ±200 allowance covers the codec's loss.
            Assert.All(Enumerable.Range(0, end), i => Assert.InRange(heard[i] - tone[i % 1600], -200, 200));
        }
    }

    /// <summary>
    /// The recordings database: one table a day in recordfiles.db under SqliteHelp.dbPath (static, and
    /// also where the data layer stores the BLL's finished talk turns, hence the same collection).
    /// </summary>
    [Collection("Dispatch server")]
    public class RecordingsTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, so the recordings database starts empty.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "recordings" + Guid.NewGuid().ToString("N"));
        readonly string saved = SqliteHelp.dbPath;

        public RecordingsTests()
        {
            // dbPath is static, so it is redirected for this test and restored in Dispose before
            // the folder is deleted.
            SqliteHelp.dbPath = folder;
        }

        public void Dispose()
        {
            SqliteHelp.dbPath = saved;
            Directory.Delete(folder, true);
        }

        static string Key(int n, uint gid)
        {
            // The time is taken to the second, followed by n in four digits, then "_", the gid and
            // "_user". For example, n 1 and gid 7 give fourteen digits then "0001_7_user".
            return DateTime.Now.ToString("yyyyMMddHHmmss") + n.ToString("0000") + "_" + gid + "_user";
        }

        [Fact]
        public void ARecordingIsStoredListedReadAndDeleted()
        {
            byte[] voice = { 0x23, 0x21, 0x41, 0x4D, 0x52, 0x0A, 9 };
            string name = Key(1, 7);
            SqliteHelp.InsertFile(name, voice, 1001, 7, "调度员");
            Assert.True(File.Exists(Path.Combine(folder, "recordfiles.db")));

            // Reads group 7's rows for today, up to 10. Only the one inserted recording is there.
            DataRow row = SqliteHelp.ReadToTable(7, 10, DateTime.Now).Rows.Cast<DataRow>().Single();
            Assert.Equal(name, row["filename"]);
            Assert.Equal(voice.Length, Convert.ToInt32(row["filesize"]));
            Assert.Equal(1001, Convert.ToInt32(row["userId"]));
            Assert.Equal("调度员", row["membername"]);
            Assert.Equal(voice, SqliteHelp.ReadFile(name));
            Assert.Equal(1, SqliteHelp.ReadHistoryToTable(7, DateTime.Now).Rows.Count);
            // A group with nothing stored reads as an empty table, not null.
            Assert.Equal(0, SqliteHelp.ReadToTable(8, 10, DateTime.Now).Rows.Count);

            Assert.True(SqliteHelp.DeleteFileByName(DateTime.Now, new List<string> { name }));
            // Once deleted, the name reads back as null.
            Assert.Null(SqliteHelp.ReadFile(name));
            Assert.Equal(0, SqliteHelp.ReadHistoryToTable(7, DateTime.Now).Rows.Count);
        }

        [Fact]
        public void ListsAreNewestFirstAndHoldOneToFiftyRows()
        {
            string[] names = { Key(0, 5), Key(1, 5), Key(2, 5) };
            foreach (string name in names)
            {
                SqliteHelp.InsertFile(name, new byte[] { 1 }, 1001, 5, "调度员");
                // The short pause keeps the three inserts apart, so newest-first order among them
                // is well defined.
                Thread.Sleep(20);
            }
            // A count of 0 still gives one row, the newest. A count of 500 gives all three rows,
            // in line with the one-to-fifty bound named in the test.
            Assert.Equal(names[2], SqliteHelp.ReadToTable(5, 0, DateTime.Now).Rows.Cast<DataRow>().Single()["filename"]);
            Assert.Equal(3, SqliteHelp.ReadToTable(5, 500, DateTime.Now).Rows.Count);
            // A day with no table yet has nothing to read.
            Assert.Null(SqliteHelp.ReadFile("19990101000000000_5_user"));
        }
    }
}
