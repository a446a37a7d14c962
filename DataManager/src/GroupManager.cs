/*
 * Keeps the shared department, group and member lists in dataManager in step with a push-to-talk
 * server. It sends requests through the interface from DdtbllInstance and handles that interface's
 * reply and push events. Loading starts with GetDepartment: its reply rebuilds the department tree
 * and both group lists and queries department members. That reply requests the chat groups and
 * enters the default group, and the groups reply queries each group's members. Member replies add
 * unknown users to dataManager.MemberList, creating online placeholders for in-group ids and
 * fetching their details. GroupListChange and MemberListChange apply the changes and raise
 * QueryMembersEvent and MemberChangeEvent to listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using DdtBLL;
using DdtBLL.Common;
using IxtaTro.Utils.Log;

namespace DataManager
{
    /// <summary>
    /// Each instance subscribes to the interface events in its constructor, so every extra instance
    /// would handle each reply and push again; GetInstance caches and hands out a single shared
    /// one.
    /// </summary>
    public class GroupManager : IGroupManager
    {
        /// <summary>
        /// Server interface taken once in the constructor; every request here goes out through it,
        /// and the replies handled below arrive as its events.
        /// </summary>
        private IDdtbll PttInterface;

        /// <summary>
        /// Listener lists behind the public events below; each stays null until a subscriber is
        /// added, which is why every raise checks for null first.
        /// </summary>
        private EventHandler<EventArgs> getDepartmentHandler;

        private EventHandler<GetGroupEventArgs> getGroupHandler;

        private EventHandler<ResponseEventArgs> createGroupHandler;

        private EventHandler<ResponseEventArgs> deleteGroupHandler;

        private EventHandler<EditGroupNameEventArgs> editGroupNameHandler;

        private EventHandler<EventArgs> getDepartmentMembersHandler;

        private EventHandler<QueryMembersEventArgs> queryMembersHandler;

        private EventHandler<PushGroupMembersEventArgs> pushGroupMembersHandler;

        private EventHandler<MemberChangeEventArgs> memberChangeHandler;

        /// <summary>
        /// Handlers are attached at construction, so replies and pushes are handled from then on,
        /// including those answering requests made by other code through the same interface.
        /// </summary>
        public GroupManager()
        {
            PttInterface = DdtbllInstance.GetInstance();
            PttInterface.OnGetDepartments += new EventHandler<ServerResponseEventArgs>(PttInterface_OnGetDepartments);
            PttInterface.OnGetGroups += new EventHandler<ServerResponseEventArgs>(PttInterface_OnGetGroups);
            PttInterface.OnCreateGroup += new EventHandler<ServerResponseEventArgs>(PttInterface_OnCreateGroup);
            PttInterface.OnDeleteGroup += new EventHandler<ServerResponseEventArgs>(PttInterface_OnDeleteGroup);
            PttInterface.OnEditGroupName += new EventHandler<ServerResponseEventArgs>(PttInterface_OnEditGroupName);
            PttInterface.PushGroupsChange += new EventHandler<ServerPushEventArgs>(PttInterface_PushGroupsChange);
            PttInterface.OnQueryMembers += new EventHandler<ServerResponseEventArgs>(PttInterface_OnQueryMembers);
            PttInterface.OnQueryDepartmentMembers += new EventHandler<ServerResponseEventArgs>(PttInterface_OnQueryDepartmentMembers);
            PttInterface.PushUsersChanged += new EventHandler<ServerPushEventArgs>(PttInterface_PushUsersChanged);
            PttInterface.OnQueryUsers += new EventHandler<ServerResponseEventArgs>(PttInterface_OnQueryUsers);
            PttInterface.PushMembersChange += new EventHandler<ServerPushEventArgs>(PttInterface_PushMembersChange);
            // OnConfigureUser is handled like the rest, so audio changes confirmed by the server
            // reach MemberListChange.
            PttInterface.OnConfigureUser += new EventHandler<ServerResponseEventArgs>(PttInterface_OnConfigureUser);
        }

        /// <summary>
        /// Detaches the constructor's handlers by building new delegates, which compare equal to
        /// the subscribed ones because they share target and method.
        /// </summary>
        ~GroupManager()
        {
            PttInterface.OnGetDepartments -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnGetDepartments);
            PttInterface.OnGetGroups -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnGetGroups);
            PttInterface.OnCreateGroup -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnCreateGroup);
            PttInterface.OnDeleteGroup -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnDeleteGroup);
            PttInterface.OnEditGroupName -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnEditGroupName);
            PttInterface.PushGroupsChange -= new EventHandler<ServerPushEventArgs>(PttInterface_PushGroupsChange);
            PttInterface.OnQueryMembers -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnQueryMembers);
            PttInterface.OnQueryDepartmentMembers -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnQueryDepartmentMembers);
            PttInterface.PushUsersChanged -= new EventHandler<ServerPushEventArgs>(PttInterface_PushUsersChanged);
            PttInterface.OnQueryUsers -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnQueryUsers);
            PttInterface.PushMembersChange -= new EventHandler<ServerPushEventArgs>(PttInterface_PushMembersChange);
        }

        public virtual void Dispose()
        {
            GC.ReRegisterForFinalize(this);
        }

        /// <summary>
        /// 查询支队
        /// </summary>
        public void GetDepartment()
        {
            // The department request is scoped to the current user's SysGroupId, cast to UInt32;
            // the reply starts the whole load chain in PttInterface_OnGetDepartments.
            dataManager.CheckTokenNetTime();
            PttInterface.GetDepartments((UInt32)dataManager.UserInfo.SysGroupId);
        }

        /// <summary>
        /// 查询组
        /// </summary>
        public void GetGroup()
        {
            dataManager.CheckTokenNetTime();
            // The reply lands in PttInterface_OnGetGroups, which merges groups not yet known and
            // then queries members of the whole list.
            PttInterface.GetGroups();
        }

        /// <summary>
        /// 创建组
        /// </summary>
        /// <param name="groupname">组名</param>
        public void CreateGroup(string groupname)
        {
            // The outcome is handled in PttInterface_OnCreateGroup, which adds the new group
            // locally and then raises CreateGroupEvent.
            PttInterface.CreateGroup(groupname);
        }

        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="gid">组ID</param>
        public void DeleteGroup(UInt32 gid)
        {
            // PttInterface_OnDeleteGroup removes each gid the server reports as deleted and raises
            // DeleteGroupEvent.
            PttInterface.DeleteGroup(gid);
        }

        /// <summary>
        /// 修改组名
        /// </summary>
        /// <param name="groupname">新名称</param>
        /// <param name="gid">组ID</param>
        public void EditGroupName(string groupname, UInt32 gid)
        {
            // PttInterface_OnEditGroupName applies the new name to the stored group and raises
            // EditGroupNameEvent.
            PttInterface.EditGroupName(groupname, gid);
        }

        /// <summary>
        /// 查询组人员
        /// </summary>
        public void QueryMembers(List<UInt32> gids)
        {
            dataManager.CheckTokenNetTime();
            // Replies arrive in PttInterface_OnQueryMembers, which turns them into member lists
            // for the matching groups; a null list would throw at ToArray.
            PttInterface.QueryMembers(gids.ToArray());
        }

        /// <summary>
        /// Public overload taking department ids; the private parameterless one builds them from
        /// SysGroupList. Replies are handled by PttInterface_OnQueryDepartmentMembers.
        /// </summary>
        public void QueryDepartmentMembers(List<UInt32> dids)
        {
            dataManager.CheckTokenNetTime();
            PttInterface.QueryDepartmentMembers(dids.ToArray());
        }

        #region 接口事件

        /// <summary>
        /// 查询支队结果事件
        /// </summary>
        public event EventHandler<EventArgs> GetDepartmentEvent
        {
            // Custom accessors keep subscribers in the private field so the handlers below can
            // invoke it directly after a null check.
            add { getDepartmentHandler += value; }
            remove { getDepartmentHandler -= value; }
        }

        /// <summary>
        /// 查询支队结果事件响应
        /// </summary>
        private void PttInterface_OnGetDepartments(object sender, ServerResponseEventArgs e)
        {
            // Only a successful result rebuilds state; the tree is read from the parameter
            // dictionary under "departments" and cast straight to DepartmentEntity.
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // The new tree replaces the old one outright; the walk below reads its nodes and
                // copies id, name and type into fresh entities.
                dataManager.DepartmentTree = (DepartmentEntity)((Dictionary<string, object>)e.Parms)["departments"];
                dataManager.SysGroupList = new List<GroupEntity>();
                dataManager.GroupList = new List<GroupEntity>();
                // Both lists are replaced before the walk, so groups from an earlier load do not
                // pile up; the walk only appends.
                GetGroupsFromDepartment(dataManager.DepartmentTree);
                //获取组成员
                QueryDepartmentMembers();

            }
            else
            {
                // On failure the tree is cleared, but SysGroupList and GroupList keep whatever an
                // earlier load left in them.
                dataManager.DepartmentTree = null;
            }
            // Listeners are notified in both cases with null sender and args, so they must read
            // dataManager.DepartmentTree to learn whether the load worked.
            if (getDepartmentHandler != null)
                getDepartmentHandler(null, null);
        }

        /// <summary>
        /// Collects one id per department found by GetGroupsFromDepartment and passes them to the
        /// public overload; nothing is sent when the list is empty.
        /// </summary>
        private void QueryDepartmentMembers()
        {
            if (dataManager.SysGroupList.Count > 0)
            {
                List<UInt32> gids = new List<uint>();
                foreach (GroupEntity t in dataManager.SysGroupList)
                {
                    // Turns the id stored as int back into UInt32; Convert.ToUInt32 throws
                    // OverflowException for a negative value.
                    gids.Add(Convert.ToUInt32(t.SysGroupId));
                }
                this.QueryDepartmentMembers(gids);
            }
        }

        /// <summary>
        /// Sends every GroupId currently in GroupList in one request; nothing is sent when the list
        /// is empty.
        /// </summary>
        private void QueryMembers()
        {
            if (dataManager.GroupList.Count > 0)
            {
                List<uint> gids = new List<uint>();
                foreach (GroupEntity t in dataManager.GroupList)
                {
                    gids.Add(t.GroupId);
                }
                this.QueryMembers(gids);
            }
        }

        /// <summary>
        /// Depth-first walk that adds one SysGroupList entry per department (the root included) and
        /// one GroupList entry per chat group. Ids are not de-duplicated, so a chat group that
        /// appears under two departments is added twice.
        /// </summary>
        private void GetGroupsFromDepartment(DepartmentEntity dep)
        {
            // The department itself becomes a GroupEntity with only SysGroupId and GroupName set,
            // so SysGroupList mirrors the tree in depth-first order.
            GroupEntity group = new GroupEntity();
            // Casting the uint Did to int is unchecked by default, so a value above int.MaxValue
            // wraps to a negative number.
            group.SysGroupId = (int)dep.Did;
            group.GroupName = dep.Name;
            dataManager.SysGroupList.Add(group);
            // Null child lists are allowed and simply skipped, so a leaf department adds just its
            // own entry.
            if (dep.ChatGroupList != null)
            {
                foreach (MsgGroup t in dep.ChatGroupList)
                {
                    GroupEntity g = new GroupEntity();
                    g.Type = t.type;
                    g.GroupId = t.gid;
                    g.GroupName = t.name;
                    dataManager.GroupList.Add(g);
                }
            }
            if (dep.SubDepartmentList != null)
            {
                foreach (DepartmentEntity t in dep.SubDepartmentList)
                {
                    // Recursion depth equals the depth of the department tree.
                    GetGroupsFromDepartment(t);
                }
            }
        }

        /// <summary>
        /// 查询组结果事件
        /// </summary>
        public event EventHandler<GetGroupEventArgs> GetGroupEvent
        {
            add { getGroupHandler += value; }
            remove { getGroupHandler -= value; }
        }

        /// <summary>
        /// 查询组结果响应
        /// </summary>
        private void PttInterface_OnGetGroups(object sender, ServerResponseEventArgs e)
        {
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // GroupList may still be null if groups arrive before any department load has
                // created it.
                if (dataManager.GroupList == null)
                {
                    dataManager.GroupList = new List<GroupEntity>();
                }
                // New groups are gathered apart so GetGroupEvent reports only ids not already
                // known; known groups keep their stored name and type.
                List<GroupEntity> tempGroupList = new List<GroupEntity>();
                List<MsgGroup> glist = (List<MsgGroup>)e.GetParmValueByName("groups");
                foreach (MsgGroup group in glist)
                {
                    // Linear search per incoming group. A gid repeated within one reply is not in
                    // GroupList yet when checked, so it is added twice.
                    GroupEntity findgroup = dataManager.GroupList.Find(x => x.GroupId == group.gid);
                    if (findgroup == null)
                    {
                        GroupEntity g = new GroupEntity();
                        g.Type = group.type;
                        g.GroupId = group.gid;
                        g.GroupName = group.name;
                        tempGroupList.Add(g);
                    }
                }
                if (tempGroupList.Count > 0)
                {
                    // Appended directly instead of through GroupListChange, so QueryMembersEvent
                    // is not raised for these additions.
                    dataManager.GroupList.AddRange(tempGroupList);
                    if (getGroupHandler != null)
                    {
                        // The event carries only the newly added groups, not the full list.
                        GetGroupEventArgs ea = new GetGroupEventArgs();
                        ea.GroupList = tempGroupList;
                        getGroupHandler(this, ea);
                    }
                }
                // Runs even when no new group arrived, so each GetGroup reply refreshes the
                // membership of the whole list.
                QueryMembers();
            }
        }

        /// <summary>
        /// Maps each server group to a new GroupEntity with type, id and name only, keeping order;
        /// an empty input gives an empty list.
        /// </summary>
        private List<GroupEntity> TurnToGroupEntity(List<MsgGroup> groups)
        {
            List<GroupEntity> grouplist = new List<GroupEntity>();
            foreach (MsgGroup group in groups)
            {
                GroupEntity g = new GroupEntity();
                g.Type = group.type;
                g.GroupId = group.gid;
                g.GroupName = group.name;
                grouplist.Add(g);
            }
            return grouplist;
        }

        /// <summary>
        /// 创建组响应事件
        /// </summary>
        public event EventHandler<ResponseEventArgs> CreateGroupEvent
        {
            add { createGroupHandler += value; }
            remove { createGroupHandler -= value; }
        }

        /// <summary>
        /// 创建组响应
        /// </summary>
        private void PttInterface_OnCreateGroup(object sender, ServerResponseEventArgs e)
        {
            // Success is decided from the result key alone; the new group is read from "group"
            // only in that case.
            ResponseEventArgs ea = new ResponseEventArgs();
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                List<MsgGroup> glist = new List<MsgGroup>();
                MsgGroup group = (MsgGroup)e.GetParmValueByName("group");
                glist.Add(group);
                // Wrapped in a one-item list to reuse TurnToGroupEntity and GroupListChange, which
                // adds the group only when its id is not already stored.
                List<GroupEntity> grouplist = TurnToGroupEntity(glist);
                this.GroupListChange(false, grouplist);
                ea.Success = true;
            }
            else
            {
                ea.Success = false;
            }
            // Raised after GroupListChange, so CreateGroupEvent listeners already see the updated
            // GroupList.
            if (createGroupHandler != null)
            {
                createGroupHandler(this, ea);
            }
        }

        /// <summary>
        /// 删除组响应事件
        /// </summary>
        public event EventHandler<ResponseEventArgs> DeleteGroupEvent
        {
            add { deleteGroupHandler += value; }
            remove { deleteGroupHandler -= value; }
        }

        /// <summary>
        /// 删除组响应
        /// </summary>
        private void PttInterface_OnDeleteGroup(object sender, ServerResponseEventArgs e)
        {
            ResponseEventArgs ea = new ResponseEventArgs();
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // One delete may report several gids; each becomes an id-only entry, which is
                // enough because GroupListChange removes by id.
                IList<uint> deleteGids = (IList<uint>)e.GetParmValueByName("deleted_gids");
                List<GroupEntity> grouplist = new List<GroupEntity>();
                foreach (uint gid in deleteGids)
                {
                    GroupEntity group = new GroupEntity();
                    group.GroupId = gid;
                    grouplist.Add(group);
                }
                GroupListChange(true, grouplist);
                ea.Success = true;
            }
            else
            {
                ea.Success = false;
            }
            // Raised after the removal, so DeleteGroupEvent listeners see GroupList without the
            // deleted groups.
            if (deleteGroupHandler != null)
            {
                deleteGroupHandler(this, ea);
            }
        }

        /// <summary>
        /// 修改组名响应事件
        /// </summary>
        public event EventHandler<EditGroupNameEventArgs> EditGroupNameEvent
        {
            add { editGroupNameHandler += value; }
            remove { editGroupNameHandler -= value; }
        }

        /// <summary>
        /// 修改组名响应
        /// </summary>
        private void PttInterface_OnEditGroupName(object sender, ServerResponseEventArgs e)
        {
            EditGroupNameEventArgs ea = new EditGroupNameEventArgs();
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // The edit reply carries the gid and the new name; the local name is changed only
                // when the group is found and its Type is non-zero. The event still reports
                // success with the server's values in either case.
                uint gid = (uint)e.GetParmValueByName("gid");
                string name = (string)e.GetParmValueByName("NewName");
                GroupEntity group = dataManager.GroupList.Find(x => x.GroupId == gid);
                if (group != null && group.Type != 0)
                {
                    group.GroupName = name;
                }
                ea.Success = true;
                ea.GroupId = gid;
                ea.GroupName = name;
            }
            else
            {
                ea.Success = false;
            }
            if (editGroupNameHandler != null)
            {
                editGroupNameHandler(this, ea);
            }
        }

        /// <summary>
        /// A push may carry updates and removals together. Updated groups are merged first and
        /// their members re-queried; removed ids are then dropped using bare id-only entries.
        /// </summary>
        private void PttInterface_PushGroupsChange(object sender, ServerPushEventArgs e)
        {
            // Both keys are cast without a null check, so a push is expected to carry both, even
            // as empty lists.
            List<MsgGroup> glist = (List<MsgGroup>)e.GetParmValueByName("updateGroups");
            if (glist.Count > 0)
            {
                List<GroupEntity> grouplist = TurnToGroupEntity(glist);
                // Updates go through GroupListChange first so new groups exist in GroupList before
                // their members are requested.
                GroupListChange(false, grouplist);
                List<uint> gids = new List<uint>();
                foreach (GroupEntity group in grouplist)
                {
                    gids.Add(group.GroupId);
                }
                // Asks only for the pushed groups' members; the reply flows through
                // PttInterface_OnQueryMembers back to GroupListChange, which reports real
                // membership differences.
                QueryMembers(gids);
            }
            // Removals are applied after updates, so a gid that appears in both lists of one push
            // ends up removed.
            IList<uint> rmgroups = (IList<uint>)e.GetParmValueByName("rm_groups");
            if (rmgroups.Count > 0)
            {
                List<GroupEntity> grouplist = new List<GroupEntity>();
                foreach (uint gid in rmgroups)
                {
                    GroupEntity group = new GroupEntity();
                    group.GroupId = gid;
                    grouplist.Add(group);
                }
                GroupListChange(true, grouplist);
            }
        }

        /// <summary>
        /// 查询组员响应
        /// </summary>
        private void PttInterface_OnQueryMembers(object sender, ServerResponseEventArgs e)
        {
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // Each entry pairs a gid with its full member list and its in-group ids.
                List<MsgGroupMembers> glist = (List<MsgGroupMembers>)e.GetParmValueByName("membersList");
                if (glist.Count > 0)
                {
                    List<GroupEntity> changeGroupList = new List<GroupEntity>();
                    foreach (MsgGroupMembers gm in glist)
                    {
                        // Registers any unknown member in MemberList and returns all the entry's
                        // member ids in server order.
                        List<uint> memberids = CheckGroupMember(gm.members);
                        // The cast assumes ingroups is a List<uint> at run time; any other IList
                        // type would throw here.
                        CheckInGroupMember((List<uint>)gm.ingroups, gm.gid);

                        // Groups named in the reply but missing from GroupList are skipped, though
                        // their members were still registered above.
                        GroupEntity group = dataManager.GroupList.Find(x => x.GroupId == gm.gid);
                        if (group != null)
                        {
                            // A clone carries the new lists so GroupListChange can compare them
                            // with the stored entry before the shared entry is touched.
                            group = group.Clone();
                            group.MemberIdList = memberids;
                            group.InGroup = (List<uint>)gm.ingroups;
                            changeGroupList.Add(group);
                        }
                    }
                    if (changeGroupList.Count > 0)
                    {
                        // Passed as an update, so GroupListChange copies lists only onto groups
                        // whose membership actually differs.
                        GroupListChange(false, changeGroupList);
                    }
                }
            }
        }

        /// <summary>
        /// 查询支队人员响应
        /// </summary>
        public event EventHandler<EventArgs> GetDepartmentMembersEvent
        {
            add { getDepartmentMembersHandler += value; }
            remove { getDepartmentMembersHandler -= value; }
        }

        /// <summary>
        /// 查询支队人员响应
        /// </summary>
        private void PttInterface_OnQueryDepartmentMembers(object sender, ServerResponseEventArgs e)
        {
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // Here each gid is a department id, matching the SysGroupList ids that were sent.
                List<MsgGroupMembers> glist = (List<MsgGroupMembers>)e.GetParmValueByName("membersList");
                if (glist.Count > 0)
                {
                    foreach (MsgGroupMembers gm in glist)
                    {
                        // This overload also stamps SysGroupId on each member and refreshes the
                        // details of members already known.
                        CheckGroupMember(gm.gid, gm.members);
                    }

                    // Raised only when the reply lists at least one department; group loading
                    // below runs even for an empty list.
                    if (getDepartmentMembersHandler != null)
                    {
                        getDepartmentMembersHandler(null, null);
                    }
                }
                // Loading groups and entering the default group happen only after department
                // members are stored, and only on success, so a failed reply stops the chain here.
                this.GetGroup();
                enterDefaultGroup();
            }
        }
        /// <summary>
        /// 登录后进入默认组
        /// </summary>
        private void enterDefaultGroup()
        {
            // A fresh UserManager is made for this single call and dropped at once; nothing from
            // it is kept.
            UserManager manager = new UserManager();
            manager.EnterDefaultGroup();
            manager = null;
        }

        /// <summary>
        /// PTT用户组成员变化推送
        /// </summary>
        private void PttInterface_PushMembersChange(object sender, ServerPushEventArgs e)
        {
            try
            {
                // The catch below logs any exception from this handler, including a failed cast of
                // changesList, instead of letting it escape to the interface.
                List<MsgMemberChanged> changes = (List<MsgMemberChanged>)e.GetParmValueByName("changesList");
                List<GroupEntity> changeGroupList = new List<GroupEntity>();
                foreach (MsgMemberChanged mem in changes)
                {
                    // Groups are edited in place, not cloned, so PushGroupMembersEvent listeners
                    // see GroupList already updated.
                    if (dataManager.GroupList != null)
                    {
                        GroupEntity group = dataManager.GroupList.Find(x => x.GroupId == mem.gid);
                        // A group whose lists have not been loaded yet is skipped, so pushes that
                        // arrive before its first member reply change nothing for it.
                        if (group != null && group.InGroup != null && group.MemberIdList != null)
                        {
                            foreach (uint uid in mem.joined_members)
                            {                                
                                // The check keeps InGroup free of duplicates when a join is pushed
                                // twice.
                                if (!group.InGroup.Contains(uid))
                                {
                                    group.InGroup.Add(uid);
                                }
                                // A joining user's CurrentGroupId moves to this group; a user not
                                // in MemberList is only added to InGroup.
                                MemberEntity me = dataManager.MemberList.Find(x => x.MemberId == uid);
                                if (me != null)
                                {
                                    me.CurrentGroupId = group.GroupId;
                                }
                            }

                            // A user who leaves drops out of InGroup only. Only rm_members shrink
                            // MemberIdList, and CurrentGroupId is not cleared here.
                            foreach (uint uid in mem.left_members)
                            {
                                if (group.InGroup.Contains(uid))
                                {
                                    group.InGroup.Remove(uid);
                                }
                            }

                            foreach (uint uid in mem.rm_members)
                            {
                                // List.Remove takes out just the first occurrence and does nothing
                                // when the id is missing.
                                group.MemberIdList.Remove(uid);
                            }
                            changeGroupList.Add(group);
                        }
                    }
                }

                // The whole raw change list is forwarded, including entries for groups that were
                // skipped above.
                if (changes != null && changes.Count > 0)
                {
                    if (pushGroupMembersHandler != null)
                    {
                        PushGroupMembersEventArgs ea = new PushGroupMembersEventArgs();
                        ea.MsgMemberChanged = changes;
                        pushGroupMembersHandler(this, ea);
                    }
                }
            }
            catch (Exception ex)
            {
                // Message, stack trace and source are joined into one log line.
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace + ex.Source);
            }
        }

        private void InitCurrentGroupId()
        {
            foreach (MemberEntity m in dataManager.MemberList)
            {
                m.CurrentGroupId = 0;
            }
        }

        /// <summary>
        /// 查询用户响应
        /// </summary>
        void PttInterface_OnQueryUsers(object sender, ServerResponseEventArgs e)
        {
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // Mostly answers QueryUser calls for placeholders from CheckInGroupMember; since
                // those are already in MemberList, MemberListChange updates them when name,
                // online, audio or location state differs.
                List<MsgUser> msglist = (List<MsgUser>)e.GetParmValueByName("users");
                List<MemberEntity> memberlist = new List<MemberEntity>();
                List<uint> uids = new List<uint>();
                foreach (MsgUser user in msglist)
                {
                    MemberEntity mem = new MemberEntity();
                    mem.MemberId = user.uid;
                    mem.MemberName = user.name;
                    mem.Online = user.online;
                    mem.Audio_enabled = user.audio_enabled;
                    mem.LocationOn = user.locationOn;
                    mem.Role = user.role;
                    memberlist.Add(mem);
                    uids.Add(user.uid);
                }

                this.MemberListChange(false, memberlist);
            }
        }

        /// <summary>
        /// Same mapping as the query reply, driven by a server push; stored members change only
        /// through MemberListChange's difference check.
        /// </summary>
        private void PttInterface_PushUsersChanged(object sender, ServerPushEventArgs e)
        {
            List<MsgUser> msglist = (List<MsgUser>)e.GetParmValueByName("usersList");
            List<MemberEntity> memberlist = new List<MemberEntity>();
            List<uint> uids = new List<uint>();
            foreach (MsgUser user in msglist)
            {
                MemberEntity mem = new MemberEntity();
                mem.MemberId = user.uid;
                mem.MemberName = user.name;
                mem.Online = user.online;
                mem.Audio_enabled = user.audio_enabled;
                mem.LocationOn = user.locationOn;
                mem.Role = user.role;
                memberlist.Add(mem);
                uids.Add(user.uid);
            }
            this.MemberListChange(false, memberlist);
        }

        /// <summary>
        /// 修改组员状态
        /// </summary>
        private void PttInterface_OnConfigureUser(object sender, ServerResponseEventArgs e)
        {
            // audio_enabled is read before the result check, so the reply is expected to carry
            // that key even on failure.
            bool audio = (bool)e.GetParmValueByName("audio_enabled");
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // Each member is cloned so the stored entry still shows the old audio flag when
                // MemberListChange compares and then copies the new values onto it.
                IList<uint> uids = (IList<uint>)e.GetParmValueByName("uids");
                List<MemberEntity> changemembers = new List<MemberEntity>();
                foreach (uint uid in uids)
                {
                    MemberEntity member = dataManager.MemberList.Find(x => x.MemberId == uid);
                    member = member.Clone();
                    member.Audio_enabled = audio;
                    changemembers.Add(member);
                }
                MemberListChange(false, changemembers);

            }
        }

        #endregion

        /// <summary>
        /// Applies group adds or removals to the shared dataManager.GroupList under lock (this) and
        /// raises QueryMembersEvent once with only the groups that actually changed. Removal
        /// matches entries by GroupId only, so the entries passed in may be bare shells carrying
        /// just an id, as the delete handlers build them.
        /// </summary>
        public void GroupListChange(bool Remove, List<GroupEntity> glist)
        {
            // Locks the instance so handlers that take the same lock, such as CheckGroupMember,
            // cannot interleave their find-and-modify steps on the shared lists.
            lock (this)
            {
                List<GroupEntity> changeGroupList = new List<GroupEntity>();
                if (Remove)
                {
                    if (dataManager.GroupList == null)
                    {
                        dataManager.GroupList = new List<GroupEntity>();
                    }
                    foreach (GroupEntity group in glist)
                    {
                        // Matched by id, so the id-only entries built by the delete paths find the
                        // full stored entry.
                        GroupEntity Fgroup = dataManager.GroupList.Find(x => x.GroupId == group.GroupId);
                        if (Fgroup != null)
                        {
                            dataManager.GroupList.Remove(Fgroup);
                        }
                    }
                    // On removal the whole input list is reported as changed, including ids that
                    // were not found locally, so listeners may receive ids they never had.
                    changeGroupList = glist;
                }
                else
                {
                    if (dataManager.GroupList == null)
                    {
                        dataManager.GroupList = new List<GroupEntity>();
                    }
                    foreach (GroupEntity group in glist)
                    {
                        GroupEntity Fgroup = dataManager.GroupList.Find(x => x.GroupId == group.GroupId);
                        if (Fgroup == null)
                        {
                            // The incoming object itself is stored, not a copy, so the caller's
                            // entry becomes the shared one.
                            dataManager.GroupList.Add(group);
                            changeGroupList.Add(group);
                        }
                        // An entry that carries no member list (a pushed update) leaves the stored
                        // lists alone; the members are queried afterwards.
                        else if (group.MemberIdList != null)
                        {
                            // Works on clones because checkedmemberlist removes items from its
                            // first list while comparing, and that must not eat the member lists
                            // of the live shared entry.
                            Fgroup = Fgroup.Clone();
                            List<uint> oldMembers = Fgroup.MemberIdList;
                            List<uint> newMembers = group.MemberIdList;
                            // A second clone supplies the stored InGroup list for the in-group
                            // comparison below.
                            GroupEntity Fgroup1 = dataManager.GroupList.Find(x => x.GroupId == group.GroupId).Clone();
                            List<uint> oldInGroup = Fgroup1.InGroup;
                            List<uint> newInGroup = group.InGroup;
                            // Example: stored members {1,2} against incoming {2,1} gives false and
                            // the in-group lists are compared next; incoming {1,2,3} gives true at
                            // 3 and the in-group comparison is skipped.
                            bool changed = checkedmemberlist(oldMembers, newMembers);
                            // The clone's lists have been consumed by the comparison and are not
                            // used again.
                            oldMembers = null;
                            // In-group lists are compared only when member ids match; either
                            // difference is enough to copy both lists onto the stored entry.
                            if (!changed)
                            {
                                changed = checkedmemberlist(oldInGroup, newInGroup);
                                oldInGroup = null;
                            }
                            // Only member ids and in-group ids are copied onto the stored entry; a
                            // differing name or type in the incoming entry is not applied here.
                            if (changed)
                            {
                                // Looks the live entry up again so the changes land on the shared
                                // list object rather than on the clone.
                                Fgroup = dataManager.GroupList.Find(x => x.GroupId == group.GroupId);
                                // Both lists are replaced by the incoming objects, so the stored
                                // entry now shares them with the clone built by the caller.
                                Fgroup.MemberIdList = group.MemberIdList;
                                Fgroup.InGroup = group.InGroup;
                                changeGroupList.Add(Fgroup);
                            }
                        }
                    }
                }
                // Raised while the lock is still held, so listeners run inside it.
                if (changeGroupList.Count > 0)
                {
                    if (queryMembersHandler != null)
                    {
                        QueryMembersEventArgs ea = new QueryMembersEventArgs();
                        // Remove tells listeners whether ChangeGroupList holds removed groups or
                        // added and updated ones.
                        ea.Remove = Remove;
                        ea.ChangeGroupList = changeGroupList;
                        queryMembersHandler(this, ea);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the two id lists differ as multisets, with order ignored and null
        /// treated as empty. Example: {1,2,2} against {2,1} is a change, because one 2 is left over
        /// in list1. It removes matched items from list1, so callers must pass a copy they can
        /// spare.
        /// </summary>
        private bool checkedmemberlist(List<uint> list1, List<uint> list2)
        {
            bool changed = false;
            if (list1 == null)
            {
                list1 = new List<uint>();
            }
            if (list2 == null)
            {
                list2 = new List<uint>();
            }
            // Two empty or null lists count as unchanged without touching either.
            if (list1.Count == 0 && list2.Count == 0)
            {
                changed = false;
            }
            else
            {
                // Example: list1 {1,2}, list2 {2,3}: 2 is found and removed from list1, then 3 is
                // missing, so the loop stops with true.
                foreach (uint uid in list2)
                {
                    if (list1.Contains(uid))
                    {
                        list1.Remove(uid);
                    }
                    else
                    {
                        changed = true;
                        break;
                    }
                }
                // Anything still left in list1 was present before but missing from list2, so it
                // counts as a change.
                if (!changed && list1.Count > 0)
                {
                    changed = true;
                }
            }
            return changed;
        }

        public event EventHandler<QueryMembersEventArgs> QueryMembersEvent
        {
            add { queryMembersHandler += value; }
            remove { queryMembersHandler -= value; }
        }

        public event EventHandler<PushGroupMembersEventArgs> PushGroupMembersEvent
        {
            add { pushGroupMembersHandler += value; }
            remove { pushGroupMembersHandler -= value; }
        }

        /// <summary>
        /// 检查组成员是否存在
        /// </summary>
        private List<uint> CheckGroupMember(List<MsgUser> list)
        {
            // The returned ids keep server order and repeat a user if the server repeats it.
            List<uint> memberids = new List<uint>();
            lock (this)
            {
                foreach (MsgUser user in list)
                {
                    memberids.Add(user.uid);
                    // Known members are left untouched here; only the department overload
                    // refreshes their details.
                    MemberEntity mem = dataManager.MemberList.Find(x => x.MemberId == user.uid);
                    if (mem == null)
                    {
                        mem = new MemberEntity();
                        mem.MemberId = user.uid;
                        mem.MemberName = user.name;
                        mem.Online = user.online;
                        mem.Audio_enabled = user.audio_enabled;
                        mem.LocationOn = user.locationOn;
                        mem.Role = user.role;
                        // The count before Add equals the new member's position, e.g. 5 when the
                        // list already holds five members.
                        mem.ArrId = dataManager.MemberList.Count;
                        dataManager.MemberList.Add(mem);
                    }
                }
            }
            return memberids;
        }

        /// <summary>
        /// 检查组成员是否存在, 查询支队用
        /// </summary>
        private List<uint> CheckGroupMember(uint sysgroupID, List<MsgUser> list)
        {
            List<uint> memberids = new List<uint>();
            lock (this)
            {
                foreach (MsgUser user in list)
                {
                    memberids.Add(user.uid);
                    MemberEntity mem = dataManager.MemberList.Find(x => x.MemberId == user.uid);
                    if (mem == null)
                    {
                        mem = new MemberEntity();
                        mem.MemberId = user.uid;
                        mem.MemberName = user.name;
                        mem.Online = user.online;
                        mem.Audio_enabled = user.audio_enabled;
                        mem.LocationOn = user.locationOn;
                        mem.Role = user.role;
                        mem.ArrId = dataManager.MemberList.Count;

                        // A member listed under two departments ends up with the SysGroupId of the
                        // one processed last.
                        mem.SysGroupId = (int)sysgroupID;
                        dataManager.MemberList.Add(mem);
                    }
                    else
                    {
                        mem.MemberName = user.name;
                        mem.Online = user.online;
                        mem.Audio_enabled = user.audio_enabled;
                        mem.LocationOn = user.locationOn;
                        mem.Role = user.role;
                        mem.SysGroupId = (int)sysgroupID;
                    }
                }
            }
            return memberids;
        }

        /// <summary>
        /// 根据组内人员ID查询人员
        /// </summary>
        /// <param name="inGroup">组内在线人员ID</param>
        /// <param name="currentgid">组ID</param>
        public void CheckInGroupMember(List<uint> inGroup, uint currentgid)
        {
            // Collects ids of placeholders created here, which still need their details fetched
            // from the server.
            List<uint> uids = new List<uint>();
            foreach (uint uid in inGroup)
            {
                MemberEntity m = dataManager.MemberList.Find(x => x.MemberId == uid);
                if (m == null)
                {
                    m = new MemberEntity();
                    m.MemberId = uid;
                    // Placeholders are marked online because the server lists them in the group;
                    // their name stays unset until the QueryUser reply fills it in.
                    m.Online = true;
                    m.CurrentGroupId = currentgid;
                    m.ArrId = dataManager.MemberList.Count;
                    dataManager.MemberList.Add(m);
                    uids.Add(uid);

                }
                else if (!m.Online)
                {
                    // A known member who is listed in a group but stored as offline is turned
                    // online.
                    m.Online = true;
                }
            }
            // Runs for all in-group users, including placeholders that already got the group id,
            // so known members get their current group updated too.
            UpdateMemberCurrentGroup(inGroup, currentgid);
            if (uids.Count > 0)
            {
                // Replies come back through PttInterface_OnQueryUsers, which fills in the
                // placeholders via MemberListChange.
                this.QueryUser(uids);
            }
        }

        /// <summary>
        /// 更新组在线成员
        /// </summary>
        public void UpdateInGroup(List<uint> inGroup, uint GroupId)
        {
            //从其他组成员里清除
            GroupEntity group = dataManager.GroupList.Find(x => x.GroupId == GroupId);
            // An unknown GroupId changes nothing.
            if (group != null)
            {
                foreach (uint uid in inGroup)
                {
                    // The user is taken out of each group whose InGroup lists it, the target
                    // included, before being added to the target, so a repeated call does not add
                    // it twice.
                    List<GroupEntity> others = dataManager.GroupList.FindAll(x => x.InGroup != null && x.InGroup.IndexOf(uid) >= 0);
                    foreach (GroupEntity g in others)
                    {
                        g.InGroup.Remove(uid);
                    }
                    if (group.InGroup == null)
                    {
                        group.InGroup = new List<uint>();
                    }
                    group.InGroup.Add(uid);
                }
            }
        }

        /// <summary>
        /// Unknown ids are skipped; this method never adds members.
        /// </summary>
        public void UpdateMemberCurrentGroup(List<uint> inGroup, uint currentgid)
        {
            foreach (uint uid in inGroup)
            {
                MemberEntity m = dataManager.MemberList.Find(x => x.MemberId == uid);
                if (m != null)
                {
                    m.CurrentGroupId = currentgid;
                }
            }
        }

        public void QueryUser(List<uint> uids)
        {
            // Replies are handled by PttInterface_OnQueryUsers.
            PttInterface.QueryUsers(0, uids.ToArray());
        }

        public event EventHandler<MemberChangeEventArgs> MemberChangeEvent
        {
            add { memberChangeHandler += value; }
            remove { memberChangeHandler -= value; }
        }

        /// <summary>
        /// Adds unknown members and updates known ones only when name, online, audio or location
        /// differ. A role change alone is not detected or copied. An empty incoming name never
        /// blanks a stored one. Remove=true is ignored.
        /// </summary>
        public void MemberListChange(bool Remove, List<MemberEntity> mlist)
        {
            List<MemberEntity> changelist = new List<MemberEntity>();
            if (Remove)
            {
                // Returns before raising MemberChangeEvent, so a removal request produces no
                // notification.
                return;
            }
            else
            {
                List<uint> uids = new List<uint>();
                foreach (MemberEntity member in mlist)
                {
                    MemberEntity mem = dataManager.MemberList.Find(x => x.MemberId == member.MemberId);
                    if (mem == null)
                    {
                        uids.Add(member.MemberId);
                        // ArrId is the index the member will hold in MemberList.
                        member.ArrId = dataManager.MemberList.Count;
                        dataManager.MemberList.Add(member);
                        changelist.Add(member);
                    }
                    else if(mem.MemberName != member.MemberName || mem.Online != member.Online || mem.Audio_enabled != member.Audio_enabled || mem.LocationOn != member.LocationOn)//组员信息变化
                    {
                        // Example: stored Online false, incoming Online true with an empty name:
                        // the entry becomes online, keeps its name and is reported as changed.
                        if (!string.IsNullOrEmpty(member.MemberName))
                        {
                            mem.MemberName = member.MemberName;
                        }
                        mem.Online = member.Online;
                        mem.Audio_enabled = member.Audio_enabled;
                        mem.LocationOn = member.LocationOn;
                        changelist.Add(mem);
                    }
                }
            }
            if(changelist.Count > 0 && memberChangeHandler != null)
            {
                MemberChangeEventArgs ea = new MemberChangeEventArgs();
                ea.Remove = Remove;
                ea.ChangeMemberList = changelist;
                // Raised with a null sender, unlike the group events, which pass this instance.
                memberChangeHandler(null, ea);
            }
        }

        /// <summary>
        /// Shared instance, created on the first GetInstance call and kept for the process.
        /// </summary>
        private static IGroupManager _instance;

        /// <summary>
        /// The null check and creation are not locked, so two threads arriving first together
        /// could each build an instance that subscribes to the interface events. No lock is taken
        /// on the instance here: GroupListChange holds it while its handlers wait on the UI thread.
        /// </summary>
        public static IGroupManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new GroupManager();
            }
            return _instance;
        }
    }
}
