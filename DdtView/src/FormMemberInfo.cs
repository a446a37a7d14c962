/*
 * Shows one member's profile, taken from dataManager's member, department and group data, in a
 * small tool window. Clicking a group or the map button raises static events, which subscribers
 * attach to once for all instances rather than per window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Entity;
using DataManager;

namespace DdtView
{
    /// <summary>
    /// 成员资料：姓名、单位、所在组、在线状态和位置。点组名转到该组，“地图定位”转到地图并以成员位置为中心。
    /// </summary>
    public partial class FormMemberInfo : Form
    {
        public static event EventHandler<EventArgs> OnToBigMapPage;
        public static event EventHandler<CurrentGroupEventArgs> OnClickGroupName;
        public static event EventHandler<MapCenterEventArgs> OnToBigMap;

        private MemberEntity member;

        public FormMemberInfo(uint uid)
        {
            InitializeComponent();
            // An unknown uid still gets a page: a blank MemberEntity carrying only the uid, so the
            // labels below read its default values.
            member = dataManager.MemberList.Find(x => x.MemberId == uid);
            if (member == null)
            {
                member = new MemberEntity();
                member.MemberId = uid;
            }
            lb_Name.Text = member.MemberName;
            lb_Department.Text = FindDepartmentName(dataManager.DepartmentTree, (uint)member.SysGroupId);
            lb_Online.Text = member.Online ? "在线" : "离线";
            lb_Position.Text = member.BD_Lng + ", " + member.BD_Lat + "  " + member.GpsTime;
            // DisplayMember makes the ListBox show GroupName while the item stays the GroupEntity
            // that the click handler reads back.
            lb_Groups.DisplayMember = "GroupName";
            foreach (GroupEntity group in dataManager.GroupList)
            {
                if (group.MemberIdList != null && group.MemberIdList.Contains(uid))
                {
                    lb_Groups.Items.Add(group);
                }
            }
        }

        /// <summary>
        /// Depth-first search from the tree root, returning the first name found; a match with an
        /// empty name counts as not found, so the search goes on, and "" comes back when nothing
        /// matches.
        /// </summary>
        private string FindDepartmentName(DepartmentEntity dep, uint did)
        {
            if (dep == null)
            {
                return "";
            }
            if (dep.Did == did)
            {
                return dep.Name;
            }
            foreach (DepartmentEntity sub in dep.SubDepartmentList ?? new List<DepartmentEntity>())
            {
                string name = FindDepartmentName(sub, did);
                if (!string.IsNullOrEmpty(name))
                {
                    return name;
                }
            }
            return "";
        }

        private void lb_Groups_Click(object sender, EventArgs e)
        {
            GroupEntity group = lb_Groups.SelectedItem as GroupEntity;
            if (group != null && OnClickGroupName != null)
            {
                CurrentGroupEventArgs args = new CurrentGroupEventArgs();
                args.CurrentGroupId = group.GroupId;
                args.CurrentGroupName = group.GroupName;
                args.GroupType = group.Type;
                OnClickGroupName(this, args);
            }
        }

        private void btn_ToMap_Click(object sender, EventArgs e)
        {
            // Raises the page switch before the centering event; each fires only if it has a
            // subscriber, and either can fire alone.
            if (OnToBigMapPage != null)
            {
                OnToBigMapPage(this, e);
            }
            if (OnToBigMap != null)
            {
                MapCenterEventArgs args = new MapCenterEventArgs();
                args.lng = member.BD_Lng;
                args.lat = member.BD_Lat;
                OnToBigMap(this, args);
            }
        }
    }
}
