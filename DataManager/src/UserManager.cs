/*
 * Manages a single shared PTT interface object, obtained once from DdtbllInstance. Login, logout,
 * password, group and mic requests are sent through it, and its responses and server pushes are
 * turned into static events for the UI. Handlers write results into dataManager.UserInfo, and
 * group changes are also written to GroupManager before the event fires, so subscribers read state
 * that is already updated. At least one UserManager must be constructed before any request is
 * sent, because only the constructor assigns and subscribes the shared interface.
 */
using System;
using System.Collections.Generic;
using Entity;
using IxtaTro.Utils.Log;
namespace DataManager
{
    public class UserManager
    {
        /// <summary>
        /// Static, so it is shared by every UserManager instance; it is assigned only once, by the
        /// first constructor call.
        /// </summary>
        private static DdtBLL.IDdtbll PttInterface;
        /// <summary>
        /// Reassigned from NetChat.GetNetChatInterface() on every got-mic and lost-mic push.
        /// </summary>
        private DdtBLL.BLL.NetChat _netChat;

        /// <summary>
        /// Makes sure the ReEnterGroup handler is attached only once for each instance, even though
        /// mic pushes keep arriving.
        /// </summary>
        private bool firstGetNetChat = true;
        public UserManager()
        {
            // Only the first instance constructed subscribes its handlers, so every callback runs
            // on that instance and it is the sender of the static events; later instances only
            // send requests.
            if (PttInterface == null)//单实例的，要是已经设置了，不能再设置
            {
                PttInterface = DdtBLL.DdtbllInstance.GetInstance();
                PttInterface.OnLeftGroup += PttInterface_OnLeftGroup;
                PttInterface.OnReleaseMic += PttInterface_OnReleaseMic;
                PttInterface.PushCurrentGroup += PttInterface_PushCurrentGroup;
                PttInterface.PushLostMic += PttInterface_PushLostMic;
                PttInterface.PushConfigure += PttInterface_PushPersonalConfigure;
                PttInterface.PushMemberGotMic += PttInterface_PushMemberGotMic;
                PttInterface.PushMemberLostMic += PttInterface_PushMemberLostMic;
                PttInterface.OnEnterGroup += PttInterface_OnEnterGroup;
                PttInterface.OnRequestMic += PttInterface_OnRequestMic;
                PttInterface.OnLogin += PttInterface_OnLogin;
                PttInterface.OnChangePassword += PttInterface_OnChangePassword;
                PttInterface.OnConnected += PttInterface_OnConnected;
                PttInterface.OnLogout += PttInterface_OnLogout;
                PttInterface.OnConfigureUser += PttInterface_OnConfigureUser;
            }

        }

        ~UserManager()
        {
        }

        /// <summary>
        /// Runs when the NetChat object raises ReEnterGroup and rejoins a group using the fallback
        /// order in EnterDefaultGroup; it is subscribed in the got-mic push handler.
        /// </summary>
        private void _netChat_ReEnterGroup(object sender, EventArgs e)
        {
            EnterDefaultGroup();
        }

        /// <summary>
        /// These events are static, so subscribers receive results no matter which UserManager
        /// instance sent the request.
        /// </summary>
        public static event EventHandler<LoginEventArgs> LoginEvent;
        public static event EventHandler<RequestMicEventArgs> RequestMicEvent;
        public static event EventHandler<ChangePasswordEventArgs> ChangePasswordEvent;
        public static event EventHandler<CurrentGroupEventArgs> CurrentGroupEvent;
        public static event EventHandler<ReleaseMicEventArgs> ReleaseMicEvent;
        public static event EventHandler<LostMicEventArgs> LostMicEvent;
        public static event EventHandler<ConfigureChangeEventArgs> ConfigureChangeEvent;
        public static event EventHandler<MemberSpeakEventArgs> MemberSpeakEvent;
        public static event EventHandler<ResponseEventArgs> SwitchLocationEvent;
        /// <summary>
        /// Login
        /// 用户登录
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        public void Login(string UserName, string Password)
        {
            // A failure event is raised at once when the interface is offline or Login returns
            // false; otherwise the outcome arrives later through PttInterface_OnLogin. Here
            // connect is set to false so subscribers can tell a local failure from a server
            // rejection.
            bool loginSent = false;
            if (PttInterface.IsConnected())
            {
                loginSent = PttInterface.Login(UserName, Password);
            }
            if (!loginSent)
            {
                LoginEventArgs args = new LoginEventArgs();
                args.connect = false;
                args.Success = false;
                if (LoginEvent != null)
                {
                    LoginEvent(this, args);
                }
            }

        }
        /// <summary>
        /// Login Out
        /// 用户退出
        /// </summary>
        public bool LoginOut()
        {
            // Returning true only means the logout command was sent; the logout itself is reported
            // later through OnLogout.
            if (PttInterface.IsConnected()) //连接着，就要发退出命令
            {
                PttInterface.LoginOut();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Change Password
        /// 更改登录密码
        /// </summary>
        /// <param name="newpwd"></param>
        /// <param name="oldpwd"></param>

        public void ChangePassword(string newpwd, string oldpwd)
        {
            // When offline, a failure is reported at once. When connected, the result comes later
            // through PttInterface_OnChangePassword, and the value returned by ChangePassword is
            // not checked.
            if (PttInterface.IsConnected())
            {
                PttInterface.ChangePassword(newpwd, oldpwd);
            }
            else
            {
                ChangePasswordEventArgs args = new ChangePasswordEventArgs();
                args.Success = false;
                if (ChangePasswordEvent != null)
                {
                    ChangePasswordEvent(this, args);
                }
            }

        }

        /// <summary>
        /// 进入组
        /// </summary>
        /// <param name="gid"></param>
        public void EnterGroup(uint gid)
        {
            // No connection check is made here; success is reported through
            // PttInterface_OnEnterGroup, which updates CurrentGroupId.
            PttInterface.EnterGroup(gid);
        }

        /// <summary>
        /// 离开组
        /// </summary>
        /// <param name="gid"></param>
        public void LeftGroup(uint gid)
        {
            PttInterface.LeftGroup(gid);
        }

        /// <summary>
        /// 申请麦
        /// </summary>
        /// <param name="gid"></param>
        public void RequestMic(uint gid)
        {
            PttInterface.RequestMic(gid);
        }

        /// <summary>
        /// 释放麦
        /// </summary>
        /// <param name="gid"></param>
        public void ReleaseMic(uint gid)
        {
            PttInterface.ReleaseMic(gid, gid);
        }


        private void PttInterface_OnLogin(object sender, ServerResponseEventArgs e)
        {

            LoginEventArgs args = new LoginEventArgs();

            // The result parameter is unboxed as int, so a missing or non-int value throws here
            // and no LoginEvent is raised.
            if (((int)e.GetParmValueByName(DdtBLL.Common.Constants.OPERATION_RESULT_KEY)).Equals(DdtBLL.Common.Constants.RES_SUCCESSFUL))
            {
                args.Success = true;
                // conf and self are read only on success. Their fields are copied into UserInfo
                // before LoginEvent fires, so handlers can read the logged-in user and the default
                // group at once.
                MsgConfigure conf = (MsgConfigure)e.GetParmValueByName("conf");
                MsgUser self = (MsgUser)e.GetParmValueByName("self");
                
                dataManager.UserInfo.Role = self.role;
                dataManager.UserInfo.UserId = self.uid;
                dataManager.UserInfo.UserName = self.name;
                dataManager.UserInfo.SysGroupId = (int)self.department;
                dataManager.UserInfo.Audio_enabled = conf.audio_enabled;
                dataManager.UserInfo.Location_report_period = conf.location_report_period;
                dataManager.UserInfo.DefaultGroupId = conf.default_group;
            }
            else
            {
                args.Success = false;
                // On failure the server's "what" text is passed on as the reason, and UserInfo is
                // left unchanged.
                args.what = (string)e.GetParmValueByName("what");
            }

            if (LoginEvent != null)
            {
                LoginEvent(this, args);
            }
        }

        private void PttInterface_OnChangePassword(object sender, ServerResponseEventArgs e)
        {
            ChangePasswordEventArgs args = new ChangePasswordEventArgs();
            if (((int)e.GetParmValueByName(DdtBLL.Common.Constants.OPERATION_RESULT_KEY)).Equals(DdtBLL.Common.Constants.RES_SUCCESSFUL))
            {
                // The stored password is taken from the response parameter, not from the argument
                // passed to ChangePassword.
                dataManager.UserInfo.LoginPassword = (string)e.GetParmValueByName("password");
                args.Success = true;
            }
            else
            {
                args.Success = false;
            }
            if (ChangePasswordEvent != null)
            {
                ChangePasswordEvent(this, args);
            }
        }


        private void PttInterface_OnEnterGroup(object sender, ServerResponseEventArgs e)
        {
    
            // Only a successful response changes state; a failed enter raises no CurrentGroupEvent
            // at all.
            if (((int)e.GetParmValueByName(DdtBLL.Common.Constants.OPERATION_RESULT_KEY)).Equals(DdtBLL.Common.Constants.RES_SUCCESSFUL))
            {
                uint gid =(uint) e.GetParmValueByName("gid");
                dataManager.UserInfo.CurrentGroupId = gid;

                //记录Ptt本地放在当前特群，并记录Ptt在当前群里。
                List<UInt32> uids = new List<uint>();
                // The list contains only the local user's id, so GroupManager marks just this user
                // as being in the group and having it as current group.
                uids.Add(dataManager.UserInfo.UserId);
                IGroupManager mana = GroupManager.GetInstance();
                mana.UpdateInGroup(uids, gid);
                mana.UpdateMemberCurrentGroup(uids, gid);

                CurrentGroupEventArgs arg = new CurrentGroupEventArgs();
                arg.CurrentGroupId = dataManager.UserInfo.CurrentGroupId;

                // If the group is not in GroupList, the event still carries the id, but the name
                // and type keep their default values.
                GroupEntity groupEntity  = dataManager.GroupList.Find(
                    x => x.GroupId == arg.CurrentGroupId);

                if (groupEntity != null)
                {
                    arg.CurrentGroupName = groupEntity.GroupName;
                    arg.GroupType = groupEntity.Type;
                }
                if (CurrentGroupEvent != null)
                {
                    CurrentGroupEvent(this, arg);
                }
            }
        }

        private void PttInterface_OnLeftGroup(object sender, ServerResponseEventArgs e)
        {
            if ((int)e.GetParmValueByName(DdtBLL.Common.Constants.OPERATION_RESULT_KEY) == DdtBLL.Common.Constants.RES_SUCCESSFUL)
            {
                // 0 means "in no group"; PttInterface_OnConnected and EnterDefaultGroup both treat
                // 0 as having nothing to rejoin.
                dataManager.UserInfo.CurrentGroupId = 0;
                
                CurrentGroupEventArgs arg = new CurrentGroupEventArgs();
                arg.CurrentGroupId = 0;

                if (CurrentGroupEvent != null)
                {
                    CurrentGroupEvent(this, arg);
                }
            }
        }

        private void PttInterface_OnRequestMic(object sender, ServerResponseEventArgs e)
        {

            RequestMicEventArgs args = new RequestMicEventArgs();
            // Only a success flag is passed on; the server's other response parameters are not
            // forwarded.
            if ((int)e.GetParmValueByName(DdtBLL.Common.Constants.OPERATION_RESULT_KEY) == DdtBLL.Common.Constants.RES_SUCCESSFUL)
            {
                args.Success = true;
            }
            else
            {
                args.Success = false;
            }
            if (RequestMicEvent != null)
            {
                RequestMicEvent(this, args);
            }
        }

        private void PttInterface_OnReleaseMic(object sender, ServerResponseEventArgs e)
        {
            ReleaseMicEventArgs args = new ReleaseMicEventArgs();
            // Like the request-mic handler, this passes on only the success flag for the release.
            if ((int)e.GetParmValueByName(DdtBLL.Common.Constants.OPERATION_RESULT_KEY) == DdtBLL.Common.Constants.RES_SUCCESSFUL)
            {
                args.Success = true;
            }
            else
            {
                args.Success = false;
            }
            if (ReleaseMicEvent != null)
            {
                ReleaseMicEvent(this, args);
            }
        }

        private void PttInterface_PushCurrentGroup(object sender, ServerPushEventArgs e)
        {
            // The push is ignored when gid equals the current group, so a repeated push for the
            // same group raises no event. Otherwise it follows the same steps as a successful
            // enter-group response.
            uint gid = (uint)e.GetParmValueByName("gid");
            if (gid != dataManager.UserInfo.CurrentGroupId)
            {
                dataManager.UserInfo.CurrentGroupId = gid;

                List<uint> uids = new List<uint>();
                uids.Add(dataManager.UserInfo.UserId);
                IGroupManager mana = GroupManager.GetInstance();
                mana.UpdateInGroup(uids, gid);
                mana.UpdateMemberCurrentGroup(uids, gid);

                    CurrentGroupEventArgs args = new CurrentGroupEventArgs();
                    args.CurrentGroupId = dataManager.UserInfo.CurrentGroupId;

                    GroupEntity gr = dataManager.GroupList.Find(x => x.GroupId == gid);

                    if (gr != null)
                    {
                        args.CurrentGroupName = gr.GroupName;
                        args.GroupType = gr.Type;
                    }
    
                    if (CurrentGroupEvent != null)
                    {
                        CurrentGroupEvent(this, args);
                    }
            }
        }

        private void PttInterface_PushLostMic(object sender, ServerPushEventArgs e)
        {
            // The event carries no data; subscribers learn only that the local user lost the mic.
            LostMicEventArgs args = new LostMicEventArgs();
            if (LostMicEvent != null)
            {
                LostMicEvent(this, args);
            }
        }

        private void PttInterface_PushPersonalConfigure(object sender, ServerPushEventArgs e)
        {
            // Only these three configuration fields are refreshed. The event args are empty, so
            // subscribers must read the new values from UserInfo.
            MsgConfigure conf= (MsgConfigure)e.GetParmValueByName("conf");
            dataManager.UserInfo.Audio_enabled = conf.audio_enabled;
            dataManager.UserInfo.Location_report_period = conf.location_report_period;
            dataManager.UserInfo.DefaultGroupId = conf.default_group;
            ConfigureChangeEventArgs args = new ConfigureChangeEventArgs();
            if (ConfigureChangeEvent != null)
            {
                ConfigureChangeEvent(this, args);
            }
        }

        void PttInterface_PushMemberGotMic(object sender, ServerPushEventArgs e)
        {
            uint gid =(uint) e.GetParmValueByName("gid");
            uint uid = (uint)e.GetParmValueByName("uid");
            // If the speaker is not in MemberList, the name stays empty rather than null.
            string name = "";

            MemberEntity mem = dataManager.MemberList.Find(x => x.MemberId == uid);
            if (mem != null)
            {
                name = mem.MemberName;
            }

            MemberSpeakEventArgs args = new MemberSpeakEventArgs();
            args.Speaking = true;
            args.SpeakerMemberId = uid;
            args.SpeakerMemberName = name;
            args.GroupId = gid;

            // NetChat's speaker state is updated before MemberSpeakEvent fires, so subscribers
            // that query NetChat see the new speaker.
            _netChat = DdtBLL.BLL.NetChat.GetNetChatInterface();
            _netChat.inMic = true;
            _netChat.inMicMemberId = uid;
            _netChat.inMicGroupId = gid;
            _netChat.inMicMemberName = name;
            
            if (MemberSpeakEvent != null)
            {
                MemberSpeakEvent(this, args);
            }
            //看是不是已经使用了自定义会话，有了会话就不用设置异步委托了
            if (firstGetNetChat)
            {
                // Until the first got-mic push arrives, nothing here handles ReEnterGroup. The
                // handler is attached only to the object returned at that first push.
                _netChat.ReEnterGroup += _netChat_ReEnterGroup;
                firstGetNetChat = false;
            }
        }

        void PttInterface_PushMemberLostMic(object sender, ServerPushEventArgs e)
        {
            uint gid = (uint)e.GetParmValueByName("gid");
            uint uid = (uint)e.GetParmValueByName("uid");
            MemberSpeakEventArgs args = new MemberSpeakEventArgs();
            args.Speaking = false;
            args.SpeakerMemberId = uid;

            args.GroupId = gid;

            MemberEntity mem = dataManager.MemberList.Find(x => x.MemberId == uid);
            args.SpeakerMemberName = mem != null ? mem.MemberName : "";
            
            _netChat = DdtBLL.BLL.NetChat.GetNetChatInterface();
            // inMic is cleared, but the member id, group id and name are still set to the speaker
            // who just released.
            _netChat.inMic = false;
            _netChat.inMicMemberId = uid;
            _netChat.inMicGroupId = gid;
            _netChat.inMicMemberName = args.SpeakerMemberName;

            if (MemberSpeakEvent != null)
            {
                MemberSpeakEvent(this, args);
            }

            
        }

        private void PttInterface_OnConfigureUser(object sender, ServerResponseEventArgs e)
        {
            // The result code is read only when SwitchLocationEvent has subscribers; otherwise the
            // response is ignored.
            if (SwitchLocationEvent != null)
            {
                int retCode = (int)e.GetParmValueByName(DdtBLL.Common.Constants.OPERATION_RESULT_KEY);
                ResponseEventArgs args = new ResponseEventArgs();

                if (retCode.Equals(DdtBLL.Common.Constants.RES_SUCCESSFUL))
                {
                    args.Success = true;
                }
                else
                {
                    args.Success = false;
                }
                SwitchLocationEvent(this, args);
            }
        }

        private void PttInterface_OnConnected(object sender, EventArgs e)
        {
            
            try
            {
                // After a reconnect, the last group the user was in is entered again. With
                // CurrentGroupId 0, nothing is sent.
                if (dataManager.UserInfo.CurrentGroupId != 0)
                {
                    this.EnterGroup(dataManager.UserInfo.CurrentGroupId);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so it does not reach the code that
                // raised the connected callback.
                IxtaTro.Utils.Log.AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }


        public static event EventHandler<EventArgs> OnLogout;
        private void PttInterface_OnLogout(object sender, EventArgs e)
        {
            if (OnLogout != null)
            {
                // The event is raised with a null sender and null args, so subscribers must not
                // dereference either one.
                OnLogout(null, null);
            }
        }
        /// <summary>
        /// 进入默认组
        /// </summary>
        public void EnterDefaultGroup()
        {
            // Fallback order: the current group, then the configured default, then the first chat
            // group in DepartmentTree. For example, with CurrentGroupId 0, DefaultGroupId 0 and
            // chat groups with gids 7 and 9, group 7 is entered. If the list is empty, no request
            // is sent.
            if (dataManager.UserInfo.CurrentGroupId > 0)
            {
                EnterGroup(dataManager.UserInfo.CurrentGroupId);
            }
            else if (dataManager.UserInfo.DefaultGroupId > 0)
            {
                EnterGroup(dataManager.UserInfo.DefaultGroupId);
            }
            else
            {
                List<MsgGroup> chatGroups = dataManager.DepartmentTree.ChatGroupList;

                if (chatGroups.Count > 0)
                {
                    EnterGroup(chatGroups[0].gid);
                }
            }
        }
    }
}
