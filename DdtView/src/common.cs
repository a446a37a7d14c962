/*
 * Helpers that keep WinForms list views and tree views in step with the app's group, department
 * and member data, plus some static state shared across views. Items and nodes are looked up by
 * their Name key, so each key has a fixed format: a bare or "g_"-prefixed group id, a
 * "d_"-prefixed department id, or a member id that is bare in lists and "u_"-prefixed in trees.
 * The conversion methods choose an icon index from a member's online or in-group state and its
 * audio flag, and put that index into Tag as a string. Member lookups read
 * DataManager.dataManager.MemberList, and TurnToMemberItem reads the instance field
 * ListViewGroups, which callers set beforehand. Most conversion methods catch exceptions, log
 * them, and return whatever was built up to that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxtaTro.Utils.Log;
using Entity;
using DataManager;
using System.Runtime.CompilerServices;

namespace DdtView
{
    public class common
    {
        #region "图标"
        /// <summary>
        /// Image-list indexes for member list items and group or department tree nodes. Online
        /// members with audio enabled get 3 and without it get 4; offline members get 5 and 6. The
        /// static group index 0 is also used by the two getGroupItems overloads and by
        /// TurnToNode(MsgGroup).
        /// </summary>
        public static int img_online_gotmic = 0;
        public static int img_online_audio_gpson = 3;
        public static int img_online_unaudio_gpson = 4;
        public static int img_outline_audio_gpson = 5;
        public static int img_outline_unaudio_gpson = 6;
        public static int img_static_group = 0;
        public static int img_temp_group = 1;
        public static int img_department = 7;

        public enum memberLvImgIndex
        {
            /// <summary>
            /// 在线GPS功能开启
            /// </summary>
            online = 0,
            /// <summary>
            /// 不在线GPS功能开启
            /// </summary>
            outline = 1,
            /// <summary>
            ///  在线GPS功能关闭
            /// </summary>
            online_unAudio = 2,
            /// <summary>
            ///  不在线GPS功能关闭
            /// </summary>
            outline_unAudio = 3,
            /// <summary>
            ///  正在讲话
            /// </summary>
            talking = 4

        }

        public enum ImgType
        {
            /// <summary>
            /// 96 x 96
            /// </summary>
            Big = 0,

            /// <summary>
            /// 32 x 32
            /// </summary>
            Small = 1
        }

        public enum ColorStyle
        {
            Green = 1,
            Blue = 2
        }
        #endregion

        #region listView区域
        public void clearlv(ListView lv)
        {
            lv.Clear();
        }

        public void addLvItem(ListView lv, ListViewItem item)
        {
            lv.Items.Add(item);
        }

        /// <summary>
        /// Adds the items in order and collects each item's Name parsed as a uint. If a Name is not
        /// a number, the loop stops and the exception is swallowed. Items added before that stay in
        /// the view, and the ids collected so far are returned.
        /// </summary>
        public List<uint> addLvItems(ListView lv, List<ListViewItem> items)
        {
            List<uint> gids = new List<uint>();
            try
            {
                foreach (ListViewItem l in items)
                {
                    lv.Items.Add(l);
                    gids.Add(Convert.ToUInt32(l.Name));
                }
            }
            catch (Exception ex)
            { }
            return gids;
        }

        /// <summary>
        /// Adds the items in array order. If an exception is thrown, it is swallowed and items
        /// added before it remain.
        /// </summary>
        internal void addLvItems(DoubleBufferListView lv, ListViewItem[] items)
        {
            try
            {
                for (int i = 0; i < items.Length; i++)
                {
                    lv.Items.Add(items[i]);
                }
            }
            catch (Exception ex)
            { }

        }

        public void removeLvItems(ListView lv, List<ListViewItem> items)
        {
            foreach (ListViewItem l in items)
            {
                lv.Items.Remove(l);
            }
        }

        public void removeLvItems(ListView lv, List<int> indexs)
        {
            foreach (int i in indexs)
            {
                lv.Items.RemoveAt(i);
            }
        }

        /// <summary>
        /// RemoveByKey removes the first item with that Name, and keys that match nothing are
        /// ignored.
        /// </summary>
        public void removeLvItems(ListView lv, List<string> keys)
        {

            foreach (string k in keys)
            {
                lv.Items.RemoveByKey(k);
            }

        }

        /// <summary>
        /// Makes the view match the given items. The first loop removes view items that are not in
        /// the list, comparing by reference. It runs from the last index down to 0 so that removals
        /// do not shift the indexes still to be visited. The second loop adds each item whose Name
        /// is not yet in the view and replaces the item that has the same key.
        /// </summary>
        public void edLvItems(ListView lv, List<ListViewItem> items)
        {
            //删除不在列表中的  
            for (int i = lv.Items.Count - 1; i >= 0; i--)
            {
                if (!items.Contains(lv.Items[i]))
                {
                    lv.Items[i].Remove();
                }
            }

            foreach (ListViewItem l in items)
            {
                // IndexOfKey finds the first item whose Name equals the key, so with duplicate
                // Names only the first is replaced.
                int index = lv.Items.IndexOfKey(l.Name);
                if (index < 0)
                {

                    //增加在新列表中新的项
                    this.addLvItem(lv, l);
                }
                else
                {
                    lv.Items[index] = l;
                }
            }
        }

        /// <summary>
        /// 用列表项更新某一列表项
        /// </summary>
        /// <param name="item">列表中的项</param>
        public void edLvItem(ListView lv, ListViewItem item)
        {
            int index = lv.Items.IndexOfKey(item.Name);
            if (index < 0)
            {

                //增加在新列表中新的项
                this.addLvItem(lv, item);
            }
            else
            {
                lv.Items[index] = item;
            }
        }

        /// <summary>
        /// Matches by reference, so a different ListViewItem object with the same Name returns
        /// false. The overload below matches by Name instead.
        /// </summary>
        public bool findLvItem(ListView lv, ListViewItem item)
        {
            bool b = false;
            if (lv.Items.IndexOf(item) >= 0)
            {
                b = true;
            }
            return b;
        }

        public bool findLvItem(ListView lv, string key)
        {
            bool b = false;
            if (lv.Items.IndexOfKey(key) >= 0)
            {
                b = true;
            }
            return b;
        }
        #endregion

        #region treeView区域
        public void clearTv(TreeView tv)
        {
            tv.Nodes.Clear();
        }
        public void addTvItem(TreeView tv, TreeNode item)
        {
            tv.Nodes.Add(item);
        }
        /// <summary>
        /// Inserts at index 0, so the most recently added child appears first under the parent
        /// node.
        /// </summary>
        public void addTvItem(TreeNode tv, TreeNode item)
        {
            tv.Nodes.Insert(0, item);
        }

        public void addTvItems(TreeView tv, List<TreeNode> items)
        {
            foreach (TreeNode g in items)
            {
                tv.Nodes.Add(g);
            }
        }

        /// <summary>
        /// A null parent or child is ignored instead of throwing.
        /// </summary>
        public void AddSubNode(TreeNode pn, TreeNode cnode)
        {
            if (pn == null || cnode == null)
            {
                return;
            }
            pn.Nodes.Add(cnode);
        }


        public void removeTvItems(TreeView tv, List<TreeNode> items)
        {
            foreach (TreeNode g in items)
            {
                tv.Nodes.Remove(g);
            }
        }

        public void removeTvItems(TreeView tv, List<int> indexs)
        {
            foreach (int i in indexs)
            {
                tv.Nodes.RemoveAt(i);
            }
        }

        public void removeTvItems(TreeView tv, List<string> keys)
        {
            foreach (string k in keys)
            {
                tv.Nodes.RemoveByKey(k);
            }
        }

        /// <summary>
        /// Searches only the direct children of the given node, not deeper levels.
        /// </summary>
        public void removeTvItems(TreeNode tn, List<string> keys)
        {
            foreach (string k in keys)
            {
                tn.Nodes.RemoveByKey(k);
            }
        }

        /// <summary>
        /// Adds nodes whose key is new and replaces nodes with a matching key. Unlike edLvItems, it
        /// does not remove nodes that are missing from the list.
        /// </summary>
        public void edTvItems(TreeView tv, List<TreeNode> items)
        {
            foreach (TreeNode item in items)
            {
                int index = tv.Nodes.IndexOfKey(item.Name);
                if (index < 0)
                {
                    addTvItem(tv, item);
                }
                else
                {
                    tv.Nodes[index] = item;
                }
            }
        }

        /// <summary>
        /// Only renames a top-level node. Its key must be the bare gid string, as produced by
        /// getGroupItems(List&lt;MsgGroup&gt;); nodes keyed "g_" plus the gid are not found.
        /// Nothing happens if no node matches.
        /// </summary>
        public void edTvItem(TreeView tv, uint gid, string name)
        {
            int index = tv.Nodes.IndexOfKey(gid.ToString());

            if (index >= 0)
            {
                tv.Nodes[index].Text = name;
            }
        }

        public bool findTvItem(TreeView tv, TreeNode item)
        {
            bool b = false;
            if (tv.Nodes.IndexOf(item) >= 0)
            {
                b = true;
            }
            return b;
        }

        public bool findTvItem(TreeView tv, string key)
        {
            bool b = false;
            if (tv.Nodes.IndexOfKey(key) >= 0)
            {
                b = true;
            }
            return b;
        }

        /// <summary>
        /// 从节点文本中取数字
        /// </summary>
        /// <param name="NodeText"></param>
        /// <returns></returns>
        internal int[] GetNumFromNodeText(string NodeText)
        {
            int[] iNum = new int[3];
            string numText = NodeText.Substring(NodeText.LastIndexOf('(') + 1, NodeText.LastIndexOf(')') - NodeText.LastIndexOf('(') - 1);
            string[] n = numText.Split('/');

            for (int i = 0; i < n.Length; i++)
            {
                iNum[i] = Convert.ToInt32(n[i]);
            }
            return iNum;
        }

        /// <summary>
        /// Strips the trailing count suffix, so "Team(3/5/8)" gives "Team". Text with no '(' is
        /// returned unchanged, and so is text starting with '(', because the check needs an index
        /// above 0.
        /// </summary>
        internal string GetNameFromNodeText(string NodeText)
        {
            string strName = NodeText;
            if (NodeText.LastIndexOf('(') > 0)
            {
                strName = NodeText.Substring(0, NodeText.LastIndexOf('('));
            }
            return strName;
        }

        #endregion

        #region 组件与数据转换
        /// <summary>
        /// Keeps only static groups and keys each node by the bare gid. Tag holds the group type as
        /// a number string rather than the id. An exception, such as a null name, ends the loop; it
        /// is logged and the nodes built so far are returned.
        /// </summary>
        internal List<TreeNode> getGroupItems(List<MsgGroup> groups)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            try
            {
                for (int i = 0; i < groups.Count; i++)
                {
                    MsgGroup g = groups[i];

                    if (g.type == (int)EnpGroupType.StaticGroup)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Name = g.gid.ToString();
                        tn.Text = g.name.Trim();
                        tn.Tag = Convert.ToInt32(g.type).ToString();
                        tn.ImageIndex = common.img_static_group;

                        nodes.Add(tn);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return nodes;
        }


        /// <summary>
        /// Keeps every group except department groups and keys each node as "g_" plus the id, with
        /// the id also in Tag. An exception is logged and the partial list is returned.
        /// </summary>
        internal List<TreeNode> getGroupItems(List<GroupEntity> groups)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            try
            {
                for (int i = 0; i < groups.Count; i++)
                {
                    GroupEntity g = groups[i];
                    if (g.Type != (int)EnpGroupType.DepartmentGroup)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Name = "g_" + g.GroupId.ToString();
                        tn.Text = g.GroupName.Trim();
                        tn.Tag = Convert.ToInt32(g.GroupId).ToString();
                        tn.ImageIndex = common.img_static_group;
                        nodes.Add(tn);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return nodes;
        }

        /// <summary>
        /// Department nodes are keyed "d_" plus Did, so they cannot collide with "g_" group keys in
        /// the same tree.
        /// </summary>
        internal TreeNode TurnToNode(DepartmentEntity dep)
        {
            TreeNode tn = new TreeNode();
            tn.Name = "d_" + dep.Did.ToString();
            tn.Text = dep.Name.ToString();
            tn.Tag = dep.Did.ToString();
            tn.ImageIndex = common.img_department;
            return tn;
        }

        /// <summary>
        /// Appends a "(0/0/0)" count suffix that GetNumFromNodeText and GetNameFromNodeText can
        /// later parse back out.
        /// </summary>
        internal TreeNode TurnToNode(MsgGroup group)
        {
            TreeNode tn = new TreeNode();
            tn.Name = ("g_" + group.gid.ToString());
            tn.Text = group.name.Trim() + "(0/0/0)";
            tn.Tag = Convert.ToInt32(group.gid).ToString();
            tn.ImageIndex = common.img_static_group;

            return tn;
        }

        internal List<ListViewItem> getMemberItems(List<MsgUser> members, ref IList<uint> onlineUids)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            try
            {
                for (int i = 0; i < members.Count; i++)
                {
                    MsgUser u = members[i];
                    ListViewItem lvitem = new ListViewItem();
                    lvitem.Name = u.uid.ToString();
                    lvitem.Text = u.name.Trim();

                    // A uid found in onlineUids counts as online. Every copy is then removed from the
                    // caller's list, so after the call onlineUids holds only ids that matched no
                    // member.
                    if (onlineUids.Contains(u.uid))
                    {

                        if (u.audio_enabled)
                        {
                            lvitem.ImageIndex = common.img_online_audio_gpson;
                        }
                        else
                        {
                            lvitem.ImageIndex = common.img_online_unaudio_gpson;
                        }

                        while (onlineUids.Contains(u.uid))
                        {
                            onlineUids.Remove(u.uid);
                        }
                    }
                    else
                    {

                        if (u.audio_enabled)
                        {
                            lvitem.ImageIndex = common.img_outline_audio_gpson;
                        }
                        else
                        {
                            lvitem.ImageIndex = common.img_outline_unaudio_gpson;
                        }
                    }
                    // Tag keeps the chosen image index as a string, for example "3" for an online
                    // member with audio enabled.
                    lvitem.Tag = lvitem.ImageIndex.ToString();
                    items.Add(lvitem);

                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return items;
        }

        /// <summary>
        /// Builds a list item keyed by the member id. If ListViewGroups is set and has a group
        /// named after the member's SysGroupId, the item joins that group. ingroup selects the
        /// online icon set over the offline one. An exception is swallowed, and the item comes back
        /// with only the fields set before the failure.
        /// </summary>
        internal ListViewItem TurnToMemberItem(MemberEntity member, bool ingroup)
        {
            ListViewItem lvitem = new ListViewItem();
            try
            {
                lvitem.Name = member.MemberId.ToString();
                lvitem.Text = member.MemberName.Trim();
                if (ListViewGroups != null)
                {
                    ListViewGroup lvg = ListViewGroups.Find(x => x.Name == member.SysGroupId.ToString());
                    if (lvg != null)
                    {
                        lvitem.Group = lvg;
                    }
                }

                if (ingroup)
                {
                    if (member.Audio_enabled)
                    {
                       lvitem.ImageIndex = common.img_online_audio_gpson;
                    }
                    else
                    {
                        lvitem.ImageIndex = common.img_online_unaudio_gpson;
                    }
                }
                else
                {
                    if (member.Audio_enabled)
                    {
                        lvitem.ImageIndex = common.img_outline_audio_gpson;
                    }
                    else
                    {
                        lvitem.ImageIndex = common.img_outline_unaudio_gpson;
                    }
                }
                lvitem.Tag = lvitem.ImageIndex.ToString();
            }
            catch (Exception ex)
            {
            }
            return lvitem;
        }

        /// <summary>
        /// Tree counterpart of a member list item: keyed "u_" plus the id, with the id in Tag and a
        /// fixed image index regardless of state.
        /// </summary>
        internal static TreeNode TurnToMemberNode(MemberEntity member)
        {
            TreeNode tn = new TreeNode();
            tn.Name = "u_" + member.MemberId.ToString();
            tn.Text = member.MemberName;
            tn.Tag = member.MemberId.ToString();
            tn.ImageIndex = 1;

            return tn;
        }

        internal List<ListViewItem> getMemberItems(List<uint> list, List<uint> ingrouplist)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            List<uint> usergroups = new List<uint>();

            try
            {
                if (ingrouplist != null)
                {
                    for (int i = 0; i < ingrouplist.Count; i++)
                    {

                        // Linear search over the whole member list for each id.
                        MemberEntity me = DataManager.dataManager.MemberList.Find(x => x.MemberId == ingrouplist[i]);
                        if (me == null)
                        {
                            me = new MemberEntity();
                            me.MemberId = ingrouplist[i];
                        }
                        ListViewItem lvitem = TurnToMemberItem(me, true);

                            items.Add(lvitem);
                    }
                }

                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Ids already listed as in-group are skipped, which avoids duplicates.
                        if (ingrouplist == null || !ingrouplist.Contains(list[i]))
                        {
                            MemberEntity me = DataManager.dataManager.MemberList.Find(x => x.MemberId == list[i]);
                            if (me == null)
                            {
                                me = new MemberEntity();
                                me.MemberId = list[i];
                            }
                            ListViewItem lvitem = TurnToMemberItem(me, false);
                                items.Add(lvitem);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return items;
        }

        //中控查询用户时显示
        internal List<ListViewItem> getSysMemberItems(uint sysgid,uint queryGroupId)
        {
            List<ListViewItem> items = new List<ListViewItem>();

            try
            {
                List<MemberEntity> MemberList = new List<MemberEntity>();
                MemberList = DataManager.dataManager.MemberList.FindAll(x => x.SysGroupId == sysgid);

                foreach (MemberEntity m in MemberList)
                {
                    ListViewItem lvitem;
                    if (m.Online && m.CurrentGroupId == queryGroupId)
                    {
                        lvitem = TurnToMemberItem(m,true);
                    }
                    else
                    {
                        lvitem = TurnToMemberItem(m, false);
                    }
                    items.Add(lvitem);
                }

            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return items;
        }

        /// <summary>
        /// Lists members from every system group in allsysGroups, with icons chosen by online state
        /// alone. Members with SysGroupId 0 are filtered out first. If allsysGroups is null while
        /// any member qualifies, the first Contains call throws; the error is logged and an empty
        /// list is returned.
        /// </summary>
        internal List<ListViewItem> getSysMemberItems()
        {
            List<ListViewItem> items = new List<ListViewItem>();
            try
            {
                List<MemberEntity> MemberList = new List<MemberEntity>();
                MemberList = DataManager.dataManager.MemberList.FindAll(x => x.SysGroupId > 0);
                foreach (MemberEntity m in MemberList)
                {
                    if (common.allsysGroups.Contains((uint)m.SysGroupId))
                    {
                        ListViewItem lvitem;
                        if (m.Online)
                        {
                            lvitem = TurnToMemberItem(m, true);
                        }
                        else
                        {
                            lvitem = TurnToMemberItem(m, false);
                        }
                        items.Add(lvitem);
                    }
                }

            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return items;
        }


        /// <summary>
        /// Same as TurnToMemberNode, except that image index 2 replaces 1 when the member's audio
        /// is disabled.
        /// </summary>
        internal static TreeNode TurnToGroupMemberNode(MemberEntity member)
        {
            TreeNode tn = new TreeNode();
            tn.Name = "u_" + member.MemberId.ToString();
            tn.Text = member.MemberName;
            tn.Tag = member.MemberId.ToString();
            tn.ImageIndex = 1;
            if (!member.Audio_enabled)
            {
                tn.ImageIndex = 2;
            }

            return tn;
        }
        #endregion

        public static uint[] dropItemsUid;

        /// <summary>
        /// 历史查询时获取成员信息事件
        /// </summary>
        /// <param name="uid"></param>
        public delegate void memberInfoEventHandler(uint uid);

        public static event memberInfoEventHandler ShowMemberInfo;

        public static DateTime dtLogin;
        public static DateTime dtStart;
        public static DateTime dtSelectTrue;
        public static DateTime dtSelectFalse;


        public static bool isTempCall = false;
        public static bool isOneCallApply = false;
        public static uint queryUsersGid = 0;
        public static List<MsgGroupMembers> groupMembersList = new List<MsgGroupMembers>();

        /// <summary>
        /// Raises ShowMemberInfo only when a handler is attached, so calling it with no subscribers
        /// does nothing.
        /// </summary>
        public static void MemberInfoShow(uint uid)
        {
            if (ShowMemberInfo!=null)
            {
                ShowMemberInfo(uid) ;
            }
        }

        //可以在外部设置来删除某些组，已经占用资源的在线组
        internal List<ListViewGroup> ListViewGroups;

        /// <summary>
        /// Read by getSysMemberItems() to decide which system groups' members are listed. It must
        /// be assigned before that call, because it starts out null.
        /// </summary>
        public static List<uint> allsysGroups;

        public static List<uint> allGroups;

        public static List<MsgGroup> groupsList;
    }
}
