/*
 * Lets an operator pick a department or message group from a tree, list its members with an icon
 * showing whether location reporting is on, and send commands to selected members to switch
 * location on or off or set a report period. BindTree builds the tree on Load, and
 * showGroupMembers or the search button fill listView_Member through listViewAddItem. Each list
 * item carries the member id in both Name and Tag. The MemberChangeEvent handler finds items by
 * that Name, and the command handlers read ids back from Tag through GetConfiguerUids. Member data
 * is read from dataManager's lists and commands go out through ActionManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataManager;
using Entity;
using IxtaTro.Utils.Log;
namespace GPSSwitchControl
{
    public partial class FormGPSswitch : Form
    {
        /// <summary>
        /// Subscribed in the constructor and unsubscribed in Dispose, so the form stops receiving
        /// member change notifications once it is disposed.
        /// </summary>
        private IGroupManager _GroupManager;
        /// <summary>
        /// Holds a reference only for the duration of SwitchLocation or SetReportPeriod; both set
        /// it back to null afterwards.
        /// </summary>
        private IActionManager _ActionManager;
        /// <summary>
        /// Checked once in FormGPSswitch_Load, so it must be set before the form is shown: "green"
        /// picks imageList_Member, and any other value picks imageList_Member_blue.
        /// </summary>
        public string SetColor = "green";

        #region 单位与群
        //图片索引
        private int image_group = 1;
        /// <summary>
        /// Tree node ImageIndex doubles as the node kind: showGroupMembers treats 0 as a department
        /// and 1 as a message group, so these two values must stay distinct.
        /// </summary>
        private int image_department = 0;

        //成员图片索引
        private int image_member_gpson = 0;
        /// <summary>
        /// Positions in both member image lists: 0 is the GPS-on icon and 1 the GPS-off icon,
        /// matching the key order set in the designer.
        /// </summary>
        private int image_member_gpsoff = 1;
        #endregion


        public FormGPSswitch()
        {
            InitializeComponent();
            _GroupManager = GroupManager.GetInstance();
            _GroupManager.MemberChangeEvent += new EventHandler<MemberChangeEventArgs>(_GroupManager_MemberChangeEvent);
        }
        private delegate void MemberChangeEvent_handler(object sender, MemberChangeEventArgs e);
        /// <summary>
        /// Updates only the icons of members already in the list; members not currently shown are
        /// ignored.
        /// </summary>
        private void _GroupManager_MemberChangeEvent(object sender, MemberChangeEventArgs e)
        {
            // Notifications may arrive on a non-UI thread, so the call is re-dispatched
            // synchronously onto the UI thread before any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new MemberChangeEvent_handler
                    (_GroupManager_MemberChangeEvent), new object[] { sender, e });
                return;
            }

            // Any exception is logged rather than thrown, so one bad notification does not break
            // the form.
            try
            {
                ListViewItem[] item = null;
                foreach (MemberEntity member in e.ChangeMemberList)
                {
                    // Items.Find matches on the item Name key, which listViewAddItem sets to the
                    // member id string; false limits the search to the top-level items.
                    item = listView_Member.Items.Find(member.MemberId.ToString(), false);
                    if (item.Length > 0)
                    {
                        if (member.LocationOn)
                        {
                            item[0].ImageIndex = image_member_gpson;
                        }
                        else
                        {
                            item[0].ImageIndex = image_member_gpsoff;
                        }
                    }
                }
            }
            catch (Exception e2)
            {
                AppLogger.Instance.Log.Error(e2.Message + e2.StackTrace);
            }

        }

        #region 搜索

        /// <summary>
        /// Searches across the whole member list rather than the selected tree node. The name
        /// filter uses a trimmed substring match, and then the GPS radio buttons narrow it further.
        /// When the "all" radio button is checked, no state filter is applied. For example, with "
        /// 张 " typed and "开启" checked, only members whose name contains "张" and whose LocationOn is
        /// true remain.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)//搜索
        {
            listView_Member.Items.Clear();
            List<MemberEntity> members = dataManager.MemberList;
            if (txt_Name.Text.Trim() != "")
                members = members.FindAll(
                x => x.MemberName.Contains(txt_Name.Text.Trim()));
            if (radioBtn_GPSOn.Checked)
            {
                members = members.FindAll(x => x.LocationOn);
            }
            else if (radioBtn_GPSOff.Checked)
            {
                members = members.FindAll(x => !x.LocationOn);
            }
            foreach (var member in members)
            {
                // A member is listed only if its SysGroupId matches an entry in SysGroupList;
                // members without such a match are silently left out.
                GroupEntity g = dataManager.SysGroupList.Find(x => x.SysGroupId
                    == member.SysGroupId);
                if (g != null)
                    listViewAddItem(member);
            }
            // The name box is cleared only when something was found, so a failed search keeps the
            // text for the user to edit.
            if (listView_Member.Items.Count == 0)
            {
                MessageBox.Show("未查到该人员或对该人员没有设置权限！");
            }
            else
            {
                txt_Name.Text = "";
            }
        }

        /// <summary>
        /// Tag stores the numeric id, which GetConfiguerUids and the refresh handler read back,
        /// while Name stores its string form as the lookup key for Items.Find.
        /// </summary>
        private void listViewAddItem(MemberEntity member)
        {
            ListViewItem li = new ListViewItem();
            li.Text = member.MemberName;
            li.Tag = member.MemberId;
            li.Name = member.MemberId.ToString();
            if (member.LocationOn)
            {
                li.ImageIndex = this.image_member_gpson;
            }
            else
            {
                li.ImageIndex = this.image_member_gpsoff;
            }
            listView_Member.Items.Add(li);
        }
        #endregion

        #region 配置
        /// <summary>
        /// GPS开关
        /// </summary>
        /// <param name="uids"></param>
        private void SwitchLocation(uint[] uids, bool switchvalue)
        {
            // A fresh instance is fetched for each call rather than kept between commands.
            _ActionManager = ActionManager.GetInstance();
            _ActionManager.ConfigureUserLocation(uids, switchvalue);
            _ActionManager = null;
        }

        /// <summary>
        /// 设置上传频率
        /// </summary>
        /// <param name="uids"></param>
        /// <param name="reportPeriod"></param>
        private void SetReportPeriod(uint[] uids, uint reportPeriod)
        {
            _ActionManager = ActionManager.GetInstance();
            _ActionManager.ConfigureUserReportPeriod(uids, reportPeriod);
            _ActionManager = null;
        }

        private void btn_SelectAll_Click(object sender, EventArgs e)
        {
            if (listView_Member.Items.Count > 0)
            {
                foreach (ListViewItem item in listView_Member.Items)
                {
                    item.Selected = true;
                }
            }
            // Focus is moved to the list so the selection highlight appears immediately.
            listView_Member.Focus();
        }

        private void btn_ClearSelect_Click(object sender, EventArgs e)
        {
            if (listView_Member.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listView_Member.SelectedItems)
                {
                    item.Selected = false;
                }
            }
        }

        /// <summary>
        /// After the command is sent, the selection is cleared. The icons are not changed here;
        /// they change only through MemberChangeEvent or the refresh menu item.
        /// </summary>
        private void btn_GPSon_Click(object sender, EventArgs e)
        {
            List<uint> idlist = GetConfiguerUids();
            if (idlist.Count > 0)
            {
                SwitchLocation(idlist.ToArray(), true);
            }
            if (listView_Member.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listView_Member.SelectedItems)
                {
                    item.Selected = false;
                }
            }
        }

        private void btn_GPSoff_Click(object sender, EventArgs e)
        {
            List<uint> idlist = GetConfiguerUids();
            if (idlist.Count > 0)
            {
                SwitchLocation(idlist.ToArray(), false);
            }
            if (listView_Member.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listView_Member.SelectedItems)
                {
                    item.Selected = false;
                }
            }
        }

        /// <summary>
        /// 获取要配置的人的uids
        /// </summary>
        /// <returns></returns>
        private List<uint> GetConfiguerUids()
        {
            // When nothing is selected, the user is prompted and an empty list is returned, so
            // every caller checks Count before sending a command.
            List<uint> idlist = new List<uint>();
            if (listView_Member.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择用户！");
            }
            else
            {
                foreach (ListViewItem item in listView_Member.SelectedItems)
                {
                    idlist.Add(Convert.ToUInt32(item.Tag));
                }
            }
            return idlist;
        }

        /// <summary>
        /// HideSelection is set to false so selected items stay highlighted while the user clicks
        /// the buttons.
        /// </summary>
        private void FormGPSswitch_Load(object sender, EventArgs e)
        {
            if (SetColor == "green")
            {
                this.listView_Member.LargeImageList = imageList_Member;
            }
            else
            {
                this.listView_Member.LargeImageList = imageList_Member_blue;
            }
            this.listView_Member.HideSelection = false;

            BindTree();

            // Shows the first child of the root node when one exists, otherwise the root itself.
            // Setting SelectedNode raises AfterSelect, not NodeMouseClick, so the list is filled
            // only once.
            if (treeView_group.Nodes.Count > 0)
            {
                TreeNode node = treeView_group.Nodes[0];
                if (treeView_group.Nodes[0].Nodes.Count > 0)
                {
                    node = treeView_group.Nodes[0].Nodes[0];
                }
                showGroupMembers(node);
                treeView_group.SelectedNode = node;
            }
        }
        #endregion

        #region 绑定树状图
        /// <summary>
        /// 绑定树状图
        /// </summary>
        private void BindTree()
        {
            // At every level, a department's message groups are added before its sub-departments,
            // so groups appear first under each node.
            DepartmentEntity root = dataManager.DepartmentTree;
            TreeNode rootNode = TurnToNode(root);
            if (root.ChatGroupList != null)
            {
                foreach (MsgGroup group in root.ChatGroupList)
                {
                    TreeNode subNode = TurnToNode(group);
                    rootNode.Nodes.Add(subNode);

                }
            }

            if (root.SubDepartmentList != null)
            {
                foreach (DepartmentEntity dep in root.SubDepartmentList)
                {

                    BindSubTreeNode(rootNode, dep);
                }
            }

            treeView_group.Nodes.Add(rootNode);
            treeView_group.ExpandAll();
        }

        /// <summary>
        /// Builds the whole subtree for a department recursively before attaching it to depNode.
        /// </summary>
        private void BindSubTreeNode(TreeNode depNode, DepartmentEntity department)
        {
            TreeNode subNode = TurnToNode(department);
            if (department.ChatGroupList != null)
            {
                foreach (MsgGroup group in department.ChatGroupList)
                {
                    TreeNode subNode1 = TurnToNode(group);
                    subNode.Nodes.Add(subNode1);
                }
            }

            if (department.SubDepartmentList != null)
            {
                foreach (DepartmentEntity dep in department.SubDepartmentList)
                {

                    BindSubTreeNode(subNode, dep);

                }
            }
            depNode.Nodes.Add(subNode);

        }

        /// <summary>
        /// 单位转树节点模型
        /// </summary>
        /// <param name="dep"></param>
        /// <returns></returns>
        internal TreeNode TurnToNode(DepartmentEntity dep)
        {
            // The "d_" and "g_" prefixes keep department and group node keys apart even when their
            // ids are equal. Tag holds the bare id, which showGroupMembers parses with
            // Convert.ToInt32.
            return new TreeNode()
            {
                Name = "d_" + dep.Did.ToString(),
                Text = dep.Name.ToString(),
                Tag = dep.Did.ToString(),
                ImageIndex = image_department
            };
        }

        /// <summary>
        /// 消息群转树模型
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        internal TreeNode TurnToNode(MsgGroup group)
        {
            return new TreeNode()
            {
                Name = "g_" + group.gid.ToString(),
                Text = group.name.Trim(),
                Tag = group.gid.ToString(),
                ImageIndex = image_group
            };

        }

        /// <summary>
        /// 改变每个模型被选择时候的样子
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_group_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The designer sets SelectedImageIndex to 0, so this copies the node's own index.
            // Without it, a selected group node would show the department icon.
            treeView_group.SelectedImageIndex = e.Node.ImageIndex;
        }

        /// <summary>
        /// 展示该模型下的成员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_group_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // NodeMouseClick fires for any mouse button, so a right-click on a node also reloads
            // the list.
            listView_Member.Items.Clear();
            showGroupMembers(e.Node);
        }

        /// <summary>
        /// 展示某个模型（部门或群）下的所有子节点【成员】
        /// </summary>
        private void showGroupMembers(TreeNode node)
        {
            //部门
            if (node.ImageIndex == image_department)
            {
                // A department node's id is compared against each member's SysGroupId, so every
                // member whose SysGroupId equals that id is listed.
                int departmentId = Convert.ToInt32(node.Tag);
                List<MemberEntity> members = dataManager.MemberList.FindAll(x => x.SysGroupId == departmentId);
                foreach (MemberEntity member in members)
                {
                    listViewAddItem(member);
                }
            }
            else if (node.ImageIndex == image_group)//群
            {
                int groupId = Convert.ToInt32(node.Tag);
                // The int parsed from Tag is cast back to uint to match GroupId. Member ids in the
                // group are then resolved one by one, and ids with no MemberList entry are
                // skipped.
                GroupEntity group = dataManager.GroupList.Find(x => x.GroupId == (uint)groupId);

                foreach (uint memberID in group.MemberIdList)
                {
                    MemberEntity mem = dataManager.MemberList.Find(x => x.MemberId == memberID);
                    if (mem != null)
                    {
                        GroupEntity g = dataManager.SysGroupList.Find(x => x.SysGroupId == mem.SysGroupId);
                        if (g != null)
                            listViewAddItem(mem);
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// The on/off items are hidden when nothing is selected, while the refresh item stays
        /// visible in every case.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (listView_Member.SelectedItems.Count > 0)
            {
                this.toolStripMenuItem_GPSON.Visible = true;
                this.toolStripMenuItem_GPSOFF.Visible = true;
            }
            else
            {
                this.toolStripMenuItem_GPSON.Visible = false;
                this.toolStripMenuItem_GPSOFF.Visible = false;
            }
        }

        /// <summary>
        /// Icons are first reset from the LocationOn values already held in MemberList. Then the
        /// ids of all listed members, not only the selected ones, are passed to QueryUser.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<uint> memberids = new List<uint>();
            foreach (ListViewItem item in listView_Member.Items)
            {
                memberids.Add(Convert.ToUInt32(item.Tag));
                var member = dataManager.MemberList.Find(x => x.MemberId == Convert.ToUInt32(item.Tag));
                if (member.LocationOn)
                {
                    item.ImageIndex = image_member_gpson;
                }
                else
                {
                    item.ImageIndex = image_member_gpsoff;
                }
            }
            if (memberids.Count > 0)
            {
                _GroupManager.QueryUser(memberids);
            }
        }

        /// <summary>
        /// Unlike the bottom buttons, these menu handlers leave the selection in place after
        /// sending.
        /// </summary>
        private void toolStripMenuItem_GPSON_Click(object sender, EventArgs e)
        {
            if (listView_Member.SelectedItems.Count > 0)
            {
                List<uint> idlist = GetConfiguerUids();
                if (idlist.Count > 0)
                {
                    SwitchLocation(idlist.ToArray(), true);
                }
            }
        }

        private void toolStripMenuItem_GPSOFF_Click(object sender, EventArgs e)
        {
            if (listView_Member.SelectedItems.Count > 0)
            {
                List<uint> idlist = GetConfiguerUids();
                if (idlist.Count > 0)
                {
                    SwitchLocation(idlist.ToArray(), false);
                }
            }
        }

        /// <summary>
        /// The period is taken in seconds. Text that cannot be parsed as an Int32, such as "abc" or
        /// a value beyond Int32 range, lands in the catch block. Values of 0 or less are rejected
        /// before anything is sent. For example, the default "30" is sent as 30u.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            List<uint> idlist = GetConfiguerUids();
            if (idlist.Count > 0)
            {
                int period = 0;
                try
                {
                    period = Convert.ToInt32(txt_ReportPeriod.Text.Trim());
                    if (period <= 0)
                    {
                        MessageBox.Show("请输入大于0的数字！");
                        return;
                    }
                    SetReportPeriod(idlist.ToArray(), (uint)period);
                    if (listView_Member.SelectedItems.Count > 0)
                    {
                        foreach (ListViewItem item in listView_Member.SelectedItems)
                        {
                            item.Selected = false;
                        }
                    }
                    MessageBox.Show("频率设置成功，GPS定位已开启！");
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入数字！");
                }
            }
        }
    }
}
