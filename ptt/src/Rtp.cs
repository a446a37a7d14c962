/*
 * RTP (RFC 3550) for the voice path: the 12-byte fixed header, version 2 without padding,
 * extension or contributing sources, with the user id as SSRC. Audio headers number the packets
 * of a talk turn and step the timestamp by the samples each one carries; a control packet (the
 * UDP heartbeat, a Pttpro frame) takes the next number under payload type ProtoPayloadType.
 */
using System;

namespace ptt {
  public struct RtpHeader {
    /// <summary>The payload type of control packets, beside 101 (AMR) and 103 (EVRC) for voice.</summary>
    public const byte ProtoPayloadType = 127;

    public byte pt;
    public ushort seq;
    public uint ts;
    public uint ssrc;

    private static ushort sequence;
    private static uint timestamp;

    /// <summary>Starts a talk turn: the next header is number 0 at timestamp 0.</summary>
    public static void Reset() {
      sequence = 0;
      timestamp = 0;
    }

    public static RtpHeader NextAudioRtpHeader(uint uid, byte pt, int samples) {
      RtpHeader header = Next(uid, pt);
      timestamp += (uint)samples;
      return header;
    }

    public static RtpHeader NextProtoRtpHeader(uint uid) {
      return Next(uid, ProtoPayloadType);
    }

    private static RtpHeader Next(uint uid, byte pt) {
      return new RtpHeader { pt = pt, seq = sequence++, ts = timestamp, ssrc = uid };
    }
  }

  public static class RtpCodec {
    public static byte[] encode(RtpHeader header, byte[] data) {
      return encode(header, data, data.Length);
    }

    /// <summary>Returns the header followed by the first len bytes of data.</summary>
    public static byte[] encode(RtpHeader header, byte[] data, int len) {
      byte[] packet = new byte[12 + len];
      packet[0] = 0x80;
      packet[1] = (byte)(header.pt & 0x7F);
      Put(packet, 2, header.seq, 2);
      Put(packet, 4, header.ts, 4);
      Put(packet, 8, header.ssrc, 4);
      Array.Copy(data, 0, packet, 12, len);
      return packet;
    }

    /// <summary>Reads the packet of len bytes at offset into header and payload; false when it is shorter than a header.</summary>
    public static bool decode(byte[] data, int offset, int len, ref RtpHeader header, ref byte[] payload) {
      if (len < 12)
        return false;
      header.pt = (byte)(data[offset + 1] & 0x7F);
      header.seq = (ushort)Get(data, offset + 2, 2);
      header.ts = Get(data, offset + 4, 4);
      header.ssrc = Get(data, offset + 8, 4);
      payload = new byte[len - 12];
      Array.Copy(data, offset + 12, payload, 0, payload.Length);
      return true;
    }

    private static void Put(byte[] packet, int at, uint value, int size) {
      for (int i = 0; i < size; i++)
        packet[at + i] = (byte)(value >> (8 * (size - 1 - i)));
    }

    private static uint Get(byte[] packet, int at, int size) {
      uint value = 0;
      for (int i = 0; i < size; i++)
        value = value << 8 | packet[at + i];
      return value;
    }
  }
}
