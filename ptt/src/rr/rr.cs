/*
 * Builds the protocol-buffer descriptor for every ptt.rr message once, the first time the Rr class
 * is touched, and gives each message class its descriptor and reflection accessor table. The
 * static constructor joins one Base64 string, decodes it to bytes and passes them, with the
 * Datastruct descriptor as the only dependency, to the library builder. The library then calls
 * back the assigner delegate with the finished root. The delegate stores the root first and then
 * fills the 72 descriptor and accessor-table field pairs by their position in MessageTypes. The
 * message classes read these internal fields, so the positions and property-name lists must stay
 * in step with the serialized description.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace ptt.rr {
  
  /// <summary>
  /// Debuggers that use Just My Code step over this class's static setup and property getters
  /// instead of stopping in them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Rr {
    /// <summary>
    /// Holds Login's descriptor from the moment the assigner delegate runs; it is null before that.
    /// Because it is internal, code elsewhere in the assembly reads it directly and does not have
    /// to go back through Descriptor.MessageTypes.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_Login__Descriptor;
    /// <summary>
    /// Binds each field of Login's descriptor to the matching properties on Login and
    /// Login.Builder. The library's generic operations use these bindings, such as getting or
    /// setting a field by its FieldDescriptor. It is filled in the same delegate as the descriptor
    /// above, so the two are always set together.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Login, global::ptt.rr.Login.Builder> internal__static_ptt_rr_Login__FieldAccessorTable;
    /// <summary>
    /// Every declaration below repeats this descriptor and accessor-table shape for one message. A
    /// new message needs both fields here and a matching assignment pair in the assigner delegate
    /// at its exact MessageTypes index.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_LoginAck__Descriptor;
    /// <summary>
    /// LoginAck's accessor table. It is filled right after LoginAck's descriptor is taken from
    /// MessageTypes[1], and LoginAck.InternalFieldAccessors returns this field unchanged.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.LoginAck, global::ptt.rr.LoginAck.Builder> internal__static_ptt_rr_LoginAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[2] in the assigner. Logout.Descriptor returns it as is.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_Logout__Descriptor;
    /// <summary>
    /// Built from an empty name list, because Logout declares no properties for the table to bind.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Logout, global::ptt.rr.Logout.Builder> internal__static_ptt_rr_Logout__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[3]. LogoutAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_LogoutAck__Descriptor;
    /// <summary>
    /// A one-slot table whose only entry, Result, resolves on LogoutAck and LogoutAck.Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.LogoutAck, global::ptt.rr.LogoutAck.Builder> internal__static_ptt_rr_LogoutAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[4], the request that opens the third pair. QueryGroup.Descriptor reads
    /// it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryGroup__Descriptor;
    /// <summary>
    /// Six slots, Detail through IncludeCreated, all bound to singular properties of QueryGroup and
    /// its builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryGroup, global::ptt.rr.QueryGroup.Builder> internal__static_ptt_rr_QueryGroup__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[5]. QueryGroupAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryGroupAck__Descriptor;
    /// <summary>
    /// Two slots. Groups resolves to the GroupsList and GroupsCount members, because QueryGroupAck
    /// keeps its groups in a list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryGroupAck, global::ptt.rr.QueryGroupAck.Builder> internal__static_ptt_rr_QueryGroupAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[6]. QueryEnterpriseGroup.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryEnterpriseGroup__Descriptor;
    /// <summary>
    /// Three slots with RangeOption first. That property is typed by the enum nested in
    /// QueryEnterpriseGroup.Types.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryEnterpriseGroup, global::ptt.rr.QueryEnterpriseGroup.Builder> internal__static_ptt_rr_QueryEnterpriseGroup__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[7]. QueryEnterpriseGroupAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryEnterpriseGroupAck__Descriptor;
    /// <summary>
    /// Result and Groups, resolved on QueryEnterpriseGroupAck's own list members, not on
    /// QueryGroupAck's.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryEnterpriseGroupAck, global::ptt.rr.QueryEnterpriseGroupAck.Builder> internal__static_ptt_rr_QueryEnterpriseGroupAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[8]. QueryMembers.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryMembers__Descriptor;
    /// <summary>
    /// Gids, a uint list, in slot 0 and the singular Detail enum in slot 1.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryMembers, global::ptt.rr.QueryMembers.Builder> internal__static_ptt_rr_QueryMembers__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[9]. QueryMembersAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryMembersAck__Descriptor;
    /// <summary>
    /// Result and Members. Members binds a list of ptt.GroupMembers.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryMembersAck, global::ptt.rr.QueryMembersAck.Builder> internal__static_ptt_rr_QueryMembersAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[10]. QueryContacts.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryContacts__Descriptor;
    /// <summary>
    /// Three singular slots: Detail, Timestamp and OnlyOnline.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryContacts, global::ptt.rr.QueryContacts.Builder> internal__static_ptt_rr_QueryContacts__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[11]. QueryContactsAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryContactsAck__Descriptor;
    /// <summary>
    /// Result and Users. Users is a list of ptt.User on QueryContactsAck.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryContactsAck, global::ptt.rr.QueryContactsAck.Builder> internal__static_ptt_rr_QueryContactsAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[12]. QueryUsers.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryUsers__Descriptor;
    /// <summary>
    /// Uids as a uint list, then the singular OnlyOnline and Department.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryUsers, global::ptt.rr.QueryUsers.Builder> internal__static_ptt_rr_QueryUsers__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[13]. QueryUsersAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryUsersAck__Descriptor;
    /// <summary>
    /// Four slots with the Users list last, after the two singular values echoed from the request.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryUsersAck, global::ptt.rr.QueryUsersAck.Builder> internal__static_ptt_rr_QueryUsersAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[14]. QueryDepartments.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryDepartments__Descriptor;
    /// <summary>
    /// Three slots. The middle one, DepartIds, binds a uint list, and the outer two bind enums
    /// nested in QueryDepartments.Types.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartments, global::ptt.rr.QueryDepartments.Builder> internal__static_ptt_rr_QueryDepartments__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[15]. QueryDepartmentsAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryDepartmentsAck__Descriptor;
    /// <summary>
    /// Result and a Departments list of ptt.Department.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentsAck, global::ptt.rr.QueryDepartmentsAck.Builder> internal__static_ptt_rr_QueryDepartmentsAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[16]. QueryDepartmentMembers.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryDepartmentMembers__Descriptor;
    /// <summary>
    /// Dids as a uint list, then OnlyOnline.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentMembers, global::ptt.rr.QueryDepartmentMembers.Builder> internal__static_ptt_rr_QueryDepartmentMembers__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[17]. QueryDepartmentMembersAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryDepartmentMembersAck__Descriptor;
    /// <summary>
    /// Result and Members. Here Members holds ptt.DepartmentMembers, a different element type from
    /// the Members list in QueryMembersAck.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentMembersAck, global::ptt.rr.QueryDepartmentMembersAck.Builder> internal__static_ptt_rr_QueryDepartmentMembersAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[18]. QueryDepartmentTree.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryDepartmentTree__Descriptor;
    /// <summary>
    /// A single slot, Did, a uint.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentTree, global::ptt.rr.QueryDepartmentTree.Builder> internal__static_ptt_rr_QueryDepartmentTree__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[19]. QueryDepartmentTreeAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryDepartmentTreeAck__Descriptor;
    /// <summary>
    /// Result and one Department message, bound as a single value, not a list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentTreeAck, global::ptt.rr.QueryDepartmentTreeAck.Builder> internal__static_ptt_rr_QueryDepartmentTreeAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[20]. JoinGroup.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_JoinGroup__Descriptor;
    /// <summary>
    /// Gid and Uid, both singular uint properties.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.JoinGroup, global::ptt.rr.JoinGroup.Builder> internal__static_ptt_rr_JoinGroup__FieldAccessorTable;
    /// <summary>
    /// JoinGroupAck's table carries six properties, the widest Ack table after LoginAck. Its field
    /// count and its slot order are both fixed by the descriptor stored next to it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_JoinGroupAck__Descriptor;
    /// <summary>
    /// Six singular slots. Result is int and the other five are uint properties on JoinGroupAck.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.JoinGroupAck, global::ptt.rr.JoinGroupAck.Builder> internal__static_ptt_rr_JoinGroupAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[22]. LeaveGroup.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_LeaveGroup__Descriptor;
    /// <summary>
    /// One slot, Gid.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.LeaveGroup, global::ptt.rr.LeaveGroup.Builder> internal__static_ptt_rr_LeaveGroup__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[23]. LeaveGroupAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_LeaveGroupAck__Descriptor;
    /// <summary>
    /// Result and Gid.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.LeaveGroupAck, global::ptt.rr.LeaveGroupAck.Builder> internal__static_ptt_rr_LeaveGroupAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[24]. RequestMic.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_RequestMic__Descriptor;
    /// <summary>
    /// Gid, Uid and Payload, all uint.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestMic, global::ptt.rr.RequestMic.Builder> internal__static_ptt_rr_RequestMic__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[25]. RequestMicAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_RequestMicAck__Descriptor;
    /// <summary>
    /// Result and Gid.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestMicAck, global::ptt.rr.RequestMicAck.Builder> internal__static_ptt_rr_RequestMicAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[26]. ReleaseMic.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ReleaseMic__Descriptor;
    /// <summary>
    /// Gid and Uid, the same pair JoinGroup binds.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ReleaseMic, global::ptt.rr.ReleaseMic.Builder> internal__static_ptt_rr_ReleaseMic__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[27]. ReleaseMicAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ReleaseMicAck__Descriptor;
    /// <summary>
    /// Result and Gid.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ReleaseMicAck, global::ptt.rr.ReleaseMicAck.Builder> internal__static_ptt_rr_ReleaseMicAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[28]. Call.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_Call__Descriptor;
    /// <summary>
    /// One slot, the Uids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Call, global::ptt.rr.Call.Builder> internal__static_ptt_rr_Call__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[29]. CallAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_CallAck__Descriptor;
    /// <summary>
    /// Result and the Ack's own Uids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.CallAck, global::ptt.rr.CallAck.Builder> internal__static_ptt_rr_CallAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[30]. QuickDial.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QuickDial__Descriptor;
    /// <summary>
    /// One slot, Nums. Despite the plural name, QuickDial stores it as a single string.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QuickDial, global::ptt.rr.QuickDial.Builder> internal__static_ptt_rr_QuickDial__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[31]. QuickDialAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QuickDialAck__Descriptor;
    /// <summary>
    /// Result, a single Userinfo message and a Duplicate list of the same UserInfo type.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QuickDialAck, global::ptt.rr.QuickDialAck.Builder> internal__static_ptt_rr_QuickDialAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[32]. ChangeName.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ChangeName__Descriptor;
    /// <summary>
    /// One string slot, Name.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ChangeName, global::ptt.rr.ChangeName.Builder> internal__static_ptt_rr_ChangeName__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[33]. ChangeNameAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ChangeNameAck__Descriptor;
    /// <summary>
    /// Result and Name.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ChangeNameAck, global::ptt.rr.ChangeNameAck.Builder> internal__static_ptt_rr_ChangeNameAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[34]. ChangePassword.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ChangePassword__Descriptor;
    /// <summary>
    /// OldPwdMd5 and NewPwdMd5, both plain strings on the message.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ChangePassword, global::ptt.rr.ChangePassword.Builder> internal__static_ptt_rr_ChangePassword__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[35]. ChangePasswordAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ChangePasswordAck__Descriptor;
    /// <summary>
    /// Result and a Password string.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ChangePasswordAck, global::ptt.rr.ChangePasswordAck.Builder> internal__static_ptt_rr_ChangePasswordAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[36]. MakeContacts.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_MakeContacts__Descriptor;
    /// <summary>
    /// Text as a single string, then two lists: Accounts of strings and Uids of uints.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.MakeContacts, global::ptt.rr.MakeContacts.Builder> internal__static_ptt_rr_MakeContacts__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[37]. MakeContactsAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_MakeContactsAck__Descriptor;
    /// <summary>
    /// Result only.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.MakeContactsAck, global::ptt.rr.MakeContactsAck.Builder> internal__static_ptt_rr_MakeContactsAck__FieldAccessorTable;
    /// <summary>
    /// MakeContactsResponse and its Ack are a second request and Ack pair placed between
    /// MakeContacts and RemoveContacts. That placement keeps the even and odd index pattern intact
    /// in the assigner.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_MakeContactsResponse__Descriptor;
    /// <summary>
    /// Two uint lists, AcceptUids and RefusedUids, and no singular slots at all.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.MakeContactsResponse, global::ptt.rr.MakeContactsResponse.Builder> internal__static_ptt_rr_MakeContactsResponse__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[39]. MakeContactsResponseAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_MakeContactsResponseAck__Descriptor;
    /// <summary>
    /// Result and the NewContactsUids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.MakeContactsResponseAck, global::ptt.rr.MakeContactsResponseAck.Builder> internal__static_ptt_rr_MakeContactsResponseAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[40]. RemoveContacts.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_RemoveContacts__Descriptor;
    /// <summary>
    /// One slot, the Uids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RemoveContacts, global::ptt.rr.RemoveContacts.Builder> internal__static_ptt_rr_RemoveContacts__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[41]. RemoveContactsAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_RemoveContactsAck__Descriptor;
    /// <summary>
    /// Result and the RmUids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RemoveContactsAck, global::ptt.rr.RemoveContactsAck.Builder> internal__static_ptt_rr_RemoveContactsAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[42]. ReportLocation.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ReportLocation__Descriptor;
    /// <summary>
    /// Five slots. The first four are singular, and Locations is the one list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ReportLocation, global::ptt.rr.ReportLocation.Builder> internal__static_ptt_rr_ReportLocation__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[43]. ReportLocationAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ReportLocationAck__Descriptor;
    /// <summary>
    /// Result only.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ReportLocationAck, global::ptt.rr.ReportLocationAck.Builder> internal__static_ptt_rr_ReportLocationAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[44]. Kick.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_Kick__Descriptor;
    /// <summary>
    /// One slot named Uid, which Kick stores as a list, so it binds UidList and UidCount.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Kick, global::ptt.rr.Kick.Builder> internal__static_ptt_rr_Kick__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[45]. KickAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_KickAck__Descriptor;
    /// <summary>
    /// Result and the KickedUids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.KickAck, global::ptt.rr.KickAck.Builder> internal__static_ptt_rr_KickAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[46]. CreateGroup.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_CreateGroup__Descriptor;
    /// <summary>
    /// One string slot, Name.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.CreateGroup, global::ptt.rr.CreateGroup.Builder> internal__static_ptt_rr_CreateGroup__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[47]. CreateGroupAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_CreateGroupAck__Descriptor;
    /// <summary>
    /// Result and a single Group message.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.CreateGroupAck, global::ptt.rr.CreateGroupAck.Builder> internal__static_ptt_rr_CreateGroupAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[48]. DeleteGroup.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_DeleteGroup__Descriptor;
    /// <summary>
    /// One slot, the Gids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DeleteGroup, global::ptt.rr.DeleteGroup.Builder> internal__static_ptt_rr_DeleteGroup__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[49]. DeleteGroupAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_DeleteGroupAck__Descriptor;
    /// <summary>
    /// Result and the DeletedGids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DeleteGroupAck, global::ptt.rr.DeleteGroupAck.Builder> internal__static_ptt_rr_DeleteGroupAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[50]. ModifyGroup.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ModifyGroup__Descriptor;
    /// <summary>
    /// Gid and NewName.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ModifyGroup, global::ptt.rr.ModifyGroup.Builder> internal__static_ptt_rr_ModifyGroup__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[51]. ModifyGroupAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ModifyGroupAck__Descriptor;
    /// <summary>
    /// Result, Gid and NewName.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ModifyGroupAck, global::ptt.rr.ModifyGroupAck.Builder> internal__static_ptt_rr_ModifyGroupAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[52]. EmpowerMembership.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_EmpowerMembership__Descriptor;
    /// <summary>
    /// A singular Gid and a Uids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.EmpowerMembership, global::ptt.rr.EmpowerMembership.Builder> internal__static_ptt_rr_EmpowerMembership__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[53]. EmpowerMembershipAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_EmpowerMembershipAck__Descriptor;
    /// <summary>
    /// Result, Gid and Uids.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.EmpowerMembershipAck, global::ptt.rr.EmpowerMembershipAck.Builder> internal__static_ptt_rr_EmpowerMembershipAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[54]. DepriveMembership.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_DepriveMembership__Descriptor;
    /// <summary>
    /// A singular Gid and a Uids list, shaped like EmpowerMembership.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DepriveMembership, global::ptt.rr.DepriveMembership.Builder> internal__static_ptt_rr_DepriveMembership__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[55]. DepriveMembershipAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_DepriveMembershipAck__Descriptor;
    /// <summary>
    /// Result, Gid and Uids.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DepriveMembershipAck, global::ptt.rr.DepriveMembershipAck.Builder> internal__static_ptt_rr_DepriveMembershipAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[56]. Dispatch.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_Dispatch__Descriptor;
    /// <summary>
    /// A singular Gid and a Uids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Dispatch, global::ptt.rr.Dispatch.Builder> internal__static_ptt_rr_Dispatch__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[57]. DispatchAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_DispatchAck__Descriptor;
    /// <summary>
    /// Result, Gid and the DispatchedUids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DispatchAck, global::ptt.rr.DispatchAck.Builder> internal__static_ptt_rr_DispatchAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[58]. ConfigureUser.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ConfigureUser__Descriptor;
    /// <summary>
    /// Five slots: the Uids list, then four singular settings.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ConfigureUser, global::ptt.rr.ConfigureUser.Builder> internal__static_ptt_rr_ConfigureUser__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[59]. ConfigureUserAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_ConfigureUserAck__Descriptor;
    /// <summary>
    /// Four slots, with the Uids list last rather than first.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ConfigureUserAck, global::ptt.rr.ConfigureUserAck.Builder> internal__static_ptt_rr_ConfigureUserAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[60]. TakeMic.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_TakeMic__Descriptor;
    /// <summary>
    /// One slot, the Uids list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.TakeMic, global::ptt.rr.TakeMic.Builder> internal__static_ptt_rr_TakeMic__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[61]. TakeMicAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_TakeMicAck__Descriptor;
    /// <summary>
    /// Result and Uids.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.TakeMicAck, global::ptt.rr.TakeMicAck.Builder> internal__static_ptt_rr_TakeMicAck__FieldAccessorTable;
    /// <summary>
    /// SynchDatabase, like Logout, has a descriptor with no fields. Its accessor table is still
    /// declared and built so that every message gets a table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_SynchDatabase__Descriptor;
    /// <summary>
    /// Built from an empty name list, since SynchDatabase has no properties to bind.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.SynchDatabase, global::ptt.rr.SynchDatabase.Builder> internal__static_ptt_rr_SynchDatabase__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[63]. SynchDatabaseAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_SynchDatabaseAck__Descriptor;
    /// <summary>
    /// Result only.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.SynchDatabaseAck, global::ptt.rr.SynchDatabaseAck.Builder> internal__static_ptt_rr_SynchDatabaseAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[64]. PostWorksheet.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_PostWorksheet__Descriptor;
    /// <summary>
    /// Two lists: Worksheets of ptt.Worksheet and Uids of uints.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.PostWorksheet, global::ptt.rr.PostWorksheet.Builder> internal__static_ptt_rr_PostWorksheet__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[65]. PostWorksheetAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_PostWorksheetAck__Descriptor;
    /// <summary>
    /// Result and PostCount, both int.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.PostWorksheetAck, global::ptt.rr.PostWorksheetAck.Builder> internal__static_ptt_rr_PostWorksheetAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[66]. QueryServer.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryServer__Descriptor;
    /// <summary>
    /// Version, Account, System and Card. Here Version is a string, unlike Login's int Version.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryServer, global::ptt.rr.QueryServer.Builder> internal__static_ptt_rr_QueryServer__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[67]. QueryServerAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_QueryServerAck__Descriptor;
    /// <summary>
    /// Result and the Servers list.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryServerAck, global::ptt.rr.QueryServerAck.Builder> internal__static_ptt_rr_QueryServerAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[68]. RequestConfigure.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_RequestConfigure__Descriptor;
    /// <summary>
    /// The same four slots as QueryServer, resolved on RequestConfigure's own members.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestConfigure, global::ptt.rr.RequestConfigure.Builder> internal__static_ptt_rr_RequestConfigure__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[69]. RequestConfigureAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_RequestConfigureAck__Descriptor;
    /// <summary>
    /// Result and a single Conf message.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestConfigureAck, global::ptt.rr.RequestConfigureAck.Builder> internal__static_ptt_rr_RequestConfigureAck__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[70]. RequestActivate.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_RequestActivate__Descriptor;
    /// <summary>
    /// Version, System and Card, with no Account.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestActivate, global::ptt.rr.RequestActivate.Builder> internal__static_ptt_rr_RequestActivate__FieldAccessorTable;
    /// <summary>
    /// Takes MessageTypes[71], the last entry. RequestActivateAck.Descriptor reads it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ptt_rr_RequestActivateAck__Descriptor;
    /// <summary>
    /// Result, Account, Password and Conf.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestActivateAck, global::ptt.rr.RequestActivateAck.Builder> internal__static_ptt_rr_RequestActivateAck__FieldAccessorTable;
    
    #region Extensions
    /// <summary>
    /// No extensions are declared in this descriptor, so the body is empty and the registry is
    /// never touched. Any argument, null included, is accepted without effect.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set only inside the assigner delegate, to the root built from the serialized bytes. Until
    /// the static constructor finishes, readers would see null.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Returns the field as it stands and does no lazy building of its own. Reading it is safe
    /// inside the delegate only because the delegate stores the root before its first MessageTypes
    /// lookup.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      // This is a static member of Rr, so a call from outside runs the static constructor first
      // and receives the finished root. Inside the assigner the constructor is already running,
      // and the getter just returns whatever has been stored by then.
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this static constructor once, before any static member of Rr is first used,
    /// and it blocks other threads until it ends. If anything inside throws, such as bad Base64, a
    /// dependency mismatch or a property-name mismatch, every later use of Rr rethrows a
    /// TypeInitializationException.
    /// </summary>
    static Rr() {
      // The constant pieces are joined into one string before decoding, so only the total must be
      // valid Base64; a single piece need not end on a four-character boundary.
      // Convert.FromBase64String throws FormatException on a malformed total, and that exception
      // aborts the static constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String("Cghyci5wcm90bxIGcHR0LnJyGhBkYXRhc3RydWN0LnByb3RvIukBCgVMb2dp" + 
          "bhIPCgdhY2NvdW50GAEgAigJEhAKCHBhc3N3b3JkGAIgAigJEhAKBXJvbGVz" + 
          "GAMgASgNOgEwEg8KB3ZlcnNpb24YBCABKAUSEAoIcGxhdGZvcm0YBSABKAkS" + 
          "DgoGZGV2aWNlGAYgASgJEhsKDmV4cGVjdF9wYXlsb2FkGAcgASgNOgMxMDES" + 
          "FwoPYWNjZXB0X3BheWxvYWRzGAggAygNEh8KBnN5c3RlbRgJIAEoCzIPLnB0" + 
          "dC5TeXN0ZW1JbmZvEiEKBGNhcmQYCiABKAsyEy5wdHQuTW9iaWxlQ2FyZEluZm8i" + 
          "XwoITG9naW5BY2sSDgoGcmVzdWx0GAEgAigFEhcKBHNlbGYYAiABKAsyCS5w" + 
          "dHQuVXNlchIcCgRjb25mGAMgASgLMg4ucHR0LkNvbmZpZ3VyZRIMCgR3aGF0" + 
          "GAQgASgJIggKBkxvZ291dCIbCglMb2dvdXRBY2sSDgoGcmVzdWx0GAEgAigF" + 
          "IoICCgpRdWVyeUdyb3VwEjoKBmRldGFpbBgBIAEoDjIeLnB0dC5yci5RdWVy" +
          "eUdyb3VwLkRldGFpbExldmVsOgpHUk9VUF9JTkZPEhQKCXRpbWVzdGFtcBgC" + 
          "IAEoDToBMBIdCg9pbmNsdWRlX2J1aWx0aW4YAyABKAg6BHRydWUSHAoOaW5j" + 
          "bHVkZV9zdGF0aWMYBCABKAg6BHRydWUSGgoMaW5jbHVkZV90ZW1wGAUgASgI" + 
          "OgR0cnVlEh0KD2luY2x1ZGVfY3JlYXRlZBgGIAEoCDoEdHJ1ZSIqCgtEZXRh" + 
          "aWxMZXZlbBILCgdPTkxZX0lEEAASDgoKR1JPVVBfSU5GTxABIjsKDVF1ZXJ5" + 
          "R3JvdXBBY2sSDgoGcmVzdWx0GAEgAigFEhoKBmdyb3VwcxgCIAMoCzIKLnB0" + 
          "dC5Hcm91cCL6AQoUUXVlcnlFbnRlcnByaXNlR3JvdXASTwoMcmFuZ2Vfb3B0" + 
          "aW9uGAEgASgOMigucHR0LnJyLlF1ZXJ5RW50ZXJwcmlzZUdyb3VwLlJhbmdl" + 
          "T3B0aW9uOg9DT01QQU5ZX0FTX1JPT1QSHQoPaW5jbHVkZV9idWlsdGluGAIg" + 
          "ASgIOgR0cnVlEhwKDmluY2x1ZGVfc3RhdGljGAMgASgIOgR0cnVlIlQKC1Jh" + 
          "bmdlT3B0aW9uEhMKD0NPTVBBTllfQVNfUk9PVBAAEhYKEkRFUEFSVE1FTlRf" + 
          "QVNfUk9PVBABEhgKFFBBUkFMTEVMX0RFUEFSVE1FTlRTEAMiRQoXUXVlcnlF" + 
          "bnRlcnByaXNlR3JvdXBBY2sSDgoGcmVzdWx0GAEgAigFEhoKBmdyb3VwcxgC" + 
          "IAMoCzIKLnB0dC5Hcm91cCKIAQoMUXVlcnlNZW1iZXJzEhAKBGdpZHMYASAD" + 
          "KA1CAhABEjsKBmRldGFpbBgCIAEoDjIgLnB0dC5yci5RdWVyeU1lbWJlcnMu" + 
          "RGV0YWlsTGV2ZWw6CVVTRVJfSU5GTyIpCgtEZXRhaWxMZXZlbBILCgdPTkxZ" + 
          "X0lEEAASDQoJVVNFUl9JTkZPEAEiRQoPUXVlcnlNZW1iZXJzQWNrEg4KBnJl" + 
          "c3VsdBgBIAIoBRIiCgdtZW1iZXJzGAIgAygLMhEucHR0Lkdyb3VwTWVtYmVy" + 
          "cyKiAQoNUXVlcnlDb250YWN0cxI4CgZkZXRhaWwYASABKA4yIS5wdHQucnIu" + 
          "UXVlcnlDb250YWN0cy5EZXRhaWxMZXZlbDoFSU5GT1MSFAoJdGltZXN0YW1w" + 
          "GAIgASgNOgEwEhoKC29ubHlfb25saW5lGAMgASgIOgVmYWxzZSIlCgtEZXRh" + 
          "aWxMZXZlbBILCgdPTkxZX0lEEAASCQoFSU5GT1MQASI8ChBRdWVyeUNvbnRh" + 
          "Y3RzQWNrEg4KBnJlc3VsdBgBIAIoBRIYCgV1c2VycxgCIAMoCzIJLnB0dC5V" + 
          "c2VyIlEKClF1ZXJ5VXNlcnMSEAoEdWlkcxgBIAMoDUICEAESGgoLb25seV9v" + 
          "bmxpbmUYAiABKAg6BWZhbHNlEhUKCmRlcGFydG1lbnQYAyABKA06ATAibAoN" + 
          "UXVlcnlVc2Vyc0FjaxIOCgZyZXN1bHQYASACKAUSGgoLb25seV9vbmxpbmUY" + 
          "AiABKAg6BWZhbHNlEhUKCmRlcGFydG1lbnQYAyABKA06ATASGAoFdXNlcnMY" + 
          "BCADKAsyCS5wdHQuVXNlciLeAgoQUXVlcnlEZXBhcnRtZW50cxJFCgxxdWVy" + 
          "eV9vcHRpb24YASABKA4yJC5wdHQucnIuUXVlcnlEZXBhcnRtZW50cy5RdWVy" + 
          "eU9wdGlvbjoJU0VMRl9TVUJTEhYKCmRlcGFydF9pZHMYAiADKA1CAhABElMK" + 
          "EnF1ZXJ5X2dyb3VwX29wdGlvbhgDIAEoDjIpLnB0dC5yci5RdWVyeURlcGFy" + 
          "dG1lbnRzLlF1ZXJ5R3JvdXBPcHRpb246DE9OTFlfQlVJTFRJTiJHCgtRdWVy" + 
          "eU9wdGlvbhINCglTRUxGX1NVQlMQABINCglPTkxZX1NVQlMQARIMCghFWFBM" + 
          "SUNJVBACEgwKCFBBUkFMTEVMEAMiTQoQUXVlcnlHcm91cE9wdGlvbhIQCgxP" + 
          "TkxZX0JVSUxUSU4QABIPCgtPTkxZX1NUQVRJQxABEhYKEkJVSUxUSU5fQU5E" + 
          "X1NUQVRJQxACIksKE1F1ZXJ5RGVwYXJ0bWVudHNBY2sSDgoGcmVzdWx0GAEg" + 
          "AigFEiQKC2RlcGFydG1lbnRzGAIgAygLMg8ucHR0LkRlcGFydG1lbnQiQgoW" + 
          "UXVlcnlEZXBhcnRtZW50TWVtYmVycxIMCgRkaWRzGAEgAygNEhoKC29ubHlf" + 
          "b25saW5lGAIgASgIOgVmYWxzZSJUChlRdWVyeURlcGFydG1lbnRNZW1iZXJz" + 
          "QWNrEg4KBnJlc3VsdBgBIAIoBRInCgdtZW1iZXJzGAIgAygLMhYucHR0LkRl" + 
          "cGFydG1lbnRNZW1iZXJzIiIKE1F1ZXJ5RGVwYXJ0bWVudFRyZWUSCwoDZGlk" + 
          "GAEgAigNIk0KFlF1ZXJ5RGVwYXJ0bWVudFRyZWVBY2sSDgoGcmVzdWx0GAEg" + 
          "AigFEiMKCmRlcGFydG1lbnQYAiABKAsyDy5wdHQuRGVwYXJ0bWVudCIlCglK" + 
          "b2luR3JvdXASCwoDZ2lkGAEgAigNEgsKA3VpZBgCIAEoDSJxCgxKb2luR3Jv" + 
          "dXBBY2sSDgoGcmVzdWx0GAEgAigFEg4KA2dpZBgCIAEoDToBMBINCgJpcBgD" + 
          "IAEoDToBMBIPCgRwb3J0GAQgASgNOgEwEg8KB3BheWxvYWQYBSABKA0SEAoF" + 
          "dG9rZW4YBiABKA06ATAiHAoKTGVhdmVHcm91cBIOCgNnaWQYASABKA06ATAi" + 
          "LwoNTGVhdmVHcm91cEFjaxIOCgZyZXN1bHQYASACKAUSDgoDZ2lkGAIgASgN" + 
          "OgEwIkAKClJlcXVlc3RNaWMSDgoDZ2lkGAEgASgNOgEwEg4KA3VpZBgCIAEo" + 
          "DToBMBISCgdwYXlsb2FkGAMgASgNOgEwIi8KDVJlcXVlc3RNaWNBY2sSDgoG" + 
          "cmVzdWx0GAEgAigFEg4KA2dpZBgCIAEoDToBMCIsCgpSZWxlYXNlTWljEg4K" + 
          "A2dpZBgBIAEoDToBMBIOCgN1aWQYAiABKA06ATAiLwoNUmVsZWFzZU1pY0Fj" + 
          "axIOCgZyZXN1bHQYASACKAUSDgoDZ2lkGAIgASgNOgEwIhgKBENhbGwSEAoE" + 
          "dWlkcxgBIAMoDUICEAEiJwoHQ2FsbEFjaxIOCgZyZXN1bHQYASACKAUSDAoE" + 
          "dWlkcxgCIAMoDSIZCglRdWlja0RpYWwSDAoEbnVtcxgBIAIoCSJhCgxRdWlj" + 
          "a0RpYWxBY2sSDgoGcmVzdWx0GAEgAigFEh8KCHVzZXJpbmZvGAIgASgLMg0u" + 
          "cHR0LlVzZXJJbmZvEiAKCWR1cGxpY2F0ZRgDIAMoCzINLnB0dC5Vc2VySW5m" + 
          "byIaCgpDaGFuZ2VOYW1lEgwKBG5hbWUYASACKAkiLQoNQ2hhbmdlTmFtZUFj" + 
          "axIOCgZyZXN1bHQYASACKAUSDAoEbmFtZRgCIAEoCSI6Cg5DaGFuZ2VQYXNz" + 
          "d29yZBITCgtvbGRfcHdkX21kNRgBIAIoCRITCgtuZXdfcHdkX21kNRgCIAIo" + 
          "CSI1ChFDaGFuZ2VQYXNzd29yZEFjaxIOCgZyZXN1bHQYASACKAUSEAoIcGFz" + 
          "c3dvcmQYAiABKAkiPAoMTWFrZUNvbnRhY3RzEgwKBHRleHQYASABKAkSEAoI" + 
          "YWNjb3VudHMYAiADKAkSDAoEdWlkcxgDIAMoDSIhCg9NYWtlQ29udGFjdHNB" + 
          "Y2sSDgoGcmVzdWx0GAEgAigFIkEKFE1ha2VDb250YWN0c1Jlc3BvbnNlEhMK" + 
          "C2FjY2VwdF91aWRzGAEgAygNEhQKDHJlZnVzZWRfdWlkcxgCIAMoDSJEChdN" + 
          "YWtlQ29udGFjdHNSZXNwb25zZUFjaxIOCgZyZXN1bHQYASACKAUSGQoRbmV3" + 
          "X2NvbnRhY3RzX3VpZHMYAiADKA0iHgoOUmVtb3ZlQ29udGFjdHMSDAoEdWlk" + 
          "cxgBIAMoDSI0ChFSZW1vdmVDb250YWN0c0FjaxIOCgZyZXN1bHQYASACKAUS" + 
          "DwoHcm1fdWlkcxgCIAMoDSKfAQoOUmVwb3J0TG9jYXRpb24SFAoJdGltZXN0" + 
          "YW1wGAEgASgNOgEwEiMKCmNvb3JkaW5hdGUYAiABKAsyDy5wdHQuQ29vcmRp" + 
          "bmF0ZRIPCgdhZGRyZXNzGAMgASgJEh8KCGRhdGV0aW1lGAQgASgLMg0ucHR0" + 
          "LkRhdGVUaW1lEiAKCWxvY2F0aW9ucxgFIAMoCzINLnB0dC5Mb2NhdGlvbiIj" + 
          "ChFSZXBvcnRMb2NhdGlvbkFjaxIOCgZyZXN1bHQYASACKAUiEwoES2ljaxIL" + 
          "CgN1aWQYASADKA0iLgoHS2lja0FjaxIOCgZyZXN1bHQYASACKAUSEwoLa2lj" + 
          "a2VkX3VpZHMYAiADKA0iGwoLQ3JlYXRlR3JvdXASDAoEbmFtZRgBIAEoCSI7" + 
          "Cg5DcmVhdGVHcm91cEFjaxIOCgZyZXN1bHQYASACKAUSGQoFZ3JvdXAYAiAB" + 
          "KAsyCi5wdHQuR3JvdXAiGwoLRGVsZXRlR3JvdXASDAoEZ2lkcxgBIAMoDSI2" + 
          "Cg5EZWxldGVHcm91cEFjaxIOCgZyZXN1bHQYASACKAUSFAoMZGVsZXRlZF9n" + 
          "aWRzGAIgAygNIiwKC01vZGlmeUdyb3VwEgsKA2dpZBgBIAIoDRIQCghuZXdf" + 
          "bmFtZRgCIAEoCSI/Cg5Nb2RpZnlHcm91cEFjaxIOCgZyZXN1bHQYASACKAUS" + 
          "CwoDZ2lkGAIgASgNEhAKCG5ld19uYW1lGAMgASgJIi4KEUVtcG93ZXJNZW1i" + 
          "ZXJzaGlwEgsKA2dpZBgBIAIoDRIMCgR1aWRzGAIgAygNIkEKFEVtcG93ZXJN" + 
          "ZW1iZXJzaGlwQWNrEg4KBnJlc3VsdBgBIAIoBRILCgNnaWQYAiABKA0SDAoE" + 
          "dWlkcxgDIAMoDSIuChFEZXByaXZlTWVtYmVyc2hpcBILCgNnaWQYASACKA0S" + 
          "DAoEdWlkcxgCIAMoDSJBChREZXByaXZlTWVtYmVyc2hpcEFjaxIOCgZyZXN1" + 
          "bHQYASACKAUSCwoDZ2lkGAIgASgNEgwKBHVpZHMYAyADKA0iKAoIRGlzcGF0" + 
          "Y2gSDgoDZ2lkGAEgASgNOgEwEgwKBHVpZHMYAiADKA0iRgoLRGlzcGF0Y2hB" + 
          "Y2sSDgoGcmVzdWx0GAEgAigFEg4KA2dpZBgCIAEoDToBMBIXCg9kaXNwYXRj" + 
          "aGVkX3VpZHMYAyADKA0ilQEKDUNvbmZpZ3VyZVVzZXISDAoEdWlkcxgBIAMo" + 
          "DRIdCg9hY2NvdW50X2VuYWJsZWQYAiABKAg6BHRydWUSGwoNYXVkaW9fZW5h" + 
          "YmxlZBgDIAEoCDoEdHJ1ZRIXCg9zd2l0Y2hfbG9jYXRpb24YBCABKAgSIQoW" + 
          "bG9jYXRpb25fcmVwb3J0X3BlcmlvZBgFIAEoDToBMCJsChBDb25maWd1cmVV" + 
          "c2VyQWNrEg4KBnJlc3VsdBgBIAIoBRIdCg9hY2NvdW50X2VuYWJsZWQYAiAB" + 
          "KAg6BHRydWUSGwoNYXVkaW9fZW5hYmxlZBgDIAEoCDoEdHJ1ZRIMCgR1aWRz" + 
          "GAQgAygNIhcKB1Rha2VNaWMSDAoEdWlkcxgBIAMoDSIqCgpUYWtlTWljQWNr" + 
          "Eg4KBnJlc3VsdBgBIAIoBRIMCgR1aWRzGAIgAygNIg8KDVN5bmNoRGF0YWJh" + 
          "c2UiIgoQU3luY2hEYXRhYmFzZUFjaxIOCgZyZXN1bHQYASACKAUiQQoNUG9z" + 
          "dFdvcmtzaGVldBIiCgp3b3Jrc2hlZXRzGAEgAygLMg4ucHR0LldvcmtzaGVl" + 
          "dBIMCgR1aWRzGAIgAygNIjkKEFBvc3RXb3Jrc2hlZXRBY2sSDgoGcmVzdWx0" + 
          "GAEgAigFEhUKCnBvc3RfY291bnQYAiABKAU6ATAicwoLUXVlcnlTZXJ2ZXIS" + 
          "DwoHdmVyc2lvbhgBIAIoCRIPCgdhY2NvdW50GAIgASgJEh8KBnN5c3RlbRgD" + 
          "IAEoCzIPLnB0dC5TeXN0ZW1JbmZvEiEKBGNhcmQYBCABKAsyEy5wdHQuTW9i" + 
          "aWxlQ2FyZEluZm8iPgoOUXVlcnlTZXJ2ZXJBY2sSDgoGcmVzdWx0GAEgAigF" + 
          "EhwKB3NlcnZlcnMYAiADKAsyCy5wdHQuU2VydmVyIngKEFJlcXVlc3RDb25m" +
          "aWd1cmUSDwoHdmVyc2lvbhgBIAIoCRIPCgdhY2NvdW50GAIgASgJEh8KBnN5" + 
          "c3RlbRgDIAEoCzIPLnB0dC5TeXN0ZW1JbmZvEiEKBGNhcmQYBCABKAsyEy5w" + 
          "dHQuTW9iaWxlQ2FyZEluZm8iQwoTUmVxdWVzdENvbmZpZ3VyZUFjaxIOCgZy" + 
          "ZXN1bHQYASACKAUSHAoEY29uZhgCIAEoCzIOLnB0dC5Db25maWd1cmUiZgoP" + 
          "UmVxdWVzdEFjdGl2YXRlEg8KB3ZlcnNpb24YASACKAkSHwoGc3lzdGVtGAIg" + 
          "ASgLMg8ucHR0LlN5c3RlbUluZm8SIQoEY2FyZBgDIAEoCzITLnB0dC5Nb2Jp" + 
          "bGVDYXJkSW5mbyJlChJSZXF1ZXN0QWN0aXZhdGVBY2sSDgoGcmVzdWx0GAEg" + 
          "AigFEg8KB2FjY291bnQYAiABKAkSEAoIcGFzc3dvcmQYAyABKAkSHAoEY29u" +
          "ZhgEIAEoCzIOLnB0dC5Db25maWd1cmVCHQobY29tLmV4YW1wbGVwdHQucHR0LnByb3RvY29s");
      // The library calls this delegate after it has parsed the bytes and cross-linked the file
      // against its dependencies, so the root it passes in is complete. The delegate's return
      // value is an extension registry for an optional second parse.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // The root must be stored before anything else runs, because every lookup below goes
        // through the Descriptor property, which reads this field. Moving this line down would
        // make the next line dereference null.
        descriptor = root;
        // MessageTypes lists only top-level messages, in the order the serialized description
        // declares them, so index 0 must stay Login. Inserting a message ahead of it in the
        // description shifts every index below, and each class would then receive a foreign
        // descriptor.
        internal__static_ptt_rr_Login__Descriptor = Descriptor.MessageTypes[0];
        // The ten names fill accessor slots 0 to 9 in the descriptor's field order, so slot 6
        // binds ExpectPayload and slot 9 binds Card. The library finds each member by reflection
        // on Login and Login.Builder, including Has- and Clear-prefixed members for singular
        // fields and List- and Count-suffixed ones for repeated fields. Renaming a property
        // without renaming it here makes table construction throw.
        internal__static_ptt_rr_Login__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Login, global::ptt.rr.Login.Builder>(internal__static_ptt_rr_Login__Descriptor,
                new string[] { "Account", "Password", "Roles", "Version", "Platform", "Device", "ExpectPayload", "AcceptPayloads", "System", "Card", });
        // Index 1. From here on every request sits at an even index 2k and its Ack at 2k+1, for
        // example Logout at 2 and LogoutAck at 3. That pattern gives a quick check when adding or
        // moving messages.
        internal__static_ptt_rr_LoginAck__Descriptor = Descriptor.MessageTypes[1];
        // Four names, so LoginAck's descriptor must declare exactly four fields. "Result" in slot
        // 0 opens every Ack table in this delegate, which keeps the result accessor in the same
        // slot across all 36 Ack types.
        internal__static_ptt_rr_LoginAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.LoginAck, global::ptt.rr.LoginAck.Builder>(internal__static_ptt_rr_LoginAck__Descriptor,
                new string[] { "Result", "Self", "Conf", "What", });
        // Index 2, the second pair (k = 1).
        internal__static_ptt_rr_Logout__Descriptor = Descriptor.MessageTypes[2];
        // The empty array matches a descriptor with zero fields. An accessor table is still built,
        // as for every other message, and any name placed here would have no field to bind to.
        internal__static_ptt_rr_Logout__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Logout, global::ptt.rr.Logout.Builder>(internal__static_ptt_rr_Logout__Descriptor,
                new string[] { });
        // Index 3. LogoutAck's single-entry table means its only bindable property is Result.
        internal__static_ptt_rr_LogoutAck__Descriptor = Descriptor.MessageTypes[3];
        // Reflection must find a Result getter and HasResult on LogoutAck, and a Result setter on
        // LogoutAck.Builder. Both are declared in the LogoutAck class.
        internal__static_ptt_rr_LogoutAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.LogoutAck, global::ptt.rr.LogoutAck.Builder>(internal__static_ptt_rr_LogoutAck__Descriptor,
                new string[] { "Result", });
        // Index 4 = 2 × 2, so QueryGroup opens the third pair.
        internal__static_ptt_rr_QueryGroup__Descriptor = Descriptor.MessageTypes[4];
        // Six names in slots 0 to 5, with the four Include names in slots 2 to 5. Defaults for
        // fields left unset come from the descriptor, not from this table; the table only decides
        // which properties are bound.
        internal__static_ptt_rr_QueryGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryGroup, global::ptt.rr.QueryGroup.Builder>(internal__static_ptt_rr_QueryGroup__Descriptor,
                new string[] { "Detail", "Timestamp", "IncludeBuiltin", "IncludeStatic", "IncludeTemp", "IncludeCreated", });
        // Index 5, the Ack of the third pair.
        internal__static_ptt_rr_QueryGroupAck__Descriptor = Descriptor.MessageTypes[5];
        // Groups takes slot 1. Whether it is repeated or singular is read from the descriptor, and
        // the library chooses list-style or single-value accessors from that, not from the plural
        // name.
        internal__static_ptt_rr_QueryGroupAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryGroupAck, global::ptt.rr.QueryGroupAck.Builder>(internal__static_ptt_rr_QueryGroupAck__Descriptor,
                new string[] { "Result", "Groups", });
        // Index 6, the fourth pair.
        internal__static_ptt_rr_QueryEnterpriseGroup__Descriptor = Descriptor.MessageTypes[6];
        // IncludeBuiltin and IncludeStatic reuse names from the QueryGroup table but are looked up
        // on QueryEnterpriseGroup's own classes. Changing one table therefore never affects the
        // other.
        internal__static_ptt_rr_QueryEnterpriseGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryEnterpriseGroup, global::ptt.rr.QueryEnterpriseGroup.Builder>(internal__static_ptt_rr_QueryEnterpriseGroup__Descriptor,
                new string[] { "RangeOption", "IncludeBuiltin", "IncludeStatic", });
        // Index 7.
        internal__static_ptt_rr_QueryEnterpriseGroupAck__Descriptor = Descriptor.MessageTypes[7];
        // The same two names as QueryGroupAck, bound to a different message type, so each Ack
        // class needs its own Result and Groups members for reflection to find.
        internal__static_ptt_rr_QueryEnterpriseGroupAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryEnterpriseGroupAck, global::ptt.rr.QueryEnterpriseGroupAck.Builder>(internal__static_ptt_rr_QueryEnterpriseGroupAck__Descriptor,
                new string[] { "Result", "Groups", });
        // Index 8, the fifth pair.
        internal__static_ptt_rr_QueryMembers__Descriptor = Descriptor.MessageTypes[8];
        // Gids comes first, so it takes slot 0 and Detail takes slot 1. Swapping the two names
        // would bind each accessor to the other field's property and break at construction if
        // their kinds differ.
        internal__static_ptt_rr_QueryMembers__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryMembers, global::ptt.rr.QueryMembers.Builder>(internal__static_ptt_rr_QueryMembers__Descriptor,
                new string[] { "Gids", "Detail", });
        // Index 9.
        internal__static_ptt_rr_QueryMembersAck__Descriptor = Descriptor.MessageTypes[9];
        // Members binds MembersList and MembersCount because QueryMembersAck keeps
        // ptt.GroupMembers in a list.
        internal__static_ptt_rr_QueryMembersAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryMembersAck, global::ptt.rr.QueryMembersAck.Builder>(internal__static_ptt_rr_QueryMembersAck__Descriptor,
                new string[] { "Result", "Members", });
        // Index 10, the sixth pair.
        internal__static_ptt_rr_QueryContacts__Descriptor = Descriptor.MessageTypes[10];
        // Three names matching the three declared fields. Detail and Timestamp reappear from the
        // QueryGroup table with the same slot numbers, 0 and 1.
        internal__static_ptt_rr_QueryContacts__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryContacts, global::ptt.rr.QueryContacts.Builder>(internal__static_ptt_rr_QueryContacts__Descriptor,
                new string[] { "Detail", "Timestamp", "OnlyOnline", });
        // Index 11.
        internal__static_ptt_rr_QueryContactsAck__Descriptor = Descriptor.MessageTypes[11];
        // Users resolves to UsersList and UsersCount on QueryContactsAck and to AddUsers on its
        // builder.
        internal__static_ptt_rr_QueryContactsAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryContactsAck, global::ptt.rr.QueryContactsAck.Builder>(internal__static_ptt_rr_QueryContactsAck__Descriptor,
                new string[] { "Result", "Users", });
        // Index 12, the seventh pair.
        internal__static_ptt_rr_QueryUsers__Descriptor = Descriptor.MessageTypes[12];
        // Three names: Uids in slot 0, OnlyOnline in slot 1 and Department in slot 2.
        internal__static_ptt_rr_QueryUsers__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryUsers, global::ptt.rr.QueryUsers.Builder>(internal__static_ptt_rr_QueryUsers__Descriptor,
                new string[] { "Uids", "OnlyOnline", "Department", });
        // Index 13.
        internal__static_ptt_rr_QueryUsersAck__Descriptor = Descriptor.MessageTypes[13];
        // QueryUsersAck lists OnlyOnline and Department in slots 1 and 2, the same slots they hold
        // in QueryUsers, and puts Users in slot 3. Each is still bound on QueryUsersAck's own
        // properties.
        internal__static_ptt_rr_QueryUsersAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryUsersAck, global::ptt.rr.QueryUsersAck.Builder>(internal__static_ptt_rr_QueryUsersAck__Descriptor,
                new string[] { "Result", "OnlyOnline", "Department", "Users", });
        // Index 14, the eighth pair.
        internal__static_ptt_rr_QueryDepartments__Descriptor = Descriptor.MessageTypes[14];
        // QueryOption, DepartIds and QueryGroupOption fill slots 0 to 2. Names must follow the
        // exact property casing, such as DepartIds, because reflection lookup is case-sensitive.
        internal__static_ptt_rr_QueryDepartments__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartments, global::ptt.rr.QueryDepartments.Builder>(internal__static_ptt_rr_QueryDepartments__Descriptor,
                new string[] { "QueryOption", "DepartIds", "QueryGroupOption", });
        // Index 15.
        internal__static_ptt_rr_QueryDepartmentsAck__Descriptor = Descriptor.MessageTypes[15];
        // Departments binds a list of ptt.Department on QueryDepartmentsAck.
        internal__static_ptt_rr_QueryDepartmentsAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentsAck, global::ptt.rr.QueryDepartmentsAck.Builder>(internal__static_ptt_rr_QueryDepartmentsAck__Descriptor,
                new string[] { "Result", "Departments", });
        // Index 16, the ninth pair.
        internal__static_ptt_rr_QueryDepartmentMembers__Descriptor = Descriptor.MessageTypes[16];
        // Dids then OnlyOnline. The OnlyOnline name appears in three request tables so far, each
        // bound independently.
        internal__static_ptt_rr_QueryDepartmentMembers__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentMembers, global::ptt.rr.QueryDepartmentMembers.Builder>(internal__static_ptt_rr_QueryDepartmentMembers__Descriptor,
                new string[] { "Dids", "OnlyOnline", });
        // Index 17.
        internal__static_ptt_rr_QueryDepartmentMembersAck__Descriptor = Descriptor.MessageTypes[17];
        // Members here resolves on QueryDepartmentMembersAck, whose list holds
        // ptt.DepartmentMembers rather than the ptt.GroupMembers in QueryMembersAck.
        internal__static_ptt_rr_QueryDepartmentMembersAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentMembersAck, global::ptt.rr.QueryDepartmentMembersAck.Builder>(internal__static_ptt_rr_QueryDepartmentMembersAck__Descriptor,
                new string[] { "Result", "Members", });
        // Index 18 = 2 × 9, so QueryDepartmentTree opens the tenth pair.
        internal__static_ptt_rr_QueryDepartmentTree__Descriptor = Descriptor.MessageTypes[18];
        // Only one name, so QueryDepartmentTree's descriptor has a single field, bound in slot 0
        // as Did.
        internal__static_ptt_rr_QueryDepartmentTree__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentTree, global::ptt.rr.QueryDepartmentTree.Builder>(internal__static_ptt_rr_QueryDepartmentTree__Descriptor,
                new string[] { "Did", });
        // Index 19.
        internal__static_ptt_rr_QueryDepartmentTreeAck__Descriptor = Descriptor.MessageTypes[19];
        // Department is singular here, unlike the Departments list name in QueryDepartmentsAck.
        // The accessor kind still follows the descriptor rather than the name.
        internal__static_ptt_rr_QueryDepartmentTreeAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryDepartmentTreeAck, global::ptt.rr.QueryDepartmentTreeAck.Builder>(internal__static_ptt_rr_QueryDepartmentTreeAck__Descriptor,
                new string[] { "Result", "Department", });
        // Index 20, the eleventh pair.
        internal__static_ptt_rr_JoinGroup__Descriptor = Descriptor.MessageTypes[20];
        // Gid in slot 0 and Uid in slot 1. The same two names open the RequestMic and ReleaseMic
        // tables further down.
        internal__static_ptt_rr_JoinGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.JoinGroup, global::ptt.rr.JoinGroup.Builder>(internal__static_ptt_rr_JoinGroup__Descriptor,
                new string[] { "Gid", "Uid", });
        // Index 21.
        internal__static_ptt_rr_JoinGroupAck__Descriptor = Descriptor.MessageTypes[21];
        // Six slots from Result to Token. JoinGroupAck's descriptor must therefore declare six
        // fields in this order, or construction fails or binds mismatched properties.
        internal__static_ptt_rr_JoinGroupAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.JoinGroupAck, global::ptt.rr.JoinGroupAck.Builder>(internal__static_ptt_rr_JoinGroupAck__Descriptor,
                new string[] { "Result", "Gid", "Ip", "Port", "Payload", "Token", });
        // Index 22, the twelfth pair.
        internal__static_ptt_rr_LeaveGroup__Descriptor = Descriptor.MessageTypes[22];
        // A single name, Gid, in slot 0.
        internal__static_ptt_rr_LeaveGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.LeaveGroup, global::ptt.rr.LeaveGroup.Builder>(internal__static_ptt_rr_LeaveGroup__Descriptor,
                new string[] { "Gid", });
        // Index 23.
        internal__static_ptt_rr_LeaveGroupAck__Descriptor = Descriptor.MessageTypes[23];
        // Result and Gid. RequestMicAck and ReleaseMicAck have the same two-slot layout, each on
        // its own class.
        internal__static_ptt_rr_LeaveGroupAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.LeaveGroupAck, global::ptt.rr.LeaveGroupAck.Builder>(internal__static_ptt_rr_LeaveGroupAck__Descriptor,
                new string[] { "Result", "Gid", });
        // Index 24, the thirteenth pair.
        internal__static_ptt_rr_RequestMic__Descriptor = Descriptor.MessageTypes[24];
        // Three names; Payload in slot 2 is the only field this request has beyond JoinGroup's Gid
        // and Uid.
        internal__static_ptt_rr_RequestMic__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestMic, global::ptt.rr.RequestMic.Builder>(internal__static_ptt_rr_RequestMic__Descriptor,
                new string[] { "Gid", "Uid", "Payload", });
        // Index 25.
        internal__static_ptt_rr_RequestMicAck__Descriptor = Descriptor.MessageTypes[25];
        // Result and Gid, the same shape as LeaveGroupAck and ReleaseMicAck.
        internal__static_ptt_rr_RequestMicAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestMicAck, global::ptt.rr.RequestMicAck.Builder>(internal__static_ptt_rr_RequestMicAck__Descriptor,
                new string[] { "Result", "Gid", });
        // Index 26, the fourteenth pair.
        internal__static_ptt_rr_ReleaseMic__Descriptor = Descriptor.MessageTypes[26];
        // Gid and Uid, as in JoinGroup, without the Payload that RequestMic adds.
        internal__static_ptt_rr_ReleaseMic__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ReleaseMic, global::ptt.rr.ReleaseMic.Builder>(internal__static_ptt_rr_ReleaseMic__Descriptor,
                new string[] { "Gid", "Uid", });
        // Index 27.
        internal__static_ptt_rr_ReleaseMicAck__Descriptor = Descriptor.MessageTypes[27];
        // Result and Gid, bound on ReleaseMicAck's own properties.
        internal__static_ptt_rr_ReleaseMicAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ReleaseMicAck, global::ptt.rr.ReleaseMicAck.Builder>(internal__static_ptt_rr_ReleaseMicAck__Descriptor,
                new string[] { "Result", "Gid", });
        // Index 28, the fifteenth pair.
        internal__static_ptt_rr_Call__Descriptor = Descriptor.MessageTypes[28];
        // One name, Uids. If the descriptor marks it repeated, reflection expects List- and
        // Count-suffixed members on Call, for example UidsList and UidsCount.
        internal__static_ptt_rr_Call__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Call, global::ptt.rr.Call.Builder>(internal__static_ptt_rr_Call__Descriptor,
                new string[] { "Uids", });
        // Index 29.
        internal__static_ptt_rr_CallAck__Descriptor = Descriptor.MessageTypes[29];
        // Result, then Uids, which resolves on the Ack's own list members, not on Call's.
        internal__static_ptt_rr_CallAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.CallAck, global::ptt.rr.CallAck.Builder>(internal__static_ptt_rr_CallAck__Descriptor,
                new string[] { "Result", "Uids", });
        // Index 30, the sixteenth pair.
        internal__static_ptt_rr_QuickDial__Descriptor = Descriptor.MessageTypes[30];
        // One name, Nums. QuickDial holds it as a single string, so it binds singular accessors.
        internal__static_ptt_rr_QuickDial__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QuickDial, global::ptt.rr.QuickDial.Builder>(internal__static_ptt_rr_QuickDial__Descriptor,
                new string[] { "Nums", });
        // Index 31.
        internal__static_ptt_rr_QuickDialAck__Descriptor = Descriptor.MessageTypes[31];
        // Three names, with Userinfo and Duplicate in slots 1 and 2. Userinfo keeps its single
        // capital, so the property must be spelled exactly that way for reflection to find it.
        internal__static_ptt_rr_QuickDialAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QuickDialAck, global::ptt.rr.QuickDialAck.Builder>(internal__static_ptt_rr_QuickDialAck__Descriptor,
                new string[] { "Result", "Userinfo", "Duplicate", });
        // Index 32, the seventeenth pair.
        internal__static_ptt_rr_ChangeName__Descriptor = Descriptor.MessageTypes[32];
        // Name alone in slot 0, a string that defaults to the empty string.
        internal__static_ptt_rr_ChangeName__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ChangeName, global::ptt.rr.ChangeName.Builder>(internal__static_ptt_rr_ChangeName__Descriptor,
                new string[] { "Name", });
        // Index 33.
        internal__static_ptt_rr_ChangeNameAck__Descriptor = Descriptor.MessageTypes[33];
        // Result, then the Ack's own Name string.
        internal__static_ptt_rr_ChangeNameAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ChangeNameAck, global::ptt.rr.ChangeNameAck.Builder>(internal__static_ptt_rr_ChangeNameAck__Descriptor,
                new string[] { "Result", "Name", });
        // Index 34, the eighteenth pair.
        internal__static_ptt_rr_ChangePassword__Descriptor = Descriptor.MessageTypes[34];
        // Two names, OldPwdMd5 and NewPwdMd5, in slots 0 and 1.
        internal__static_ptt_rr_ChangePassword__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ChangePassword, global::ptt.rr.ChangePassword.Builder>(internal__static_ptt_rr_ChangePassword__Descriptor,
                new string[] { "OldPwdMd5", "NewPwdMd5", });
        // Index 35.
        internal__static_ptt_rr_ChangePasswordAck__Descriptor = Descriptor.MessageTypes[35];
        // Result in slot 0 and the Password string in slot 1.
        internal__static_ptt_rr_ChangePasswordAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ChangePasswordAck, global::ptt.rr.ChangePasswordAck.Builder>(internal__static_ptt_rr_ChangePasswordAck__Descriptor,
                new string[] { "Result", "Password", });
        // Index 36, the nineteenth pair.
        internal__static_ptt_rr_MakeContacts__Descriptor = Descriptor.MessageTypes[36];
        // Text, Accounts and Uids fill slots 0 to 2 in the descriptor's field order.
        internal__static_ptt_rr_MakeContacts__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.MakeContacts, global::ptt.rr.MakeContacts.Builder>(internal__static_ptt_rr_MakeContacts__Descriptor,
                new string[] { "Text", "Accounts", "Uids", });
        // Index 37. Its single-entry table binds only Result.
        internal__static_ptt_rr_MakeContactsAck__Descriptor = Descriptor.MessageTypes[37];
        // A single Result slot. The request's three fields have no counterpart here.
        internal__static_ptt_rr_MakeContactsAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.MakeContactsAck, global::ptt.rr.MakeContactsAck.Builder>(internal__static_ptt_rr_MakeContactsAck__Descriptor,
                new string[] { "Result", });
        // Index 38, the twentieth pair. This second request-and-Ack pair belongs to the contact
        // flow and is kept at an even index so the pairing still holds.
        internal__static_ptt_rr_MakeContactsResponse__Descriptor = Descriptor.MessageTypes[38];
        // AcceptUids and RefusedUids take slots 0 and 1.
        internal__static_ptt_rr_MakeContactsResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.MakeContactsResponse, global::ptt.rr.MakeContactsResponse.Builder>(internal__static_ptt_rr_MakeContactsResponse__Descriptor,
                new string[] { "AcceptUids", "RefusedUids", });
        // Index 39.
        internal__static_ptt_rr_MakeContactsResponseAck__Descriptor = Descriptor.MessageTypes[39];
        // NewContactsUids takes slot 1 and binds a uint list.
        internal__static_ptt_rr_MakeContactsResponseAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.MakeContactsResponseAck, global::ptt.rr.MakeContactsResponseAck.Builder>(internal__static_ptt_rr_MakeContactsResponseAck__Descriptor,
                new string[] { "Result", "NewContactsUids", });
        // Index 40, the twenty-first pair.
        internal__static_ptt_rr_RemoveContacts__Descriptor = Descriptor.MessageTypes[40];
        // Uids alone, bound as a list on RemoveContacts.
        internal__static_ptt_rr_RemoveContacts__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RemoveContacts, global::ptt.rr.RemoveContacts.Builder>(internal__static_ptt_rr_RemoveContacts__Descriptor,
                new string[] { "Uids", });
        // Index 41.
        internal__static_ptt_rr_RemoveContactsAck__Descriptor = Descriptor.MessageTypes[41];
        // RmUids takes slot 1 and must match the property casing exactly.
        internal__static_ptt_rr_RemoveContactsAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RemoveContactsAck, global::ptt.rr.RemoveContactsAck.Builder>(internal__static_ptt_rr_RemoveContactsAck__Descriptor,
                new string[] { "Result", "RmUids", });
        // Index 42, the twenty-second pair.
        internal__static_ptt_rr_ReportLocation__Descriptor = Descriptor.MessageTypes[42];
        // Five names: Timestamp, Coordinate, Address, Datetime and Locations fill slots 0 to 4.
        // Datetime has a lowercase t, so its property must be spelled the same way.
        internal__static_ptt_rr_ReportLocation__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ReportLocation, global::ptt.rr.ReportLocation.Builder>(internal__static_ptt_rr_ReportLocation__Descriptor,
                new string[] { "Timestamp", "Coordinate", "Address", "Datetime", "Locations", });
        // Index 43.
        internal__static_ptt_rr_ReportLocationAck__Descriptor = Descriptor.MessageTypes[43];
        // Only Result; the location fields of the request are not echoed back.
        internal__static_ptt_rr_ReportLocationAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ReportLocationAck, global::ptt.rr.ReportLocationAck.Builder>(internal__static_ptt_rr_ReportLocationAck__Descriptor,
                new string[] { "Result", });
        // Index 44, the twenty-third pair.
        internal__static_ptt_rr_Kick__Descriptor = Descriptor.MessageTypes[44];
        // Uid is the only name; KickAck's table pairs it with KickedUids in slot 1.
        internal__static_ptt_rr_Kick__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Kick, global::ptt.rr.Kick.Builder>(internal__static_ptt_rr_Kick__Descriptor,
                new string[] { "Uid", });
        // Index 45.
        internal__static_ptt_rr_KickAck__Descriptor = Descriptor.MessageTypes[45];
        // Result, then the KickedUids list.
        internal__static_ptt_rr_KickAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.KickAck, global::ptt.rr.KickAck.Builder>(internal__static_ptt_rr_KickAck__Descriptor,
                new string[] { "Result", "KickedUids", });
        // Index 46, the twenty-fourth pair.
        internal__static_ptt_rr_CreateGroup__Descriptor = Descriptor.MessageTypes[46];
        // Name alone, the same shape as ChangeName but on CreateGroup.
        internal__static_ptt_rr_CreateGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.CreateGroup, global::ptt.rr.CreateGroup.Builder>(internal__static_ptt_rr_CreateGroup__Descriptor,
                new string[] { "Name", });
        // Index 47.
        internal__static_ptt_rr_CreateGroupAck__Descriptor = Descriptor.MessageTypes[47];
        // Group in slot 1 is a single name, unlike the Groups name in the query Acks.
        internal__static_ptt_rr_CreateGroupAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.CreateGroupAck, global::ptt.rr.CreateGroupAck.Builder>(internal__static_ptt_rr_CreateGroupAck__Descriptor,
                new string[] { "Result", "Group", });
        // Index 48, the twenty-fifth pair.
        internal__static_ptt_rr_DeleteGroup__Descriptor = Descriptor.MessageTypes[48];
        // Gids alone, as a uint list.
        internal__static_ptt_rr_DeleteGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DeleteGroup, global::ptt.rr.DeleteGroup.Builder>(internal__static_ptt_rr_DeleteGroup__Descriptor,
                new string[] { "Gids", });
        // Index 49.
        internal__static_ptt_rr_DeleteGroupAck__Descriptor = Descriptor.MessageTypes[49];
        // Result then DeletedGids in slot 1.
        internal__static_ptt_rr_DeleteGroupAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DeleteGroupAck, global::ptt.rr.DeleteGroupAck.Builder>(internal__static_ptt_rr_DeleteGroupAck__Descriptor,
                new string[] { "Result", "DeletedGids", });
        // Index 50, the twenty-sixth pair.
        internal__static_ptt_rr_ModifyGroup__Descriptor = Descriptor.MessageTypes[50];
        // Gid and NewName. The Ack table below adds Result in front, shifting these two to slots 1
        // and 2.
        internal__static_ptt_rr_ModifyGroup__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ModifyGroup, global::ptt.rr.ModifyGroup.Builder>(internal__static_ptt_rr_ModifyGroup__Descriptor,
                new string[] { "Gid", "NewName", });
        // Index 51.
        internal__static_ptt_rr_ModifyGroupAck__Descriptor = Descriptor.MessageTypes[51];
        // Result is added in front, so Gid and NewName sit in slots 1 and 2.
        internal__static_ptt_rr_ModifyGroupAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ModifyGroupAck, global::ptt.rr.ModifyGroupAck.Builder>(internal__static_ptt_rr_ModifyGroupAck__Descriptor,
                new string[] { "Result", "Gid", "NewName", });
        // Index 52, the twenty-seventh pair.
        internal__static_ptt_rr_EmpowerMembership__Descriptor = Descriptor.MessageTypes[52];
        // Gid and Uids, the same name list as DepriveMembership and Dispatch, yet bound on
        // separate types.
        internal__static_ptt_rr_EmpowerMembership__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.EmpowerMembership, global::ptt.rr.EmpowerMembership.Builder>(internal__static_ptt_rr_EmpowerMembership__Descriptor,
                new string[] { "Gid", "Uids", });
        // Index 53.
        internal__static_ptt_rr_EmpowerMembershipAck__Descriptor = Descriptor.MessageTypes[53];
        // Result, Gid and Uids on EmpowerMembershipAck.
        internal__static_ptt_rr_EmpowerMembershipAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.EmpowerMembershipAck, global::ptt.rr.EmpowerMembershipAck.Builder>(internal__static_ptt_rr_EmpowerMembershipAck__Descriptor,
                new string[] { "Result", "Gid", "Uids", });
        // Index 54, the twenty-eighth pair.
        internal__static_ptt_rr_DepriveMembership__Descriptor = Descriptor.MessageTypes[54];
        // Gid and a Uids list, bound on DepriveMembership's own members.
        internal__static_ptt_rr_DepriveMembership__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DepriveMembership, global::ptt.rr.DepriveMembership.Builder>(internal__static_ptt_rr_DepriveMembership__Descriptor,
                new string[] { "Gid", "Uids", });
        // Index 55.
        internal__static_ptt_rr_DepriveMembershipAck__Descriptor = Descriptor.MessageTypes[55];
        // Result, Gid and Uids on DepriveMembershipAck.
        internal__static_ptt_rr_DepriveMembershipAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DepriveMembershipAck, global::ptt.rr.DepriveMembershipAck.Builder>(internal__static_ptt_rr_DepriveMembershipAck__Descriptor,
                new string[] { "Result", "Gid", "Uids", });
        // Index 56, the twenty-ninth pair.
        internal__static_ptt_rr_Dispatch__Descriptor = Descriptor.MessageTypes[56];
        // Gid and a Uids list on Dispatch.
        internal__static_ptt_rr_Dispatch__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.Dispatch, global::ptt.rr.Dispatch.Builder>(internal__static_ptt_rr_Dispatch__Descriptor,
                new string[] { "Gid", "Uids", });
        // Index 57.
        internal__static_ptt_rr_DispatchAck__Descriptor = Descriptor.MessageTypes[57];
        // DispatchedUids takes slot 2, after Result and Gid.
        internal__static_ptt_rr_DispatchAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.DispatchAck, global::ptt.rr.DispatchAck.Builder>(internal__static_ptt_rr_DispatchAck__Descriptor,
                new string[] { "Result", "Gid", "DispatchedUids", });
        // Index 58, the thirtieth pair.
        internal__static_ptt_rr_ConfigureUser__Descriptor = Descriptor.MessageTypes[58];
        // Five names from Uids to LocationReportPeriod fill slots 0 to 4.
        internal__static_ptt_rr_ConfigureUser__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ConfigureUser, global::ptt.rr.ConfigureUser.Builder>(internal__static_ptt_rr_ConfigureUser__Descriptor,
                new string[] { "Uids", "AccountEnabled", "AudioEnabled", "SwitchLocation", "LocationReportPeriod", });
        // Index 59.
        internal__static_ptt_rr_ConfigureUserAck__Descriptor = Descriptor.MessageTypes[59];
        // AccountEnabled and AudioEnabled move to slots 1 and 2 because Result comes first, and
        // Uids drops to slot 3, so this order differs from ConfigureUser's.
        internal__static_ptt_rr_ConfigureUserAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.ConfigureUserAck, global::ptt.rr.ConfigureUserAck.Builder>(internal__static_ptt_rr_ConfigureUserAck__Descriptor,
                new string[] { "Result", "AccountEnabled", "AudioEnabled", "Uids", });
        // Index 60, the thirty-first pair.
        internal__static_ptt_rr_TakeMic__Descriptor = Descriptor.MessageTypes[60];
        // Uids alone, as a list.
        internal__static_ptt_rr_TakeMic__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.TakeMic, global::ptt.rr.TakeMic.Builder>(internal__static_ptt_rr_TakeMic__Descriptor,
                new string[] { "Uids", });
        // Index 61.
        internal__static_ptt_rr_TakeMicAck__Descriptor = Descriptor.MessageTypes[61];
        // Result, then the Uids list.
        internal__static_ptt_rr_TakeMicAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.TakeMicAck, global::ptt.rr.TakeMicAck.Builder>(internal__static_ptt_rr_TakeMicAck__Descriptor,
                new string[] { "Result", "Uids", });
        // Index 62, the thirty-second pair.
        internal__static_ptt_rr_SynchDatabase__Descriptor = Descriptor.MessageTypes[62];
        // An empty array for a descriptor with no fields, as with Logout.
        internal__static_ptt_rr_SynchDatabase__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.SynchDatabase, global::ptt.rr.SynchDatabase.Builder>(internal__static_ptt_rr_SynchDatabase__Descriptor,
                new string[] { });
        // Index 63.
        internal__static_ptt_rr_SynchDatabaseAck__Descriptor = Descriptor.MessageTypes[63];
        // Only Result; SynchDatabaseAck has no other properties.
        internal__static_ptt_rr_SynchDatabaseAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.SynchDatabaseAck, global::ptt.rr.SynchDatabaseAck.Builder>(internal__static_ptt_rr_SynchDatabaseAck__Descriptor,
                new string[] { "Result", });
        // Index 64, the thirty-third pair.
        internal__static_ptt_rr_PostWorksheet__Descriptor = Descriptor.MessageTypes[64];
        // Worksheets in slot 0 and Uids in slot 1.
        internal__static_ptt_rr_PostWorksheet__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.PostWorksheet, global::ptt.rr.PostWorksheet.Builder>(internal__static_ptt_rr_PostWorksheet__Descriptor,
                new string[] { "Worksheets", "Uids", });
        // Index 65.
        internal__static_ptt_rr_PostWorksheetAck__Descriptor = Descriptor.MessageTypes[65];
        // PostCount takes slot 1.
        internal__static_ptt_rr_PostWorksheetAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.PostWorksheetAck, global::ptt.rr.PostWorksheetAck.Builder>(internal__static_ptt_rr_PostWorksheetAck__Descriptor,
                new string[] { "Result", "PostCount", });
        // Index 66, the thirty-fourth pair.
        internal__static_ptt_rr_QueryServer__Descriptor = Descriptor.MessageTypes[66];
        // Version, Account, System and Card. The RequestConfigure table below uses the identical
        // list, while RequestActivate drops Account.
        internal__static_ptt_rr_QueryServer__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryServer, global::ptt.rr.QueryServer.Builder>(internal__static_ptt_rr_QueryServer__Descriptor,
                new string[] { "Version", "Account", "System", "Card", });
        // Index 67.
        internal__static_ptt_rr_QueryServerAck__Descriptor = Descriptor.MessageTypes[67];
        // Servers in slot 1; as elsewhere, the descriptor decides whether it binds as a list.
        internal__static_ptt_rr_QueryServerAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.QueryServerAck, global::ptt.rr.QueryServerAck.Builder>(internal__static_ptt_rr_QueryServerAck__Descriptor,
                new string[] { "Result", "Servers", });
        // Index 68, the thirty-fifth pair.
        internal__static_ptt_rr_RequestConfigure__Descriptor = Descriptor.MessageTypes[68];
        // The same four names as QueryServer, resolved on RequestConfigure.
        internal__static_ptt_rr_RequestConfigure__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestConfigure, global::ptt.rr.RequestConfigure.Builder>(internal__static_ptt_rr_RequestConfigure__Descriptor,
                new string[] { "Version", "Account", "System", "Card", });
        // Index 69.
        internal__static_ptt_rr_RequestConfigureAck__Descriptor = Descriptor.MessageTypes[69];
        // Result and a single Conf message.
        internal__static_ptt_rr_RequestConfigureAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestConfigureAck, global::ptt.rr.RequestConfigureAck.Builder>(internal__static_ptt_rr_RequestConfigureAck__Descriptor,
                new string[] { "Result", "Conf", });
        // Index 70, the thirty-sixth and last pair.
        internal__static_ptt_rr_RequestActivate__Descriptor = Descriptor.MessageTypes[70];
        // Three names, so Card sits in slot 2 here rather than slot 3 as in QueryServer and
        // RequestConfigure.
        internal__static_ptt_rr_RequestActivate__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestActivate, global::ptt.rr.RequestActivate.Builder>(internal__static_ptt_rr_RequestActivate__Descriptor,
                new string[] { "Version", "System", "Card", });
        // Index 71, the last top-level message. MessageTypes therefore has 72 entries, and any
        // index above 71 would throw out of range.
        internal__static_ptt_rr_RequestActivateAck__Descriptor = Descriptor.MessageTypes[71];
        // Four names: Result, Account, Password and Conf in slots 0 to 3.
        internal__static_ptt_rr_RequestActivateAck__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::ptt.rr.RequestActivateAck, global::ptt.rr.RequestActivateAck.Builder>(internal__static_ptt_rr_RequestActivateAck__Descriptor,
                new string[] { "Result", "Account", "Password", "Conf", });
        // Returning null tells the library that no extension registry is needed, so the bytes are
        // not parsed a second time. That matches RegisterAllExtensions, which registers nothing.
        return null;
      };
      // Reading Datastruct.Descriptor first runs that class's own static setup, so the dependency
      // is fully built before this file is linked against it. The library parses the bytes,
      // resolves references to types in the dependency, and checks that the dependency array
      // matches the names listed in the description in count and order, throwing if it does not.
      // It then calls the assigner.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData, new pbd::FileDescriptor[] {
          global::ptt.Datastruct.Descriptor, 
        }, assigner);
    }
    #endregion
    
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Login : pb::GeneratedMessage<Login, Login.Builder> {
    /// <summary>
    /// Reading an Rr static field runs Rr's static constructor on first use. The descriptor from
    /// MessageTypes[0] is therefore already stored when this returns, unless that constructor
    /// threw.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Login__Descriptor; } }
    /// <summary>
    /// The library's generic field operations reach Login through this override, so they use the
    /// ten-slot table that the assigner built.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<Login, Login.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Login__FieldAccessorTable; } }
    /// <summary>
    /// Records whether Account was ever set. The value alone cannot show it, because Account reads
    /// "" both when untouched and when set to "".
    /// </summary>
    private bool hasAccount;
    /// <summary>
    /// Starts as the empty string, so a fresh Login returns "" rather than null.
    /// </summary>
    private string account_ = "";
    /// <summary>
    /// The only way to tell an explicit "" from no value at all.
    /// </summary>
    public bool HasAccount { get { return hasAccount; } }
    /// <summary>
    /// Returns the stored string without looking at the flag. When unset, that is the "" default.
    /// </summary>
    public string Account { get { return account_; } }
    /// <summary>
    /// Presence flag for Password. It is set only by the builder's SetPassword.
    /// </summary>
    private bool hasPassword;
    /// <summary>
    /// Empty-string default, as with Account.
    /// </summary>
    private string password_ = "";
    /// <summary>
    /// False until SetPassword runs, even if the value set is "".
    /// </summary>
    public bool HasPassword { get { return hasPassword; } }
    /// <summary>
    /// Returns "" until set.
    /// </summary>
    public string Password { get { return password_; } }
    /// <summary>
    /// Presence flag for Roles, needed because 0 is both the default and a valid value.
    /// </summary>
    private bool hasRoles;
    /// <summary>
    /// Not initialised, so it starts at the uint default of 0.
    /// </summary>
    private uint roles_;
    /// <summary>
    /// Distinguishes an explicit 0 from an unset Roles.
    /// </summary>
    public bool HasRoles { get { return hasRoles; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Roles { get { return roles_; } }
    /// <summary>
    /// Presence flag for Version.
    /// </summary>
    private bool hasVersion;
    /// <summary>
    /// A signed int here, whereas QueryServer, RequestConfigure and RequestActivate hold Version as
    /// a string.
    /// </summary>
    private int version_;
    /// <summary>
    /// True only after SetVersion.
    /// </summary>
    public bool HasVersion { get { return hasVersion; } }
    /// <summary>
    /// Reads 0 when unset; negative values are possible because the type is int.
    /// </summary>
    public int Version { get { return version_; } }
    /// <summary>
    /// Presence flag for Platform.
    /// </summary>
    private bool hasPlatform;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string platform_ = "";
    /// <summary>
    /// True only after SetPlatform.
    /// </summary>
    public bool HasPlatform { get { return hasPlatform; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Platform { get { return platform_; } }
    /// <summary>
    /// Presence flag for Device.
    /// </summary>
    private bool hasDevice;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string device_ = "";
    /// <summary>
    /// True only after SetDevice.
    /// </summary>
    public bool HasDevice { get { return hasDevice; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Device { get { return device_; } }
    /// <summary>
    /// Presence flag for ExpectPayload. It matters most here, because the default is not zero.
    /// </summary>
    private bool hasExpectPayload;
    /// <summary>
    /// Starts at 101, not 0. A fresh Login therefore reports ExpectPayload 101 while
    /// HasExpectPayload is false.
    /// </summary>
    private uint expectPayload_ = 101;
    /// <summary>
    /// False for the built-in 101 and true once any value is set, including an explicit 101.
    /// </summary>
    public bool HasExpectPayload { get { return hasExpectPayload; } }
    /// <summary>
    /// Returns 101 until the builder stores something else.
    /// </summary>
    public uint ExpectPayload { get { return expectPayload_; } }
    /// <summary>
    /// A list field has no presence flag; an empty list stands for no values. The list is created
    /// with the message, so it is never null.
    /// </summary>
    private pbc::PopsicleList<uint> acceptPayloads_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// Returns the backing list itself, typed as IList, not a copy.
    /// </summary>
    public scg::IList<uint> AcceptPayloadsList { get { return acceptPayloads_; } }
    /// <summary>
    /// 0 for a fresh message.
    /// </summary>
    public int AcceptPayloadsCount { get { return acceptPayloads_.Count; } }
    /// <summary>
    /// No range check of its own. An index outside 0 to AcceptPayloadsCount-1 is left to the list's
    /// indexer.
    /// </summary>
    public uint GetAcceptPayloads(int index) { return acceptPayloads_[index]; }
    /// <summary>
    /// Presence flag for the nested SystemInfo.
    /// </summary>
    private bool hasSystem;
    /// <summary>
    /// Null until set, and the getter below covers that case.
    /// </summary>
    private global::ptt.SystemInfo system_;
    /// <summary>
    /// The only way to tell a set System from the shared fallback the getter returns.
    /// </summary>
    public bool HasSystem { get { return hasSystem; } }
    /// <summary>
    /// Never returns null. An unset system_ yields SystemInfo.DefaultInstance, and so does
    /// SetSystem(null), which leaves HasSystem true while the field stays null.
    /// </summary>
    public global::ptt.SystemInfo System { get { return system_ ?? global::ptt.SystemInfo.DefaultInstance; } }
    /// <summary>
    /// Presence flag for Card.
    /// </summary>
    private bool hasCard;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.MobileCardInfo card_;
    /// <summary>
    /// True after SetCard, even when the value passed was null.
    /// </summary>
    public bool HasCard { get { return hasCard; } }
    /// <summary>
    /// Falls back to MobileCardInfo.DefaultInstance, so callers can use the result without a null
    /// check.
    /// </summary>
    public global::ptt.MobileCardInfo Card { get { return card_ ?? global::ptt.MobileCardInfo.DefaultInstance; } }
    /// <summary>
    /// Each call constructs a new Builder. Nothing here is shared between builders.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Login, Builder> {
      /// <summary>
      /// The getter reads through the message's Account property, so an unset builder also yields
      /// "". The setter goes through SetAccount and so raises HasAccount the same way.
      /// </summary>
      public string Account { get { return result.Account; } set { SetAccount(value); } }
      /// <summary>
      /// The nested Builder may write Login's private fields directly. SetAccount raises the flag,
      /// stores the value as given, including null, and returns this builder so calls can chain,
      /// for example SetAccount(a).SetPassword(p).
      /// </summary>
      public Builder SetAccount(string value) { result.hasAccount = true; result.account_ = value; return this; }
      /// <summary>
      /// Reads and writes Password through the same pair of paths as Account.
      /// </summary>
      public string Password { get { return result.Password; } set { SetPassword(value); } }
      /// <summary>
      /// Marks HasPassword and stores the string unchanged. There is no hashing or trimming here.
      /// </summary>
      public Builder SetPassword(string value) { result.hasPassword = true; result.password_ = value; return this; }
      /// <summary>
      /// Forwards to SetRoles, so assigning 0 still marks Roles present.
      /// </summary>
      public uint Roles { get { return result.Roles; } set { SetRoles(value); } }
      /// <summary>
      /// Raises hasRoles, so HasRoles is true even for 0.
      /// </summary>
      public Builder SetRoles(uint value) { result.hasRoles = true; result.roles_ = value; return this; }
      /// <summary>
      /// Forwards to SetVersion.
      /// </summary>
      public int Version { get { return result.Version; } set { SetVersion(value); } }
      /// <summary>
      /// Stores the int as given, including negatives.
      /// </summary>
      public Builder SetVersion(int value) { result.hasVersion = true; result.version_ = value; return this; }
      /// <summary>
      /// Forwards to SetPlatform.
      /// </summary>
      public string Platform { get { return result.Platform; } set { SetPlatform(value); } }
      /// <summary>
      /// Raises hasPlatform and stores the string.
      /// </summary>
      public Builder SetPlatform(string value) { result.hasPlatform = true; result.platform_ = value; return this; }
      /// <summary>
      /// Forwards to SetDevice.
      /// </summary>
      public string Device { get { return result.Device; } set { SetDevice(value); } }
      /// <summary>
      /// Raises hasDevice and stores the string.
      /// </summary>
      public Builder SetDevice(string value) { result.hasDevice = true; result.device_ = value; return this; }
      /// <summary>
      /// Reads 101 until set, through the message getter.
      /// </summary>
      public uint ExpectPayload { get { return result.ExpectPayload; } set { SetExpectPayload(value); } }
      /// <summary>
      /// Setting 101 explicitly still flips HasExpectPayload to true, which the default alone never
      /// does.
      /// </summary>
      public Builder SetExpectPayload(uint value) { result.hasExpectPayload = true; result.expectPayload_ = value; return this; }
      /// <summary>
      /// Hands out the message's own list, so items added through it land in the message exactly as
      /// AddAcceptPayloads adds them.
      /// </summary>
      public pbc::IPopsicleList<uint> AcceptPayloadsList { get { return result.acceptPayloads_; } }
      /// <summary>
      /// Appends to the end of the list and keeps call order. Nothing here checks for repeated
      /// values.
      /// </summary>
      public Builder AddAcceptPayloads(uint value) { result.acceptPayloads_.Add(value); return this; }
      /// <summary>
      /// Forwards to SetSystem. Reading returns DefaultInstance while nothing is set.
      /// </summary>
      public global::ptt.SystemInfo System { get { return result.System; } set { SetSystem(value); } }
      /// <summary>
      /// Stores the reference without copying. A null argument marks System present while the
      /// getter keeps returning DefaultInstance.
      /// </summary>
      public Builder SetSystem(global::ptt.SystemInfo value) { result.hasSystem = true; result.system_ = value; return this; }
      /// <summary>
      /// Forwards to SetCard.
      /// </summary>
      public global::ptt.MobileCardInfo Card { get { return result.Card; } set { SetCard(value); } }
      /// <summary>
      /// Stores the reference as given and raises hasCard.
      /// </summary>
      public Builder SetCard(global::ptt.MobileCardInfo value) { result.hasCard = true; result.card_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LoginAck : pb::GeneratedMessage<LoginAck, LoginAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[1]. The first read runs Rr's static constructor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_LoginAck__Descriptor; } }
    /// <summary>
    /// Points the library's generic access at LoginAck's four-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<LoginAck, LoginAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_LoginAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result. It is needed because 0 is both the default and a possible result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// A signed int that starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// Tells an explicit 0 apart from a Result that was never set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for the nested User.
    /// </summary>
    private bool hasSelf;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.User self_;
    /// <summary>
    /// True after SetSelf, even when the value was null.
    /// </summary>
    public bool HasSelf { get { return hasSelf; } }
    /// <summary>
    /// Falls back to User.DefaultInstance, so it never returns null.
    /// </summary>
    public global::ptt.User Self { get { return self_ ?? global::ptt.User.DefaultInstance; } }
    /// <summary>
    /// Presence flag for Conf.
    /// </summary>
    private bool hasConf;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.Configure conf_;
    /// <summary>
    /// The only reliable check for whether a Configure was supplied.
    /// </summary>
    public bool HasConf { get { return hasConf; } }
    /// <summary>
    /// Falls back to Configure.DefaultInstance when conf_ is null.
    /// </summary>
    public global::ptt.Configure Conf { get { return conf_ ?? global::ptt.Configure.DefaultInstance; } }
    /// <summary>
    /// Presence flag for What.
    /// </summary>
    private bool hasWhat;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string what_ = "";
    /// <summary>
    /// True only after SetWhat.
    /// </summary>
    public bool HasWhat { get { return hasWhat; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string What { get { return what_; } }
    /// <summary>
    /// Each call constructs a fresh builder.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<LoginAck, Builder> {
      /// <summary>
      /// Forwards writes to SetResult so the flag is raised.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Stores any int, including negatives, and raises hasResult.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Reading falls back to User.DefaultInstance; writing goes through SetSelf.
      /// </summary>
      public global::ptt.User Self { get { return result.Self; } set { SetSelf(value); } }
      /// <summary>
      /// Stores the reference as given and marks Self present.
      /// </summary>
      public Builder SetSelf(global::ptt.User value) { result.hasSelf = true; result.self_ = value; return this; }
      /// <summary>
      /// Reading falls back to Configure.DefaultInstance; writing goes through SetConf.
      /// </summary>
      public global::ptt.Configure Conf { get { return result.Conf; } set { SetConf(value); } }
      /// <summary>
      /// Stores the reference and raises hasConf.
      /// </summary>
      public Builder SetConf(global::ptt.Configure value) { result.hasConf = true; result.conf_ = value; return this; }
      /// <summary>
      /// Forwards to SetWhat.
      /// </summary>
      public string What { get { return result.What; } set { SetWhat(value); } }
      /// <summary>
      /// Stores the string as given and raises hasWhat.
      /// </summary>
      public Builder SetWhat(string value) { result.hasWhat = true; result.what_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Logout : pb::GeneratedMessage<Logout, Logout.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[2]. The first read runs Rr's static constructor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Logout__Descriptor; } }
    /// <summary>
    /// Hands the library Logout's table, which has no slots.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<Logout, Logout.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Logout__FieldAccessorTable; } }
    /// <summary>
    /// Returns a builder with no setters, because Logout carries no fields.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Logout, Builder> {
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LogoutAck : pb::GeneratedMessage<LogoutAck, LogoutAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[3].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_LogoutAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<LogoutAck, LogoutAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_LogoutAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for the only field.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until SetResult runs.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<LogoutAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryGroup : pb::GeneratedMessage<QueryGroup, QueryGroup.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[4].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryGroup__Descriptor; } }
    /// <summary>
    /// Points generic access at QueryGroup's six-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryGroup, QueryGroup.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryGroup__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Detail.
    /// </summary>
    private bool hasDetail;
    /// <summary>
    /// Starts at GROUP_INFO (1) rather than the zero member ONLY_ID. A fresh QueryGroup therefore
    /// reports GROUP_INFO while HasDetail is false.
    /// </summary>
    private global::ptt.rr.QueryGroup.Types.DetailLevel detail_ = global::ptt.rr.QueryGroup.Types.DetailLevel.GROUP_INFO;
    /// <summary>
    /// False even though Detail reads GROUP_INFO, until SetDetail runs.
    /// </summary>
    public bool HasDetail { get { return hasDetail; } }
    /// <summary>
    /// Returns GROUP_INFO until something else is stored.
    /// </summary>
    public global::ptt.rr.QueryGroup.Types.DetailLevel Detail { get { return detail_; } }
    /// <summary>
    /// Presence flag for Timestamp.
    /// </summary>
    private bool hasTimestamp;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint timestamp_;
    /// <summary>
    /// Distinguishes an explicit 0 from no timestamp.
    /// </summary>
    public bool HasTimestamp { get { return hasTimestamp; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Timestamp { get { return timestamp_; } }
    /// <summary>
    /// Presence flag for IncludeBuiltin. It is needed because the default is true.
    /// </summary>
    private bool hasIncludeBuiltin;
    /// <summary>
    /// Starts true. An untouched QueryGroup therefore reports IncludeBuiltin true with
    /// HasIncludeBuiltin false.
    /// </summary>
    private bool includeBuiltin_ = true;
    /// <summary>
    /// True only after SetIncludeBuiltin, even if the value set is true.
    /// </summary>
    public bool HasIncludeBuiltin { get { return hasIncludeBuiltin; } }
    /// <summary>
    /// Reads true until set to false.
    /// </summary>
    public bool IncludeBuiltin { get { return includeBuiltin_; } }
    /// <summary>
    /// Presence flag for IncludeStatic.
    /// </summary>
    private bool hasIncludeStatic;
    /// <summary>
    /// Starts true, like IncludeBuiltin.
    /// </summary>
    private bool includeStatic_ = true;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasIncludeStatic { get { return hasIncludeStatic; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool IncludeStatic { get { return includeStatic_; } }
    /// <summary>
    /// Presence flag for IncludeTemp.
    /// </summary>
    private bool hasIncludeTemp;
    /// <summary>
    /// Starts true.
    /// </summary>
    private bool includeTemp_ = true;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasIncludeTemp { get { return hasIncludeTemp; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool IncludeTemp { get { return includeTemp_; } }
    /// <summary>
    /// Presence flag for IncludeCreated.
    /// </summary>
    private bool hasIncludeCreated;
    /// <summary>
    /// Starts true, so all four Include flags default to true together.
    /// </summary>
    private bool includeCreated_ = true;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasIncludeCreated { get { return hasIncludeCreated; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool IncludeCreated { get { return includeCreated_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Nested in QueryGroup.Types so it does not clash with the DetailLevel enums nested in
      /// QueryMembers and QueryContacts.
      /// </summary>
      public enum DetailLevel {
        /// <summary>
        /// Explicit 0, and so the value a default(DetailLevel) would give. The field above does not
        /// use it as its default.
        /// </summary>
        ONLY_ID = 0,
        /// <summary>
        /// Explicit 1, used as the starting value of detail_.
        /// </summary>
        GROUP_INFO = 1,
      }
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryGroup, Builder> {
      /// <summary>
      /// Reads GROUP_INFO when unset; assigning goes through SetDetail.
      /// </summary>
      public global::ptt.rr.QueryGroup.Types.DetailLevel Detail { get { return result.Detail; } set { SetDetail(value); } }
      /// <summary>
      /// Raises hasDetail and stores the enum. Any int cast to DetailLevel is accepted here, with
      /// no range check.
      /// </summary>
      public Builder SetDetail(global::ptt.rr.QueryGroup.Types.DetailLevel value) { result.hasDetail = true; result.detail_ = value; return this; }
      /// <summary>
      /// Forwards to SetTimestamp.
      /// </summary>
      public uint Timestamp { get { return result.Timestamp; } set { SetTimestamp(value); } }
      /// <summary>
      /// Stores the uint and raises hasTimestamp.
      /// </summary>
      public Builder SetTimestamp(uint value) { result.hasTimestamp = true; result.timestamp_ = value; return this; }
      /// <summary>
      /// Reads true until set; assigning forwards to SetIncludeBuiltin.
      /// </summary>
      public bool IncludeBuiltin { get { return result.IncludeBuiltin; } set { SetIncludeBuiltin(value); } }
      /// <summary>
      /// Raises the flag. Passing false is the only way to change the read value, since the default
      /// is already true.
      /// </summary>
      public Builder SetIncludeBuiltin(bool value) { result.hasIncludeBuiltin = true; result.includeBuiltin_ = value; return this; }
      /// <summary>
      /// Same pattern as IncludeBuiltin.
      /// </summary>
      public bool IncludeStatic { get { return result.IncludeStatic; } set { SetIncludeStatic(value); } }
      /// <summary>
      /// Raises hasIncludeStatic and stores the bool.
      /// </summary>
      public Builder SetIncludeStatic(bool value) { result.hasIncludeStatic = true; result.includeStatic_ = value; return this; }
      /// <summary>
      /// Same pattern, for IncludeTemp.
      /// </summary>
      public bool IncludeTemp { get { return result.IncludeTemp; } set { SetIncludeTemp(value); } }
      /// <summary>
      /// Raises hasIncludeTemp and stores the bool.
      /// </summary>
      public Builder SetIncludeTemp(bool value) { result.hasIncludeTemp = true; result.includeTemp_ = value; return this; }
      /// <summary>
      /// Same pattern, for IncludeCreated.
      /// </summary>
      public bool IncludeCreated { get { return result.IncludeCreated; } set { SetIncludeCreated(value); } }
      /// <summary>
      /// Raises hasIncludeCreated and stores the bool.
      /// </summary>
      public Builder SetIncludeCreated(bool value) { result.hasIncludeCreated = true; result.includeCreated_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryGroupAck : pb::GeneratedMessage<QueryGroupAck, QueryGroupAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[5].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryGroupAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the two-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryGroupAck, QueryGroupAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryGroupAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until SetResult.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Never null. An empty list means the Ack carried no groups.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Group> groups_ = new pbc::PopsicleList<global::ptt.Group>();
    /// <summary>
    /// Returns the backing list itself, not a copy.
    /// </summary>
    public scg::IList<global::ptt.Group> GroupsList { get { return groups_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int GroupsCount { get { return groups_.Count; } }
    /// <summary>
    /// Indexes straight into the list, with no check of its own.
    /// </summary>
    public global::ptt.Group GetGroups(int index) { return groups_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryGroupAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The same list the message exposes, so adding through it changes the message.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.Group> GroupsList { get { return result.groups_; } }
      /// <summary>
      /// Appends one ptt.Group in call order.
      /// </summary>
      public Builder AddGroups(global::ptt.Group value) { result.groups_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryEnterpriseGroup : pb::GeneratedMessage<QueryEnterpriseGroup, QueryEnterpriseGroup.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[6].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryEnterpriseGroup__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryEnterpriseGroup, QueryEnterpriseGroup.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryEnterpriseGroup__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for RangeOption.
    /// </summary>
    private bool hasRangeOption;
    /// <summary>
    /// Starts at COMPANY_AS_ROOT (0), which is also the enum's zero value, so the initializer and
    /// default(RangeOption) agree.
    /// </summary>
    private global::ptt.rr.QueryEnterpriseGroup.Types.RangeOption rangeOption_ = global::ptt.rr.QueryEnterpriseGroup.Types.RangeOption.COMPANY_AS_ROOT;
    /// <summary>
    /// False until SetRangeOption.
    /// </summary>
    public bool HasRangeOption { get { return hasRangeOption; } }
    /// <summary>
    /// Reads COMPANY_AS_ROOT when unset.
    /// </summary>
    public global::ptt.rr.QueryEnterpriseGroup.Types.RangeOption RangeOption { get { return rangeOption_; } }
    /// <summary>
    /// Presence flag for IncludeBuiltin, a separate field from QueryGroup's.
    /// </summary>
    private bool hasIncludeBuiltin;
    /// <summary>
    /// Starts true.
    /// </summary>
    private bool includeBuiltin_ = true;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasIncludeBuiltin { get { return hasIncludeBuiltin; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool IncludeBuiltin { get { return includeBuiltin_; } }
    /// <summary>
    /// Presence flag for IncludeStatic.
    /// </summary>
    private bool hasIncludeStatic;
    /// <summary>
    /// Starts true.
    /// </summary>
    private bool includeStatic_ = true;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasIncludeStatic { get { return hasIncludeStatic; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool IncludeStatic { get { return includeStatic_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// The numbers are written out, so each member keeps its value if the list is reordered.
      /// </summary>
      public enum RangeOption {
        /// <summary>
        /// Value 0 and the default of rangeOption_.
        /// </summary>
        COMPANY_AS_ROOT = 0,
        /// <summary>
        /// Value 1.
        /// </summary>
        DEPARTMENT_AS_ROOT = 1,
        /// <summary>
        /// Value 3, not 2. No member is named for 2, so (RangeOption)2 would be an unnamed value of
        /// the enum.
        /// </summary>
        PARALLEL_DEPARTMENTS = 3,
      }
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryEnterpriseGroup, Builder> {
      /// <summary>
      /// Reads COMPANY_AS_ROOT when unset; assigning forwards to SetRangeOption.
      /// </summary>
      public global::ptt.rr.QueryEnterpriseGroup.Types.RangeOption RangeOption { get { return result.RangeOption; } set { SetRangeOption(value); } }
      /// <summary>
      /// Raises the flag and stores the enum value as passed.
      /// </summary>
      public Builder SetRangeOption(global::ptt.rr.QueryEnterpriseGroup.Types.RangeOption value) { result.hasRangeOption = true; result.rangeOption_ = value; return this; }
      /// <summary>
      /// Reads true until set.
      /// </summary>
      public bool IncludeBuiltin { get { return result.IncludeBuiltin; } set { SetIncludeBuiltin(value); } }
      /// <summary>
      /// Raises hasIncludeBuiltin and stores the bool.
      /// </summary>
      public Builder SetIncludeBuiltin(bool value) { result.hasIncludeBuiltin = true; result.includeBuiltin_ = value; return this; }
      /// <summary>
      /// Reads true until set.
      /// </summary>
      public bool IncludeStatic { get { return result.IncludeStatic; } set { SetIncludeStatic(value); } }
      /// <summary>
      /// Raises hasIncludeStatic and stores the bool.
      /// </summary>
      public Builder SetIncludeStatic(bool value) { result.hasIncludeStatic = true; result.includeStatic_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryEnterpriseGroupAck : pb::GeneratedMessage<QueryEnterpriseGroupAck, QueryEnterpriseGroupAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[7].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryEnterpriseGroupAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the two-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryEnterpriseGroupAck, QueryEnterpriseGroupAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryEnterpriseGroupAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// An empty list stands for no groups.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Group> groups_ = new pbc::PopsicleList<global::ptt.Group>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.Group> GroupsList { get { return groups_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int GroupsCount { get { return groups_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.Group GetGroups(int index) { return groups_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryEnterpriseGroupAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Exposes the message's list for direct additions.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.Group> GroupsList { get { return result.groups_; } }
      /// <summary>
      /// Appends one group in call order.
      /// </summary>
      public Builder AddGroups(global::ptt.Group value) { result.groups_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryMembers : pb::GeneratedMessage<QueryMembers, QueryMembers.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[8].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryMembers__Descriptor; } }
    /// <summary>
    /// Points generic access at the Gids and Detail table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryMembers, QueryMembers.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryMembers__FieldAccessorTable; } }
    /// <summary>
    /// The list of group ids; it has no presence flag, and empty means none given.
    /// </summary>
    private pbc::PopsicleList<uint> gids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list, typed as IList.
    /// </summary>
    public scg::IList<uint> GidsList { get { return gids_; } }
    /// <summary>
    /// 0 when no ids were added.
    /// </summary>
    public int GidsCount { get { return gids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetGids(int index) { return gids_[index]; }
    /// <summary>
    /// Presence flag for Detail.
    /// </summary>
    private bool hasDetail;
    /// <summary>
    /// Starts at USER_INFO (1) rather than ONLY_ID (0), so an untouched request reads USER_INFO.
    /// </summary>
    private global::ptt.rr.QueryMembers.Types.DetailLevel detail_ = global::ptt.rr.QueryMembers.Types.DetailLevel.USER_INFO;
    /// <summary>
    /// False until SetDetail, even while Detail reads USER_INFO.
    /// </summary>
    public bool HasDetail { get { return hasDetail; } }
    /// <summary>
    /// Returns USER_INFO until set.
    /// </summary>
    public global::ptt.rr.QueryMembers.Types.DetailLevel Detail { get { return detail_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// A separate type from QueryGroup.Types.DetailLevel, although both put ONLY_ID at 0.
      /// </summary>
      public enum DetailLevel {
        /// <summary>
        /// Value 0.
        /// </summary>
        ONLY_ID = 0,
        /// <summary>
        /// Value 1, and the starting value of detail_.
        /// </summary>
        USER_INFO = 1,
      }
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryMembers, Builder> {
      /// <summary>
      /// Hands out the message's own id list.
      /// </summary>
      public pbc::IPopsicleList<uint> GidsList { get { return result.gids_; } }
      /// <summary>
      /// Appends one id and keeps call order.
      /// </summary>
      public Builder AddGids(uint value) { result.gids_.Add(value); return this; }
      /// <summary>
      /// Reads USER_INFO until set.
      /// </summary>
      public global::ptt.rr.QueryMembers.Types.DetailLevel Detail { get { return result.Detail; } set { SetDetail(value); } }
      /// <summary>
      /// Raises hasDetail and stores the enum value.
      /// </summary>
      public Builder SetDetail(global::ptt.rr.QueryMembers.Types.DetailLevel value) { result.hasDetail = true; result.detail_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryMembersAck : pb::GeneratedMessage<QueryMembersAck, QueryMembersAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[9].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryMembersAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Members table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryMembersAck, QueryMembersAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryMembersAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// A list of ptt.GroupMembers, created with the message.
    /// </summary>
    private pbc::PopsicleList<global::ptt.GroupMembers> members_ = new pbc::PopsicleList<global::ptt.GroupMembers>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.GroupMembers> MembersList { get { return members_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int MembersCount { get { return members_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.GroupMembers GetMembers(int index) { return members_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryMembersAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.GroupMembers> MembersList { get { return result.members_; } }
      /// <summary>
      /// Appends one GroupMembers entry.
      /// </summary>
      public Builder AddMembers(global::ptt.GroupMembers value) { result.members_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryContacts : pb::GeneratedMessage<QueryContacts, QueryContacts.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[10].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryContacts__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryContacts, QueryContacts.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryContacts__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Detail.
    /// </summary>
    private bool hasDetail;
    /// <summary>
    /// Starts at INFOS (1), so an untouched request reads INFOS.
    /// </summary>
    private global::ptt.rr.QueryContacts.Types.DetailLevel detail_ = global::ptt.rr.QueryContacts.Types.DetailLevel.INFOS;
    /// <summary>
    /// False until SetDetail.
    /// </summary>
    public bool HasDetail { get { return hasDetail; } }
    /// <summary>
    /// Returns INFOS until set.
    /// </summary>
    public global::ptt.rr.QueryContacts.Types.DetailLevel Detail { get { return detail_; } }
    /// <summary>
    /// Presence flag for Timestamp.
    /// </summary>
    private bool hasTimestamp;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint timestamp_;
    /// <summary>
    /// Tells an explicit 0 apart from no timestamp.
    /// </summary>
    public bool HasTimestamp { get { return hasTimestamp; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Timestamp { get { return timestamp_; } }
    /// <summary>
    /// Presence flag for OnlyOnline.
    /// </summary>
    private bool hasOnlyOnline;
    /// <summary>
    /// Not initialised, so it starts false, unlike the Include flags in QueryGroup.
    /// </summary>
    private bool onlyOnline_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasOnlyOnline { get { return hasOnlyOnline; } }
    /// <summary>
    /// Reads false when unset.
    /// </summary>
    public bool OnlyOnline { get { return onlyOnline_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// The third DetailLevel in the namespace, nested here so its member names can differ.
      /// </summary>
      public enum DetailLevel {
        /// <summary>
        /// Value 0.
        /// </summary>
        ONLY_ID = 0,
        /// <summary>
        /// Value 1, and the starting value of detail_.
        /// </summary>
        INFOS = 1,
      }
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryContacts, Builder> {
      /// <summary>
      /// Reads INFOS until set.
      /// </summary>
      public global::ptt.rr.QueryContacts.Types.DetailLevel Detail { get { return result.Detail; } set { SetDetail(value); } }
      /// <summary>
      /// Raises hasDetail and stores the enum value.
      /// </summary>
      public Builder SetDetail(global::ptt.rr.QueryContacts.Types.DetailLevel value) { result.hasDetail = true; result.detail_ = value; return this; }
      /// <summary>
      /// Forwards to SetTimestamp.
      /// </summary>
      public uint Timestamp { get { return result.Timestamp; } set { SetTimestamp(value); } }
      /// <summary>
      /// Raises hasTimestamp and stores the uint.
      /// </summary>
      public Builder SetTimestamp(uint value) { result.hasTimestamp = true; result.timestamp_ = value; return this; }
      /// <summary>
      /// Reads false until set.
      /// </summary>
      public bool OnlyOnline { get { return result.OnlyOnline; } set { SetOnlyOnline(value); } }
      /// <summary>
      /// Raises hasOnlyOnline; setting false explicitly still marks it present.
      /// </summary>
      public Builder SetOnlyOnline(bool value) { result.hasOnlyOnline = true; result.onlyOnline_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryContactsAck : pb::GeneratedMessage<QueryContactsAck, QueryContactsAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[11].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryContactsAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Users table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryContactsAck, QueryContactsAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryContactsAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// A list of ptt.User, never null.
    /// </summary>
    private pbc::PopsicleList<global::ptt.User> users_ = new pbc::PopsicleList<global::ptt.User>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.User> UsersList { get { return users_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int UsersCount { get { return users_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.User GetUsers(int index) { return users_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryContactsAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.User> UsersList { get { return result.users_; } }
      /// <summary>
      /// Appends one user in call order.
      /// </summary>
      public Builder AddUsers(global::ptt.User value) { result.users_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryUsers : pb::GeneratedMessage<QueryUsers, QueryUsers.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[12].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryUsers__Descriptor; } }
    /// <summary>
    /// Points generic access at the Uids, OnlyOnline and Department table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryUsers, QueryUsers.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryUsers__FieldAccessorTable; } }
    /// <summary>
    /// The requested user ids; an empty list means none were named.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when no ids were added.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// Presence flag for OnlyOnline.
    /// </summary>
    private bool hasOnlyOnline;
    /// <summary>
    /// Starts false.
    /// </summary>
    private bool onlyOnline_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasOnlyOnline { get { return hasOnlyOnline; } }
    /// <summary>
    /// Reads false when unset.
    /// </summary>
    public bool OnlyOnline { get { return onlyOnline_; } }
    /// <summary>
    /// Presence flag for Department, needed because 0 is also the default.
    /// </summary>
    private bool hasDepartment;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint department_;
    /// <summary>
    /// Distinguishes an explicit Department 0 from none.
    /// </summary>
    public bool HasDepartment { get { return hasDepartment; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Department { get { return department_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryUsers, Builder> {
      /// <summary>
      /// The message's own id list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
      /// <summary>
      /// Reads false until set.
      /// </summary>
      public bool OnlyOnline { get { return result.OnlyOnline; } set { SetOnlyOnline(value); } }
      /// <summary>
      /// Raises hasOnlyOnline and stores the bool.
      /// </summary>
      public Builder SetOnlyOnline(bool value) { result.hasOnlyOnline = true; result.onlyOnline_ = value; return this; }
      /// <summary>
      /// Reads 0 until set.
      /// </summary>
      public uint Department { get { return result.Department; } set { SetDepartment(value); } }
      /// <summary>
      /// Raises hasDepartment and stores the uint.
      /// </summary>
      public Builder SetDepartment(uint value) { result.hasDepartment = true; result.department_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryUsersAck : pb::GeneratedMessage<QueryUsersAck, QueryUsersAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[13].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryUsersAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the four-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryUsersAck, QueryUsersAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryUsersAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// The Ack's own OnlyOnline flag, separate from the request's.
    /// </summary>
    private bool hasOnlyOnline;
    /// <summary>
    /// Starts false.
    /// </summary>
    private bool onlyOnline_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasOnlyOnline { get { return hasOnlyOnline; } }
    /// <summary>
    /// Reads false when unset.
    /// </summary>
    public bool OnlyOnline { get { return onlyOnline_; } }
    /// <summary>
    /// Presence flag for Department.
    /// </summary>
    private bool hasDepartment;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint department_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasDepartment { get { return hasDepartment; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Department { get { return department_; } }
    /// <summary>
    /// The returned users, never null.
    /// </summary>
    private pbc::PopsicleList<global::ptt.User> users_ = new pbc::PopsicleList<global::ptt.User>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.User> UsersList { get { return users_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int UsersCount { get { return users_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.User GetUsers(int index) { return users_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryUsersAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Reads false until set.
      /// </summary>
      public bool OnlyOnline { get { return result.OnlyOnline; } set { SetOnlyOnline(value); } }
      /// <summary>
      /// Raises hasOnlyOnline and stores the bool.
      /// </summary>
      public Builder SetOnlyOnline(bool value) { result.hasOnlyOnline = true; result.onlyOnline_ = value; return this; }
      /// <summary>
      /// Reads 0 until set.
      /// </summary>
      public uint Department { get { return result.Department; } set { SetDepartment(value); } }
      /// <summary>
      /// Raises hasDepartment and stores the uint.
      /// </summary>
      public Builder SetDepartment(uint value) { result.hasDepartment = true; result.department_ = value; return this; }
      /// <summary>
      /// The message's own user list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.User> UsersList { get { return result.users_; } }
      /// <summary>
      /// Appends one user.
      /// </summary>
      public Builder AddUsers(global::ptt.User value) { result.users_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryDepartments : pb::GeneratedMessage<QueryDepartments, QueryDepartments.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[14].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartments__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryDepartments, QueryDepartments.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartments__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for QueryOption.
    /// </summary>
    private bool hasQueryOption;
    /// <summary>
    /// Starts at SELF_SUBS (0), which matches the enum's zero value.
    /// </summary>
    private global::ptt.rr.QueryDepartments.Types.QueryOption queryOption_ = global::ptt.rr.QueryDepartments.Types.QueryOption.SELF_SUBS;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasQueryOption { get { return hasQueryOption; } }
    /// <summary>
    /// Reads SELF_SUBS when unset.
    /// </summary>
    public global::ptt.rr.QueryDepartments.Types.QueryOption QueryOption { get { return queryOption_; } }
    /// <summary>
    /// The department ids; the list has no presence flag.
    /// </summary>
    private pbc::PopsicleList<uint> departIds_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> DepartIdsList { get { return departIds_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int DepartIdsCount { get { return departIds_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetDepartIds(int index) { return departIds_[index]; }
    /// <summary>
    /// Presence flag for QueryGroupOption.
    /// </summary>
    private bool hasQueryGroupOption;
    /// <summary>
    /// Starts at ONLY_BUILTIN (0).
    /// </summary>
    private global::ptt.rr.QueryDepartments.Types.QueryGroupOption queryGroupOption_ = global::ptt.rr.QueryDepartments.Types.QueryGroupOption.ONLY_BUILTIN;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasQueryGroupOption { get { return hasQueryGroupOption; } }
    /// <summary>
    /// Reads ONLY_BUILTIN when unset.
    /// </summary>
    public global::ptt.rr.QueryDepartments.Types.QueryGroupOption QueryGroupOption { get { return queryGroupOption_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Numbered 0 to 3 with no gaps, unlike RangeOption.
      /// </summary>
      public enum QueryOption {
        /// <summary>
        /// Value 0 and the default.
        /// </summary>
        SELF_SUBS = 0,
        /// <summary>
        /// Value 1.
        /// </summary>
        ONLY_SUBS = 1,
        /// <summary>
        /// Value 2.
        /// </summary>
        EXPLICIT = 2,
        /// <summary>
        /// Value 3.
        /// </summary>
        PARALLEL = 3,
      }
      /// <summary>
      /// Numbered 0 to 2.
      /// </summary>
      public enum QueryGroupOption {
        /// <summary>
        /// Value 0 and the default.
        /// </summary>
        ONLY_BUILTIN = 0,
        /// <summary>
        /// Value 1.
        /// </summary>
        ONLY_STATIC = 1,
        /// <summary>
        /// Value 2.
        /// </summary>
        BUILTIN_AND_STATIC = 2,
      }
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryDepartments, Builder> {
      /// <summary>
      /// Reads SELF_SUBS until set.
      /// </summary>
      public global::ptt.rr.QueryDepartments.Types.QueryOption QueryOption { get { return result.QueryOption; } set { SetQueryOption(value); } }
      /// <summary>
      /// Raises hasQueryOption and stores the enum value.
      /// </summary>
      public Builder SetQueryOption(global::ptt.rr.QueryDepartments.Types.QueryOption value) { result.hasQueryOption = true; result.queryOption_ = value; return this; }
      /// <summary>
      /// The message's own id list.
      /// </summary>
      public pbc::IPopsicleList<uint> DepartIdsList { get { return result.departIds_; } }
      /// <summary>
      /// Appends one department id.
      /// </summary>
      public Builder AddDepartIds(uint value) { result.departIds_.Add(value); return this; }
      /// <summary>
      /// Reads ONLY_BUILTIN until set.
      /// </summary>
      public global::ptt.rr.QueryDepartments.Types.QueryGroupOption QueryGroupOption { get { return result.QueryGroupOption; } set { SetQueryGroupOption(value); } }
      /// <summary>
      /// Raises hasQueryGroupOption and stores the enum value.
      /// </summary>
      public Builder SetQueryGroupOption(global::ptt.rr.QueryDepartments.Types.QueryGroupOption value) { result.hasQueryGroupOption = true; result.queryGroupOption_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryDepartmentsAck : pb::GeneratedMessage<QueryDepartmentsAck, QueryDepartmentsAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[15].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentsAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Departments table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryDepartmentsAck, QueryDepartmentsAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentsAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// A list of ptt.Department, never null.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Department> departments_ = new pbc::PopsicleList<global::ptt.Department>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.Department> DepartmentsList { get { return departments_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int DepartmentsCount { get { return departments_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.Department GetDepartments(int index) { return departments_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryDepartmentsAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.Department> DepartmentsList { get { return result.departments_; } }
      /// <summary>
      /// Appends one department.
      /// </summary>
      public Builder AddDepartments(global::ptt.Department value) { result.departments_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryDepartmentMembers : pb::GeneratedMessage<QueryDepartmentMembers, QueryDepartmentMembers.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[16].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentMembers__Descriptor; } }
    /// <summary>
    /// Points generic access at the Dids and OnlyOnline table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryDepartmentMembers, QueryDepartmentMembers.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentMembers__FieldAccessorTable; } }
    /// <summary>
    /// The requested department ids.
    /// </summary>
    private pbc::PopsicleList<uint> dids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> DidsList { get { return dids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int DidsCount { get { return dids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetDids(int index) { return dids_[index]; }
    /// <summary>
    /// Presence flag for OnlyOnline.
    /// </summary>
    private bool hasOnlyOnline;
    /// <summary>
    /// Starts false.
    /// </summary>
    private bool onlyOnline_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasOnlyOnline { get { return hasOnlyOnline; } }
    /// <summary>
    /// Reads false when unset.
    /// </summary>
    public bool OnlyOnline { get { return onlyOnline_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryDepartmentMembers, Builder> {
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> DidsList { get { return result.dids_; } }
      /// <summary>
      /// Appends one department id.
      /// </summary>
      public Builder AddDids(uint value) { result.dids_.Add(value); return this; }
      /// <summary>
      /// Reads false until set.
      /// </summary>
      public bool OnlyOnline { get { return result.OnlyOnline; } set { SetOnlyOnline(value); } }
      /// <summary>
      /// Raises hasOnlyOnline and stores the bool.
      /// </summary>
      public Builder SetOnlyOnline(bool value) { result.hasOnlyOnline = true; result.onlyOnline_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryDepartmentMembersAck : pb::GeneratedMessage<QueryDepartmentMembersAck, QueryDepartmentMembersAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[17].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentMembersAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Members table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryDepartmentMembersAck, QueryDepartmentMembersAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentMembersAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Holds ptt.DepartmentMembers, not the ptt.GroupMembers used by QueryMembersAck.
    /// </summary>
    private pbc::PopsicleList<global::ptt.DepartmentMembers> members_ = new pbc::PopsicleList<global::ptt.DepartmentMembers>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.DepartmentMembers> MembersList { get { return members_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int MembersCount { get { return members_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.DepartmentMembers GetMembers(int index) { return members_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryDepartmentMembersAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.DepartmentMembers> MembersList { get { return result.members_; } }
      /// <summary>
      /// Appends one entry.
      /// </summary>
      public Builder AddMembers(global::ptt.DepartmentMembers value) { result.members_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryDepartmentTree : pb::GeneratedMessage<QueryDepartmentTree, QueryDepartmentTree.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[18].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentTree__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryDepartmentTree, QueryDepartmentTree.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentTree__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Did, needed because 0 is also the default.
    /// </summary>
    private bool hasDid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint did_;
    /// <summary>
    /// Distinguishes an explicit 0 from none.
    /// </summary>
    public bool HasDid { get { return hasDid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Did { get { return did_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryDepartmentTree, Builder> {
      /// <summary>
      /// Forwards to SetDid.
      /// </summary>
      public uint Did { get { return result.Did; } set { SetDid(value); } }
      /// <summary>
      /// Raises hasDid and stores the uint.
      /// </summary>
      public Builder SetDid(uint value) { result.hasDid = true; result.did_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryDepartmentTreeAck : pb::GeneratedMessage<QueryDepartmentTreeAck, QueryDepartmentTreeAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[19].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentTreeAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Department table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryDepartmentTreeAck, QueryDepartmentTreeAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryDepartmentTreeAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for the single nested Department.
    /// </summary>
    private bool hasDepartment;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.Department department_;
    /// <summary>
    /// True after SetDepartment, even for a null argument.
    /// </summary>
    public bool HasDepartment { get { return hasDepartment; } }
    /// <summary>
    /// Falls back to Department.DefaultInstance, so it never returns null.
    /// </summary>
    public global::ptt.Department Department { get { return department_ ?? global::ptt.Department.DefaultInstance; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryDepartmentTreeAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set; assigning goes through SetDepartment.
      /// </summary>
      public global::ptt.Department Department { get { return result.Department; } set { SetDepartment(value); } }
      /// <summary>
      /// Stores the reference as given and marks it present.
      /// </summary>
      public Builder SetDepartment(global::ptt.Department value) { result.hasDepartment = true; result.department_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class JoinGroup : pb::GeneratedMessage<JoinGroup, JoinGroup.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[20].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_JoinGroup__Descriptor; } }
    /// <summary>
    /// Points generic access at the Gid and Uid table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<JoinGroup, JoinGroup.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_JoinGroup__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// Tells an explicit 0 apart from none.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Presence flag for Uid.
    /// </summary>
    private bool hasUid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint uid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasUid { get { return hasUid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Uid { get { return uid_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<JoinGroup, Builder> {
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// Forwards to SetUid.
      /// </summary>
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Raises hasUid and stores the uint.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class JoinGroupAck : pb::GeneratedMessage<JoinGroupAck, JoinGroupAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[21].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_JoinGroupAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the six-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<JoinGroupAck, JoinGroupAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_JoinGroupAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for the Ack's Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Presence flag for Ip.
    /// </summary>
    private bool hasIp;
    /// <summary>
    /// A plain uint. Nothing here converts it to or from an address form.
    /// </summary>
    private uint ip_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasIp { get { return hasIp; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Ip { get { return ip_; } }
    /// <summary>
    /// Presence flag for Port.
    /// </summary>
    private bool hasPort;
    /// <summary>
    /// A uint, so values above 65535 are not rejected here.
    /// </summary>
    private uint port_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasPort { get { return hasPort; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Port { get { return port_; } }
    /// <summary>
    /// Presence flag for Payload.
    /// </summary>
    private bool hasPayload;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint payload_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasPayload { get { return hasPayload; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Payload { get { return payload_; } }
    /// <summary>
    /// Presence flag for Token.
    /// </summary>
    private bool hasToken;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint token_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasToken { get { return hasToken; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Token { get { return token_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<JoinGroupAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// Forwards to SetIp.
      /// </summary>
      public uint Ip { get { return result.Ip; } set { SetIp(value); } }
      /// <summary>
      /// Raises hasIp and stores the uint unchanged.
      /// </summary>
      public Builder SetIp(uint value) { result.hasIp = true; result.ip_ = value; return this; }
      /// <summary>
      /// Forwards to SetPort.
      /// </summary>
      public uint Port { get { return result.Port; } set { SetPort(value); } }
      /// <summary>
      /// Raises hasPort and stores any uint.
      /// </summary>
      public Builder SetPort(uint value) { result.hasPort = true; result.port_ = value; return this; }
      /// <summary>
      /// Forwards to SetPayload.
      /// </summary>
      public uint Payload { get { return result.Payload; } set { SetPayload(value); } }
      /// <summary>
      /// Raises hasPayload and stores the uint.
      /// </summary>
      public Builder SetPayload(uint value) { result.hasPayload = true; result.payload_ = value; return this; }
      /// <summary>
      /// Forwards to SetToken.
      /// </summary>
      public uint Token { get { return result.Token; } set { SetToken(value); } }
      /// <summary>
      /// Raises hasToken and stores the uint.
      /// </summary>
      public Builder SetToken(uint value) { result.hasToken = true; result.token_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LeaveGroup : pb::GeneratedMessage<LeaveGroup, LeaveGroup.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[22].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_LeaveGroup__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<LeaveGroup, LeaveGroup.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_LeaveGroup__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// Distinguishes an explicit 0 from none.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<LeaveGroup, Builder> {
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LeaveGroupAck : pb::GeneratedMessage<LeaveGroupAck, LeaveGroupAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[23].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_LeaveGroupAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Gid table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<LeaveGroupAck, LeaveGroupAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_LeaveGroupAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<LeaveGroupAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RequestMic : pb::GeneratedMessage<RequestMic, RequestMic.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[24].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestMic__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RequestMic, RequestMic.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestMic__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Presence flag for Uid.
    /// </summary>
    private bool hasUid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint uid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasUid { get { return hasUid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Uid { get { return uid_; } }
    /// <summary>
    /// Presence flag for Payload.
    /// </summary>
    private bool hasPayload;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint payload_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasPayload { get { return hasPayload; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Payload { get { return payload_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RequestMic, Builder> {
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// Forwards to SetUid.
      /// </summary>
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Raises hasUid and stores the uint.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
      /// <summary>
      /// Forwards to SetPayload.
      /// </summary>
      public uint Payload { get { return result.Payload; } set { SetPayload(value); } }
      /// <summary>
      /// Raises hasPayload and stores the uint.
      /// </summary>
      public Builder SetPayload(uint value) { result.hasPayload = true; result.payload_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RequestMicAck : pb::GeneratedMessage<RequestMicAck, RequestMicAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[25].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestMicAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Gid table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RequestMicAck, RequestMicAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestMicAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RequestMicAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ReleaseMic : pb::GeneratedMessage<ReleaseMic, ReleaseMic.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[26].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ReleaseMic__Descriptor; } }
    /// <summary>
    /// Points generic access at the Gid and Uid table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ReleaseMic, ReleaseMic.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ReleaseMic__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Presence flag for Uid.
    /// </summary>
    private bool hasUid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint uid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasUid { get { return hasUid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Uid { get { return uid_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ReleaseMic, Builder> {
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// Forwards to SetUid.
      /// </summary>
      public uint Uid { get { return result.Uid; } set { SetUid(value); } }
      /// <summary>
      /// Raises hasUid and stores the uint.
      /// </summary>
      public Builder SetUid(uint value) { result.hasUid = true; result.uid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ReleaseMicAck : pb::GeneratedMessage<ReleaseMicAck, ReleaseMicAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[27].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ReleaseMicAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Gid table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ReleaseMicAck, ReleaseMicAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ReleaseMicAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ReleaseMicAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Call : pb::GeneratedMessage<Call, Call.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[28].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Call__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot Uids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<Call, Call.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Call__FieldAccessorTable; } }
    /// <summary>
    /// Call's only field. An empty list means no user ids were given.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Call, Builder> {
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id and keeps call order.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CallAck : pb::GeneratedMessage<CallAck, CallAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[29].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_CallAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Uids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<CallAck, CallAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_CallAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// The Ack's own id list, separate from Call's.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CallAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QuickDial : pb::GeneratedMessage<QuickDial, QuickDial.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[30].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QuickDial__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot Nums table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QuickDial, QuickDial.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QuickDial__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Nums, a single string despite the plural name.
    /// </summary>
    private bool hasNums;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string nums_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasNums { get { return hasNums; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Nums { get { return nums_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QuickDial, Builder> {
      /// <summary>
      /// Forwards to SetNums.
      /// </summary>
      public string Nums { get { return result.Nums; } set { SetNums(value); } }
      /// <summary>
      /// Raises hasNums and stores the string as given.
      /// </summary>
      public Builder SetNums(string value) { result.hasNums = true; result.nums_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QuickDialAck : pb::GeneratedMessage<QuickDialAck, QuickDialAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[31].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QuickDialAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QuickDialAck, QuickDialAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QuickDialAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for the single UserInfo.
    /// </summary>
    private bool hasUserinfo;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.UserInfo userinfo_;
    /// <summary>
    /// True after SetUserinfo, even for null.
    /// </summary>
    public bool HasUserinfo { get { return hasUserinfo; } }
    /// <summary>
    /// Falls back to UserInfo.DefaultInstance, so it never returns null.
    /// </summary>
    public global::ptt.UserInfo Userinfo { get { return userinfo_ ?? global::ptt.UserInfo.DefaultInstance; } }
    /// <summary>
    /// A list of the same UserInfo type that Userinfo holds singly.
    /// </summary>
    private pbc::PopsicleList<global::ptt.UserInfo> duplicate_ = new pbc::PopsicleList<global::ptt.UserInfo>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.UserInfo> DuplicateList { get { return duplicate_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int DuplicateCount { get { return duplicate_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.UserInfo GetDuplicate(int index) { return duplicate_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QuickDialAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.UserInfo Userinfo { get { return result.Userinfo; } set { SetUserinfo(value); } }
      /// <summary>
      /// Stores the reference and marks Userinfo present.
      /// </summary>
      public Builder SetUserinfo(global::ptt.UserInfo value) { result.hasUserinfo = true; result.userinfo_ = value; return this; }
      /// <summary>
      /// The message's own Duplicate list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.UserInfo> DuplicateList { get { return result.duplicate_; } }
      /// <summary>
      /// Appends one UserInfo.
      /// </summary>
      public Builder AddDuplicate(global::ptt.UserInfo value) { result.duplicate_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChangeName : pb::GeneratedMessage<ChangeName, ChangeName.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[32].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ChangeName__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ChangeName, ChangeName.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ChangeName__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Name.
    /// </summary>
    private bool hasName;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string name_ = "";
    /// <summary>
    /// False until set, even if Name is set to "".
    /// </summary>
    public bool HasName { get { return hasName; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Name { get { return name_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ChangeName, Builder> {
      /// <summary>
      /// Forwards to SetName.
      /// </summary>
      public string Name { get { return result.Name; } set { SetName(value); } }
      /// <summary>
      /// Raises hasName and stores the string as given.
      /// </summary>
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChangeNameAck : pb::GeneratedMessage<ChangeNameAck, ChangeNameAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[33].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ChangeNameAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Name table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ChangeNameAck, ChangeNameAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ChangeNameAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for the Ack's Name.
    /// </summary>
    private bool hasName;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string name_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasName { get { return hasName; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Name { get { return name_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ChangeNameAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetName.
      /// </summary>
      public string Name { get { return result.Name; } set { SetName(value); } }
      /// <summary>
      /// Raises hasName and stores the string.
      /// </summary>
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChangePassword : pb::GeneratedMessage<ChangePassword, ChangePassword.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[34].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ChangePassword__Descriptor; } }
    /// <summary>
    /// Points generic access at the two-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ChangePassword, ChangePassword.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ChangePassword__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for OldPwdMd5.
    /// </summary>
    private bool hasOldPwdMd5;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string oldPwdMd5_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasOldPwdMd5 { get { return hasOldPwdMd5; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string OldPwdMd5 { get { return oldPwdMd5_; } }
    /// <summary>
    /// Presence flag for NewPwdMd5.
    /// </summary>
    private bool hasNewPwdMd5;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string newPwdMd5_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasNewPwdMd5 { get { return hasNewPwdMd5; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string NewPwdMd5 { get { return newPwdMd5_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ChangePassword, Builder> {
      /// <summary>
      /// Forwards to SetOldPwdMd5.
      /// </summary>
      public string OldPwdMd5 { get { return result.OldPwdMd5; } set { SetOldPwdMd5(value); } }
      /// <summary>
      /// Stores the string exactly as passed. No digest is computed here, so the caller supplies
      /// the final value.
      /// </summary>
      public Builder SetOldPwdMd5(string value) { result.hasOldPwdMd5 = true; result.oldPwdMd5_ = value; return this; }
      /// <summary>
      /// Forwards to SetNewPwdMd5.
      /// </summary>
      public string NewPwdMd5 { get { return result.NewPwdMd5; } set { SetNewPwdMd5(value); } }
      /// <summary>
      /// Stores the string as passed and raises hasNewPwdMd5.
      /// </summary>
      public Builder SetNewPwdMd5(string value) { result.hasNewPwdMd5 = true; result.newPwdMd5_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ChangePasswordAck : pb::GeneratedMessage<ChangePasswordAck, ChangePasswordAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[35].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ChangePasswordAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Password table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ChangePasswordAck, ChangePasswordAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ChangePasswordAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Password.
    /// </summary>
    private bool hasPassword;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string password_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasPassword { get { return hasPassword; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Password { get { return password_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ChangePasswordAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetPassword.
      /// </summary>
      public string Password { get { return result.Password; } set { SetPassword(value); } }
      /// <summary>
      /// Raises hasPassword and stores the string.
      /// </summary>
      public Builder SetPassword(string value) { result.hasPassword = true; result.password_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MakeContacts : pb::GeneratedMessage<MakeContacts, MakeContacts.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[36].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_MakeContacts__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<MakeContacts, MakeContacts.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_MakeContacts__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Text.
    /// </summary>
    private bool hasText;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string text_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasText { get { return hasText; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Text { get { return text_; } }
    /// <summary>
    /// A list of account strings, kept apart from the uint Uids list below.
    /// </summary>
    private pbc::PopsicleList<string> accounts_ = new pbc::PopsicleList<string>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<string> AccountsList { get { return accounts_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int AccountsCount { get { return accounts_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public string GetAccounts(int index) { return accounts_[index]; }
    /// <summary>
    /// The uint user ids.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MakeContacts, Builder> {
      /// <summary>
      /// Forwards to SetText.
      /// </summary>
      public string Text { get { return result.Text; } set { SetText(value); } }
      /// <summary>
      /// Raises hasText and stores the string.
      /// </summary>
      public Builder SetText(string value) { result.hasText = true; result.text_ = value; return this; }
      /// <summary>
      /// The message's own Accounts list.
      /// </summary>
      public pbc::IPopsicleList<string> AccountsList { get { return result.accounts_; } }
      /// <summary>
      /// Appends one account string. Null is not checked here.
      /// </summary>
      public Builder AddAccounts(string value) { result.accounts_.Add(value); return this; }
      /// <summary>
      /// The message's own Uids list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MakeContactsAck : pb::GeneratedMessage<MakeContactsAck, MakeContactsAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[37].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_MakeContactsAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<MakeContactsAck, MakeContactsAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_MakeContactsAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MakeContactsAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MakeContactsResponse : pb::GeneratedMessage<MakeContactsResponse, MakeContactsResponse.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[38].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_MakeContactsResponse__Descriptor; } }
    /// <summary>
    /// Points generic access at the two-list table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<MakeContactsResponse, MakeContactsResponse.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_MakeContactsResponse__FieldAccessorTable; } }
    /// <summary>
    /// Ids listed as accepted. Nothing here stops an id from also appearing in RefusedUids.
    /// </summary>
    private pbc::PopsicleList<uint> acceptUids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> AcceptUidsList { get { return acceptUids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int AcceptUidsCount { get { return acceptUids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetAcceptUids(int index) { return acceptUids_[index]; }
    /// <summary>
    /// Ids listed as refused.
    /// </summary>
    private pbc::PopsicleList<uint> refusedUids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> RefusedUidsList { get { return refusedUids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int RefusedUidsCount { get { return refusedUids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetRefusedUids(int index) { return refusedUids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MakeContactsResponse, Builder> {
      /// <summary>
      /// The message's own accepted list.
      /// </summary>
      public pbc::IPopsicleList<uint> AcceptUidsList { get { return result.acceptUids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddAcceptUids(uint value) { result.acceptUids_.Add(value); return this; }
      /// <summary>
      /// The message's own refused list.
      /// </summary>
      public pbc::IPopsicleList<uint> RefusedUidsList { get { return result.refusedUids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddRefusedUids(uint value) { result.refusedUids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MakeContactsResponseAck : pb::GeneratedMessage<MakeContactsResponseAck, MakeContactsResponseAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[39].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_MakeContactsResponseAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and NewContactsUids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<MakeContactsResponseAck, MakeContactsResponseAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_MakeContactsResponseAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// The id list; empty means none.
    /// </summary>
    private pbc::PopsicleList<uint> newContactsUids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> NewContactsUidsList { get { return newContactsUids_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int NewContactsUidsCount { get { return newContactsUids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetNewContactsUids(int index) { return newContactsUids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MakeContactsResponseAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> NewContactsUidsList { get { return result.newContactsUids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddNewContactsUids(uint value) { result.newContactsUids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RemoveContacts : pb::GeneratedMessage<RemoveContacts, RemoveContacts.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[40].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RemoveContacts__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RemoveContacts, RemoveContacts.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RemoveContacts__FieldAccessorTable; } }
    /// <summary>
    /// The ids to remove; empty means none.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RemoveContacts, Builder> {
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RemoveContactsAck : pb::GeneratedMessage<RemoveContactsAck, RemoveContactsAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[41].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RemoveContactsAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and RmUids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RemoveContactsAck, RemoveContactsAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RemoveContactsAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// The removed-id list.
    /// </summary>
    private pbc::PopsicleList<uint> rmUids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> RmUidsList { get { return rmUids_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int RmUidsCount { get { return rmUids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetRmUids(int index) { return rmUids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RemoveContactsAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> RmUidsList { get { return result.rmUids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddRmUids(uint value) { result.rmUids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ReportLocation : pb::GeneratedMessage<ReportLocation, ReportLocation.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[42].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ReportLocation__Descriptor; } }
    /// <summary>
    /// Points generic access at the five-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ReportLocation, ReportLocation.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ReportLocation__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Timestamp.
    /// </summary>
    private bool hasTimestamp;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint timestamp_;
    /// <summary>
    /// Distinguishes an explicit 0 from none.
    /// </summary>
    public bool HasTimestamp { get { return hasTimestamp; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Timestamp { get { return timestamp_; } }
    /// <summary>
    /// Presence flag for Coordinate.
    /// </summary>
    private bool hasCoordinate;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.Coordinate coordinate_;
    /// <summary>
    /// True after SetCoordinate, even for null.
    /// </summary>
    public bool HasCoordinate { get { return hasCoordinate; } }
    /// <summary>
    /// Falls back to Coordinate.DefaultInstance, so it never returns null.
    /// </summary>
    public global::ptt.Coordinate Coordinate { get { return coordinate_ ?? global::ptt.Coordinate.DefaultInstance; } }
    /// <summary>
    /// Presence flag for Address.
    /// </summary>
    private bool hasAddress;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string address_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasAddress { get { return hasAddress; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Address { get { return address_; } }
    /// <summary>
    /// Presence flag for Datetime.
    /// </summary>
    private bool hasDatetime;
    /// <summary>
    /// ptt.DateTime, not System.DateTime. The global:: qualifier keeps the two apart.
    /// </summary>
    private global::ptt.DateTime datetime_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasDatetime { get { return hasDatetime; } }
    /// <summary>
    /// Falls back to the ptt.DateTime default instance when unset.
    /// </summary>
    public global::ptt.DateTime Datetime { get { return datetime_ ?? global::ptt.DateTime.DefaultInstance; } }
    /// <summary>
    /// Further locations; the list has no presence flag.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Location> locations_ = new pbc::PopsicleList<global::ptt.Location>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.Location> LocationsList { get { return locations_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int LocationsCount { get { return locations_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.Location GetLocations(int index) { return locations_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ReportLocation, Builder> {
      /// <summary>
      /// Forwards to SetTimestamp.
      /// </summary>
      public uint Timestamp { get { return result.Timestamp; } set { SetTimestamp(value); } }
      /// <summary>
      /// Raises hasTimestamp and stores the uint.
      /// </summary>
      public Builder SetTimestamp(uint value) { result.hasTimestamp = true; result.timestamp_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.Coordinate Coordinate { get { return result.Coordinate; } set { SetCoordinate(value); } }
      /// <summary>
      /// Stores the reference and marks Coordinate present.
      /// </summary>
      public Builder SetCoordinate(global::ptt.Coordinate value) { result.hasCoordinate = true; result.coordinate_ = value; return this; }
      /// <summary>
      /// Forwards to SetAddress.
      /// </summary>
      public string Address { get { return result.Address; } set { SetAddress(value); } }
      /// <summary>
      /// Raises hasAddress and stores the string.
      /// </summary>
      public Builder SetAddress(string value) { result.hasAddress = true; result.address_ = value; return this; }
      /// <summary>
      /// Reads the ptt.DateTime fallback until set.
      /// </summary>
      public global::ptt.DateTime Datetime { get { return result.Datetime; } set { SetDatetime(value); } }
      /// <summary>
      /// Stores the reference and marks Datetime present.
      /// </summary>
      public Builder SetDatetime(global::ptt.DateTime value) { result.hasDatetime = true; result.datetime_ = value; return this; }
      /// <summary>
      /// The message's own Locations list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.Location> LocationsList { get { return result.locations_; } }
      /// <summary>
      /// Appends one location.
      /// </summary>
      public Builder AddLocations(global::ptt.Location value) { result.locations_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ReportLocationAck : pb::GeneratedMessage<ReportLocationAck, ReportLocationAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[43].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ReportLocationAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ReportLocationAck, ReportLocationAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ReportLocationAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ReportLocationAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Kick : pb::GeneratedMessage<Kick, Kick.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[44].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Kick__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<Kick, Kick.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Kick__FieldAccessorTable; } }
    /// <summary>
    /// Kick's one field is a list despite its singular name, so its members are UidList, UidCount
    /// and GetUid, and the builder adds with AddUid.
    /// </summary>
    private pbc::PopsicleList<uint> uid_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidList { get { return uid_; } }
    /// <summary>
    /// 0 when no ids were added.
    /// </summary>
    public int UidCount { get { return uid_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUid(int index) { return uid_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Kick, Builder> {
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidList { get { return result.uid_; } }
      /// <summary>
      /// Appends one id; the singular name still adds to a list.
      /// </summary>
      public Builder AddUid(uint value) { result.uid_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class KickAck : pb::GeneratedMessage<KickAck, KickAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[45].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_KickAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and KickedUids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<KickAck, KickAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_KickAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// The affected ids; empty means none.
    /// </summary>
    private pbc::PopsicleList<uint> kickedUids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> KickedUidsList { get { return kickedUids_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int KickedUidsCount { get { return kickedUids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetKickedUids(int index) { return kickedUids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<KickAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> KickedUidsList { get { return result.kickedUids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddKickedUids(uint value) { result.kickedUids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CreateGroup : pb::GeneratedMessage<CreateGroup, CreateGroup.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[46].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_CreateGroup__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<CreateGroup, CreateGroup.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_CreateGroup__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Name.
    /// </summary>
    private bool hasName;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string name_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasName { get { return hasName; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Name { get { return name_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CreateGroup, Builder> {
      /// <summary>
      /// Forwards to SetName.
      /// </summary>
      public string Name { get { return result.Name; } set { SetName(value); } }
      /// <summary>
      /// Raises hasName and stores the string.
      /// </summary>
      public Builder SetName(string value) { result.hasName = true; result.name_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CreateGroupAck : pb::GeneratedMessage<CreateGroupAck, CreateGroupAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[47].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_CreateGroupAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Group table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<CreateGroupAck, CreateGroupAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_CreateGroupAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for the single Group.
    /// </summary>
    private bool hasGroup;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.Group group_;
    /// <summary>
    /// True after SetGroup, even for null.
    /// </summary>
    public bool HasGroup { get { return hasGroup; } }
    /// <summary>
    /// Falls back to Group.DefaultInstance, so it never returns null.
    /// </summary>
    public global::ptt.Group Group { get { return group_ ?? global::ptt.Group.DefaultInstance; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CreateGroupAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.Group Group { get { return result.Group; } set { SetGroup(value); } }
      /// <summary>
      /// Stores the reference and marks Group present.
      /// </summary>
      public Builder SetGroup(global::ptt.Group value) { result.hasGroup = true; result.group_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DeleteGroup : pb::GeneratedMessage<DeleteGroup, DeleteGroup.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[48].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DeleteGroup__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<DeleteGroup, DeleteGroup.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DeleteGroup__FieldAccessorTable; } }
    /// <summary>
    /// The group ids to delete.
    /// </summary>
    private pbc::PopsicleList<uint> gids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> GidsList { get { return gids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int GidsCount { get { return gids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetGids(int index) { return gids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DeleteGroup, Builder> {
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> GidsList { get { return result.gids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddGids(uint value) { result.gids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DeleteGroupAck : pb::GeneratedMessage<DeleteGroupAck, DeleteGroupAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[49].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DeleteGroupAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and DeletedGids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<DeleteGroupAck, DeleteGroupAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DeleteGroupAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// The deleted ids; empty means none.
    /// </summary>
    private pbc::PopsicleList<uint> deletedGids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> DeletedGidsList { get { return deletedGids_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int DeletedGidsCount { get { return deletedGids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetDeletedGids(int index) { return deletedGids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DeleteGroupAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> DeletedGidsList { get { return result.deletedGids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddDeletedGids(uint value) { result.deletedGids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ModifyGroup : pb::GeneratedMessage<ModifyGroup, ModifyGroup.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[50].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ModifyGroup__Descriptor; } }
    /// <summary>
    /// Points generic access at the Gid and NewName table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ModifyGroup, ModifyGroup.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ModifyGroup__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// Distinguishes an explicit 0 from none.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Presence flag for NewName.
    /// </summary>
    private bool hasNewName;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string newName_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasNewName { get { return hasNewName; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string NewName { get { return newName_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ModifyGroup, Builder> {
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// Forwards to SetNewName.
      /// </summary>
      public string NewName { get { return result.NewName; } set { SetNewName(value); } }
      /// <summary>
      /// Raises hasNewName and stores the string.
      /// </summary>
      public Builder SetNewName(string value) { result.hasNewName = true; result.newName_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ModifyGroupAck : pb::GeneratedMessage<ModifyGroupAck, ModifyGroupAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[51].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ModifyGroupAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ModifyGroupAck, ModifyGroupAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ModifyGroupAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// Presence flag for NewName.
    /// </summary>
    private bool hasNewName;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string newName_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasNewName { get { return hasNewName; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string NewName { get { return newName_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ModifyGroupAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// Forwards to SetNewName.
      /// </summary>
      public string NewName { get { return result.NewName; } set { SetNewName(value); } }
      /// <summary>
      /// Raises hasNewName and stores the string.
      /// </summary>
      public Builder SetNewName(string value) { result.hasNewName = true; result.newName_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class EmpowerMembership : pb::GeneratedMessage<EmpowerMembership, EmpowerMembership.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[52].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_EmpowerMembership__Descriptor; } }
    /// <summary>
    /// Points generic access at the Gid and Uids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<EmpowerMembership, EmpowerMembership.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_EmpowerMembership__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// The user ids; the list has no presence flag.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<EmpowerMembership, Builder> {
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class EmpowerMembershipAck : pb::GeneratedMessage<EmpowerMembershipAck, EmpowerMembershipAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[53].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_EmpowerMembershipAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<EmpowerMembershipAck, EmpowerMembershipAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_EmpowerMembershipAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// The Ack's own id list.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<EmpowerMembershipAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DepriveMembership : pb::GeneratedMessage<DepriveMembership, DepriveMembership.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[54].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DepriveMembership__Descriptor; } }
    /// <summary>
    /// Points generic access at the Gid and Uids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<DepriveMembership, DepriveMembership.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DepriveMembership__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// The user ids; empty means none.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DepriveMembership, Builder> {
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DepriveMembershipAck : pb::GeneratedMessage<DepriveMembershipAck, DepriveMembershipAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[55].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DepriveMembershipAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<DepriveMembershipAck, DepriveMembershipAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DepriveMembershipAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// The Ack's own id list.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DepriveMembershipAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Dispatch : pb::GeneratedMessage<Dispatch, Dispatch.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[56].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Dispatch__Descriptor; } }
    /// <summary>
    /// Points generic access at the Gid and Uids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<Dispatch, Dispatch.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_Dispatch__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// Distinguishes an explicit 0 from none.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// The user ids; empty means none.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Dispatch, Builder> {
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DispatchAck : pb::GeneratedMessage<DispatchAck, DispatchAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[57].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DispatchAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<DispatchAck, DispatchAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_DispatchAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Gid.
    /// </summary>
    private bool hasGid;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint gid_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasGid { get { return hasGid; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint Gid { get { return gid_; } }
    /// <summary>
    /// The dispatched ids; empty means none.
    /// </summary>
    private pbc::PopsicleList<uint> dispatchedUids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> DispatchedUidsList { get { return dispatchedUids_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int DispatchedUidsCount { get { return dispatchedUids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetDispatchedUids(int index) { return dispatchedUids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DispatchAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetGid.
      /// </summary>
      public uint Gid { get { return result.Gid; } set { SetGid(value); } }
      /// <summary>
      /// Raises hasGid and stores the uint.
      /// </summary>
      public Builder SetGid(uint value) { result.hasGid = true; result.gid_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> DispatchedUidsList { get { return result.dispatchedUids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddDispatchedUids(uint value) { result.dispatchedUids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ConfigureUser : pb::GeneratedMessage<ConfigureUser, ConfigureUser.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[58].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ConfigureUser__Descriptor; } }
    /// <summary>
    /// Points generic access at the five-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ConfigureUser, ConfigureUser.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ConfigureUser__FieldAccessorTable; } }
    /// <summary>
    /// The users to configure; empty means none named.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// Presence flag for AccountEnabled. It is needed because the default is true.
    /// </summary>
    private bool hasAccountEnabled;
    /// <summary>
    /// Starts true, so an untouched request reads AccountEnabled true with the flag false.
    /// </summary>
    private bool accountEnabled_ = true;
    /// <summary>
    /// False until SetAccountEnabled, even when set to true.
    /// </summary>
    public bool HasAccountEnabled { get { return hasAccountEnabled; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool AccountEnabled { get { return accountEnabled_; } }
    /// <summary>
    /// Presence flag for AudioEnabled.
    /// </summary>
    private bool hasAudioEnabled;
    /// <summary>
    /// Starts true, like AccountEnabled.
    /// </summary>
    private bool audioEnabled_ = true;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasAudioEnabled { get { return hasAudioEnabled; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool AudioEnabled { get { return audioEnabled_; } }
    /// <summary>
    /// Presence flag for SwitchLocation.
    /// </summary>
    private bool hasSwitchLocation;
    /// <summary>
    /// Starts false, unlike the two flags above.
    /// </summary>
    private bool switchLocation_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasSwitchLocation { get { return hasSwitchLocation; } }
    /// <summary>
    /// Reads false when unset.
    /// </summary>
    public bool SwitchLocation { get { return switchLocation_; } }
    /// <summary>
    /// Presence flag for LocationReportPeriod.
    /// </summary>
    private bool hasLocationReportPeriod;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private uint locationReportPeriod_;
    /// <summary>
    /// Distinguishes an explicit 0 from none.
    /// </summary>
    public bool HasLocationReportPeriod { get { return hasLocationReportPeriod; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public uint LocationReportPeriod { get { return locationReportPeriod_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ConfigureUser, Builder> {
      /// <summary>
      /// The message's own id list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
      /// <summary>
      /// Reads true until set.
      /// </summary>
      public bool AccountEnabled { get { return result.AccountEnabled; } set { SetAccountEnabled(value); } }
      /// <summary>
      /// Raises the flag; only an explicit false changes the value that is read.
      /// </summary>
      public Builder SetAccountEnabled(bool value) { result.hasAccountEnabled = true; result.accountEnabled_ = value; return this; }
      /// <summary>
      /// Reads true until set.
      /// </summary>
      public bool AudioEnabled { get { return result.AudioEnabled; } set { SetAudioEnabled(value); } }
      /// <summary>
      /// Raises hasAudioEnabled and stores the bool.
      /// </summary>
      public Builder SetAudioEnabled(bool value) { result.hasAudioEnabled = true; result.audioEnabled_ = value; return this; }
      /// <summary>
      /// Reads false until set.
      /// </summary>
      public bool SwitchLocation { get { return result.SwitchLocation; } set { SetSwitchLocation(value); } }
      /// <summary>
      /// Raises hasSwitchLocation and stores the bool.
      /// </summary>
      public Builder SetSwitchLocation(bool value) { result.hasSwitchLocation = true; result.switchLocation_ = value; return this; }
      /// <summary>
      /// Reads 0 until set.
      /// </summary>
      public uint LocationReportPeriod { get { return result.LocationReportPeriod; } set { SetLocationReportPeriod(value); } }
      /// <summary>
      /// Raises the flag and stores the uint as given.
      /// </summary>
      public Builder SetLocationReportPeriod(uint value) { result.hasLocationReportPeriod = true; result.locationReportPeriod_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ConfigureUserAck : pb::GeneratedMessage<ConfigureUserAck, ConfigureUserAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[59].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ConfigureUserAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the four-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ConfigureUserAck, ConfigureUserAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_ConfigureUserAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for AccountEnabled.
    /// </summary>
    private bool hasAccountEnabled;
    /// <summary>
    /// Starts true, as in ConfigureUser.
    /// </summary>
    private bool accountEnabled_ = true;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasAccountEnabled { get { return hasAccountEnabled; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool AccountEnabled { get { return accountEnabled_; } }
    /// <summary>
    /// Presence flag for AudioEnabled.
    /// </summary>
    private bool hasAudioEnabled;
    /// <summary>
    /// Starts true.
    /// </summary>
    private bool audioEnabled_ = true;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasAudioEnabled { get { return hasAudioEnabled; } }
    /// <summary>
    /// Reads true when unset.
    /// </summary>
    public bool AudioEnabled { get { return audioEnabled_; } }
    /// <summary>
    /// The Ack's own id list.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ConfigureUserAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Reads true until set.
      /// </summary>
      public bool AccountEnabled { get { return result.AccountEnabled; } set { SetAccountEnabled(value); } }
      /// <summary>
      /// Raises hasAccountEnabled and stores the bool.
      /// </summary>
      public Builder SetAccountEnabled(bool value) { result.hasAccountEnabled = true; result.accountEnabled_ = value; return this; }
      /// <summary>
      /// Reads true until set.
      /// </summary>
      public bool AudioEnabled { get { return result.AudioEnabled; } set { SetAudioEnabled(value); } }
      /// <summary>
      /// Raises hasAudioEnabled and stores the bool.
      /// </summary>
      public Builder SetAudioEnabled(bool value) { result.hasAudioEnabled = true; result.audioEnabled_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TakeMic : pb::GeneratedMessage<TakeMic, TakeMic.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[60].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_TakeMic__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TakeMic, TakeMic.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_TakeMic__FieldAccessorTable; } }
    /// <summary>
    /// TakeMic's only field; empty means no ids.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TakeMic, Builder> {
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TakeMicAck : pb::GeneratedMessage<TakeMicAck, TakeMicAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[61].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_TakeMicAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Uids table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TakeMicAck, TakeMicAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_TakeMicAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// The Ack's own id list.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TakeMicAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SynchDatabase : pb::GeneratedMessage<SynchDatabase, SynchDatabase.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[62].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_SynchDatabase__Descriptor; } }
    /// <summary>
    /// Points generic access at the empty table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<SynchDatabase, SynchDatabase.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_SynchDatabase__FieldAccessorTable; } }
    /// <summary>
    /// Returns a builder with no setters, since SynchDatabase declares no fields.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SynchDatabase, Builder> {
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SynchDatabaseAck : pb::GeneratedMessage<SynchDatabaseAck, SynchDatabaseAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[63].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_SynchDatabaseAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the one-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<SynchDatabaseAck, SynchDatabaseAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_SynchDatabaseAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SynchDatabaseAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PostWorksheet : pb::GeneratedMessage<PostWorksheet, PostWorksheet.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[64].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_PostWorksheet__Descriptor; } }
    /// <summary>
    /// Points generic access at the two-list table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PostWorksheet, PostWorksheet.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_PostWorksheet__FieldAccessorTable; } }
    /// <summary>
    /// A list of ptt.Worksheet, created with the message.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Worksheet> worksheets_ = new pbc::PopsicleList<global::ptt.Worksheet>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.Worksheet> WorksheetsList { get { return worksheets_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int WorksheetsCount { get { return worksheets_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.Worksheet GetWorksheets(int index) { return worksheets_[index]; }
    /// <summary>
    /// The uint user ids.
    /// </summary>
    private pbc::PopsicleList<uint> uids_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<uint> UidsList { get { return uids_; } }
    /// <summary>
    /// 0 when empty.
    /// </summary>
    public int UidsCount { get { return uids_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public uint GetUids(int index) { return uids_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PostWorksheet, Builder> {
      /// <summary>
      /// The message's own Worksheets list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.Worksheet> WorksheetsList { get { return result.worksheets_; } }
      /// <summary>
      /// Appends one worksheet reference. Null is not checked here.
      /// </summary>
      public Builder AddWorksheets(global::ptt.Worksheet value) { result.worksheets_.Add(value); return this; }
      /// <summary>
      /// The message's own Uids list.
      /// </summary>
      public pbc::IPopsicleList<uint> UidsList { get { return result.uids_; } }
      /// <summary>
      /// Appends one id.
      /// </summary>
      public Builder AddUids(uint value) { result.uids_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PostWorksheetAck : pb::GeneratedMessage<PostWorksheetAck, PostWorksheetAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[65].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_PostWorksheetAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and PostCount table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PostWorksheetAck, PostWorksheetAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_PostWorksheetAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for PostCount.
    /// </summary>
    private bool hasPostCount;
    /// <summary>
    /// A signed int starting at 0, so a negative count is not rejected here.
    /// </summary>
    private int postCount_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasPostCount { get { return hasPostCount; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int PostCount { get { return postCount_; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PostWorksheetAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetPostCount.
      /// </summary>
      public int PostCount { get { return result.PostCount; } set { SetPostCount(value); } }
      /// <summary>
      /// Raises hasPostCount and stores the int.
      /// </summary>
      public Builder SetPostCount(int value) { result.hasPostCount = true; result.postCount_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryServer : pb::GeneratedMessage<QueryServer, QueryServer.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[66].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryServer__Descriptor; } }
    /// <summary>
    /// Points generic access at the four-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryServer, QueryServer.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryServer__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Version.
    /// </summary>
    private bool hasVersion;
    /// <summary>
    /// Version is a string here, with an empty-string default, unlike Login's int.
    /// </summary>
    private string version_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasVersion { get { return hasVersion; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Version { get { return version_; } }
    /// <summary>
    /// Presence flag for Account.
    /// </summary>
    private bool hasAccount;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string account_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasAccount { get { return hasAccount; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Account { get { return account_; } }
    /// <summary>
    /// Presence flag for System.
    /// </summary>
    private bool hasSystem;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.SystemInfo system_;
    /// <summary>
    /// True after SetSystem, even for null.
    /// </summary>
    public bool HasSystem { get { return hasSystem; } }
    /// <summary>
    /// Falls back to SystemInfo.DefaultInstance, so it never returns null.
    /// </summary>
    public global::ptt.SystemInfo System { get { return system_ ?? global::ptt.SystemInfo.DefaultInstance; } }
    /// <summary>
    /// Presence flag for Card.
    /// </summary>
    private bool hasCard;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.MobileCardInfo card_;
    /// <summary>
    /// True after SetCard, even for null.
    /// </summary>
    public bool HasCard { get { return hasCard; } }
    /// <summary>
    /// Falls back to MobileCardInfo.DefaultInstance.
    /// </summary>
    public global::ptt.MobileCardInfo Card { get { return card_ ?? global::ptt.MobileCardInfo.DefaultInstance; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryServer, Builder> {
      /// <summary>
      /// Forwards to SetVersion.
      /// </summary>
      public string Version { get { return result.Version; } set { SetVersion(value); } }
      /// <summary>
      /// Raises hasVersion and stores the string.
      /// </summary>
      public Builder SetVersion(string value) { result.hasVersion = true; result.version_ = value; return this; }
      /// <summary>
      /// Forwards to SetAccount.
      /// </summary>
      public string Account { get { return result.Account; } set { SetAccount(value); } }
      /// <summary>
      /// Raises hasAccount and stores the string.
      /// </summary>
      public Builder SetAccount(string value) { result.hasAccount = true; result.account_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.SystemInfo System { get { return result.System; } set { SetSystem(value); } }
      /// <summary>
      /// Stores the reference and marks System present.
      /// </summary>
      public Builder SetSystem(global::ptt.SystemInfo value) { result.hasSystem = true; result.system_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.MobileCardInfo Card { get { return result.Card; } set { SetCard(value); } }
      /// <summary>
      /// Stores the reference and marks Card present.
      /// </summary>
      public Builder SetCard(global::ptt.MobileCardInfo value) { result.hasCard = true; result.card_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryServerAck : pb::GeneratedMessage<QueryServerAck, QueryServerAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[67].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryServerAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Servers table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<QueryServerAck, QueryServerAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_QueryServerAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// A list of ptt.Server; empty means none.
    /// </summary>
    private pbc::PopsicleList<global::ptt.Server> servers_ = new pbc::PopsicleList<global::ptt.Server>();
    /// <summary>
    /// The backing list itself.
    /// </summary>
    public scg::IList<global::ptt.Server> ServersList { get { return servers_; } }
    /// <summary>
    /// 0 on a fresh Ack.
    /// </summary>
    public int ServersCount { get { return servers_.Count; } }
    /// <summary>
    /// No range check here.
    /// </summary>
    public global::ptt.Server GetServers(int index) { return servers_[index]; }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<QueryServerAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// The message's own list.
      /// </summary>
      public pbc::IPopsicleList<global::ptt.Server> ServersList { get { return result.servers_; } }
      /// <summary>
      /// Appends one server.
      /// </summary>
      public Builder AddServers(global::ptt.Server value) { result.servers_.Add(value); return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RequestConfigure : pb::GeneratedMessage<RequestConfigure, RequestConfigure.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[68].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestConfigure__Descriptor; } }
    /// <summary>
    /// Points generic access at the four-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RequestConfigure, RequestConfigure.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestConfigure__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Version.
    /// </summary>
    private bool hasVersion;
    /// <summary>
    /// A string with an empty-string default.
    /// </summary>
    private string version_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasVersion { get { return hasVersion; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Version { get { return version_; } }
    /// <summary>
    /// Presence flag for Account.
    /// </summary>
    private bool hasAccount;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string account_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasAccount { get { return hasAccount; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Account { get { return account_; } }
    /// <summary>
    /// Presence flag for System.
    /// </summary>
    private bool hasSystem;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.SystemInfo system_;
    /// <summary>
    /// True after SetSystem, even for null.
    /// </summary>
    public bool HasSystem { get { return hasSystem; } }
    /// <summary>
    /// Falls back to SystemInfo.DefaultInstance.
    /// </summary>
    public global::ptt.SystemInfo System { get { return system_ ?? global::ptt.SystemInfo.DefaultInstance; } }
    /// <summary>
    /// Presence flag for Card.
    /// </summary>
    private bool hasCard;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.MobileCardInfo card_;
    /// <summary>
    /// True after SetCard, even for null.
    /// </summary>
    public bool HasCard { get { return hasCard; } }
    /// <summary>
    /// Falls back to MobileCardInfo.DefaultInstance.
    /// </summary>
    public global::ptt.MobileCardInfo Card { get { return card_ ?? global::ptt.MobileCardInfo.DefaultInstance; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RequestConfigure, Builder> {
      /// <summary>
      /// Forwards to SetVersion.
      /// </summary>
      public string Version { get { return result.Version; } set { SetVersion(value); } }
      /// <summary>
      /// Raises hasVersion and stores the string.
      /// </summary>
      public Builder SetVersion(string value) { result.hasVersion = true; result.version_ = value; return this; }
      /// <summary>
      /// Forwards to SetAccount.
      /// </summary>
      public string Account { get { return result.Account; } set { SetAccount(value); } }
      /// <summary>
      /// Raises hasAccount and stores the string.
      /// </summary>
      public Builder SetAccount(string value) { result.hasAccount = true; result.account_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.SystemInfo System { get { return result.System; } set { SetSystem(value); } }
      /// <summary>
      /// Stores the reference and marks System present.
      /// </summary>
      public Builder SetSystem(global::ptt.SystemInfo value) { result.hasSystem = true; result.system_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.MobileCardInfo Card { get { return result.Card; } set { SetCard(value); } }
      /// <summary>
      /// Stores the reference and marks Card present.
      /// </summary>
      public Builder SetCard(global::ptt.MobileCardInfo value) { result.hasCard = true; result.card_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RequestConfigureAck : pb::GeneratedMessage<RequestConfigureAck, RequestConfigureAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[69].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestConfigureAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the Result and Conf table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RequestConfigureAck, RequestConfigureAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestConfigureAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Conf.
    /// </summary>
    private bool hasConf;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.Configure conf_;
    /// <summary>
    /// True after SetConf, even for null.
    /// </summary>
    public bool HasConf { get { return hasConf; } }
    /// <summary>
    /// Falls back to Configure.DefaultInstance, so it never returns null.
    /// </summary>
    public global::ptt.Configure Conf { get { return conf_ ?? global::ptt.Configure.DefaultInstance; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RequestConfigureAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.Configure Conf { get { return result.Conf; } set { SetConf(value); } }
      /// <summary>
      /// Stores the reference and marks Conf present.
      /// </summary>
      public Builder SetConf(global::ptt.Configure value) { result.hasConf = true; result.conf_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RequestActivate : pb::GeneratedMessage<RequestActivate, RequestActivate.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[70].
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestActivate__Descriptor; } }
    /// <summary>
    /// Points generic access at the three-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RequestActivate, RequestActivate.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestActivate__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Version.
    /// </summary>
    private bool hasVersion;
    /// <summary>
    /// A string with an empty-string default.
    /// </summary>
    private string version_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasVersion { get { return hasVersion; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Version { get { return version_; } }
    /// <summary>
    /// Presence flag for System.
    /// </summary>
    private bool hasSystem;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.SystemInfo system_;
    /// <summary>
    /// True after SetSystem, even for null.
    /// </summary>
    public bool HasSystem { get { return hasSystem; } }
    /// <summary>
    /// Falls back to SystemInfo.DefaultInstance.
    /// </summary>
    public global::ptt.SystemInfo System { get { return system_ ?? global::ptt.SystemInfo.DefaultInstance; } }
    /// <summary>
    /// Presence flag for Card.
    /// </summary>
    private bool hasCard;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.MobileCardInfo card_;
    /// <summary>
    /// True after SetCard, even for null.
    /// </summary>
    public bool HasCard { get { return hasCard; } }
    /// <summary>
    /// Falls back to MobileCardInfo.DefaultInstance.
    /// </summary>
    public global::ptt.MobileCardInfo Card { get { return card_ ?? global::ptt.MobileCardInfo.DefaultInstance; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RequestActivate, Builder> {
      /// <summary>
      /// Forwards to SetVersion.
      /// </summary>
      public string Version { get { return result.Version; } set { SetVersion(value); } }
      /// <summary>
      /// Raises hasVersion and stores the string.
      /// </summary>
      public Builder SetVersion(string value) { result.hasVersion = true; result.version_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.SystemInfo System { get { return result.System; } set { SetSystem(value); } }
      /// <summary>
      /// Stores the reference and marks System present.
      /// </summary>
      public Builder SetSystem(global::ptt.SystemInfo value) { result.hasSystem = true; result.system_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.MobileCardInfo Card { get { return result.Card; } set { SetCard(value); } }
      /// <summary>
      /// Stores the reference and marks Card present.
      /// </summary>
      public Builder SetCard(global::ptt.MobileCardInfo value) { result.hasCard = true; result.card_ = value; return this; }
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RequestActivateAck : pb::GeneratedMessage<RequestActivateAck, RequestActivateAck.Builder> {
    /// <summary>
    /// Returns the descriptor from MessageTypes[71], the last entry the assigner fills.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestActivateAck__Descriptor; } }
    /// <summary>
    /// Points generic access at the four-slot table.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RequestActivateAck, RequestActivateAck.Builder> InternalFieldAccessors { get { return global::ptt.rr.Rr.internal__static_ptt_rr_RequestActivateAck__FieldAccessorTable; } }
    /// <summary>
    /// Presence flag for Result.
    /// </summary>
    private bool hasResult;
    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int result_;
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasResult { get { return hasResult; } }
    /// <summary>
    /// Reads 0 when unset.
    /// </summary>
    public int Result { get { return result_; } }
    /// <summary>
    /// Presence flag for Account.
    /// </summary>
    private bool hasAccount;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string account_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasAccount { get { return hasAccount; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Account { get { return account_; } }
    /// <summary>
    /// Presence flag for Password.
    /// </summary>
    private bool hasPassword;
    /// <summary>
    /// Empty-string default.
    /// </summary>
    private string password_ = "";
    /// <summary>
    /// False until set.
    /// </summary>
    public bool HasPassword { get { return hasPassword; } }
    /// <summary>
    /// Returns "" when unset.
    /// </summary>
    public string Password { get { return password_; } }
    /// <summary>
    /// Presence flag for Conf.
    /// </summary>
    private bool hasConf;
    /// <summary>
    /// Null until set.
    /// </summary>
    private global::ptt.Configure conf_;
    /// <summary>
    /// True after SetConf, even for null.
    /// </summary>
    public bool HasConf { get { return hasConf; } }
    /// <summary>
    /// Falls back to Configure.DefaultInstance.
    /// </summary>
    public global::ptt.Configure Conf { get { return conf_ ?? global::ptt.Configure.DefaultInstance; } }
    /// <summary>
    /// A fresh builder on every call.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RequestActivateAck, Builder> {
      /// <summary>
      /// Forwards to SetResult.
      /// </summary>
      public int Result { get { return result.Result; } set { SetResult(value); } }
      /// <summary>
      /// Raises hasResult and stores the int.
      /// </summary>
      public Builder SetResult(int value) { result.hasResult = true; result.result_ = value; return this; }
      /// <summary>
      /// Forwards to SetAccount.
      /// </summary>
      public string Account { get { return result.Account; } set { SetAccount(value); } }
      /// <summary>
      /// Raises hasAccount and stores the string.
      /// </summary>
      public Builder SetAccount(string value) { result.hasAccount = true; result.account_ = value; return this; }
      /// <summary>
      /// Forwards to SetPassword.
      /// </summary>
      public string Password { get { return result.Password; } set { SetPassword(value); } }
      /// <summary>
      /// Raises hasPassword and stores the string as given.
      /// </summary>
      public Builder SetPassword(string value) { result.hasPassword = true; result.password_ = value; return this; }
      /// <summary>
      /// Reads the fallback until set.
      /// </summary>
      public global::ptt.Configure Conf { get { return result.Conf; } set { SetConf(value); } }
      /// <summary>
      /// Stores the reference and marks Conf present.
      /// </summary>
      public Builder SetConf(global::ptt.Configure value) { result.hasConf = true; result.conf_ = value; return this; }
    }
  }
}

#endregion Designer generated code
