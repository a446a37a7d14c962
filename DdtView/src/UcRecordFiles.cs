/*
 * Shows the current group's call recordings in a grid backed by SQLite through SqliteHelp. When a
 * member stops speaking with recording on, that speaker's .amr files in the files folder are
 * stored under the current groupId and deleted, then GetData rereads the table. The play column
 * reads a recording back and passes its bytes to the audio manager. GetRecord sets groupId, which
 * reloading, the history window and the group menu items depend on. Dropping a ListViewItem opens
 * a menu that adds the ids in common.dropItemsUid to the group permanently or temporarily.
 * dispose() must run to detach the event handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataManager;
using Entity;
using System.IO;
using DataManager.Common;
using DdtView.Properties;
using IxtaTro.Utils.Log;
using System.Threading;

namespace DdtView
{
    public partial class UcRecordFiles : UserControl
    {
        /// <summary>
        /// The table bound to the grid; it stays null until the first load, which is why
        /// ClearRecord and GetRecord check it before clearing rows.
        /// </summary>
        DataTable dtRecord;
        Thread startThread;
        /// <summary>
        /// The group whose recordings are shown; 0 means no group, and the history and group menu
        /// actions refuse to run while it is 0.
        /// </summary>
        uint groupId;
        static string path = AppDomain.CurrentDomain.BaseDirectory;

        private AudioManager _AudioManager = AudioManager.GetInstance();
        /// <summary>
        /// Count passed to ReadToTable: LoadData resets it to 10 and each GetData adds one, so
        /// after two later refreshes the query is made with 12.
        /// </summary>
        int dtRecordTop = 0;

        //查看历史记录
        private FormRecordHistory frh;
        /// <summary>
        /// Built from path during static initialization, which runs in textual order; path must
        /// stay declared above this field, or it would still be null here and the folder would
        /// become just \files.
        /// </summary>
        private static string filePath = path + @"\files";

        /// <summary>
        /// Handlers are attached right after the controls exist, and any recordings already in the
        /// files folder are discarded before new ones arrive.
        /// </summary>
        public UcRecordFiles()
        {
            InitializeComponent();          
            eventload();
            //程序启动后先删除
            DeleteLocalFiles();
        }
        /// <summary>
        /// Separate from Dispose(bool) and not called by it; the event publishers live outside this
        /// control, so without this call they keep referencing it and invoking its handlers even
        /// after it is disposed.
        /// </summary>
        public void dispose()
        {
            //成员说话事件
            UserManager.MemberSpeakEvent -= new EventHandler<MemberSpeakEventArgs>(UserManager_MemberSpeakEvent);
            //录音开关事件
            UcConversation.RecordEnableChangeEvent -= new EventHandler<RecordEnableChangeEventArgs>(UcConversation_RecordEnableChangeEvent);
            //结束发送语音事件
            _AudioManager.EndSendAudioEvent -= new EventHandler<AudioEventArgs>(_AudioManager_EndSendAudioEvent);
        }
        /// <summary>
        /// Resets to the no-group state but leaves the grid rows in place; GetRecord with 0 also
        /// clears them.
        /// </summary>
        public void init()
        {
            label1.Text = "呼叫记录";
            groupId = 0;
        }

        //界面显示的录音开关
        public bool RecordEnable
        {
            // Reads and writes the NetChat switch directly, so setting this property and setting
            // NetChat.RecordEnable have the same effect.
            get { return DdtBLL.BLL.NetChat.RecordEnable; }
            set { DdtBLL.BLL.NetChat.RecordEnable = value; }
        }
        #region 事件

        private void eventload()
        {
            //成员说话事件
            UserManager.MemberSpeakEvent += new EventHandler<MemberSpeakEventArgs>(UserManager_MemberSpeakEvent);
            //录音开关事件
            UcConversation.RecordEnableChangeEvent += new EventHandler<RecordEnableChangeEventArgs>(UcConversation_RecordEnableChangeEvent);
            //结束发送语音事件
            _AudioManager.EndSendAudioEvent += new EventHandler<AudioEventArgs>(_AudioManager_EndSendAudioEvent); 
        }

        /// <summary>
        ///  结束发送语音事件
        /// </summary>
        void _AudioManager_EndSendAudioEvent(object sender, AudioEventArgs e)
        {
            // Refreshes only when recording is on and the event carries a file path; an empty path
            // is ignored.
            if (RecordEnable)
            {
                if (e.filepath != "")
                {
                    GetData();
                }
            }
        }

        /// <summary>
        /// 当前组成员说话事件,说话人说话结束时保存录音文件
        /// 加载呼叫记录
        /// </summary>
        void UserManager_MemberSpeakEvent(object sender, MemberSpeakEventArgs e)
        {
            // Acts only on the end of speech; the speaker's files are stored before GetData
            // rereads, so the new recording can appear in the refreshed grid. saveAndDelFile runs
            // on the raising thread, while GetData switches to the UI thread itself.
            if (e.Speaking == false&& RecordEnable)
            {
                saveAndDelFile(e.SpeakerMemberId, e.SpeakerMemberName);
                GetData();
            }
        }

        /// <summary>
        /// 录音开关事件
        /// </summary>
        void UcConversation_RecordEnableChangeEvent(object sender, RecordEnableChangeEventArgs e)
        {
           
            if (e.IsEnabled)
            {
                //开启录音
                RecordEnable = true;//面板上的录音开关
                DdtBLL.BLL.NetChat.RecordEnable = true;//内部录音开关
                // groupId keeps the last group even while recording was off, so turning recording
                // back on reloads that group's records; with no group there is nothing to load.
                if (groupId != 0)
                {
                    GetRecord(groupId);
                }
            }
            else
            {
                RecordEnable = false;
                DdtBLL.BLL.NetChat.RecordEnable = false;//关闭录音
                // Turning recording off empties the grid but leaves groupId unchanged.
                ClearRecord();//清空
            }
        }

        #endregion

        private void DeleteLocalFiles()
        {
            // Only an existing folder is emptied, by deleting and recreating it; a missing folder
            // stays missing, and saveAndDelFile then does nothing.
            if (Directory.Exists(filePath))
            {
                Directory.Delete(filePath, true);
                Directory.CreateDirectory(filePath);
            }
        }
        private void saveAndDelFile(uint userId, string userName)
        {
            if (Directory.Exists(filePath))
            {
                DirectoryInfo dir = new DirectoryInfo(filePath);
                FileInfo[] files = dir.GetFiles();
                string filename;
                string path;
                string[] strSplit;
                foreach (FileInfo f in files)
                {
                    // Replace removes every occurrence of .amr, and path rebuilds the full name
                    // from the stripped one; a file without that extension gives a path that
                    // File.Exists below rejects, so it is skipped.
                    filename = f.Name.Replace(".amr", "");
                    path = filePath + @"\" + filename + ".amr";
                    strSplit = filename.Split(new char[] { '_' });
                    // File names are expected to have at least three '_'-separated fields, the
                    // third being the speaker id; for example a_b_42.amr is taken for user 42 and
                    // skipped for anyone else.
                    if (strSplit[2] != userId.ToString())
                        continue;
                    try
                    {
                        if (File.Exists(path))
                        {
                            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                            Byte[] audioByte = new Byte[fs.Length];
                            fs.Read(audioByte, 0, Convert.ToInt32(fs.Length));
                            fs.Close();
                            fs = null;
                            // The whole file is saved under its name without extension, together
                            // with the speaker and the current groupId.
                            DataManager.Common.SqliteHelp.InsertFile(filename, audioByte, userId, groupId, userName);
                            // The file is deleted only after the insert returns, so a failed
                            // insert leaves it on disk and it is tried again at that speaker's
                            // next end of speech.
                            File.Delete(filePath + @"\" + filename + ".amr");
                            audioByte = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                    }
                }
            }

        }

        #region
        /// <summary>
        /// 进入组时加载呼叫记录
        /// </summary>
        public  void GetRecord(uint gid)
        {
            // A positive id with recording on loads that group; anything else still records the id
            // but shows no rows.
            if (gid > 0 && RecordEnable)
            {
                GroupEntity gentity = DataManager.dataManager.GroupList.Find(x => x.GroupId == gid);
                label1.Text = "呼叫记录-" + gentity.GroupName;
                groupId = gid;
                LoadData();
            }
            else
            {
                groupId = gid;
                if (dtRecord != null)
                {
                    dtRecord.Rows.Clear();
                }
                label1.Text = "呼叫记录-未进入组";
            }

        }

        /// <summary>
        /// 清空
        /// </summary>
        public void ClearRecord()
        {
            if (dtRecord != null)
            {
                dtRecord.Rows.Clear();
                dataGridView1.DataSource = dtRecord;
            }
        }

        /// <summary>
        /// 加载本地录音文件表内容
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Starting again from 10 each time a group is entered discards the growth GetData
                // added for the previous group.
                dtRecordTop = 10;
                dtRecord = SqliteHelp.ReadToTable(groupId, dtRecordTop, DateTime.Now);
                dataGridView1.DataSource = dtRecord;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 加载更多信息表
        /// </summary>
        private void GetData()
        {
            // When called from another thread, as the event handlers may be, the method re-enters
            // itself through Invoke so the grid is only touched on the thread that owns it.
            if (this.InvokeRequired)
            {
                this.Invoke((ThreadStart)GetData);
                return;
            }
            try
            {
                dtRecordTop++;
                dtRecord = SqliteHelp.ReadToTable(groupId, dtRecordTop, DateTime.Now);
                // dtRecord is replaced even when the query is empty, but the grid keeps its
                // previous source in that case.
                if (dtRecord.Rows.Count > 0)
                {
                    dataGridView1.DataSource = dtRecord;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }           
        }

        /// <summary>
        /// 点击播放音频
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the play column reacts; a header click in it has RowIndex -1, which fails in
            // Rows and is logged by the outer catch.
            if (e.ColumnIndex == dataGridView1.Columns["play"].Index)
            {
                try
                {
                    _AudioManager.ClearBuffer();
                    if (dataGridView1.Rows[e.RowIndex].Cells["filename"].Value != null)
                    {
                        string filename = dataGridView1.Rows[e.RowIndex].Cells["filename"].Value.ToString();
                        byte[] byteArr = SqliteHelp.ReadFile(filename);
                        try
                        {
                            // An empty byte array is not played; a playback error is logged with
                            // its own prefix, apart from errors reading the row or the database.
                            if (byteArr.Length > 0)
                            {
                                _AudioManager.startPalyRecord(byteArr);
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Instance.Log.Error("本地录音播放报错：" + ex.Message + ex.StackTrace);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                }
            }

        }
        #endregion
        #region 拖拽事件
        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            //取得Drag-n-Drop操作中被拖拉的资料
            ListViewItem DragLv = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
            //判断是否为null，以避免从其他应用程序中拖拉资料过来而导致错误
            if (DragLv != null)
            {
                // Only a dragged ListViewItem gets the Move effect; DragDrop checks the type again
                // before showing the menu.
                e.Effect = DragDropEffects.Move;
            }
        }

        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                ListViewItem DragLv = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
                if (DragLv != null)
                {
                    // The drop point arrives in screen coordinates and is converted to the grid's
                    // client coordinates before being passed to Show.
                    Point tarLocation = (sender as DataGridView).PointToClient(new Point(e.X, e.Y));
                    MembersToGroupCMS.Show(this, tarLocation);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        /// <summary>
        /// 组成员--添加到群组
        /// </summary>
        private void 添加组成员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The ids come from the shared common.dropItemsUid, which this control does not fill;
            // it is reset to null whichever branch runs, so a later drop never reuses this
            // selection.
            uint[] uids = common.dropItemsUid;
            if (uids != null && uids.Length > 0)
            {
                if (groupId > 0)
                {
                    _ActionManager = ActionManager.GetInstance();
                    // The permanent-join item calls EmpowerMembership for the current group; the
                    // temporary-join item below calls Dispatch instead.
                    _ActionManager.EmpowerMembership(groupId, uids);
                    _ActionManager = null;
                }
                else
                {
                    MessageBox.Show("请选择群组！");
                }
            }
            else
            {
                MessageBox.Show("请选择成员！");
            }
            common.dropItemsUid = null;
        }
        private DataManager.IActionManager _ActionManager;
        /// <summary>
        /// 组成员--调度到组
        /// </summary>
        private void 调度到组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uint[] uids = common.dropItemsUid;
            if (uids != null && uids.Length > 0)
            {
                if (groupId > 0)
                {
                    _ActionManager = ActionManager.GetInstance();
                    _ActionManager.Dispatch(groupId, uids);
                    _ActionManager = null;
                }
                else
                {
                    MessageBox.Show("请选择群组！");
                }
            }
            else
            {
                MessageBox.Show("请选择成员！");
            }
            common.dropItemsUid = null;
        }

        /// <summary>
        /// 查看历史记录
        /// </summary>
        private void 历史记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This window is held only in a local, so btn_history does not close it and its delete
            // events do not update this grid.
            if (groupId != 0)
            {
                FormRecordHistory frh = new FormRecordHistory(groupId);
                frh.Show();
            }
            else
            {
                MessageBox.Show("当前未进入任何组！");
            }
        }
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btn_history_Click(object sender, EventArgs e)
        {
            if (groupId != 0)
            {
                // At most one history window opened by the button is kept: the previous one is
                // closed before a new one is created and subscribed to deletion events.
                if (frh != null)
                {
                    frh.Close();
                }
                frh = new FormRecordHistory(groupId);
                frh.DeleteRecordEvent +=new EventHandler<DeleteRecordArgs>(frh_DeleteRecordEvent);
                frh.Show();
            }
            else
            {
                MessageBox.Show("当前未进入任何组！");
            }
        }

        /// <summary>
        /// 历史记录清空 重新加载
        /// </summary>
        void frh_DeleteRecordEvent(object sender, DeleteRecordArgs e)
        {
            // Grid rows whose filename is in the deleted list are removed from dtRecord, so the
            // grid drops them without a reload.
            if (e.DelRecordList != null && e.DelRecordList.Count > 0)
            {
                // Runs in reverse so removals do not shift the rows still to be checked. Each grid
                // row removes its own table row, as a sorted grid's order differs from the table's.
                for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    if (e.DelRecordList.Contains(dataGridView1.Rows[i].Cells["filename"].Value.ToString()))
                    {
                        dtRecord.Rows.Remove(((DataRowView)dataGridView1.Rows[i].DataBoundItem).Row);
                    }
                }
            }
        }

        private void UcRecordFiles_Load(object sender, EventArgs e)
        {
            // Sets the database path SqliteHelp uses; reads and inserts through SqliteHelp depend
            // on it.
            Xml_UserPwd.GetDBPath();
            SqliteHelp.dbPath = Xml_UserPwd.DbPath;
        }
    }
}
