// Stand-in for the push-to-talk dispatch server, which cannot be had here. It answers what the
// console sends, from its data file (ServerData) and the requests; state lives in memory.
// TCP: ptt.Pttpro frames (message full name + protobuf body), replies and pushes on the same
// connection. UDP (one socket): QueryServer discovery, and the RTP voice relay, which learns each
// client's endpoint from its packets (SSRC = uid) and relays the mic holder's voice to the
// others present in that group.
// Addresses: JoinGroupAck and CurrentGroup carry the IPv4 address as the number a<<24|b<<16|c<<8|d
// and the port as is; QueryServerAck carries both through HostToNetworkOrder (QueryServerBLL.cs reads them back that way).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Google.ProtocolBuffers;
using ptt;
using ptt.push;
using ptt.rr;

namespace PttServer
{
    public class DispatchServer
    {
        class Session
        {
            public TcpClient Client;
            public UserData User;
            public uint Group;
            public IPEndPoint Voice;
            public byte[] Buffer = new byte[8192];
            public int Length;
        }

        readonly object gate = new object();
        readonly ServerData data;
        readonly Dictionary<uint, UserData> users = new Dictionary<uint, UserData>();
        readonly Dictionary<uint, GroupData> groups = new Dictionary<uint, GroupData>();
        readonly Dictionary<uint, DepartmentData> departments = new Dictionary<uint, DepartmentData>();
        readonly Dictionary<uint, uint> superOf = new Dictionary<uint, uint>();
        readonly Dictionary<uint, Session> online = new Dictionary<uint, Session>();
        readonly List<Session> sessions = new List<Session>();
        readonly Dictionary<string, Func<Session, byte[], string>> handlers;
        uint nextGid;
        TcpListener listener;
        Socket udp;

        /// <summary>Every PostWorksheet received, in order.</summary>
        public readonly List<PostWorksheet> Worksheets = new List<PostWorksheet>();
        /// <summary>One line per request handled (the program prints them).</summary>
        public event Action<string> Handled;
        public IPAddress Address { get; private set; }
        public int TcpPort { get; private set; }
        public int UdpPort { get; private set; }

        /// <param name="dataFile">the JSON data file; null for data.json beside this assembly</param>
        public DispatchServer(string dataFile)
        {
            data = ServerData.Load(dataFile ?? Path.Combine(Path.GetDirectoryName(typeof(DispatchServer).Assembly.Location), "data.json"));
            foreach (UserData u in data.Users) users[u.Uid] = u;
            foreach (DepartmentData d in data.Departments) AddDepartment(d, 0);
            foreach (GroupData g in data.StaticGroups) { g.Type = 1; groups[g.Gid] = g; }
            nextGid = groups.Keys.DefaultIfEmpty(0u).Max() + 1;
            handlers = new Dictionary<string, Func<Session, byte[], string>>
            {
                { Login.Descriptor.FullName, OnLogin }, { Logout.Descriptor.FullName, OnLogout },
                { ChangePassword.Descriptor.FullName, OnChangePassword },
                { QueryDepartmentTree.Descriptor.FullName, OnQueryDepartmentTree },
                { QueryDepartmentMembers.Descriptor.FullName, OnQueryDepartmentMembers },
                { QueryGroup.Descriptor.FullName, OnQueryGroup }, { QueryMembers.Descriptor.FullName, OnQueryMembers },
                { QueryUsers.Descriptor.FullName, OnQueryUsers },
                { JoinGroup.Descriptor.FullName, OnJoinGroup }, { LeaveGroup.Descriptor.FullName, OnLeaveGroup },
                { RequestMic.Descriptor.FullName, OnRequestMic }, { ReleaseMic.Descriptor.FullName, OnReleaseMic },
                { TakeMic.Descriptor.FullName, OnTakeMic }, { Call.Descriptor.FullName, OnCall },
                { ptt.rr.Dispatch.Descriptor.FullName, OnDispatch },
                { EmpowerMembership.Descriptor.FullName, OnEmpowerMembership },
                { DepriveMembership.Descriptor.FullName, OnDepriveMembership },
                { CreateGroup.Descriptor.FullName, OnCreateGroup }, { DeleteGroup.Descriptor.FullName, OnDeleteGroup },
                { ModifyGroup.Descriptor.FullName, OnModifyGroup }, { ConfigureUser.Descriptor.FullName, OnConfigureUser },
                { Kick.Descriptor.FullName, OnKick }, { PostWorksheet.Descriptor.FullName, OnPostWorksheet },
                { ptt.net.HeartBeat.Descriptor.FullName, (s, b) => "" }, { ptt.net.Pong.Descriptor.FullName, (s, b) => "" },
            };
        }

        /// <summary>The department's chat groups hold the users of the department and its sub-departments.</summary>
        List<uint> AddDepartment(DepartmentData d, uint super)
        {
            departments[d.Did] = d;
            superOf[d.Did] = super;
            List<uint> uids = data.Users.Where(u => u.Department == d.Did).Select(u => u.Uid).ToList();
            foreach (DepartmentData sub in d.SubDepartments) uids.AddRange(AddDepartment(sub, d.Did));
            foreach (GroupData g in d.ChatGroups) { g.Type = 0; g.Members = uids.ToList(); groups[g.Gid] = g; }
            return uids;
        }

        /// <summary>Listens on ip, TCP and UDP; port 0 takes a free port (read TcpPort and UdpPort).</summary>
        public void Start(string ip, int tcpPort, int udpPort)
        {
            Address = IPAddress.Parse(ip);
            listener = new TcpListener(Address, tcpPort);
            listener.Start();
            TcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            udp.Bind(new IPEndPoint(Address, udpPort));
            UdpPort = ((IPEndPoint)udp.LocalEndPoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
            new Thread(ReceiveUdp) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            udp.Close();
            lock (gate)
            {
                foreach (Session s in sessions.ToList()) Drop(s);
            }
        }

        /// <summary>Sends ptt.net.Ping to the user's connection; the client answers Pong.</summary>
        public bool Ping(uint uid)
        {
            lock (gate)
            {
                Session s;
                if (!online.TryGetValue(uid, out s)) return false;
                Send(s, ptt.net.Ping.CreateBuilder().Build());
                return true;
            }
        }

        void Log(string line)
        {
            Action<string> h = Handled;
            if (h != null) h(System.DateTime.Now.ToString("HH:mm:ss ") + line);
        }

        void Accept()
        {
            while (true)
            {
                Session s;
                try
                {
                    s = new Session { Client = listener.AcceptTcpClient() };
                }
                catch (Exception)
                {
                    return;
                }
                lock (gate) sessions.Add(s);
                new Thread(() => Read(s)) { IsBackground = true }.Start();
            }
        }

        void Read(Session s)
        {
            byte[] chunk = new byte[8192];
            try
            {
                NetworkStream stream = s.Client.GetStream();
                int n;
                while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    if (s.Length + n > s.Buffer.Length) Array.Resize(ref s.Buffer, (s.Length + n) * 2);
                    Array.Copy(chunk, 0, s.Buffer, s.Length, n);
                    s.Length += n;
                    while (true)
                    {
                        byte[] body = new byte[s.Length];
                        byte[] name = new byte[64];
                        uint bodyLength = 0, nameLength = 0;
                        int used = Convert.ToInt32(Pttpro.packet_decode_to(s.Buffer, (uint)s.Length, body, (uint)body.Length, ref bodyLength, name, (uint)name.Length, ref nameLength, 0));
                        if (used <= 0 || used > s.Length) break;
                        s.Length -= used;
                        Array.Copy(s.Buffer, used, s.Buffer, 0, s.Length);
                        Array.Resize(ref body, (int)bodyLength);
                        Handle(s, Encoding.UTF8.GetString(name, 0, (int)nameLength).TrimEnd('\0'), body);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
            lock (gate) Drop(s);
        }

        void Handle(Session s, string name, byte[] body)
        {
            lock (gate)
            {
                Func<Session, byte[], string> handler;
                string who = s.User == null ? "-" : s.User.Account;
                string text;
                if (!handlers.TryGetValue(name, out handler)) text = "unknown message, dropped";
                else if (s.User == null && name != Login.Descriptor.FullName && name != ptt.net.HeartBeat.Descriptor.FullName) text = "not logged in, dropped";
                else
                {
                    try
                    {
                        text = handler(s, body);
                    }
                    catch (Exception ex)
                    {
                        text = "failed: " + ex.Message;
                    }
                }
                Log(string.Format("{0} {1} {2}", who, name, text));
            }
        }

        void Send<TMessage, TBuilder>(Session s, GeneratedMessage<TMessage, TBuilder> msg)
            where TMessage : GeneratedMessage<TMessage, TBuilder>, new() where TBuilder : GeneratedBuilder<TMessage, TBuilder>
        {
            byte[] body = msg.ToByteArray();
            byte[] frame = new byte[body.Length + 128];
            int n = Convert.ToInt32(Pttpro.packet_encode(frame, (uint)frame.Length, msg.DescriptorForType.FullName, body, (uint)body.Length, 1));
            try
            {
                if (n > 0) s.Client.GetStream().Write(frame, 0, n);
            }
            catch (Exception) { }
        }

        void Drop(Session s)
        {
            if (!sessions.Remove(s)) return;
            Log((s.User == null ? "-" : s.User.Account) + " connection closed");
            SignOut(s);
            s.Client.Close();
        }

        void SignOut(Session s)
        {
            if (s.User == null) return;
            Leave(s);
            Session current;
            if (online.TryGetValue(s.User.Uid, out current) && current == s)
            {
                online.Remove(s.User.Uid);
                PushUserChanged(s, s.User);
            }
            s.User = null;
        }

        // ---- model helpers ----

        static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
        }

        /// <summary>The stored password, or its MD5 in hex (after ChangePassword the stored one is itself an MD5).</summary>
        static bool PasswordMatches(UserData u, string given)
        {
            return given == u.Password || string.Equals(given, Md5(u.Password), StringComparison.OrdinalIgnoreCase);
        }

        ptt.User ToUser(UserData u)
        {
            return ptt.User.CreateBuilder().SetUid(u.Uid).SetName(u.Name).SetOnline(online.ContainsKey(u.Uid))
                .SetAudioEnabled(u.AudioEnabled).SetRole(u.Role).SetDepartment(u.Department)
                .SetLocationOn(u.LocationOn).SetLocationPeriod(u.LocationPeriod).Build();
        }

        static Configure ToConfigure(UserData u)
        {
            return Configure.CreateBuilder().SetDefaultGroup(u.DefaultGroup).SetLocationReportPeriod(u.LocationPeriod)
                .SetAudioEnabled(u.AudioEnabled).SetSwitchLocation(u.LocationOn).Build();
        }

        static Group ToGroup(GroupData g)
        {
            return Group.CreateBuilder().SetGid(g.Gid).SetName(g.Name).SetType((Group.Types.GroupType)g.Type).Build();
        }

        Department ToDepartment(DepartmentData d)
        {
            Department.Builder b = Department.CreateBuilder().SetDid(d.Did).SetName(d.Name).SetSuper(superOf[d.Did]);
            foreach (DepartmentData sub in d.SubDepartments) b.AddSubDepartments(ToDepartment(sub));
            foreach (GroupData g in d.ChatGroups) b.AddChatGroups(ToGroup(groups[g.Gid]));
            return b.Build();
        }

        IEnumerable<Session> Present(uint gid)
        {
            return online.Values.Where(x => x.Group == gid).ToList();
        }

        /// <summary>Those whose console lists the group (its online members) and those in it.</summary>
        IEnumerable<Session> Concerned(uint gid)
        {
            GroupData g;
            IEnumerable<uint> members = groups.TryGetValue(gid, out g) ? g.Members : Enumerable.Empty<uint>();
            return members.Where(online.ContainsKey).Select(uid => online[uid]).Union(Present(gid)).ToList();
        }

        /// <summary>The address the client reached this server at, as the number a.b.c.d = a&lt;&lt;24|b&lt;&lt;16|c&lt;&lt;8|d.</summary>
        static uint IpNumber(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }

        uint LocalIp(Session s)
        {
            return IpNumber(((IPEndPoint)s.Client.Client.LocalEndPoint).Address);
        }

        void PushMembersChanged(IEnumerable<Session> to, MembersChanged.Types.MemberChanged change)
        {
            MembersChanged push = MembersChanged.CreateBuilder().AddChanges(change).Build();
            foreach (Session x in to) Send(x, push);
        }

        void Enter(Session s, uint gid)
        {
            if (s.Group == gid) return;
            Leave(s);
            s.Group = gid;
            PushMembersChanged(Concerned(gid),
                MembersChanged.Types.MemberChanged.CreateBuilder().SetGid(gid).AddJoinedMembers(s.User.Uid).Build());
        }

        void Leave(Session s)
        {
            GroupData g;
            if (s.Group == 0) return;
            uint gid = s.Group;
            s.Group = 0;
            if (!groups.TryGetValue(gid, out g)) return;
            if (g.MicHolder == s.User.Uid) FreeMic(g);
            PushMembersChanged(Concerned(gid),
                MembersChanged.Types.MemberChanged.CreateBuilder().SetGid(gid).AddLeftMembers(s.User.Uid).Build());
        }

        /// <summary>Frees the group's mic and tells the others present (MemberLostMic).</summary>
        void FreeMic(GroupData g)
        {
            uint holder = g.MicHolder;
            g.MicHolder = 0;
            MemberLostMic push = MemberLostMic.CreateBuilder().SetGid(g.Gid).SetUid(holder).Build();
            foreach (Session x in Present(g.Gid).Where(x => x.User.Uid != holder)) Send(x, push);
        }

        /// <summary>Moves an online user into the group and pushes CurrentGroup to them.</summary>
        void MoveTo(Session s, GroupData g, string reason)
        {
            Enter(s, g.Gid);
            Send(s, CurrentGroup.CreateBuilder().SetGid(g.Gid).SetReason(reason).SetIp(LocalIp(s)).SetPort((uint)UdpPort).Build());
        }

        /// <summary>Tells the other online users of a user's record (UsersChanged), its online flag among it.</summary>
        void PushUserChanged(Session from, UserData u)
        {
            UsersChanged push = UsersChanged.CreateBuilder().AddUsers(ToUser(u)).Build();
            foreach (Session x in online.Values.Where(x => x != from)) Send(x, push);
        }

        void PushGroupList(Session from, GroupListChanged push)
        {
            foreach (Session x in online.Values.Where(x => x != from)) Send(x, push);
        }

        // ---- requests ----

        string OnLogin(Session s, byte[] body)
        {
            Login req = new Login.Builder().MergeFrom(body).Build();
            UserData u = data.Users.FirstOrDefault(x => x.Account == req.Account);
            if (u == null || !PasswordMatches(u, req.Password))
            {
                Send(s, LoginAck.CreateBuilder().SetResult(1).SetWhat("账号或密码错误").Build());
                return req.Account + " refused";
            }
            SignOut(s);
            Session old;
            if (online.TryGetValue(u.Uid, out old))
            {
                Send(old, Kickout.CreateBuilder().SetReason("logged in elsewhere").Build());
                Drop(old);
            }
            s.User = u;
            online[u.Uid] = s;
            Send(s, LoginAck.CreateBuilder().SetResult(0).SetSelf(ToUser(u)).SetConf(ToConfigure(u)).Build());
            PushUserChanged(s, u);
            return req.Account + " uid " + u.Uid;
        }

        string OnLogout(Session s, byte[] body)
        {
            SignOut(s);
            Send(s, LogoutAck.CreateBuilder().SetResult(0).Build());
            return "";
        }

        string OnChangePassword(Session s, byte[] body)
        {
            ChangePassword req = new ChangePassword.Builder().MergeFrom(body).Build();
            if (!PasswordMatches(s.User, req.OldPwdMd5))
            {
                Send(s, ChangePasswordAck.CreateBuilder().SetResult(1).Build());
                return "old password wrong";
            }
            s.User.Password = req.NewPwdMd5;
            Send(s, ChangePasswordAck.CreateBuilder().SetResult(0).SetPassword(req.NewPwdMd5).Build());
            return "changed";
        }

        string OnQueryDepartmentTree(Session s, byte[] body)
        {
            QueryDepartmentTree req = new QueryDepartmentTree.Builder().MergeFrom(body).Build();
            DepartmentData d;
            if (!departments.TryGetValue(req.Did, out d))
            {
                Send(s, QueryDepartmentTreeAck.CreateBuilder().SetResult(1).Build());
                return "no department " + req.Did;
            }
            Send(s, QueryDepartmentTreeAck.CreateBuilder().SetResult(0).SetDepartment(ToDepartment(d)).Build());
            return "did " + req.Did;
        }

        string OnQueryDepartmentMembers(Session s, byte[] body)
        {
            QueryDepartmentMembers req = new QueryDepartmentMembers.Builder().MergeFrom(body).Build();
            QueryDepartmentMembersAck.Builder ack = QueryDepartmentMembersAck.CreateBuilder().SetResult(0);
            foreach (uint did in req.DidsList.Where(departments.ContainsKey))
            {
                DepartmentMembers.Builder m = DepartmentMembers.CreateBuilder().SetDid(did);
                foreach (UserData u in data.Users.Where(u => u.Department == did && (!req.OnlyOnline || online.ContainsKey(u.Uid))))
                    m.AddMembers(ToUser(u));
                ack.AddMembers(m.Build());
            }
            Send(s, ack.Build());
            return "dids " + string.Join(",", req.DidsList);
        }

        string OnQueryGroup(Session s, byte[] body)
        {
            QueryGroup req = new QueryGroup.Builder().MergeFrom(body).Build();
            bool[] include = { req.IncludeBuiltin, req.IncludeStatic, req.IncludeTemp };
            QueryGroupAck.Builder ack = QueryGroupAck.CreateBuilder().SetResult(0);
            foreach (GroupData g in groups.Values.Where(g => include[g.Type] && g.Members.Contains(s.User.Uid)).OrderBy(g => g.Gid))
                ack.AddGroups(ToGroup(g));
            Send(s, ack.Build());
            return "";
        }

        string OnQueryMembers(Session s, byte[] body)
        {
            QueryMembers req = new QueryMembers.Builder().MergeFrom(body).Build();
            QueryMembersAck.Builder ack = QueryMembersAck.CreateBuilder().SetResult(0);
            foreach (uint gid in req.GidsList.Where(groups.ContainsKey))
            {
                List<uint> inGroup = Present(gid).Select(x => x.User.Uid).ToList();
                GroupMembers.Builder m = GroupMembers.CreateBuilder().SetGid(gid);
                foreach (uint uid in inGroup) m.AddIngroups(uid);
                foreach (uint uid in groups[gid].Members.Except(inGroup)) m.AddOutgroups(uid);
                foreach (uint uid in groups[gid].Members.Union(inGroup).Where(users.ContainsKey)) m.AddMembers(ToUser(users[uid]));
                ack.AddMembers(m.Build());
            }
            Send(s, ack.Build());
            return "gids " + string.Join(",", req.GidsList);
        }

        string OnQueryUsers(Session s, byte[] body)
        {
            QueryUsers req = new QueryUsers.Builder().MergeFrom(body).Build();
            IEnumerable<UserData> found = req.UidsCount > 0 ? req.UidsList.Where(users.ContainsKey).Select(uid => users[uid])
                : data.Users.Where(u => req.Department == 0 || u.Department == req.Department);
            QueryUsersAck.Builder ack = QueryUsersAck.CreateBuilder().SetResult(0).SetOnlyOnline(req.OnlyOnline).SetDepartment(req.Department);
            foreach (UserData u in found.Where(u => !req.OnlyOnline || online.ContainsKey(u.Uid))) ack.AddUsers(ToUser(u));
            Send(s, ack.Build());
            return "";
        }

        string OnJoinGroup(Session s, byte[] body)
        {
            JoinGroup req = new JoinGroup.Builder().MergeFrom(body).Build();
            if (!groups.ContainsKey(req.Gid))
            {
                Send(s, JoinGroupAck.CreateBuilder().SetResult(1).SetGid(req.Gid).Build());
                return "no group " + req.Gid;
            }
            Enter(s, req.Gid);
            Send(s, JoinGroupAck.CreateBuilder().SetResult(0).SetGid(req.Gid).SetIp(LocalIp(s)).SetPort((uint)UdpPort).Build());
            return "gid " + req.Gid;
        }

        string OnLeaveGroup(Session s, byte[] body)
        {
            LeaveGroup req = new LeaveGroup.Builder().MergeFrom(body).Build();
            uint gid = req.Gid == 0 ? s.Group : req.Gid;
            bool ok = gid != 0 && s.Group == gid;
            if (ok) Leave(s);
            Send(s, LeaveGroupAck.CreateBuilder().SetResult(ok ? 0 : 1).SetGid(gid).Build());
            return "gid " + gid + (ok ? "" : " not in it");
        }

        string OnRequestMic(Session s, byte[] body)
        {
            RequestMic req = new RequestMic.Builder().MergeFrom(body).Build();
            uint gid = req.Gid == 0 ? s.Group : req.Gid;
            GroupData g;
            bool ok = gid != 0 && s.Group == gid && groups.TryGetValue(gid, out g) && s.User.AudioEnabled
                && (g.MicHolder == 0 || g.MicHolder == s.User.Uid);
            if (ok && groups[gid].MicHolder == 0)
            {
                groups[gid].MicHolder = s.User.Uid;
                MemberGetMic push = MemberGetMic.CreateBuilder().SetGid(gid).SetUid(s.User.Uid).Build();
                foreach (Session x in Present(gid).Where(x => x != s)) Send(x, push);
            }
            Send(s, RequestMicAck.CreateBuilder().SetResult(ok ? 0 : 1).SetGid(gid).Build());
            return "gid " + gid + (ok ? " granted" : " refused");
        }

        string OnReleaseMic(Session s, byte[] body)
        {
            ReleaseMic req = new ReleaseMic.Builder().MergeFrom(body).Build();
            uint gid = req.Gid == 0 ? s.Group : req.Gid;
            GroupData g;
            bool ok = groups.TryGetValue(gid, out g) && g.MicHolder == s.User.Uid;
            if (ok) FreeMic(g);
            Send(s, ReleaseMicAck.CreateBuilder().SetResult(ok ? 0 : 1).SetGid(gid).Build());
            return "gid " + gid + (ok ? "" : " not holding it");
        }

        string OnTakeMic(Session s, byte[] body)
        {
            TakeMic req = new TakeMic.Builder().MergeFrom(body).Build();
            TakeMicAck.Builder ack = TakeMicAck.CreateBuilder().SetResult(0);
            foreach (uint uid in req.UidsList)
            {
                GroupData g = groups.Values.FirstOrDefault(x => x.MicHolder == uid);
                if (g == null) continue;
                FreeMic(g);
                Session holder;
                if (online.TryGetValue(uid, out holder))
                    Send(holder, LostMic.CreateBuilder().SetGid(g.Gid).SetReason("taken by " + s.User.Name).Build());
                ack.AddUids(uid);
            }
            Send(s, ack.Build());
            return "uids " + string.Join(",", req.UidsList);
        }

        string OnCall(Session s, byte[] body)
        {
            Call req = new Call.Builder().MergeFrom(body).Build();
            List<uint> called = req.UidsList.Where(uid => users.ContainsKey(uid) && uid != s.User.Uid).Distinct().ToList();
            GroupData g = new GroupData { Gid = nextGid++, Name = s.User.Name + "的临时呼叫", Type = 2 };
            g.Members.Add(s.User.Uid);
            g.Members.AddRange(called);
            groups[g.Gid] = g;
            GroupListChanged announce = GroupListChanged.CreateBuilder().AddUpdateGroups(ToGroup(g)).Build();
            foreach (uint uid in g.Members.Where(online.ContainsKey))
            {
                Send(online[uid], announce);
                MoveTo(online[uid], g, "call from " + s.User.Name);
            }
            CallAck.Builder ack = CallAck.CreateBuilder().SetResult(0);
            foreach (uint uid in called) ack.AddUids(uid);
            Send(s, ack.Build());
            return "temporary group " + g.Gid + " with " + string.Join(",", called);
        }

        string OnDispatch(Session s, byte[] body)
        {
            ptt.rr.Dispatch req = new ptt.rr.Dispatch.Builder().MergeFrom(body).Build();
            GroupData g;
            DispatchAck.Builder ack = DispatchAck.CreateBuilder().SetGid(req.Gid);
            if (!groups.TryGetValue(req.Gid, out g))
            {
                Send(s, ack.SetResult(1).Build());
                return "no group " + req.Gid;
            }
            GroupListChanged announce = GroupListChanged.CreateBuilder().AddUpdateGroups(ToGroup(g)).Build();
            foreach (uint uid in req.UidsList.Where(online.ContainsKey).Distinct())
            {
                Send(online[uid], announce);
                MoveTo(online[uid], g, "dispatched by " + s.User.Name);
                ack.AddDispatchedUids(uid);
            }
            Send(s, ack.SetResult(0).Build());
            return "gid " + req.Gid + " uids " + string.Join(",", req.UidsList);
        }

        string OnEmpowerMembership(Session s, byte[] body)
        {
            EmpowerMembership req = new EmpowerMembership.Builder().MergeFrom(body).Build();
            GroupData g;
            EmpowerMembershipAck.Builder ack = EmpowerMembershipAck.CreateBuilder().SetGid(req.Gid);
            if (!groups.TryGetValue(req.Gid, out g))
            {
                Send(s, ack.SetResult(1).Build());
                return "no group " + req.Gid;
            }
            List<uint> added = req.UidsList.Where(uid => users.ContainsKey(uid) && !g.Members.Contains(uid)).Distinct().ToList();
            g.Members.AddRange(added);
            MembersChanged.Types.MemberChanged.Builder change = MembersChanged.Types.MemberChanged.CreateBuilder().SetGid(g.Gid);
            foreach (uint uid in added)
            {
                change.AddUpdateMembers(ToUser(users[uid]));
                ack.AddUids(uid);
            }
            PushMembersChanged(g.Members.Where(uid => uid != s.User.Uid && online.ContainsKey(uid)).Select(uid => online[uid]), change.Build());
            GroupListChanged announce = GroupListChanged.CreateBuilder().AddUpdateGroups(ToGroup(g)).Build();
            foreach (uint uid in added.Where(online.ContainsKey)) Send(online[uid], announce);
            Send(s, ack.SetResult(0).Build());
            return "gid " + g.Gid + " added " + string.Join(",", added);
        }

        string OnDepriveMembership(Session s, byte[] body)
        {
            DepriveMembership req = new DepriveMembership.Builder().MergeFrom(body).Build();
            GroupData g;
            DepriveMembershipAck.Builder ack = DepriveMembershipAck.CreateBuilder().SetGid(req.Gid);
            if (!groups.TryGetValue(req.Gid, out g))
            {
                Send(s, ack.SetResult(1).Build());
                return "no group " + req.Gid;
            }
            List<uint> removed = req.UidsList.Where(g.Members.Contains).Distinct().ToList();
            MembersChanged.Types.MemberChanged.Builder change = MembersChanged.Types.MemberChanged.CreateBuilder().SetGid(g.Gid);
            foreach (uint uid in removed)
            {
                change.AddRmMembers(uid);
                ack.AddUids(uid);
            }
            PushMembersChanged(g.Members.Where(uid => uid != s.User.Uid && online.ContainsKey(uid)).Select(uid => online[uid]), change.Build());
            g.Members.RemoveAll(removed.Contains);
            Send(s, ack.SetResult(0).Build());
            return "gid " + g.Gid + " removed " + string.Join(",", removed);
        }

        string OnCreateGroup(Session s, byte[] body)
        {
            CreateGroup req = new CreateGroup.Builder().MergeFrom(body).Build();
            GroupData g = new GroupData { Gid = nextGid++, Name = req.Name, Type = 1 };
            g.Members.Add(s.User.Uid);
            groups[g.Gid] = g;
            Send(s, CreateGroupAck.CreateBuilder().SetResult(0).SetGroup(ToGroup(g)).Build());
            PushGroupList(s, GroupListChanged.CreateBuilder().AddUpdateGroups(ToGroup(g)).Build());
            return "gid " + g.Gid + " " + g.Name;
        }

        string OnDeleteGroup(Session s, byte[] body)
        {
            DeleteGroup req = new DeleteGroup.Builder().MergeFrom(body).Build();
            List<uint> deleted = req.GidsList.Where(gid => groups.ContainsKey(gid) && groups[gid].Type != 0).Distinct().ToList();
            DeleteGroupAck.Builder ack = DeleteGroupAck.CreateBuilder().SetResult(deleted.Count > 0 ? 0 : 1);
            GroupListChanged.Builder push = GroupListChanged.CreateBuilder();
            foreach (uint gid in deleted)
            {
                foreach (Session x in Present(gid)) x.Group = 0;
                groups.Remove(gid);
                ack.AddDeletedGids(gid);
                push.AddRmGroups(gid);
            }
            Send(s, ack.Build());
            if (deleted.Count > 0) PushGroupList(s, push.Build());
            return "gids " + string.Join(",", req.GidsList) + " deleted " + string.Join(",", deleted);
        }

        string OnModifyGroup(Session s, byte[] body)
        {
            ModifyGroup req = new ModifyGroup.Builder().MergeFrom(body).Build();
            GroupData g;
            bool ok = groups.TryGetValue(req.Gid, out g) && g.Type != 0;
            if (ok) g.Name = req.NewName;
            Send(s, ModifyGroupAck.CreateBuilder().SetResult(ok ? 0 : 1).SetGid(req.Gid).SetNewName(req.NewName).Build());
            if (ok) PushGroupList(s, GroupListChanged.CreateBuilder().AddUpdateGroups(ToGroup(g)).Build());
            return "gid " + req.Gid + (ok ? " renamed " + req.NewName : " refused");
        }

        string OnConfigureUser(Session s, byte[] body)
        {
            ConfigureUser req = new ConfigureUser.Builder().MergeFrom(body).Build();
            List<UserData> configured = req.UidsList.Where(users.ContainsKey).Distinct().Select(uid => users[uid]).ToList();
            // audio_enabled: the request's, else the users' as it stands (the console copies it onto them)
            ConfigureUserAck.Builder ack = ConfigureUserAck.CreateBuilder().SetResult(0).SetAccountEnabled(req.AccountEnabled)
                .SetAudioEnabled(req.HasAudioEnabled ? req.AudioEnabled : configured.All(u => u.AudioEnabled));
            UsersChanged.Builder push = UsersChanged.CreateBuilder();
            foreach (UserData u in configured)
            {
                if (req.HasAudioEnabled) u.AudioEnabled = req.AudioEnabled;
                if (req.HasSwitchLocation) u.LocationOn = req.SwitchLocation;
                if (req.HasLocationReportPeriod) u.LocationPeriod = req.LocationReportPeriod;
                ack.AddUids(u.Uid);
                push.AddUsers(ToUser(u));
                Session x;
                if (online.TryGetValue(u.Uid, out x)) Send(x, Reconfigured.CreateBuilder().SetConf(ToConfigure(u)).Build());
            }
            Send(s, ack.Build());
            UsersChanged users_ = push.Build();
            foreach (Session x in online.Values) Send(x, users_);
            return "uids " + string.Join(",", req.UidsList);
        }

        string OnKick(Session s, byte[] body)
        {
            Kick req = new Kick.Builder().MergeFrom(body).Build();
            List<Session> kicked = req.UidList.Where(online.ContainsKey).Distinct().Select(uid => online[uid]).ToList();
            KickAck.Builder ack = KickAck.CreateBuilder().SetResult(0);
            foreach (Session x in kicked) ack.AddKickedUids(x.User.Uid);
            Send(s, ack.Build());
            foreach (Session x in kicked)
            {
                Send(x, Kickout.CreateBuilder().SetReason("kicked by " + s.User.Name).Build());
                Drop(x);
            }
            return "uids " + string.Join(",", req.UidList);
        }

        string OnPostWorksheet(Session s, byte[] body)
        {
            PostWorksheet req = new PostWorksheet.Builder().MergeFrom(body).Build();
            Worksheets.Add(req);
            Send(s, PostWorksheetAck.CreateBuilder().SetResult(0).SetPostCount(req.WorksheetsCount).Build());
            return req.WorksheetsCount + " worksheet(s) to " + string.Join(",", req.UidsList);
        }

        // ---- UDP: discovery and voice ----

        void ReceiveUdp()
        {
            byte[] buffer = new byte[65536];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try
                {
                    n = udp.ReceiveFrom(buffer, ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                byte[] packet = new byte[n];
                Array.Copy(buffer, packet, n);
                lock (gate)
                {
                    try
                    {
                        if (n > 0 && (packet[0] & 0xC0) == 0x80) OnVoice(packet, (IPEndPoint)from);
                        else OnDiscovery(packet, (IPEndPoint)from);
                    }
                    catch (Exception ex)
                    {
                        Log(string.Format("udp {0} failed: {1}", from, ex.Message));
                    }
                }
            }
        }

        /// <summary>QueryServer (a 128-byte datagram): answers with this server's TCP address.</summary>
        void OnDiscovery(byte[] packet, IPEndPoint from)
        {
            byte[] body = new byte[packet.Length];
            byte[] name = new byte[64];
            uint bodyLength = 0, nameLength = 0;
            int used = Convert.ToInt32(Pttpro.packet_decode_to(packet, (uint)packet.Length, body, (uint)body.Length, ref bodyLength, name, (uint)name.Length, ref nameLength, 0));
            string msgName = used > 0 ? Encoding.UTF8.GetString(name, 0, (int)nameLength).TrimEnd('\0') : "";
            if (msgName != QueryServer.Descriptor.FullName) return;
            Array.Resize(ref body, (int)bodyLength);
            QueryServer req = new QueryServer.Builder().MergeFrom(body).Build();
            IPAddress address = Address.Equals(IPAddress.Any) ? IPAddress.Loopback : Address;
            ptt.Server server = ptt.Server.CreateBuilder().SetIp((uint)IPAddress.HostToNetworkOrder((int)IpNumber(address)))
                .SetPort((ushort)IPAddress.HostToNetworkOrder((short)TcpPort)).Build();
            byte[] reply = QueryServerAck.CreateBuilder().SetResult(0).AddServers(server).Build().ToByteArray();
            byte[] frame = new byte[reply.Length + 128];
            int size = Convert.ToInt32(Pttpro.packet_encode(frame, (uint)frame.Length, QueryServerAck.Descriptor.FullName, reply, (uint)reply.Length, 1));
            if (size > 0) udp.SendTo(frame, size, SocketFlags.None, from);
            Log(string.Format("{0} {1} {2}", req.Account, msgName, address + ":" + TcpPort));
        }

        /// <summary>RTP from a client: learns its endpoint; relays voice of the mic holder to the others present.</summary>
        void OnVoice(byte[] packet, IPEndPoint from)
        {
            RtpHeader header = default(RtpHeader);
            byte[] payload = null;
            RtpCodec.decode(packet, 0, packet.Length, ref header, ref payload);
            Session s;
            if (!online.TryGetValue(header.ssrc, out s)) return;
            if (s.Voice == null || !s.Voice.Equals(from))
                Log(string.Format("{0} udp endpoint {1}", s.User.Account, from));
            s.Voice = from;
            GroupData g;
            if (header.pt == RtpHeader.ProtoPayloadType || !groups.TryGetValue(s.Group, out g) || g.MicHolder != s.User.Uid) return;
            foreach (Session x in Present(g.Gid).Where(x => x != s && x.Voice != null)) udp.SendTo(packet, x.Voice);
        }
    }
}
