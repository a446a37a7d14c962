/*
 * Declares the data classes that are passed as event arguments and entity records: server
 * responses and pushed updates, recorded audio buffers, microphone and call actions, and the user,
 * department, group and member records these refer to. Each response type derives from
 * ResponseEventArgs and so inherits a Success flag. The two parameter-bag classes hold server
 * fields in a string-keyed dictionary, which callers read through GetParmValueByName. The
 * Msg-prefixed classes use lower-case property names, while the Entity classes use Pascal-case
 * properties, and MemberEntity and GroupEntity each offer a Clone that copies every property.
 * Apart from those clones and the lookup helper, the classes only store values, and every list
 * property stays null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Entity
{
    /// <summary>
    /// 服务器返回响应事件参数
    /// </summary>
    public class ResponseEventArgs : EventArgs
    {
        ~ResponseEventArgs()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Backing field for Success. It starts as false, so a response counts as failed until its
        /// producer sets it. LoginEventArgs, DispatchEventArgs, CallEventArgs and the other
        /// subclasses all read the flag from here.
        /// </summary>
        private bool _Success;
        public bool Success
        {
            get { return _Success; }
            set { _Success = value; }
        }
    }

    /// <summary>
    /// 授权成员加入组的事件
    /// </summary>
    public class EmpowerMembershipEventArgs : ResponseEventArgs
    {
        /// <summary>
        /// gid and uids are plain settable properties with no validation, so a handler receives
        /// whatever values the sender put in.
        /// </summary>
        public uint gid { get; set; }

        /// <summary>
        /// The property stores the list reference as given, not a copy. Later changes the sender
        /// makes to that list are therefore visible to handlers that keep the event object.
        /// </summary>
        public List<uint> uids { get; set; }
    }

    /// <summary>
    /// 单兵统一外部配置对象
    /// </summary>
    public class MsgConfigure
    {
        /// <summary>
        /// These three values parallel UserEntity's DefaultGroupId, Location_report_period and
        /// Audio_enabled. Nothing in this class copies them across, so any syncing happens wherever
        /// the object is consumed.
        /// </summary>
        public UInt32 default_group { get; set; }
        public UInt32 location_report_period { get; set; }
        public Boolean audio_enabled { get; set; }
    }

    /// <summary>
    /// 地图中心点事件参数
    /// </summary>
    public class MapCenterEventArgs : EventArgs
    {
        /// <summary>
        /// lng, lat and level parallel UserEntity's centerlng, centerlat and maplevel. level is an
        /// int with no range check here, so the 1 to 14 range described on maplevel is not enforced
        /// by this class.
        /// </summary>
        public double lng { get; set; }
        public double lat { get; set; }
        public int level { get; set; }
    }

    /// <summary>
    /// 部门实体类
    /// </summary>
    public class DepartmentEntity
    {
        /// <summary>
        /// Departments form a tree: each node holds its own groups in ChatGroupList and its
        /// children in SubDepartmentList. Both lists are null until assigned, so code that walks
        /// the tree must test for null before iterating or recursing.
        /// </summary>
        private uint _Did;
        /// <summary>
        /// 实际ID
        /// </summary>
        public uint Did
        {
            get { return _Did; }
            set { _Did = value; }
        }
        private string _Name;
        /// <summary>
        /// 部门名
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private List<MsgGroup> _ChatGroupList;
        /// <summary>
        /// 组集合
        /// </summary>
        public List<MsgGroup> ChatGroupList
        {
            get { return _ChatGroupList; }
            set { _ChatGroupList = value; }
        }
        private List<DepartmentEntity> _SubDepartmentList;
        /// <summary>
        /// 子部门集合
        /// </summary>
        public List<DepartmentEntity> SubDepartmentList
        {
            get { return _SubDepartmentList; }
            set { _SubDepartmentList = value; }
        }
        private uint _Timestamp;
        /// <summary>
        /// 版本
        /// </summary>
        public uint Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }
    }

    /// <summary>
    /// GroupType is a raw byte rather than the MsgGroup.GroupType enum, so comparing it with
    /// BUILTIN, STATIC or TEMP needs a cast.
    /// </summary>
    public class CurrentGroupEventArgs : EventArgs
    {
        public uint CurrentGroupId { get; set; }
        public string CurrentGroupName { get; set; }
        public byte GroupType { get; set; }
    }

    /// <summary>
    /// 录音事件类
    /// </summary>
    public class RecodrEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor stores the buffer reference, the count and the mode byte exactly as
        /// passed. It does not copy the array or check len against buf.Length, so the receiver sees
        /// later writes into the same buffer.
        /// </summary>
        public RecodrEventArgs(byte[] buf, int len, byte mode)
        {
            this.Buffer = buf;
            this.Length = len;
            this.Codec = mode;
        }

        public byte[] Buffer { get; set; }

        public int Length { get; set; }

        public byte Codec { get; set; }
    }

    /// <summary>
    /// 播放声音类
    /// </summary>
    public class AudioEventArgs : EventArgs
    {
        /// <summary>
        /// filepath is a public field that starts as an empty string, not null, so string calls on
        /// it do not throw when no path was set.
        /// </summary>
        public string filepath = "";
    }

    /// <summary>
    /// 从服务器接收的推送数据
    /// </summary>
    public class ServerPushEventArgs : EventArgs
    {
        private Dictionary<string, object> _parms;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ServerPushEventArgs()
        {
            // The dictionary is created for each instance, so Parms is never null even though the
            // property has no setter. Its contents stay mutable, and keys use the default
            // case-sensitive string comparison.
            this._parms = new Dictionary<string, object>();
        }

        /// <summary>
        /// 参数集合
        /// </summary>
        public Dictionary<string, object> Parms
        {
            get { return _parms; }
        }

        /// <summary>
        /// 根据参数名得到参数值
        /// </summary>
        /// <param name="parmName"></param>
        /// <returns></returns>
        public object GetParmValueByName(string parmName)
        {
            // The method returns null both for a missing key and for a key stored with a null
            // value, so callers cannot tell these cases apart. For example, after Parms["result"]
            // = 0 the call returns a boxed 0, which the caller must unbox to int. A null parmName
            // makes ContainsKey throw ArgumentNullException.
            object parmValue = null;
            if (this._parms.ContainsKey(parmName))
            {
                this._parms.TryGetValue(parmName, out parmValue);
            }

            return parmValue;
        }
    }

    /// <summary>
    /// 控制按键的事件
    /// </summary>
    public class KeysControlEventArgs : EventArgs
    {
        public bool RecordSpaceEnable { get; set; }
    }

    public class MsgUserListEventArgs : EventArgs
    {
        /// <summary>
        /// department is a uint, like DepartmentEntity.Did and MsgUser.department. No link between
        /// them is enforced here.
        /// </summary>
        public uint department { get; set; }

        public List<MsgUser> UserList { get; set; }
    }

    /// <summary>
    /// Describes the membership changes for one gid as four separate lists. The id lists use
    /// IList&lt;uint&gt;, while update_members carries full MsgUser records. Any of the lists may
    /// be null, so a consumer should test each one before iterating.
    /// </summary>
    public class MsgMemberChanged
    {
        public uint gid { get; set; }

        public IList<uint> joined_members { get; set; }

        public IList<uint> left_members { get; set; }

        public List<MsgUser> update_members { get; set; }

        public IList<uint> rm_members { get; set; }
    }

    /// <summary>
    /// 失去麦克风事件参数
    /// </summary>
    public class LostMicEventArgs : EventArgs
    {
        /// <summary>
        /// 1：呼叫停止 0：对方拒接 
        /// </summary>
        public int result { get; set; }
    }

    /// <summary>
    /// 一键添加选中的用户到所在组事件参数
    /// </summary>
    public class AddAllCheckedToGroupEventArgs : EventArgs
    {
        /// <summary>
        /// The array is stored by reference through both the constructor and the setter. Changes
        /// the caller makes to the array afterwards show through Ids.
        /// </summary>
        private uint[] _ids;
        public uint[] Ids
        {
            get { return _ids; }
            set { _ids = value; }
        }
        public AddAllCheckedToGroupEventArgs(uint[] ids)
        {
            this._ids = ids;
        }
    }

    /// <summary>
    /// 登录返回
    /// </summary>
    public class LoginEventArgs : ResponseEventArgs
    {
        /// <summary>
        /// 是否连上服务器
        /// </summary>
        public bool connect = true;

        /// <summary>
        /// 说明
        /// </summary>
        public string what = "";

    }

    /// <summary>
    /// 请求抢麦响应
    /// </summary>
    public class RequestMicEventArgs : ResponseEventArgs
    {

    }

    /// <summary>
    ///  释放麦克风响应
    /// </summary>
    public class ReleaseMicEventArgs : ResponseEventArgs
    {

    }


    /// <summary>
    /// 查询群组成员事件参数
    /// </summary>
    public class QueryMembersEventArgs : EventArgs
    {
        /// <summary>
        /// Remove decides whether the groups in ChangeGroupList are being taken away or added. The
        /// class keeps one flag per event, so a mixed change has to be sent as two events.
        /// </summary>
        public bool Remove { get; set; }
        public List<GroupEntity> ChangeGroupList { get; set; }
    }

    /// <summary>
    /// 推送群组成员变化事件参数
    /// </summary>
    public class PushGroupMembersEventArgs : EventArgs
    {
        /// <summary>
        /// Each element covers one group. The property name matches its element type, so inside
        /// this class MsgMemberChanged refers to the property, and the type can only be named in
        /// the declaration.
        /// </summary>
        public List<MsgMemberChanged> MsgMemberChanged { get; set; }
    }

    /// <summary>
    /// 派发成员到组事件参数
    /// </summary>
    public class DispatchEventArgs : ResponseEventArgs
    {

        /// <summary>
        /// Carries the target group and the dispatched user ids, together with the Success flag
        /// inherited from ResponseEventArgs.
        /// </summary>
        public uint gid { get; set; }

        public List<uint> uids { get; set; }
    }

    /// <summary>
    /// 呼叫成员事件参数
    /// </summary>
    public class CallEventArgs : ResponseEventArgs
    {
        /// <summary>
        /// uids holds the called user ids. It is null unless the sender assigns it.
        /// </summary>
        public List<uint> uids { get; set; }
    }

    public class MsgGroup
    {
        /// <summary>
        /// The enum members get the implicit values 0, 1 and 2 in declaration order. These line up
        /// with the codes described on GroupEntity.Type.
        /// </summary>
        public enum GroupType
        {
            BUILTIN,
            STATIC,
            TEMP,
        }
        public uint gid { get; set; }

        public uint timestamp { get; set; }

        public string name { get; set; }

        /// <summary>
        /// type is stored as a byte rather than as GroupType, so converting between the two needs
        /// an explicit cast.
        /// </summary>
        public byte type { get; set; }
    }

    /// <summary>
    /// 剥夺组员资格            
    /// </summary>
    public class DepriveMembershipEventArgs : ResponseEventArgs
    {
        /// <summary>
        /// Same shape as DispatchEventArgs and EmpowerMembershipEventArgs, but it is a separate
        /// type, so handlers can tell removals apart by type.
        /// </summary>
        public uint gid { get; set; }
        public List<uint> uids { get; set; }
    }

    /// <summary>
    /// 用户实体类
    /// </summary>
    public class UserEntity
    {
        ~UserEntity()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// UserEntity combines login credentials, the user's group state and saved map-view
        /// settings in one mutable record. Each backing field keeps its type default (null, 0,
        /// false or 0.0) until set.
        /// </summary>
        private string _LoginName;
        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName
        {
            get { return _LoginName; }
            set { _LoginName = value; }
        }
        private string _LoginPassword;
        /// <summary>
        /// 登录密码
        /// </summary>
        public string LoginPassword
        {
            get { return _LoginPassword; }
            set { _LoginPassword = value; }
        }

        private string _UserName;
        /// <summary>
        /// 当前用户姓名
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        private string _GroupName;
        /// <summary>
        /// 当前用户所在组名称
        /// </summary>
        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        private uint _UserId;
        /// <summary>
        /// 当前用户ID
        /// </summary>
        public uint UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private int _Role;
        /// <summary>
        /// 用户权限，=1 用户,=2 管理员
        /// </summary>
        public int Role
        {
            get { return _Role; }
            set { _Role = value; }
        }

        /// <summary>
        /// SysGroupId is an int, while the group ids in this class are uint. Assigning from a uint
        /// gid therefore needs a cast, and a value above int.MaxValue would not fit.
        /// </summary>
        private int _SysGroupId;
        /// <summary>
        ///  当前组的系统编号ID
        /// </summary>
        public int SysGroupId
        {
            get { return _SysGroupId; }
            set { _SysGroupId = value; }
        }


        private bool _Audio_enabled;
        /// <summary>
        /// 用户是否可以发言(被授权)=true,否则=false
        /// </summary>
        public bool Audio_enabled
        {
            get { return _Audio_enabled; }
            set { _Audio_enabled = value; }
        }

        private uint _DefaultGroupId;
        /// <summary>
        /// 用户缺省组ID
        /// </summary>
        public uint DefaultGroupId
        {
            get { return _DefaultGroupId; }
            set { _DefaultGroupId = value; }
        }

        /// <summary>
        /// CurrentGroupId holds a single id. Any other group memberships of the user are held by
        /// other structures, such as GroupEntity.InGroup.
        /// </summary>
        private uint _CurrentGroupId;
        /// <summary>
        /// 用户当前加入的组ID，（一个用户可以加入多个组）
        /// </summary>
        public uint CurrentGroupId
        {
            get { return _CurrentGroupId; }
            set { _CurrentGroupId = value; }
        }


        private uint _Location_report_period;
        /// <summary>
        /// 当前组的定位器汇报频率
        /// </summary>
        public uint Location_report_period
        {
            get { return _Location_report_period; }
            set { _Location_report_period = value; }
        }

        /// <summary>
        /// The map center starts at 0.0, 0.0 when nothing is assigned, so a caller cannot tell an
        /// unset center from a real center at those coordinates.
        /// </summary>
        private double _centerlng;
        /// <summary>
        /// 地图中心经度
        /// </summary>
        public double centerlng
        {
            get { return _centerlng; }
            set { _centerlng = value; }
        }

        private double _centerlat;
        /// <summary>
        /// 地图中心纬度
        /// </summary>
        public double centerlat
        {
            get { return _centerlat; }
            set { _centerlat = value; }
        }

        private int _maplevel;
        /// <summary>
        /// 地图中心点内存比例1-14，14最低单位为米，1最高单位最高到国家
        /// </summary>
        public int maplevel
        {
            get { return _maplevel; }
            set { _maplevel = value; }
        }
    }

    /// <summary>
    /// Same layout as ServerPushEventArgs, but a separate type, so handlers for responses and for
    /// pushes cannot be mixed up.
    /// </summary>
    public class ServerResponseEventArgs : EventArgs
    {
        private Dictionary<string, object> _parms;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ServerResponseEventArgs()
        {
            this._parms = new Dictionary<string, object>();
        }

        /// <summary>
        /// 参数集合
        /// </summary>
        public Dictionary<string, object> Parms
        {
            get { return _parms; }
        }

        /// <summary>
        /// 根据参数名得到参数值
        /// </summary>
        /// <param name="parmName"></param>
        /// <returns></returns>
        public object GetParmValueByName(string parmName)
        {
            // The method returns null both when the key is absent and when its stored value is
            // null. A null parmName throws from ContainsKey.
            object parmValue = null;
            if (this._parms.ContainsKey(parmName))
            {
                this._parms.TryGetValue(parmName, out parmValue);
            }

            return parmValue;
        }
    }

    /// <summary>
    /// 组成员改变事件类
    /// </summary>
    public class MemberChangeEventArgs : EventArgs
    {
        /// <summary>
        /// True 为刪除
        /// </summary>
        public bool Remove { get; set; }
        /// <summary>
        /// Read together with Remove. When Remove is true the listed members are being removed, and
        /// otherwise they are being added or updated.
        /// </summary>
        public List<MemberEntity> ChangeMemberList { get; set; }
    }

    /// <summary>
    /// 踢出事件参数
    /// </summary>
    public class KickOutEventArgs : EventArgs
    {
        public string reason { get; set; }
    }
    /// <summary>
    /// 查询服务器返回事件参数
    /// </summary>
    public class QueryServerEventArgs : EventArgs
    {
        /// <summary>
        /// 0查询成功,其他失败码
        /// </summary>
        public int result { get; set; }
    }

    /// <summary>
    /// 修改密码响应
    /// </summary>
    public class ChangePasswordEventArgs : ResponseEventArgs
    {

    }

    /// <summary>
    /// 成员讲话状态事件参数
    /// </summary>
    public class MemberSpeakEventArgs : EventArgs
    {
        /// <summary>
        /// True 为开始讲话，否则为讲话结束
        /// </summary>
        public bool Speaking { get; set; }

        /// <summary>
        /// SpeakerMemberId is a uint, matching MemberEntity.MemberId, so handlers can match a
        /// speaker against a member by id.
        /// </summary>
        public uint SpeakerMemberId { get; set; }

        /// <summary>
        /// 讲话人员姓名
        /// </summary>
        public string SpeakerMemberName { get; set; }

        /// <summary>
        /// 用户当前发言的组ID
        /// </summary>
        public uint GroupId { get; set; }
    }

    /// <summary>
    /// 选中成员改变事件参数
    /// </summary>
    public class CallMembersEventArgs : EventArgs
    {
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool Remove { get; set; }
        /// <summary>
        /// 改变的IDs
        /// </summary>
        public List<uint> CallMembersList { get; set; }
    }

    /// <summary>
    /// 一键呼叫选中成员事件参数
    /// </summary>
    public class CallAllCheckedMemberEventArgs : EventArgs
    {
        private uint[] _ids;
        public uint[] Ids
        {
            get { return _ids; }
            set { _ids = value; }
        }
        /// <summary>
        /// Like AddAllCheckedToGroupEventArgs, this keeps the caller's array reference rather than
        /// a copy.
        /// </summary>
        public CallAllCheckedMemberEventArgs(uint[] ids)
        {
            this._ids = ids;
        }
    }

    /// <summary>
    /// 群组改变事件参数
    /// </summary>
    public class GetGroupEventArgs : EventArgs
    {
        /// <summary>
        /// 当前群组的集合返回
        /// </summary>
        public List<GroupEntity> GroupList { get; set; }
    }

    /// <summary>
    /// 修改群组名响应
    /// </summary>
    public class EditGroupNameEventArgs : ResponseEventArgs
    {

        /// <summary>
        /// GroupId is a uint and GroupName a string. Both are left for the sender to fill in
        /// alongside the inherited Success flag.
        /// </summary>
        public uint GroupId { get; set; }

        public string GroupName { get; set; }
    }

    /// <summary>
    /// 上下线通知实体类
    /// </summary>
    public class CallInEntity
    {
        /// <summary>
        /// The DateTime properties default to DateTime.MinValue and State defaults to 0 until
        /// assigned.
        /// </summary>
        public string Phone { get; set; }
        public DateTime CallInTime { get; set; }
        public DateTime PostTime { get; set; }
        public byte State { get; set; }
        public string Address { get; set; }
    }

    /// <summary>
    /// 收回麦克风事件参数
    /// </summary>
    public class TakebackMicEventArgs : ResponseEventArgs
    {
        /// <summary>
        /// uids lists the users whose microphone is taken back. It stays null unless set.
        /// </summary>
        public List<uint> uids { get; set; }
    }

    /// <summary>
    /// 选中成员改变事件参数
    /// </summary>
    public class SelectedMembersEventArgs : EventArgs
    {
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool Remove { get; set; }
        /// <summary>
        /// 改变的IDs
        /// </summary>
        public List<uint> ChangeSelectedList { get; set; }
    }

    /// <summary>
    /// 交互可用状态改变事件参数
    /// </summary>
    public class RecordEnableChangeEventArgs : EventArgs
    {
        /// <summary>
        /// 交互按钮是否可用，true 可用
        /// </summary>
        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// MsgUser carries both server fields and a display-only StateImage. Several flags are
    /// independent bools, so any combination of online, sleep, dnd and audio_enabled can be stored.
    /// </summary>
    public class MsgUser
    {
        /// <summary>
        /// 用来显示状态
        /// </summary>
        public Image StateImage { get; set; }
        public uint uid { get; set; }

        public uint timestamp { get; set; }

        public string name { get; set; }

        public bool online { get; set; }

        public bool audio_enabled { get; set; }

        public bool sleep { get; set; }

        public bool dnd { get; set; }

        public int role { get; set; }

        public uint department { get; set; }
        /// <summary>
        /// locationOn matches MemberEntity.LocationOn, and department matches DepartmentEntity.Did.
        /// No conversion between MsgUser and MemberEntity is defined in this file.
        /// </summary>
        public bool locationOn { get; set; }

        /// <summary>
        /// Returns name, so controls that display items through ToString show the user's name. The
        /// method returns null when name is unset.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// 群组成员实体类
    /// </summary>
    public class MemberEntity
    {
        ~MemberEntity()
        {
        }

        public virtual void Dispose()
        {
        }

        private int _ArrId;
        /// <summary>
        /// 对方的ID在群组中权限列表里的盈利值
        /// </summary>
        public int ArrId
        {
            get { return _ArrId; }
            set { _ArrId = value; }
        }

        private uint _MemberId;
        /// <summary>
        /// 成员ID
        /// </summary>
        public uint MemberId
        {
            get { return _MemberId; }
            set { _MemberId = value; }
        }

        private string _MemberName;
        /// <summary>
        /// 成员名称
        /// </summary>
        public string MemberName
        {
            get { return _MemberName; }
            set { _MemberName = value; }
        }

        private int _SysGroupId;
        /// <summary>
        /// 系统编号组ID
        /// </summary>
        public int SysGroupId
        {
            get { return _SysGroupId; }
            set { _SysGroupId = value; }
        }

        private int _Role;
        /// <summary>
        /// 权限，=1 用户, =2 管理员
        /// </summary>
        public int Role
        {
            get { return _Role; }
            set { _Role = value; }
        }

        private bool _Audio_enabled;
        /// <summary>
        /// 是否被授权说话，true 已授权, false 未授权
        /// </summary>
        public bool Audio_enabled
        {
            get { return _Audio_enabled; }
            set { _Audio_enabled = value; }
        }

        private bool _LocationOn;
        /// <summary>
        /// 定位状态
        /// </summary>
        public bool LocationOn
        {
            get { return _LocationOn; }
            set { _LocationOn = value; }
        }

        private bool _Online;
        /// <summary>
        /// 在线状态，true 在线
        /// </summary>
        public bool Online
        {
            get { return _Online; }
            set { _Online = value; }
        }


        private uint _CurrentGroupId;
        /// <summary>
        /// 当前用户加入的组ID
        /// </summary>
        public uint CurrentGroupId
        {
            get { return _CurrentGroupId; }
            set { _CurrentGroupId = value; }
        }

        /// <summary>
        /// Lng and Lat are stored apart from BD_Lng and BD_Lat. Nothing here converts between the
        /// two coordinate pairs, so each pair must be set on its own.
        /// </summary>
        private double _Lng;
        /// <summary>
        /// 经度
        /// </summary>
        public double Lng
        {
            get { return _Lng; }
            set { _Lng = value; }
        }

        private DateTime _GpsTime;
        /// <summary>
        /// 最后定位时间
        /// </summary>
        public DateTime GpsTime
        {
            get { return _GpsTime; }
            set { _GpsTime = value; }
        }

        private double _Lat;
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat
        {
            get { return _Lat; }
            set { _Lat = value; }
        }

        /// <summary>
        /// 坐标对应地标地址
        /// </summary>
        public string Adress { get; set; }

        private double _BD_Lng;
        /// <summary>
        /// 百度经度
        /// </summary>
        public double BD_Lng
        {
            get { return _BD_Lng; }
            set { _BD_Lng = value; }
        }

        private double _BD_Lat;
        /// <summary>
        /// 百度纬度
        /// </summary>
        public double BD_Lat
        {
            get { return _BD_Lat; }
            set { _BD_Lat = value; }
        }

        /// <summary>
        /// Builds a new MemberEntity and copies all fifteen properties one by one. Each is a value
        /// type or an immutable string, so changing the copy never affects the original.
        /// </summary>
        public MemberEntity Clone()
        {
            MemberEntity member = new MemberEntity();
            member.ArrId = this.ArrId;
            member.Adress = this.Adress;
            member.Audio_enabled = this.Audio_enabled;
            member.LocationOn = this.LocationOn;
            member.CurrentGroupId = this.CurrentGroupId;
            member.GpsTime = this.GpsTime;
            member.Lat = this.Lat;
            member.Lng = this.Lng;
            member.BD_Lat = this.BD_Lat;
            member.BD_Lng = this.BD_Lng;
            member.MemberId = this.MemberId;
            member.MemberName = this.MemberName;
            member.Online = this.Online;
            member.Role = this.Role;
            member.SysGroupId = this.SysGroupId;
            return member;
        }
    }

    /// <summary>
    /// 组触发的事件消息
    /// <example>获取当前组的ID和名称</example>
    /// </summary>
    public class GroupEventArgs : EventArgs
    {
        /// <summary>
        /// The id and name are set only through the constructor and have no setters, so the event
        /// object cannot be changed after it is raised. The id is an int, unlike the uint group ids
        /// elsewhere.
        /// </summary>
        private int _DjGroupID;
        public int DjGroupID
        {
            get { return _DjGroupID; }
        }
        private string _DjGroupName;
        public string DjGroupName
        {
            get { return _DjGroupName; }
        }

        public GroupEventArgs(int GroupID, string GroupName)
        {
            _DjGroupID = GroupID;
            _DjGroupName = GroupName;
        }

    }

    /// <summary>
    /// 组列表请求返回
    /// </summary>
    public class MsgGroupListEventArgs : EventArgs
    {
        /// <summary>
        /// GroupList may be null when the sender assigns nothing.
        /// </summary>
        public List<MsgGroup> GroupList { get; set; }
    }
    /// <summary>
    /// 组成员请求返回
    /// </summary>
    public class MsgGroupMembersListEventArgs : EventArgs
    {
        /// <summary>
        /// Each MsgGroupMembers entry carries one group's id and its member data.
        /// </summary>
        public List<MsgGroupMembers> GroupMembersList { get; set; }
    }
    /// <summary>
    /// 推送，组里有成员更改
    /// </summary>
    public class MsgMemberChangedListEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the same MsgMemberChanged items as PushGroupMembersEventArgs, under a different
        /// event type and property name.
        /// </summary>
        public List<MsgMemberChanged> MemberChangedList { get; set; }
    }

    /// <summary>
    /// 群组事件类
    /// </summary>
    public class GroupEntity
    {
        ~GroupEntity()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// 当前参加的组Id
        /// </summary>
        private List<uint> _InGroup;
        /// <summary>
        /// The list reference is stored as given, so outside code can change the group's InGroup
        /// contents without going through this class.
        /// </summary>
        public List<uint> InGroup
        {
            get { return _InGroup; }
            set { _InGroup = value; }
        }

        private List<uint> _MemberIdList;
        /// <summary>
        /// 组内的成员列表
        /// </summary>
        public List<uint> MemberIdList
        {
            get { return _MemberIdList; }
            set { _MemberIdList = value; }
        }

        private uint _GroupId;

        public uint GroupId //当前组的ID
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }

        private int _ParentSysGroupId;
        /// <summary>
        /// 父系统编号组的ID
        /// </summary>
        public int ParentSysGroupId
        {
            get { return _ParentSysGroupId; }
            set { _ParentSysGroupId = value; }
        }

        private int _SysGroupId;
        /// <summary>
        /// 系统编号组的ID
        /// </summary>
        public int SysGroupId
        {
            get { return _SysGroupId; }
            set { _SysGroupId = value; }
        }

        /// <summary>
        /// Type is a byte whose codes match the implicit values of MsgGroup.GroupType.
        /// </summary>
        private byte _Type;
        /// <summary>
        /// 组的类型：0为内置，1为静态组，2才为临时组
        /// </summary>
        public byte Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private string _GroupName;
        /// <summary>
        /// 当前组的名称
        /// </summary>
        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        /// <summary>
        /// Returns a copy whose InGroup and MemberIdList are new lists filled element by element.
        /// Adding or removing ids on the clone therefore leaves the original's lists alone. For
        /// example, cloning a group whose MemberIdList is {3, 7} gives a separate list {3, 7}.
        /// </summary>
        public GroupEntity Clone()
        {
            GroupEntity groupEntity = new GroupEntity();
            groupEntity.GroupId = this.GroupId;
            groupEntity.GroupName = this.GroupName;
            groupEntity.InGroup = new List<uint>();
            // If the source list is null, it is replaced by an empty list on the source object
            // itself before copying. After Clone runs, both the source and the copy hold non-null
            // lists.
            if (this.InGroup == null)
            {
                this.InGroup = new List<uint>();
            }
            foreach (uint v in this.InGroup)
            {
                groupEntity.InGroup.Add(v);
            }
            groupEntity.MemberIdList = new List<uint>();
            // The null handling for MemberIdList is the same: it too is replaced on the source, so
            // later code sees an empty list rather than null.
            if (this.MemberIdList == null)
            {
                this.MemberIdList = new List<uint>();
            }
            foreach (uint v in this.MemberIdList)
            {
                groupEntity.MemberIdList.Add(v);
            }
            groupEntity.ParentSysGroupId = this.ParentSysGroupId;
            groupEntity.SysGroupId = this.SysGroupId;
            groupEntity.Type = this.Type;
            return groupEntity;
        }
    }

    /// <summary>
    /// For one gid, ingroups and outgroups are id lists, while members carries full MsgUser
    /// records. Any of them may be null when the sender leaves it unset.
    /// </summary>
    public class MsgGroupMembers
    {
        public uint gid { get; set; }

        public IList<uint> ingroups { get; set; }

        public IList<uint> outgroups { get; set; }

        public List<MsgUser> members { get; set; }
    }


    /// <summary>
    /// 配置改变事件参数
    /// </summary>
    public class ConfigureChangeEventArgs : EventArgs
    {

    }
}
