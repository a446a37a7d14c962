/*
 * Lets the user pick recipients and send them a broadcast, either as text or as a recorded voice
 * clip passed to the action manager. Clicking a department or group in the tree, or searching by
 * name, fills the left list with member names. The arrow buttons move checked names into the right
 * list, and sending maps those names back to member ids. Voice is push-to-talk with the left mouse
 * button on the record button or with Space through ProcessKeyPreview; the hasKeyDown and
 * hasMouseDown flags keep each source from ending the other's recording. Releasing ends the
 * recording, copies its bytes into mData and sends them, and the send result comes back through
 * PostWorkSheetEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxtaTro.Utils.Log;
using DataManager;
using Entity;

namespace Broadcast
{
    public partial class FormBroadcast : Form
    {
        /// <summary>
        /// Used by GetFocusedControl so the key preview can tell which native window holds focus,
        /// even one that is not a child control of this form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]//API声明
        internal static extern IntPtr GetFocus(); //检索具有输入焦点的窗口句柄

        /// <summary>
        /// Message codes compared with Message.Msg in ProcessKeyPreview to catch Space press and
        /// release.
        /// </summary>
        const int WM_KEYDOWN = 0x100;//普通按键按下消息
        const int WM_KEYUP = 0x101;//普通按键释放消息
        const int WM_SYSKEYDOWN = 0x104;//系统组合按键按下消息
        /// <summary>
        /// Filled on each GetFocusedControl call; these two fields hold no state between calls.
        /// </summary>
        IntPtr FocusedHandle;//得到点的句柄对象
        Control FocusedControl;//声明一个得到句柄的控制对象
        /// <summary>
        /// Check state of the selected right-list item, saved on a Space PreviewKeyDown and written
        /// back on the following KeyPress.
        /// </summary>
        bool checkvalue;
        private IActionManager _ActionManager;
        /// <summary>
        /// These two image indexes also mark the node kind, which NodeMouseClick tests, so the two
        /// values must stay different.
        /// </summary>
        private int image_department = 0;
        private int image_group = 1;

        /// <summary>
        /// Voice bytes waiting to be sent; null means no recording is ready, which btn_Send_Click
        /// rejects in voice mode.
        /// </summary>
        private byte[] mData = null; 

        /// <summary>
        /// Elapsed recording time in milliseconds, set by the timer and compared with
        /// ConfigManager.MinRecordTime and MaxRecordTime.
        /// </summary>
        private int timeCount = 0;
        /// <summary>
        /// Non-null only while a recording is running; Deactivate and FormClosing use this to
        /// detect an active recording.
        /// </summary>
        RecordManager rm = null;
        DateTime StartTime;

        /// <summary>
        /// While Space drives a recording, mouse events on the record button are ignored, and the
        /// reverse holds for hasMouseDown in the key preview.
        /// </summary>
        bool hasKeyDown = false;//表示录音之前为空格键按下
        bool hasMouseDown = false;//表示录音之前为鼠标按下

        /// <summary>
        /// Signature matching the PostWorkSheetEvent handler, so the handler can re-invoke itself
        /// on the UI thread.
        /// </summary>
        private delegate void RecvData_handler(object sender, ResponseEventArgs e);

        public FormBroadcast()
        {
            InitializeComponent();
            _ActionManager = ActionManager.GetInstance();
            // Subscribed here and removed in FormBroadcast_FormClosing, so the form receives send
            // results only while it is open.
            _ActionManager.PostWorkSheetEvent += new EventHandler<ResponseEventArgs>(_actionManager_PostWorkSheetEvent);
        }
        //窗口加载
        private void FormBroadcast_Load(object sender, EventArgs e)
        {
            BindTree();
            // Setting this fires radioBtn_text_CheckedChanged, which puts the controls into text
            // mode: the text box is enabled and the record button is disabled.
            radioBtn_text.Checked = true;
        }
        #region 方法

        /// <summary>
        ///绑定员工树
        /// </summary>
        private void BindTree()
        {
            // The root department becomes the single top node; under it come its chat groups and
            // then its sub-departments, built recursively by BindSubTreeNode.
            DepartmentEntity dep = dataManager.DepartmentTree;
            TreeNode depNode = TurnToNode(dep);
            if (dep.ChatGroupList != null)
            {
                TreeNode groupNode;
                foreach (MsgGroup group in dep.ChatGroupList)
                {
                    groupNode = TurnToNode(group);
                    depNode.Nodes.Add(groupNode);
                }
            }
            if (dep.SubDepartmentList != null)
            {
                foreach (DepartmentEntity sub in dep.SubDepartmentList)
                {
                    BindSubTreeNode(depNode, sub);
                }
            }
            this.treeView_Group.Nodes.Add(depNode);
            // The whole tree is expanded so that every department and group is visible without
            // clicking.
            this.treeView_Group.ExpandAll();
        }
        /// <summary>
        /// 绑定子部门
        /// </summary>
        /// <param name="depNode"></param>
        /// <param name="department"></param>
        private void BindSubTreeNode(TreeNode depNode, DepartmentEntity department)
        {
            // Same layout as BindTree at each level: first this department's groups, then its
            // sub-departments recursively, then the finished node is attached to the parent.
            TreeNode subDepNode = TurnToNode(department);
            if (department.ChatGroupList != null)
            {
                TreeNode groupNode;
                foreach (MsgGroup group in department.ChatGroupList)
                {
                    groupNode = TurnToNode(group);
                    subDepNode.Nodes.Add(groupNode);
                }
            }
            if (department.SubDepartmentList != null)
            {
                foreach (DepartmentEntity sub in department.SubDepartmentList)
                {
                    BindSubTreeNode(subDepNode, sub);
                }
            }
            depNode.Nodes.Add(subDepNode);
        }
        /// <summary>
        /// 转换为节点部门
        /// </summary>
        /// <returns></returns>
        internal TreeNode TurnToNode(DepartmentEntity dep)
        {
            // Tag holds the bare id as a string, which NodeMouseClick parses back; the "d_" prefix
            // in Name keeps department node names apart from group ones.
            return new TreeNode()
            {
                Name = "d_" + dep.Did.ToString(),
                Text = dep.Name.ToString(),
                Tag = dep.Did.ToString(),
                ImageIndex = image_department
            };
        }
        /// <summary>
        ///转换为节点群组
        /// </summary>
        /// <returns></returns>
        internal TreeNode TurnToNode(MsgGroup group)
        {
            // Group node; gid goes into Tag as a string and image_group marks the node as a group
            // for NodeMouseClick.
            return new TreeNode()
            {
                Name = "g_" + group.gid.ToString(),
                Text = group.name.Trim(),
                Tag = group.gid.ToString(),
                ImageIndex = image_group
            };
        }
        /// <summary>
        /// 显示人员
        /// </summary>
        private void treeView_Group_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Each click replaces the left list, so names checked there but not yet moved right
            // are lost.
            checkedListBox_Left.Items.Clear();
            //部门
            if (e.Node.ImageIndex == image_department)
            {
                // A department shows every member whose SysGroupId equals the id stored in the
                // node's Tag; for example, a Tag of "12" lists all members with SysGroupId 12.
                List<MemberEntity> ListMember = dataManager.MemberList.FindAll(x => x.SysGroupId == Convert.ToInt32(e.Node.Tag));
                //绑定listBox1
                foreach (MemberEntity mem in ListMember)
                {
                    // Names are added already checked, so pressing ">>" straight away moves the
                    // whole list.
                    checkedListBox_Left.Items.Add(mem.MemberName, true);
                }
            }
            else if (e.Node.ImageIndex == image_group)//群组
            {
                // For a group node the GroupEntity is looked up by the Tag id and its MemberIdList
                // is walked one member at a time.
                GroupEntity grp = dataManager.GroupList.Find(x => x.GroupId == Convert.ToUInt32(e.Node.Tag));
                foreach (uint uid in grp.MemberIdList)
                {

                    MemberEntity mem = dataManager.MemberList.Find(x => x.MemberId == uid);
                    GroupEntity sgrp = dataManager.SysGroupList.Find(x => x.SysGroupId == mem.SysGroupId);
                    // Members whose system group is not in SysGroupList are left out, the same
                    // filter that btn_Search_Click applies.
                    if (sgrp != null)
                    {
                        checkedListBox_Left.Items.Add(mem.MemberName, true);
                    }
                }
            }
        }
        //向右加入
        private void btn_MoveToRight_Click(object sender, EventArgs e)
        {
            // The loop runs backwards because each Remove shrinks CheckedItems; counting down
            // keeps every remaining index valid.
            for (int i = checkedListBox_Left.CheckedItems.Count - 1; i >= 0; i--)
            {
                // List items are plain name strings, so Contains compares names; a name already on
                // the right is not added again, but it is still removed from the left.
                if (!checkedListBox_Right.Items.Contains(checkedListBox_Left.CheckedItems[i]))
                {
                    checkedListBox_Right.Items.Add(checkedListBox_Left.CheckedItems[i], true);
                }
                checkedListBox_Left.Items.Remove(checkedListBox_Left.CheckedItems[i]);
            }
        }
        //向左加入
        private void btn_MoveToLeft_Click(object sender, EventArgs e)
        {
            // Mirror of btn_MoveToRight_Click: moves checked right-list names back to the left
            // without creating duplicates.
            for (int i = checkedListBox_Right.CheckedItems.Count - 1; i >= 0; i--)
            {
                if (!checkedListBox_Left.Items.Contains(checkedListBox_Right.CheckedItems[i]))
                {
                    checkedListBox_Left.Items.Add(checkedListBox_Right.CheckedItems[i], true);
                }
                checkedListBox_Right.Items.Remove(checkedListBox_Right.CheckedItems[i]);
            }
        }
        //查询
        private void btn_Search_Click(object sender, EventArgs e)
        {
            checkedListBox_Left.Items.Clear();
            // An empty or whitespace-only query is rejected with a prompt instead of matching
            // every name.
            if (txt_MemberName.Text.Trim() != "")
            {
                //查找人员共享组
                List<MemberEntity> listMems = dataManager.MemberList.FindAll(x => x.MemberName.Contains(txt_MemberName.Text.Trim()));
                foreach (MemberEntity mem in listMems)
                {
                    // A name match counts only if the member's system group appears in
                    // SysGroupList; otherwise the member is skipped.
                    GroupEntity grp = dataManager.SysGroupList.Find(x => x.SysGroupId == mem.SysGroupId);
                    if (grp != null)
                    {
                        checkedListBox_Left.Items.Add(mem.MemberName, true);
                    }
                }
                // If no member passed the filter, the box is left as typed so the user can edit
                // the query; on success it is cleared.
                if (checkedListBox_Left.Items.Count == 0)
                {
                    MessageBox.Show("未查到此人员或对该人员没有广播权限！");
                }
                else
                {
                    txt_MemberName.Text = "";
                }
            }
            else
            {
                MessageBox.Show("请输入要查询人员的姓名");
            }
        }
        //左右列表框全选中
        private void btn_SelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox_Left.Items.Count; i++)
            {
                this.checkedListBox_Left.SetItemCheckState(i, CheckState.Checked);
            }
            for (int i = 0; i < this.checkedListBox_Right.Items.Count; i++)
            {
                this.checkedListBox_Right.SetItemCheckState(i, CheckState.Checked);
            }
        }

        //左右列表框全不选中
        private void btn_SelectNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox_Left.Items.Count; i++)
            {
                this.checkedListBox_Left.SetItemCheckState(i, CheckState.Unchecked);
            }
            for (int i = 0; i < this.checkedListBox_Right.Items.Count; i++)
            {
                this.checkedListBox_Right.SetItemCheckState(i, CheckState.Unchecked);
            }
        }

        //一键清除按钮
        private void btn_clear_Click(object sender, EventArgs e)
        {
            this.checkedListBox_Left.Items.Clear();
            this.checkedListBox_Right.Items.Clear();
        }

        #endregion

        #region 广播方法
        //文字文本框显示文字
        private void radioBtn_text_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share groupBox2, so both CheckedChanged handlers fire on a
            // switch; this one alone sets the controls for both modes.
            if (radioBtn_text.Checked)
            {
                this.txt_broadcast.Enabled = true;
                this.btn_Record.Enabled = false;
                this.label_Time.Enabled = false;
            }
            else
            {
                this.txt_broadcast.Enabled = false;
                this.btn_Record.Enabled = true;
                this.label_Time.Enabled = true;
            }
        }

        //显示语音处理
        private void radioBtn_Voice_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void StartRecord()//开始录音
        {
            // Stops any earlier recording first so that only one recording can run; with no
            // recording running, StopRecord only resets the timer and label.
            this.StopRecord();//先停止之前的录音，防止多次启动
            mData = null;//将数据清空
            rm = new RecordManager();
            // On success the timer starts at 200 ms ticks measured from StartTime, the label turns
            // red until the minimum time passes, and the button shows image 2 while recording.
            if (rm.StartRecord())
            {
                timeCount = 0;
                this.label_Time.ForeColor = Color.Red;
                StartTime = DateTime.Now;
                this.RecordTimer.Enabled = true;
                btn_Record.ImageIndex = 2;
            }
            else
            {
                rm = null;
                // The box takes the key or button release, so the recording act ends here.
                EnableUI(true);
                hasKeyDown = hasMouseDown = false;
                DialogResult rs = MessageBox.Show(this, "请检测是否开启录音设备", "系统提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                //用检测失败时，线出现提示框，如果选择Yes则连接设备配置界面
                if (rs == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("mmsys.cpl");
                }
            }
        }

        /// <summary>
        /// Ends the current recording and sorts it three ways: no bytes, shorter than
        /// ConfigManager.MinRecordTime, or long enough to be sent right away. In every case the
        /// timer, the label and rm are reset.
        /// </summary>
        private void StopRecord()//停止录音
        {
            lock (this)
            {
                this.RecordTimer.Enabled = false;
                if (rm != null)
                {
                    rm.StopRecord();
                    if (rm.RecordByteString == null)
                    {
                        rm = null;
                        MessageBox.Show("请录制语音！");
                    }
                    else if (timeCount < ConfigManager.MinRecordTime)
                    {
                        rm = null;
                        MessageBox.Show("请录制超过1秒钟的语音！");
                    }
                    else
                    {
                        // The bytes are copied so the send does not depend on rm, which is set to
                        // null before the send: the confirmation box deactivates the form, and a
                        // set rm would make Deactivate offer to cancel the recording.
                        mData = new byte[rm.RecordByteString.Length];
                        rm.RecordByteString.CopyTo(mData, 0);
                        rm = null;
                        PostWorkSheetRequest();
                    }
                    // Button image 1 is the idle image that the designer sets; StartRecord
                    // switches to image 2 while recording.
                    btn_Record.ImageIndex = 1;
                }
                label_Time.ForeColor = Color.Red;
                // Same minutes:seconds.tenths layout that RecordTimer_Tick writes.
                label_Time.Text = "00:00.0";
                rm = null;
                timeCount = 0;
            }
        }

        /// <summary>
        /// Sends the copied mData; recordings at or above ConfigManager.MaxRecordTime need an OK
        /// first, and a cancel drops the data and returns false.
        /// </summary>
        private bool PostWorkSheetRequest()
        {
            if (timeCount >= ConfigManager.MaxRecordTime)
            {
                if (MessageBox.Show("录音时间过长，请确定发送．", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // btn_Send_Click is called directly with null arguments; it reads only the
                    // form's fields, so the arguments are never used.
                    this.btn_Send_Click(null, null);
                }
                else
                {
                    mData = null;
                    return false;
                }
            }
            else
            {
                this.btn_Send_Click(null, null);
            }
            return true;
        }

        //发送按钮
        private void btn_Send_Click(object sender, EventArgs e)
        {
            //检查人员
            if (checkedListBox_Right.Items.Count == 0)
            {
                MessageBox.Show("请将接收广播的人员添加到右边列表！");
                return;
            }
            if (radioBtn_text.Checked && txt_broadcast.Text.Trim() == "")
            {
                MessageBox.Show("请填写要广播的文字！");
                return;
            }
            if (radioBtn_Voice.Checked && mData == null)
            {
                MessageBox.Show("请录制要广播的语音！");
                return;
            }
            //接收人员列表
            List<uint> memberList = new List<uint>();
            MemberEntity mem;
            // Each right-list name is mapped back to an id with Find, which returns the first
            // member with that exact name; if two members share a name, both entries resolve to
            // the same id.
            for (int i = 0; i < checkedListBox_Right.Items.Count; i++)
            {
                mem = dataManager.MemberList.Find(x => x.MemberName == checkedListBox_Right.Items[i].ToString());
                memberList.Add(mem.MemberId);
            }
            string msgtxt = txt_broadcast.Text.Trim();
            string file_suffix = "";
            // Only one payload goes out: text mode drops any recording, and voice mode sends empty
            // text.
            if (radioBtn_text.Checked)//如果为文字则将mdata置空
            {
                mData = null;
                // The length check comes after mData is cleared, so a rejected long text also
                // discards any recording still held.
                if (msgtxt.Length > 40)
                {
                    MessageBox.Show("输入文字过长，请输入40字以内的文字！");
                    return;
                }
            }
            else//如果为语音则将文字置空
            {
                msgtxt = "";
            }
            //广播发送
            _ActionManager.PostWorkSheet(file_suffix, msgtxt, mData, memberList.ToArray());
            // Cleared after posting so that another voice send needs a new recording.
            mData = null;
        }

        //关闭按钮
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //控件失去焦点后录音取消
        private void FormBroadcast_Deactivate(object sender, EventArgs e)
        {
            // The form losing activation during a recording brings up FormMsgBox; on OK the
            // recording is stopped and thrown away.
            if (rm != null)
            {
                FormMsgBox showMsg = new FormMsgBox();
                if (showMsg.ShowDialog() == DialogResult.OK)
                {
                    rm.StopRecord();
                    mData = null;
                    // rm is cleared before StopRecord runs so that StopRecord skips its send
                    // branch and only resets the timer, the label and timeCount.
                    rm = null;
                    this.StopRecord();
                    btn_Record.ImageIndex = 1;
                    EnableUI(true);
                    hasKeyDown = false;
                    // Once the recording is cancelled the UI is re-enabled, the Space flag is
                    // released and the window is minimized.
                    this.WindowState = FormWindowState.Minimized;
                }
            }
        }

        //树形菜单选择事件
        private void treeView_Group_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected node keeps its own department or group icon instead of falling back to
            // the designer's SelectedImageIndex of 0.
            this.treeView_Group.SelectedImageIndex = e.Node.ImageIndex;
        }

        //选中指定项
        private void checkedListBox_Left_Click(object sender, EventArgs e)
        {
            // Each click on a selected item flips its check state; clicks on an empty area, where
            // SelectedItem is null, are ignored.
            if (this.checkedListBox_Left.SelectedItem != null)
            {
                if (this.checkedListBox_Left.GetItemChecked(this.checkedListBox_Left.SelectedIndex))
                {
                    this.checkedListBox_Left.SetItemCheckState(this.checkedListBox_Left.SelectedIndex, CheckState.Unchecked);
                }
                else
                {
                    this.checkedListBox_Left.SetItemCheckState(this.checkedListBox_Left.SelectedIndex, CheckState.Checked);
                }
            }
        }

        private void checkedListBox_Right_Click(object sender, EventArgs e)
        {
            if (this.checkedListBox_Right.SelectedItem != null)
            {
                if (this.checkedListBox_Right.GetItemChecked(this.checkedListBox_Right.SelectedIndex))
                {
                    this.checkedListBox_Right.SetItemCheckState(this.checkedListBox_Right.SelectedIndex, CheckState.Unchecked);
                }
                else
                {
                    this.checkedListBox_Right.SetItemCheckState(this.checkedListBox_Right.SelectedIndex, CheckState.Checked);
                }
            }
        }

        //鼠标点击录音
        private void btn_Record_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The mouse is ignored while Space holds a recording, so one input cannot start or
                // stop the other's recording.
                if (!hasKeyDown)
                {
                    this.hasMouseDown = true;
                    this.StartRecordAct();
                }
            }
        }

        //鼠标抬起
        private void btn_Record_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!hasKeyDown)
                {
                    this.hasMouseDown = false;
                    this.StopRecordAct();
                }
            }
        }
        private void StartRecordAct()
        {
            // With no recipients no recording starts; the Space flag is reset because no matching
            // stop will follow.
            if (this.checkedListBox_Right.Items.Count == 0)
            {
                MessageBox.Show("请将接收广播的人员添加到右边列表！");
                hasKeyDown = false;
                return;
            }
            this.EnableUI(false);
            this.StartRecord();
        }
        private void StopRecordAct()
        {
            // Returns early when the right list is empty, which matches StartRecordAct refusing to
            // start in that case.
            if (this.checkedListBox_Right.Items.Count == 0)
            {
                return;
            }
            this.EnableUI(true);
            this.StopRecord();
        }

        private void RecordTimer_Tick(object sender, EventArgs e)
        {
            timeCount = 0;
            // Elapsed time is taken from the wall clock since StartTime, not from a count of
            // ticks. Example: 75,340 ms gives min 1, then 15,340 ms left, sec 15, then 340 ms
            // left, tenths 3, so the label reads "01:15.3".
            timeCount = (int)(DateTime.Now - this.StartTime).TotalMilliseconds;
            int min = 0;    // 分钟
            int sec = 0;    // 秒
            int sec_second = 0; // 秒后面的第一位数字
            int lastTime = 0;
            string _min = "";
            string _sec = "";
            string _sec_second = "";

            // 获取分钟
            min = timeCount / 1000 / 60;
            lastTime = timeCount % (1000 * 60);
            _min = TurnToDoubleString(min);

            // 获取秒钟
            sec = lastTime / 1000;
            lastTime = lastTime % 1000;
            _sec = TurnToDoubleString(sec);

            // 获取秒数第一位
            sec_second = lastTime / 100;
            _sec_second = sec_second.ToString();
            // The label turns green once the recording is longer than ConfigManager.MinRecordTime;
            // StopRecord rejects anything shorter.
            if (timeCount > ConfigManager.MinRecordTime)
            {
                label_Time.ForeColor = Color.Green;
            }
            label_Time.Text = string.Format("{0}:{1}.{2}", _min, _sec, _sec_second);
            // At the limit the timer ends the recording act itself, as the confirmation box takes
            // the release. StopRecord then sends, and PostWorkSheetRequest asks for confirmation
            // because timeCount is at or above MaxRecordTime.
            if (timeCount >= ConfigManager.MaxRecordTime)
            {
                this.StopRecordAct();
            }
        }
        /// <summary>
        /// Pads one-digit values with a leading zero, so 7 becomes "07"; values of two or more
        /// digits are returned as their plain ToString text.
        /// </summary>
        private string TurnToDoubleString(int number)
        {
            string constant = "00";
            constant = number.ToString();
            if (constant.Length >= 2)
            {
                constant.Substring(constant.Length - 2, 2);   // 纯数字不小于10，保持原样
            }
            else
            {
                constant = "0" + constant;   // 纯数字小于10，前面加0
            }
            return constant;
        }

        //广播成功后的回调函数
        private void _actionManager_PostWorkSheetEvent(object sender, ResponseEventArgs e)
        {
            // The event may be raised off the UI thread, so the handler re-invokes itself through
            // Invoke before it touches controls.
            if (this.InvokeRequired)
            {
                Invoke(new RecvData_handler(_actionManager_PostWorkSheetEvent), sender, e);
                return;
            }
            if (!e.Success)
            {
                MessageBox.Show("广播发送失败！");
                return;
            }
            // Only a successful send clears the text box; after a failure the text stays for
            // another attempt.
            this.ClearTxt();
            MessageBox.Show("广播发送成功！");
        }

        //清除广播文字
        private void ClearTxt()
        {
            txt_broadcast.Text = "";
        }

        #endregion
        #region 设置UI

        /// <summary>
        /// 设置UI
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableUI(bool enabled)
        {
            // Has an effect only in voice mode, where it locks the recipient controls, the mode
            // choice, Send, Close and minimize during a recording; in text mode it changes
            // nothing.
            if (radioBtn_Voice.Checked)
            {
                txt_MemberName.Enabled = enabled;
                btn_clear.Enabled = enabled;
                btn_Search.Enabled = enabled;
                btn_SelectAll.Enabled = enabled;
                treeView_Group.Enabled = enabled;
                checkedListBox_Left.Enabled = enabled;
                checkedListBox_Right.Enabled = enabled;
                btn_MoveToLeft.Enabled = enabled;//加入人员往左和往右
                btn_MoveToRight.Enabled = enabled;

                groupBox2.Enabled = enabled;//选择框
                btn_Close.Enabled = enabled;
                btn_Send.Enabled = enabled;
                btn_SelectNone.Enabled = enabled;
                label1.Enabled = enabled;
                this.MinimizeBox = enabled;
            }
        }
        #endregion
        #region   键盘事件捕获
        /// <summary>
        /// Runs for key messages reaching child controls and turns Space into push-to-talk in voice
        /// mode, except while the mouse drives a recording. Returning true marks the message
        /// handled, so the focused control never gets that Space.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (this.radioBtn_Voice.Checked && !this.hasMouseDown)
            {
                Control c = GetFocusedControl();//
                //获取具有输入焦点的控件
                if (c != null)
                {
                    // The exact type TextBox is tested so that Space can still be typed into the
                    // name search box.
                    if (c.GetType() == typeof(TextBox))//如果输入类型为输入框
                    {
                        //不进行下面操作，结束键盘事件
                        return false;
                    }
                }
                // The low 16 bits of WParam hold the virtual key code, which is cast to Keys.
                Keys keyCode = ((Keys)((int)m.WParam & 0xFFFF));//将按键消息参数转化为键盘枚举类型对象
                // A held key repeats WM_KEYDOWN; the flag lets only the first press start a
                // recording.
                if (hasKeyDown == false)
                {
                    if (m.Msg == FormBroadcast.WM_KEYDOWN && keyCode == Keys.Space)//keyCode:表示按下的代码；m.Msg按下代码枚举
                    {
                        hasKeyDown = true;
                        this.StartRecordAct();
                        return true;//当键值为空格时响应代码
                    }
                }
                // The release is not guarded by hasKeyDown, so any Space release in voice mode
                // calls StopRecordAct.
                if (m.Msg == FormBroadcast.WM_KEYUP && keyCode == Keys.Space)//释放语音
                {
                    hasKeyDown = false;
                    this.StopRecordAct();
                    return true;//当键值为空格时响应代码
                }
            }
            return false;//除空格外其他都不响应，不返回为空格的响应
        }

        private Control GetFocusedControl()
        {
            // Returns the currently focused control; returns null if no control in application has focus.
            //返回当前具有焦点的控件，如果没有焦点在程序中的控件则返回一个null
            FocusedControl = null;//初始化
            // GetFocus returns zero when no window of this thread has focus; FromHandle gives null
            // for handles that do not belong to a .NET control.
            FocusedHandle = FormBroadcast.GetFocus();//赋值
            if (FocusedHandle != IntPtr.Zero)
                FocusedControl = Control.FromHandle(FocusedHandle);
            return FocusedControl;
        }
        #endregion
        private void FormBroadcast_Leave(object sender, EventArgs e)
        {
        }

        private void FormBroadcast_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a recording is active, so the recorder is never left
            // running behind a closed form.
            if (rm != null)
            {
                e.Cancel = true;
                return;
            }
            // Removing a new delegate instance works because delegates compare equal when they
            // share target and method.
            _ActionManager.PostWorkSheetEvent -= new EventHandler<ResponseEventArgs>(_actionManager_PostWorkSheetEvent);
        }
        //复选框内部按键动作方法一
        private void checkedListBox_Right_KeyPress(object sender, KeyPressEventArgs e)
        {
            //当前listbox中选中的项目与空格键响应的方法
            try
            {
                if (this.radioBtn_Voice.Checked)
                {
                    if (e.KeyChar == ' ')
                    {
                        if (checkedListBox_Right.SelectedIndex >= 0)
                        {
                            // Writes back the state saved by PreviewKeyDown, so Space in voice
                            // mode leaves the item's check as it was.
                            checkedListBox_Right.SetItemChecked(checkedListBox_Right.SelectedIndex, checkvalue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        //复选框内部按键动作方法二
        private void checkedListBox_Right_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (this.radioBtn_Voice.Checked)
                {
                    if (checkedListBox_Right.SelectedIndex >= 0)
                    {
                        if (e.KeyCode == Keys.Space)
                        {
                            // Captures the check state before the Space key is processed, for
                            // checkedListBox_Right_KeyPress to restore.
                            checkvalue = checkedListBox_Right.GetItemChecked(checkedListBox_Right.SelectedIndex);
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
}
