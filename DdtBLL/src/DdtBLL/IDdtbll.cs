using Entity;
using System;

namespace DdtBLL
{
    public interface IDdtbll
    {
        /// <summary>
        /// 连接
        /// </summary>
        void Connect();

        /// <summary>
        /// 断线连接
        /// </summary>
        void ReConnected();

        /// <summary>
        /// 关闭连接
        /// </summary>
        void ConnectClose();

        /// <summary>
        /// Gives only the state at the moment of the call, and it can change right after. To follow
        /// connection changes, use OnConnected, OnDisConnected and OnConnectionStatusChanged
        /// instead of polling this.
        /// </summary>
        bool IsConnected();

        void initTcpClient();
        #region IDdtbll 成员

        /// <summary>
        /// TCP 连接成功
        /// </summary>
        event EventHandler<EventArgs> OnConnected;

        /// <summary>
        /// TCP 连接失败
        /// </summary>
        event EventHandler<EventArgs> OnConnectFailed;

        /// <summary>
        /// TCP 连接状态发生改变
        /// </summary>
        event EventHandler<EventArgs> OnConnectionStatusChanged;

        /// <summary>
        /// TCP 断开连接
        /// </summary>
        event EventHandler<EventArgs> OnDisConnected;

        /// <summary>
        /// 登录成功,被踢出下线
        /// </summary>
        event EventHandler<EventArgs> kickOut;


        /// <summary>
        /// Carries plain EventArgs, so handlers get no error code or exception from the event
        /// itself. It is declared apart from OnConnectFailed and OnDisConnected, so a handler on
        /// only one of them will not see the others.
        /// </summary>
        event EventHandler<EventArgs> OnSocketError;


        #endregion

        #region 客户端请求命令

        /// <summary>
        /// 登录
        /// </summary>
        bool Login(string userName, string password);


        /// <summary>
        /// 登出
        /// </summary>
        bool LoginOut();

        /// <summary>
        /// 修改密码
        /// </summary>
        bool ChangePassword(string newpwd, string oldpwd);

        /// <summary>
        /// 获取用户有权限聊天的组列表
        /// </summary>
        bool GetGroups();


        /// <summary>
        /// 获取用户有权限的部门列表
        /// </summary>
        bool GetDepartments(uint did);



        /// <summary>
        /// 查询某个用户组中当前的成员列表，返回后将会push用户组的成员变化
        /// </summary>
        bool QueryMembers(uint gid);

        /// <summary>
        /// 登录成功后,进入组
        /// </summary>
        bool EnterGroup(uint gid);

        /// <summary>
        /// 离开组
        /// </summary>
        bool LeftGroup(uint gid);

        /// <summary>
        /// 申请麦克风
        /// </summary>
        bool RequestMic(uint gid);



        /// <summary>
        /// 释放麦克风
        /// </summary>
        bool ReleaseMic(uint gid, uint token);


        /// <summary>
        /// 发起临时调动请求
        /// </summary>
        bool TempCall(uint[] uids);


        /// <summary>
        /// 通过组列表查询用户成员列表
        /// </summary>
        bool QueryMembers(uint[] gids);


        /// <summary>
        /// 批量查询用户详细资料(qurerymember返回的是联系人的列表，需要查询其用户详细资料）
        /// </summary>
        bool QueryUsers(uint gid, uint[] uids);

        /// <summary>
        /// 批量查询部门中的人员列表
        /// </summary>
        bool QueryDepartmentMembers(uint[] dids);

        #endregion

        #region 客户端响应命令

        /// <summary>
        /// 登陆返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnLogin;


        /// <summary>
        /// 修改密码返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnChangePassword;


        /// <summary>
        /// 获取用户组返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnGetGroups;


        /// <summary>
        /// 获取部门列表返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnGetDepartments;



        /// <summary>
        /// 查询组中成员列表返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnQueryMembers;

        /// <summary>
        /// 查询部门中成员列表返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnQueryDepartmentMembers;
        /// <summary>
        /// 登录进入组返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnEnterGroup;


        /// <summary>
        /// 离开组返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnLeftGroup;


        /// <summary>
        /// 申请麦克风返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnRequestMic;


        /// <summary>
        /// 释放麦克风返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnReleaseMic;




        /// <summary>
        /// 临时调度返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnTempCall;


        /// <summary>
        /// 查询用户列表
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnQueryUsers;


        /// <summary>
        /// 强制退出的通知
        /// </summary>
        event EventHandler<EventArgs> OnLogout;

        #endregion

        #region 调度端请求命令

        /// <summary>
        /// 远程开启
        /// </summary>
        bool RemoteOpen(uint[] uids);

        /// <summary>
        /// 远程关闭
        /// </summary>
        bool RemoteClose(uint[] uids);

        /// <summary>
        /// 踢人
        /// </summary>
        bool Kick(uint[] uids);

        /// <summary>
        /// 创建用户组
        /// </summary>
        bool CreateGroup(string groupname);


        /// <summary>
        /// 删除用户组
        /// </summary>
        bool DeleteGroup(uint gid);

        /// <summary>
        /// 重命名用户组
        /// </summary>
        bool EditGroupName(string groupName,uint gid);


        /// <summary>
        /// 向用户组添加用户
        /// </summary>
        bool EmpowerMembership(uint gid,uint[] uids);


        /// <summary>
        /// 从用户组删除用户
        /// </summary>
        bool DepriveMembership(uint gid, uint[] uids);

        /// <summary>
        /// 令终端以serveraddr作为调度机地址进行连接调度
        /// </summary>
        bool Dispatch(uint gid, uint[] uids);

        /// <summary>
        /// 配置用户账号使用状况
        /// </summary>
        bool ConfigureUser(uint[] uids, bool account_enabled,bool audio_enabled);


        /// <summary>
        /// 切换终端模式，是否上传位置信息
        /// </summary>
        bool ConfigureUserLocation(uint[] uids, bool switchLocation);


        /// <summary>
        /// 调用上传位置 周期
        /// </summary>
        bool ConfigureUserReportPeriod(uint[] uids,uint reportPeriod);


        /// <summary>
        /// 强拆麦克风
        /// </summary>
        bool TakebackMic(uint uid);


        /// <summary>
        /// 发送业务单
        /// </summary>
        bool PostWorkSheet(string phone, string currentAddress, byte[] data, uint[] uids);

        #endregion

        #region 调度端响应命令

        /// <summary>
        /// 远程启动返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnRemote;


        /// <summary>
        /// 踢人返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnKick;

        /// <summary>
        /// 创建用户组返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnCreateGroup;


        /// <summary>
        /// 删除用户组返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnDeleteGroup;


        /// <summary>
        /// 重命名组返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnEditGroupName;


        /// <summary>
        /// 向用户组添加用户返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnEmpowerMembership;


        /// <summary>
        /// 从用户组删除用户
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnDepriveMembership;


        /// <summary>
        /// 令终端以serveraddr作为调度机地址进行连接调度返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnDispatch;


        /// <summary>
        /// 配置用户账号使用状况返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnConfigureUser;
   


        /// <summary>
        /// 强拆麦克风返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnTakebackMic;


        /// <summary>
        /// 发送业务单返回
        /// </summary>
        event EventHandler<ServerResponseEventArgs> OnPostWorkSheet;
        #endregion

        #region PUSH

        /// <summary>
        /// 服务器推送当前组发生切换
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushCurrentGroup;


        /// <summary>
        /// 服务器推送用户组添加或删除了用户
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushGroupsChange;


        /// <summary>
        /// 服务器推送用户组有新人员上线或下线
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushMembersChange;


        /// <summary>
        /// 服务器推送终端失去对某组的发言权，该组麦克风不会请求成功，将被自动释放
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushLostMic;


        /// <summary>
        /// 服务器推送对终端进行配置
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushConfigure;


        /// <summary>
        /// 服务器推送对终端而用户名+密码登录的配置
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushPersonalConfigure;


        /// <summary>
        /// 服务器推送对终端进行踢人操作
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushKickOut;


        /// <summary>
        /// 服务器推送，某用户获得了申请的麦克风
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushMemberGotMic;


        /// <summary>
        /// 服务器推送，某用户释放了麦克风
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushMemberLostMic;
        /// <summary>
        /// 用户组中某些用户发生了详细资料的变化
        /// </summary>
        event EventHandler<ServerPushEventArgs> PushUsersChanged;

        #endregion



        /// <summary>
        /// 创建新的音频的socket
        /// </summary>
        void NewAudio();

        /// <summary>
        /// 收听
        /// </summary>
        void Listen();

        /// <summary>
        /// 讲话
        /// </summary>
        void SendTimerStart();

        /// <summary>
        /// 停止讲话
        /// </summary>
        void SendTimerStop();

        /// <summary>
        /// 清除发送的列表
        /// </summary>
        void ClearSendQueue();

        /// <summary>
        /// 开始录音
        /// </summary>
        void StartRecord(uint gid, uint token);

        /// <summary>
        /// 停止录音
        /// </summary>
        void StopRecord();

        /// <summary>
        /// 按住录音时,播放声音
        /// </summary>
        void PlaySound(string soundLocation);
        #region

        /// <summary>
        /// 停止socket
        /// </summary>
        void Exit();

        /// <summary>
        /// 关闭socket
        /// </summary>
        void CloseIntPtr();

        /// <summary>
        /// 回放录音
        /// </summary>
        void startPalyRecord(byte[] bFile);

        /// <summary>
        /// 录音并保存
        /// </summary>
        void OutRecord(byte[] bFile, string filePath);

        /// <summary>
        /// 清除缓存
        /// </summary>
        void ClearBuffer();

        void InitWave();

        #endregion
    }
}
