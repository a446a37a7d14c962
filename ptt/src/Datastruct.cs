/*
 * Builds and holds the schema for eighteen message types: agent, company, user, chat user, group,
 * group membership, department, department membership, coordinate, location, configuration, media
 * file, worksheet, date-time, system info, mobile card info and server. The static constructor
 * decodes an embedded serialized schema and passes it to the protocol buffers library. The library
 * then calls back into an assigner delegate, which fills each static descriptor and accessor-table
 * pair by position. The message classes depend on these static fields, so this type's initializer
 * must run first; reading any static member of Datastruct makes the runtime run it exactly once.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ptt {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Datastruct {
    #region Static variables
    /// <summary>
    /// Each message type has a descriptor and accessor-table pair. Both stay null until the
    /// assigner in the static constructor runs. Each descriptor is taken from
    /// Descriptor.MessageTypes by index, so its slot depends on the order of the message types
    /// inside the encoded schema, not on the order of these declarations.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_AgentInfo__Descriptor;
    /// <summary>
    /// An accessor table links each field in a descriptor to the property of the same name on the
    /// message class and its Builder. This is what lets fields be read or set by descriptor instead
    /// of through the typed properties.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.AgentInfo, global::ptt.AgentInfo.Builder> internal__static_ptt_AgentInfo__FieldAccessorTable;
    /// <summary>
    /// Filled from MessageTypes[1] by the assigner. CompanyInfo.Descriptor and
    /// CompanyInfo.InternalFieldAccessors return these two fields as they stand. Touching them
    /// makes the runtime finish Datastruct's static constructor first, because the class has an
    /// explicit static constructor. A CompanyInfo descriptor therefore never reads as null merely
    /// because Datastruct had not been used yet.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_CompanyInfo__Descriptor;
    /// <summary>
    /// The table's type arguments tie it to CompanyInfo and CompanyInfo.Builder. It must be built
    /// against the CompanyInfo descriptor and no other, because the names it holds are looked up as
    /// members of these two classes.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.CompanyInfo, global::ptt.CompanyInfo.Builder> internal__static_ptt_CompanyInfo__FieldAccessorTable;
    /// <summary>
    /// The UserInfo pair. UserInfo holds a CompanyInfo, and CompanyInfo holds an AgentInfo. The
    /// descriptors for those nested messages sit in the same MessageTypes list, so all three pairs
    /// are filled in the same assigner run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_UserInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.UserInfo, global::ptt.UserInfo.Builder> internal__static_ptt_UserInfo__FieldAccessorTable;
    /// <summary>
    /// The User pair. GroupMembers and DepartmentMembers both keep lists of User, so their
    /// descriptors refer to this message type as well as to their own.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_User__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.User, global::ptt.User.Builder> internal__static_ptt_User__FieldAccessorTable;
    /// <summary>
    /// The ChatUser pair. ChatUser.Descriptor reads the first field, and
    /// ChatUser.InternalFieldAccessors reads the second.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_ChatUser__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.ChatUser, global::ptt.ChatUser.Builder> internal__static_ptt_ChatUser__FieldAccessorTable;
    /// <summary>
    /// The Group pair. Department's ChatGroups list holds Group messages, so this descriptor is
    /// also reached through Department.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_Group__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Group, global::ptt.Group.Builder> internal__static_ptt_Group__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_GroupMembers__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.GroupMembers, global::ptt.GroupMembers.Builder> internal__static_ptt_GroupMembers__FieldAccessorTable;
    /// <summary>
    /// The Department pair. Department lists Department values in SubDepartments, so the descriptor
    /// refers to its own message type.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_Department__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Department, global::ptt.Department.Builder> internal__static_ptt_Department__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_DepartmentMembers__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.DepartmentMembers, global::ptt.DepartmentMembers.Builder> internal__static_ptt_DepartmentMembers__FieldAccessorTable;
    /// <summary>
    /// The Coordinate pair. Location carries a Coordinate, so Location's descriptor points at this
    /// one.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_Coordinate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Coordinate, global::ptt.Coordinate.Builder> internal__static_ptt_Coordinate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_Location__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Location, global::ptt.Location.Builder> internal__static_ptt_Location__FieldAccessorTable;
    /// <summary>
    /// The Configure pair. Configure.Descriptor and Configure.InternalFieldAccessors read these
    /// fields.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_Configure__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Configure, global::ptt.Configure.Builder> internal__static_ptt_Configure__FieldAccessorTable;
    /// <summary>
    /// The MediaFile pair. Worksheet carries a MediaFile, so Worksheet's descriptor points at this
    /// one.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_MediaFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.MediaFile, global::ptt.MediaFile.Builder> internal__static_ptt_MediaFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_Worksheet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Worksheet, global::ptt.Worksheet.Builder> internal__static_ptt_Worksheet__FieldAccessorTable;
    /// <summary>
    /// The type arguments name global::ptt.DateTime in full. The message type in this namespace is
    /// called DateTime, and the full name keeps it apart from System.DateTime. Location's Datetime
    /// field uses this message.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_DateTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.DateTime, global::ptt.DateTime.Builder> internal__static_ptt_DateTime__FieldAccessorTable;
    /// <summary>
    /// The SystemInfo pair. All five of its fields are strings.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_SystemInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.SystemInfo, global::ptt.SystemInfo.Builder> internal__static_ptt_SystemInfo__FieldAccessorTable;
    /// <summary>
    /// The MobileCardInfo pair. All three of its fields are strings.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_MobileCardInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.MobileCardInfo, global::ptt.MobileCardInfo.Builder> internal__static_ptt_MobileCardInfo__FieldAccessorTable;
    /// <summary>
    /// The Server pair is the last one declared. Its descriptor is taken from index 17.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_Server__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Server, global::ptt.Server.Builder> internal__static_ptt_Server__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// The method body is empty, so calling it leaves the registry as it was. No extensions are
    /// added, which matches the assigner returning null.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the value the assigner stored. Reading this property first triggers the static
    /// constructor, so callers see a built descriptor unless that constructor threw.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      // The assigner reads this property while the static constructor is still running. On that
      // same thread the runtime does not start the constructor again. It returns the descriptor
      // field as it currently is, which the assigner has already set.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only inside the assigner, during type initialization. Afterwards it is read-only in
    /// practice.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// The runtime runs this once per application domain, before the first access to any static
    /// member. If any step here throws, the runtime rethrows it as a TypeInitializationException,
    /// and every later use of Datastruct fails the same way.
    /// </summary>
    static Datastruct() {
      // The schema is embedded as text and turned back into raw bytes here.
      // Convert.FromBase64String throws a FormatException if the text is malformed, and that would
      // abort type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBkYXRhc3RydWN0LnByb3RvEgNwdHQiNQoJQWdlbnRJbmZvEgoKAmlkGAEg",
            "AigFEgwKBG5hbWUYAiACKAkSDgoGcHJlZml4GAMgASgJIkYKC0NvbXBhbnlJ",
            "bmZvEgoKAmlkGAEgAigFEgwKBG5hbWUYAiACKAkSHQoFYWdlbnQYZCABKAsy",
            "Di5wdHQuQWdlbnRJbmZvIqkBCghVc2VySW5mbxILCgN1aWQYASACKA0SDAoE",
            "bmFtZRgCIAIoCRIPCgRyb2xlGAMgASgFOgEwEhUKBm9ubGluZRgEIAEoCDoF",
            "ZmFsc2USGwoNYXVkaW9fZW5hYmxlZBgFIAEoCDoEdHJ1ZRIaCgtsb2NhdGlv",
            "bl9vbhgGIAEoCDoFZmFsc2USIQoHY29tcGFueRhkIAEoCzIQLnB0dC5Db21w",
            "YW55SW5mbyLoAQoEVXNlchILCgN1aWQYASACKA0SEQoJdGltZXN0YW1wGAIg",
            "ASgNEgwKBG5hbWUYAyABKAkSFQoGb25saW5lGAQgASgIOgVmYWxzZRIbCg1h",
            "dWRpb19lbmFibGVkGAUgASgIOgR0cnVlEhQKBXNsZWVwGAYgASgIOgVmYWxz",
            "ZRISCgNkbmQYByABKAg6BWZhbHNlEg8KBHJvbGUYCCABKAU6ATASFQoKZGVw",
            "YXJ0bWVudBgJIAEoDToBMBITCgtsb2NhdGlvbl9vbhgKIAEoCBIXCg9sb2Nh",
            "dGlvbl9wZXJpb2QYCyABKA0iSAoIQ2hhdFVzZXISCwoDdWlkGAEgAigNEhYK",
            "DmV4cGVjdF9wYXlsb2FkGAIgASgNEhcKD2FjY2VwdF9wYXlsb2FkcxgDIAMo",
            "DSKSAQoFR3JvdXASCwoDZ2lkGAEgAigNEhEKCXRpbWVzdGFtcBgCIAEoDRIM",
            "CgRuYW1lGAMgASgJEisKBHR5cGUYBCABKA4yFC5wdHQuR3JvdXAuR3JvdXBU",
            "eXBlOgdCVUlMVElOIi4KCUdyb3VwVHlwZRILCgdCVUlMVElOEAASCgoGU1RB",
            "VElDEAESCAoEVEVNUBACIlwKDEdyb3VwTWVtYmVycxILCgNnaWQYASACKA0S",
            "EAoIaW5ncm91cHMYAiADKA0SEQoJb3V0Z3JvdXBzGAMgAygNEhoKB21lbWJl",
            "cnMYBCADKAsyCS5wdHQuVXNlciKXAQoKRGVwYXJ0bWVudBILCgNkaWQYASAC",
            "KA0SEQoJdGltZXN0YW1wGAIgASgNEgwKBG5hbWUYAyABKAkSKAoPc3ViX2Rl",
            "cGFydG1lbnRzGAQgAygLMg8ucHR0LkRlcGFydG1lbnQSHwoLY2hhdF9ncm91",
            "cHMYBSADKAsyCi5wdHQuR3JvdXASEAoFc3VwZXIYBiABKA06ATAiPAoRRGVw",
            "YXJ0bWVudE1lbWJlcnMSCwoDZGlkGAEgAigNEhoKB21lbWJlcnMYAiADKAsy",
            "CS5wdHQuVXNlciIxCgpDb29yZGluYXRlEhEKCWxvbmdpdHVkZRgBIAIoARIQ",
            "CghsYXRpdHVkZRgCIAIoASLGAQoITG9jYXRpb24SIwoKY29vcmRpbmF0ZRgB",
            "IAIoCzIPLnB0dC5Db29yZGluYXRlEicKBHR5cGUYAiABKA4yEi5wdHQuTG9j",
            "YXRpb24uVHlwZToFV0dTODQSDwoHYWRkcmVzcxgDIAEoCRIfCghkYXRldGlt",
            "ZRgEIAEoCzINLnB0dC5EYXRlVGltZSI6CgRUeXBlEgkKBVdHUzg0EAESCQoF",
            "R0NKMDIQAhIICgRYQTgwEAMSCAoEQkc1NBAEEggKBEJEMDkQBSKcAQoJQ29u",
            "ZmlndXJlEhUKDWRlZmF1bHRfZ3JvdXAYASABKA0SHgoWbG9jYXRpb25fcmVw",
            "b3J0X3BlcmlvZBgCIAEoDRIVCg1hdWRpb19lbmFibGVkGAMgASgIEhcKD3N3",
            "aXRjaF9sb2NhdGlvbhgEIAEoCBIUCgx0b25lX3F1YWxpdHkYBSABKAUSEgoK",
            "c21zX2NlbnRlchgGIAMoCSI1CglNZWRpYUZpbGUSDAoEbWltZRgBIAIoDRIM",
            "CgRuYW1lGAIgASgJEgwKBGRhdGEYAyABKAwibAoJV29ya3NoZWV0Eg0KBXBo",
            "b25lGAEgASgJEhcKD2N1cnJlbnRfYWRkcmVzcxgCIAEoCRITCgtjcmVhdGVf",
            "dGltZRgDIAEoCRIiCgptZWRpYV9maWxlGAQgASgLMg4ucHR0Lk1lZGlhRmls",
            "ZSJ3CghEYXRlVGltZRIMCgR5ZWFyGAEgAigNEg0KBW1vbnRoGAIgAigNEgsK",
            "A2RheRgDIAIoDRIMCgRob3VyGAQgAigNEg4KBm1pbnV0ZRgFIAIoDRIOCgZz",
            "ZWNvbmQYBiACKA0SEwoLbWlsbGlzZWNvbmQYByABKA0iUgoKU3lzdGVtSW5m",
            "bxIKCgJvcxgBIAIoCRILCgNlc24YAiABKAkSDAoEbWVpZBgDIAEoCRIMCgRp",
            "bWVpGAQgASgJEg8KB2NvbnRleHQYBSABKAkiQgoOTW9iaWxlQ2FyZEluZm8S",
            "EAoIb3BlcmF0b3IYASABKAkSDAoEaW1zaRgCIAEoCRIQCghtb2JpbGVubxgD",
            "IAEoCSIiCgZTZXJ2ZXISCgoCaXAYASACKA0SDAoEcG9ydBgCIAIoDUIdChtj",
            "b20uc2hhbmxpdGVjaC5wdHQucHJvdG9jb2w="));
      // The library calls this delegate from inside InternalBuildGeneratedFileFrom and passes the
      // root descriptor it has just built. All static fields are therefore filled before the
      // static constructor returns.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This assignment has to come first. The lines after it read the Descriptor property,
        // which returns this field, and indexing MessageTypes while it is still null would throw a
        // NullReferenceException.
        descriptor = root;
        // Index 0 is taken to be AgentInfo. If a message is added to or reordered in the encoded
        // schema, every index below has to shift with it, or each class will be bound to another
        // message's descriptor.
        internal__static_ptt_AgentInfo__Descriptor = Descriptor.MessageTypes[0];
        // The property names must follow the descriptor's field order and match real properties on
        // AgentInfo and AgentInfo.Builder. A misspelled or misplaced name breaks access to that
        // field.
        internal__static_ptt_AgentInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.AgentInfo, global::ptt.AgentInfo.Builder>(
                internal__static_ptt_AgentInfo__Descriptor,
                new string[] { "Id", "Name", "Prefix", });
        // CompanyInfo takes index 1 and has three properties: Id, Name and Agent.
        internal__static_ptt_CompanyInfo__Descriptor = Descriptor.MessageTypes[1];
        // The "Agent" entry pairs with CompanyInfo.Agent. That getter returns
        // AgentInfo.DefaultInstance when agent_ is null, so reading through that property gives an
        // empty AgentInfo rather than null. HasAgent stays false in that case.
        internal__static_ptt_CompanyInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.CompanyInfo, global::ptt.CompanyInfo.Builder>(
                internal__static_ptt_CompanyInfo__Descriptor,
                new string[] { "Id", "Name", "Agent", });
        // UserInfo takes index 2. Its seven names, from Uid to Company, must stay in the same
        // order as the fields in the descriptor.
        internal__static_ptt_UserInfo__Descriptor = Descriptor.MessageTypes[2];
        // Each name is the stem of members on both classes. UserInfo has HasUid and Uid, and
        // UserInfo.Builder has Uid and SetUid. Renaming a property on one side without renaming
        // its entry here breaks the match for that field.
        internal__static_ptt_UserInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.UserInfo, global::ptt.UserInfo.Builder>(
                internal__static_ptt_UserInfo__Descriptor,
                new string[] { "Uid", "Name", "Role", "Online", "AudioEnabled", "LocationOn", "Company", });
        // User takes index 3 and has the longest list, with eleven property names. Adding a field
        // to the schema means adding its name here, in its position.
        internal__static_ptt_User__Descriptor = Descriptor.MessageTypes[3];
        // Here "Department" names a uint property on User, not the Department message. Inside User
        // the message type is written as global::ptt.Department wherever it is meant. "Timestamp"
        // and "LocationPeriod" are uint stems as well.
        internal__static_ptt_User__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.User, global::ptt.User.Builder>(
                internal__static_ptt_User__Descriptor,
                new string[] { "Uid", "Timestamp", "Name", "Online", "AudioEnabled", "Sleep", "Dnd", "Role", "Department", "LocationOn", "LocationPeriod", });
        // ChatUser takes index 4. AcceptPayloads is one of its named properties, alongside Uid and
        // ExpectPayload.
        internal__static_ptt_ChatUser__Descriptor = Descriptor.MessageTypes[4];
        // AcceptPayloads is a list field, so its stem lines up with different members. ChatUser
        // has AcceptPayloadsList, AcceptPayloadsCount and GetAcceptPayloads, and the builder has
        // AcceptPayloadsList and AddAcceptPayloads. There is no HasAcceptPayloads.
        internal__static_ptt_ChatUser__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.ChatUser, global::ptt.ChatUser.Builder>(
                internal__static_ptt_ChatUser__Descriptor,
                new string[] { "Uid", "ExpectPayload", "AcceptPayloads", });
        // Group takes index 5, with the properties Gid, Timestamp, Name and Type.
        internal__static_ptt_Group__Descriptor = Descriptor.MessageTypes[5];
        // "Type" maps to a property of the nested enum type Group.Types.GroupType. Its default in
        // Group is BUILTIN.
        internal__static_ptt_Group__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Group, global::ptt.Group.Builder>(
                internal__static_ptt_Group__Descriptor,
                new string[] { "Gid", "Timestamp", "Name", "Type", });
        // GroupMembers takes index 6. It names four properties: Gid, Ingroups, Outgroups and
        // Members.
        internal__static_ptt_GroupMembers__Descriptor = Descriptor.MessageTypes[6];
        // Three of these four stems are lists and have no Has member: Ingroups and Outgroups hold
        // uint values, and Members holds User messages. Only Gid has a HasGid flag.
        internal__static_ptt_GroupMembers__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.GroupMembers, global::ptt.GroupMembers.Builder>(
                internal__static_ptt_GroupMembers__Descriptor,
                new string[] { "Gid", "Ingroups", "Outgroups", "Members", });
        // Department takes index 7. Its six names include SubDepartments and ChatGroups, as well
        // as Super.
        internal__static_ptt_Department__Descriptor = Descriptor.MessageTypes[7];
        // SubDepartments holds Department messages inside a Department, and ChatGroups holds Group
        // messages. Both message types are defined in this same schema, as the empty dependency
        // array requires.
        internal__static_ptt_Department__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Department, global::ptt.Department.Builder>(
                internal__static_ptt_Department__Descriptor,
                new string[] { "Did", "Timestamp", "Name", "SubDepartments", "ChatGroups", "Super", });
        // DepartmentMembers takes index 8 and has only two properties, Did and Members.
        internal__static_ptt_DepartmentMembers__Descriptor = Descriptor.MessageTypes[8];
        // The "Members" entry has the same stem as in GroupMembers, and it also holds User
        // messages. The two tables stay separate because they are bound to different message
        // classes.
        internal__static_ptt_DepartmentMembers__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.DepartmentMembers, global::ptt.DepartmentMembers.Builder>(
                internal__static_ptt_DepartmentMembers__Descriptor,
                new string[] { "Did", "Members", });
        // Coordinate takes index 9, with the properties Longitude and Latitude in that order.
        internal__static_ptt_Coordinate__Descriptor = Descriptor.MessageTypes[9];
        // Both names map to double properties. Longitude comes before Latitude, matching the
        // getter and setter order on Coordinate and its builder.
        internal__static_ptt_Coordinate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Coordinate, global::ptt.Coordinate.Builder>(
                internal__static_ptt_Coordinate__Descriptor,
                new string[] { "Longitude", "Latitude", });
        // Location takes index 10, with the properties Coordinate, Type, Address and Datetime.
        internal__static_ptt_Location__Descriptor = Descriptor.MessageTypes[10];
        // Two entries name message-typed properties. Coordinate returns Coordinate.DefaultInstance
        // when it is unset, and Datetime returns ptt.DateTime.DefaultInstance. "Type" maps to the
        // Location.Types.Type enum.
        internal__static_ptt_Location__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Location, global::ptt.Location.Builder>(
                internal__static_ptt_Location__Descriptor,
                new string[] { "Coordinate", "Type", "Address", "Datetime", });
        // Configure takes index 11. Its six names run from DefaultGroup to SmsCenter.
        internal__static_ptt_Configure__Descriptor = Descriptor.MessageTypes[11];
        // SmsCenter is the only list stem here, with SmsCenterList, SmsCenterCount, GetSmsCenter
        // and AddSmsCenter. The other five have Has flags.
        internal__static_ptt_Configure__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Configure, global::ptt.Configure.Builder>(
                internal__static_ptt_Configure__Descriptor,
                new string[] { "DefaultGroup", "LocationReportPeriod", "AudioEnabled", "SwitchLocation", "ToneQuality", "SmsCenter", });
        // MediaFile takes index 12, with the properties Mime, Name and Data.
        internal__static_ptt_MediaFile__Descriptor = Descriptor.MessageTypes[12];
        // "Data" maps to a ByteString property whose unset value is ByteString.Empty. "Mime" maps
        // to a uint, not a string.
        internal__static_ptt_MediaFile__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.MediaFile, global::ptt.MediaFile.Builder>(
                internal__static_ptt_MediaFile__Descriptor,
                new string[] { "Mime", "Name", "Data", });
        // Worksheet takes index 13. One of its properties is MediaFile, alongside Phone,
        // CurrentAddress and CreateTime.
        internal__static_ptt_Worksheet__Descriptor = Descriptor.MessageTypes[13];
        // In Worksheet, "MediaFile" is both a property name and a type name. The class writes the
        // type as global::ptt.MediaFile, so the property entry here resolves to the property.
        internal__static_ptt_Worksheet__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Worksheet, global::ptt.Worksheet.Builder>(
                internal__static_ptt_Worksheet__Descriptor,
                new string[] { "Phone", "CurrentAddress", "CreateTime", "MediaFile", });
        // DateTime takes index 14. Its seven names run from Year to Millisecond.
        internal__static_ptt_DateTime__Descriptor = Descriptor.MessageTypes[14];
        // All seven stems map to uint properties on the DateTime message and its builder, not to
        // System.DateTime members.
        internal__static_ptt_DateTime__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.DateTime, global::ptt.DateTime.Builder>(
                internal__static_ptt_DateTime__Descriptor,
                new string[] { "Year", "Month", "Day", "Hour", "Minute", "Second", "Millisecond", });
        // SystemInfo takes index 15, with the properties Os, Esn, Meid, Imei and Context.
        internal__static_ptt_SystemInfo__Descriptor = Descriptor.MessageTypes[15];
        // Each of the five stems has a Has flag and a string property on SystemInfo, plus a Set
        // method on its builder.
        internal__static_ptt_SystemInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.SystemInfo, global::ptt.SystemInfo.Builder>(
                internal__static_ptt_SystemInfo__Descriptor,
                new string[] { "Os", "Esn", "Meid", "Imei", "Context", });
        // MobileCardInfo takes index 16, with the properties Operator, Imsi and Mobileno.
        internal__static_ptt_MobileCardInfo__Descriptor = Descriptor.MessageTypes[16];
        // The stem "Operator" matches the property Operator. The backing field is called operator_
        // because operator is a reserved word in C#.
        internal__static_ptt_MobileCardInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.MobileCardInfo, global::ptt.MobileCardInfo.Builder>(
                internal__static_ptt_MobileCardInfo__Descriptor,
                new string[] { "Operator", "Imsi", "Mobileno", });
        // Server takes index 17, the last one. If MessageTypes held fewer than eighteen entries,
        // one of these index reads would throw and type initialization would fail.
        internal__static_ptt_Server__Descriptor = Descriptor.MessageTypes[17];
        // Ip and Port both map to uint properties on Server and a matching Set method on its
        // builder.
        internal__static_ptt_Server__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Server, global::ptt.Server.Builder>(
                internal__static_ptt_Server__Descriptor,
                new string[] { "Ip", "Port", });
        // The delegate's return value is an extension registry. Returning null supplies none,
        // which is consistent with RegisterAllExtensions doing nothing.
        return null;
      };
      // The dependency array is empty, so the schema is built without importing any other file.
      // Every message type that a field refers to must therefore be defined inside this same
      // encoded schema.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class AgentInfo : pb::GeneratedMessage<AgentInfo, AgentInfo.Builder> {
    /// <summary>
    /// This reads a static field of Datastruct, so the first call runs Datastruct's static
    /// constructor before returning. If that constructor threw, this call throws
    /// TypeInitializationException instead of returning null.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_AgentInfo__Descriptor; } }
    /// <summary>
    /// The override gives the GeneratedMessage base class the table built in the assigner. Because
    /// the property reads the shared static field, every AgentInfo instance uses the same table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<AgentInfo, AgentInfo.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_AgentInfo__FieldAccessorTable; } }
    /// <summary>
    /// The presence flag is kept apart from the value. Id reads 0 both on a fresh message and after
    /// SetId(0), and only HasId tells the two cases apart: false in the first, true in the second.
    /// </summary>
    private bool hasId;
    private int id_;
    public bool HasId { get { return hasId; } }
    public int Id { get { return id_; } }
    private bool hasName;
    /// <summary>
    /// The field starts as an empty string, so Name is "" on a message that was never set. SetName
    /// stores its argument as given, so SetName(null) leaves HasName true and Name null.
    /// </summary>
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    public string Name { get { return name_; } }
    private bool hasPrefix;
    private string prefix_ = "";
    public bool HasPrefix { get { return hasPrefix; } }
    public string Prefix { get { return prefix_; } }
    /// <summary>
    /// Every call returns a new Builder, so two callers never share one. The setters write straight
    /// into the builder's result object.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<AgentInfo, Builder> {
      /// <summary>
      /// The getter reads result.Id, and the setter goes through SetId. Assigning builder.Id = 5
      /// therefore sets both id_ and hasId, just as SetId(5) does.
      /// </summary>
      public int Id { get { return result.Id; } set { SetId(value); } }
      /// <summary>
      /// A nested class in C# can write its outer class's private fields, which is how the builder
      /// sets hasId and id_ directly. Returning this allows chaining:
      /// CreateBuilder().SetId(7).SetName("a") leaves Id 7, Name "a" and both flags true.
      /// </summary>
      public Builder SetId(int value) { result.hasId = true; result.id_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
      public string Prefix { get { return result.Prefix; } set { SetPrefix(value); } }
      /// <summary>
      /// Calling SetPrefix again overwrites prefix_. hasPrefix simply stays true, so the last value
      /// set is the one that remains.
      /// </summary>
      public Builder SetPrefix(string value) { result.hasPrefix = true; result.prefix_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CompanyInfo : pb::GeneratedMessage<CompanyInfo, CompanyInfo.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_CompanyInfo__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<CompanyInfo, CompanyInfo.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_CompanyInfo__FieldAccessorTable; } }
    private bool hasId;
    /// <summary>
    /// An int here, unlike the uint identifiers on UserInfo, User and Group. SetId(-1) stores -1
    /// and sets HasId.
    /// </summary>
    private int id_;
    public bool HasId { get { return hasId; } }
    public int Id { get { return id_; } }
    private bool hasName;
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    public string Name { get { return name_; } }
    private bool hasAgent;
    private global::ptt.AgentInfo agent_;
    public bool HasAgent { get { return hasAgent; } }
    /// <summary>
    /// When agent_ is null the getter returns AgentInfo.DefaultInstance, so callers can read
    /// Agent.Name without a null check; they get "" on an unset message. HasAgent is the only way
    /// to tell whether an agent was set.
    /// </summary>
    public global::ptt.AgentInfo Agent { get { return agent_ ?? global::ptt.AgentInfo.DefaultInstance; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CompanyInfo, Builder> {
      public int Id { get { return result.Id; } set { SetId(value); } }
      public Builder SetId(int value) { result.hasId = true; result.id_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
      public global::ptt.AgentInfo Agent { get { return result.Agent; } set { SetAgent(value); } }
      /// <summary>
      /// The reference passed in is stored as is, and hasAgent becomes true even when the value is
      /// null. In that case the Agent getter still falls back to AgentInfo.DefaultInstance.
      /// </summary>
      public Builder SetAgent(global::ptt.AgentInfo value) { result.hasAgent = true; result.agent_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserInfo : pb::GeneratedMessage<UserInfo, UserInfo.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_UserInfo__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<UserInfo, UserInfo.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_UserInfo__FieldAccessorTable; } }
    private bool hasUid;
    /// <summary>
    /// A uint, so its range is 0 to 4294967295. The Uid fields on User and ChatUser are uint as
    /// well.
    /// </summary>
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    private bool hasName;
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    public string Name { get { return name_; } }
    private bool hasRole;
    private int role_;
    public bool HasRole { get { return hasRole; } }
    public int Role { get { return role_; } }
    private bool hasOnline;
    private bool online_;
    public bool HasOnline { get { return hasOnline; } }
    public bool Online { get { return online_; } }
    private bool hasAudioEnabled;
    /// <summary>
    /// Unlike the other bool fields here, this one starts true. On a fresh UserInfo, AudioEnabled
    /// reads true while HasAudioEnabled is false. SetAudioEnabled(false) makes it read false with
    /// the flag true.
    /// </summary>
    private bool audioEnabled_ = true;
    public bool HasAudioEnabled { get { return hasAudioEnabled; } }
    public bool AudioEnabled { get { return audioEnabled_; } }
    private bool hasLocationOn;
    private bool locationOn_;
    public bool HasLocationOn { get { return hasLocationOn; } }
    public bool LocationOn { get { return locationOn_; } }
    private bool hasCompany;
    private global::ptt.CompanyInfo company_;
    public bool HasCompany { get { return hasCompany; } }
    /// <summary>
    /// Falls back to CompanyInfo.DefaultInstance when company_ is null. Following Company.Agent on
    /// an unset message therefore yields AgentInfo.DefaultInstance.
    /// </summary>
    public global::ptt.CompanyInfo Company { get { return company_ ?? global::ptt.CompanyInfo.DefaultInstance; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserInfo, Builder> {
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Writes uid_ and hasUid together. Every Set method in these builders follows the same
      /// pattern of flag, then value, then return this.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
      public int Role { get { return result.Role; } set { SetRole(value); } }
      public Builder SetRole(int value) { result.hasRole = true; result.role_ = value; return this; }
      public bool Online { get { return result.Online; } set { SetOnline(value); } }
      public Builder SetOnline(bool value) { result.hasOnline = true; result.online_ = value; return this; }
      public bool AudioEnabled { get { return result.AudioEnabled; } set { SetAudioEnabled(value); } }
      public Builder SetAudioEnabled(bool value) { result.hasAudioEnabled = true; result.audioEnabled_ = value; return this; }
      public bool LocationOn { get { return result.LocationOn; } set { SetLocationOn(value); } }
      public Builder SetLocationOn(bool value) { result.hasLocationOn = true; result.locationOn_ = value; return this; }
      public global::ptt.CompanyInfo Company { get { return result.Company; } set { SetCompany(value); } }
      /// <summary>
      /// Stores the given CompanyInfo reference and sets hasCompany. Passing null still sets the
      /// flag, and the getter then returns CompanyInfo.DefaultInstance.
      /// </summary>
      public Builder SetCompany(global::ptt.CompanyInfo value) { result.hasCompany = true; result.company_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class User : pb::GeneratedMessage<User, User.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_User__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<User, User.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_User__FieldAccessorTable; } }
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    private bool hasTimestamp;
    /// <summary>
    /// An unsigned 32-bit value that this code stores and returns without any range check or
    /// conversion.
    /// </summary>
    private uint timestamp_;
    public bool HasTimestamp { get { return hasTimestamp; } }
    public uint Timestamp { get { return timestamp_; } }
    private bool hasName;
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    public string Name { get { return name_; } }
    private bool hasOnline;
    private bool online_;
    public bool HasOnline { get { return hasOnline; } }
    public bool Online { get { return online_; } }
    private bool hasAudioEnabled;
    /// <summary>
    /// As in UserInfo, this starts true. The Sleep, Dnd, Online and LocationOn fields in User all
    /// start false.
    /// </summary>
    private bool audioEnabled_ = true;
    public bool HasAudioEnabled { get { return hasAudioEnabled; } }
    public bool AudioEnabled { get { return audioEnabled_; } }
    private bool hasSleep;
    private bool sleep_;
    public bool HasSleep { get { return hasSleep; } }
    public bool Sleep { get { return sleep_; } }
    private bool hasDnd;
    private bool dnd_;
    public bool HasDnd { get { return hasDnd; } }
    public bool Dnd { get { return dnd_; } }
    private bool hasRole;
    private int role_;
    public bool HasRole { get { return hasRole; } }
    public int Role { get { return role_; } }
    private bool hasDepartment;
    /// <summary>
    /// The department is held here as a uint, not as a Department message, so a User does not carry
    /// the department's name or members.
    /// </summary>
    private uint department_;
    public bool HasDepartment { get { return hasDepartment; } }
    public uint Department { get { return department_; } }
    private bool hasLocationOn;
    private bool locationOn_;
    public bool HasLocationOn { get { return hasLocationOn; } }
    public bool LocationOn { get { return locationOn_; } }
    private bool hasLocationPeriod;
    private uint locationPeriod_;
    public bool HasLocationPeriod { get { return hasLocationPeriod; } }
    /// <summary>
    /// A uint stored without bounds. SetLocationPeriod(0) gives LocationPeriod 0 and
    /// HasLocationPeriod true.
    /// </summary>
    public uint LocationPeriod { get { return locationPeriod_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<User, Builder> {
      /// <summary>
      /// Builder setters for User set one flag and one field each. Setting the same field twice
      /// leaves the last value.
      /// </summary>
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public uint Timestamp { get { return result.Timestamp; } set { SetTimestamp(value); } }
      public Builder SetTimestamp(uint value) { result.hasTimestamp = true; result.timestamp_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
      public bool Online { get { return result.Online; } set { SetOnline(value); } }
      public Builder SetOnline(bool value) { result.hasOnline = true; result.online_ = value; return this; }
      public bool AudioEnabled { get { return result.AudioEnabled; } set { SetAudioEnabled(value); } }
      public Builder SetAudioEnabled(bool value) { result.hasAudioEnabled = true; result.audioEnabled_ = value; return this; }
      public bool Sleep { get { return result.Sleep; } set { SetSleep(value); } }
      public Builder SetSleep(bool value) { result.hasSleep = true; result.sleep_ = value; return this; }
      public bool Dnd { get { return result.Dnd; } set { SetDnd(value); } }
      public Builder SetDnd(bool value) { result.hasDnd = true; result.dnd_ = value; return this; }
      public int Role { get { return result.Role; } set { SetRole(value); } }
      public Builder SetRole(int value) { result.hasRole = true; result.role_ = value; return this; }
      public uint Department { get { return result.Department; } set { SetDepartment(value); } }
      /// <summary>
      /// Takes a uint. Inside User the property named Department shadows the type name, so the
      /// message type is written as global::ptt.Department elsewhere in this class.
      /// </summary>
      public Builder SetDepartment(uint value) { result.hasDepartment = true; result.department_ = value; return this; }
      public bool LocationOn { get { return result.LocationOn; } set { SetLocationOn(value); } }
      public Builder SetLocationOn(bool value) { result.hasLocationOn = true; result.locationOn_ = value; return this; }
      public uint LocationPeriod { get { return result.LocationPeriod; } set { SetLocationPeriod(value); } }
      public Builder SetLocationPeriod(uint value) { result.hasLocationPeriod = true; result.locationPeriod_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChatUser : pb::GeneratedMessage<ChatUser, ChatUser.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_ChatUser__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<ChatUser, ChatUser.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_ChatUser__FieldAccessorTable; } }
    private bool hasUid;
    private uint uid_;
    public bool HasUid { get { return hasUid; } }
    public uint Uid { get { return uid_; } }
    private bool hasExpectPayload;
    private uint expectPayload_;
    public bool HasExpectPayload { get { return hasExpectPayload; } }
    public uint ExpectPayload { get { return expectPayload_; } }
    /// <summary>
    /// A list field has no presence flag. Each ChatUser instance gets its own empty list from this
    /// initializer, so AcceptPayloadsCount is 0 until a builder adds values.
    /// </summary>
    private pbc::PopsicleList<uint> acceptPayloads_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// Returns the list object itself, typed as IList&lt;uint&gt;. It is not a copy.
    /// </summary>
    public scg::IList<uint> AcceptPayloadsList { get { return acceptPayloads_; } }
    public int AcceptPayloadsCount { get { return acceptPayloads_.Count; } }
    /// <summary>
    /// Reads by position. An index outside 0 to AcceptPayloadsCount minus 1 throws from the list's
    /// indexer.
    /// </summary>
    public uint GetAcceptPayloads(int index) { return acceptPayloads_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ChatUser, Builder> {
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      public uint ExpectPayload { get { return result.ExpectPayload; } set { SetExpectPayload(value); } }
      public Builder SetExpectPayload(uint value) { result.hasExpectPayload = true; result.expectPayload_ = value; return this; }
      /// <summary>
      /// Hands out the result's own list, so changes made through it show up in the message the
      /// builder is filling.
      /// </summary>
      public pbc::IPopsicleList<uint> AcceptPayloadsList { get { return result.acceptPayloads_; } }
      /// <summary>
      /// Appends at the end and keeps duplicates. AddAcceptPayloads(3) called twice gives a count
      /// of 2, with index 0 and index 1 both holding 3.
      /// </summary>
      public Builder AddAcceptPayloads(uint value) { result.acceptPayloads_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Group : pb::GeneratedMessage<Group, Group.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_Group__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Group, Group.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_Group__FieldAccessorTable; } }
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    private bool hasTimestamp;
    private uint timestamp_;
    public bool HasTimestamp { get { return hasTimestamp; } }
    public uint Timestamp { get { return timestamp_; } }
    private bool hasName;
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    public string Name { get { return name_; } }
    private bool hasType;
    /// <summary>
    /// Starts as BUILTIN, whose value is 0. The C# default for the enum would also be 0, and the
    /// explicit initializer keeps the two in agreement.
    /// </summary>
    private global::ptt.Group.Types.GroupType type_ = global::ptt.Group.Types.GroupType.BUILTIN;
    public bool HasType { get { return hasType; } }
    public global::ptt.Group.Types.GroupType Type { get { return type_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// The numbers 0, 1 and 2 are the values carried for each member. Renumbering here without
      /// changing the schema would make the names disagree with the stored numbers.
      /// </summary>
      public enum GroupType {
        BUILTIN = 0,
        STATIC = 1,
        TEMP = 2,
      }
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Group, Builder> {
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      public uint Timestamp { get { return result.Timestamp; } set { SetTimestamp(value); } }
      public Builder SetTimestamp(uint value) { result.hasTimestamp = true; result.timestamp_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
      public global::ptt.Group.Types.GroupType Type { get { return result.Type; } set { SetType(value); } }
      /// <summary>
      /// Any GroupType value can be passed, including a number cast to the enum that has no named
      /// member. It is stored as is with hasType set.
      /// </summary>
      public Builder SetType(global::ptt.Group.Types.GroupType value) { result.hasType = true; result.type_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class GroupMembers : pb::GeneratedMessage<GroupMembers, GroupMembers.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_GroupMembers__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<GroupMembers, GroupMembers.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_GroupMembers__FieldAccessorTable; } }
    private bool hasGid;
    private uint gid_;
    public bool HasGid { get { return hasGid; } }
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// A list of uint values with no presence flag. Ingroups and Outgroups are separate lists, each
    /// created empty per instance.
    /// </summary>
    private pbc::PopsicleList<uint> ingroups_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> IngroupsList { get { return ingroups_; } }
    public int IngroupsCount { get { return ingroups_.Count; } }
    public uint GetIngroups(int index) { return ingroups_[index]; }
    private pbc::PopsicleList<uint> outgroups_ = new pbc::PopsicleList<uint>();
    public scg::IList<uint> OutgroupsList { get { return outgroups_; } }
    public int OutgroupsCount { get { return outgroups_.Count; } }
    public uint GetOutgroups(int index) { return outgroups_[index]; }
    /// <summary>
    /// Holds User messages by reference. GetMembers returns the same User object that was added.
    /// </summary>
    private pbc::PopsicleList<global::ptt.User> members_ = new pbc::PopsicleList<global::ptt.User>();
    public scg::IList<global::ptt.User> MembersList { get { return members_; } }
    public int MembersCount { get { return members_.Count; } }
    public global::ptt.User GetMembers(int index) { return members_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<GroupMembers, Builder> {
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      public pbc::IPopsicleList<uint> IngroupsList { get { return result.ingroups_; } }
      /// <summary>
      /// Appends one uint to ingroups_. Order is kept, and duplicates are not removed.
      /// </summary>
      public Builder AddIngroups(uint value) { result.ingroups_.Add(value); return this; }
      public pbc::IPopsicleList<uint> OutgroupsList { get { return result.outgroups_; } }
      public Builder AddOutgroups(uint value) { result.outgroups_.Add(value); return this; }
      public pbc::IPopsicleList<global::ptt.User> MembersList { get { return result.members_; } }
      /// <summary>
      /// Appends the given User reference to members_, so the stored object is the caller's own.
      /// </summary>
      public Builder AddMembers(global::ptt.User value) { result.members_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Department : pb::GeneratedMessage<Department, Department.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_Department__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Department, Department.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_Department__FieldAccessorTable; } }
    private bool hasDid;
    private uint did_;
    public bool HasDid { get { return hasDid; } }
    public uint Did { get { return did_; } }
    private bool hasTimestamp;
    private uint timestamp_;
    public bool HasTimestamp { get { return hasTimestamp; } }
    public uint Timestamp { get { return timestamp_; } }
    private bool hasName;
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    public string Name { get { return name_; } }
    /// <summary>
    /// A Department can hold Department children, and each child can hold its own, so one message
    /// can describe a tree. This code puts no limit on its depth.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Department> subDepartments_ = new pbc::PopsicleList<global::ptt.Department>();
    public scg::IList<global::ptt.Department> SubDepartmentsList { get { return subDepartments_; } }
    public int SubDepartmentsCount { get { return subDepartments_.Count; } }
    public global::ptt.Department GetSubDepartments(int index) { return subDepartments_[index]; }
    /// <summary>
    /// A list of Group messages attached to this department, created empty for each instance.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Group> chatGroups_ = new pbc::PopsicleList<global::ptt.Group>();
    public scg::IList<global::ptt.Group> ChatGroupsList { get { return chatGroups_; } }
    public int ChatGroupsCount { get { return chatGroups_.Count; } }
    public global::ptt.Group GetChatGroups(int index) { return chatGroups_[index]; }
    private bool hasSuper;
    /// <summary>
    /// A uint, like Did. It is stored as a number, not as a Department reference. Its value is 0
    /// both when unset and after SetSuper(0), so check HasSuper.
    /// </summary>
    private uint super_;
    public bool HasSuper { get { return hasSuper; } }
    public uint Super { get { return super_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Department, Builder> {
      public uint Did { get { return result.Did; } set { SetDid(value); } }
      public Builder SetDid(uint value) { result.hasDid = true; result.did_ = value; return this; }
      public uint Timestamp { get { return result.Timestamp; } set { SetTimestamp(value); } }
      public Builder SetTimestamp(uint value) { result.hasTimestamp = true; result.timestamp_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
      public pbc::IPopsicleList<global::ptt.Department> SubDepartmentsList { get { return result.subDepartments_; } }
      /// <summary>
      /// Appends a Department reference to the list. No check is made that it differs from the
      /// department being built.
      /// </summary>
      public Builder AddSubDepartments(global::ptt.Department value) { result.subDepartments_.Add(value); return this; }
      public pbc::IPopsicleList<global::ptt.Group> ChatGroupsList { get { return result.chatGroups_; } }
      public Builder AddChatGroups(global::ptt.Group value) { result.chatGroups_.Add(value); return this; }
      public uint Super { get { return result.Super; } set { SetSuper(value); } }
      public Builder SetSuper(uint value) { result.hasSuper = true; result.super_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DepartmentMembers : pb::GeneratedMessage<DepartmentMembers, DepartmentMembers.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_DepartmentMembers__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<DepartmentMembers, DepartmentMembers.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_DepartmentMembers__FieldAccessorTable; } }
    private bool hasDid;
    private uint did_;
    public bool HasDid { get { return hasDid; } }
    public uint Did { get { return did_; } }
    /// <summary>
    /// Holds User messages the same way GroupMembers.members_ does, with an empty list per instance
    /// and no presence flag.
    /// </summary>
    private pbc::PopsicleList<global::ptt.User> members_ = new pbc::PopsicleList<global::ptt.User>();
    public scg::IList<global::ptt.User> MembersList { get { return members_; } }
    public int MembersCount { get { return members_.Count; } }
    public global::ptt.User GetMembers(int index) { return members_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DepartmentMembers, Builder> {
      public uint Did { get { return result.Did; } set { SetDid(value); } }
      public Builder SetDid(uint value) { result.hasDid = true; result.did_ = value; return this; }
      public pbc::IPopsicleList<global::ptt.User> MembersList { get { return result.members_; } }
      /// <summary>
      /// Appends the given User to members_. Adding the same User twice gives a count of 2.
      /// </summary>
      public Builder AddMembers(global::ptt.User value) { result.members_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Coordinate : pb::GeneratedMessage<Coordinate, Coordinate.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_Coordinate__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Coordinate, Coordinate.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_Coordinate__FieldAccessorTable; } }
    private bool hasLongitude;
    /// <summary>
    /// A double whose default is 0.0. Because 0.0 is also a value that can be set, HasLongitude is
    /// the only sign that a value was given.
    /// </summary>
    private double longitude_;
    public bool HasLongitude { get { return hasLongitude; } }
    public double Longitude { get { return longitude_; } }
    private bool hasLatitude;
    private double latitude_;
    public bool HasLatitude { get { return hasLatitude; } }
    public double Latitude { get { return latitude_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Coordinate, Builder> {
      public double Longitude { get { return result.Longitude; } set { SetLongitude(value); } }
      /// <summary>
      /// Stores any double, including NaN or infinities, since no check is made.
      /// </summary>
      public Builder SetLongitude(double value) { result.hasLongitude = true; result.longitude_ = value; return this; }
      public double Latitude { get { return result.Latitude; } set { SetLatitude(value); } }
      public Builder SetLatitude(double value) { result.hasLatitude = true; result.latitude_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Location : pb::GeneratedMessage<Location, Location.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_Location__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Location, Location.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_Location__FieldAccessorTable; } }
    private bool hasCoordinate;
    private global::ptt.Coordinate coordinate_;
    public bool HasCoordinate { get { return hasCoordinate; } }
    /// <summary>
    /// Falls back to Coordinate.DefaultInstance when nothing is set, so Coordinate.Longitude reads
    /// 0.0 on a fresh Location.
    /// </summary>
    public global::ptt.Coordinate Coordinate { get { return coordinate_ ?? global::ptt.Coordinate.DefaultInstance; } }
    private bool hasType;
    /// <summary>
    /// The explicit WGS84 initializer is needed because this enum has no member with value 0.
    /// Without it the field would hold (Type)0, which matches no name.
    /// </summary>
    private global::ptt.Location.Types.Type type_ = global::ptt.Location.Types.Type.WGS84;
    public bool HasType { get { return hasType; } }
    public global::ptt.Location.Types.Type Type { get { return type_; } }
    private bool hasAddress;
    private string address_ = "";
    public bool HasAddress { get { return hasAddress; } }
    public string Address { get { return address_; } }
    private bool hasDatetime;
    private global::ptt.DateTime datetime_;
    public bool HasDatetime { get { return hasDatetime; } }
    /// <summary>
    /// Returns ptt.DateTime.DefaultInstance when datetime_ is null, so each part such as Year reads
    /// 0 on an unset Location.
    /// </summary>
    public global::ptt.DateTime Datetime { get { return datetime_ ?? global::ptt.DateTime.DefaultInstance; } }
    public static Builder CreateBuilder() { return new Builder(); }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// The values run from 1 to 5. Casting 0 or 6 to this type gives an unnamed value that the
      /// setter still stores.
      /// </summary>
      public enum Type {
        WGS84 = 1,
        GCJ02 = 2,
        XA80 = 3,
        BG54 = 4,
        BD09 = 5,
      }
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Location, Builder> {
      public global::ptt.Coordinate Coordinate { get { return result.Coordinate; } set { SetCoordinate(value); } }
      public Builder SetCoordinate(global::ptt.Coordinate value) { result.hasCoordinate = true; result.coordinate_ = value; return this; }
      public global::ptt.Location.Types.Type Type { get { return result.Type; } set { SetType(value); } }
      public Builder SetType(global::ptt.Location.Types.Type value) { result.hasType = true; result.type_ = value; return this; }
      public string Address { get { return result.Address; } set { SetAddress(value); } }
      public Builder SetAddress(string value) { result.hasAddress = true; result.address_ = value; return this; }
      public global::ptt.DateTime Datetime { get { return result.Datetime; } set { SetDatetime(value); } }
      /// <summary>
      /// Stores the ptt.DateTime reference and sets hasDatetime. As with the other message setters,
      /// null still sets the flag.
      /// </summary>
      public Builder SetDatetime(global::ptt.DateTime value) { result.hasDatetime = true; result.datetime_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Configure : pb::GeneratedMessage<Configure, Configure.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_Configure__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Configure, Configure.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_Configure__FieldAccessorTable; } }
    private bool hasDefaultGroup;
    private uint defaultGroup_;
    public bool HasDefaultGroup { get { return hasDefaultGroup; } }
    public uint DefaultGroup { get { return defaultGroup_; } }
    private bool hasLocationReportPeriod;
    private uint locationReportPeriod_;
    public bool HasLocationReportPeriod { get { return hasLocationReportPeriod; } }
    public uint LocationReportPeriod { get { return locationReportPeriod_; } }
    private bool hasAudioEnabled;
    /// <summary>
    /// Here AudioEnabled starts false, unlike in UserInfo and User where it starts true. An unset
    /// Configure reads AudioEnabled as false.
    /// </summary>
    private bool audioEnabled_;
    public bool HasAudioEnabled { get { return hasAudioEnabled; } }
    public bool AudioEnabled { get { return audioEnabled_; } }
    private bool hasSwitchLocation;
    private bool switchLocation_;
    public bool HasSwitchLocation { get { return hasSwitchLocation; } }
    public bool SwitchLocation { get { return switchLocation_; } }
    private bool hasToneQuality;
    /// <summary>
    /// An int stored without bounds. SetToneQuality(-3) keeps -3.
    /// </summary>
    private int toneQuality_;
    public bool HasToneQuality { get { return hasToneQuality; } }
    public int ToneQuality { get { return toneQuality_; } }
    /// <summary>
    /// A list of strings with no presence flag. Each Configure instance starts with its own empty
    /// list.
    /// </summary>
    private pbc::PopsicleList<string> smsCenter_ = new pbc::PopsicleList<string>();
    public scg::IList<string> SmsCenterList { get { return smsCenter_; } }
    public int SmsCenterCount { get { return smsCenter_.Count; } }
    public string GetSmsCenter(int index) { return smsCenter_[index]; }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Configure, Builder> {
      public uint DefaultGroup { get { return result.DefaultGroup; } set { SetDefaultGroup(value); } }
      public Builder SetDefaultGroup(uint value) { result.hasDefaultGroup = true; result.defaultGroup_ = value; return this; }
      public uint LocationReportPeriod { get { return result.LocationReportPeriod; } set { SetLocationReportPeriod(value); } }
      public Builder SetLocationReportPeriod(uint value) { result.hasLocationReportPeriod = true; result.locationReportPeriod_ = value; return this; }
      public bool AudioEnabled { get { return result.AudioEnabled; } set { SetAudioEnabled(value); } }
      public Builder SetAudioEnabled(bool value) { result.hasAudioEnabled = true; result.audioEnabled_ = value; return this; }
      public bool SwitchLocation { get { return result.SwitchLocation; } set { SetSwitchLocation(value); } }
      public Builder SetSwitchLocation(bool value) { result.hasSwitchLocation = true; result.switchLocation_ = value; return this; }
      public int ToneQuality { get { return result.ToneQuality; } set { SetToneQuality(value); } }
      public Builder SetToneQuality(int value) { result.hasToneQuality = true; result.toneQuality_ = value; return this; }
      public pbc::IPopsicleList<string> SmsCenterList { get { return result.smsCenter_; } }
      /// <summary>
      /// Appends the string as given, including null or an empty string. Order is kept, and
      /// duplicates stay.
      /// </summary>
      public Builder AddSmsCenter(string value) { result.smsCenter_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MediaFile : pb::GeneratedMessage<MediaFile, MediaFile.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_MediaFile__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<MediaFile, MediaFile.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_MediaFile__FieldAccessorTable; } }
    private bool hasMime;
    /// <summary>
    /// Stored as a uint, not as a text type string. SetMime stores any uint.
    /// </summary>
    private uint mime_;
    public bool HasMime { get { return hasMime; } }
    public uint Mime { get { return mime_; } }
    private bool hasName;
    private string name_ = "";
    public bool HasName { get { return hasName; } }
    public string Name { get { return name_; } }
    private bool hasData;
    /// <summary>
    /// Starts as ByteString.Empty, so Data is never null on an unset message. HasData tells whether
    /// it was set.
    /// </summary>
    private pb::ByteString data_ = pb::ByteString.Empty;
    public bool HasData { get { return hasData; } }
    public pb::ByteString Data { get { return data_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MediaFile, Builder> {
      public uint Mime { get { return result.Mime; } set { SetMime(value); } }
      public Builder SetMime(uint value) { result.hasMime = true; result.mime_ = value; return this; }
      public string Name { get { return result.Name; } set { SetName(value); } }
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
      public pb::ByteString Data { get { return result.Data; } set { SetData(value); } }
      /// <summary>
      /// Stores the given ByteString reference and sets hasData. Passing ByteString.Empty still
      /// sets the flag.
      /// </summary>
      public Builder SetData(pb::ByteString value) { result.hasData = true; result.data_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Worksheet : pb::GeneratedMessage<Worksheet, Worksheet.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_Worksheet__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Worksheet, Worksheet.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_Worksheet__FieldAccessorTable; } }
    private bool hasPhone;
    private string phone_ = "";
    public bool HasPhone { get { return hasPhone; } }
    public string Phone { get { return phone_; } }
    private bool hasCurrentAddress;
    private string currentAddress_ = "";
    public bool HasCurrentAddress { get { return hasCurrentAddress; } }
    public string CurrentAddress { get { return currentAddress_; } }
    private bool hasCreateTime;
    /// <summary>
    /// CreateTime is a plain string, not a ptt.DateTime message. Its format is whatever the caller
    /// puts in.
    /// </summary>
    private string createTime_ = "";
    public bool HasCreateTime { get { return hasCreateTime; } }
    public string CreateTime { get { return createTime_; } }
    private bool hasMediaFile;
    private global::ptt.MediaFile mediaFile_;
    public bool HasMediaFile { get { return hasMediaFile; } }
    /// <summary>
    /// Returns MediaFile.DefaultInstance when mediaFile_ is null, so MediaFile.Data reads as
    /// ByteString.Empty on an unset Worksheet.
    /// </summary>
    public global::ptt.MediaFile MediaFile { get { return mediaFile_ ?? global::ptt.MediaFile.DefaultInstance; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Worksheet, Builder> {
      public string Phone { get { return result.Phone; } set { SetPhone(value); } }
      public Builder SetPhone(string value) { result.hasPhone = true; result.phone_ = value; return this; }
      public string CurrentAddress { get { return result.CurrentAddress; } set { SetCurrentAddress(value); } }
      public Builder SetCurrentAddress(string value) { result.hasCurrentAddress = true; result.currentAddress_ = value; return this; }
      public string CreateTime { get { return result.CreateTime; } set { SetCreateTime(value); } }
      public Builder SetCreateTime(string value) { result.hasCreateTime = true; result.createTime_ = value; return this; }
      public global::ptt.MediaFile MediaFile { get { return result.MediaFile; } set { SetMediaFile(value); } }
      /// <summary>
      /// Stores the given MediaFile reference and sets hasMediaFile, even when the value is null.
      /// </summary>
      public Builder SetMediaFile(global::ptt.MediaFile value) { result.hasMediaFile = true; result.mediaFile_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DateTime : pb::GeneratedMessage<DateTime, DateTime.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_DateTime__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<DateTime, DateTime.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_DateTime__FieldAccessorTable; } }
    private bool hasYear;
    /// <summary>
    /// Each date and time part is a separate uint with no range check. SetMonth(13) stores 13, and
    /// SetDay(0) stores 0 with HasDay true.
    /// </summary>
    private uint year_;
    public bool HasYear { get { return hasYear; } }
    public uint Year { get { return year_; } }
    private bool hasMonth;
    private uint month_;
    public bool HasMonth { get { return hasMonth; } }
    public uint Month { get { return month_; } }
    private bool hasDay;
    private uint day_;
    public bool HasDay { get { return hasDay; } }
    public uint Day { get { return day_; } }
    private bool hasHour;
    private uint hour_;
    public bool HasHour { get { return hasHour; } }
    public uint Hour { get { return hour_; } }
    private bool hasMinute;
    private uint minute_;
    public bool HasMinute { get { return hasMinute; } }
    public uint Minute { get { return minute_; } }
    private bool hasSecond;
    private uint second_;
    public bool HasSecond { get { return hasSecond; } }
    public uint Second { get { return second_; } }
    private bool hasMillisecond;
    private uint millisecond_;
    public bool HasMillisecond { get { return hasMillisecond; } }
    public uint Millisecond { get { return millisecond_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DateTime, Builder> {
      public uint Year { get { return result.Year; } set { SetYear(value); } }
      public Builder SetYear(uint value) { result.hasYear = true; result.year_ = value; return this; }
      public uint Month { get { return result.Month; } set { SetMonth(value); } }
      public Builder SetMonth(uint value) { result.hasMonth = true; result.month_ = value; return this; }
      public uint Day { get { return result.Day; } set { SetDay(value); } }
      public Builder SetDay(uint value) { result.hasDay = true; result.day_ = value; return this; }
      public uint Hour { get { return result.Hour; } set { SetHour(value); } }
      public Builder SetHour(uint value) { result.hasHour = true; result.hour_ = value; return this; }
      public uint Minute { get { return result.Minute; } set { SetMinute(value); } }
      public Builder SetMinute(uint value) { result.hasMinute = true; result.minute_ = value; return this; }
      public uint Second { get { return result.Second; } set { SetSecond(value); } }
      public Builder SetSecond(uint value) { result.hasSecond = true; result.second_ = value; return this; }
      public uint Millisecond { get { return result.Millisecond; } set { SetMillisecond(value); } }
      /// <summary>
      /// Millisecond is set the same way as the other parts, and its value is not checked against
      /// any range.
      /// </summary>
      public Builder SetMillisecond(uint value) { result.hasMillisecond = true; result.millisecond_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SystemInfo : pb::GeneratedMessage<SystemInfo, SystemInfo.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_SystemInfo__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<SystemInfo, SystemInfo.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_SystemInfo__FieldAccessorTable; } }
    private bool hasOs;
    /// <summary>
    /// Starts as an empty string like the other SystemInfo fields, so Os reads "" until SetOs is
    /// called.
    /// </summary>
    private string os_ = "";
    public bool HasOs { get { return hasOs; } }
    public string Os { get { return os_; } }
    private bool hasEsn;
    private string esn_ = "";
    public bool HasEsn { get { return hasEsn; } }
    public string Esn { get { return esn_; } }
    private bool hasMeid;
    private string meid_ = "";
    public bool HasMeid { get { return hasMeid; } }
    public string Meid { get { return meid_; } }
    private bool hasImei;
    private string imei_ = "";
    public bool HasImei { get { return hasImei; } }
    public string Imei { get { return imei_; } }
    private bool hasContext;
    private string context_ = "";
    public bool HasContext { get { return hasContext; } }
    public string Context { get { return context_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SystemInfo, Builder> {
      public string Os { get { return result.Os; } set { SetOs(value); } }
      public Builder SetOs(string value) { result.hasOs = true; result.os_ = value; return this; }
      public string Esn { get { return result.Esn; } set { SetEsn(value); } }
      public Builder SetEsn(string value) { result.hasEsn = true; result.esn_ = value; return this; }
      public string Meid { get { return result.Meid; } set { SetMeid(value); } }
      public Builder SetMeid(string value) { result.hasMeid = true; result.meid_ = value; return this; }
      public string Imei { get { return result.Imei; } set { SetImei(value); } }
      public Builder SetImei(string value) { result.hasImei = true; result.imei_ = value; return this; }
      public string Context { get { return result.Context; } set { SetContext(value); } }
      public Builder SetContext(string value) { result.hasContext = true; result.context_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MobileCardInfo : pb::GeneratedMessage<MobileCardInfo, MobileCardInfo.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_MobileCardInfo__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<MobileCardInfo, MobileCardInfo.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_MobileCardInfo__FieldAccessorTable; } }
    private bool hasOperator;
    /// <summary>
    /// Named operator_ because operator is a C# keyword. The public property keeps the name
    /// Operator.
    /// </summary>
    private string operator_ = "";
    public bool HasOperator { get { return hasOperator; } }
    public string Operator { get { return operator_; } }
    private bool hasImsi;
    private string imsi_ = "";
    public bool HasImsi { get { return hasImsi; } }
    public string Imsi { get { return imsi_; } }
    private bool hasMobileno;
    private string mobileno_ = "";
    public bool HasMobileno { get { return hasMobileno; } }
    public string Mobileno { get { return mobileno_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MobileCardInfo, Builder> {
      public string Operator { get { return result.Operator; } set { SetOperator(value); } }
      public Builder SetOperator(string value) { result.hasOperator = true; result.operator_ = value; return this; }
      public string Imsi { get { return result.Imsi; } set { SetImsi(value); } }
      public Builder SetImsi(string value) { result.hasImsi = true; result.imsi_ = value; return this; }
      public string Mobileno { get { return result.Mobileno; } set { SetMobileno(value); } }
      /// <summary>
      /// Stores the string as given. SetMobileno(null) makes HasMobileno true and Mobileno null.
      /// </summary>
      public Builder SetMobileno(string value) { result.hasMobileno = true; result.mobileno_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Server : pb::GeneratedMessage<Server, Server.Builder> {
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.Datastruct.internal__static_ptt_Server__Descriptor; } }
    protected override pb::FieldAccess.FieldAccessorTable<Server, Server.Builder> InternalFieldAccessors { get { return global::ptt.Datastruct.internal__static_ptt_Server__FieldAccessorTable; } }
    private bool hasIp;
    /// <summary>
    /// Held as a single uint, and it is returned just as stored.
    /// </summary>
    private uint ip_;
    public bool HasIp { get { return hasIp; } }
    public uint Ip { get { return ip_; } }
    private bool hasPort;
    private uint port_;
    public bool HasPort { get { return hasPort; } }
    /// <summary>
    /// A uint with no range check. SetPort(70000) stores 70000.
    /// </summary>
    public uint Port { get { return port_; } }
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Server, Builder> {
      public uint Ip { get { return result.Ip; } set { SetIp(value); } }
      public Builder SetIp(uint value) { result.hasIp = true; result.ip_ = value; return this; }
      public uint Port { get { return result.Port; } set { SetPort(value); } }
      /// <summary>
      /// The last builder setter. Like the others it sets the flag and the value and returns this
      /// for chaining, so CreateBuilder().SetIp(1).SetPort(2) sets both fields.
      /// </summary>
      public Builder SetPort(uint value) { result.hasPort = true; result.port_ = value; return this; }
    }
  }
  #endregion
}

#endregion Designer generated code
