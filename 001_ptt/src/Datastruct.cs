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
    internal static pbd::MessageDescriptor internal__static_ptt_CompanyInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.CompanyInfo, global::ptt.CompanyInfo.Builder> internal__static_ptt_CompanyInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_UserInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.UserInfo, global::ptt.UserInfo.Builder> internal__static_ptt_UserInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_User__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.User, global::ptt.User.Builder> internal__static_ptt_User__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_ChatUser__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.ChatUser, global::ptt.ChatUser.Builder> internal__static_ptt_ChatUser__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_Group__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Group, global::ptt.Group.Builder> internal__static_ptt_Group__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_GroupMembers__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.GroupMembers, global::ptt.GroupMembers.Builder> internal__static_ptt_GroupMembers__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_Department__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Department, global::ptt.Department.Builder> internal__static_ptt_Department__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_DepartmentMembers__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.DepartmentMembers, global::ptt.DepartmentMembers.Builder> internal__static_ptt_DepartmentMembers__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_Coordinate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Coordinate, global::ptt.Coordinate.Builder> internal__static_ptt_Coordinate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_Location__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Location, global::ptt.Location.Builder> internal__static_ptt_Location__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_Configure__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Configure, global::ptt.Configure.Builder> internal__static_ptt_Configure__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_MediaFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.MediaFile, global::ptt.MediaFile.Builder> internal__static_ptt_MediaFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_Worksheet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.Worksheet, global::ptt.Worksheet.Builder> internal__static_ptt_Worksheet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_DateTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.DateTime, global::ptt.DateTime.Builder> internal__static_ptt_DateTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_SystemInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.SystemInfo, global::ptt.SystemInfo.Builder> internal__static_ptt_SystemInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ptt_MobileCardInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.MobileCardInfo, global::ptt.MobileCardInfo.Builder> internal__static_ptt_MobileCardInfo__FieldAccessorTable;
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
        internal__static_ptt_CompanyInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.CompanyInfo, global::ptt.CompanyInfo.Builder>(
                internal__static_ptt_CompanyInfo__Descriptor,
                new string[] { "Id", "Name", "Agent", });
        // UserInfo takes index 2. Its seven names, from Uid to Company, must stay in the same
        // order as the fields in the descriptor.
        internal__static_ptt_UserInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_ptt_UserInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.UserInfo, global::ptt.UserInfo.Builder>(
                internal__static_ptt_UserInfo__Descriptor,
                new string[] { "Uid", "Name", "Role", "Online", "AudioEnabled", "LocationOn", "Company", });
        // User takes index 3 and has the longest list, with eleven property names. Adding a field
        // to the schema means adding its name here, in its position.
        internal__static_ptt_User__Descriptor = Descriptor.MessageTypes[3];
        internal__static_ptt_User__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.User, global::ptt.User.Builder>(
                internal__static_ptt_User__Descriptor,
                new string[] { "Uid", "Timestamp", "Name", "Online", "AudioEnabled", "Sleep", "Dnd", "Role", "Department", "LocationOn", "LocationPeriod", });
        // ChatUser takes index 4. AcceptPayloads is one of its named properties, alongside Uid and
        // ExpectPayload.
        internal__static_ptt_ChatUser__Descriptor = Descriptor.MessageTypes[4];
        internal__static_ptt_ChatUser__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.ChatUser, global::ptt.ChatUser.Builder>(
                internal__static_ptt_ChatUser__Descriptor,
                new string[] { "Uid", "ExpectPayload", "AcceptPayloads", });
        // Group takes index 5, with the properties Gid, Timestamp, Name and Type.
        internal__static_ptt_Group__Descriptor = Descriptor.MessageTypes[5];
        internal__static_ptt_Group__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Group, global::ptt.Group.Builder>(
                internal__static_ptt_Group__Descriptor,
                new string[] { "Gid", "Timestamp", "Name", "Type", });
        // GroupMembers takes index 6. It names four properties: Gid, Ingroups, Outgroups and
        // Members.
        internal__static_ptt_GroupMembers__Descriptor = Descriptor.MessageTypes[6];
        internal__static_ptt_GroupMembers__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.GroupMembers, global::ptt.GroupMembers.Builder>(
                internal__static_ptt_GroupMembers__Descriptor,
                new string[] { "Gid", "Ingroups", "Outgroups", "Members", });
        // Department takes index 7. Its six names include SubDepartments and ChatGroups, as well
        // as Super.
        internal__static_ptt_Department__Descriptor = Descriptor.MessageTypes[7];
        internal__static_ptt_Department__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Department, global::ptt.Department.Builder>(
                internal__static_ptt_Department__Descriptor,
                new string[] { "Did", "Timestamp", "Name", "SubDepartments", "ChatGroups", "Super", });
        // DepartmentMembers takes index 8 and has only two properties, Did and Members.
        internal__static_ptt_DepartmentMembers__Descriptor = Descriptor.MessageTypes[8];
        internal__static_ptt_DepartmentMembers__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.DepartmentMembers, global::ptt.DepartmentMembers.Builder>(
                internal__static_ptt_DepartmentMembers__Descriptor,
                new string[] { "Did", "Members", });
        // Coordinate takes index 9, with the properties Longitude and Latitude in that order.
        internal__static_ptt_Coordinate__Descriptor = Descriptor.MessageTypes[9];
        internal__static_ptt_Coordinate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Coordinate, global::ptt.Coordinate.Builder>(
                internal__static_ptt_Coordinate__Descriptor,
                new string[] { "Longitude", "Latitude", });
        // Location takes index 10, with the properties Coordinate, Type, Address and Datetime.
        internal__static_ptt_Location__Descriptor = Descriptor.MessageTypes[10];
        internal__static_ptt_Location__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Location, global::ptt.Location.Builder>(
                internal__static_ptt_Location__Descriptor,
                new string[] { "Coordinate", "Type", "Address", "Datetime", });
        // Configure takes index 11. Its six names run from DefaultGroup to SmsCenter.
        internal__static_ptt_Configure__Descriptor = Descriptor.MessageTypes[11];
        internal__static_ptt_Configure__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Configure, global::ptt.Configure.Builder>(
                internal__static_ptt_Configure__Descriptor,
                new string[] { "DefaultGroup", "LocationReportPeriod", "AudioEnabled", "SwitchLocation", "ToneQuality", "SmsCenter", });
        // MediaFile takes index 12, with the properties Mime, Name and Data.
        internal__static_ptt_MediaFile__Descriptor = Descriptor.MessageTypes[12];
        internal__static_ptt_MediaFile__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.MediaFile, global::ptt.MediaFile.Builder>(
                internal__static_ptt_MediaFile__Descriptor,
                new string[] { "Mime", "Name", "Data", });
        // Worksheet takes index 13. One of its properties is MediaFile, alongside Phone,
        // CurrentAddress and CreateTime.
        internal__static_ptt_Worksheet__Descriptor = Descriptor.MessageTypes[13];
        internal__static_ptt_Worksheet__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.Worksheet, global::ptt.Worksheet.Builder>(
                internal__static_ptt_Worksheet__Descriptor,
                new string[] { "Phone", "CurrentAddress", "CreateTime", "MediaFile", });
        // DateTime takes index 14. Its seven names run from Year to Millisecond.
        internal__static_ptt_DateTime__Descriptor = Descriptor.MessageTypes[14];
        internal__static_ptt_DateTime__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.DateTime, global::ptt.DateTime.Builder>(
                internal__static_ptt_DateTime__Descriptor,
                new string[] { "Year", "Month", "Day", "Hour", "Minute", "Second", "Millisecond", });
        // SystemInfo takes index 15, with the properties Os, Esn, Meid, Imei and Context.
        internal__static_ptt_SystemInfo__Descriptor = Descriptor.MessageTypes[15];
        internal__static_ptt_SystemInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.SystemInfo, global::ptt.SystemInfo.Builder>(
                internal__static_ptt_SystemInfo__Descriptor,
                new string[] { "Os", "Esn", "Meid", "Imei", "Context", });
        // MobileCardInfo takes index 16, with the properties Operator, Imsi and Mobileno.
        internal__static_ptt_MobileCardInfo__Descriptor = Descriptor.MessageTypes[16];
        internal__static_ptt_MobileCardInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.MobileCardInfo, global::ptt.MobileCardInfo.Builder>(
                internal__static_ptt_MobileCardInfo__Descriptor,
                new string[] { "Operator", "Imsi", "Mobileno", });
        // Server takes index 17, the last one. If MessageTypes held fewer than eighteen entries,
        // one of these index reads would throw and type initialization would fail.
        internal__static_ptt_Server__Descriptor = Descriptor.MessageTypes[17];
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
  #endregion
}

#endregion Designer generated code
