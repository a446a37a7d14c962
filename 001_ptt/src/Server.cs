/*
 * Builds the protocol buffers file descriptor for the server's message set once per process. It
 * exposes that descriptor along with a descriptor and a field accessor table for each message. The
 * static constructor decodes an embedded base64 serialized descriptor and passes it, with the
 * dependency file's descriptor, to the library. The library then calls an assigner delegate, which
 * stores the root and fills every static pair below in message order. Message classes elsewhere in
 * the assembly read those internal fields for field access, so none of them can work until this
 * type's initializer has run.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace ptt {
namespace server {
  
  /// <summary>
  /// The attribute makes the debugger step over these members, and the class is static, so
  /// everything it holds is shared, process-wide state.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Server {
    #region Descriptor
    /// <summary>
    /// Left empty because no extensions are declared for these messages; callers can still call it
    /// for every file in the same way, and the registry comes back unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each message has two fields here: a descriptor and an accessor table. Both are internal and
    /// static, stay null until the assigner delegate in the static constructor sets them, and are
    /// only read after that.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_PttMessage__Descriptor;
    /// <summary>
    /// An accessor table binds a message type and its builder to the descriptor's fields by
    /// property name, so the library can get and set fields generically without the caller naming
    /// the concrete type.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.PttMessage, global::ptt.server.PttMessage.Builder> internal__static_ptt_server_PttMessage__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_RtpPacket__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.RtpPacket, global::ptt.server.RtpPacket.Builder> internal__static_ptt_server_RtpPacket__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_ConnectionBroken__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.ConnectionBroken, global::ptt.server.ConnectionBroken.Builder> internal__static_ptt_server_ConnectionBroken__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_RemovedGroups__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.RemovedGroups, global::ptt.server.RemovedGroups.Builder> internal__static_ptt_server_RemovedGroups__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserOnline__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserOnline, global::ptt.server.UserOnline.Builder> internal__static_ptt_server_UserOnline__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserOffline__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserOffline, global::ptt.server.UserOffline.Builder> internal__static_ptt_server_UserOffline__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserJoinGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserJoinGroup, global::ptt.server.UserJoinGroup.Builder> internal__static_ptt_server_UserJoinGroup__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserLeaveGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLeaveGroup, global::ptt.server.UserLeaveGroup.Builder> internal__static_ptt_server_UserLeaveGroup__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserGotMic__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserGotMic, global::ptt.server.UserGotMic.Builder> internal__static_ptt_server_UserGotMic__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserLostMic__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLostMic, global::ptt.server.UserLostMic.Builder> internal__static_ptt_server_UserLostMic__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserGroupsChanged__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserGroupsChanged, global::ptt.server.UserGroupsChanged.Builder> internal__static_ptt_server_UserGroupsChanged__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserNameChanged__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserNameChanged, global::ptt.server.UserNameChanged.Builder> internal__static_ptt_server_UserNameChanged__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_BroadcastContactRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.BroadcastContactRequest, global::ptt.server.BroadcastContactRequest.Builder> internal__static_ptt_server_BroadcastContactRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_ContactMade__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.ContactMade, global::ptt.server.ContactMade.Builder> internal__static_ptt_server_ContactMade__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserAudioState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserAudioState, global::ptt.server.UserAudioState.Builder> internal__static_ptt_server_UserAudioState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserLocationState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLocationState, global::ptt.server.UserLocationState.Builder> internal__static_ptt_server_UserLocationState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserContactsChanged__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserContactsChanged, global::ptt.server.UserContactsChanged.Builder> internal__static_ptt_server_UserContactsChanged__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, so callers see the built
    /// descriptor; if building failed, the CLR reports a type initialization error on this and
    /// every later access.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only from inside the assigner delegate, because the library, not this class, creates the
    /// FileDescriptor instance.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// The CLR runs this at most once, before the first access to any static member, and makes
    /// concurrent first accesses wait, so no locking is needed here.
    /// </summary>
    static Server() {
      // The string is a complete serialized descriptor; it has to be replaced as a whole, together
      // with the matching message classes, because the indices and name lists below depend on its
      // exact message and field order.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "CgxzZXJ2ZXIucHJvdG8SCnB0dC5zZXJ2ZXIaEGRhdGFzdHJ1Y3QucHJvdG8iiAEKClB0dE1lc3NhZ2USEAoIbXNnX25hbWUYASACKAkSCwoDbXNnGAIgASgMEhUKCmhhbmRsZXJfaWQYAyABKA06ATASDgoDdWlkGAQgASgNOgEwEg0KAmlwGAUgASgNOgEwEg8KBHBvcnQYBiABKA06ATASFAoJdGltZXN0YW1wGAcgASgEOgEwIl8KCVJ0cFBhY2tldBIMCgRzc3JjGAEgAigNEgoKAnRzGAIgAigNEgsKA3NlcRgDIAIoDRIPCgdwYXlsb2FkGAQgAigNEgwKBGRhdGEYBSACKAwSDAoEY3NyYxgGIAMoDSIiChBDb25uZWN0aW9uQnJva2VuEg4KBnJlYXNvbhgBIAEoCSIyCg1SZW1vdmVkR3JvdXBzEiEKBmdyb3VwcxgBIAMoCzIRLnB0dC5Hcm91cE1lbWJlcnMiLQoKVXNlck9ubGluZRILCgN1aWQYASACKA0SEgoHdmVyc2lvbhgCIAEoDToBMCIoCgtVc2VyT2ZmbGluZRILCgN1aWQYASACKA0SDAoEbmFtZRgCIAEoCSJPCg1Vc2VySm9pbkdyb3VwEgsKA2dpZBgBIAIoDRIcCgV1c2VycxgCIAMoCzINLnB0dC5DaGF0VXNlchITCgtpc1JlcXVlc3RlZBgDIAEoCCJACg5Vc2VyTGVhdmVHcm91cBILCgNnaWQYASACKA0SDAoEdWlkcxgCIAMoDRITCgtpc1JlcXVlc3RlZBgDIAEoCCImCgpVc2VyR290TWljEgsKA3VpZBgBIAIoDRILCgNnaWQYAiACKA0iPAoLVXNlckxvc3RNaWMSCwoDdWlkGAEgAigNEgsKA2dpZBgCIAIoDRITCgtpc1JlcXVlc3RlZBgDIAEoCCJKChFVc2VyR3JvdXBzQ2hhbmdlZBIMCgR1aWRzGAEgAygNEhEKCW5ld19ncm91cBgCIAMoDRIUCgxyZW1vdmVfZ3JvdXAYAyADKA0iLAoPVXNlck5hbWVDaGFuZ2VkEgsKA3VpZBgBIAIoDRIMCgRuYW1lGAIgAigJIicKF0Jyb2FkY2FzdENvbnRhY3RSZXF1ZXN0EgwKBHVpZHMYASADKA0iLAoLQ29udGFjdE1hZGUSCwoDdWlkGAEgAigNEhAKCGNvbnRhY3RzGAIgAygNIjUKDlVzZXJBdWRpb1N0YXRlEhUKDWF1ZGlvX2VuYWJsZWQYASACKAgSDAoEdWlkcxgCIAMoDSJVChFVc2VyTG9jYXRpb25TdGF0ZRIYChBsb2NhdGlvbl9lbmFibGVkGAEgAigIEhgKDXJlcG9ydF9wZXJpb2QYAiABKA06ATASDAoEdWlkcxgDIAMoDSJIChNVc2VyQ29udGFjdHNDaGFuZ2VkEgsKA3VpZBgBIAIoDRITCgt1cGRhdGVfdWlkcxgCIAMoDRIPCgdybV91aWRzGAMgAygN");
      // The library calls this back after it has parsed the bytes and linked them to the
      // dependency, and before InternalBuildGeneratedFileFrom returns.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Has to come first, because every following line reads the Descriptor property, which
        // would still return null and throw at MessageTypes without this assignment.
        descriptor = root;
        // MessageTypes lists messages in the order the embedded data declares them, so index 0 is
        // the envelope. Inserting or reordering a message there shifts every index that follows.
        internal__static_ptt_server_PttMessage__Descriptor = Descriptor.MessageTypes[0];
        // The strings are property names on PttMessage, listed in the order the fields are
        // declared. The table pairs the n-th name with the n-th field, so with seven entries
        // "Timestamp" is matched to the seventh field.
        internal__static_ptt_server_PttMessage__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.PttMessage, global::ptt.server.PttMessage.Builder>(internal__static_ptt_server_PttMessage__Descriptor,
                new string[] { "MsgName", "Msg", "HandlerId", "Uid", "Ip", "Port", "Timestamp", });
        // Index 1; the six names line up with the packet's six fields in declaration order, with
        // Csrc last.
        internal__static_ptt_server_RtpPacket__Descriptor = Descriptor.MessageTypes[1];
        internal__static_ptt_server_RtpPacket__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.RtpPacket, global::ptt.server.RtpPacket.Builder>(internal__static_ptt_server_RtpPacket__Descriptor,
                new string[] { "Ssrc", "Ts", "Seq", "Payload", "Data", "Csrc", });
        // A single name, so this table covers exactly one field.
        internal__static_ptt_server_ConnectionBroken__Descriptor = Descriptor.MessageTypes[2];
        internal__static_ptt_server_ConnectionBroken__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.ConnectionBroken, global::ptt.server.ConnectionBroken.Builder>(internal__static_ptt_server_ConnectionBroken__Descriptor,
                new string[] { "Reason", });
        internal__static_ptt_server_RemovedGroups__Descriptor = Descriptor.MessageTypes[3];
        internal__static_ptt_server_RemovedGroups__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.RemovedGroups, global::ptt.server.RemovedGroups.Builder>(internal__static_ptt_server_RemovedGroups__Descriptor,
                new string[] { "Groups", });
        // From here on the indices keep rising by one per message, matching each message's place
        // in the embedded data.
        internal__static_ptt_server_UserOnline__Descriptor = Descriptor.MessageTypes[4];
        internal__static_ptt_server_UserOnline__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserOnline, global::ptt.server.UserOnline.Builder>(internal__static_ptt_server_UserOnline__Descriptor,
                new string[] { "Uid", "Version", });
        internal__static_ptt_server_UserOffline__Descriptor = Descriptor.MessageTypes[5];
        internal__static_ptt_server_UserOffline__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserOffline, global::ptt.server.UserOffline.Builder>(internal__static_ptt_server_UserOffline__Descriptor,
                new string[] { "Uid", "Name", });
        // The names must match the message's property names exactly; here the member list is
        // "Users" where the leave message below uses "Uids".
        internal__static_ptt_server_UserJoinGroup__Descriptor = Descriptor.MessageTypes[6];
        internal__static_ptt_server_UserJoinGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserJoinGroup, global::ptt.server.UserJoinGroup.Builder>(internal__static_ptt_server_UserJoinGroup__Descriptor,
                new string[] { "Gid", "Users", "IsRequested", });
        internal__static_ptt_server_UserLeaveGroup__Descriptor = Descriptor.MessageTypes[7];
        internal__static_ptt_server_UserLeaveGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLeaveGroup, global::ptt.server.UserLeaveGroup.Builder>(internal__static_ptt_server_UserLeaveGroup__Descriptor,
                new string[] { "Gid", "Uids", "IsRequested", });
        // The two mic messages differ only by the extra IsRequested entry in the lost-mic table.
        internal__static_ptt_server_UserGotMic__Descriptor = Descriptor.MessageTypes[8];
        internal__static_ptt_server_UserGotMic__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserGotMic, global::ptt.server.UserGotMic.Builder>(internal__static_ptt_server_UserGotMic__Descriptor,
                new string[] { "Uid", "Gid", });
        internal__static_ptt_server_UserLostMic__Descriptor = Descriptor.MessageTypes[9];
        internal__static_ptt_server_UserLostMic__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLostMic, global::ptt.server.UserLostMic.Builder>(internal__static_ptt_server_UserLostMic__Descriptor,
                new string[] { "Uid", "Gid", "IsRequested", });
        internal__static_ptt_server_UserGroupsChanged__Descriptor = Descriptor.MessageTypes[10];
        internal__static_ptt_server_UserGroupsChanged__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserGroupsChanged, global::ptt.server.UserGroupsChanged.Builder>(internal__static_ptt_server_UserGroupsChanged__Descriptor,
                new string[] { "Uids", "NewGroup", "RemoveGroup", });
        // Two names, Uid then Name, paired in that order with the message's two fields.
        internal__static_ptt_server_UserNameChanged__Descriptor = Descriptor.MessageTypes[11];
        internal__static_ptt_server_UserNameChanged__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserNameChanged, global::ptt.server.UserNameChanged.Builder>(internal__static_ptt_server_UserNameChanged__Descriptor,
                new string[] { "Uid", "Name", });
        internal__static_ptt_server_BroadcastContactRequest__Descriptor = Descriptor.MessageTypes[12];
        internal__static_ptt_server_BroadcastContactRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.BroadcastContactRequest, global::ptt.server.BroadcastContactRequest.Builder>(internal__static_ptt_server_BroadcastContactRequest__Descriptor,
                new string[] { "Uids", });
        internal__static_ptt_server_ContactMade__Descriptor = Descriptor.MessageTypes[13];
        internal__static_ptt_server_ContactMade__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.ContactMade, global::ptt.server.ContactMade.Builder>(internal__static_ptt_server_ContactMade__Descriptor,
                new string[] { "Uid", "Contacts", });
        // AudioEnabled comes before Uids because the table follows field declaration order, not
        // the order anyone would read the names in.
        internal__static_ptt_server_UserAudioState__Descriptor = Descriptor.MessageTypes[14];
        internal__static_ptt_server_UserAudioState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserAudioState, global::ptt.server.UserAudioState.Builder>(internal__static_ptt_server_UserAudioState__Descriptor,
                new string[] { "AudioEnabled", "Uids", });
        // Three names, with ReportPeriod in the middle to match the second declared field.
        internal__static_ptt_server_UserLocationState__Descriptor = Descriptor.MessageTypes[15];
        internal__static_ptt_server_UserLocationState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLocationState, global::ptt.server.UserLocationState.Builder>(internal__static_ptt_server_UserLocationState__Descriptor,
                new string[] { "LocationEnabled", "ReportPeriod", "Uids", });
        // Index 16 is the last of 17 message types, so MessageTypes is read at indices 0 through
        // 16 and no more.
        internal__static_ptt_server_UserContactsChanged__Descriptor = Descriptor.MessageTypes[16];
        internal__static_ptt_server_UserContactsChanged__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserContactsChanged, global::ptt.server.UserContactsChanged.Builder>(internal__static_ptt_server_UserContactsChanged__Descriptor,
                new string[] { "Uid", "UpdateUids", "RmUids", });
        // Returns no extension registry, which matches RegisterAllExtensions adding nothing.
        return null;
      };
      // Parses the bytes, resolves type references against the listed dependency, and then invokes
      // the assigner. Reading Datastruct.Descriptor here runs that class's static initialization
      // first, so the dependency is built before this file's descriptor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          Datastruct.Descriptor, 
          }, assigner);
    }
    #endregion
  }
}
}
#endregion Designer generated code
