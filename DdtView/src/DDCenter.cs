/*
 * Hosts the dispatch console: the group tree, member list, GPS map, conversation bar and recording
 * panel, wired to the application's manager objects. The constructor attaches to FormMemberInfo's
 * static events and then, through eventload, to the NetManager, UserManager, GroupManager and
 * ActionManager events, UcConversation's static record event and the member list's key event;
 * dispose() detaches them and releases the child controls. Handlers that can be raised off the UI
 * thread re-enter themselves through Invoke using the delegates declared at the end. When
 * UserManager reports a new current group, the title, conversation bar, member list, recording
 * list and map are all updated, and dataManager.isTempCall is set; every call path reads that flag
 * first. The static tokenUcMembers and ucMembers1.queryGroupId are the shared state that the group
 * and member handlers read and reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataManager;
using Entity;
using IxtaTro.Utils.Log;
using IxtaTro.Json;

namespace DdtView
{
    public partial class DDCenter : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// InitializeComponent has to run before eventload, because eventload subscribes to
        /// ucMembers1.KeysControlEvent and that control is only created inside InitializeComponent.
        /// </summary>
        public DDCenter()
        {
            InitializeComponent();
            FormMemberInfo.OnToBigMapPage += new EventHandler<EventArgs>(FormMemberInfo_OnToBigMapPage);
            FormMemberInfo.OnClickGroupName += new EventHandler<CurrentGroupEventArgs>(FormMemberInfo_OnClickGroupName);
            eventload();
        }

        /// <summary>
        /// Each removal builds a new delegate, which still detaches the original: delegate equality
        /// compares the target object and the method, not the instance. After detaching, the
        /// children's own teardown methods run.
        /// </summary>
        public void dispose()
        {

            NetManager nm = NetManager.getNetManager();
            nm.disposeNetEvent();
            FormMemberInfo.OnToBigMapPage -= new EventHandler<EventArgs>(FormMemberInfo_OnToBigMapPage);
            FormMemberInfo.OnClickGroupName -= new EventHandler<CurrentGroupEventArgs>(FormMemberInfo_OnClickGroupName);
            UserManager.CurrentGroupEvent -= new EventHandler<CurrentGroupEventArgs>(UserManager_CurrentGroupEvent);
            _GroupManager.QueryMembersEvent -= new EventHandler<QueryMembersEventArgs>(GroupManager_GroupChangeEvent);
            _ActionManager.DispatchEvent -= new EventHandler<DispatchEventArgs>(ActionManager_DispatchEvent);
            _ActionManager.EmpowerMembershipEvent -= new EventHandler<EmpowerMembershipEventArgs>(ActionManager_EmpowerMembershipEvent);
            UcConversation.RecordEnableChangeEvent -= new EventHandler<RecordEnableChangeEventArgs>(UcConversation_RecordEnableChangeEvent);
            ucMembers1.KeysControlEvent -= new EventHandler<KeysControlEventArgs>(ucMembers1_KeysControlEvent);

            ucGroup1.dispose();
            ucConversation1.dispose();
            ucGPSMap1.dispose();
            ucMembers1.disponse();
            ucRecordFiles1.dispose();
        }
        /// <summary>
        /// The manager fields are assigned here, so dispose() can detach from _GroupManager and
        /// _ActionManager without a null check, because the constructor always calls this method.
        /// </summary>
        private void eventload()
        {
            NetManager nm = NetManager.getNetManager();
            nm.OnConnected += new EventHandler<EventArgs>(NetManager_OnConnected);

            UserManager.CurrentGroupEvent += new EventHandler<CurrentGroupEventArgs>(UserManager_CurrentGroupEvent);

            this._GroupManager = GroupManager.GetInstance();
            this._ActionManager = ActionManager.GetInstance();
            _GroupManager.QueryMembersEvent += new EventHandler<QueryMembersEventArgs>(GroupManager_GroupChangeEvent);
            _ActionManager.DispatchEvent += new EventHandler<DispatchEventArgs>(ActionManager_DispatchEvent);
            _ActionManager.EmpowerMembershipEvent += new EventHandler<EmpowerMembershipEventArgs>(ActionManager_EmpowerMembershipEvent);
            UcConversation.RecordEnableChangeEvent +=new EventHandler<RecordEnableChangeEventArgs>(UcConversation_RecordEnableChangeEvent);
            ucMembers1.KeysControlEvent += new EventHandler<KeysControlEventArgs>(ucMembers1_KeysControlEvent);
        }

        /// <summary>
        /// RecordSpaceEnable switches the conversation bar's isActivate flag on or off through
        /// KeysEventOpen and KeysEventClose.
        /// </summary>
        void ucMembers1_KeysControlEvent(object sender, KeysControlEventArgs e)
        {
            if (e.RecordSpaceEnable)
            {
                KeysEventOpen();
            }
            else
            {
                KeysEventClose();
            }
        }

         /// <summary>
         /// This handler touches controls without an Invoke check, so it relies on being raised on
         /// the UI thread. Enabling expands the recording panel and restores the designer's
         /// splitter distance of 283. Disabling collapses the panel, shows the query button and
         /// moves the splitter to the full height of Panel1.
         /// </summary>
         void UcConversation_RecordEnableChangeEvent(object sender, RecordEnableChangeEventArgs e)
        {
            if (e.IsEnabled)
            {
                this.splitContainer1_1.Panel2Collapsed = false;
                this.btn_RecordQuery.Visible = false;
                this.splitContainer1_1.SplitterDistance = 283;
            }
            else
            {
                this.splitContainer1_1.Panel2Collapsed = true;
                this.btn_RecordQuery.Visible = true;
                this.splitContainer1_1.SplitterDistance = this.splitContainer1_1.Panel1.Height;
            }
        }

        /// <summary>
        /// When raised from another thread, the call is marshalled to the UI thread and the method
        /// returns, then the body runs a second time on the UI thread. Only a failed grant produces
        /// a message; a success is silent.
        /// </summary>
        void ActionManager_EmpowerMembershipEvent(object sender, EmpowerMembershipEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EmpowerMembershipEvent_handler(ActionManager_EmpowerMembershipEvent), new Object[] { sender, e });
                return;
            }
            if (!e.Success)
            {
                MessageBox.Show("对不起，您没有此群组的调度权限！");
            }
        }

        /// <summary>
        /// Uses the same Invoke re-entry as the membership handler. Only e.Success == false is
        /// reported, with one message that covers both a missing permission and an offline member.
        /// </summary>
        void ActionManager_DispatchEvent(object sender, DispatchEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DispatchEvent_handler(ActionManager_DispatchEvent), new Object[] { sender, e });
                return;
            }
            if (!e.Success)
            {
                MessageBox.Show("对不起，调度失败！\n\r您没有此群组的调度权限，\n\r或者您所调度的成员不在线！");
            }
        }

        /// <summary>
        /// When the group id is found in dataManager.GroupList, the map is first loaded from that
        /// group's stored MemberIdList. OnTurnToGroup then reloads it from
        /// ucMembers1.GetGroupMembers, so a known group refreshes the map twice. An unknown id
        /// still switches to the member tab and goes through OnTurnToGroup.
        /// </summary>
        void FormMemberInfo_OnClickGroupName(object sender, CurrentGroupEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new CurrentGroupEvent_handler(FormMemberInfo_OnClickGroupName), new Object[] { sender, e });
                return;
            }
            // Both ids are turned into strings before comparing, so the match is on their decimal
            // text.
            GroupEntity ge = dataManager.GroupList.Find(x => { return x.GroupId.ToString() == e.CurrentGroupId.ToString(); });//如果目标组存在，则刷组
            if (ge != null)
            {
                ucGPSMap1.uIDList = ge.MemberIdList;
                ucGPSMap1.DepartmentGroup = 0;
                ucGPSMap1.QueryGroupID = ge.GroupId;
                ucGPSMap1.GPSMapFlash(false);//查看图为工作图，刷新
            }
            MainTabControl.SelectedTab = groupBox1;
            OnTurnToGroup(e.CurrentGroupId, e.CurrentGroupName);//组

        }

        void FormMemberInfo_OnToBigMapPage(object sender, EventArgs e)
        {
            MainTabControl.SelectedTab = GPSMapTabPage;
        }

        /// <summary>
        /// Clears the member selection and stores the ids in the shared common.dropItemsUid before
        /// forwarding. Only a null id array is stopped with a warning; an empty, non-null array is
        /// passed on to OnJoinGroupTem along with the original args.
        /// </summary>
        void CheckedMemberForm_OnCreateTempGroup(object sender, AddAllCheckedToGroupEventArgs e)
        {
            ucMembers1.ClearSelected();
            common.dropItemsUid = e.Ids;
            if (common.dropItemsUid == null)
            {
                MessageBox.Show(this, "请选择人员", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (OnJoinGroupTem != null)
            {
                this.OnJoinGroupTem(this, e);
            }
        }

        /// <summary>
        /// Follows the same steps as the temp-group handler, but forwards to OnJoinGroupEver.
        /// </summary>
        void CheckedMemberForm_OnCreateGroup(object sender, AddAllCheckedToGroupEventArgs e)
        {
            ucMembers1.ClearSelected();
            common.dropItemsUid = e.Ids;
            if (common.dropItemsUid == null)
            {
                MessageBox.Show(this, "请选择人员", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (OnJoinGroupEver != null)
            {
                this.OnJoinGroupEver(this, e);
            }
        }

        /// <summary>
        /// An active temp call blocks a new one. A null or empty id array gets a warning, and any
        /// exception from OnTempCall is logged instead of being raised. ClearSelected at the end
        /// runs on every branch, so the checks and selections are reset even when the call is
        /// refused.
        /// </summary>
        void CheckedMemberForm_OnCallAllCheckedMember(object sender, CallAllCheckedMemberEventArgs e)
        {
            ucMembers1.ClearSelected();
            if (dataManager.isTempCall)
            {
                MessageBox.Show("请离开当前呼叫后进行临时呼叫!");
            }
            else
            {
                uint[] listIds = e.Ids;
                if (listIds != null && listIds.Length > 0)
                {
                    try
                    {
                        OnTempCall(listIds);//临时呼叫
                    }
                    catch (Exception exc)
                    {
                        AppLogger.Instance.Log.Error("呼叫用户格式出错。" + exc.Message + exc.StackTrace);
                    }
                }
                else
                {
                    MessageBox.Show(this, "请选择人员", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            ClearSelected();
        }

        /// <summary>
        /// Resets the selection state in all three views together: the group checks, the member
        /// list selection and the map selection.
        /// </summary>
        public void ClearSelected()
        {
            ucGroup1.ClearChecked();
            ucMembers1.ClearSelected();
            ucGPSMap1.ClearMapSelected();
        }

        private FromCheckedMember _CheckedMemberForm;
        /// <summary>
        /// Assigning a form subscribes this control to its three events. The right-click handlers
        /// call HideForm on this property, so it has to be set before those events fire.
        /// </summary>
        public FromCheckedMember CheckedMemberForm
        {
            get { return _CheckedMemberForm; }
            set
            {
                _CheckedMemberForm = value;
                if (_CheckedMemberForm != null)
                {
                    _CheckedMemberForm.OnCallAllCheckedMember += new FromCheckedMember.CallAllCheckedMember_Handler(CheckedMemberForm_OnCallAllCheckedMember);
                    _CheckedMemberForm.OnCreateGroup += new FromCheckedMember.CreateGroup_Handler(CheckedMemberForm_OnCreateGroup);
                    _CheckedMemberForm.OnCreateTempGroup += new FromCheckedMember.CreateTempGroup_Handler(CheckedMemberForm_OnCreateTempGroup);
                }
            }
        }

        public event EventHandler<EventArgs> OnJoinGroupEver;
        public event EventHandler<EventArgs> OnJoinGroupTem;//群组临时呼叫临时组
        /// <summary>
        /// Both key events are static and are raised with null sender and args by KeyDownFunction
        /// and KeyUpFunction.
        /// </summary>
        public static event EventHandler<EventArgs> OnKeyDownEvent;
        public static event EventHandler<EventArgs> OnKeyUpEvent;

        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerAdress { get; set; }
        public string GroupCode { get; set; }

        private string _WebServiceUrl;
        public string WebServiceUrl { set { _WebServiceUrl = value; } }

        private DataManager.IGroupManager _GroupManager;
        private DataManager.IActionManager _ActionManager;
        /// <summary>
        /// Only initdata runs on Load; init() is a separate public reset that the host calls.
        /// </summary>
        private void DDCenter_Load(object sender, EventArgs e)
        {
            initdata();
        }
        common com = new common();
        /// <summary>
        /// dataManager.init runs before each child's init. The titles are then put back to their
        /// designer defaults, "未进入组" and "成员列表".
        /// </summary>
        public void init()
        {
            dataManager.init();
            ucMembers1.init();
            this.ucConversation1.init();
            this.ucRecordFiles1.init();
            this.ucGroup1.init();

            this.ucGPSMap1.init();
            this.titleButton2.Text = "未进入组";
            this.groupBox1.Text = "成员列表";
        }

        /// <summary>
        /// Needs dataManager.UserInfo to be loaded already. A SetRecord value of "0" collapses the
        /// recording panel, disables recording and leaves the query button visible. Any other value
        /// hides the button and keeps the panel, which matches the two states of the record-enable
        /// handler.
        /// </summary>
        public void initdata()
        {
            lb_UserName.Text = dataManager.UserInfo.UserName;
            tokenUcMembers = ucMembers1;
          
            ucGroup1.getSysGroup();
            if (Xml_UserPwd.SetRecord == "0")
            {
                this.splitContainer1_1.Panel2Collapsed = true;
                this.ucRecordFiles1.RecordEnable = false;
            }
            else
            {
                this.btn_RecordQuery.Visible = false;
            }

        }

        /// <summary>
        /// The null checks let these two methods run before the conversation bar exists.
        /// </summary>
        public void KeysEventOpen()
        {
            if (ucConversation1 != null)
            {
                ucConversation1.isActivate = true;
            }
        }
        public void KeysEventClose()
        {
            if (ucConversation1 != null)
            {
                ucConversation1.isActivate = false;
            }
        }

        /// <summary>
        /// Uses the same temp-call guard as OnTempCall. Unlike OnTempCall, it does not clear
        /// common.isOneCallApply or check for null before calling ActionManager.
        /// </summary>
        public void AlarmCall(uint[] uids)
        {
            if (dataManager.isTempCall)
            {
                MessageBox.Show("请离开当前呼叫后进行临时呼叫!");
                return;
            }
            IActionManager am = ActionManager.GetInstance();//呼叫
            am.Call(uids);
        }

        /// <summary>
        /// Renames the member tab, makes ucMembers1 the current token and moves the map to the
        /// group's members, re-centring it.
        /// </summary>
        public void OnTurnToGroup(uint gid, string groupname)
        {
            groupBox1.Text = groupname;
            tokenUcMembers = ucMembers1;
            List<uint> uids = ucMembers1.GetGroupMembers(gid);
            this.GPSMap(uids, false, gid);
        }

        /// <summary>
        /// common.isOneCallApply is cleared before every group call. A null array shows a prompt,
        /// while an empty, non-null array still reaches ActionManager.Call.
        /// </summary>
        public void OnTempCall(uint[] uids)
        {
            if (dataManager.isTempCall)
            {
                MessageBox.Show("请离开当前呼叫后进行临时呼叫!");
                return;
            }

            common.isOneCallApply = false;
            if (uids != null)
            {
                ActionManager.GetInstance().Call(uids);
                return;
            }
            MessageBox.Show("请选择成员!");
        }

        #region -----客户端事件---------------------------------
        /// <summary>
        /// 网络状态变化，连接成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NetManager_OnConnected(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 更换当前组后，引发事件初始当前组成员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserManager_CurrentGroupEvent(object sender, CurrentGroupEventArgs e)
        {
            // Re-enters itself on the UI thread when needed. Any exception is logged, so the
            // updates made before the failure stay in place.
            if (this.InvokeRequired)
            {
                this.Invoke(new CurrentGroupEvent_handler(UserManager_CurrentGroupEvent), new Object[] { sender, e });
                return;
            }
            try
            {
                tokenUcMembers = null;
                // This is the only place in this control that sets isTempCall. The call paths read
                // it to refuse a second temp call while one is active.
                if (e.GroupType == (int)dataManager.GroupType.TEMP)
                {
                    dataManager.isTempCall = true;
                }
                else
                {
                    dataManager.isTempCall = false;
                }
                // A group id of 0 means no group is entered. In that case the title is reset and
                // the conversation bar is told the group was left.
                if (e.CurrentGroupId > 0)
                {
                    groupBox1.Text = e.CurrentGroupName;
                    titleButton2.Text = e.CurrentGroupName;
                    ucConversation1.OnEnterGroup(e.CurrentGroupId);
                    List<uint> uids = ucMembers1.GetGroupMembers(e.CurrentGroupId);
                   this.GPSMap(uids, false, e.CurrentGroupId);
                }
                else
                {
                    titleButton2.Text = "未进入组";
                    ucConversation1.OnLeftGroup();
                }
                // These two run in both branches, so leaving a group sets currentEnterGroupId to 0
                // and asks for the records of group 0.
                ucMembers1.currentEnterGroupId = e.CurrentGroupId;
                ucRecordFiles1.GetRecord(e.CurrentGroupId);
            }
            catch (Exception exc)
            {
                AppLogger.Instance.Log.Error(exc.Message + exc.StackTrace);
            }
        }
        
        /// <summary>
        /// 组变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupManager_GroupChangeEvent(object sender, QueryMembersEventArgs e)
        {
            // Only the first changed group whose id equals ucMembers1.queryGroupId is handled; the
            // loop breaks after it.
            if (this.InvokeRequired)
            {
                this.Invoke(new GroupChange_handler(GroupManager_GroupChangeEvent), new Object[] { sender, e });
                return;
            }
            List<GroupEntity> changeList = e.ChangeGroupList;
            if (changeList != null)
            {
                foreach (GroupEntity ge in changeList)
                {
                    if (ge.GroupId == ucMembers1.queryGroupId)
                    {
                        List<uint> uids = new List<uint>();
                        // A removed group clears the member list, resets queryGroupId and sys_gid
                        // to 0, and empties the map with notSetCenter set to true, so the view
                        // does not move.
                        if (e.Remove)
                        {
                          
                            ucMembers1.clearLv();
                            ucMembers1.queryGroupId = 0;
                            ucMembers1.sys_gid = 0;
                            groupBox1.Text = "成员列表";
                            this.GPSMap(uids, true, 0);
                        }
                        else
                        {
                            // A department group shown in department mode is refreshed only when
                            // it is also the entered group. For example, if group 12 is being
                            // viewed and group 7 is entered, a change to 12 breaks out without
                            // refreshing; if 12 is the entered group, it is refreshed.
                            if (ge.Type == (int)EnpGroupType.DepartmentGroup && ucMembers1.isDepartmentGroup)
                            {
                                if (ge.Type == (int)EnpGroupType.DepartmentGroup && ge.GroupId == ucMembers1.currentEnterGroupId)
                                {
                                }
                                else
                                {
                                    break;
                                }
                            }
                            uids = ucMembers1.GetGroupMembers(ge.GroupId);
                            this.GPSMap(uids, true, ge.GroupId);

                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 成员离开群组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucConversation1_leftGroupEvent(object sender, EventArgs e)
        {
            // Clears this user's own dispatch state by dispatching group 0 to their id. This is
            // skipped only when the member list is in department mode and also lists child
            // members.
            titleButton2.Text = "未进入组";
            IList<uint> ids = new List<uint>();
            ids.Add(dataManager.UserInfo.UserId);
            if (!ucMembers1.isDepartmentGroup || !ucMembers1.isGetChild)
            {
                
                ucMembers1.OnDispatch(0, ids);//跟新调度状态，在自己身上移除调度状态
            }
        }

        private void ucMembers1_OnCMS(object sender, EventArgs e)
        {
            tokenUcMembers = ucMembers1;
        }
        /// <summary>
        /// 查找 展开dropdownlist事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucGroup1_onDownListViewEvent(object sender, TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// GPS地图刷新
        /// </summary>
        /// <param name="uids"></param>
        private void GPSMap(IList<uint> uids, bool notSetCenter,uint groupID)
        {
            // The map's member list, department flag and group id are assigned before GPSMapFlash
            // is called. notSetCenter set to true keeps the current view instead of re-centring.
            ucGPSMap1.uIDList = uids;
            ucGPSMap1.DepartmentGroup = 0;
            ucGPSMap1.QueryGroupID = groupID;
            ucGPSMap1.GPSMapFlash(notSetCenter);
        }
        #endregion
        #region 组区域
        private void ucGroup1_OnKeyEnable(object sender, EventArgs e)
        {
        }

        private void ucGroup1_OnKeyUnable(object sender, EventArgs e)
        {
        }

        private void ucGroup1_OnQueryGroupMembers(object sender, TreeViewEventArgs e)
        {
            // The group id comes from the node's Tag, and a null Tag converts to 0. Clicking the
            // group that is already queried does nothing. Otherwise the list is cleared, the
            // department flags are reset, and the map shows its loading panel, reloads and fits
            // its viewport to the members.
            groupBox1.Text = com.GetNameFromNodeText(e.Node.Text);
            UInt32 gid =Convert.ToUInt32(e.Node.Tag);
            tokenUcMembers = ucMembers1;
            if (ucMembers1.queryGroupId != gid)
            {
                ucMembers1.clearLv();
                QueryGroupMembers(false, false);

                List<uint> uids = ucMembers1.GetGroupMembers(gid);
                ucGPSMap1.loadPanelVisible = true;
                this.GPSMap(uids, false, gid);
                ucGPSMap1.GetViewport(uids);
            }
        }
        private void ucGroup1_OnEnterGroup(object sender, TreeViewEventArgs e)
        {
            // Entering a group clears the member token and shows the node text as the title. The
            // department flags are reset so later group-change handling treats the group as a
            // plain group.
            tokenUcMembers = null;
            titleButton2.Text = e.Node.Text;
            QueryGroupMembers(false, false);
        }
        private void ucGroup1_EventLoadGroups(object sender, TreeViewEventArgs e)
        {
            groupBox1.Text = e.Node.Text;
            tokenUcMembers = ucMembers1;
            // This handler reads the id from Node.Name, while the query handler reads it from
            // Node.Tag. It records the id as queryGroupId, which the group-change handler matches
            // against.
            UInt32 gid = Convert.ToUInt32(e.Node.Name);
            ucMembers1.queryGroupId = gid;
            ucMembers1.clearLv();
        }
        /// <summary>
        /// Re-raises the event with this control as the sender, so subscribers see DDCenter rather
        /// than the member list.
        /// </summary>
        private void ucMembers1_OnJoinGroupEver(object sender, System.EventArgs e)
        {
            if (OnJoinGroupEver != null)
            {
                this.OnJoinGroupEver(this, e);
            }
        }
        private void ucMembers1_OnJoinGroupTem(object sender, System.EventArgs e)
        {
            if (OnJoinGroupTem != null)
            {
                this.OnJoinGroupTem(this, e);
            }
        }
        public void DownListViewEven(TreeNode node)
        {
        }
        /// <summary>
        /// Parses the map's "user" parameter, a comma-separated id list. One trailing comma is
        /// removed, so "5,9," becomes "5,9" and then [5, 9]. An empty item such as in "5,,9" makes
        /// Convert throw; this is logged and no call is made.
        /// </summary>
        private void ucGPSMap1_OnCall(object sender, ServerResponseEventArgs e)
        {
            if (dataManager.isTempCall)
            {
                MessageBox.Show("请离开当前呼叫后进行临时呼叫!");
                return;
            }
            string userids = (string)e.GetParmValueByName("user");
            if (!string.IsNullOrEmpty(userids) && userids.Length > 0)
            {
                try
                {
                    if (userids.LastIndexOf(",") == (userids.Length - 1))
                    {
                        userids = userids.Substring(0, userids.Length - 1);
                    }
                    string[] users = userids.Split(new char[] { ',' });
                    uint[] listIds = new uint[users.Length];
                    for (int i = 0; i < users.Length; i++)
                    {
                        listIds[i] = Convert.ToUInt32(users[i]);
                    }
                    OnTempCall(listIds);
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Error("GPS地图临时呼叫用户格式出错。" + ex.Message + ex.StackTrace);
                }
            }
        }
        #endregion
        #region-----------------------------

        void GPSMapBySysGroup(uint sys_gid, bool containChild)
        {
            // The third argument is always false here; containChild chooses whether child groups
            // are included.
            ucGPSMap1.GPSMapBySysGroup(sys_gid, containChild, false);
        }
        private void ucGPSMap1_OnReflashSelectedList(object sender, ServerResponseEventArgs e)
        {
            // Passes the map's raw "users" string to the member list so it can mark the same
            // members as selected.
            string userids = (string)e.GetParmValueByName("users");
            ucMembers1.MapSelectMember(userids);
        }
        /// <summary>
        /// 本地查询的成员 
        /// </summary>
        /// <param name="isDepartment"></param>
        /// <param name="isGetChild"></param>
        private void QueryGroupMembers(bool isDepartment, bool isGetChild)
        {
            ucMembers1.isDepartmentGroup = isDepartment;
            ucMembers1.isGetChild = isGetChild;
        }



        private void ucGPSMap1_OnKeyEnable(object sender, EventArgs e)
        {
        }

        private void ucGPSMap1_OnKeyUnable(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The map's clear-all action resets the selection in all three views, not only on the map.
        /// </summary>
        private void ucGPSMap1_OnClearAll(object sender, EventArgs e)
        {
            ClearSelected();
        }

        private void ucGPSMap1_OnClearSelelct(object sender, ServerResponseEventArgs e)
        {
            try
            {
                string userid = e.GetParmValueByName("userid").ToString();
            }
            catch (Exception exc)
            {
            }
        }
        #endregion-----------------------
        #region
        /// <summary>
        /// Only acts while a group is entered (enterGroupId &gt; 0). It points the member tab and
        /// map back at that group and re-centres the map.
        /// </summary>
        private void titleButton2_Click(object sender, EventArgs e)
        {
            if (ucConversation1.enterGroupId > 0)
            {
                this.groupBox1.Text = this.titleButton2.Text;
                QueryGroupMembers(false, false);
                List<uint> uids = ucMembers1.GetGroupMembers(ucConversation1.enterGroupId);

                GPSMap(uids, false, ucConversation1.enterGroupId);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ucGroup1.CreateGroupUI();
        }

        private void ucMembers1_onHideSelectedForm(object sender, EventArgs e)
        {
            // Throws if CheckedMemberForm was never assigned.
            this.CheckedMemberForm.HideForm();
        }

        private void ucGroup1_onMouseRight(object sender, EventArgs e)
        {
            this.CheckedMemberForm.HideForm();
        }

        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Passes the currently entered group id to the conversation bar, which handles leaving
            // that group.
            this.ucConversation1.LeftGroup(ucConversation1.enterGroupId);
        }

        private void btn_AllMember_Click(object sender, EventArgs e)
        {
            if (dataManager.MemberList != null)
            {
                groupBox1.Text = "全部用户";
                ucMembers1.GetAllMembers();
                uint gid = (uint)dataManager.UserInfo.SysGroupId;

                ucGPSMap1.loadPanelVisible = true;
                GPSMapBySysGroup(gid, true);//刷图区全部成员，选中为空
            }
        }

        /// <summary>
        /// Does nothing until dataManager.MemberList is loaded. It lists every member and draws the
        /// user's system group on the map, including child groups.
        /// </summary>
        private void btn_AllMembers_Click(object sender, EventArgs e)
        {
            if (dataManager.MemberList != null)
            {
                groupBox1.Text = "全部用户";
                ucMembers1.GetAllMembers();
                uint gid = (uint)dataManager.UserInfo.SysGroupId;

                ucGPSMap1.loadPanelVisible = true;
                GPSMapBySysGroup(gid, true);//刷图区全部成员，选中为空
            }
        }

        /// <summary>
        /// Only the group tree, member list and map take the colour style; the conversation bar and
        /// recording panel are left unchanged.
        /// </summary>
        public void SetColorStyle(common.ColorStyle color)
        {
            ucGroup1.SetColorStyle(color);
            ucMembers1.SetColorStyle(color);
            ucGPSMap1.SetColorStyle(color);
        }

        private void MainTabControl_Selecting_1(object sender, TabControlCancelEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Subscribers receive null for both sender and args, so they must not dereference either.
        /// </summary>
        public void KeyDownFunction()
        {
            if (OnKeyDownEvent != null)
            {
                OnKeyDownEvent(null, null);
            }
        }

        public void KeyUpFunction()
        {
            if (OnKeyUpEvent != null)
            {
                OnKeyUpEvent(null, null);
            }
        }
        private FormRecordHistory frh;
        private void btn_RecordQuery_Click(object sender, EventArgs e)
        {
            // Whether a group is entered is judged from the title text. The sentinel "未进入组" is the
            // same text the group handlers write on leaving.
            if (titleButton2.Text == "未进入组")//没加入任何组
            {
                MessageBox.Show("当前未进入任何组！");
                return;
            }
            // The group is looked up by name against the title text, so if two groups share a
            // name, List.Find returns the first one.
            GroupEntity ge = dataManager.GroupList.Find(x => { return x.GroupName == titleButton2.Text; });
            if (ge != null)
            {
                // Any earlier history window is closed before a new one is opened, so this control
                // keeps at most one open.
                if (frh != null)
                {
                    frh.Close();
                }
                frh = new FormRecordHistory(ge.GroupId);
                frh.Show();
            }
        }

        #region ----------------------------------------------
        /// <summary>
        /// These signatures match the handlers above so that Invoke can call the same method again
        /// on the UI thread with the original sender and args.
        /// </summary>
        internal delegate void CurrentGroupEvent_handler(object sender, CurrentGroupEventArgs e);
        internal delegate void EmpowerMembershipEvent_handler(object sender, EmpowerMembershipEventArgs e);
        internal delegate void DispatchEvent_handler(object sender, DispatchEventArgs e);
        internal delegate void RecvData_handler(object sender, ServerResponseEventArgs e);
        internal delegate void RecvData_PushHandler(object sender, ServerPushEventArgs e);
        internal delegate void AsyncDelegate();
        internal delegate void EventArgs_handler(object sender, EventArgs e);
        private delegate void GroupChange_handler(object sender, QueryMembersEventArgs e);
        #endregion
    }
}
