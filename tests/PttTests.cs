/*
 * These tests round-trip the ptt wire formats. Frame wraps a protobuf body under its message name
 * with packet_encode. Decode unwraps the first frame in a buffer with packet_decode_to and returns
 * the bytes used, which is 0 while the frame is incomplete. The last test covers the RTP side:
 * RtpHeader's shared sequence and timestamp counters, and RtpCodec encode and decode at an offset.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;

namespace Tests
{
    public class PttTests
    {
        static byte[] Frame(string name, byte[] body)
        {
            // The 128 spare bytes leave room for the frame header and the name on top of the body;
            // a non-positive return fails the test.
            byte[] buf = new byte[body.Length + 128];
            int n = ptt.Pttpro.packet_encode(buf, (uint)buf.Length, name, body, (uint)body.Length, 1);
            Assert.True(n > 0);
            return buf.Take(n).ToArray();
        }

        // Decodes the frame at the start of src as DdtbllInstance does; returns the bytes consumed.
        static int Decode(byte[] src, int len, out string name, out byte[] body)
        {
            // The body can never be longer than the input, so an output buffer of len bytes always
            // has room; names longer than the 50-byte name buffer are not used here.
            byte[] package = new byte[len];
            byte[] nameBuf = new byte[50];
            uint bodyLen = 0, nameLen = 0;
            int ret = ptt.Pttpro.packet_decode_to(src, (uint)len, package, (uint)package.Length, ref bodyLen, nameBuf, (uint)nameBuf.Length, ref nameLen, 0);
            // The name comes back as bytes and is decoded with Encoding.Default, then trimmed to
            // nameLen.
            name = Encoding.Default.GetString(nameBuf, 0, (int)nameLen);
            body = package.Take((int)bodyLen).ToArray();
            return ret;
        }

        [Fact]
        public void RequestsFramedBackToBackDecodeToTheSameNamesAndFields()
        {
            ptt.rr.Login login = ptt.rr.Login.CreateBuilder().SetAccount("a").SetPassword("p").SetExpectPayload(103u)
                .AddAcceptPayloads(103).AddAcceptPayloads(101)
                .SetSystem(new ptt.SystemInfo.Builder().SetOs("win").SetContext("c").Build()).Build();
            ptt.rr.QueryMembers query = ptt.rr.QueryMembers.CreateBuilder().AddGids(1).AddGids(300).Build();
            // gids is [packed=true]: one length-delimited field 1 holding both varints.
            Assert.Equal(new byte[] { 0x0A, 0x03, 0x01, 0xAC, 0x02 }, query.ToByteArray());
            byte[] stream = Frame(login.DescriptorForType.FullName, login.ToByteArray())
                .Concat(Frame(query.DescriptorForType.FullName, query.ToByteArray())).ToArray();

            string name;
            byte[] body;
            // Decoding stops after the first frame, and used is that frame's length, which the
            // next step uses to find the start of the second frame.
            int used = Decode(stream, stream.Length, out name, out body);
            Assert.Equal(ptt.rr.Login.Descriptor.FullName, name);
            ptt.rr.Login loginBack = new ptt.rr.Login.Builder().MergeFrom(body).Build();
            Assert.Equal("a", loginBack.Account);
            Assert.Equal("p", loginBack.Password);
            Assert.Equal(103u, loginBack.ExpectPayload);
            Assert.Equal(new uint[] { 103, 101 }, loginBack.AcceptPayloadsList);
            Assert.Equal("win", loginBack.System.Os);
            Assert.Equal("c", loginBack.System.Context);
            // Card was never set, so HasCard stays false after the round trip.
            Assert.False(loginBack.HasCard);

            byte[] rest = stream.Skip(used).ToArray();
            // The rest of the stream is exactly the second frame, so decoding it uses every
            // remaining byte.
            Assert.Equal(rest.Length, Decode(rest, rest.Length, out name, out body));
            Assert.Equal("ptt.rr.QueryMembers", name);
            ptt.rr.QueryMembers queryBack = new ptt.rr.QueryMembers.Builder().MergeFrom(body).Build();
            Assert.Equal(new uint[] { 1, 300 }, queryBack.GidsList);
            // Detail was never set, so it reads back as its default, USER_INFO.
            Assert.Equal(ptt.rr.QueryMembers.Types.DetailLevel.USER_INFO, queryBack.Detail);
        }

        [Fact]
        public void SplitFrameDecodesOnlyWhenCompleteAndLeavesTheRest()
        {
            ptt.push.MemberGetMic push = ptt.push.MemberGetMic.CreateBuilder().SetGid(7).SetUid(9).Build();
            byte[] frame = Frame(push.DescriptorForType.FullName, push.ToByteArray());
            // The stream is one whole frame followed by the first three bytes of a second copy, as
            // a socket read might split it.
            byte[] stream = frame.Concat(frame.Take(3)).ToArray();
            string name;
            byte[] body;

            // With 3 bytes, or one byte short of the frame, nothing is decoded and 0 is returned;
            // the full length decodes the first frame and leaves the three trailing bytes alone.
            Assert.Equal(0, Decode(stream, 3, out name, out body));
            Assert.Equal(0, Decode(stream, frame.Length - 1, out name, out body));
            Assert.Equal(frame.Length, Decode(stream, stream.Length, out name, out body));
            Assert.Equal(ptt.push.MemberGetMic.Descriptor.FullName, name);
            ptt.push.MemberGetMic back = new ptt.push.MemberGetMic.Builder().MergeFrom(body).Build();
            Assert.Equal(7u, back.Gid);
            Assert.Equal(9u, back.Uid);
            // Those three trailing bytes on their own are still incomplete and return 0.
            Assert.Equal(0, Decode(stream.Skip(frame.Length).ToArray(), 3, out name, out body));
        }

        [Fact]
        public void RtpPacketEncodesAndDecodesToTheSameHeaderAndPayload()
        {
            // The counters are static and shared across calls, so Reset makes the sequence numbers
            // here start from a known point.
            ptt.RtpHeader.Reset();
            ptt.RtpHeader first = ptt.RtpHeader.NextAudioRtpHeader(42, 103, 1600);
            ptt.RtpHeader second = ptt.RtpHeader.NextAudioRtpHeader(42, 103, 1600);
            Assert.Equal(1, second.seq - first.seq);
            Assert.Equal(1600u, second.ts - first.ts);

            // The length argument is 3, so only the first three payload bytes are sent. A first
            // byte of 0x80 is RTP version 2 with no padding, extension or CSRCs.
            byte[] packet = ptt.RtpCodec.encode(second, new byte[] { 1, 2, 3, 4 }, 3);
            Assert.Equal(0x80, packet[0]);
            // The extra leading byte checks that decode starts reading at the given offset, 1, and
            // reads the given length.
            byte[] received = new byte[] { 0xFF }.Concat(packet).ToArray();
            ptt.RtpHeader header = default(ptt.RtpHeader);
            byte[] payload = null;
            ptt.RtpCodec.decode(received, 1, packet.Length, ref header, ref payload);
            Assert.Equal(103, header.pt);
            Assert.Equal(second.seq, header.seq);
            Assert.Equal(second.ts, header.ts);
            Assert.Equal(42u, header.ssrc);
            Assert.Equal(new byte[] { 1, 2, 3 }, payload);

            ptt.RtpHeader proto = ptt.RtpHeader.NextProtoRtpHeader(42);
            Assert.Equal(ptt.RtpHeader.ProtoPayloadType, proto.pt);
            // Proto headers draw from the same sequence counter as audio ones, so this header
            // takes the next number after the second audio header.
            Assert.Equal(second.seq + 1, proto.seq);
            ptt.RtpHeader.Reset();
            Assert.Equal(0, ptt.RtpHeader.NextAudioRtpHeader(42, 101, 160).seq);
        }
    }
}
