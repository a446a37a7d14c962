/*
 * The connection messages (ptt.net): heartbeat, ping and pong, in the generated form of the other
 * ptt files. The descriptor below is protoc's FileDescriptorProto of net.proto beside this file.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace ptt.net {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Net {
    #region Static variables
    /// <summary>
    /// Filled once by the assigner in the static constructor below; each message's Descriptor and
    /// InternalFieldAccessors properties read these fields, and C# runs Net's static constructor
    /// before any static field of Net is first used, so they are set by the time a message asks for
    /// them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_net_HeartBeat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.net.HeartBeat, global::ptt.net.HeartBeat.Builder> internal__static_ptt_net_HeartBeat__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_net_Ping__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.net.Ping, global::ptt.net.Ping.Builder> internal__static_ptt_net_Ping__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_net_Pong__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.net.Pong, global::ptt.net.Pong.Builder> internal__static_ptt_net_Pong__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the FileDescriptor the assigner stored; the assigner reads this property right after
    /// storing the root, so inside the delegate that assignment must stay first.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static Net() {
      // The Base64 pieces are joined into one string before decoding, so where the literals break
      // carries no meaning; the decoded bytes are the serialized descriptor the library parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgluZXQucHJvdG8SB3B0dC5uZXQiCwoJSGVhcnRCZWF0IgYKBFBpbmciBgoE",
            "UG9uZw=="));
      // Called by the library with the parsed file descriptor; it stores the root and then takes
      // each message's descriptor and accessor table from it.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes keeps the order in which the descriptor declares its messages, so indexes
        // 0, 1 and 2 must stay paired with HeartBeat, Ping and Pong.
        internal__static_ptt_net_HeartBeat__Descriptor = Descriptor.MessageTypes[0];
        // The empty name array matches a message with no fields; the same holds for the Ping and
        // Pong tables below.
        internal__static_ptt_net_HeartBeat__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.net.HeartBeat, global::ptt.net.HeartBeat.Builder>(internal__static_ptt_net_HeartBeat__Descriptor,
                new string[] { });
        internal__static_ptt_net_Ping__Descriptor = Descriptor.MessageTypes[1];
        internal__static_ptt_net_Ping__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.net.Ping, global::ptt.net.Ping.Builder>(internal__static_ptt_net_Ping__Descriptor,
                new string[] { });
        internal__static_ptt_net_Pong__Descriptor = Descriptor.MessageTypes[2];
        internal__static_ptt_net_Pong__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.net.Pong, global::ptt.net.Pong.Builder>(internal__static_ptt_net_Pong__Descriptor,
                new string[] { });
        // Returning null gives the library no extension registry.
        return null;
      };
      // The dependency array is empty: this file is built on its own, unlike Push, which passes
      // Datastruct's descriptor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class HeartBeat : pb::GeneratedMessage<HeartBeat, HeartBeat.Builder> {
    /// <summary>
    /// The first read of this property runs Net's static constructor, which sets the field it
    /// returns.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.net.Net.internal__static_ptt_net_HeartBeat__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<HeartBeat, HeartBeat.Builder> InternalFieldAccessors { get { return global::ptt.net.Net.internal__static_ptt_net_HeartBeat__FieldAccessorTable; } }
    /// <summary>
    /// With no fields, a built HeartBeat, Ping or Pong serializes to zero bytes, so what it means
    /// rests on its message type alone.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<HeartBeat, Builder> {
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Ping : pb::GeneratedMessage<Ping, Ping.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.net.Net.internal__static_ptt_net_Ping__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Ping, Ping.Builder> InternalFieldAccessors { get { return global::ptt.net.Net.internal__static_ptt_net_Ping__FieldAccessorTable; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Ping, Builder> {
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Pong : pb::GeneratedMessage<Pong, Pong.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.net.Net.internal__static_ptt_net_Pong__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Pong, Pong.Builder> InternalFieldAccessors { get { return global::ptt.net.Net.internal__static_ptt_net_Pong__FieldAccessorTable; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Pong, Builder> {
    }
  }
  #endregion
}

#endregion Designer generated code
