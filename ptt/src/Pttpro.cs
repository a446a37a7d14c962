/*
 * The frame codec of the console's connection to the dispatch server, shared by the server
 * stand-in. A frame is a 4-byte big-endian length and then that many bytes of a
 * ptt.server.PttMessage, which carries the message's full name (msg_name) and its bytes (msg).
 * The length lets a frame be found in a TCP stream and ends it inside a zero-padded datagram.
 */
using System;
using System.Text;

namespace ptt {
  public static class Pttpro {
    /// <summary>
    /// Writes one frame of the name and the first msgLen bytes of msg at the start of buf and
    /// returns its length, or -1 when it does not fit in bufLen bytes.
    /// </summary>
    public static int packet_encode(byte[] buf, uint bufLen, string name, byte[] msg, uint msgLen, int flag) {
      byte[] body = new byte[msgLen];
      Array.Copy(msg, body, body.Length);
      byte[] packet = server.PttMessage.CreateBuilder().SetMsgName(name)
          .SetMsg(Google.ProtocolBuffers.ByteString.CopyFrom(body)).Build().ToByteArray();
      if (packet.Length + 4 > bufLen)
        return -1;
      for (int i = 0; i < 4; i++)
        buf[i] = (byte)(packet.Length >> (24 - 8 * i));
      Array.Copy(packet, 0, buf, 4, packet.Length);
      return packet.Length + 4;
    }

    /// <summary>
    /// Reads the frame at the start of the first srcLen bytes of src: copies its message bytes into
    /// msg and its name into name (as far as msgCap and nameCap allow), sets msgLen and nameLen to
    /// their whole lengths and returns the bytes the frame takes; 0 while the frame is incomplete.
    /// </summary>
    public static int packet_decode_to(byte[] src, uint srcLen, byte[] msg, uint msgCap, ref uint msgLen,
        byte[] name, uint nameCap, ref uint nameLen, int flag) {
      if (srcLen < 4)
        return 0;
      uint length = (uint)(src[0] << 24 | src[1] << 16 | src[2] << 8 | src[3]);
      if (srcLen - 4 < length)
        return 0;
      byte[] packet = new byte[length];
      Array.Copy(src, 4, packet, 0, packet.Length);
      server.PttMessage message = new server.PttMessage.Builder().MergeFrom(packet).Build();
      byte[] body = message.Msg.ToByteArray();
      byte[] nameBytes = Encoding.UTF8.GetBytes(message.MsgName);
      msgLen = (uint)body.Length;
      nameLen = (uint)nameBytes.Length;
      Array.Copy(body, msg, Math.Min(msgLen, msgCap));
      Array.Copy(nameBytes, name, Math.Min(nameLen, nameCap));
      return (int)length + 4;
    }
  }
}
