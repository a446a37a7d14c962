/*
 * Shows members in a list view in which each item's Name is the member uid, either for one group
 * or for every user of the listed system groups. Selection moves both ways: user clicks are
 * reported through dataManager.SelectedMembersChange, and dataManager's SelectedMembersEvent is
 * applied back to the list. The syncing flag is raised around every change made in code, so those
 * changes are not reported again and do not loop. Dragging, or either join menu item, first stores
 * the selected uids in the static common.dropItemsUid and then raises an event for the host. The
 * constructor subscribes to a static event, so disponse must be called to release it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Entity;
using DataManager;

namespace DdtView
{
    /// <summary>
    /// 成员列表：显示一个组或全部用户，选择经 dataManager.SelectedMembersChange 通知其他面板，
    /// 拖到组上或由右键菜单把选中的成员加入组。
    /// </summary>
    public partial class UcMembers : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised on right mouse button down, with the MouseEventArgs passed on as plain EventArgs.
        /// </summary>
        public event EventHandler<EventArgs> onMouseRight;
        public event EventHandler<EventArgs> OnJoinGroupTem;
        public event EventHandler<EventArgs> OnJoinGroupEver;
        /// <summary>
        /// Raised each time the context menu opens, after the join items are enabled or disabled;
        /// the args are the menu's CancelEventArgs, so a handler can cast them and cancel the
        /// opening.
        /// </summary>
        public event EventHandler<EventArgs> OnCMS;
        public event EventHandler<KeysControlEventArgs> KeysControlEvent;
        #endregion

        #region 属性
        public uint currentEnterGroupId { get; set; }
        public bool isConversationMode { get; set; }
        public bool isDepartmentGroup { get; set; }
        public bool isGetChild { get; set; }
        /// <summary>
        /// Set to the shown group by GetGroupMembers, and reset to 0 by GetAllMembers and init.
        /// </summary>
        public uint queryGroupId { get; set; }
        public uint sys_gid { get; set; }

        private common.ImgType _imgType = common.ImgType.Big;
        public common.ImgType imgType
        {
            get { return _imgType; }
            set
            {
                _imgType = value;
                // Big selects LargeIcon; any other value selects SmallIcon.
                lvMembers.View = value == common.ImgType.Big ? View.LargeIcon : View.SmallIcon;
            }
        }
        #endregion

        private common com = new common();
        /// <summary>
        /// 为 true 时列表的选择变化来自别处，不再通知 dataManager
        /// </summary>
        private bool syncing = false;

        public UcMembers()
        {
            InitializeComponent();
            // The event is static, so it holds a reference to this control until disponse removes
            // the handler.
            dataManager.SelectedMembersEvent += new EventHandler<SelectedMembersEventArgs>(DataManager_SelectedMembersEvent);
        }

        /// <summary>
        /// Only the list and the three ids are reset; isDepartmentGroup and isGetChild keep their
        /// values.
        /// </summary>
        public void init()
        {
            clearLv();
            queryGroupId = 0;
            sys_gid = 0;
            currentEnterGroupId = 0;
        }

        public void disponse()
        {
            // Removal works with a new delegate because delegates compare equal by target and
            // method.
            dataManager.SelectedMembersEvent -= new EventHandler<SelectedMembersEventArgs>(DataManager_SelectedMembersEvent);
        }

        public void clearLv()
        {
            // Selection notifications raised while items are removed are not reported to
            // dataManager.
            syncing = true;
            com.clearlv(lvMembers);
            syncing = false;
        }

        /// <summary>
        /// 显示组成员（在组内的在前），返回成员ID
        /// </summary>
        public List<uint> GetGroupMembers(uint gid)
        {
            // Recorded even when no group matches; in that case the list ends up empty and no ids
            // are returned.
            queryGroupId = gid;
            GroupEntity group = dataManager.GroupList.Find(x => x.GroupId == gid);
            List<ListViewItem> items = new List<ListViewItem>();
            if (group != null)
            {
                // In-group ids come first with the online icons, then the remaining MemberIdList
                // ids with the offline icons.
                items = com.getMemberItems(group.MemberIdList, group.InGroup);
            }
            // Redrawing is suspended across the clear and the bulk add.
            lvMembers.BeginUpdate();
            clearLv();
            // Returns the uids in display order.
            List<uint> uids = com.addLvItems(lvMembers, items);
            lvMembers.EndUpdate();
            return uids;
        }

        /// <summary>
        /// 显示本单位及下级单位的全部用户
        /// </summary>
        public void GetAllMembers()
        {
            isDepartmentGroup = true;
            isGetChild = true;
            queryGroupId = 0;
            sys_gid = (uint)dataManager.UserInfo.SysGroupId;
            lvMembers.BeginUpdate();
            clearLv();
            // Lists members whose system group is in common.allsysGroups, using the online icon
            // for members who are online.
            com.addLvItems(lvMembers, com.getSysMemberItems().ToArray());
            lvMembers.EndUpdate();
        }

        /// <summary>
        /// 地图框选的成员（"id,id,..."）成为列表的选择
        /// </summary>
        public void MapSelectMember(string users)
        {
            List<uint> uids = new List<uint>();
            // A null string counts as empty, and empty entries are dropped: "12,,34" gives [12,
            // 34]. A non-numeric id throws before the selection changes.
            foreach (string id in (users ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                uids.Add(Convert.ToUInt32(id));
            }
            // Neither clearing nor selecting is reported to dataManager; uids that are not in the
            // list are ignored.
            ClearSelected();
            SelectItems(uids, true);
        }

        /// <summary>
        /// 调度标记：state 为 0 时去掉这些成员的标记，否则标出
        /// </summary>
        public void OnDispatch(int state, IList<uint> uids)
        {
            foreach (uint uid in uids)
            {
                int index = lvMembers.Items.IndexOfKey(uid.ToString());
                if (index >= 0)
                {
                    // State 0 restores the list's default text colour; any other value, such as 1
                    // or -1, marks the member red. Uids that are not shown are skipped.
                    lvMembers.Items[index].ForeColor = state == 0 ? lvMembers.ForeColor : Color.Red;
                }
            }
        }

        public void ClearSelected()
        {
            syncing = true;
            lvMembers.SelectedItems.Clear();
            syncing = false;
        }

        public void SetColorStyle(common.ColorStyle color)
        {
            // Any other style leaves the current image lists in place.
            if (color == common.ColorStyle.Green)
            {
                lvMembers.LargeImageList = memberImageList_Green;
                lvMembers.SmallImageList = memberImageList_Green;
            }
            else if (color == common.ColorStyle.Blue)
            {
                lvMembers.LargeImageList = memberImageList_Blue;
                lvMembers.SmallImageList = memberImageList_Blue;
            }
        }

        private uint[] GetSelectedIds()
        {
            List<uint> uids = new List<uint>();
            foreach (ListViewItem item in lvMembers.SelectedItems)
            {
                // Item names are uids, so a non-numeric Name throws here.
                uids.Add(Convert.ToUInt32(item.Name));
            }
            return uids.ToArray();
        }

        /// <summary>
        /// Runs under syncing, so selections applied from dataManager are not sent back to it.
        /// </summary>
        private void SelectItems(IEnumerable<uint> uids, bool selected)
        {
            syncing = true;
            foreach (uint uid in uids)
            {
                int index = lvMembers.Items.IndexOfKey(uid.ToString());
                if (index >= 0)
                {
                    lvMembers.Items[index].Selected = selected;
                }
            }
            syncing = false;
        }

        private delegate void SelectedMembersEvent_Handler(object sender, SelectedMembersEventArgs e);
        private void DataManager_SelectedMembersEvent(object sender, SelectedMembersEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until this method runs again on the UI thread, where the check
                // passes.
                this.Invoke(new SelectedMembersEvent_Handler(DataManager_SelectedMembersEvent), new object[] { sender, e });
                return;
            }
            // Remove true deselects the listed uids; false selects them.
            SelectItems(e.ChangeSelectedList, !e.Remove);
        }

        private void lvMembers_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            uint uid = Convert.ToUInt32(e.Item.Name);
            // 自己不作为选中成员上报
            if (syncing || uid == dataManager.UserInfo.UserId)
            {
                return;
            }
            new dataManager().SelectedMembersChange(!e.IsSelected, new List<uint> { uid });
        }

        private void lvMembers_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drag payload is only the dragged item, so the whole selection is left in
            // common.dropItemsUid.
            common.dropItemsUid = GetSelectedIds();
            lvMembers.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void lvMembers_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && onMouseRight != null)
            {
                onMouseRight(this, e);
            }
        }

        private void MembersCMS_Opening(object sender, CancelEventArgs e)
        {
            // The join items need a selection; the space-talk item stays enabled.
            bool selected = lvMembers.SelectedItems.Count > 0;
            CMSItemForJoinTem.Enabled = selected;
            CMSItemForJoinEver.Enabled = selected;
            if (OnCMS != null)
            {
                OnCMS(this, e);
            }
        }

        private void CMSItemForJoinTem_Click(object sender, EventArgs e)
        {
            // The selection is stored before the event, so handlers find the current ids in
            // common.dropItemsUid.
            common.dropItemsUid = GetSelectedIds();
            if (OnJoinGroupTem != null)
            {
                OnJoinGroupTem(this, e);
            }
        }

        private void CMSItemForJoinEver_Click(object sender, EventArgs e)
        {
            common.dropItemsUid = GetSelectedIds();
            if (OnJoinGroupEver != null)
            {
                OnJoinGroupEver(this, e);
            }
        }

        private void CMSItemForSpaceTalk_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked, so the new state is sent. With no
            // subscriber the check still toggles, but nothing is sent.
            if (KeysControlEvent != null)
            {
                KeysControlEventArgs args = new KeysControlEventArgs();
                args.RecordSpaceEnable = CMSItemForSpaceTalk.Checked;
                KeysControlEvent(this, args);
            }
        }
    }
}
