using System;
using System.Collections.Generic;
using Entity;
using DataManager.Common;

namespace DataManager
{
    /// <summary>
    /// Requests return void, and their results arrive through the events declared below.
    /// </summary>
    public interface IGroupManager
    {
        /**
        * @Title: getDepartment
        * @Description: 主动获取部门信息
        * @param
        * @return void
        * @throws
        */
        void GetDepartment();
        /**
        * @Title: getGroup
        * @Description: 主动获取组信息
        * @param
        * @return void
        * @throws
        */
        void GetGroup();
        
        /**
         * 
         * @param groupname
         * @Description: 创建组
         */
        void CreateGroup(String groupname);

        /**
         * 
         * @param gid
         * @Description: 删除指定组
         */
        void DeleteGroup(uint gid);

        /**
         * 
         * @param groupname
         * @param gid
         * @Description: 修改组名
         */
        void EditGroupName(String groupname, uint gid);

        /**
         * 
         * @param gids
         * @Description: 获取指定组所在的组成员的信息
         */
        void QueryMembers(List<uint> gids);

        /**
        * 
        * @param uids
        * @Description: 获取部门成员的信息
        */
        void QueryUser(List<uint> uids);

        /**
        * 
        * @param dids
        * @Description: 获取指定部门所在的终端使用者
        */
        void QueryDepartmentMembers(List<uint> dids);


        /// <summary>
        /// Create and delete share ResponseEventArgs, so each has its own event to keep their
        /// results apart.
        /// </summary>
        event EventHandler<ResponseEventArgs> CreateGroupEvent;

        event EventHandler<ResponseEventArgs> DeleteGroupEvent;

        event EventHandler<EditGroupNameEventArgs> EditGroupNameEvent;

        event EventHandler<GetGroupEventArgs> GetGroupEvent;

        /// <summary>
        /// Uses plain EventArgs, so the department data does not travel with the event itself.
        /// </summary>
        event EventHandler<EventArgs> GetDepartmentEvent;

        event EventHandler<QueryMembersEventArgs> QueryMembersEvent;

        /// <summary>
        /// Raised when group membership changes, with MemberChangeEventArgs.
        /// </summary>
        event EventHandler<MemberChangeEventArgs> MemberChangeEvent;

        /// <summary>
        /// Delivers a group member list pushed with PushGroupMembersEventArgs.
        /// </summary>
        event EventHandler<PushGroupMembersEventArgs> PushGroupMembersEvent;

        /// <summary>
        /// Uses plain EventArgs as well; it carries no member data.
        /// </summary>
        event EventHandler<EventArgs> GetDepartmentMembersEvent;
        /**
        * 
        * @param uids
        * @param gid void
        * @Description: 更新用户的所在组
        * @throws
        */
        void UpdateInGroup(List<uint> uids, uint gid);

        /**
        * 
        * @param uids
        * @param gid void
        * @Description: 更新用户的所在或的当前组
        * @throws
        */
        void UpdateMemberCurrentGroup(List<uint> uids, uint gid);
        
        /**
        * @Title: groupListChange
        * @Description: 组目录变更
        * @param @param remove 1 增加 0 删掉
        * @return void
        * @throws
        */
        void GroupListChange(bool remove, List<GroupEntity> glist);
    }
}
