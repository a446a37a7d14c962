using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataManager;
using DataManager.Common;
using IxtaTro.Utils.Log;

namespace DdtView
{
    /// <summary>
    /// 删除历史录音后通知列表，DelRecordList 为被删除的文件名
    /// </summary>
    public class DeleteRecordArgs : EventArgs
    {
        public List<string> DelRecordList { get; set; }
    }

    /// <summary>
    /// 一个组的历史录音：按日期列出，可重听、另存为 WAV 和删除。
    /// </summary>
    public partial class FormRecordHistory : Form
    {
        public event EventHandler<DeleteRecordArgs> DeleteRecordEvent;

        private uint groupId;

        public FormRecordHistory(uint groupId)
        {
            InitializeComponent();
            this.groupId = groupId;
            LoadRecords();
        }

        private void LoadRecords()
        {
            dgv_Records.DataSource = SqliteHelp.ReadHistoryToTable(groupId, dtp_Date.Value);
        }

        private List<string> GetSelectedFileNames()
        {
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in dgv_Records.SelectedRows)
            {
                names.Add(row.Cells["filename"].Value.ToString());
            }
            return names;
        }

        private void dtp_Date_ValueChanged(object sender, EventArgs e)
        {
            LoadRecords();
        }

        private void btn_Play_Click(object sender, EventArgs e)
        {
            List<string> names = GetSelectedFileNames();
            if (names.Count == 0)
            {
                MessageBox.Show("请选择录音！");
                return;
            }
            try
            {
                AudioManager audioManager = AudioManager.GetInstance();
                audioManager.ClearBuffer();
                byte[] bytes = SqliteHelp.ReadFile(names[0]);
                if (bytes != null && bytes.Length > 0)
                {
                    audioManager.startPalyRecord(bytes);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("历史录音播放报错：" + ex.Message + ex.StackTrace);
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            List<string> names = GetSelectedFileNames();
            if (names.Count == 0)
            {
                MessageBox.Show("请选择录音！");
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "WAV文件|*.wav";
                dialog.FileName = names[0] + ".wav";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AudioManager.GetInstance().OutRecord(SqliteHelp.ReadFile(names[0]), dialog.FileName);
                }
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            List<string> names = GetSelectedFileNames();
            if (names.Count == 0)
            {
                MessageBox.Show("请选择录音！");
                return;
            }
            if (SqliteHelp.DeleteFileByName(dtp_Date.Value, names))
            {
                LoadRecords();
                if (DeleteRecordEvent != null)
                {
                    DeleteRecordArgs args = new DeleteRecordArgs();
                    args.DelRecordList = names;
                    DeleteRecordEvent(this, args);
                }
            }
        }
    }
}
