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
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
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
    /// <summary>
    /// RtpPacket's descriptor is taken from MessageTypes[1] in the assigner and read back through
    /// RtpPacket.Descriptor. Like every field in this region, it holds null until that assignment
    /// runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_RtpPacket__Descriptor;
    /// <summary>
    /// The generic arguments have to name the same message and builder pair as the descriptor field
    /// above it. RtpPacket returns this table from its InternalFieldAccessors override.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.RtpPacket, global::ptt.server.RtpPacket.Builder> internal__static_ptt_server_RtpPacket__FieldAccessorTable;
    /// <summary>
    /// Filled from MessageTypes[2], and ConnectionBroken.Descriptor forwards to it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_ConnectionBroken__Descriptor;
    /// <summary>
    /// Built with the single name Reason, so it gives generic access to that one field of
    /// ConnectionBroken.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.ConnectionBroken, global::ptt.server.ConnectionBroken.Builder> internal__static_ptt_server_ConnectionBroken__FieldAccessorTable;
    /// <summary>
    /// Filled from MessageTypes[3]. This message's only field is a list of ptt.GroupMembers, a type
    /// declared outside ptt.server.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_RemovedGroups__Descriptor;
    /// <summary>
    /// Holds the accessor for the Groups list of RemovedGroups.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.RemovedGroups, global::ptt.server.RemovedGroups.Builder> internal__static_ptt_server_RemovedGroups__FieldAccessorTable;
    /// <summary>
    /// Index 4, read through UserOnline.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserOnline__Descriptor;
    /// <summary>
    /// Pairs the names Uid and Version with UserOnline's fields, in that order.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserOnline, global::ptt.server.UserOnline.Builder> internal__static_ptt_server_UserOnline__FieldAccessorTable;
    /// <summary>
    /// Index 5, read through UserOffline.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserOffline__Descriptor;
    /// <summary>
    /// Binds Uid and Name to UserOffline. UserNameChanged uses the same two names, but through its
    /// own separate table.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserOffline, global::ptt.server.UserOffline.Builder> internal__static_ptt_server_UserOffline__FieldAccessorTable;
    /// <summary>
    /// Index 6. UserJoinGroup's member list holds ptt.ChatUser messages, so, like RemovedGroups, it
    /// relies on a type from outside ptt.server.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserJoinGroup__Descriptor;
    /// <summary>
    /// Three names: Gid, Users and IsRequested.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserJoinGroup, global::ptt.server.UserJoinGroup.Builder> internal__static_ptt_server_UserJoinGroup__FieldAccessorTable;
    /// <summary>
    /// Index 7, read through UserLeaveGroup.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserLeaveGroup__Descriptor;
    /// <summary>
    /// Has the same shape as the join table, except that the members are plain uint ids under the
    /// name Uids.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLeaveGroup, global::ptt.server.UserLeaveGroup.Builder> internal__static_ptt_server_UserLeaveGroup__FieldAccessorTable;
    /// <summary>
    /// Index 8, read through UserGotMic.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserGotMic__Descriptor;
    /// <summary>
    /// Two names, Uid then Gid.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserGotMic, global::ptt.server.UserGotMic.Builder> internal__static_ptt_server_UserGotMic__FieldAccessorTable;
    /// <summary>
    /// Index 9, read through UserLostMic.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserLostMic__Descriptor;
    /// <summary>
    /// Three names: Uid, Gid and IsRequested.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLostMic, global::ptt.server.UserLostMic.Builder> internal__static_ptt_server_UserLostMic__FieldAccessorTable;
    /// <summary>
    /// Index 10. Every field of UserGroupsChanged is a list, so that message has no Has flags at
    /// all.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserGroupsChanged__Descriptor;
    /// <summary>
    /// Names Uids, NewGroup and RemoveGroup, each backing a list of uint.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserGroupsChanged, global::ptt.server.UserGroupsChanged.Builder> internal__static_ptt_server_UserGroupsChanged__FieldAccessorTable;
    /// <summary>
    /// Index 11, read through UserNameChanged.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserNameChanged__Descriptor;
    /// <summary>
    /// Names Uid and Name, bound to UserNameChanged and its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserNameChanged, global::ptt.server.UserNameChanged.Builder> internal__static_ptt_server_UserNameChanged__FieldAccessorTable;
    /// <summary>
    /// Index 12. The message carries a single uint list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_BroadcastContactRequest__Descriptor;
    /// <summary>
    /// One name, Uids.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.BroadcastContactRequest, global::ptt.server.BroadcastContactRequest.Builder> internal__static_ptt_server_BroadcastContactRequest__FieldAccessorTable;
    /// <summary>
    /// Index 13, read through ContactMade.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_ContactMade__Descriptor;
    /// <summary>
    /// Names Uid and Contacts: a single value followed by a list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.ContactMade, global::ptt.server.ContactMade.Builder> internal__static_ptt_server_ContactMade__FieldAccessorTable;
    /// <summary>
    /// Index 14, read through UserAudioState.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserAudioState__Descriptor;
    /// <summary>
    /// Names AudioEnabled and Uids: a bool followed by a list of uint.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserAudioState, global::ptt.server.UserAudioState.Builder> internal__static_ptt_server_UserAudioState__FieldAccessorTable;
    /// <summary>
    /// Index 15, read through UserLocationState.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserLocationState__Descriptor;
    /// <summary>
    /// Names LocationEnabled, ReportPeriod and Uids.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLocationState, global::ptt.server.UserLocationState.Builder> internal__static_ptt_server_UserLocationState__FieldAccessorTable;
    /// <summary>
    /// Index 16, read through UserContactsChanged.Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_server_UserContactsChanged__Descriptor;
    /// <summary>
    /// Names Uid, UpdateUids and RmUids; the last two are both lists of uint.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserContactsChanged, global::ptt.server.UserContactsChanged.Builder> internal__static_ptt_server_UserContactsChanged__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, so callers see the built
    /// descriptor; if building failed, the CLR reports a type initialization error on this and
    /// every later access.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      // When this getter runs on the thread that is already inside the static constructor, as it
      // does from the assigner, the CLR does not make it wait, so it returns the field as it
      // stands at that moment.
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
        // Csrc is the only name in this table backed by a list. RtpPacket exposes it through
        // CsrcList, CsrcCount and GetCsrc instead of a Has flag and a single value.
        internal__static_ptt_server_RtpPacket__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.RtpPacket, global::ptt.server.RtpPacket.Builder>(internal__static_ptt_server_RtpPacket__Descriptor,
                new string[] { "Ssrc", "Ts", "Seq", "Payload", "Data", "Csrc", });
        // A single name, so this table covers exactly one field.
        internal__static_ptt_server_ConnectionBroken__Descriptor = Descriptor.MessageTypes[2];
        // Reason maps to a string that defaults to "" on the message.
        internal__static_ptt_server_ConnectionBroken__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.ConnectionBroken, global::ptt.server.ConnectionBroken.Builder>(internal__static_ptt_server_ConnectionBroken__Descriptor,
                new string[] { "Reason", });
        // The Groups list holds ptt.GroupMembers, a type outside this file's namespace. Its field
        // is resolved through the dependency descriptor passed to the library below.
        internal__static_ptt_server_RemovedGroups__Descriptor = Descriptor.MessageTypes[3];
        // A single name covering the whole Groups list.
        internal__static_ptt_server_RemovedGroups__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.RemovedGroups, global::ptt.server.RemovedGroups.Builder>(internal__static_ptt_server_RemovedGroups__Descriptor,
                new string[] { "Groups", });
        // From here on the indices keep rising by one per message, matching each message's place
        // in the embedded data.
        internal__static_ptt_server_UserOnline__Descriptor = Descriptor.MessageTypes[4];
        // Uid comes first and Version second, as UserOnline declares them.
        internal__static_ptt_server_UserOnline__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserOnline, global::ptt.server.UserOnline.Builder>(internal__static_ptt_server_UserOnline__Descriptor,
                new string[] { "Uid", "Version", });
        // UserOffline carries a uint Uid and a string Name.
        internal__static_ptt_server_UserOffline__Descriptor = Descriptor.MessageTypes[5];
        // These names are the same as in UserNameChanged's table, but each table binds them to its
        // own message type.
        internal__static_ptt_server_UserOffline__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserOffline, global::ptt.server.UserOffline.Builder>(internal__static_ptt_server_UserOffline__Descriptor,
                new string[] { "Uid", "Name", });
        // The names must match the message's property names exactly; here the member list is
        // "Users" where the leave message below uses "Uids".
        internal__static_ptt_server_UserJoinGroup__Descriptor = Descriptor.MessageTypes[6];
        // Users maps to a list of ptt.ChatUser messages, resolved, like GroupMembers, through the
        // dependency.
        internal__static_ptt_server_UserJoinGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserJoinGroup, global::ptt.server.UserJoinGroup.Builder>(internal__static_ptt_server_UserJoinGroup__Descriptor,
                new string[] { "Gid", "Users", "IsRequested", });
        // Index 7. Apart from the element type of its list, the leave message matches the join
        // message field for field.
        internal__static_ptt_server_UserLeaveGroup__Descriptor = Descriptor.MessageTypes[7];
        // Here Uids maps to a list of plain uint values rather than to ChatUser messages.
        internal__static_ptt_server_UserLeaveGroup__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLeaveGroup, global::ptt.server.UserLeaveGroup.Builder>(internal__static_ptt_server_UserLeaveGroup__Descriptor,
                new string[] { "Gid", "Uids", "IsRequested", });
        // The two mic messages differ only by the extra IsRequested entry in the lost-mic table.
        internal__static_ptt_server_UserGotMic__Descriptor = Descriptor.MessageTypes[8];
        // Uid and Gid are both single uint values.
        internal__static_ptt_server_UserGotMic__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserGotMic, global::ptt.server.UserGotMic.Builder>(internal__static_ptt_server_UserGotMic__Descriptor,
                new string[] { "Uid", "Gid", });
        // Index 9, directly after UserGotMic at 8.
        internal__static_ptt_server_UserLostMic__Descriptor = Descriptor.MessageTypes[9];
        // IsRequested comes third, after the two ids.
        internal__static_ptt_server_UserLostMic__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLostMic, global::ptt.server.UserLostMic.Builder>(internal__static_ptt_server_UserLostMic__Descriptor,
                new string[] { "Uid", "Gid", "IsRequested", });
        // Index 10. No name in this message has a Has flag, because all three fields are lists.
        internal__static_ptt_server_UserGroupsChanged__Descriptor = Descriptor.MessageTypes[10];
        // Three list names, in the order Uids, NewGroup, RemoveGroup.
        internal__static_ptt_server_UserGroupsChanged__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserGroupsChanged, global::ptt.server.UserGroupsChanged.Builder>(internal__static_ptt_server_UserGroupsChanged__Descriptor,
                new string[] { "Uids", "NewGroup", "RemoveGroup", });
        // Two names, Uid then Name, paired in that order with the message's two fields.
        internal__static_ptt_server_UserNameChanged__Descriptor = Descriptor.MessageTypes[11];
        // Binds Uid and Name to UserNameChanged and its builder.
        internal__static_ptt_server_UserNameChanged__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserNameChanged, global::ptt.server.UserNameChanged.Builder>(internal__static_ptt_server_UserNameChanged__Descriptor,
                new string[] { "Uid", "Name", });
        // Index 12. This is one of three messages here with a single field, along with
        // ConnectionBroken and RemovedGroups.
        internal__static_ptt_server_BroadcastContactRequest__Descriptor = Descriptor.MessageTypes[12];
        // The single name Uids covers the whole list.
        internal__static_ptt_server_BroadcastContactRequest__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.BroadcastContactRequest, global::ptt.server.BroadcastContactRequest.Builder>(internal__static_ptt_server_BroadcastContactRequest__Descriptor,
                new string[] { "Uids", });
        // Index 13, read through ContactMade.Descriptor.
        internal__static_ptt_server_ContactMade__Descriptor = Descriptor.MessageTypes[13];
        // Uid is a single uint and Contacts is a list of uint.
        internal__static_ptt_server_ContactMade__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.ContactMade, global::ptt.server.ContactMade.Builder>(internal__static_ptt_server_ContactMade__Descriptor,
                new string[] { "Uid", "Contacts", });
        // AudioEnabled comes before Uids because the table follows field declaration order, not
        // the order anyone would read the names in.
        internal__static_ptt_server_UserAudioState__Descriptor = Descriptor.MessageTypes[14];
        // AudioEnabled binds to a bool and Uids to a list of uint.
        internal__static_ptt_server_UserAudioState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserAudioState, global::ptt.server.UserAudioState.Builder>(internal__static_ptt_server_UserAudioState__Descriptor,
                new string[] { "AudioEnabled", "Uids", });
        // Three names, with ReportPeriod in the middle to match the second declared field.
        internal__static_ptt_server_UserLocationState__Descriptor = Descriptor.MessageTypes[15];
        // The three names bind to a bool, a uint and a list of uint, in that order.
        internal__static_ptt_server_UserLocationState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::ptt.server.UserLocationState, global::ptt.server.UserLocationState.Builder>(internal__static_ptt_server_UserLocationState__Descriptor,
                new string[] { "LocationEnabled", "ReportPeriod", "Uids", });
        // Index 16 is the last of 17 message types, so MessageTypes is read at indices 0 through
        // 16 and no more.
        internal__static_ptt_server_UserContactsChanged__Descriptor = Descriptor.MessageTypes[16];
        // Uid is a single value; UpdateUids and RmUids are both lists.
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PttMessage : pb::GeneratedMessage<PttMessage, PttMessage.Builder> {
    /// <summary>
    /// Reads Server's static field. As the first access to a static member of Server, it triggers
    /// that class's static constructor, so outside the assigner it never returns the unassigned
    /// null.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_PttMessage__Descriptor; } }
    /// <summary>
    /// The library's generic field access goes through this override, and every PttMessage instance
    /// gets the same shared table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PttMessage, PttMessage.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_PttMessage__FieldAccessorTable; } }
    /// <summary>
    /// Records whether MsgName was set, separately from its value, so an explicitly set "" can be
    /// told apart from a field that was never set.
    /// </summary>
    private bool hasMsgName;
    /// <summary>
    /// Starts as "" rather than null, so MsgName on an unset message returns an empty string.
    /// </summary>
    private string msgName_ = "";
    public bool HasMsgName { get { return hasMsgName; } }
    /// <summary>
    /// Returns the stored value whatever HasMsgName says; read the flag to learn whether the field
    /// was set.
    /// </summary>
    public string MsgName { get { return msgName_; } }
    private bool hasMsg;
    /// <summary>
    /// Starts as ByteString.Empty, so Msg on an unset message is an empty byte string rather than
    /// null.
    /// </summary>
    private pb::ByteString msg_ = pb::ByteString.Empty;
    public bool HasMsg { get { return hasMsg; } }
    /// <summary>
    /// Returns the stored ByteString reference; this getter makes no copy of its own.
    /// </summary>
    public pb::ByteString Msg { get { return msg_; } }
    private bool hasHandlerId;
    /// <summary>
    /// A uint field defaults to 0, which is what HandlerId returns until it is set.
    /// </summary>
    private uint handlerId_;
    public bool HasHandlerId { get { return hasHandlerId; } }
    /// <summary>
    /// With HasHandlerId false this returns 0, the same value as after SetHandlerId(0). Only the
    /// flag tells the two apart.
    /// </summary>
    public uint HandlerId { get { return handlerId_; } }
    private bool hasUid;
    private uint uid_;
    /// <summary>
    /// Uid, Ip and Port follow the same pattern as HandlerId: a flag plus a uint that defaults to
    /// 0.
    /// </summary>
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    private bool hasIp;
    /// <summary>
    /// Ip is held as a plain uint, and this class converts it to no other form.
    /// </summary>
    private uint ip_;
    public bool HasIp { get { return hasIp; } }
    public uint Ip { get { return ip_; } }
    private bool hasPort;
    private uint port_;
    public bool HasPort { get { return hasPort; } }
    /// <summary>
    /// Returns 0 until SetPort has been called on the builder.
    /// </summary>
    public uint Port { get { return port_; } }
    private bool hasTimestamp;
    /// <summary>
    /// The only 64-bit field among these messages; it defaults to 0.
    /// </summary>
    private ulong timestamp_;
    public bool HasTimestamp { get { return hasTimestamp; } }
    /// <summary>
    /// Because it is a ulong, a value such as 5000000000, too large for the uint fields, fits here.
    /// </summary>
    public ulong Timestamp { get { return timestamp_; } }
    /// <summary>
    /// Each call constructs a new Builder; values reach the message it holds through the Set
    /// methods below.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PttMessage, Builder> {
      /// <summary>
      /// Assigning the property goes through SetMsgName, so the property form and the method form
      /// both raise HasMsgName.
      /// </summary>
      public string MsgName { get { return result.MsgName; } set { SetMsgName(value); } }
      /// <summary>
      /// Sets the flag, stores the value and returns the same builder, so calls chain. For example,
      /// SetMsgName("a").SetUid(7) leaves HasMsgName and HasUid true and the other five flags
      /// false.
      /// </summary>
      public Builder SetMsgName(string value) { result.hasMsgName = true; result.msgName_ = value; return this; }
      public pb::ByteString Msg { get { return result.Msg; } set { SetMsg(value); } }
      /// <summary>
      /// Stores the given ByteString reference in the message being built and raises HasMsg.
      /// </summary>
      public Builder SetMsg(pb::ByteString value) { result.hasMsg = true; result.msg_ = value; return this; }
      public uint HandlerId { get { return result.HandlerId; } set { SetHandlerId(value); } }
      /// <summary>
      /// Like every scalar setter here, it writes straight into result, so a second call replaces
      /// the first: SetHandlerId(1) then SetHandlerId(2) leaves HandlerId at 2.
      /// </summary>
      public Builder SetHandlerId(uint value) { result.hasHandlerId = true; result.handlerId_ = value; return this; }
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public uint Ip { get { return result.Ip; } set { SetIp(value); } }
      /// <summary>
      /// Sets Ip and its flag together, storing the value unchanged.
      /// </summary>
      public Builder SetIp(uint value) { result.hasIp = true; result.ip_ = value; return this; }
      public uint Port { get { return result.Port; } set { SetPort(value); } }
      /// <summary>
      /// Sets Port and HasPort together and returns the builder for chaining.
      /// </summary>
      public Builder SetPort(uint value) { result.hasPort = true; result.port_ = value; return this; }
      public ulong Timestamp { get { return result.Timestamp; } set { SetTimestamp(value); } }
      /// <summary>
      /// Takes a ulong, so passing a uint widens without loss.
      /// </summary>
      public Builder SetTimestamp(ulong value) { result.hasTimestamp = true; result.timestamp_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RtpPacket : pb::GeneratedMessage<RtpPacket, RtpPacket.Builder> {
    /// <summary>
    /// Forwards to Server's RtpPacket descriptor, taken from index 1 in the assigner.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_RtpPacket__Descriptor; } }
    /// <summary>
    /// The shared table built with the names Ssrc, Ts, Seq, Payload, Data and Csrc.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RtpPacket, RtpPacket.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_RtpPacket__FieldAccessorTable; } }
    /// <summary>
    /// Ssrc, Ts, Seq and Payload each pair a Has flag with a uint that defaults to 0.
    /// </summary>
    private bool hasSsrc;
    private uint ssrc_;
    public bool HasSsrc { get { return hasSsrc; } }
    /// <summary>
    /// Returns 0 when Ssrc was never set.
    /// </summary>
    public uint Ssrc { get { return ssrc_; } }
    private bool hasTs;
    private uint ts_;
    public bool HasTs { get { return hasTs; } }
    /// <summary>
    /// Ts is a uint, so its values run from 0 to 4294967295.
    /// </summary>
    public uint Ts { get { return ts_; } }
    private bool hasSeq;
    private uint seq_;
    public bool HasSeq { get { return hasSeq; } }
    public uint Seq { get { return seq_; } }
    private bool hasPayload;
    private uint payload_;
    public bool HasPayload { get { return hasPayload; } }
    /// <summary>
    /// Payload is a uint number, not the packet bytes; the bytes are held in Data.
    /// </summary>
    public uint Payload { get { return payload_; } }
    private bool hasData;
    /// <summary>
    /// The byte content defaults to ByteString.Empty, so Data is never null on an unset packet.
    /// </summary>
    private pb::ByteString data_ = pb::ByteString.Empty;
    public bool HasData { get { return hasData; } }
    /// <summary>
    /// Read HasData to tell an explicitly empty Data from one that was never set.
    /// </summary>
    public pb::ByteString Data { get { return data_; } }
    /// <summary>
    /// Csrc is a list, so it has no Has flag: an empty list stands for no values. Every packet
    /// instance creates its own list.
    /// </summary>
    private pbc::PopsicleList<uint> csrc_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// Exposes the same list object the message holds, typed as IList of uint.
    /// </summary>
    public scg::IList<uint> CsrcList { get { return csrc_; } }
    /// <summary>
    /// Stays 0 for a packet to which no Csrc value was ever added.
    /// </summary>
    public int CsrcCount { get { return csrc_.Count; } }
    /// <summary>
    /// Indexes the list directly, so index must lie between 0 and CsrcCount - 1.
    /// </summary>
    public uint GetCsrc(int index) { return csrc_[index]; }
    /// <summary>
    /// Each call constructs a new Builder for an RtpPacket.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RtpPacket, Builder> {
      /// <summary>
      /// The property setter and SetSsrc both raise HasSsrc.
      /// </summary>
      public uint Ssrc { get { return result.Ssrc; } set { SetSsrc(value); } }
      /// <summary>
      /// Stores the value, marks it present and returns the builder for chaining.
      /// </summary>
      public Builder SetSsrc(uint value) { result.hasSsrc = true; result.ssrc_ = value; return this; }
      public uint Ts { get { return result.Ts; } set { SetTs(value); } }
      public Builder SetTs(uint value) { result.hasTs = true; result.ts_ = value; return this; }
      public uint Seq { get { return result.Seq; } set { SetSeq(value); } }
      /// <summary>
      /// Stores Seq as given and raises HasSeq.
      /// </summary>
      public Builder SetSeq(uint value) { result.hasSeq = true; result.seq_ = value; return this; }
      public uint Payload { get { return result.Payload; } set { SetPayload(value); } }
      public Builder SetPayload(uint value) { result.hasPayload = true; result.payload_ = value; return this; }
      public pb::ByteString Data { get { return result.Data; } set { SetData(value); } }
      /// <summary>
      /// Raises HasData and stores the ByteString reference.
      /// </summary>
      public Builder SetData(pb::ByteString value) { result.hasData = true; result.data_ = value; return this; }
      /// <summary>
      /// Returns the result's own list, so items added through it land in the message being built.
      /// </summary>
      public pbc::IPopsicleList<uint> CsrcList { get { return result.csrc_; } }
      /// <summary>
      /// Appends one value and keeps duplicates in order, so AddCsrc(5).AddCsrc(5) leaves CsrcCount
      /// at 2.
      /// </summary>
      public Builder AddCsrc(uint value) { result.csrc_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ConnectionBroken : pb::GeneratedMessage<ConnectionBroken, ConnectionBroken.Builder> {
    /// <summary>
    /// Forwards to the descriptor taken from MessageTypes[2].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_ConnectionBroken__Descriptor; } }
    /// <summary>
    /// This table covers only the Reason field.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ConnectionBroken, ConnectionBroken.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_ConnectionBroken__FieldAccessorTable; } }
    /// <summary>
    /// Raised only by SetReason on this class's builder.
    /// </summary>
    private bool hasReason;
    /// <summary>
    /// Defaults to "", so Reason is never null on an unset message.
    /// </summary>
    private string reason_ = "";
    public bool HasReason { get { return hasReason; } }
    /// <summary>
    /// Returns the stored string whether or not HasReason is true.
    /// </summary>
    public string Reason { get { return reason_; } }
    /// <summary>
    /// Each call constructs a new Builder for a ConnectionBroken.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ConnectionBroken, Builder> {
      /// <summary>
      /// Assigning the property routes through SetReason, so HasReason is raised.
      /// </summary>
      public string Reason { get { return result.Reason; } set { SetReason(value); } }
      /// <summary>
      /// Sets the flag and the value together and returns the builder.
      /// </summary>
      public Builder SetReason(string value) { result.hasReason = true; result.reason_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RemovedGroups : pb::GeneratedMessage<RemovedGroups, RemovedGroups.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 3.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_RemovedGroups__Descriptor; } }
    /// <summary>
    /// The table with the single name Groups.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RemovedGroups, RemovedGroups.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_RemovedGroups__FieldAccessorTable; } }
    /// <summary>
    /// Holds ptt.GroupMembers messages. Each instance starts with its own empty list.
    /// </summary>
    private pbc::PopsicleList<global::ptt.GroupMembers> groups_ = new pbc::PopsicleList<global::ptt.GroupMembers>();
    /// <summary>
    /// Returns the same list object as groups_, typed as IList.
    /// </summary>
    public scg::IList<global::ptt.GroupMembers> GroupsList { get { return groups_; } }
    /// <summary>
    /// Stays 0 until a group is added through the builder.
    /// </summary>
    public int GroupsCount { get { return groups_.Count; } }
    /// <summary>
    /// index has to be between 0 and GroupsCount - 1.
    /// </summary>
    public global::ptt.GroupMembers GetGroups(int index) { return groups_[index]; }
    /// <summary>
    /// Each call constructs a new Builder for a RemovedGroups.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RemovedGroups, Builder> {
      /// <summary>
      /// The builder and its result share this list, so adding through it changes the message being
      /// built.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.GroupMembers> GroupsList { get { return result.groups_; } }
      /// <summary>
      /// Appends one GroupMembers value and returns the builder; two AddGroups calls give
      /// GroupsCount 2.
      /// </summary>
      public Builder AddGroups(global::ptt.GroupMembers value) { result.groups_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserOnline : pb::GeneratedMessage<UserOnline, UserOnline.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 4.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserOnline__Descriptor; } }
    /// <summary>
    /// The table binds Uid and Version.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserOnline, UserOnline.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserOnline__FieldAccessorTable; } }
    /// <summary>
    /// Set by SetUid. It lets a reader tell a Uid of 0 set on purpose from a Uid never set.
    /// </summary>
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    private bool hasVersion;
    /// <summary>
    /// Version defaults to 0, like the other uint fields.
    /// </summary>
    private uint version_;
    public bool HasVersion { get { return hasVersion; } }
    /// <summary>
    /// Returns 0 when HasVersion is false.
    /// </summary>
    public uint Version { get { return version_; } }
    /// <summary>
    /// Each call constructs a new Builder for a UserOnline.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserOnline, Builder> {
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Raises HasUid, stores the value and returns the builder.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public uint Version { get { return result.Version; } set { SetVersion(value); } }
      /// <summary>
      /// Follows the same flag-then-value pattern for Version.
      /// </summary>
      public Builder SetVersion(uint value) { result.hasVersion = true; result.version_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserOffline : pb::GeneratedMessage<UserOffline, UserOffline.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 5.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserOffline__Descriptor; } }
    /// <summary>
    /// The table binds Uid and Name.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserOffline, UserOffline.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserOffline__FieldAccessorTable; } }
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    /// <summary>
    /// Returns 0 when HasUid is false.
    /// </summary>
    public uint Uid { get { return uid_; } }
    private bool hasName;
    /// <summary>
    /// Name starts as "" rather than null.
    /// </summary>
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    /// <summary>
    /// Gives an empty string for an unset name; check HasName to learn whether it was set.
    /// </summary>
    public string Name { get { return name_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserOffline, Builder> {
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Raises HasUid and stores the id.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      /// <summary>
      /// Raises HasName and stores the string as passed.
      /// </summary>
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserJoinGroup : pb::GeneratedMessage<UserJoinGroup, UserJoinGroup.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 6.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserJoinGroup__Descriptor; } }
    /// <summary>
    /// The table binds Gid, Users and IsRequested.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserJoinGroup, UserJoinGroup.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserJoinGroup__FieldAccessorTable; } }
    /// <summary>
    /// Gid uses the flag-plus-uint pattern and defaults to 0.
    /// </summary>
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Users holds ptt.ChatUser messages, unlike the uint ids that UserLeaveGroup keeps. Each
    /// instance gets its own list.
    /// </summary>
    private pbc::PopsicleList<global::ptt.ChatUser> users_ = new pbc::PopsicleList<global::ptt.ChatUser>();
    public scg::IList<global::ptt.ChatUser> UsersList { get { return users_; } }
    /// <summary>
    /// Stays 0 until users are added.
    /// </summary>
    public int UsersCount { get { return users_.Count; } }
    /// <summary>
    /// Returns the ChatUser at index, which must be below UsersCount.
    /// </summary>
    public global::ptt.ChatUser GetUsers(int index) { return users_[index]; }
    private bool hasIsRequested;
    /// <summary>
    /// A bool field defaults to false, so IsRequested alone cannot tell an unset field from an
    /// explicit false; HasIsRequested can.
    /// </summary>
    private bool isRequested_;
    public bool HasIsRequested { get { return hasIsRequested; } }
    public bool IsRequested { get { return isRequested_; } }
    /// <summary>
    /// Each call constructs a new Builder for a UserJoinGroup.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserJoinGroup, Builder> {
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// Returns result's own list, so additions go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.ChatUser> UsersList { get { return result.users_; } }
      /// <summary>
      /// Appends one ChatUser and returns the builder.
      /// </summary>
      public Builder AddUsers(global::ptt.ChatUser value) { result.users_.Add(value); return this; }
      public bool IsRequested { get { return result.IsRequested; } set { SetIsRequested(value); } }
      /// <summary>
      /// SetIsRequested(false) still raises HasIsRequested, so HasIsRequested true with IsRequested
      /// false means the field was set to false.
      /// </summary>
      public Builder SetIsRequested(bool value) { result.hasIsRequested = true; result.isRequested_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserLeaveGroup : pb::GeneratedMessage<UserLeaveGroup, UserLeaveGroup.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 7.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserLeaveGroup__Descriptor; } }
    /// <summary>
    /// The table binds Gid, Uids and IsRequested.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserLeaveGroup, UserLeaveGroup.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserLeaveGroup__FieldAccessorTable; } }
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Plain uint ids, in a list created empty for each instance.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> UidsList { get { return uids_; } }
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// index has to be between 0 and UidsCount - 1.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    private bool hasIsRequested;
    private bool isRequested_;
    public bool HasIsRequested { get { return hasIsRequested; } }
    /// <summary>
    /// Returns false both when unset and when set to false; HasIsRequested separates the two.
    /// </summary>
    public bool IsRequested { get { return isRequested_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserLeaveGroup, Builder> {
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// Shares the list with result, so changes through it reach the message being built.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id; repeated ids are kept.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
      public bool IsRequested { get { return result.IsRequested; } set { SetIsRequested(value); } }
      /// <summary>
      /// Raises HasIsRequested whatever value is passed.
      /// </summary>
      public Builder SetIsRequested(bool value) { result.hasIsRequested = true; result.isRequested_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserGotMic : pb::GeneratedMessage<UserGotMic, UserGotMic.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 8.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserGotMic__Descriptor; } }
    /// <summary>
    /// The table binds Uid and Gid.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserGotMic, UserGotMic.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserGotMic__FieldAccessorTable; } }
    /// <summary>
    /// Both fields use the flag-plus-uint pattern and default to 0.
    /// </summary>
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Returns 0 unless SetGid has been called.
    /// </summary>
    public uint Gid { get { return gid_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserGotMic, Builder> {
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Stores Uid, raises its flag and returns the builder.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Stores Gid, raises its flag and returns the builder.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserLostMic : pb::GeneratedMessage<UserLostMic, UserLostMic.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 9.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserLostMic__Descriptor; } }
    /// <summary>
    /// The table binds Uid, Gid and IsRequested.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserLostMic, UserLostMic.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserLostMic__FieldAccessorTable; } }
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Flag for the third field, whose value starts as false.
    /// </summary>
    private bool hasIsRequested;
    private bool isRequested_;
    public bool HasIsRequested { get { return hasIsRequested; } }
    /// <summary>
    /// Returns false when unset; read HasIsRequested to know whether it was set.
    /// </summary>
    public bool IsRequested { get { return isRequested_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserLostMic, Builder> {
      /// <summary>
      /// Both the property and SetUid raise HasUid.
      /// </summary>
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      public bool IsRequested { get { return result.IsRequested; } set { SetIsRequested(value); } }
      /// <summary>
      /// Stores the bool and raises HasIsRequested in one step.
      /// </summary>
      public Builder SetIsRequested(bool value) { result.hasIsRequested = true; result.isRequested_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserGroupsChanged : pb::GeneratedMessage<UserGroupsChanged, UserGroupsChanged.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 10.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserGroupsChanged__Descriptor; } }
    /// <summary>
    /// The table binds the three list names.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserGroupsChanged, UserGroupsChanged.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserGroupsChanged__FieldAccessorTable; } }
    /// <summary>
    /// Three separate lists, each created empty for every instance; none of them has a Has flag.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> UidsList { get { return uids_; } }
    public int UidsCount { get { return uids_.Count; } }
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// Kept separate from removeGroup_; each list holds whatever values are added to it.
    /// </summary>
    private pbc::PopsicleList<uint> newGroup_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> NewGroupList { get { return newGroup_; } }
    public int NewGroupCount { get { return newGroup_.Count; } }
    /// <summary>
    /// index has to be below NewGroupCount.
    /// </summary>
    public uint GetNewGroup(int index) { return newGroup_[index]; }
    private pbc::PopsicleList<uint> removeGroup_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> RemoveGroupList { get { return removeGroup_; } }
    public int RemoveGroupCount { get { return removeGroup_.Count; } }
    /// <summary>
    /// index has to be below RemoveGroupCount.
    /// </summary>
    public uint GetRemoveGroup(int index) { return removeGroup_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserGroupsChanged, Builder> {
      /// <summary>
      /// Each list property returns result's own list object.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
      public pbc::IPopsicleList<uint> NewGroupList { get { return result.newGroup_; } }
      /// <summary>
      /// Appends to the NewGroup list only, leaving the other two lists unchanged.
      /// </summary>
      public Builder AddNewGroup(uint value) { result.newGroup_.Add(value); return this; }
      public pbc::IPopsicleList<uint> RemoveGroupList { get { return result.removeGroup_; } }
      /// <summary>
      /// Appends to the RemoveGroup list only.
      /// </summary>
      public Builder AddRemoveGroup(uint value) { result.removeGroup_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserNameChanged : pb::GeneratedMessage<UserNameChanged, UserNameChanged.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 11.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserNameChanged__Descriptor; } }
    /// <summary>
    /// The table binds Uid and Name.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserNameChanged, UserNameChanged.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserNameChanged__FieldAccessorTable; } }
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    private bool hasName;
    /// <summary>
    /// Name starts as "", so an unset name reads as an empty string.
    /// </summary>
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    /// <summary>
    /// Returns the stored string regardless of HasName.
    /// </summary>
    public string Name { get { return name_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserNameChanged, Builder> {
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Raises HasUid and stores the id.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      /// <summary>
      /// Raises HasName and stores the new name as passed.
      /// </summary>
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BroadcastContactRequest : pb::GeneratedMessage<BroadcastContactRequest, BroadcastContactRequest.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 12.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_BroadcastContactRequest__Descriptor; } }
    /// <summary>
    /// The table binds the single list name Uids.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<BroadcastContactRequest, BroadcastContactRequest.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_BroadcastContactRequest__FieldAccessorTable; } }
    /// <summary>
    /// The message's only field, a uint list created empty for each instance.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// Stays 0 when no id was added, which is how an empty request looks.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    public uint GetUids(int index) { return uids_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BroadcastContactRequest, Builder> {
      /// <summary>
      /// Returns result's own list for direct changes.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id; adding the same id twice stores it twice.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ContactMade : pb::GeneratedMessage<ContactMade, ContactMade.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 13.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_ContactMade__Descriptor; } }
    /// <summary>
    /// The table binds Uid and Contacts.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ContactMade, ContactMade.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_ContactMade__FieldAccessorTable; } }
    /// <summary>
    /// Only Uid has a Has flag; Contacts is a list.
    /// </summary>
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    /// <summary>
    /// The contact ids, created empty for each instance.
    /// </summary>
    private pbc::PopsicleList<uint> contacts_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> ContactsList { get { return contacts_; } }
    public int ContactsCount { get { return contacts_.Count; } }
    /// <summary>
    /// index has to be between 0 and ContactsCount - 1.
    /// </summary>
    public uint GetContacts(int index) { return contacts_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ContactMade, Builder> {
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Raises HasUid and stores the id.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public pbc::IPopsicleList<uint> ContactsList { get { return result.contacts_; } }
      /// <summary>
      /// Appends one contact id and returns the builder.
      /// </summary>
      public Builder AddContacts(uint value) { result.contacts_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserAudioState : pb::GeneratedMessage<UserAudioState, UserAudioState.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 14.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserAudioState__Descriptor; } }
    /// <summary>
    /// The table binds AudioEnabled and Uids.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserAudioState, UserAudioState.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserAudioState__FieldAccessorTable; } }
    private bool hasAudioEnabled;
    /// <summary>
    /// Defaults to false; HasAudioEnabled shows whether false was set on purpose.
    /// </summary>
    private bool audioEnabled_;
    public bool HasAudioEnabled { get { return hasAudioEnabled; } }
    public bool AudioEnabled { get { return audioEnabled_; } }
    /// <summary>
    /// The ids, in a list created empty for each instance.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> UidsList { get { return uids_; } }
    public int UidsCount { get { return uids_.Count; } }
    public uint GetUids(int index) { return uids_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserAudioState, Builder> {
      public bool AudioEnabled { get { return result.AudioEnabled; } set { SetAudioEnabled(value); } }
      /// <summary>
      /// SetAudioEnabled(false) still raises HasAudioEnabled.
      /// </summary>
      public Builder SetAudioEnabled(bool value) { result.hasAudioEnabled = true; result.audioEnabled_ = value; return this; }
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id to Uids and returns the builder.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserLocationState : pb::GeneratedMessage<UserLocationState, UserLocationState.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 15.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserLocationState__Descriptor; } }
    /// <summary>
    /// The table binds LocationEnabled, ReportPeriod and Uids.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserLocationState, UserLocationState.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserLocationState__FieldAccessorTable; } }
    private bool hasLocationEnabled;
    /// <summary>
    /// Defaults to false until SetLocationEnabled is called.
    /// </summary>
    private bool locationEnabled_;
    public bool HasLocationEnabled { get { return hasLocationEnabled; } }
    public bool LocationEnabled { get { return locationEnabled_; } }
    private bool hasReportPeriod;
    /// <summary>
    /// ReportPeriod defaults to 0. This class gives no unit for it and checks no range.
    /// </summary>
    private uint reportPeriod_;
    public bool HasReportPeriod { get { return hasReportPeriod; } }
    /// <summary>
    /// Returns 0 when HasReportPeriod is false, the same as an explicit SetReportPeriod(0).
    /// </summary>
    public uint ReportPeriod { get { return reportPeriod_; } }
    /// <summary>
    /// The ids, in a list created empty for each instance.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> UidsList { get { return uids_; } }
    public int UidsCount { get { return uids_.Count; } }
    public uint GetUids(int index) { return uids_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserLocationState, Builder> {
      public bool LocationEnabled { get { return result.LocationEnabled; } set { SetLocationEnabled(value); } }
      /// <summary>
      /// Raises HasLocationEnabled and stores the bool.
      /// </summary>
      public Builder SetLocationEnabled(bool value) { result.hasLocationEnabled = true; result.locationEnabled_ = value; return this; }
      public uint ReportPeriod { get { return result.ReportPeriod; } set { SetReportPeriod(value); } }
      /// <summary>
      /// Stores the uint as given and raises HasReportPeriod.
      /// </summary>
      public Builder SetReportPeriod(uint value) { result.hasReportPeriod = true; result.reportPeriod_ = value; return this; }
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id to Uids and returns the builder.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserContactsChanged : pb::GeneratedMessage<UserContactsChanged, UserContactsChanged.Builder> {
    /// <summary>
    /// Forwards to the descriptor from index 16.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.server.Server.internal__static_ptt_server_UserContactsChanged__Descriptor; } }
    /// <summary>
    /// The table binds Uid, UpdateUids and RmUids.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<UserContactsChanged, UserContactsChanged.Builder> InternalFieldAccessors { get { return global::ptt.server.Server.internal__static_ptt_server_UserContactsChanged__FieldAccessorTable; } }
    /// <summary>
    /// Only Uid has a Has flag; the other two fields are lists.
    /// </summary>
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    /// <summary>
    /// UpdateUids, created empty for each instance.
    /// </summary>
    private pbc::PopsicleList<uint> updateUids_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> UpdateUidsList { get { return updateUids_; } }
    public int UpdateUidsCount { get { return updateUids_.Count; } }
    public uint GetUpdateUids(int index) { return updateUids_[index]; }
    /// <summary>
    /// RmUids, a separate list, also created empty for each instance.
    /// </summary>
    private pbc::PopsicleList<uint> rmUids_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> RmUidsList { get { return rmUids_; } }
    public int RmUidsCount { get { return rmUids_.Count; } }
    /// <summary>
    /// index has to be between 0 and RmUidsCount - 1.
    /// </summary>
    public uint GetRmUids(int index) { return rmUids_[index]; }
    /// <summary>
    /// Each call constructs a new Builder for a UserContactsChanged.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserContactsChanged, Builder> {
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Raises HasUid and stores the id.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public pbc::IPopsicleList<uint> UpdateUidsList { get { return result.updateUids_; } }
      /// <summary>
      /// Appends to UpdateUids only.
      /// </summary>
      public Builder AddUpdateUids(uint value) { result.updateUids_.Add(value); return this; }
      public pbc::IPopsicleList<uint> RmUidsList { get { return result.rmUids_; } }
      /// <summary>
      /// Appends to RmUids only and returns the builder, so both kinds of Add calls can be chained.
      /// </summary>
      public Builder AddRmUids(uint value) { result.rmUids_.Add(value); return this; }
    }
  }
}
}
#endregion Designer generated code
