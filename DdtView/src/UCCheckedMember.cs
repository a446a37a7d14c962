/*
 * Keeps the members picked in a dispatch console in two places that must stay in step: the
 * CheckedMembers dictionary keyed by uid, and the check list box that shows the same MsgUser
 * objects. Adding builds each MsgUser from DataManager.dataManager.MemberList, gives it a state
 * icon and ticks it, while removing looks the object up by uid and takes it out of both. Both
 * paths run on the UI thread, before the call returns. SetColorStyle
 * must run before the first add, because SetedImageList starts null and adding reads it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxtaTro.Utils.Log;
using Entity;

namespace DdtView
{
    /// <summary>
    /// 已选中的成员列表
    /// </summary>
    public partial class UCCheckedMember : UserControl
    {
        #region 委托
        /// <summary>
        /// Signature shared by the add and delete paths, so each can re-post itself to the UI
        /// thread through Invoke.
        /// </summary>
        private delegate void AsyncEventHandler(List<uint> uids);
        #endregion

        #region 字段
        /// <summary>
        /// 已选中的成员
        /// </summary>
        public Dictionary<uint, MsgUser> CheckedMembers = null;
        /// <summary>
        /// 已删除成员(删除成员时使用)
        /// </summary>
        private Dictionary<uint, MsgUser> DelMembers = null;
        /// <summary>
        /// 用作成员列表的状态图片
        /// </summary>
        private ImageList _setedImageList = null;
        #endregion

        #region 构造函数
        public UCCheckedMember()
        {
            InitializeComponent();
            CheckedMembers = new Dictionary<uint, MsgUser>();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 已选择的成员列表
        /// </summary>
        public Dictionary<uint, MsgUser> Members
        {
            // Returns the live dictionary, not a copy, so callers' changes affect the duplicate
            // check used when adding.
            get { return CheckedMembers; }
        }
        /// <summary>
        /// 状态图片列表
        /// </summary>
        public ImageList SetedImageList
        {
            get { return _setedImageList; }
            set { _setedImageList = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 清空选择的成员
        /// </summary>
        public void CheckedMemberClear()
        {
            // Also resets the shared selection in DataManager, so this is the full reset, unlike
            // ClearAll.
            DataManager.dataManager.SelectedMembers = null;
            CheckedMembers.Clear();
            this.checkedListBox1.Items.Clear();
        }

        /// <summary>
        /// 得到已选成员
        /// </summary>
        /// <returns></returns>
        public uint[] GetCheckedIDArray()
        {
            List<uint> ids = new List<uint>();
            MsgUser member = null;
            // Only ticked rows count, so a member unticked by the user stays in CheckedMembers but
            // is left out of the result.
            foreach (object item in this.checkedListBox1.CheckedItems)
            {
                try
                {
                    member = (MsgUser)item;
                    ids.Add(member.uid);
                }
                catch { }
            }
            return ids.ToArray();
        }

        /// <summary>
        /// 清除选择的所有成员
        /// </summary>
        public void ClearAll()
        {
            // Empties the list box and CheckedMembers, so those uids can be added again; unlike
            // CheckedMemberClear it leaves DataManager's selection as it is.
            CheckedMembers.Clear();
            checkedListBox1.Items.Clear();
        }

        /// <summary>
        /// 向界面加入成员
        /// </summary>
        /// <param name="uids"></param>
        internal void AddCheckMember(List<uint> uids)
        {
            AsyncAddCheckMember(uids);
        }

        /// <summary>
        /// 在界面线程中加入成员
        /// </summary>
        /// <param name="uids"></param>
        internal void AsyncAddCheckMember(List<uint> uids)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has finished the add.
                Invoke(new UCCheckedMember.AsyncEventHandler(this.AsyncAddCheckMember), new object[] { uids });
                return;
            }

            try
            {
                MemberEntity entity = null;
                MsgUser peopel = null;
                foreach (uint uid in uids)
                {
                    // A uid already in the dictionary is ignored, so adding {5, 5, 7} gives two
                    // rows.
                    if (!this.CheckedMembers.ContainsKey(uid))
                    {
                        // Any exception while building a member ends the loop and is logged, so
                        // members earlier in the list stay added and later ones are not.
                        entity = DataManager.dataManager.MemberList.Find(x => x.MemberId == uid);
                        peopel = new MsgUser();

                        #region 本地群成员赋值
                        peopel.name = entity.MemberName;
                        peopel.online = entity.Online;
                        peopel.role = entity.Role;
                        peopel.uid = entity.MemberId;
                        peopel.audio_enabled = entity.Audio_enabled;
                        #endregion

                        // With an empty image list, StateImage is left unset rather than indexing
                        // into it.
                        if (this.SetedImageList.Images.Count > 0)
                        {
                            peopel.StateImage = GetImage(entity);
                        }
                        this.CheckedMembers.Add(uid, peopel);
                        // The item is added already ticked, so it shows up in GetCheckedIDArray
                        // straight away.
                        this.checkedListBox1.Items.Add(peopel, true);
                        peopel = null;
                        entity = null;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// 除去选中成员
        /// </summary>
        /// <param name="uids"></param>
        internal void DelCheckeMember(List<uint> uids)
        {
            // Done before returning, as adding is, so a member added back at once stays.
            AsyncDelCheckeMember(uids);
        }

        /// <summary>
        /// 异步执行延迟操作
        /// </summary>
        /// <param name="uids"></param>
        internal void AsyncDelCheckeMember(List<uint> uids)
        {
            if (this.InvokeRequired)
            {
                Invoke(new UCCheckedMember.AsyncEventHandler(this.AsyncDelCheckeMember), new object[] { uids });
                return;
            }

            try
            {
                MsgUser peopel = null;
                foreach (uint uid in uids)
                {
                    //查找已选中列表，如果已经包含该成员，则除去
                    if (CheckedMembers.ContainsKey(uid))
                    {
                        peopel = new MsgUser();
                        peopel = CheckedMembers[uid];

                        // Removes the same object that was stored for this uid when it was added.
                        this.checkedListBox1.Items.Remove(peopel);
                        this.CheckedMembers.Remove(uid);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 状态图片
        /// <summary>
        /// 根据该成员的状态提取对应的图片
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        Image GetImage(MemberEntity member)
        {
            // The four branches below cover every Online/Audio_enabled combination, so this
            // starting value is always replaced. For example, Online true with Audio_enabled false
            // picks index 4, and both false picks index 6.
            Image img = this.SetedImageList.Images[common.img_outline_audio_gpson];
            // 在线
            if (member.Online && member.Audio_enabled)
            {
                img = this.SetedImageList.Images[common.img_online_audio_gpson];
            }
            // 在线遥闭
            else if (member.Online && !member.Audio_enabled)
            {
                img = this.SetedImageList.Images[common.img_online_unaudio_gpson];
            }
            // 不在线
            else if (!member.Online && member.Audio_enabled)
            {
                img = this.SetedImageList.Images[common.img_outline_audio_gpson];
            }
            // 不在线且遥闭
            else if (!member.Online && !member.Audio_enabled)
            {
                img = this.SetedImageList.Images[common.img_outline_unaudio_gpson];
            }
            return img;
        }

        /// <summary>
        /// 颜色风格
        /// </summary>
        public void SetColorStyle(common.ColorStyle color)
        {
            // Any other style leaves the current image list as it is.
            if (color == common.ColorStyle.Green)
            {
                this.SetedImageList = this.memberImageList_Green;
                return;
            }
            if (color == common.ColorStyle.Blue)
            {
                this.SetedImageList = this.memberImageList_Blue;
                return;
            }
        }
        #endregion
    }
}
