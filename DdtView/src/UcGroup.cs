/*
 * Shows departments, groups and members as one checkable tree and turns user actions on it into
 * dispatch requests. Manager and dataManager event handlers re-enter themselves on the UI thread,
 * then build or reconcile nodes from dataManager.DepartmentTree, GroupList and MemberList. Nodes
 * are found by name keys ("d_", "g_" or "u_" plus an id) and their kind is read from ImageIndex,
 * so every path that makes nodes sets both. Some labels are recounted on the thread pool and
 * written back on the UI thread. The host sets an image list, handles the public events and calls
 * dispose() to detach.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxtaTro.Json;
using IxtaTro.Utils.Log;
using Entity;
using DataManager;

namespace DdtView
{
    /// <summary>
    /// Dispose(bool) below releases only the designer components. Detaching from the manager events
    /// is a separate step done by dispose(), which the owner has to call before dropping the
    /// control.
    /// </summary>
    public class UcGroup : UserControl, IDisposable
    {
        
        #region 属性方法
        
        private ImageList _setedImageList;
        /// <summary>
        /// The image list the host chose for this control. UcGroup_Load copies it onto the tree,
        /// and the check handlers index it by a node's ImageIndex to attach a state image to each
        /// MsgUser, so it is set, directly or through SetColorStyle, before the control loads or a
        /// box is clicked.
        /// </summary>
        public ImageList SetedImageList
        {
            get { return _setedImageList; }
            set { _setedImageList = value; }
        }
        /// <summary>
        /// Group id picked by the last drag-drop onto a group node. Zero means no drop is pending;
        /// both handlers of the drop menu read it and then reset it to zero together with
        /// common.dropItemsUid.
        /// </summary>
        uint dropSelectGid = 0;
        #endregion

        #region 事件
        public event EventHandler<TreeViewEventArgs> EventLoadGroups; //加载数据事件
        /// <summary>
        /// Raised from the enter-group menu item with the selected group node, before the enter
        /// request is sent.
        /// </summary>
        public event EventHandler<TreeViewEventArgs> OnEnterGroup; //进入组
        /// <summary>
        /// Raised with the target group node just before dropped members are added to that group
        /// through EmpowerMembership.
        /// </summary>
        public event EventHandler<TreeViewEventArgs> onDownListViewEvent;
        /// <summary>
        /// Raised on a single left click on a group label and by the view-group menu item; the host
        /// decides what to show for the node it receives.
        /// </summary>
        public event EventHandler<TreeViewEventArgs> OnQueryGroupMembers;

        /// <summary>
        /// OnKeyEnable and OnKeyUnable are raised with null sender and arguments when the
        /// group-name panel hides or shows.
        /// </summary>
        public event EventHandler<EventArgs> OnKeyEnable;
        public event EventHandler<EventArgs> OnKeyUnable;

        /// <summary>
        /// Raised with null arguments after the member menu has been prepared for a member of a
        /// loaded department.
        /// </summary>
        public event EventHandler<EventArgs> onMouseRight;
        #endregion

        #region 字段
        private bool isFirstLoad = true;
        /// <summary>
        /// Instance of common used for node helpers such as TurnToNode, removeTvItems and
        /// GetNameFromNodeText; the static members of common hold state shared beyond this control,
        /// such as allsysGroups, allGroups and dropItemsUid.
        /// </summary>
        private common com = new common();
        private DateTime LastClickTime = DateTime.Now;
        /// <summary>
        /// Filled once by eventload from the GroupManager singleton and kept both for sending
        /// requests and for unsubscribing in dispose().
        /// </summary>
        private IGroupManager _GroupManager;
        /// <summary>
        /// Each action handler fetches the ActionManager singleton into this field, sends one
        /// request and sets the field back to null.
        /// </summary>
        private IActionManager _ActionManager;
        private int m_MouseClicks = 0;
        /// <summary>
        /// MsgUser list filled by ChangeChildrenNodesCheckInfo when a group or department box is
        /// clicked; it is replaced with a new list before each fill. Handlers that declare a local
        /// named list shadow this field and do not touch it.
        /// </summary>
        List<MsgUser> list = new List<MsgUser>();
        TreeNode RootTreeNode;
        /// <summary>
        /// Member ids collected for the next SelectedMembersChange call. SelectCheckNode and the
        /// member branch of GroupTreeView_AfterCheck append to it, and the check handler replaces
        /// it with a new list after every report.
        /// </summary>
        List<uint> selectuIds = new List<uint>();
        #endregion

        #region 初始化
        /// <summary>
        /// Order matters: InitializeComponent creates GroupTreeView before init replaces its nodes,
        /// and the manager events are attached last, so any event that arrives finds the loading
        /// placeholder in place.
        /// </summary>
        public UcGroup()
        {
            InitializeComponent();
            init();
            eventload();
        }

        /// <summary>
        /// 加载
        /// </summary>
        public void init()
        {
            // Putting back the single placeholder node is what makes the next department event
            // build the tree from scratch rather than reconcile it, because that handler tests
            // Nodes[0].Text for this text.
            GroupTreeView.Nodes.Clear();
            TreeNode loadingNode = new TreeNode("正在加载中");
            GroupTreeView.Nodes.Add(loadingNode);
            // Until the tree is rebuilt these lists are empty, so GroupTreeView_MouseDown treats
            // every member as outside the loaded departments and shows no member menu.
            common.allsysGroups = new List<uint>();
            common.allGroups = new List<uint>();
            isFirstLoad = true;
            groupNameTextBox.Text = "";
        }

        /// <summary>
        /// 事件加载
        /// </summary>
        private void eventload()
        {
            // The manager is a singleton and holds a reference to each subscribed handler, so this
            // control stays reachable from it until dispose() removes the handlers again.
            _GroupManager = DataManager.GroupManager.GetInstance();
            _GroupManager.MemberChangeEvent += new EventHandler<MemberChangeEventArgs>(DataManager_MemberChangeEvent);
            // dataManager is a class and SelectedMembersEvent is a static event on it, so this
            // subscription is not tied to any manager instance.
            dataManager.SelectedMembersEvent += new EventHandler<SelectedMembersEventArgs>(DataManager_SelectedMembersEvent);
            _GroupManager.EditGroupNameEvent += new EventHandler<EditGroupNameEventArgs>(GroupManager_EditGroupNameEvent);
            // QueryMembersEvent is handled by GroupManager_GroupChangeEvent, which either removes
            // the listed groups or rebuilds their member lists.
            _GroupManager.QueryMembersEvent += new EventHandler<QueryMembersEventArgs>(GroupManager_GroupChangeEvent);
            // PushGroupMembersEvent delivers per-group lists of joined, left and removed members,
            // applied as deltas to the existing nodes.
            _GroupManager.PushGroupMembersEvent += new EventHandler<PushGroupMembersEventArgs>(GroupManager_PushGroupMembersEvent);
            // The department event builds or reconciles the tree; the department-members event
            // only appends counts to labels that already exist.
            _GroupManager.GetDepartmentEvent += new EventHandler<EventArgs>(_GroupManager_GetDepartmentEvent);
            _GroupManager.GetDepartmentMembersEvent += new EventHandler<EventArgs>(_GroupManager_GetDepartmentMembersEvent);
        }
        /// <summary>
        /// Delegate types like this one exist so a handler can pass itself to Control.Invoke with
        /// the same signature and run again on the UI thread.
        /// </summary>
        private delegate void NormalEventHandle(object sender, EventArgs e);
        private void _GroupManager_GetDepartmentMembersEvent(object sender, EventArgs e)
        {
            // Manager events can be raised on other threads. Each handler re-posts itself to the
            // UI thread with Invoke before touching the tree.
            if (this.InvokeRequired)
            {
                // Invoke blocks the raising thread until the UI thread has run the handler, so the
                // tree is updated by the time the event call returns.
                this.Invoke(new NormalEventHandle(_GroupManager_GetDepartmentMembersEvent), new object[] { sender, e });
                return;
            }
            // Counts are appended to the department labels, starting at the root department and
            // walking down SubDepartmentList, so the tree must already hold the department nodes.
            ShowDepartmentMembersNum(dataManager.DepartmentTree);
        }
        private delegate void RecvGetDepartmentEventHandle(object sender, EventArgs e);
        private void _GroupManager_GetDepartmentEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RecvGetDepartmentEventHandle(_GroupManager_GetDepartmentEvent), new object[] { sender, e });
                return;
            }
            // Checkboxes are switched back on because the empty-result branch below turns them
            // off.
            GroupTreeView.CheckBoxes = true;
            // The loading placeholder means the tree has never been built, so it is built from
            // scratch. Otherwise the existing nodes are reconciled in place, which keeps their
            // expand and check state.
            if (GroupTreeView.Nodes[0].Text.Contains("正在加载中"))
            {
                GroupTreeView.Nodes.Clear();
                BuildTree();
            }
            else
            {
                CompareTree();
            }

            // allsysGroups is filled while the tree is built. If it is empty, no department came
            // back, and the tree shows a plain message without checkboxes.
            if (common.allsysGroups.Count > 0)
            {
                // Only the root is expanded; deeper nodes keep whatever state they had, or stay
                // collapsed after a fresh build.
                GroupTreeView.Nodes[0].Expand(); 
            }
            else
            {
                GroupTreeView.Nodes.Clear();
                GroupTreeView.CheckBoxes = false;
                // This message node has no Tag, so on the next department event CompareTree sees a
                // root mismatch and rebuilds the full tree.
                GroupTreeView.Nodes.Add("没有调度群组。");
            }
        }

        /// <summary>
        /// Walks the department tree and appends "(online/total)" to each department node that has
        /// members. For example, 4 of 9 online gives "Name(4/9)". It appends to the current text
        /// and does not replace it.
        /// </summary>
        private void ShowDepartmentMembersNum(DepartmentEntity dep)
        {
            try
            {
                // Only members whose SysGroupId equals this department's id are counted, so a
                // department whose members all sit in sub-departments gets no suffix.
                List<MemberEntity> lm = dataManager.MemberList.FindAll(x => x.SysGroupId == dep.Did);
                if (lm.Count > 0)
                {
                    // Find searches the whole tree and the first node named "d_"+id is used; if
                    // none exists, the count is skipped but the walk still goes on into the
                    // sub-departments.
                    TreeNode[] tn = GroupTreeView.Nodes.Find("d_" + dep.Did, true);
                    if (tn.Length > 0)
                    {
                        int onlinenum = 0;
                        foreach (MemberEntity m in lm)
                        {
                            if (m.Online)
                                onlinenum++;
                        }
                        tn[0].Text = tn[0].Text  +"(" + onlinenum + "/" + lm.Count + ")";
                    }
                }
                // Each recursive call has its own try, so an exception inside one sub-department
                // is logged there and this loop continues with the next sibling.
                foreach (DepartmentEntity subdep in dep.SubDepartmentList)
                {
                    ShowDepartmentMembersNum(subdep);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }

        }

        /// <summary>
        /// Builds the whole tree and refills allsysGroups with every department id and allGroups
        /// with every group id. Other code reads these lists, for example the right-click menu
        /// checks allsysGroups.
        /// </summary>
        private void BuildTree()
        {
            common.allsysGroups = new List<uint>();
            common.allGroups = new List<uint>();
            // With no DepartmentTree nothing is added, the tree stays empty and both lists stay
            // empty; the department handler then shows its no-group message.
            if (dataManager.DepartmentTree != null)
            {
                DepartmentEntity department = dataManager.DepartmentTree;
                // TurnToNode has overloads for departments and groups; the rest of the class looks
                // its nodes up by the "d_" and "g_" names, reads the id from Tag and tells their
                // kind by ImageIndex.
                TreeNode RootNode = com.TurnToNode(department);
                common.allsysGroups.Add(department.Did);
                if (department.ChatGroupList != null)
                {
                    // Groups are added before sub-departments at every level, which is the order
                    // AddTempGrp and GroupManager_GetGroupEvent assume when they insert a group
                    // between the two runs.
                    foreach (MsgGroup item in department.ChatGroupList)
                    {
                        common.allGroups.Add(item.gid);
                        TreeNode subnode = com.TurnToNode(item);
                        RootNode.Nodes.Add(subnode);
                    }
                }
                if (department.SubDepartmentList != null)
                {
                    foreach (DepartmentEntity item in department.SubDepartmentList)
                    {
                        BindSubTreeNode(RootNode, item);
                    }
                }
                // The root is attached only after its whole subtree is built, so the tree view
                // receives it as one addition.
                GroupTreeView.Nodes.Add(RootNode);
                
            }
        }
        /// <summary>
        /// Recursive twin of BuildTree for one department: it records the department and group ids,
        /// adds groups before sub-departments, and attaches the finished node to depNode last.
        /// </summary>
        private void BindSubTreeNode(TreeNode depNode, DepartmentEntity department)
        {
            TreeNode subTN = com.TurnToNode(department);
            common.allsysGroups.Add(department.Did);
            if (department.ChatGroupList != null)
            {
                foreach (MsgGroup item in department.ChatGroupList)
                {
                    common.allGroups.Add(item.gid);
                    TreeNode subnode = com.TurnToNode(item);
                    subTN.Nodes.Add(subnode);
                }
            }
            if (department.SubDepartmentList != null)
            {
                foreach (DepartmentEntity item in department.SubDepartmentList)
                {
                    BindSubTreeNode(subTN, item);
                }
            }
            depNode.Nodes.Add(subTN);
        }

        /// <summary>
        /// Reconciles the existing tree with DepartmentTree. A different root department forces a
        /// full rebuild. Otherwise stale nodes are removed first, and then groups and departments
        /// are added or renamed.
        /// </summary>
        private void CompareTree()
        {
            // The lists are rebuilt from the data during reconciliation, so ids of departments and
            // groups that no longer exist drop out of them.
            common.allsysGroups = new List<uint>();
            common.allGroups = new List<uint>();//调度组id  此id现用于查看成员
            if (dataManager.DepartmentTree != null)
            {
                DepartmentEntity department = dataManager.DepartmentTree;
                common.allsysGroups.Add(department.Did);
                // The first top-level node is taken as the root department node.
                TreeNode RootNode = GroupTreeView.Nodes[0];

                // Tag and Did are compared as strings, so a numeric Tag and a string Tag with the
                // same digits match. The rebuild path refills both lists again inside BuildTree.
                if (RootNode.Tag == null || RootNode.Tag.ToString() != department.Did.ToString())
                {
                    GroupTreeView.Nodes.Clear();
                    BuildTree();
                    return;
                }
                else
                {
                    // Stale nodes are removed before any lookup below, so Find only sees nodes
                    // that still have data behind them.
                    DelTreeNode(GroupTreeView.Nodes[0], department);
                    RootNode.Text = department.Name;

                    if (department.ChatGroupList != null)
                    {
                        foreach (MsgGroup item in department.ChatGroupList)
                        {
                            common.allGroups.Add(item.gid);
                            // Groups missing from the tree go to the top of their department.
                            // Existing group labels are reset to "(0/0/0)" until member counts
                            // arrive.
                            TreeNode[] gtn = RootNode.Nodes.Find("g_" + item.gid, false);
                            if (gtn.Length == 0)
                            {
                                TreeNode subnode = com.TurnToNode(item);
                                // Inserting at 0 puts a new group ahead of the existing groups and
                                // all sub-departments, so groups still come before departments.
                                RootNode.Nodes.Insert(0, subnode);
                            }
                            else
                            {
                                TreeNode subnode = gtn[0];
                                subnode.Text = item.name + "(0/0/0)";
                            }
                        }
                    }
                    if (department.SubDepartmentList != null)
                    {
                        foreach (DepartmentEntity item in department.SubDepartmentList)
                        {
                            CompareSubTreeNode(RootNode, item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 移除数据库中此时不存在的组
        /// </summary>
        /// <param name="departmentNode"></param>
        /// <param name="department"></param>
        private void DelTreeNode(TreeNode departmentNode, DepartmentEntity department)
        {
            // The loop iterates over a copy of the child list so that nodes can be removed during
            // the loop.
            foreach (TreeNode node in departmentNode.Nodes.Cast<TreeNode>().ToList())
            {
                // Only group and department nodes are compared. Member nodes under a department
                // are left alone.
                if (node.ImageIndex == common.img_static_group)
                {
                    // A group node stays only if its Tag text equals the gid of one of this
                    // department's groups; with a null ChatGroupList every group node under the
                    // department is removed.
                    MsgGroup mg = department.ChatGroupList == null ? null : department.ChatGroupList.Find(x => x.gid.ToString() == node.Tag.ToString());
                    if (mg == null)
                    {
                        departmentNode.Nodes.Remove(node);
                    }
                }
                else if (node.ImageIndex == common.img_department)
                {
                    // A department node that still exists is kept and reconciled recursively
                    // against its matching entity; one with no match is removed together with its
                    // whole subtree.
                    DepartmentEntity mg = department.SubDepartmentList == null ? null : department.SubDepartmentList.Find(x => x.Did.ToString() == node.Tag.ToString());
                    if (mg == null)
                    {
                        departmentNode.Nodes.Remove(node);
                    }
                    else
                    {
                        DelTreeNode(node, mg);
                    }
                }
            }
        }
        /// <summary>
        /// 对比数据 加载子节点
        /// </summary>
        /// <param name="depNode"></param>
        /// <param name="department"></param>
        private void CompareSubTreeNode(TreeNode depNode, DepartmentEntity department)
        {
            common.allsysGroups.Add(department.Did);
            // Only direct children of depNode are searched. A department moved under another
            // parent is not found here, but DelTreeNode has already removed it from its old place,
            // so it is built fresh below.
            TreeNode[] dtns = depNode.Nodes.Find("d_" + department.Did, false);
            TreeNode dtn = dtns.Length > 0 ? dtns[0] : null;
            if (dtns.Length == 0)
            {
                // A department missing from the tree is built whole, the same way BindSubTreeNode
                // builds one, since there is nothing to compare it with.
                dtn = com.TurnToNode(department);

                common.allsysGroups.Add(department.Did);
                if (department.ChatGroupList != null)
                {
                    foreach (MsgGroup item in department.ChatGroupList)
                    {
                        common.allGroups.Add(item.gid);
                        TreeNode subnode = com.TurnToNode(item);
                        dtn.Nodes.Add(subnode);
                    }
                }
                if (department.SubDepartmentList != null)
                {
                    foreach (DepartmentEntity item in department.SubDepartmentList)
                    {
                        BindSubTreeNode(dtn, item);
                    }
                }
                // The new department goes after the existing children, behind any groups of its
                // parent.
                depNode.Nodes.Add(dtn);
            }
            else
            {
                // Renaming in place also drops any "(online/total)" suffix until
                // ShowDepartmentMembersNum or a member event adds a count again.
                dtn.Text = department.Name;
                if (department.ChatGroupList != null)
                {
                    foreach (MsgGroup item in department.ChatGroupList)
                    {
                        common.allGroups.Add(item.gid);
                        TreeNode[] tns = dtn.Nodes.Find("g_" + item.gid, false);
                        if (tns.Length == 0)
                        {
                            TreeNode subnode = com.TurnToNode(item);
                            dtn.Nodes.Insert(0, subnode);
                        }
                        else
                        {
                            TreeNode subnode = tns[0];
                            subnode.Text = item.name + "(0/0/0)";
                        }

                    }
                }
                if (department.SubDepartmentList != null)
                {
                    foreach (DepartmentEntity item in department.SubDepartmentList)
                    {
                        // Sub-departments are reconciled recursively, so only nodes that are
                        // really new get rebuilt and the rest keep their expand and check state.
                        CompareSubTreeNode(dtn, item);
                    }
                }
            }
        }
        

        private delegate void PushGroupMembersHandler(object sender, PushGroupMembersEventArgs e);
        private void GroupManager_PushGroupMembersEvent(object sender, PushGroupMembersEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PushGroupMembersHandler(GroupManager_PushGroupMembersEvent), new object[] { sender, e });
                return;
            }
            // This local list shadows the field of the same name; here it holds one membership
            // change record per group.
            List<MsgMemberChanged> list = e.MsgMemberChanged;
            try
            {
                TreeNode tmpnode = null;
                foreach (MsgMemberChanged msg in list)
                {
                    GroupEntity item = dataManager.GroupList.Find(x => x.GroupId == msg.gid);
                    // Events for unknown groups or groups of Type 0 are ignored.
                    if (item == null || item.Type == (int)EnpGroupType.DepartmentGroup)
                    {
                        continue;
                    }
                    
                    // FindGroupNode searches every level below the root, so the group is found at
                    // any depth.
                    tmpnode = FindGroupNode(item.GroupId);
                    //检查组节点是否存在,如果不存在加入组（事件到得太快，没有创建出节点）
                    if (tmpnode == null)
                    {
                        // AddNewTreeNode builds the group from GroupEntity, so the whole current
                        // membership is shown rather than only the change carried in msg.
                        AddNewTreeNode(tmpnode, item);
                    }
                    else
                    {
                        // EditTreeNode applies the joined, left and removed lists to the member
                        // nodes already under this group.
                        EditTreeNode(tmpnode, msg);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        private void EditTreeNode(TreeNode tmpnode, MsgMemberChanged msg)//编辑组消息
        {
            try
            {
                TreeNode findNode = FindGroupNode(msg.gid);//在树中找到当前节点
                if (findNode==null)
                {
                    return;
                }
                // Joined members are moved to the top of the group with an in-group icon: 5 if
                // audio is on, 6 if audio is off. The node is cloned and then removed, so the copy
                // is the one that gets re-inserted.
                foreach (uint join_uid in msg.joined_members)//进入成员
                {
                    // The search covers all descendants of the group, and only the first match is
                    // moved.
                    TreeNode[] joinNodes = findNode.Nodes.Find("u_" + join_uid, true);//寻找进入成员的节点
                    if (joinNodes != null && joinNodes.Length > 0) //当前组节点添加上这个节点
                    {
                        TreeNode newnode = (TreeNode)joinNodes[0].Clone();//克隆一个新的以移除页面状态图标
                        // findNode and tmpnode are looked up by the same gid, so they are the same
                        // group node. Removing through tmpnode removes the node that Find
                        // returned.
                        tmpnode.Nodes.Remove(joinNodes[0]); //把原有节点移除

                        MemberEntity item = dataManager.MemberList.Find(x => x.MemberId == join_uid);
                        // A member who is unknown or offline keeps the icon the clone copied; only
                        // SelectedImageIndex is synced to it below.
                        if (item != null && item.Online)
                        {
                            if (item.Audio_enabled)
                            {
                                newnode.ImageIndex = 5; //在线成员添加群组
                            }
                            else
                            {
                                newnode.ImageIndex = 6;//在线成员添加群组
                            }
                        }
                        newnode.SelectedImageIndex = newnode.ImageIndex;
                        // Inserting at 0 reverses the order of several joins: for joined_members
                        // [a, b], b ends up above a.
                        tmpnode.Nodes.Insert(0, newnode);
                    }
                }

                // Members who left go to the end of the group with a not-in-group icon: 1 if audio
                // is on, 2 if audio is off.
                foreach (uint left_uid in msg.left_members)//退出成员
                {   //寻找退出成员的节点
                    TreeNode[] leftNodes = findNode.Nodes.Find("u_" + left_uid, true);
                    if (leftNodes != null && leftNodes.Length > 0)
                    {
                        TreeNode newnode = (TreeNode)leftNodes[0].Clone();
                        // If the leaving member is offline or unknown, the clone keeps its old
                        // icon, so a node that showed 5 or 6 still shows it at the end of the
                        // list.
                        tmpnode.Nodes.Remove(leftNodes[0]); //把原有节点移除

                        MemberEntity item = dataManager.MemberList.Find(x => x.MemberId == left_uid);
                        if (item != null && item.Online)
                        {
                            if (item.Audio_enabled)
                            {
                                newnode.ImageIndex = 1;
                                
                            }
                            else
                            {
                                newnode.ImageIndex = 2;
                            }
                        }
                        newnode.SelectedImageIndex = newnode.ImageIndex;
                        tmpnode.Nodes.Add(newnode);
                    }
                }
                // A removed member loses the node in this group only; nodes of the same member
                // under other groups stay.
                foreach (uint del_uid in msg.rm_members)
                {
                    TreeNode[] deleteNodes = findNode.Nodes.Find("u_" + del_uid, true);
                    if (deleteNodes != null && deleteNodes.Length > 0)
                    {
                        tmpnode.Nodes.Remove(deleteNodes[0]);
                    }
                }
                // The count text is rebuilt on a thread-pool thread through BeginInvoke. The
                // delegate itself is passed as the async state so that the callback can call
                // EndInvoke on it.
                uint gid = msg.gid;
                // UpdateNodeText reads dataManager.GroupList and MemberList on a thread-pool
                // thread while the UI thread carries on.
                GroupNodeTextHandler dg = new GroupNodeTextHandler(UpdateNodeText);
                AsyncCallback callback = new AsyncCallback(EditTreeNodeComplete);
                dg.BeginInvoke(gid, callback, dg);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This completion runs on a pool thread, so it marshals itself onto the UI thread before
        /// it touches any node.
        /// </summary>
        private void EditTreeNodeComplete(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AsyncCallback(EditTreeNodeComplete), new object[] { ar });
                return;
            }
            GroupNodeTextHandler dg = (GroupNodeTextHandler)(ar.AsyncState);
            if (dg != null)
            {
                // EndInvoke returns the node built by UpdateNodeText, and an exception thrown
                // there surfaces at this call.
                TreeNode result = dg.EndInvoke(ar);
                if (result != null)
                {
                    // The result node carries only the gid in Tag and the new text. The real group
                    // node is looked up again because it may have been removed in the meantime.
                    uint gid = Convert.ToUInt32(result.Tag);
                    TreeNode findnode = FindGroupNode(gid);
                    if (findnode != null)
                    {
                        findnode.Text = result.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the label "Name(in group/online/total)". For example, 2 members in the group, 5
        /// online and 8 listed gives "Name(2/5/8)". The returned node is a carrier only and is
        /// never added to the tree.
        /// </summary>
        private TreeNode UpdateNodeText(uint gid)
        {
            int ingroup = 0, onlineingroup = 0, allgroup = 0;
            // The group is looked up again by id, so the counts reflect the data when the pool
            // thread runs, not when the push arrived.
            GroupEntity g = dataManager.GroupList.Find(x => x.GroupId == gid);
            if (g.MemberIdList != null)
            {
                foreach (uint memberid in g.MemberIdList)
                {
                    // Online is counted over every listed member, not only those in the group, so
                    // the middle number can be larger than the first.
                    MemberEntity me = dataManager.MemberList.Find(x => x.MemberId == memberid);
                    if (me.Online)
                        onlineingroup++;
                }
                allgroup = g.MemberIdList.Count;
            }
            if (g.InGroup != null)
            {
                ingroup = g.InGroup.Count;
            }
            String gtext = g.GroupName + "(" + ingroup + "/" + onlineingroup + "/" + allgroup + ")";
            // Tag holds the gid as a uint; the completion converts it back with Convert.ToUInt32.
            TreeNode newNode = new TreeNode() { Tag = gid, Text = gtext };

            return newNode;
        }

        /// <summary>
        /// Rebuilds a group's member list. Members in the group go first with icon 5 or 6, and the
        /// rest follow with icon 1 or 2. The label shows in/online/total. If the group node is not
        /// there yet, it is created through AddTempGrp.
        /// </summary>
        private void UpdateTreeNode(GroupEntity item)
        {
            // Member nodes are built into tps first and attached in one AddRange at the end, after
            // the old children have been cleared.
            List<TreeNode> tps = new List<TreeNode>();
            int incount = 0, online = 0, allcount = 0;
            //member begin
            TreeNode member;
            if (item.MemberIdList != null)
            {
                // incount is the size of InGroup, and it is read only when MemberIdList is
                // present.
                incount = item.InGroup.Count;
                allcount = item.MemberIdList.Count;
                foreach (uint memberid in item.MemberIdList)
                {
                    MemberEntity mi = dataManager.MemberList.Find(x => x.MemberId == memberid);
                    //构造新节点
                    member = new TreeNode();

                    // Icon 1 is the default for a member outside the group with audio on; the
                    // branches below switch it to 2, 5 or 6.
                    member.ImageIndex = 1;
                    member.Name = "u_" + memberid;
                    member.Tag = memberid.ToString();
                    member.Text = mi.MemberName;

                    if (item.InGroup != null && item.InGroup.Contains(mi.MemberId))
                    {
                        if (mi.Audio_enabled)
                        {
                            member.ImageIndex = 5; //在线
                        }
                        else
                        {
                            member.ImageIndex = 6; //在线
                        }
                    }
                    else
                    {
                        if (!mi.Audio_enabled)
                        {
                            member.ImageIndex = 2;
                        }
                    }
                    member.SelectedImageIndex = member.ImageIndex;

                    if (item.InGroup != null && item.InGroup.Contains(mi.MemberId))
                    {
                        // In-group members are inserted at the front, so they appear in reverse
                        // list order: for MemberIdList [a, b, c] with a and c in the group, tps
                        // ends as [c, a, b].
                        tps.Insert(0, member);
                    }
                    else
                    {
                        tps.Add(member);
                    }
                    // As in UpdateNodeText, online counts all listed members, so "Name(1/3/4)"
                    // means one in the group, three online overall and four listed.
                    if (mi.Online)
                        online++;
                }
            }
            TreeNode gtmp = FindGroupNode(item.GroupId);
            if (gtmp == null)
            {
                gtmp = new TreeNode();
                // A missing group node is created and placed under the root by AddTempGrp before
                // its name, text and image are set.
                AddTempGrp(gtmp);
            }
            else
            {
                // An existing group node keeps its position, expand state and check state; only
                // its children are replaced.
                gtmp.Nodes.Clear();
            }
            gtmp.Name = "g_" + item.GroupId;
            gtmp.Text = item.GroupName + "(" + incount + "/" + online + "/" + allcount + ")";
            // Tag is stored as a string here while some other paths store a uint; the readers use
            // Convert.ToUInt32 or ToString, which accept both.
            gtmp.Tag = item.GroupId.ToString();
            gtmp.ImageIndex = common.img_static_group;
            gtmp.SelectedImageIndex = common.img_static_group;
            gtmp.Nodes.AddRange(tps.ToArray());
            //member end
        }
       
        /// <summary>
        /// 添加新节点数据
        /// </summary>
        /// <param name="tmpnode"></param>
        /// <param name="item"></param>
        private void AddNewTreeNode(TreeNode tmpnode, GroupEntity item)
        {
            // A fresh node is created and placed under the root first; the value passed in tmpnode
            // is replaced, and the filled node is reached through the tree afterwards.
            tmpnode = new TreeNode();
            AddTempGrp(tmpnode);
            TreeNode itemNode = null;
            int incount = 0, online = 0, allcount = 0;
            tmpnode.Name = "g_" + item.GroupId;
            tmpnode.Tag = item.GroupId.ToString();
            tmpnode.ImageIndex = common.img_static_group;
            tmpnode.SelectedImageIndex = common.img_static_group;
            if (item.MemberIdList != null)
            {
                // Counting and ordering follow the same rules as UpdateTreeNode: in-group members
                // go to the front with icon 5 or 6, the rest are appended with icon 1 or 2.
                incount = item.InGroup.Count;
                allcount = item.MemberIdList.Count;
                foreach (uint memberid in item.MemberIdList)
                {
                    itemNode = new TreeNode();

                    itemNode.ImageIndex = 1;
                    itemNode.Name = "u_" + memberid;
                    itemNode.Tag = memberid.ToString();
                    MemberEntity mi = dataManager.MemberList.Find(x => x.MemberId == memberid);
                    itemNode.Text = mi.MemberName;

                    if (item.InGroup != null && item.InGroup.Contains(mi.MemberId))
                    {
                        if (mi.Audio_enabled)
                        {
                            itemNode.ImageIndex = 5; //在线
                        }
                        else
                        {
                            itemNode.ImageIndex = 6; //在线
                        }
                    }
                    else
                    {
                        if (!mi.Audio_enabled)
                        {
                            itemNode.ImageIndex = 2;
                        }
                    }

                    itemNode.SelectedImageIndex = itemNode.ImageIndex;
                    if (item.InGroup != null && item.InGroup.Contains(mi.MemberId))
                    {
                        tmpnode.Nodes.Insert(0, itemNode);
                    }
                    else
                    {
                        tmpnode.Nodes.Add(itemNode);
                    }
                    if (mi.Online)
                        online++;
                }
            }
            // The label is set last, after every member node is in place.
            tmpnode.Text = item.GroupName + "(" + incount + "/" + online + "/" + allcount + ")";
        }

        /// <summary>
        /// Under the root, group nodes (image 0) come before department nodes (image 7). A new
        /// group goes after the last group and before the first department. With children [g, g, d,
        /// d], it is inserted at index 2.
        /// </summary>
        private void AddTempGrp(TreeNode tn)
        {
            // The root is taken as Nodes[0], so this depends on the tree already holding the
            // department root.
            int cnt = GroupTreeView.Nodes[0].Nodes.Count;
            if (cnt == 0)
            {
                GroupTreeView.Nodes[0].Nodes.Add(tn);
            }
            else if (cnt == 1)
            {
                // With one child, a group child means the new group goes after it and a department
                // child means before it; a child with any other image leaves the new node
                // unattached.
                if (GroupTreeView.Nodes[0].Nodes[0].ImageIndex == common.img_static_group)
                {
                    GroupTreeView.Nodes[0].Nodes.Add(tn);
                }
                else if (GroupTreeView.Nodes[0].Nodes[0].ImageIndex == common.img_department)
                {

                    GroupTreeView.Nodes[0].Nodes.Insert(0, tn);
                }
            }
            else
            {
                // If the last child is already a group, there are no departments after the groups,
                // so appending keeps the order.
                if (GroupTreeView.Nodes[0].Nodes[cnt - 1].ImageIndex == common.img_static_group)
                {
                    GroupTreeView.Nodes[0].Nodes.Add(tn); return;
                }
                // Scans backwards for the boundary where a department follows a group. If no such
                // boundary exists, for example when every child is a department, the group goes
                // first.
                for (int i = cnt - 1; i > 0; i--)
                {
                    if (GroupTreeView.Nodes[0].Nodes[i].ImageIndex == common.img_department && GroupTreeView.Nodes[0].Nodes[i - 1].ImageIndex == common.img_static_group)
                    {
                        // Insert(i) puts the new group just before that department, right after
                        // the last group.
                        GroupTreeView.Nodes[0].Nodes.Insert(i, tn);
                        return;
                    }
                }
                GroupTreeView.Nodes[0].Nodes.Insert(0, tn);
            }
        }

        public delegate void SelectedMembersEvent_Handler(object sender, SelectedMembersEventArgs e);
        private void DataManager_SelectedMembersEvent(object sender, SelectedMembersEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SelectedMembersEvent_Handler(DataManager_SelectedMembersEvent), new object[] { sender, e });
                return;
            }
            // Selection changes are mirrored onto every node of the member, because a member can
            // appear in several groups. Removing a member also clears the parent's check.
            if (e.Remove)//对树形选择框的选中状态进行处理
            {
                foreach (uint uid in e.ChangeSelectedList)
                {
                    // Find with searchAllChildren looks through every department and group, since
                    // one member can have a node in several of them.
                    TreeNode[] trueFindNodes = GroupTreeView.Nodes.Find("u_" + uid, true);
                    if (trueFindNodes.Length > 0)
                    {
                        foreach (TreeNode findNode in trueFindNodes)
                        {
                            findNode.Checked = false;
                            if (findNode.Parent.Checked)
                            {
                                // Setting Checked in code raises AfterCheck with a non-mouse
                                // action, which GroupTreeView_AfterCheck ignores, so these changes
                                // are not reported back to the data manager.
                                findNode.Parent.Checked = false;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (uint uid in e.ChangeSelectedList)
                {
                    TreeNode[] trueFindNodes = GroupTreeView.Nodes.Find("u_" + uid, true);
                    if (trueFindNodes.Length > 0)
                    {
                        foreach (TreeNode findNode in trueFindNodes)
                        {
                            // Adding to the selection checks only the member nodes; their parents
                            // stay unchecked even when every child is checked.
                            findNode.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds "(online/total)" for a department. For example, 3 of 10 members online gives
        /// "(3/10)". It runs off the UI thread, so it reads no node: the completion puts the count
        /// after GetNameFromNodeText of the current text, so the existing count is not repeated.
        /// On any exception this returns null, and the completion then skips the update.
        /// </summary>
        private TreeNode updateCompanyNodeName(int did)
        {
            TreeNode resultNode = new TreeNode();
            try
            {
                int onlinenum = 0;
                List<MemberEntity> lm = dataManager.MemberList.FindAll(x => x.SysGroupId == did);
                foreach (MemberEntity m in lm)
                {
                    if (m.Online)
                        onlinenum++;
                }
                // Tag holds the department id as an int, read back with Convert.ToInt32 in the
                // completion.
                resultNode.Tag = did;
                resultNode.Text = "(" + onlinenum + "/" + lm.Count+ ")";
            }
            catch (Exception ex)
            {
                resultNode = null;
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return resultNode;
        }

        private void updateCompanyNodeNameComplete(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AsyncCallback(updateCompanyNodeNameComplete), new object[] { ar });
                return;
            }
            // The delegate comes back through AsyncState so that EndInvoke is called on the same
            // instance that started the call.
            DepartmentNodeTextHandler dl = (DepartmentNodeTextHandler)(ar.AsyncState);
            if (dl != null)
            {
                TreeNode result = dl.EndInvoke(ar);
                if (result != null)
                {
                    int did = Convert.ToInt32(result.Tag);
                    // The department node is searched across the whole tree when the completion
                    // runs, so a department removed in the meantime is skipped.
                    TreeNode[] departmentNodes = GroupTreeView.Nodes.Find("d_" + did, true);
                    if (departmentNodes.Length > 0)
                    {
                        departmentNodes[0].Text = com.GetNameFromNodeText(departmentNodes[0].Text) + result.Text;
                    }
                }
            }
        }
        /// <summary>
        /// Same count as UpdateNodeText, but inside a try: any failure, such as a gid missing from
        /// GroupList, is logged and returns null, so the completion leaves the label alone.
        /// </summary>
        private TreeNode updateGroupNodeName(uint gid)
        {
            TreeNode resultNode = new TreeNode();
            try
            {
                int ingroup = 0, onlineingroup = 0, allgroup = 0;
                GroupEntity g = dataManager.GroupList.Find(x => x.GroupId == gid);
                if (g.MemberIdList != null)
                {
                    foreach (uint memberid in g.MemberIdList)
                    {
                        MemberEntity me = dataManager.MemberList.Find(x => x.MemberId == memberid);
                        if (me.Online)
                            onlineingroup++;
                    }
                    allgroup = g.MemberIdList.Count;
                }
                if (g.InGroup != null)
                {
                    ingroup = g.InGroup.Count;
                }
                // Tag is the gid as a string here; Convert.ToUInt32 in the completion parses it.
                resultNode.Tag = gid.ToString();
                resultNode.Text = g.GroupName + "(" + ingroup + "/" + onlineingroup + "/" + allgroup + ")";
            }
            catch (Exception ex)
            {
                resultNode = null;
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return resultNode;
        }

        private void updateGroupNodeNameComplete(IAsyncResult ar)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AsyncCallback(updateGroupNodeNameComplete), new object[] { ar });
                return;
            }
            // As in EditTreeNodeComplete, the delegate returns through AsyncState and the group
            // node is looked up again before its text is set.
            GroupNodeTextHandler dg = (GroupNodeTextHandler)(ar.AsyncState);
            if (dg != null)
            {
                TreeNode result = dg.EndInvoke(ar);
                if (result != null)
                {
                    uint gid = Convert.ToUInt32(result.Tag);
                    TreeNode findnode = FindGroupNode(gid);
                    if (findnode != null)
                    {
                        findnode.Text = result.Text;
                    }
                }
            }
        }

      
        /// <summary>
        /// 接受成员离开或进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private delegate void RecvMemberChangeHandler(object sender, MemberChangeEventArgs e);
        /// <summary>
        /// Member events either remove member nodes everywhere or refresh their icons. After that,
        /// the department and group labels touched by those members are recounted in the
        /// background.
        /// </summary>
        private void DataManager_MemberChangeEvent(object sender, MemberChangeEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RecvMemberChangeHandler(DataManager_MemberChangeEvent), new object[] { sender, e });
                return;
            }
            List<MemberEntity> list = e.ChangeMemberList;
            // When Remove is set, every node of each listed member is removed wherever it appears,
            // and no label is recounted in this branch.
            if (e.Remove)
            {
                List<string> nodelist = new List<string>();
                foreach (MemberEntity item in list)
                {
                    foreach (TreeNode node in GroupTreeView.Nodes.Find("u_" + item.MemberId, true))
                        node.Remove();
                }
            }
            else
            {
                // sgroups collects parent group ids and comp collects department ids, each without
                // duplicates, so each label is recounted at most once per event.
                List<uint> sgroups = new List<uint>();
                List<int> comp = new List<int>();
                foreach (MemberEntity m in list)
                {
                    //更新组（成员）节点名称
                    TreeNode[] memberNodes = GroupTreeView.Nodes.Find("u_" + m.MemberId.ToString(), true);
                    // A member can have several nodes, one under each group or department that
                    // lists it; all of them get the new icon.
                    foreach (TreeNode item in memberNodes)
                    {
                        uint gid = 0;
                        // The parent Tag is parsed as a group id. Parents whose Tag does not parse
                        // are skipped, and each gid is queued only once.
                        if (uint.TryParse(item.Parent.Tag.ToString(), out gid) && !sgroups.Contains(gid))
                        {
                            sgroups.Add(gid);
                        }

                        // Members keep an in-group icon (5 or 6) only if they are online and
                        // already showed one. Otherwise they fall back to the not-in-group icons 1
                        // or 2. Audio on selects 1 or 5, and audio off selects 2 or 6.
                        if (m.Audio_enabled)
                        {
                            if (m.Online && (item.ImageIndex == 5 || item.ImageIndex == 6))
                            {
                                item.ImageIndex = 5;
                            }
                            else
                            {
                                item.ImageIndex = 1;
                            }
                        }
                        else
                        {
                            if (m.Online && (item.ImageIndex == 5 || item.ImageIndex == 6))
                            {
                                item.ImageIndex = 6;
                            }
                            else
                            {
                                item.ImageIndex = 2;
                            }
                        }
                        item.SelectedImageIndex = item.ImageIndex;
                    }
                    // Each department is recounted once, however many of its members changed.
                    if (!comp.Contains(m.SysGroupId))
                    {
                        comp.Add(m.SysGroupId);
                    }
                }
                // One BeginInvoke per department; the completions run back on the UI thread in
                // whatever order the pool finishes them.
                foreach (int item in comp)
                {
                    DepartmentNodeTextHandler dl = new DepartmentNodeTextHandler(updateCompanyNodeName);
                    AsyncCallback callback = new AsyncCallback(updateCompanyNodeNameComplete);
                    dl.BeginInvoke(item, callback, dl);
                }
                foreach (uint item in sgroups)
                {
                    GroupNodeTextHandler dg = new GroupNodeTextHandler(updateGroupNodeName);
                    dg.BeginInvoke(item, new AsyncCallback(updateGroupNodeNameComplete), dg);
                }
            }
        }

        /// <summary>
        /// 获取节点插入位置
        /// </summary>
        private int GetInsertIndex(TreeNode tnparent)
        {
            // Returns the index of the first child with icon 1 or 2, the not-in-group icons, which
            // is the slot right after the in-group members. For children with icons [5, 6, 1, 2]
            // it returns 2; with no such child it returns 0.
            int insertIndex = 0;
            foreach (TreeNode tnchild in tnparent.Nodes)
            {
                if (tnchild.ImageIndex == 1 || tnchild.ImageIndex == 2)
                {
                    insertIndex = tnchild.Index;
                    break;
                }
            }
            return insertIndex;
        }

        private delegate void RecvGroupChangeHandler(object sender, QueryMembersEventArgs e);
        private void GroupManager_GroupChangeEvent(object sender, QueryMembersEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RecvGroupChangeHandler(GroupManager_GroupChangeEvent), new object[] { sender, e });
                return;
            }
            List<GroupEntity> list = e.ChangeGroupList;
            #region 删除组成员
            if (e.Remove)
            {
                List<string> nodelist = new List<string>();
                foreach (GroupEntity item in list)
                {
                    // Group nodes are named "g_"+id, so these names pick out the nodes that
                    // common.removeTvItems takes out below the root.
                    nodelist.Add("g_" + item.GroupId);
                }
                com.removeTvItems(GroupTreeView.Nodes[0], nodelist);
            }
            #endregion
            #region 加载组成员
            else
            {
                foreach (GroupEntity item in list)
                {
                    // UpdateTreeNode rebuilds each group's member list and label, creating the
                    // group node if it is missing.
                    UpdateTreeNode(item);
                }
            }
            #endregion
        }
        private delegate void EditGroupNameEventHandler(object sender, EditGroupNameEventArgs e);
        private void GroupManager_EditGroupNameEvent(object sender, EditGroupNameEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EditGroupNameEventHandler(GroupManager_EditGroupNameEvent), new object[] { sender, e });
                return;
            }
            // A failed rename leaves the tree unchanged.
            if (e.Success)
            {
                TreeNode thisNode = FindGroupNode(e.GroupId);
                if (thisNode != null)
                {
                    // The label becomes the bare name without a count suffix until the next
                    // recount writes "Name(in/online/total)" again.
                    thisNode.Text = e.GroupName;
                }
            }
        }
        private delegate void RecvGroupDataHandler(object sender, GetGroupEventArgs e);
        private void GroupManager_GetGroupEvent(object sender, GetGroupEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RecvGroupDataHandler(GroupManager_GetGroupEvent), new object[] { sender, e });
                return;
            }
            try
            {
                int count = e.GroupList.Count();
                List<uint> sendQueryGroups = new List<uint>();
                if (this.GroupTreeView.Nodes != null)
                {
                    // Groups are inserted right after the last non-department child of the root.
                    List<TreeNode> tps = com.getGroupItems(e.GroupList);
                    int i = 0;
                    // The loop does not stop at the first department: i ends one past the last
                    // non-department child. For children [g, g, d, d] i is 2; for [d, d] it is 0.
                    foreach (TreeNode tn in GroupTreeView.Nodes[0].Nodes)
                    {
                        if (tn.ImageIndex != common.img_department)
                        {
                            i = tn.Index + 1;
                        }
                    }
                    foreach (TreeNode item in tps)
                    {
                        // Each group is inserted at the same index i, so later groups push earlier
                        // ones down and tps ends up reversed: [x, y] gives y above x.
                        GroupTreeView.Nodes[0].Nodes.Insert(i, item);
                        sendQueryGroups.Add(Convert.ToUInt32(item.Tag));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are shown to the user in a message box rather than logged.
                MessageBox.Show(ex.Message);
            }
        }
        //获取组列表
        public void getGroups()
        {
            // Only sends the request; this method does not touch the tree.
            _GroupManager.GetGroup();
        }
        //获取调度组
        public void getSysGroup()
        {
            // Same request as the refresh menu item; the tree itself is changed by the event
            // handlers above, not here.
            _GroupManager.GetDepartment();
        }
        /// <summary>
        /// 用户退出，清除群组的checked 未走图片更新，组全部更新一次
        /// </summary>
        public void ClearChecked()
        {
            // Unlike ChangeChildrenNodesCheckInfo, this clears every descendant including
            // department nodes, and because the changes are made in code, AfterCheck does not
            // report them.
            foreach (TreeNode rtn in GroupTreeView.Nodes)
            {
                rtn.Checked = false;
                ChangeChildrenNodesCheckInfoFalse(rtn);
            }
        }

        /// <summary>
        /// 按名称查找树中的节点
        /// </summary>
        /// <param name="nodename"></param>
        /// <returns></returns>
        private TreeNode FindGroupNode(uint nodename)
        {
            TreeNode retnode = null;
            // Searches every level below the root node but not the root itself, and returns the
            // first match or null.
            TreeNode[] nodes = GroupTreeView.Nodes[0].Nodes.Find("g_" + nodename, true);
            if (nodes != null && nodes.Length > 0)
            {
                retnode = nodes[0];
            }
            return retnode;
        }
        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // NodeMouseClick also fires for clicks on the check box or the expand glyph;
                // testing the label bounds limits the query to clicks on the text.
                Boolean ret = e.Node.Bounds.Contains(e.X, e.Y);
                if (ret && e.Button == MouseButtons.Left && e.Node.ImageIndex == common.img_static_group)//如果是组
                {
                    TreeViewEventArgs args = new TreeViewEventArgs(e.Node);
                    if (OnQueryGroupMembers != null)
                    {
                        OnQueryGroupMembers(this, args);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// 改变按钮选中状态
        /// </summary>
        /// <param name="tn"></param>
        private void ChangeChildrenNodesCheckInfo(TreeNode tn)
        {
            // Copies the parent's check state down to everything except department nodes (image
            // 7). Each member other than the operator is also collected into list as a MsgUser
            // with its current icon.
            if (tn == null || tn.Nodes.Count == 0)
                return;
            foreach (TreeNode rtn in tn.Nodes)//树形结构中的每个树枝
            {
                // Skipping department nodes also skips everything inside them, so a nested
                // department's members keep their check state here, although SelectCheckNode still
                // collects their ids.
                if (rtn.ImageIndex != common.img_department)//如果不是部门节点
                {
                    rtn.Checked = tn.Checked;
                    if (rtn.ImageIndex != common.img_static_group)//如果不是组
                    {
                        if (rtn.Name.ToString() != "u_" + dataManager.UserInfo.UserId)//如果不是自己
                        {
                            MsgUser mu = new MsgUser();
                            // Member node names are read as "u_" plus a number; any other name
                            // makes UInt32.Parse throw, which the AfterCheck handler catches and
                            // logs.
                            mu.uid = UInt32.Parse(rtn.Name.ToString().Replace("u_", ""));
                            mu.name = rtn.Text;
                            // The state image is taken from SetedImageList at the node's current
                            // ImageIndex.
                            mu.StateImage = SetedImageList.Images[rtn.ImageIndex];
                            list.Add(mu);
                        }
                    }
                    if (rtn.Nodes != null && rtn.Nodes.Count > 0)
                    {
                        ChangeChildrenNodesCheckInfo(rtn);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the check state to every descendant, departments included.
        /// </summary>
        private void ChangeChildrenNodesCheckInfoFalse(TreeNode tn)
        {
            if (tn == null || tn.Nodes.Count == 0)
                return;
            foreach (TreeNode rtn in tn.Nodes)//树形结构中的每个树枝
            {
                // These Checked changes are made in code, so AfterCheck ignores them and no
                // selection is reported.
                rtn.Checked = tn.Checked;
                if (rtn.Nodes != null && rtn.Nodes.Count > 0)
                {
                    ChangeChildrenNodesCheckInfoFalse(rtn);
                }
            }
        }
        #endregion

        #region 菜单相关
        private void 刷新组列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same request as getSysGroup.
            _GroupManager.GetDepartment();
        }

        /// <summary>
        /// Double-clicking a group enters it. Its members are queried only when the group belongs
        /// to another department than the operator's. Double-clicking a member opens their details.
        /// </summary>
        private void GroupTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            DataManager.UserManager userManager = null;
            GroupEntity item;
            try
            {
                // As in the single-click handler, only double-clicks on the label act.
                Boolean ret = e.Node.Bounds.Contains(e.X, e.Y);
                if (ret && e.Node != null)
                {
                    if (e.Node.ImageIndex == common.img_static_group)
                    {
                        // Group node Tags hold the gid as a string or a uint; Convert.ToUInt32
                        // accepts either.
                        uint gid = Convert.ToUInt32(e.Node.Tag);
                        // A new UserManager is made for this one request and dropped right after.
                        userManager = new DataManager.UserManager();
                        userManager.EnterGroup(gid);
                        userManager = null;
                        item = dataManager.GroupList.Find(x => x.GroupId == gid);

                        #region 查询组成员操作
                        if (item != null && item.SysGroupId != dataManager.UserInfo.SysGroupId)
                        {
                            _GroupManager.QueryMembers(new List<uint> { gid });
                        }
                        #endregion
                    }
                    else if (e.Node.ImageIndex != common.img_department)
                    {
                        uint uid = 0;
                        // This uses SelectedNode rather than e.Node. The selection is the same
                        // node here because the click has already selected it.
                        if (UInt32.TryParse(this.GroupTreeView.SelectedNode.Name.Replace("u_", ""), out uid))
                        {
                            common.MemberInfoShow(uid);
                        }
                        //打开好友资料用
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        private void 进入组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GroupEntity item;
            // MouseDown hides this item when the right-click lands on empty space and selects the
            // clicked node otherwise, so SelectedNode is the right-clicked group.
            if (GroupTreeView.SelectedNode != null)
            {
                TreeViewEventArgs args = new TreeViewEventArgs(GroupTreeView.SelectedNode);
                uint gid = Convert.ToUInt32(GroupTreeView.SelectedNode.Tag);
                if (OnEnterGroup != null)
                {
                    // The host is told before the enter request is sent.
                    OnEnterGroup(this, args);
                }
                #region 判断重复进入问题
                DataManager.UserManager userManager = new DataManager.UserManager();
                userManager.EnterGroup(gid);
                userManager = null;
                #endregion

                #region 进入组操作
                item = dataManager.GroupList.Find(x => x.GroupId == gid);
                if (item != null && item.SysGroupId != dataManager.UserInfo.SysGroupId)
                {
                    _GroupManager.QueryMembers(new List<uint> { gid });
                }
                #endregion
            }
            else
            {
                MessageBox.Show("请选择组进入！");
            }
        }
        /// <summary>
        /// 查看组成员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 查看组成员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GroupTreeView.SelectedNode != null)
            {
                TreeViewEventArgs args = new TreeViewEventArgs(GroupTreeView.SelectedNode);
                // The host handles the query; this control only hands it the selected node.
                if (OnQueryGroupMembers != null)
                {
                    OnQueryGroupMembers(this, args);
                }
            }
            else
            {
                MessageBox.Show("请选择组查看！");
            }
        }
        /// <summary>
        /// 添加组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 添加组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateGroupUI();
        }

        public void CreateGroupUI()
        {
            // The text "添加" puts button1_Click in create mode.
            button1.Text = "添加";
            addGroupPanel.Enabled = true;
            // Showing the panel raises VisibleChanged, which asks the host to disable its keys.
            addGroupPanel.Visible = true;
            GroupTreeView.Enabled = false;
        }
        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GroupTreeView.SelectedNode != null)
            {
                // The delete request is sent only after the user confirms.
                DialogResult result = MessageBox.Show("确定删除组吗？", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    // The selected node's Tag is taken as the group id.
                    uint GroupId = Convert.ToUInt32(GroupTreeView.SelectedNode.Tag);
                    _GroupManager.DeleteGroup(GroupId);
                }
            }
            else
            {
                MessageBox.Show("请选择组进行删除！");
            }
        }
        /// <summary>
        /// 修改组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GroupTreeView.SelectedNode != null)
            {
                // The box is prefilled with the node's full text, count suffix included, for
                // example "Name(2/5/8)".
                groupNameTextBox.Text = GroupTreeView.SelectedNode.Text;
                // Any text other than "添加" puts button1_Click in rename mode.
                button1.Text = "修改";
                addGroupPanel.Enabled = true;
                addGroupPanel.Visible = true;
                GroupTreeView.Enabled = false;
            }
            else
            {
                MessageBox.Show("请选择组进行删除！");
            }
        }
        /// <summary>
        /// 添加组成员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 添加组成员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The member ids come from common.dropItemsUid, filled by the list being dragged. Both
            // the pending gid and the ids are cleared at the end whatever the outcome, so a drop
            // is never acted on twice.
            uint[] uids = common.dropItemsUid;
            if (uids != null && uids.Length > 0)
            {
                if (dropSelectGid > 0)
                {
                    // The drop target is looked up again by gid and handed to the host before the
                    // request goes out.
                    TreeNode tnNode = FindGroupNode(dropSelectGid);
                    TreeViewEventArgs args = new TreeViewEventArgs(tnNode);
                    onDownListViewEvent(this, args);
                    _ActionManager = DataManager.ActionManager.GetInstance();

                    // EmpowerMembership receives the gid and all dropped ids in one request.
                    _ActionManager.EmpowerMembership(dropSelectGid, uids);
                    _ActionManager = null;
                }
                else
                {
                    MessageBox.Show("请选择群组！");
                }
            }
            else
            {
                MessageBox.Show("请选择成员！");
            }
            dropSelectGid = 0;
            common.dropItemsUid = null;
        }
        /// <summary>
        /// 调度到组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 调度到组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uint[] uids = common.dropItemsUid;
            if (uids != null && uids.Length > 0)
            {
                if (dropSelectGid > 0)
                {
                    _ActionManager = DataManager.ActionManager.GetInstance();
                    // Dispatch receives the gid and all dropped ids in one request.
                    _ActionManager.Dispatch(dropSelectGid, uids);
                    _ActionManager = null;
                }
                else
                {
                    MessageBox.Show("请选择群组！");
                }
            }
            else
            {
                MessageBox.Show("请选择成员！");
            }
            // The pending drop is always cleared, matching the add-member action.
            dropSelectGid = 0;
            common.dropItemsUid = null;
        }
        /// <summary>
        /// The button text doubles as the panel mode. "添加" creates a group, and any other text
        /// renames the selected group. The cancel handler then closes the panel either way.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(groupNameTextBox.Text))
            {
                MessageBox.Show("组名为空，添加失败！");
                groupNameTextBox.Focus();
            }
            else
            {
                if (button1.Text == "添加")
                {
                    // CreateGroup receives the text as typed; the tree is not changed here.
                    _GroupManager.CreateGroup(groupNameTextBox.Text);
                }
                else
                {
                    // In edit mode the selected node's Tag is taken as the gid. The tree is
                    // disabled while the panel is open, so the selection cannot change.
                    uint gid = Convert.ToUInt32(GroupTreeView.SelectedNode.Tag);
                    _GroupManager.EditGroupName(groupNameTextBox.Text, gid);
                }
            }
            button2_Click(null, null);
        }
        private void button2_Click(object sender, EventArgs e)
        {

            groupNameTextBox.Text = "";
            // Hiding the panel raises VisibleChanged, which raises OnKeyEnable so the host's keys
            // work again.
            addGroupPanel.Visible = false;
            addGroupPanel.Enabled = false;
            GroupTreeView.Enabled = true;
        }
        private void MembersCMSItemForCall_Click(object sender, EventArgs e)
        {
            // Acts on the selected node when it is not a group; MouseDown attaches this menu only
            // for member nodes.
            if (GroupTreeView.SelectedNode != null && GroupTreeView.SelectedNode.ImageIndex != common.img_static_group)
            {
                // A new call is refused while a temporary call is active.
                if (dataManager.isTempCall)
                { MessageBox.Show("请离开当前呼叫后进行临时呼叫!"); return; }
                // common.isOneCallApply is cleared before each call placed from this menu.
                common.isOneCallApply = false;
                
                uint[] uids = new uint[1];
                // The member id is taken from the node name by dropping the "u_" prefix.
                uids[0] = Convert.ToUInt32(GroupTreeView.SelectedNode.Name.Replace("u_", ""));
                if (uids != null )
                {
                    _ActionManager = DataManager.ActionManager.GetInstance();
                    // Call receives a one-element array holding the selected member.
                    _ActionManager.Call(uids);
                    _ActionManager = null;
                }
                else
                {
                    MessageBox.Show("请选择成员!");
                }
            }
        }

        private void MembersCMSItemForOpen_Click(object sender, EventArgs e)
        {
            if (GroupTreeView.SelectedNode != null && GroupTreeView.SelectedNode.ImageIndex != common.img_static_group)
            {

                // The member id is taken from the node name by dropping "u_", as in the call
                // handler.
                uint[] uids = new uint[1];
                uids[0] = Convert.ToUInt32(GroupTreeView.SelectedNode.Name.Replace("u_", ""));
                if (uids != null)
                {
                    // The operator must confirm before a member's audio is switched remotely.
                    // ConfigureUser takes true to switch it on and false to switch it off.
                    DialogResult result = MessageBox.Show("确定开启选择成员的语音吗？", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        _ActionManager = DataManager.ActionManager.GetInstance();
                        _ActionManager.ConfigureUser(uids, true);
                        _ActionManager = null;
                    }
                }
                else
                {
                    MessageBox.Show("请选择成员!");
                }
            }
        }

        private void MembersCMSItemForClose_Click(object sender, EventArgs e)
        {
            if (GroupTreeView.SelectedNode != null && GroupTreeView.SelectedNode.ImageIndex != common.img_static_group)
            {

                uint[] uids = new uint[1];
                uids[0] = Convert.ToUInt32(GroupTreeView.SelectedNode.Name.Replace("u_", ""));
                if (uids != null)
                {
                    DialogResult result = MessageBox.Show("确定关闭选择成员的语音吗？", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        _ActionManager = DataManager.ActionManager.GetInstance();
                        _ActionManager.ConfigureUser(uids, false);
                        _ActionManager = null;
                    }
                }
                else
                {
                    MessageBox.Show("请选择成员!");
                }
            }
        }

        private void 用户资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Here the id is read from the node's Tag rather than its Name; member nodes built in
            // this class carry the id in both.
            uint curr_id=Convert.ToUInt32(this.GroupTreeView.SelectedNode.Tag.ToString());
            common.MemberInfoShow(curr_id);
            
        }
        #endregion

        #region treeView拖拽
        /// <summary>
        /// Only ListView items dropped onto a group node are accepted. The target gid is stored and
        /// the action menu is shown. Dropping anywhere else clears the pending drop.
        /// </summary>
        private void GroupTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // GetData returns null when the drag carries no ListViewItem, and then nothing
            // happens.
            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (item != null)
            {
                // e.X and e.Y are screen coordinates, so they are converted to tree client
                // coordinates before the hit test.
                Point nodepoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode selectnode = GroupTreeView.GetNodeAt(nodepoint);
                if (selectnode != null && selectnode.ImageIndex == common.img_static_group)//用户拖动到指定组上面
                {
                    dropSelectGid = Convert.ToUInt32(selectnode.Tag);
                    // The menu actions read dropSelectGid later, once the user picks one of them.
                    MembersToGroupCMS.Show(this, nodepoint);
                }
                else
                {
                    dropSelectGid = 0;
                    common.dropItemsUid = null;
                }
            }
        }

        /// <summary>
        /// The move effect is shown only for ListView items, so other drag data is refused.
        /// </summary>
        private void GroupTreeView_DragEnter(object sender, DragEventArgs e)
        {
            //使用ListView的Drag方法启动拖放
            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (item != null)
            {
                // Without an effect set here the tree does not accept the drop and DragDrop is not
                // raised.
                e.Effect = DragDropEffects.Move;
            }
        }
        #endregion

        #region 发送事件
        /// <summary>
        /// While the name panel is visible, the host is asked to disable its keys so that typing
        /// goes to the text box.
        /// </summary>
        private void addGroupPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (addGroupPanel.Visible)
            {
                if (OnKeyUnable != null)
                {
                    // Both key events are raised with null sender and arguments.
                    OnKeyUnable(null, null);
                }
            }
            else
            {
                if (OnKeyEnable != null)
                {
                    OnKeyEnable(null, null);
                }
            }
        }
        #endregion
        #region UI相关

        private void UcGroup_Load(object sender, EventArgs e)
        {
            // The tree switches from the designer's green list to SetedImageList here, so the host
            // sets that property before the control loads.
            GroupTreeView.ImageList = SetedImageList;
        }
         /// <summary>
        /// 选中后图表颜色变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //选择某个组之后，改变图标颜色
            GroupTreeView.SelectedImageIndex = e.Node.ImageIndex;
        }

        /// <summary>
        /// Right-click picks the menu from the node type: GroupCMS for groups, no menu for
        /// departments, and MembersCMS for members. Clicking empty space shows GroupCMS with the
        /// group-specific items hidden.
        /// </summary>
        private void GroupTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // The click count is recorded here so that the expand and collapse handlers can tell
            // when a double-click is in progress.
            m_MouseClicks = e.Clicks;
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    Point p = new Point(e.X, e.Y);
                    // GetNodeAt finds the node on the clicked row, even beside its label; the
                    // bounds test below tells the two apart.
                    TreeNode tn = GroupTreeView.GetNodeAt(p);
                    if (tn != null)
                    {
                        bool ret = tn.Bounds.Contains(e.X, e.Y);
                        if (ret)
                        {
                            // Selecting the node here lets the menu handlers work on SelectedNode.
                            GroupTreeView.SelectedNode = tn;
                            // These items may have been hidden by an earlier click on empty space,
                            // so they are shown again; the delete and edit items stay as they are.
                            CMSItemForQuery.Visible = true;
                            CMSItemForEnter.Visible = true;
                            toolStripSeparator1.Visible = true;
                           
                            if (tn.ImageIndex == common.img_static_group)//组级右键菜单
                            {
                                GroupTreeView.ContextMenuStrip = GroupCMS;
                            }
                            else if (tn.ImageIndex == common.img_department)
                            {
                                GroupTreeView.ContextMenuStrip = null;
                            }
                            else//成员级右键菜单
                            {
                                GroupTreeView.ContextMenuStrip = MembersCMS;
                                // The operator's own node shows the member menu disabled.
                                if (tn.Name == "u_" + dataManager.UserInfo.UserId)
                                {
                                    // MembersCMS is shared, so it is disabled for the operator's
                                    // own node and enabled again below for the next member.
                                    GroupTreeView.ContextMenuStrip.Enabled = false;
                                }
                                else
                                {
                                    uint uid = Convert.ToUInt32(tn.Name.Replace("u_", ""));
                                    // The member is looked up by the id in the node name;
                                    // common.allsysGroups, filled while the tree is built, decides
                                    // whether the member belongs to a loaded department.
                                    var member = dataManager.MemberList.Find(x => x.MemberId == uid);
                                    // Members outside the loaded departments get no menu. Call is
                                    // offered only for online members.
                                    if (common.allsysGroups.Contains((uint)member.SysGroupId))
                                    {
                                        GroupTreeView.ContextMenuStrip.Enabled = true;
                                        if (member.Online)
                                        {
                                            MembersCMSItemForCall.Visible = true;
                                        }
                                        else
                                        {
                                            MembersCMSItemForCall.Visible = false;
                                        }
                                        if (onMouseRight != null)
                                        {
                                            onMouseRight(this, null);
                                        }
                                    }
                                    else
                                    {
                                        GroupTreeView.ContextMenuStrip = null;
                                    }
                                }

                            }
                            // Returning here keeps the empty-space setup below from running.
                            return;
                        }
                    }
                    // Clearing the selection means no menu handler acts on a node left selected by
                    // an earlier click.
                    GroupTreeView.SelectedNode = null;
                    GroupTreeView.Refresh();
                    GroupTreeView.ContextMenuStrip = GroupCMS;
                    CMSItemForQuery.Visible = false;
                    CMSItemForEnter.Visible = false;
                    CMSItemForDel.Visible = false;
                    CMSItemForEdit.Visible = false;
                    toolStripSeparator1.Visible = false;

                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// 是否进行折叠的操作 防止双击进去时减少一层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {

            // A double-click enters a group or opens member details, so the expand or collapse it
            // would also trigger is cancelled.
            if (m_MouseClicks > 1)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
        /// <summary>
        /// 是否进行展开的操作 防止双击进去时减少一层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (m_MouseClicks > 1)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Only mouse-driven checks are handled. The code below sets Checked on child and parent
        /// nodes itself, which raises AfterCheck again with a non-mouse action, so this test stops
        /// that cascade from reporting selections twice or recursing.
        /// </summary>
        private void GroupTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)//鼠标触发
            {
                //父节点下所有子节点选择
                try
                {
                    // Checking a group (image 0) or department (image 7) node selects every member
                    // beneath it. ChangeChildrenNodesCheckInfo copies the check state down the
                    // tree, and SelectCheckNode collects the member ids to report.
                    if (e.Node.ImageIndex == common.img_static_group || e.Node.ImageIndex == common.img_department)//组或部门节点
                    {
                        list = new List<MsgUser>();
                        ChangeChildrenNodesCheckInfo(e.Node);
                        // If nothing was collected, for example when the node holds only the
                        // operator or only nested departments, no selection change is reported.
                        if (list.Count > 0)
                        {
                            MsgUserListEventArgs args = new MsgUserListEventArgs();
                            args.UserList = list;
                            if (e.Node.Checked)
                            {   
                                // SelectCheckNode, unlike ChangeChildrenNodesCheckInfo, does not
                                // skip the operator's node or nested departments, so the reported
                                // ids can include both.
                                SelectCheckNode(e.Node);
                                DataManager.dataManager manager=new DataManager.dataManager();
                                // SelectedMembersChange takes false to add the ids to the
                                // selection and true to remove them. This matches the Remove flag
                                // handled in DataManager_SelectedMembersEvent.
                                manager.SelectedMembersChange(false, selectuIds);
                                // selectuIds is shared with SelectCheckNode and would keep
                                // growing, so it is replaced after every report.
                                selectuIds=new List<uint>();
                            }
                            else
                            {   
                                SelectCheckNode(e.Node);
                                DataManager.dataManager manager=new DataManager.dataManager();
                                manager.SelectedMembersChange(true, selectuIds);
                                selectuIds=new List<uint>();
                            }
                        }
                    }
                    else
                    {
                        // The operator's own node is never reported as a selection.
                        if (e.Node.Name == "u_" + dataManager.UserInfo.UserId)//自己
                        {
                            return;
                        }
                        MsgUser ms = new MsgUser();
                        // Parsing throws for a node not named "u_" plus a number; the catch below
                        // logs it.
                        ms.uid = UInt32.Parse(e.Node.Name.Replace("u_", ""));
                        ms.name = e.Node.Text;
                        ms.StateImage = SetedImageList.Images[e.Node.ImageIndex];
                        if (e.Node.Checked)
                        {
                            selectuIds.Add(SelectCheckMenberNode(e.Node));
                            dataManager manager=new dataManager();
                            manager.SelectedMembersChange(false, selectuIds);
                            selectuIds=new List<uint>();
                        }
                        else
                        {
                            selectuIds.Add(SelectCheckMenberNode(e.Node));
                            dataManager manager=new dataManager();
                            manager.SelectedMembersChange(true, selectuIds);
                            selectuIds = new List<uint>();

                            // Once one member is unchecked, the group is no longer fully selected,
                            // so its parent box is cleared as well.
                            if (e.Node.Parent != null)
                            {
                                // Setting the parent in code raises AfterCheck again with a
                                // non-mouse action, which this handler ignores.
                                e.Node.Parent.Checked = false;
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// Recurses through group and department nodes and adds every other node's id to
        /// selectuIds. It assumes those nodes are named "u_" followed by the member id.
        /// </summary>
        private List<uint> SelectCheckNode(TreeNode Tn)
        {
            foreach (TreeNode tn in Tn.Nodes)
            {
                if (tn.ImageIndex == common.img_static_group||tn.ImageIndex==common.img_department)
                {
                    SelectCheckNode(tn);
                }
                else
                {
                    // Any node other than a group or department is taken as a member, including
                    // the operator's own node.
                    selectuIds.Add(Convert.ToUInt32(tn.Name.Replace("u_", "")));
                }
            }
            // The shared selectuIds is both filled and returned; the callers read the field.
            return selectuIds;
        }
        private uint SelectCheckMenberNode(TreeNode Tn)
        {
            // Strips the "u_" prefix and parses the rest; for a node named "u_42" it returns 42.
            return Convert.ToUInt32(Tn.Name.Replace("u_", ""));
        }
        #endregion
        /// <summary>
        /// Both image lists use the same index layout, 0 to 7, so switching the colour does not
        /// change what any ImageIndex used in this class means.
        /// </summary>
        public void SetColorStyle(common.ColorStyle color)
        {
            // Any other style leaves both image lists unchanged.
            if (color == common.ColorStyle.Green)
            {
                // SetedImageList and the tree's list are switched together so the state images put
                // into MsgUser match the icons on screen.
                this.SetedImageList = this.GroupImageList_Green;
                this.GroupTreeView.ImageList = this.GroupImageList_Green;
            }
            else if (color == common.ColorStyle.Blue)
            {
                this.SetedImageList = this.GroupImageList_Blue;
                this.GroupTreeView.ImageList = this.GroupImageList_Blue;
            }
        }

        #region 资源释放
        /// <summary>
        /// Unsubscribing with new delegate instances works because delegates compare equal by
        /// target and method. This must be called before the control is discarded, because the
        /// singleton managers would otherwise keep it alive.
        /// </summary>
        internal void dispose()
        {
            _GroupManager.MemberChangeEvent -= new EventHandler<MemberChangeEventArgs>(DataManager_MemberChangeEvent);
            dataManager.SelectedMembersEvent -= new EventHandler<SelectedMembersEventArgs>(DataManager_SelectedMembersEvent);
            _GroupManager.EditGroupNameEvent -= new EventHandler<EditGroupNameEventArgs>(GroupManager_EditGroupNameEvent);
            _GroupManager.GetGroupEvent -= new EventHandler<GetGroupEventArgs>(GroupManager_GetGroupEvent);
            _GroupManager.QueryMembersEvent -= new EventHandler<QueryMembersEventArgs>(GroupManager_GroupChangeEvent);
            _GroupManager.PushGroupMembersEvent -= new EventHandler<PushGroupMembersEventArgs>(GroupManager_PushGroupMembersEvent);
            _GroupManager.GetDepartmentEvent -= new EventHandler<EventArgs>(_GroupManager_GetDepartmentEvent);
            _GroupManager.GetDepartmentMembersEvent -= new EventHandler<EventArgs>(_GroupManager_GetDepartmentMembersEvent);

        }
        protected override void Dispose(bool disposing)
        {
            // components holds the image lists and context menus created with it in
            // InitializeComponent, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Delegates for the thread-pool text refresh: GroupNodeTextHandler builds a group label by
        /// gid, and DepartmentNodeTextHandler builds a department count by did.
        /// </summary>
        private delegate TreeNode GroupNodeTextHandler(uint gid);
        private delegate TreeNode DepartmentNodeTextHandler(int did);

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for the designer components; Dispose(bool) disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Green list, assigned to the tree by the designer and chosen again by
        /// SetColorStyle(Green).
        /// </summary>
        private System.Windows.Forms.ImageList GroupImageList_Green;
        private System.Windows.Forms.ContextMenuStrip GroupCMS;
        private System.Windows.Forms.ToolStripMenuItem 刷新组列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CMSItemForQuery;
        private System.Windows.Forms.ToolStripMenuItem CMSItemForEnter;
        private System.Windows.Forms.ToolStripMenuItem CMSItemForAdd;
        private System.Windows.Forms.ToolStripMenuItem CMSItemForDel;
        private System.Windows.Forms.ToolStripMenuItem CMSItemForEdit;
        private System.Windows.Forms.ContextMenuStrip MembersToGroupCMS;
        private System.Windows.Forms.ToolStripMenuItem 添加组成员ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调度到组ToolStripMenuItem;
        private System.Windows.Forms.Label 组名;
        private System.Windows.Forms.TextBox groupNameTextBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel addGroupPanel;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// The single tree holding departments, groups and members; drag-drop, check boxes and
        /// every mouse handler above are wired to it in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TreeView GroupTreeView;
        private System.Windows.Forms.ContextMenuStrip MembersCMS;
        private System.Windows.Forms.ToolStripMenuItem MembersCMSItemForCall;
        private System.Windows.Forms.ToolStripMenuItem MembersCMSItemForOpen;
        private System.Windows.Forms.ToolStripMenuItem MembersCMSItemForClose;
        private System.Windows.Forms.ToolStripMenuItem 用户资料ToolStripMenuItem;
        /// <summary>
        /// Blue list, chosen by SetColorStyle(Blue).
        /// </summary>
        private System.Windows.Forms.ImageList GroupImageList_Blue;

        /// <summary>
        /// Designer layout: it creates the tree with a nested placeholder node that init replaces,
        /// hides the add, delete and edit group items and the 添加组成员 drop item, and wires every
        /// tree, menu, button and panel handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcGroup));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("正在加载中……");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("正在加载中……", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.GroupImageList_Green = new System.Windows.Forms.ImageList(this.components);
            this.GroupTreeView = new System.Windows.Forms.TreeView();
            this.GroupCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CMSItemForQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSItemForEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CMSItemForAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSItemForDel = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSItemForEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.刷新组列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MembersToGroupCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加组成员ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调度到组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.组名 = new System.Windows.Forms.Label();
            this.groupNameTextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.addGroupPanel = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.MembersCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MembersCMSItemForCall = new System.Windows.Forms.ToolStripMenuItem();
            this.MembersCMSItemForOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MembersCMSItemForClose = new System.Windows.Forms.ToolStripMenuItem();
            this.用户资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupImageList_Blue = new System.Windows.Forms.ImageList(this.components);
            this.GroupCMS.SuspendLayout();
            this.MembersToGroupCMS.SuspendLayout();
            this.addGroupPanel.SuspendLayout();
            this.MembersCMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupImageList_Green
            // 
            this.GroupImageList_Green.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GroupImageList_Green.ImageStream")));
            this.GroupImageList_Green.TransparentColor = System.Drawing.Color.Transparent;
            this.GroupImageList_Green.Images.SetKeyName(0, "单位群未选中.png");
            this.GroupImageList_Green.Images.SetKeyName(1, "不在线.png");
            this.GroupImageList_Green.Images.SetKeyName(2, "遥闭-不在线.png");
            this.GroupImageList_Green.Images.SetKeyName(3, "在线.png");
            this.GroupImageList_Green.Images.SetKeyName(4, "遥闭-在线在组.png");
            this.GroupImageList_Green.Images.SetKeyName(5, "在线不在组.png");
            this.GroupImageList_Green.Images.SetKeyName(6, "遥闭-在线不在组.png");
            this.GroupImageList_Green.Images.SetKeyName(7, "groups3.png");
            // 
            // GroupTreeView
            // 
            this.GroupTreeView.AllowDrop = true;
            this.GroupTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GroupTreeView.CheckBoxes = true;
            this.GroupTreeView.ContextMenuStrip = this.GroupCMS;
            this.GroupTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupTreeView.HideSelection = false;
            this.GroupTreeView.ImageIndex = 0;
            this.GroupTreeView.ImageList = this.GroupImageList_Green;
            this.GroupTreeView.Indent = 23;
            this.GroupTreeView.ItemHeight = 20;
            this.GroupTreeView.Location = new System.Drawing.Point(0, 0);
            this.GroupTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.GroupTreeView.Name = "GroupTreeView";
            treeNode1.Name = "节点2";
            treeNode1.Text = "正在加载中……";
            treeNode2.Name = "节点0";
            treeNode2.Text = "正在加载中……";
            this.GroupTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.GroupTreeView.SelectedImageIndex = 0;
            this.GroupTreeView.Size = new System.Drawing.Size(170, 176);
            this.GroupTreeView.TabIndex = 0;
            this.GroupTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.GroupTreeView_NodeMouseDoubleClick);
            this.GroupTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.GroupTreeView_AfterCheck);
            this.GroupTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.GroupTreeView_BeforeExpand);
            this.GroupTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.GroupTreeView_BeforeCollapse);
            this.GroupTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.GroupTreeView_DragDrop);
            this.GroupTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.GroupTreeView_AfterSelect);
            this.GroupTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GroupTreeView_MouseDown);
            this.GroupTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.GroupTreeView_DragEnter);
            this.GroupTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.GroupTreeView_NodeMouseClick);
            // 
            // GroupCMS
            // 
            this.GroupCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMSItemForQuery,
            this.CMSItemForEnter,
            this.toolStripSeparator1,
            this.CMSItemForAdd,
            this.CMSItemForDel,
            this.CMSItemForEdit,
            this.toolStripSeparator2,
            this.刷新组列表ToolStripMenuItem});
            this.GroupCMS.Name = "GroupCMS";
            this.GroupCMS.Size = new System.Drawing.Size(113, 148);
            // 
            // CMSItemForQuery
            // 
            this.CMSItemForQuery.Name = "CMSItemForQuery";
            this.CMSItemForQuery.Size = new System.Drawing.Size(112, 22);
            this.CMSItemForQuery.Text = "查看组";
            this.CMSItemForQuery.Click += new System.EventHandler(this.查看组成员ToolStripMenuItem_Click);
            // 
            // CMSItemForEnter
            // 
            this.CMSItemForEnter.Name = "CMSItemForEnter";
            this.CMSItemForEnter.Size = new System.Drawing.Size(112, 22);
            this.CMSItemForEnter.Text = "进入组";
            this.CMSItemForEnter.Click += new System.EventHandler(this.进入组ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // CMSItemForAdd
            // 
            this.CMSItemForAdd.Name = "CMSItemForAdd";
            this.CMSItemForAdd.Size = new System.Drawing.Size(112, 22);
            this.CMSItemForAdd.Text = "添加组";
            this.CMSItemForAdd.Visible = false;
            this.CMSItemForAdd.Click += new System.EventHandler(this.添加组ToolStripMenuItem_Click);
            // 
            // CMSItemForDel
            // 
            this.CMSItemForDel.Name = "CMSItemForDel";
            this.CMSItemForDel.Size = new System.Drawing.Size(112, 22);
            this.CMSItemForDel.Text = "删除组";
            this.CMSItemForDel.Visible = false;
            this.CMSItemForDel.Click += new System.EventHandler(this.删除组ToolStripMenuItem_Click);
            // 
            // CMSItemForEdit
            // 
            this.CMSItemForEdit.Name = "CMSItemForEdit";
            this.CMSItemForEdit.Size = new System.Drawing.Size(112, 22);
            this.CMSItemForEdit.Text = "编辑组";
            this.CMSItemForEdit.Visible = false;
            this.CMSItemForEdit.Click += new System.EventHandler(this.修改组ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(109, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // 刷新组列表ToolStripMenuItem
            // 
            this.刷新组列表ToolStripMenuItem.Name = "刷新组列表ToolStripMenuItem";
            this.刷新组列表ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.刷新组列表ToolStripMenuItem.Text = "刷新组";
            this.刷新组列表ToolStripMenuItem.Click += new System.EventHandler(this.刷新组列表ToolStripMenuItem_Click);
            // 
            // MembersToGroupCMS
            // 
            this.MembersToGroupCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加组成员ToolStripMenuItem,
            this.调度到组ToolStripMenuItem});
            this.MembersToGroupCMS.Name = "MembersToGroupCMS";
            this.MembersToGroupCMS.Size = new System.Drawing.Size(137, 48);
            // 
            // 添加组成员ToolStripMenuItem
            // 
            this.添加组成员ToolStripMenuItem.Name = "添加组成员ToolStripMenuItem";
            this.添加组成员ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.添加组成员ToolStripMenuItem.Text = "永久加入组";
            this.添加组成员ToolStripMenuItem.Visible = false;
            this.添加组成员ToolStripMenuItem.Click += new System.EventHandler(this.添加组成员ToolStripMenuItem_Click);
            // 
            // 调度到组ToolStripMenuItem
            // 
            this.调度到组ToolStripMenuItem.Name = "调度到组ToolStripMenuItem";
            this.调度到组ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.调度到组ToolStripMenuItem.Text = "临时加入组";
            this.调度到组ToolStripMenuItem.Click += new System.EventHandler(this.调度到组ToolStripMenuItem_Click);
            // 
            // 组名
            // 
            this.组名.AutoSize = true;
            this.组名.BackColor = System.Drawing.Color.White;
            this.组名.ForeColor = System.Drawing.Color.Black;
            this.组名.Location = new System.Drawing.Point(3, 10);
            this.组名.Name = "组名";
            this.组名.Size = new System.Drawing.Size(41, 12);
            this.组名.TabIndex = 0;
            this.组名.Text = "组名：";
            // 
            // groupNameTextBox
            // 
            this.groupNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupNameTextBox.Location = new System.Drawing.Point(42, 7);
            this.groupNameTextBox.Name = "groupNameTextBox";
            this.groupNameTextBox.Size = new System.Drawing.Size(116, 21);
            this.groupNameTextBox.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(42, 34);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(41, 21);
            this.button1.TabIndex = 2;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // addGroupPanel
            // 
            this.addGroupPanel.BackColor = System.Drawing.Color.White;
            this.addGroupPanel.Controls.Add(this.button2);
            this.addGroupPanel.Controls.Add(this.button1);
            this.addGroupPanel.Controls.Add(this.groupNameTextBox);
            this.addGroupPanel.Controls.Add(this.组名);
            this.addGroupPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.addGroupPanel.Location = new System.Drawing.Point(0, 176);
            this.addGroupPanel.Name = "addGroupPanel";
            this.addGroupPanel.Size = new System.Drawing.Size(170, 60);
            this.addGroupPanel.TabIndex = 2;
            this.addGroupPanel.Visible = false;
            this.addGroupPanel.VisibleChanged += new System.EventHandler(this.addGroupPanel_VisibleChanged);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(117, 34);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(41, 21);
            this.button2.TabIndex = 2;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // MembersCMS
            // 
            this.MembersCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MembersCMSItemForCall,
            this.MembersCMSItemForOpen,
            this.MembersCMSItemForClose,
            this.用户资料ToolStripMenuItem});
            this.MembersCMS.Name = "MembersCMS";
            this.MembersCMS.Size = new System.Drawing.Size(125, 92);
            // 
            // MembersCMSItemForCall
            // 
            this.MembersCMSItemForCall.Name = "MembersCMSItemForCall";
            this.MembersCMSItemForCall.Size = new System.Drawing.Size(124, 22);
            this.MembersCMSItemForCall.Text = "呼叫";
            this.MembersCMSItemForCall.Click += new System.EventHandler(this.MembersCMSItemForCall_Click);
            // 
            // MembersCMSItemForOpen
            // 
            this.MembersCMSItemForOpen.Name = "MembersCMSItemForOpen";
            this.MembersCMSItemForOpen.Size = new System.Drawing.Size(124, 22);
            this.MembersCMSItemForOpen.Text = "遥开";
            this.MembersCMSItemForOpen.Click += new System.EventHandler(this.MembersCMSItemForOpen_Click);
            // 
            // MembersCMSItemForClose
            // 
            this.MembersCMSItemForClose.Name = "MembersCMSItemForClose";
            this.MembersCMSItemForClose.Size = new System.Drawing.Size(124, 22);
            this.MembersCMSItemForClose.Text = "遥闭";
            this.MembersCMSItemForClose.Click += new System.EventHandler(this.MembersCMSItemForClose_Click);
            // 
            // 用户资料ToolStripMenuItem
            // 
            this.用户资料ToolStripMenuItem.Name = "用户资料ToolStripMenuItem";
            this.用户资料ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.用户资料ToolStripMenuItem.Text = "用户资料";
            this.用户资料ToolStripMenuItem.Click += new System.EventHandler(this.用户资料ToolStripMenuItem_Click);
            // 
            // GroupImageList_Blue
            // 
            this.GroupImageList_Blue.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GroupImageList_Blue.ImageStream")));
            this.GroupImageList_Blue.TransparentColor = System.Drawing.Color.Transparent;
            this.GroupImageList_Blue.Images.SetKeyName(0, "单位群未选中.png");
            this.GroupImageList_Blue.Images.SetKeyName(1, "不在线.png");
            this.GroupImageList_Blue.Images.SetKeyName(2, "遥闭-不在线.png");
            this.GroupImageList_Blue.Images.SetKeyName(3, "在线在组25.png");
            this.GroupImageList_Blue.Images.SetKeyName(4, "摇闭在线在组25.png");
            this.GroupImageList_Blue.Images.SetKeyName(5, "在线25.png");
            this.GroupImageList_Blue.Images.SetKeyName(6, "摇闭25.png");
            this.GroupImageList_Blue.Images.SetKeyName(7, "groups3.png");
            // 
            // UcGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.GroupTreeView);
            this.Controls.Add(this.addGroupPanel);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.MinimumSize = new System.Drawing.Size(165, 80);
            this.Name = "UcGroup";
            this.Size = new System.Drawing.Size(170, 236);
            this.Load += new System.EventHandler(this.UcGroup_Load);
            this.GroupCMS.ResumeLayout(false);
            this.MembersToGroupCMS.ResumeLayout(false);
            this.addGroupPanel.ResumeLayout(false);
            this.addGroupPanel.PerformLayout();
            this.MembersCMS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
