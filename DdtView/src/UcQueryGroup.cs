/*
 * Lists the groups from DataManager.dataManager.GroupList in a tree and adds members to a clicked
 * group. The list is loaded once, in the constructor. After the user confirms, the member ids in
 * the static common.dropItemsUid are sent to ActionManager. EmpowerMembership is used for
 * InGroupEver and Dispatch otherwise, with the node's Tag as the group id. onCompleteJoin is then
 * raised with the clicked node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Entity;
using DataManager;
namespace DdtView
{
    public partial class UcQueryGroup : UserControl
    {
        /// <summary>
        /// 委托...群组选择完成后出发
        /// </summary>
        public event EventHandler<TreeViewEventArgs> onCompleteJoin;
        /// <summary>
        /// 加入群组类型
        /// </summary>
        public enum JoinGroupType
        {
            /// <summary>
            /// 加入历史群组
            /// </summary>
            InGroupEver = 0,
            /// <summary>
            /// 加入临时组
            /// </summary>
            InGroupTems =1
        }
        /// <summary>
        /// Read at click time, so the host can switch the action between clicks. The default is
        /// EmpowerMembership.
        /// </summary>
        public JoinGroupType JoinType = JoinGroupType.InGroupEver;
        common com = new common();
        /// <summary>
        /// 初始化效用对讲群组管理窗口
        /// </summary>
        public UcQueryGroup()
        {
            InitializeComponent();
            // Group changes made after construction are not shown unless the control is recreated.
            OnGetGroups();
        }
        /// <summary>
        /// 获取群组列表
        /// </summary>
        private void OnGetGroups()
        {
            //获取修改TreeView
            List<TreeNode> gNode = com.getGroupItems(DataManager.dataManager.GroupList);
            com.clearTv(GroupTreeView);
            com.addTvItems(GroupTreeView, gNode);
        }

        private void GroupTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            //加入群组时主窗口显示
            Point ClickPoint = new Point(e.X, e.Y);
            // GetNodeAt returns null for a click below the last node, which leads to the "请选择对讲群组"
            // message.
            TreeNode CurrentNode = GroupTreeView.GetNodeAt(ClickPoint);
            if(CurrentNode != null)
            {
                DialogResult dr = MessageBox.Show("确定要加入“"+CurrentNode.Text + "”吗?", "加入群组", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.OK)
                {
                    // This static list is shared by every control that reads common, so members
                    // picked elsewhere are what gets joined.
                    uint[] uids = common.dropItemsUid;
                    if (uids != null && uids.Length > 0)
                    {
                        if (JoinType == JoinGroupType.InGroupEver)
                        {
                            IActionManager actionManager = DataManager.ActionManager.GetInstance();
                            //强插群成员
                            actionManager.EmpowerMembership(Convert.ToUInt32(CurrentNode.Tag), uids);
                        }
                        else //调集
                        {
                            IActionManager actionManager = DataManager.ActionManager.GetInstance();
                            //调集群成员
                            actionManager.Dispatch(Convert.ToUInt32(CurrentNode.Tag), uids);
                        }
                        //发出加入完成事件
                        TreeViewEventArgs args = new TreeViewEventArgs(CurrentNode);
                        if (onCompleteJoin != null)
                        {
                            onCompleteJoin(this, args);
                            
                        }
                        
                        
                        
                    }
                    else
                    {
                        MessageBox.Show("请选择成员！");}
                    // The list is cleared after any confirmed click, even when it was empty, so
                    // each join needs members picked again. Cancel keeps them.
                    common.dropItemsUid = null;
                }
            }
            else
            {
                MessageBox.Show("请选择对讲群组！");
            }
                
            
        }
    }
}
