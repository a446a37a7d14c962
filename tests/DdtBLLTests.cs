/*
 * Tests the data layer (IDdtbll) end to end against a DispatchServer run in-process on loopback.
 * DdtBLLFixture starts the server, points Constants at it, connects and logs in once, and xUnit
 * shares that one connection with every test in DdtBLLTests, so a test must leave state such as
 * the admin password as it found it. Events.Next turns an event into a blocking wait: it
 * subscribes, runs the action that should cause the event, and returns the first matching
 * arguments. RawClient acts as a second console that speaks Pttpro frames over TCP and RTP over
 * UDP, so server pushes and relayed voice can be caused and checked from the other side.
 * EnterGroup and SecondClientInGroup must run before the mic and voice checks, because those need
 * both parties in group 101.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DdtBLL;
using DdtBLL.BLL;
using DdtBLL.Common;
using Entity;
using Google.ProtocolBuffers;
using NAudio.Wave;
using ptt;
using ptt.push;
using ptt.rr;
using PttServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dispatch-server stand-in on free ports of 127.0.0.1, and the data layer connected to it
    /// through Constants and logged in as admin (uid 1001, default group 101).
    /// </summary>
    public class DdtBLLFixture : IDisposable
    {
        /// <summary>
        /// The server is given the data.json in the test output folder, which holds the accounts,
        /// groups and departments the assertions below expect.
        /// </summary>
        public readonly DispatchServer Server = new DispatchServer(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
        public readonly IDdtbll Ddtbll = DdtbllInstance.GetInstance();
        /// <summary>
        /// Holds the return of a Login made before any Connect. The first test asserts it is false.
        /// </summary>
        public readonly bool LoginSentBeforeConnect;
        public readonly ServerResponseEventArgs Login;

        public DdtBLLFixture()
        {
            // The zeros ask for free ports. The tests read them back through TcpPort and UdpPort.
            Server.Start("127.0.0.1", 0, 0);
            // The data layer connects through these Constants, so they have to be set before
            // Connect.
            Constants.SERVER_IP = "127.0.0.1";
            Constants.TCP_SERVER_PORT = Server.TcpPort;
            LoginSentBeforeConnect = Ddtbll.Login("admin", "admin123");
            // Connect runs inside Events.Next so the OnConnected handler is already attached when
            // the event fires. The wait lasts up to 10 s.
            Events.Next<EventArgs>(h => Ddtbll.OnConnected += h, h => Ddtbll.OnConnected -= h, () => Ddtbll.Connect());
            // This is the real login over the open connection. Its reply is kept for the first
            // test to inspect.
            Login = Events.Next<ServerResponseEventArgs>(h => Ddtbll.OnLogin += h, h => Ddtbll.OnLogin -= h, () => Ddtbll.Login("admin", "admin123"));
        }

        public void Dispose()
        {
            // The client side is closed before the server stops.
            Ddtbll.CloseIntPtr();
            Ddtbll.ConnectClose();
            Server.Stop();
        }
    }

    /// <summary>
    /// Helpers that wait on asynchronous events from the test thread, failing the test after 10 s.
    /// </summary>
    static class Events
    {
        /// <summary>Subscribes, runs start and returns the next event's arguments (10 s at most).</summary>
        public static T Next<T>(Action<EventHandler<T>> add, Action<EventHandler<T>> remove, Action start, Func<T, bool> match = null)
        {
            // The collection carries the arguments from whatever thread raises the event to the
            // test thread waiting in TryTake.
            BlockingCollection<T> seen = new BlockingCollection<T>();
            // Events the match rejects are dropped. This way a reply to some other request raised
            // meanwhile cannot end the wait.
            EventHandler<T> handler = (s, e) => { if (match == null || match(e)) seen.Add(e); };
            // The handler is subscribed before start runs, so an event raised during start, or
            // right after it, is not missed.
            add(handler);
            try
            {
                start();
                T args;
                // On timeout the assertion fails with the type name, for example "no
                // ServerResponseEventArgs".
                Assert.True(seen.TryTake(out args, 10000), "no " + typeof(T).Name);
                return args;
            }
            finally
            {
                // The handler is removed even when the wait fails, so handlers do not pile up on
                // the shared instance from test to test.
                remove(handler);
            }
        }

        /// <summary>
        /// Checks the condition every 50 ms. The test fails with the given message once 10 s have
        /// passed without it becoming true.
        /// </summary>
        public static void Until(Func<bool> condition, string what)
        {
            System.DateTime end = System.DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(System.DateTime.Now < end, what);
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>A second console reduced to its wire: Pttpro frames over TCP and RTP over UDP.</summary>
    class RawClient : IDisposable
    {
        readonly TcpClient tcp = new TcpClient();
        /// <summary>
        /// Filled by the Read thread with the name and body of each decoded frame, and emptied by
        /// Next.
        /// </summary>
        readonly BlockingCollection<KeyValuePair<string, byte[]>> frames = new BlockingCollection<KeyValuePair<string, byte[]>>();
        /// <summary>
        /// The server's UDP relay port on loopback. Every SendRtp packet goes there.
        /// </summary>
        readonly IPEndPoint relay;
        /// <summary>
        /// Bound to a free loopback port. The voice test reads the relayed RTP from this socket.
        /// </summary>
        public readonly UdpClient Udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        public readonly uint Uid;

        public RawClient(DispatchServer server, string account, string password, uint uid)
        {
            Uid = uid;
            relay = new IPEndPoint(IPAddress.Loopback, server.UdpPort);
            // A 10 s receive timeout makes Udp.Receive fail instead of hanging when nothing is
            // relayed.
            Udp.Client.ReceiveTimeout = 10000;
            tcp.Connect("127.0.0.1", server.TcpPort);
            // The reader is started before Login is sent, so the LoginAck is caught. As a
            // background thread it does not keep the process alive.
            new Thread(Read) { IsBackground = true }.Start();
            Send(ptt.rr.Login.CreateBuilder().SetAccount(account).SetPassword(password).Build());
            // The constructor returns only after a LoginAck with Result 0.
            Assert.Equal(0, new LoginAck.Builder().MergeFrom(Next(LoginAck.Descriptor.FullName)).Build().Result);
        }

        public void Send<TMessage, TBuilder>(GeneratedMessage<TMessage, TBuilder> msg)
            where TMessage : GeneratedMessage<TMessage, TBuilder>, new() where TBuilder : GeneratedBuilder<TMessage, TBuilder>
        {
            byte[] body = msg.ToByteArray();
            // The frame buffer gets 128 bytes more than the body for the frame's own fields. Only
            // the n bytes packet_encode reports are written to the stream.
            byte[] frame = new byte[body.Length + 128];
            int n = Pttpro.packet_encode(frame, (uint)frame.Length, msg.DescriptorForType.FullName, body, (uint)body.Length, 1);
            tcp.GetStream().Write(frame, 0, n);
        }

        /// <summary>The body of the next frame of that name; frames of other names are passed over.</summary>
        public byte[] Next(string name)
        {
            // Each frame of another name is taken and thrown away, so later Next calls can no
            // longer see it. Every take waits up to 10 s.
            KeyValuePair<string, byte[]> frame;
            do
                Assert.True(frames.TryTake(out frame, 10000), "no " + name);
            while (frame.Key != name);
            return frame.Value;
        }

        void Read()
        {
            // Bytes accumulate across reads, because one read can end in the middle of a frame or
            // hold several frames.
            byte[] buffer = new byte[0];
            byte[] chunk = new byte[8192];
            int n;
            try
            {
                while ((n = tcp.GetStream().Read(chunk, 0, chunk.Length)) > 0)
                {
                    buffer = buffer.Concat(chunk.Take(n)).ToArray();
                    // The body array is sized to the whole buffer so any frame's body fits. Names
                    // may be up to 64 bytes.
                    byte[] body = new byte[buffer.Length], name = new byte[64];
                    uint bodyLength = 0, nameLength = 0;
                    int used;
                    // packet_decode_to returns the number of bytes one whole frame used. The loop
                    // keeps decoding while that count is positive, and leaves any partial frame in
                    // the buffer for the next read.
                    while ((used = Pttpro.packet_decode_to(buffer, (uint)buffer.Length, body, (uint)body.Length, ref bodyLength, name, (uint)name.Length, ref nameLength, 0)) > 0)
                    {
                        frames.Add(new KeyValuePair<string, byte[]>(System.Text.Encoding.UTF8.GetString(name, 0, (int)nameLength), body.Take((int)bodyLength).ToArray()));
                        // The used bytes are dropped so the next decode starts at the following
                        // frame.
                        buffer = buffer.Skip(used).ToArray();
                    }
                }
            }
            catch (Exception) { }
        }

        public void SendRtp(byte pt, byte[] payload)
        {
            // The proto payload type gets the proto header. Any other payload type gets an audio
            // header carrying pt, with the client's Uid as the source in both cases.
            byte[] packet = pt == RtpHeader.ProtoPayloadType ? RtpCodec.encode(RtpHeader.NextProtoRtpHeader(Uid), payload)
                : RtpCodec.encode(RtpHeader.NextAudioRtpHeader(Uid, pt, 1600), payload);
            Udp.Send(packet, packet.Length, relay);
        }

        public void Dispose()
        {
            tcp.Close();
            Udp.Close();
        }
    }

    /// <summary>
    /// In xUnit, tests in one collection do not run in parallel. The class fixture is built once
    /// and shared by all tests here, so each test sees the state earlier tests left behind.
    /// </summary>
    [Collection("Dispatch server")]
    public class DdtBLLTests : IClassFixture<DdtBLLFixture>
    {
        const uint Group = 101;
        readonly DdtBLLFixture fixture;
        readonly IDdtbll ddtbll;

        public DdtBLLTests(DdtBLLFixture fixture)
        {
            this.fixture = fixture;
            ddtbll = fixture.Ddtbll;
        }

        /// <summary>
        /// Fails at once if the request method returns false. Otherwise it waits for the reply
        /// event.
        /// </summary>
        ServerResponseEventArgs Reply(Action<EventHandler<ServerResponseEventArgs>> add, Action<EventHandler<ServerResponseEventArgs>> remove, Func<bool> request)
        {
            return Events.Next(add, remove, () => Assert.True(request()));
        }

        /// <summary>
        /// A push is caused by something other than the data layer, so the cause is a plain Action
        /// with no return check.
        /// </summary>
        ServerPushEventArgs Push(Action<EventHandler<ServerPushEventArgs>> add, Action<EventHandler<ServerPushEventArgs>> remove, Action cause)
        {
            return Events.Next(add, remove, cause);
        }

        void EnterGroup()
        {
            // Beyond the result, entering the group must also set Constants.UPD_SERVER_IP and
            // UPDBasePort to the server's UDP relay, which the voice path uses.
            ServerResponseEventArgs entered = Reply(h => ddtbll.OnEnterGroup += h, h => ddtbll.OnEnterGroup -= h, () => ddtbll.EnterGroup(Group));
            Assert.Equal(Constants.RES_SUCCESSFUL, entered.Parms["result"]);
            Assert.Equal("127.0.0.1", Constants.UPD_SERVER_IP);
            Assert.Equal(fixture.Server.UdpPort, Constants.UPDBasePort);
        }

        RawClient SecondClientInGroup()
        {
            // Logs in as user 1002 and joins Group, asserting the JoinGroupAck Result is 0. The
            // caller disposes the client.
            RawClient other = new RawClient(fixture.Server, "zhangwei", "zw1002", 1002);
            other.Send(JoinGroup.CreateBuilder().SetGid(Group).Build());
            Assert.Equal(0, new JoinGroupAck.Builder().MergeFrom(other.Next(JoinGroupAck.Descriptor.FullName)).Build().Result);
            return other;
        }

        [Fact]
        public void LoginSucceedsAfterConnectAndAWrongPasswordGivesTheServersWhat()
        {
            Assert.False(fixture.LoginSentBeforeConnect);
            Assert.Equal(Constants.RES_SUCCESSFUL, fixture.Login.Parms["result"]);
            Assert.Equal(1001u, ((MsgUser)fixture.Login.Parms["self"]).uid);
            Assert.Equal(101u, ((MsgConfigure)fixture.Login.Parms["conf"]).default_group);
            // The static userId is taken from the login reply.
            Assert.Equal(1001u, DdtbllInstance.userId);

            // A wrong password still raises OnLogin. The result is failed, and the server's
            // message is passed through unchanged as "what".
            ServerResponseEventArgs refused = Reply(h => ddtbll.OnLogin += h, h => ddtbll.OnLogin -= h, () => ddtbll.Login("admin", "wrong"));
            Assert.Equal(Constants.RES_FAILED, refused.Parms["result"]);
            Assert.Equal("账号或密码错误", refused.Parms["what"]);
        }

        [Fact]
        public void ChangePasswordSendsTheMd5OfBothPasswords()
        {
            // The new password comes first, then the old one. The reply's password must equal
            // MD5.md5 of the new one in 32-character form, written as 32 uppercase hex digits.
            ServerResponseEventArgs changed = Reply(h => ddtbll.OnChangePassword += h, h => ddtbll.OnChangePassword -= h, () => ddtbll.ChangePassword("new-secret", "admin123"));
            Assert.Equal(Constants.RES_SUCCESSFUL, changed.Parms["result"]);
            Assert.Equal(MD5.md5("new-secret", 32), changed.Parms["password"]);
            Assert.Matches("^[0-9A-F]{32}$", (string)changed.Parms["password"]);

            // Changing back restores admin123 for the shared login. After that, a wrong old
            // password must be refused.
            ServerResponseEventArgs back = Reply(h => ddtbll.OnChangePassword += h, h => ddtbll.OnChangePassword -= h, () => ddtbll.ChangePassword("admin123", "new-secret"));
            Assert.Equal(Constants.RES_SUCCESSFUL, back.Parms["result"]);
            ServerResponseEventArgs wrongOld = Reply(h => ddtbll.OnChangePassword += h, h => ddtbll.OnChangePassword -= h, () => ddtbll.ChangePassword("x", "new-secret"));
            Assert.Equal(Constants.RES_FAILED, wrongOld.Parms["result"]);
        }

        [Fact]
        public void QueryRepliesArriveAsTheirEventsWithParms()
        {
            // The reply's departments parm is a DepartmentEntity tree, with child departments
            // nested through SubDepartmentList and groups listed in ChatGroupList.
            ServerResponseEventArgs tree = Reply(h => ddtbll.OnGetDepartments += h, h => ddtbll.OnGetDepartments -= h, () => ddtbll.GetDepartments(1));
            DepartmentEntity root = (DepartmentEntity)tree.Parms["departments"];
            Assert.Equal(new[] { 101u }, root.ChatGroupList.Select(g => g.gid));
            Assert.Equal(new[] { 2u, 3u }, root.SubDepartmentList.Select(d => d.Did));
            DepartmentEntity squad = root.SubDepartmentList[0].SubDepartmentList.Single();
            Assert.Equal("一中队", squad.Name);
            Assert.Empty(squad.SubDepartmentList);

            ServerResponseEventArgs groups = Reply(h => ddtbll.OnGetGroups += h, h => ddtbll.OnGetGroups -= h, () => ddtbll.GetGroups());
            List<MsgGroup> list = (List<MsgGroup>)groups.Parms["groups"];
            Assert.Contains(list, g => g.gid == 202 && g.name == "应急小组" && g.type == (byte)MsgGroup.GroupType.STATIC);

            // Only a reply whose members lists all belong to gid 202 ends the wait. Any other
            // QueryMembers reply raised meanwhile is skipped.
            ServerResponseEventArgs members = Events.Next<ServerResponseEventArgs>(h => ddtbll.OnQueryMembers += h, h => ddtbll.OnQueryMembers -= h, () => ddtbll.QueryMembers(202),
                e => ((List<MsgGroupMembers>)e.Parms["membersList"]).All(m => m.gid == 202));
            MsgGroupMembers group = ((List<MsgGroupMembers>)members.Parms["membersList"]).Single();
            // The uids are sorted, so the order the server lists members in does not matter.
            Assert.Equal(new[] { 1001u, 1003u, 1005u, 1006u }, group.members.Select(u => u.uid).OrderBy(u => u));
        }

        [Fact]
        public void GroupIsCreatedAndDeleted()
        {
            ServerResponseEventArgs created = Reply(h => ddtbll.OnCreateGroup += h, h => ddtbll.OnCreateGroup -= h, () => ddtbll.CreateGroup("夜巡组"));
            // The gid is assigned by the server and read from the reply. The delete request then
            // uses it.
            MsgGroup group = (MsgGroup)created.Parms["group"];
            Assert.Equal("夜巡组", group.name);

            ServerResponseEventArgs deleted = Reply(h => ddtbll.OnDeleteGroup += h, h => ddtbll.OnDeleteGroup -= h, () => ddtbll.DeleteGroup(group.gid));
            Assert.Equal(Constants.RES_SUCCESSFUL, deleted.Parms["result"]);
            // The delete reply must name exactly the one deleted gid.
            Assert.Equal(new List<uint> { group.gid }, (List<uint>)deleted.Parms["deleted_gids"]);
        }

        [Fact]
        public void MicOfASecondClientInTheGroupArrivesAsGotMicAndLostMic()
        {
            // The data layer enters the group before the second client joins, so user 1002's mic
            // requests reach it as pushes.
            EnterGroup();
            using (RawClient other = SecondClientInGroup())
            {
                // The push is caused by the other client's raw RequestMic frame, and must carry
                // that client's uid.
                ServerPushEventArgs got = Push(h => ddtbll.PushMemberGotMic += h, h => ddtbll.PushMemberGotMic -= h, () => other.Send(RequestMic.CreateBuilder().SetGid(Group).Build()));
                Assert.Equal(Group, got.Parms["gid"]);
                Assert.Equal(1002u, got.Parms["uid"]);

                ServerPushEventArgs lost = Push(h => ddtbll.PushMemberLostMic += h, h => ddtbll.PushMemberLostMic -= h, () => other.Send(ReleaseMic.CreateBuilder().SetGid(Group).Build()));
                Assert.Equal(1002u, lost.Parms["uid"]);
            }
        }

        // Writes mic.wav, 0.2 s of a 400 Hz tone (16-bit PCM mono at 8 kHz), and returns its samples.
        internal static short[] ToneMic()
        {
            // Sample i is 6000·sin(i·π/10), so a period is 20 samples, which is 400 Hz at 8 kHz.
            // The 1600 samples last 0.2 s. For example, i = 5 gives the peak of 6000.
            short[] tone = Enumerable.Range(0, 1600).Select(i => (short)(6000 * Math.Sin(i * Math.PI / 10))).ToArray();
            using (var mic = new System.IO.BinaryWriter(System.IO.File.Create("mic.wav")))
            {
                mic.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size is 36 plus the 3200 data bytes.
                mic.Write(36 + 3200);
                mic.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
                mic.Write(new byte[] { 16, 0, 0, 0, 1, 0, 1, 0, 0x40, 0x1F, 0, 0, 0x80, 0x3E, 0, 0, 2, 0, 16, 0 });
                mic.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                // The data chunk holds 3200 bytes: 1600 samples of 2 bytes each.
                mic.Write(3200);
                foreach (short sample in tone)
                    mic.Write(sample);
            }
            return tone;
        }

        [Fact]
        public void VoiceIsSentRelayedAndDecodedBothWays()
        {
            EnterGroup();
            // Audio is set up and listening before the other client exists.
            ddtbll.NewAudio();
            ddtbll.Listen();
            AudioManager audio = AudioManager.GetInstance();
            using (RawClient other = SecondClientInGroup())
            {
                other.SendRtp(RtpHeader.ProtoPayloadType, new byte[1]);

                // Talk through the sound device, which records mic.wav from the current folder: a
                // 400 Hz tone, 20 samples a period, so every 20 ms block starts in phase. The first
                // 20 blocks are dropped, the next 10 make one EVRC packet, sent on the next tick of
                // the send timer. The press and the device's messages are on the UI thread, as in
                // the console (WaveIn needs its context), which releases the device after the talk.
                short[] tone = ToneMic();
                Ui.Run(() =>
                {
                    ddtbll.StartRecord(Group, Group);
                    ServerResponseEventArgs granted = Reply(h => ddtbll.OnRequestMic += h, h => ddtbll.OnRequestMic -= h, () => ddtbll.RequestMic(Group));
                    Assert.Equal(Constants.RES_SUCCESSFUL, granted.Parms["result"]);
                    ddtbll.SendTimerStart();
                    // Pumps UI messages until a relayed datagram is waiting on the other client's
                    // socket.
                    Ui.PumpUntil(() => other.Udp.Available > 0);
                    // Stopping the recording raises OnEndSendAudio. Waiting for it ensures the
                    // talk has been sent before the device is cleaned up.
                    Events.Next<AudioEventArgs>(h => audio.OnEndSendAudio += h, h => audio.OnEndSendAudio -= h, () => ddtbll.StopRecord());
                    audio.waveInCleanup();
                });
                IPEndPoint from = null;
                // The first relayed packet must be EVRC (pt 103) whose ssrc is the logged-in user
                // 1001.
                byte[] received = other.Udp.Receive(ref from);
                RtpHeader header = default(RtpHeader);
                byte[] payload = null;
                RtpCodec.decode(received, 0, received.Length, ref header, ref payload);
                Assert.Equal(103, header.pt);
                Assert.Equal(1001u, header.ssrc);
                short[] heard = new short[1600];
                // The decode must return 3200, and every sample must lie within ±200 of the tone,
                // whose amplitude is 6000. That shows the packet carried the tone itself.
                Assert.Equal(3200, Evrcc.evrcc.evrc_decoder_decode_from_packet(Evrcc.evrcc.evrc_decoder_init(), payload, (uint)payload.Length, heard, 1600));
                Assert.All(Enumerable.Range(0, 1600), i => Assert.InRange(heard[i] - tone[i], -200, 200));
                // The mic is released before the listening half, which needs the other client to
                // hold it.
                Reply(h => ddtbll.OnReleaseMic += h, h => ddtbll.OnReleaseMic -= h, () => ddtbll.ReleaseMic(Group, Group));

                // Listen: the other client's EVRC (pt 103) and AMR (pt 101), three seconds of each sent
                // in a second and a half, are decoded into the playback buffer, which the device then
                // plays out in real time. The member's talk is recorded.
                bool recordEnable = NetChat.RecordEnable;
                NetChat.RecordEnable = true;
                Push(h => ddtbll.PushMemberGotMic += h, h => ddtbll.PushMemberGotMic -= h, () => other.Send(RequestMic.CreateBuilder().SetGid(Group).Build()));
                // The private waveOut field is read through reflection. The wait lasts until the
                // device is actually playing.
                FieldInfo waveOut = typeof(AudioManager).GetField("waveOut", BindingFlags.NonPublic | BindingFlags.Instance);
                Events.Until(() => ((WaveOut)waveOut.GetValue(audio)).PlaybackState == PlaybackState.Playing, "playback not started");
                byte[] evrc = new byte[1600];
                // The whole 0.2 s tone is encoded into one EVRC packet of evrcLength bytes.
                int evrcLength = Evrcc.evrcc.evrc_encoder_encode_to_packet(Evrcc.evrcc.evrc_encoder_init(3, 3, 1), tone, 1600, evrc, 1600);
                byte[] amr = new byte[400];
                int amrLength = Amrcc.amrcc.EncoderAmrEncode(Amrcc.amrcc.EncoderAmrInit(0), Amrcc.Mode.MR122, tone, 1600, amr, 0);
                foreach (var packet in new[] { new { pt = (byte)103, data = evrc.Take(evrcLength).ToArray() }, new { pt = (byte)101, data = amr.Take(amrLength).ToArray() } })
                {
                    for (int i = 0; i < 15; i++)
                    {
                        other.SendRtp(packet.pt, packet.data);
                        Thread.Sleep(100);
                    }
                    // Reaching at least 1000 ms queued shows the packets were decoded faster than
                    // they play. Then falling below 200 ms shows the device played the queue out.
                    Events.Until(() => audio.waveOutPlayTime().TotalMilliseconds >= 1000, "pt " + packet.pt + " not decoded into playback");
                    Events.Until(() => audio.waveOutPlayTime().TotalMilliseconds < 200, "pt " + packet.pt + " not played");
                }
                // Then 60 EVRC packets of 50 ms at once, told apart by their first byte: every EVRC
                // packet is saved to the member's recording as received.
                NetChat netchat = ((DdtbllInstance)ddtbll).netchat1;
                string recording = netchat.fileStream.Name;
                // 400 samples at 8 kHz make each burst packet 50 ms long.
                int burstLength = Evrcc.evrcc.evrc_encoder_encode_to_packet(Evrcc.evrcc.evrc_encoder_init(3, 3, 1), tone, 400, evrc, 1600);
                for (int i = 0; i < 60; i++)
                {
                    // The first byte is overwritten with i so each of the 60 packets can be found
                    // in the recording.
                    evrc[0] = (byte)i;
                    other.SendRtp(103, evrc.Take(burstLength).ToArray());
                }
                Events.Until(() => audio.waveOutPlayTime().TotalMilliseconds >= 1000, "burst not decoded into playback");
                // Each saved packet takes 4 bytes plus its payload, and only EVRC packets count.
                // With evrcLength 100 and burstLength 30, for example, this gives 15·104 + 60·34 =
                // 3600.
                long expected = 15 * (4 + evrcLength) + 60 * (4 + burstLength);
                Events.Until(() => { lock (netchat) return netchat.fileStream.Position >= expected; }, "burst not saved");
                // The recording is read back only after the member's LostMic push has arrived.
                Push(h => ddtbll.PushMemberLostMic += h, h => ddtbll.PushMemberLostMic -= h, () => other.Send(ReleaseMic.CreateBuilder().SetGid(Group).Build()));
                NetChat.RecordEnable = recordEnable;
                byte[] saved = System.IO.File.ReadAllBytes(recording);
                Assert.Equal(expected, saved.Length);
                // Burst packet i starts after the 15 tone records at offset i·(4 + burstLength),
                // with its first payload byte 4 bytes in. Sorting lets the packets be saved in any
                // order, as long as each appears exactly once.
                Assert.Equal(Enumerable.Range(0, 60), Enumerable.Range(0, 60).Select(i => (int)saved[15 * (4 + evrcLength) + i * (4 + burstLength) + 4]).OrderBy(b => b));
            }
        }

        [Fact]
        public void BindSelfBindsTheLocalEndpointItIsGiven()
        {
            // As GetNetChatInterface leaves it: the local endpoint is the server's.
            NetChat chat = NetChat.GetNetChatInterface("127.0.0.1", 10001);
            string bound = null;
            // BindSelf is private and is invoked through reflection on its own thread. A hang then
            // fails the 5 s Join instead of stalling the test run.
            Thread bind = new Thread(() => bound = (string)typeof(NetChat).GetMethod("BindSelf", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(chat, new object[] { new IPEndPoint(IPAddress.Loopback, 0) })) { IsBackground = true };
            bind.Start();
            Assert.True(bind.Join(5000), "BindSelf did not return");
            // The string returned must carry the endpoint it was given: loopback and port 0.
            Assert.Equal("127.0.0.1 : 0", bound);
        }

        /// <summary>
        /// An empty subclass lets the test build its own instance alongside the fixture's shared
        /// one.
        /// </summary>
        class DdtbllProbe : DdtbllInstance { }

        [Fact]
        public void ANormalDisconnectIsReportedWithNoKickOutHandler()
        {
            // A bare TcpListener on a free port accepts the probe's connection.
            // Constants.TCP_SERVER_PORT points at it only until the finally block.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = Constants.TCP_SERVER_PORT;
            Constants.TCP_SERVER_PORT = ((IPEndPoint)server.LocalEndpoint).Port;
            DdtbllProbe probe = new DdtbllProbe();
            try
            {
                Events.Next<EventArgs>(h => probe.OnConnected += h, h => probe.OnConnected -= h, () => probe.Connect());
                // The listener accepts the connection and closes it at once. The probe must report
                // this as OnDisConnected.
                Events.Next<EventArgs>(h => probe.OnDisConnected += h, h => probe.OnDisConnected -= h, () => server.AcceptTcpClient().Close());
            }
            finally
            {
                Constants.TCP_SERVER_PORT = port;
                probe.ConnectClose();
                server.Stop();
                // The connected flag is shared: the fixture's connection is still up.
                typeof(DdtbllInstance).GetField("isConnected", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            }
        }

        [Fact]
        public void QueryServerRepliesArrivingTogetherAreEachRead()
        {
            // This socket receives the query and sends the replies back.
            using (UdpClient dns = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                dns.Client.ReceiveTimeout = 10000;
                QueryServerBLL query = new QueryServerBLL("127.0.0.1", ((IPEndPoint)dns.Client.LocalEndPoint).Port);
                BlockingCollection<int> ports = new BlockingCollection<int>();
                query.OnQueryServer += (s, e) => ports.Add((int)e.Parms["serverport"]);
                query.sendQuery("admin", "test");
                try
                {
                    IPEndPoint from = null;
                    dns.Receive(ref from);
                    // Fifty replies, for ports 10001 to 10050, are sent back to back, so several
                    // may be waiting when the client reads.
                    foreach (int port in Enumerable.Range(10001, 50))
                    {
                        // The port is written in network byte order. The event is expected to give
                        // it back in host order, for example 10001.
                        byte[] reply = QueryServerAck.CreateBuilder().SetResult(0).AddServers(ptt.Server.CreateBuilder().SetIp(0x0100007F)
                            .SetPort((ushort)IPAddress.HostToNetworkOrder((short)port)).Build()).Build().ToByteArray();
                        byte[] frame = new byte[reply.Length + 128];
                        dns.Send(frame, Pttpro.packet_encode(frame, (uint)frame.Length, QueryServerAck.Descriptor.FullName, reply, (uint)reply.Length, 1), from);
                    }
                    List<int> got = new List<int>();
                    int p1;
                    while (got.Count < 50 && ports.TryTake(out p1, 5000)) got.Add(p1);
                    Assert.Equal(Enumerable.Range(10001, 50), got.OrderBy(p => p));
                }
                finally
                {
                    // The query's timer and socket are shut down even when the test fails.
                    query.timer.Enabled = false;
                    query.CloseUDP();
                }
            }
        }

        [Fact]
        public void FuncTimeoutLogsTheActionsExceptionBeforeAndAfterTheTimeout()
        {
            // A fresh GUID marks this run's messages, so lines left in app.log by earlier runs
            // cannot satisfy the check.
            string log = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "app.log"), run = Guid.NewGuid().ToString();
            Func<string> logged = () =>
            {
                // FileShare.ReadWrite allows reading while the logger keeps the file open.
                // OpenOrCreate makes a missing log read as empty instead of throwing.
                using (var reader = new System.IO.StreamReader(new System.IO.FileStream(log, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite)))
                    return reader.ReadToEnd();
            };
            // The first action throws well within its 1000 ms timeout. The second throws 500 ms
            // in, after its 100 ms timeout has passed. Both messages must still reach the log.
            new FuncTimeout(i => { throw new InvalidOperationException("failed at once " + run); }, 1000);
            new FuncTimeout(i => { Thread.Sleep(500); throw new InvalidOperationException("failed after its timeout " + run); }, 100);
            Events.Until(() => logged().Contains("failed at once " + run) && logged().Contains("failed after its timeout " + run), "an action's exception was lost");
        }

        [Fact]
        public void APushedPingIsAnsweredWithPong()
        {
            BlockingCollection<string> handled = new BlockingCollection<string>();
            // Only the server's handled-message lines that name the Pong message are collected.
            Action<string> log = line => { if (line.Contains(ptt.net.Pong.Descriptor.FullName)) handled.Add(line); };
            fixture.Server.Handled += log;
            try
            {
                // The server pings user 1001. The data layer's answer must appear as a handled
                // Pong line that mentions the admin account.
                Assert.True(fixture.Server.Ping(1001));
                string line;
                Assert.True(handled.TryTake(out line, 10000), "no Pong");
                Assert.Contains("admin", line);
            }
            finally
            {
                // The Handled subscription is removed even on failure, since the server is shared
                // with the other tests.
                fixture.Server.Handled -= log;
            }
        }
    }
}
