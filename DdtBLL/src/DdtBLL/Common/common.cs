/*
 * Sends protocol-encoded messages over a TcpCli connection and copies ptt messages into the
 * application's Msg* and entity classes. RequestBuf encodes into an oversized scratch buffer and
 * sends just the encoded bytes. The Turn* converters build fresh objects and lists, recursing for
 * departments and handing each user to TurnToMsgUser, so the results share no collections with
 * their sources.
 */
using System;
using System.Collections.Generic;
using ptt;
using Entity;
using IxtaTro.TCPFrameWork;
using IxtaTro.Utils.Log;

namespace DdtBLL.Common
{
    /// <summary>
    /// 公共方法：发送请求、协议实体转换
    /// </summary>
    public class common
    {
        /// <summary>
        /// 按协议打包后经TCP发送
        /// </summary>
        /// <param name="msg_buf">消息体</param>
        /// <param name="name">消息全名</param>
        /// <param name="res">打包结果（打包后的长度）</param>
        public static bool RequestBuf(byte[] msg_buf, string name, out int res, TcpCli socket)
        {
            // Reserves 128 bytes beyond the body for what packet_encode adds; res holds its return
            // value, which the check below treats as the encoded length when positive.
            byte[] buffer = new byte[msg_buf.Length + 128];
            res = Pttpro.packet_encode(buffer, (UInt32)buffer.Length, name, msg_buf, (UInt32)msg_buf.Length, 1);
            try
            {
                // Encoding happens before this check, so res is still set for the caller when the
                // socket is null or disconnected and the method returns false.
                if (socket == null || !socket.IsConnected || res <= 0)
                {
                    return false;
                }
                // Only the encoded bytes go on the stream, not the padding behind them.
                byte[] packet = new byte[res];
                Array.Copy(buffer, packet, res);
                socket.Send(packet);
                return true;
            }
            catch (Exception ex)
            {
                // Send failures are logged and reported as false rather than thrown; the out value
                // res keeps the encoded length.
                AppLogger.Instance.Log.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 数字转IP：a.b.c.d = a&lt;&lt;24|b&lt;&lt;16|c&lt;&lt;8|d
        /// </summary>
        public static string NumberToIP(int number)
        {
            // Right shifts on a negative int copy the sign bit, so each byte is masked: 0xC0A80001
            // is negative as an int, yet (number >> 24) & 0xFF gives 192 and the result is
            // 192.168.0.1.
            return string.Format("{0}.{1}.{2}.{3}", (number >> 24) & 0xFF, (number >> 16) & 0xFF, (number >> 8) & 0xFF, number & 0xFF);
        }

        public static MsgUser TurnToMsgUser(User user)
        {
            MsgUser msgUser = new MsgUser();
            msgUser.uid = user.Uid;
            msgUser.timestamp = user.Timestamp;
            msgUser.name = user.Name;
            msgUser.online = user.Online;
            msgUser.audio_enabled = user.AudioEnabled;
            msgUser.sleep = user.Sleep;
            msgUser.dnd = user.Dnd;
            msgUser.role = user.Role;
            msgUser.department = user.Department;
            msgUser.locationOn = user.LocationOn;
            return msgUser;
        }

        public static MsgConfigure TurnToMsgConfigure(Configure conf)
        {
            MsgConfigure msgConfigure = new MsgConfigure();
            msgConfigure.default_group = conf.DefaultGroup;
            msgConfigure.location_report_period = conf.LocationReportPeriod;
            msgConfigure.audio_enabled = conf.AudioEnabled;
            return msgConfigure;
        }

        /// <summary>
        /// Depth-first copy: each chat group goes through TurnToMsgGroup and each sub-department
        /// through this method again, so the entity tree mirrors the source tree at every level.
        /// </summary>
        public static DepartmentEntity TurnToMsgDepartment(Department department)
        {
            DepartmentEntity entity = new DepartmentEntity();
            entity.Did = department.Did;
            entity.Name = department.Name;
            entity.Timestamp = department.Timestamp;
            entity.ChatGroupList = new List<MsgGroup>();
            foreach (Group group in department.ChatGroupsList)
            {
                entity.ChatGroupList.Add(TurnToMsgGroup(group));
            }
            entity.SubDepartmentList = new List<DepartmentEntity>();
            foreach (Department sub in department.SubDepartmentsList)
            {
                entity.SubDepartmentList.Add(TurnToMsgDepartment(sub));
            }
            return entity;
        }

        public static MsgGroup TurnToMsgGroup(Group group)
        {
            MsgGroup msgGroup = new MsgGroup();
            msgGroup.gid = group.Gid;
            msgGroup.timestamp = group.Timestamp;
            msgGroup.name = group.Name;
            // Only the low 8 bits of Type survive the cast in an unchecked context.
            msgGroup.type = (byte)group.Type;
            return msgGroup;
        }

        public static MsgGroupMembers TurnToMsgGroupMembers(GroupMembers groupMembers)
        {
            MsgGroupMembers members = new MsgGroupMembers();
            members.gid = groupMembers.Gid;
            members.ingroups = TurnToIListUint(groupMembers.IngroupsList);
            members.outgroups = TurnToIListUint(groupMembers.OutgroupsList);
            members.members = TurnToMsgUsers(groupMembers.MembersList);
            return members;
        }

        /// <summary>
        /// Reuses MsgGroupMembers for a department: gid takes the department id, and ingroups and
        /// outgroups are empty lists, not null, so code walking them needs no null check.
        /// </summary>
        public static MsgGroupMembers TurnToMsgDeparrtmentMembers(DepartmentMembers departmentMembers)
        {
            MsgGroupMembers members = new MsgGroupMembers();
            members.gid = departmentMembers.Did;
            members.ingroups = new List<uint>();
            members.outgroups = new List<uint>();
            members.members = TurnToMsgUsers(departmentMembers.MembersList);
            return members;
        }

        public static MsgMemberChanged TurnToMsgMemberChanged(ptt.push.MembersChanged.Types.MemberChanged changed)
        {
            MsgMemberChanged msgChanged = new MsgMemberChanged();
            msgChanged.gid = changed.Gid;
            msgChanged.joined_members = TurnToIListUint(changed.JoinedMembersList);
            msgChanged.left_members = TurnToIListUint(changed.LeftMembersList);
            msgChanged.update_members = TurnToMsgUsers(changed.UpdateMembersList);
            msgChanged.rm_members = TurnToIListUint(changed.RmMembersList);
            return msgChanged;
        }

        /// <summary>
        /// 转为可修改的 List&lt;uint&gt;
        /// </summary>
        public static IList<uint> TurnToIListUint(IList<uint> list)
        {
            // Copies into a new List so callers can edit the result without touching the source; a
            // null list makes the List constructor throw ArgumentNullException.
            return new List<uint>(list);
        }

        /// <summary>
        /// Keeps the source order, one MsgUser per User.
        /// </summary>
        private static List<MsgUser> TurnToMsgUsers(IList<User> users)
        {
            List<MsgUser> list = new List<MsgUser>();
            foreach (User user in users)
            {
                list.Add(TurnToMsgUser(user));
            }
            return list;
        }
    }
}
