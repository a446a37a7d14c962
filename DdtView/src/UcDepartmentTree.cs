/*
 * Shows the department hierarchy from dataManager.DepartmentTree as a TreeView and keeps it
 * current. The constructor subscribes to the group manager's GetDepartmentEvent, and each raise is
 * marshalled onto the UI thread. If the tree is empty or still shows the "正在加载中" placeholder, it
 * is rebuilt from scratch. Otherwise the new data is merged into the existing nodes. Nodes are
 * matched by Name "d_" plus the department's Did, and a left click on such a node stores that id
 * and the node text in SelectGroupID and SelectGroupnname.
 */
using System;
using System.Windows.Forms;
using Entity;
using IxtaTro.Utils.Log;
using DataManager;
namespace DdtView
{
    public partial class UcDepartmentTree : UserControl
    {
        /// <summary>
        /// Singleton group manager, set in the constructor; Dispose unsubscribes the department
        /// handler from it.
        /// </summary>
        IGroupManager _GroupManager;//组
        /// <summary>
        /// Helper shared by the build and merge paths; TurnToNode makes one TreeNode per
        /// DepartmentEntity.
        /// </summary>
        common com = new common();
        #region "1.1.委托先声明"
        /// <summary>
        /// 委托,接收离开部门组委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private delegate void RecvGetDepartmentEventHandle(object sender, EventArgs e);
        #endregion
        public enum SelectIDEnum
        {
            Sys_GroupID = 0,
            Dj_GroupID = 1,
        }
        #region "2.1.对外声明属性"

        /// <summary>
        /// Filled only by a left click on a "d_" node; it keeps its last value until another such
        /// click.
        /// </summary>
        private int selectGroupID;
        private string selectGroupnname;
        private SelectIDEnum _IDType;
        public int SelectGroupID { get => selectGroupID; set => selectGroupID = value; }
        public string SelectGroupnname { get => selectGroupnname; set => selectGroupnname = value; }
        public SelectIDEnum IDType { get => _IDType; set => _IDType = value; }

        #endregion
        /// <summary>
        /// 初始化效用部门群组树形管理窗口
        /// </summary>
        public UcDepartmentTree()
        {
            InitializeComponent();
            this.Focus();
            _GroupManager = GroupManager.GetInstance();
            eventload();
        }
        private void eventload()
        {

            // The handler is added once per control and removed in Dispose, so the manager neither
            // keeps this control alive nor calls it after disposal.
            _GroupManager.GetDepartmentEvent += new EventHandler<EventArgs>(_GroupManager_GetDepartmentEvent);

        }




        /// <summary>
        /// 经典单位列表生成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _GroupManager_GetDepartmentEvent(object sender, EventArgs e)
        {
            //需要界面刷新，使用主线程记数
            if (this.InvokeRequired)
            {
                // Invoke is synchronous: the worker thread waits while this same handler runs
                // again on the UI thread, where InvokeRequired is false.
                this.Invoke(new RecvGetDepartmentEventHandle(this._GroupManager_GetDepartmentEvent), new object[] { sender, e });
            }
            else
            {
                try
                {
                    // The designer seeds the tree with a "正在加载中" placeholder, so the first event
                    // clears and builds, and later events merge. An empty tree, for example after
                    // a build that found no data, is built again.
                    if (treeView1.Nodes.Count > 0)
                    {
                        //先判断第0位是否为正在加载中
                        if (treeView1.Nodes[0].Text.Contains("正在加载中"))
                        {
                            treeView1.Nodes.Clear();   //创建treeview时，可能有些国标的树形菜单图标为空，要进行清空；
                            BuildTree();
                        }
                        else
                        {
                            CompareTree();
                        }
                    }
                    else
                    {
                        BuildTree();
                    }

                    // Only the first root is expanded; after a merge that added a new root, the
                    // older root stays first.
                    if (treeView1.Nodes.Count > 0)
                    {
                        treeView1.Nodes[0].Expand();
                    }

                }
                catch (Exception ex)
                {
                    // Failures are logged and not rethrown, so the tree stays as it was at the
                    // point of failure.
                    AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                }
            }


        }
        /// <summary>
        /// 构建树结构1(依规定，树结构只构造2次。第2次进行的是对比生成）
        /// </summary>
        private void BuildTree()
        {
            // When there is no data nothing is added; after the placeholder has been cleared, the
            // tree stays empty until a later event builds it.
            if (dataManager.DepartmentTree != null)
            {
                DepartmentEntity department = dataManager.DepartmentTree;
                TreeNode depNode = com.TurnToNode(department);

                if (department.SubDepartmentList != null)
                {
                    foreach (DepartmentEntity subDepartment in department.SubDepartmentList)
                    {
                        //以递归方式绑定子节点.
                        BindSubTreeNode(depNode, subDepartment);
                    }
                }
                // The whole subtree is assembled before this single Add attaches it to the visible
                // TreeView.
                treeView1.Nodes.Add(depNode);
            }
        }
        /// <summary>
        /// 以递归方式绑定子节点.
        /// </summary>
        /// <param name="depNode"></param>
        /// <param name="department"></param>
        private void BindSubTreeNode(TreeNode depNode, DepartmentEntity department)
        {
            // Depth-first: a node's whole subtree is attached to it before the node is added to
            // its parent.
            TreeNode subdepNode = com.TurnToNode(department);
            if (department.SubDepartmentList != null)
            {
                foreach (DepartmentEntity subDepartment in department.SubDepartmentList)
                {
                    //以递归方式绑定子节点.
                    BindSubTreeNode(subdepNode, subDepartment);
                }
            }
            depNode.Nodes.Add(subdepNode);


        }


        /// <summary>
        /// 构建比较树结构2
        /// </summary>
        private void CompareTree()
        {
            // The merge only adds missing nodes and updates text; it never removes a node, even
            // when its department is gone from the data.
            if (dataManager.DepartmentTree != null)
            {
                //构造新的树形部门与原来树形部门树进行比对，不同的部分进行替换
                DepartmentEntity department = dataManager.DepartmentTree;
                //以部门树结节的处理的结点名称的DepartmentID去树结构中查找单位节点，结果为0则代表没有找到；
                TreeNode[] DepartmentItems = treeView1.Nodes.Find("d_" + department.Did.ToString(), false);
                // An unmatched root, for example after the root department changed, is added as a
                // second root beside the old one.
                if (DepartmentItems.Length == 0)
                {
                    //实例化部门节点对象，名称使用部门实体对象名称，名称用ID作为标识；ID唯一而名称可能存在重复；
                    TreeNode depNode = com.TurnToNode(department);
                    

                    //判断部门是否具备挂载子树，有则遍历替换；

                    if (department.SubDepartmentList != null)
                    {
                        foreach (DepartmentEntity subDepartment in department.SubDepartmentList)
                        {
                            //以递归方式绑定子节点.
                            BindSubTreeNode(depNode, subDepartment);
                        }
                    }
                    treeView1.Nodes.Add(depNode);
                }
                else
                {
                    // Find can return several nodes with the same Name; only the first is updated.
                    TreeNode depNode = DepartmentItems[0];
                    if (depNode.Text.ToString() != department.Name.ToString())
                    {
                        depNode.Text = department.Name;
                    }
                    if (department.SubDepartmentList != null)
                    {
                        foreach (DepartmentEntity subDepartment in department.SubDepartmentList)
                        {
                            //以递归方式绑定子节点.
                            CompareSubTreeNode(depNode, subDepartment);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 以递归方式绑定子节点.
        /// </summary>
        /// <param name="depNode"></param>
        /// <param name="department"></param>
        private void CompareSubTreeNode(TreeNode depNode, DepartmentEntity department)
        {
            // The search is limited to the direct children of depNode. A department that has moved
            // to another parent is therefore not found here and gets a new node under its new
            // parent.
            TreeNode[] DepartmentItems = depNode.Nodes.Find("d_" + department.Did.ToString(), false);
            // This is null only in the not-found branch, where it is replaced at once by a new
            // node.
            TreeNode subDepNode = DepartmentItems.Length > 0 ? DepartmentItems[0] : null;
            if (DepartmentItems.Length == 0)
            {
                subDepNode = com.TurnToNode(department);
                
                if (department.SubDepartmentList != null)
                {
                    foreach (DepartmentEntity subDepartment in department.SubDepartmentList)
                    {
                        //以递归方式绑定子节点.
                        BindSubTreeNode(subDepNode, subDepartment);
                    }
                }
                // A new department found during the merge is added under depNode, its parent.
                depNode.Nodes.Add(subDepNode);
            }
            else
            {

                if (subDepNode.Name.ToString() != department.Name.ToString())
                {
                    // Only the displayed text changes. The node keeps its Name, image and
                    // children, and its expanded state is left as it was.
                    subDepNode.Text = department.Name;
                }
                if (department.SubDepartmentList != null)
                {
                    foreach (DepartmentEntity subDepartment in department.SubDepartmentList)
                    {
                        //以递归方式绑定子节点.
                        CompareSubTreeNode(subDepNode, subDepartment);
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标悬停时显示加减号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_MouseHover(object sender, EventArgs e)
        {
            treeView1.ShowPlusMinus = true;
        }        
        /// <summary>
        /// 选择单位事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            try
            {
                // Clicks on the expand glyph or on blank space in the row fall outside Bounds and
                // are ignored.
                if (e.Node.Bounds.Contains(e.X, e.Y))
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // The "d_" prefix marks a department node. For Name "d_42", Replace gives
                        // "42", so SelectGroupID becomes 42.
                        if (e.Node.Name.IndexOf("d_") >= 0)
                        {
                            //获取当前部门信息
                            SelectGroupID = Convert.ToInt32(e.Node.Name.Replace("d_", ""));
                            SelectGroupnname = e.Node.Text;
                        }
                    }
                    else
                    {
                        // A right or middle click selects the node without changing SelectGroupID.
                        treeView1.SelectedNode = e.Node;
                    }
                }
            }
            catch (Exception)
            {
                
            }

        }

        private void con_OnDepartmentGroupMemberChange(object sender, MsgUserListEventArgs e)
        {
            System.Collections.Generic.List<MsgUser> listUsers = e.UserList;
            if (listUsers == null)
            {
                return;
            }

        }



        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Copying the node's own icon into SelectedImageIndex stops a selected node from
            // switching to image 0.
            treeView1.SelectedImageIndex = e.Node.ImageIndex;
        }
    }
}
