/*
 * The messages the server pushes (ptt.push), in the generated form of the other ptt files. The
 * descriptor below is protoc's FileDescriptorProto of push.proto beside this file; the static
 * constructor builds it against Datastruct's and fills each message's descriptor and accessor table.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ptt.push {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Push {
    #region Static variables
    /// <summary>
    /// One descriptor and one accessor table per message, ten pairs in all counting the nested
    /// MemberChanged; the assigner in the static constructor writes each once, and C# runs that
    /// constructor before any of these fields is first read from outside it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_push_CurrentGroup__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.CurrentGroup, global::ptt.push.CurrentGroup.Builder> internal__static_ptt_push_CurrentGroup__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_push_GroupListChanged__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.GroupListChanged, global::ptt.push.GroupListChanged.Builder> internal__static_ptt_push_GroupListChanged__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_push_Kickout__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.Kickout, global::ptt.push.Kickout.Builder> internal__static_ptt_push_Kickout__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_push_LostMic__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.LostMic, global::ptt.push.LostMic.Builder> internal__static_ptt_push_LostMic__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_push_MemberGetMic__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.MemberGetMic, global::ptt.push.MemberGetMic.Builder> internal__static_ptt_push_MemberGetMic__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_push_MemberLostMic__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.MemberLostMic, global::ptt.push.MemberLostMic.Builder> internal__static_ptt_push_MemberLostMic__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_push_MembersChanged__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.MembersChanged, global::ptt.push.MembersChanged.Builder> internal__static_ptt_push_MembersChanged__FieldAccessorTable;
    /// <summary>
    /// The nested MemberChanged pair is filled from its parent's descriptor rather than from the
    /// file's top-level list; see the assigner.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_push_MembersChanged_MemberChanged__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.MembersChanged.Types.MemberChanged, global::ptt.push.MembersChanged.Types.MemberChanged.Builder> internal__static_ptt_push_MembersChanged_MemberChanged__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_push_Reconfigured__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.Reconfigured, global::ptt.push.Reconfigured.Builder> internal__static_ptt_push_Reconfigured__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_push_UsersChanged__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.push.UsersChanged, global::ptt.push.UsersChanged.Builder> internal__static_ptt_push_UsersChanged__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the FileDescriptor the assigner stored; the assigner reads this property right after
    /// storing the root, so inside the delegate that assignment must come first.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Parses the embedded descriptor with Datastruct's descriptor as its one dependency, so the
    /// ptt.Group, ptt.User and ptt.Configure types the fields below use can be resolved, then hands
    /// the built file to the assigner.
    /// </summary>
    static Push() {
      // The literals are concatenated into one Base64 string before decoding, so the break points
      // mean nothing; the bytes must stay in step with the message classes below, whose order and
      // property names the assigner relies on.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgpwdXNoLnByb3RvEghwdHQucHVzaBoQZGF0YXN0cnVjdC5wcm90byJFCgxD",
            "dXJyZW50R3JvdXASCwoDZ2lkGAEgAigNEgoKAmlwGAIgASgNEgwKBHBvcnQY",
            "AyABKA0SDgoGcmVhc29uGAQgASgJIkgKEEdyb3VwTGlzdENoYW5nZWQSIQoN",
            "dXBkYXRlX2dyb3VwcxgBIAMoCzIKLnB0dC5Hcm91cBIRCglybV9ncm91cHMY",
            "AiADKA0iGQoHS2lja291dBIOCgZyZWFzb24YASABKAkiJgoHTG9zdE1pYxIL",
            "CgNnaWQYASACKA0SDgoGcmVhc29uGAIgASgJIigKDE1lbWJlckdldE1pYxIL",
            "CgNnaWQYASACKA0SCwoDdWlkGAIgAigNIikKDU1lbWJlckxvc3RNaWMSCwoD",
            "Z2lkGAEgAigNEgsKA3VpZBgCIAIoDSLNAQoOTWVtYmVyc0NoYW5nZWQSNwoH",
            "Y2hhbmdlcxgBIAMoCzImLnB0dC5wdXNoLk1lbWJlcnNDaGFuZ2VkLk1lbWJl",
            "ckNoYW5nZWQagQEKDU1lbWJlckNoYW5nZWQSCwoDZ2lkGAEgAigNEhYKDmpv",
            "aW5lZF9tZW1iZXJzGAIgAygNEhQKDGxlZnRfbWVtYmVycxgDIAMoDRIhCg51",
            "cGRhdGVfbWVtYmVycxgEIAMoCzIJLnB0dC5Vc2VyEhIKCnJtX21lbWJlcnMY",
            "BSADKA0iLAoMUmVjb25maWd1cmVkEhwKBGNvbmYYASACKAsyDi5wdHQuQ29u",
            "ZmlndXJlIigKDFVzZXJzQ2hhbmdlZBIYCgV1c2VycxgBIAMoCzIJLnB0dC5V",
            "c2Vy"));
      // Run by the library once the file is built: stores the root, then pairs each message class
      // with its descriptor and with an accessor table naming that class's C# properties.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Top-level indexes follow the order the descriptor declares its messages: 0 CurrentGroup
        // through 6 MembersChanged, then 7 Reconfigured and 8 UsersChanged; reordering the
        // messages in the descriptor without renumbering here would pair a class with another
        // message's descriptor.
        internal__static_ptt_push_CurrentGroup__Descriptor = Descriptor.MessageTypes[0];
        // The names are given in field order and match the properties the class exposes, here Gid,
        // Ip, Port and Reason, each with its Has form.
        internal__static_ptt_push_CurrentGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.CurrentGroup, global::ptt.push.CurrentGroup.Builder>(internal__static_ptt_push_CurrentGroup__Descriptor,
                new string[] { "Gid", "Ip", "Port", "Reason", });
        internal__static_ptt_push_GroupListChanged__Descriptor = Descriptor.MessageTypes[1];
        // Repeated fields are named by their base name; the class builds UpdateGroupsList,
        // UpdateGroupsCount and GetUpdateGroups, and the builder AddUpdateGroups, on that same
        // base.
        internal__static_ptt_push_GroupListChanged__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.GroupListChanged, global::ptt.push.GroupListChanged.Builder>(internal__static_ptt_push_GroupListChanged__Descriptor,
                new string[] { "UpdateGroups", "RmGroups", });
        // Kickout carries only Reason, so its table lists one name.
        internal__static_ptt_push_Kickout__Descriptor = Descriptor.MessageTypes[2];
        internal__static_ptt_push_Kickout__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.Kickout, global::ptt.push.Kickout.Builder>(internal__static_ptt_push_Kickout__Descriptor,
                new string[] { "Reason", });
        // LostMic names Gid and Reason, the same property names CurrentGroup uses for its first
        // and last fields.
        internal__static_ptt_push_LostMic__Descriptor = Descriptor.MessageTypes[3];
        internal__static_ptt_push_LostMic__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.LostMic, global::ptt.push.LostMic.Builder>(internal__static_ptt_push_LostMic__Descriptor,
                new string[] { "Gid", "Reason", });
        internal__static_ptt_push_MemberGetMic__Descriptor = Descriptor.MessageTypes[4];
        internal__static_ptt_push_MemberGetMic__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.MemberGetMic, global::ptt.push.MemberGetMic.Builder>(internal__static_ptt_push_MemberGetMic__Descriptor,
                new string[] { "Gid", "Uid", });
        // MemberLostMic has the same two fields as MemberGetMic at index 4; only the descriptor,
        // and so the message's full name, tells the two apart.
        internal__static_ptt_push_MemberLostMic__Descriptor = Descriptor.MessageTypes[5];
        internal__static_ptt_push_MemberLostMic__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.MemberLostMic, global::ptt.push.MemberLostMic.Builder>(internal__static_ptt_push_MemberLostMic__Descriptor,
                new string[] { "Gid", "Uid", });
        // MembersChanged itself has one repeated field, Changes, whose entries are the nested type
        // set up next.
        internal__static_ptt_push_MembersChanged__Descriptor = Descriptor.MessageTypes[6];
        internal__static_ptt_push_MembersChanged__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.MembersChanged, global::ptt.push.MembersChanged.Builder>(internal__static_ptt_push_MembersChanged__Descriptor,
                new string[] { "Changes", });
        // The nested type comes from NestedTypes of MembersChanged, not from MessageTypes, which
        // holds only top-level messages; that is why Reconfigured below is index 7 and not 8.
        internal__static_ptt_push_MembersChanged_MemberChanged__Descriptor = internal__static_ptt_push_MembersChanged__Descriptor.NestedTypes[0];
        internal__static_ptt_push_MembersChanged_MemberChanged__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.MembersChanged.Types.MemberChanged, global::ptt.push.MembersChanged.Types.MemberChanged.Builder>(internal__static_ptt_push_MembersChanged_MemberChanged__Descriptor,
                new string[] { "Gid", "JoinedMembers", "LeftMembers", "UpdateMembers", "RmMembers", });
        // Reconfigured has one message-typed field, Conf, whose type comes from Datastruct.
        internal__static_ptt_push_Reconfigured__Descriptor = Descriptor.MessageTypes[7];
        internal__static_ptt_push_Reconfigured__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.Reconfigured, global::ptt.push.Reconfigured.Builder>(internal__static_ptt_push_Reconfigured__Descriptor,
                new string[] { "Conf", });
        // UsersChanged is the ninth and last top-level message, index 8.
        internal__static_ptt_push_UsersChanged__Descriptor = Descriptor.MessageTypes[8];
        internal__static_ptt_push_UsersChanged__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.push.UsersChanged, global::ptt.push.UsersChanged.Builder>(internal__static_ptt_push_UsersChanged__Descriptor,
                new string[] { "Users", });
        // Returning null gives the library no extension registry.
        return null;
      };
      // Reading Datastruct.Descriptor runs Datastruct's static constructor first, so its
      // descriptor exists before this file is built against it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::ptt.Datastruct.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CurrentGroup : pb::GeneratedMessage<CurrentGroup, CurrentGroup.Builder> {
    /// <summary>
    /// Each message's Descriptor reads the field the assigner set; the first such read runs Push's
    /// static constructor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_CurrentGroup__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<CurrentGroup, CurrentGroup.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_CurrentGroup__FieldAccessorTable; } }
    /// <summary>
    /// Each scalar field pairs a has-flag with its value: gid_ is 0 until set, so HasGid is what
    /// tells a group id of 0 from one never set.
    /// </summary>
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Ip and Port are plain uints like Gid; nothing in this class limits their range or fixes a
    /// byte order, so a port above 65535 is stored as given.
    /// </summary>
    private bool hasIp;
    private uint ip_;
    public bool HasIp { get { return hasIp; } }
    public uint Ip { get { return ip_; } }
    private bool hasPort;
    private uint port_;
    public bool HasPort { get { return hasPort; } }
    public uint Port { get { return port_; } }
    private bool hasReason;
    /// <summary>
    /// reason_ starts as an empty string rather than null, so reading Reason on an unset field is
    /// harmless; HasReason says whether a reason was actually set.
    /// </summary>
    private string reason_ = "";
    public bool HasReason { get { return hasReason; } }
    public string Reason { get { return reason_; } }
    /// <summary>
    /// Returns a fresh builder; the setters below write into the result it holds until Build.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CurrentGroup, Builder> {
      /// <summary>
      /// The property setter goes through SetGid so the presence flag is raised too; the getter
      /// reads the result being built.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Writes flag and value straight into the result under construction and returns the builder,
      /// so calls chain: CreateBuilder().SetGid(7).SetPort(5000) leaves HasGid and HasPort true and
      /// HasIp false.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      public uint Ip { get { return result.Ip; } set { SetIp(value); } }
      public Builder SetIp(uint value) { result.hasIp = true; result.ip_ = value; return this; }
      public uint Port { get { return result.Port; } set { SetPort(value); } }
      public Builder SetPort(uint value) { result.hasPort = true; result.port_ = value; return this; }
      public string Reason { get { return result.Reason; } set { SetReason(value); } }
      /// <summary>
      /// Raises HasReason for whatever text is passed; the builder does not inspect the value.
      /// </summary>
      public Builder SetReason(string value) { result.hasReason = true; result.reason_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class GroupListChanged : pb::GeneratedMessage<GroupListChanged, GroupListChanged.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_GroupListChanged__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<GroupListChanged, GroupListChanged.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_GroupListChanged__FieldAccessorTable; } }
    /// <summary>
    /// Repeated fields have no has-flag: the list starts empty, so UpdateGroupsCount is 0 for a
    /// message that carries no groups.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Group> updateGroups_ = new pbc::PopsicleList<global::ptt.Group>();
    public scg::IList<global::ptt.Group> UpdateGroupsList { get { return updateGroups_; } }
    public int UpdateGroupsCount { get { return updateGroups_.Count; } }
    public global::ptt.Group GetUpdateGroups(int index) { return updateGroups_[index]; }
    /// <summary>
    /// RmGroups holds bare uint ids rather than Group entries, unlike UpdateGroups.
    /// </summary>
    private pbc::PopsicleList<uint> rmGroups_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> RmGroupsList { get { return rmGroups_; } }
    public int RmGroupsCount { get { return rmGroups_.Count; } }
    public uint GetRmGroups(int index) { return rmGroups_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<GroupListChanged, Builder> {
      /// <summary>
      /// The builder hands out the same list object the result keeps, so items added through it or
      /// through AddUpdateGroups land in the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.Group> UpdateGroupsList { get { return result.updateGroups_; } }
      /// <summary>
      /// Appends in call order and keeps duplicates; adding the same Group twice gives
      /// UpdateGroupsCount 2.
      /// </summary>
      public Builder AddUpdateGroups(global::ptt.Group value) { result.updateGroups_.Add(value); return this; }
      public pbc::IPopsicleList<uint> RmGroupsList { get { return result.rmGroups_; } }
      /// <summary>
      /// AddRmGroups likewise appends, and the message holds the ids in the order they were added.
      /// </summary>
      public Builder AddRmGroups(uint value) { result.rmGroups_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Kickout : pb::GeneratedMessage<Kickout, Kickout.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_Kickout__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Kickout, Kickout.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_Kickout__FieldAccessorTable; } }
    private bool hasReason;
    /// <summary>
    /// Kickout's reason starts as an empty string like CurrentGroup's, with HasReason telling
    /// whether it was set.
    /// </summary>
    private string reason_ = "";
    public bool HasReason { get { return hasReason; } }
    public string Reason { get { return reason_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Kickout, Builder> {
      public string Reason { get { return result.Reason; } set { SetReason(value); } }
      /// <summary>
      /// Returns the builder so the reason can be set in one chained call before Build.
      /// </summary>
      public Builder SetReason(string value) { result.hasReason = true; result.reason_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LostMic : pb::GeneratedMessage<LostMic, LostMic.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_LostMic__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<LostMic, LostMic.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_LostMic__FieldAccessorTable; } }
    /// <summary>
    /// LostMic pairs a group id with a reason, each with its own has-flag.
    /// </summary>
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    private bool hasReason;
    private string reason_ = "";
    public bool HasReason { get { return hasReason; } }
    public string Reason { get { return reason_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<LostMic, Builder> {
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      public string Reason { get { return result.Reason; } set { SetReason(value); } }
      public Builder SetReason(string value) { result.hasReason = true; result.reason_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MemberGetMic : pb::GeneratedMessage<MemberGetMic, MemberGetMic.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_MemberGetMic__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<MemberGetMic, MemberGetMic.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_MemberGetMic__FieldAccessorTable; } }
    /// <summary>
    /// MemberGetMic carries a group id and a user id, both uints that read 0 until set.
    /// </summary>
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MemberGetMic, Builder> {
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MemberLostMic : pb::GeneratedMessage<MemberLostMic, MemberLostMic.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_MemberLostMic__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<MemberLostMic, MemberLostMic.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_MemberLostMic__FieldAccessorTable; } }
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Like Gid, uid_ reads 0 until set, so HasUid is needed to tell a user id of 0 from a missing
    /// one.
    /// </summary>
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MemberLostMic, Builder> {
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MembersChanged : pb::GeneratedMessage<MembersChanged, MembersChanged.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_MembersChanged__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<MembersChanged, MembersChanged.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_MembersChanged__FieldAccessorTable; } }
    /// <summary>
    /// Holds nested MemberChanged entries, each naming its own Gid, so one message can report
    /// changes for several groups.
    /// </summary>
    private pbc::PopsicleList<global::ptt.push.MembersChanged.Types.MemberChanged> changes_ = new pbc::PopsicleList<global::ptt.push.MembersChanged.Types.MemberChanged>();
    public scg::IList<global::ptt.push.MembersChanged.Types.MemberChanged> ChangesList { get { return changes_; } }
    public int ChangesCount { get { return changes_.Count; } }
    public global::ptt.push.MembersChanged.Types.MemberChanged GetChanges(int index) { return changes_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class MemberChanged : pb::GeneratedMessage<MemberChanged, MemberChanged.Builder> {
        /// <summary>
        /// Reads the descriptor the assigner took from NestedTypes[0] of MembersChanged.
        /// </summary>
        public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_MembersChanged_MemberChanged__Descriptor; } }
        protected override pb::FieldAccess.FieldAccessorTable<MemberChanged, MemberChanged.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_MembersChanged_MemberChanged__FieldAccessorTable; } }
        /// <summary>
        /// Gid is the entry's only scalar; the four member lists beside it have no has-flags and
        /// start empty.
        /// </summary>
        private bool hasGid;
        private uint gid_;
        public bool HasGid { get { return hasGid; } }
        public uint Gid { get { return gid_; } }
        /// <summary>
        /// JoinedMembers, LeftMembers and RmMembers hold uint ids, while UpdateMembers holds whole
        /// ptt.User entries.
        /// </summary>
        private pbc::PopsicleList<uint> joinedMembers_ = new pbc::PopsicleList<uint>();
        public scg::IList<uint> JoinedMembersList { get { return joinedMembers_; } }
        public int JoinedMembersCount { get { return joinedMembers_.Count; } }
        public uint GetJoinedMembers(int index) { return joinedMembers_[index]; }
        private pbc::PopsicleList<uint> leftMembers_ = new pbc::PopsicleList<uint>();
        public scg::IList<uint> LeftMembersList { get { return leftMembers_; } }
        public int LeftMembersCount { get { return leftMembers_.Count; } }
        public uint GetLeftMembers(int index) { return leftMembers_[index]; }
        /// <summary>
        /// The User type is Datastruct's, one reason Push is built with that file as its
        /// dependency.
        /// </summary>
        private pbc::PopsicleList<global::ptt.User> updateMembers_ = new pbc::PopsicleList<global::ptt.User>();
        public scg::IList<global::ptt.User> UpdateMembersList { get { return updateMembers_; } }
        public int UpdateMembersCount { get { return updateMembers_.Count; } }
        public global::ptt.User GetUpdateMembers(int index) { return updateMembers_[index]; }
        private pbc::PopsicleList<uint> rmMembers_ = new pbc::PopsicleList<uint>();
        public scg::IList<uint> RmMembersList { get { return rmMembers_; } }
        public int RmMembersCount { get { return rmMembers_.Count; } }
        public uint GetRmMembers(int index) { return rmMembers_[index]; }
        public static Builder CreateBuilder() { return new Builder(); }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<MemberChanged, Builder> {
          /// <summary>
          /// SetGid raises the flag as in the top-level messages; each Add method below appends to
          /// the list the result holds.
          /// </summary>
          public uint Gid { get { return result.Gid; } set { SetGid(value); } }
          public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
          public pbc::IPopsicleList<uint> JoinedMembersList { get { return result.joinedMembers_; } }
          public Builder AddJoinedMembers(uint value) { result.joinedMembers_.Add(value); return this; }
          public pbc::IPopsicleList<uint> LeftMembersList { get { return result.leftMembers_; } }
          public Builder AddLeftMembers(uint value) { result.leftMembers_.Add(value); return this; }
          public pbc::IPopsicleList<global::ptt.User> UpdateMembersList { get { return result.updateMembers_; } }
          /// <summary>
          /// The User is added as passed; it is built by its own builder before being added here.
          /// </summary>
          public Builder AddUpdateMembers(global::ptt.User value) { result.updateMembers_.Add(value); return this; }
          public pbc::IPopsicleList<uint> RmMembersList { get { return result.rmMembers_; } }
          public Builder AddRmMembers(uint value) { result.rmMembers_.Add(value); return this; }
        }
      }
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MembersChanged, Builder> {
      /// <summary>
      /// Entries are appended in call order; each MemberChanged is built by its own builder before
      /// being added.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.push.MembersChanged.Types.MemberChanged> ChangesList { get { return result.changes_; } }
      public Builder AddChanges(global::ptt.push.MembersChanged.Types.MemberChanged value) { result.changes_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Reconfigured : pb::GeneratedMessage<Reconfigured, Reconfigured.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_Reconfigured__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Reconfigured, Reconfigured.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_Reconfigured__FieldAccessorTable; } }
    /// <summary>
    /// Message-typed field: hasConf records presence and conf_ stays null until SetConf.
    /// </summary>
    private bool hasConf;
    private global::ptt.Configure conf_;
    public bool HasConf { get { return hasConf; } }
    /// <summary>
    /// When conf_ is null the getter returns Configure.DefaultInstance instead, so test HasConf to
    /// know whether a configuration came with the message.
    /// </summary>
    public global::ptt.Configure Conf { get { return conf_ ?? global::ptt.Configure.DefaultInstance; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Reconfigured, Builder> {
      public global::ptt.Configure Conf { get { return result.Conf; } set { SetConf(value); } }
      /// <summary>
      /// Marks Conf present and stores the given instance in the result.
      /// </summary>
      public Builder SetConf(global::ptt.Configure value) { result.hasConf = true; result.conf_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UsersChanged : pb::GeneratedMessage<UsersChanged, UsersChanged.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.push.Push.internal__static_ptt_push_UsersChanged__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<UsersChanged, UsersChanged.Builder> InternalFieldAccessors { get { return global::ptt.push.Push.internal__static_ptt_push_UsersChanged__FieldAccessorTable; } }
    /// <summary>
    /// Users starts as an empty list with no has-flag, so a UsersChanged without users has
    /// UsersCount 0.
    /// </summary>
    private pbc::PopsicleList<global::ptt.User> users_ = new pbc::PopsicleList<global::ptt.User>();
    public scg::IList<global::ptt.User> UsersList { get { return users_; } }
    public int UsersCount { get { return users_.Count; } }
    public global::ptt.User GetUsers(int index) { return users_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UsersChanged, Builder> {
      /// <summary>
      /// Same list object as the result's, as in the other builders; AddUsers appends in call
      /// order.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.User> UsersList { get { return result.users_; } }
      public Builder AddUsers(global::ptt.User value) { result.users_.Add(value); return this; }
    }
  }
  #endregion
}

#endregion Designer generated code
