/*
 * Wraps the lower-level audio manager and the shared talk interface behind one process-wide
 * object, and forwards recording, playback, listening and send-timer calls to them. When the lower
 * layer reports that a send has finished, the handler stores the recorded file in the local SQLite
 * store under the current user. It then deletes the file held in memfilePath and re-raises the
 * event to this class's subscribers. Instances are normally obtained through GetInstance, although
 * the constructor is public.
 */
using System;
using System.Linq;
using DdtBLL.BLL;
using DdtBLL;
using DataManager.Common; 

using System.Runtime.InteropServices;
using Entity; 
using System.IO; 
using IxtaTro.Utils.Log;

namespace DataManager
{
    public class AudioManager
    {
        /// <summary>
        /// Shared talk interface obtained from DdtbllInstance; most public methods here pass their
        /// call straight to it.
        /// </summary>
        private IDdtbll PttInterface = null;

        private static AudioManager _instance;

        /// <summary>
        /// 代理实例
        /// </summary>
        private DdtBLL.BLL.AudioManager _audioManager;

        public event EventHandler<EventArgs> UserStopSpeakEvent;

        public event EventHandler<AudioEventArgs> EndSendAudioEvent;

        public void WaveInCleanup()
        {
            _audioManager.waveInCleanup();
        }

        /// <summary>
        /// Each instance built subscribes its own handler to the lower layer's end-of-send event,
        /// so every instance's handler runs for every finished send.
        /// </summary>
        public AudioManager()
        {
            _audioManager = DdtBLL.BLL.AudioManager.GetInstance();
            _audioManager.OnEndSendAudio += _audioManager_OnEndSendAudio;
            PttInterface = DdtbllInstance.GetInstance();
        }

        /// <summary>
        ///当前用户结束说话后操作 发送出去的录音帧
        /// </summary>
        void _audioManager_OnEndSendAudio(object sender, AudioEventArgs e)
        {
            string filepath = e.filepath;

            // An empty path skips storage, but subscribers are still notified below.
            if (filepath != "")
            {
                saveAndDelFile(filepath);
            }
            if (EndSendAudioEvent != null)
            {
                EndSendAudioEvent(this, e);
            }
        }

        /// <summary>
        /// 将录音转存入数据库
        /// </summary>
        /// <param name="filepath"></param>
        private void saveAndDelFile(string filepath)
        {
            try
            {
                // The lower layer's pending path is captured and reset before any file work, and
                // it is this captured path, not filepath, that gets deleted below.
                string memfilePath = _audioManager.memfilePath;
                _audioManager.memfilePath = "";
                ///文件存在才插入数据库
                if (File.Exists(filepath))
                {
                    string recordName = "";
                    uint gid = 0;
                    // The whole file is read into memory before the name is parsed; any throw from
                    // here down is logged and leaves both files in place.
                    FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                    byte[] bFile = new byte[fs.Length];
                    fs.Read(bFile, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    fs = null;

                    if (filepath.Contains("_"))
                    {
                        string[] parts = filepath.Split('_');
                        if (parts.Length > 2)
                        {
                            // The group id is the second-to-last underscore-separated part of the
                            // full path. For rec_12_345.amr the parts are rec, 12 and 345.amr, so
                            // gid is 12 and the record name is rec_12_345. A non-numeric part
                            // makes Convert throw, which skips both the insert and the delete.
                            gid = Convert.ToUInt32(parts[parts.Length - 2]);
                            FileInfo fileinfo = new FileInfo(filepath);
                            recordName = fileinfo.Name.Replace(".amr", "");
                        }
                    }
                    // A row is written only when the name had at least two underscores; the file
                    // is deleted either way, unless the insert throws.
                    if (!string.IsNullOrEmpty(recordName))
                    {
                        SqliteHelp.InsertFile(recordName, bFile, dataManager.UserInfo.UserId, gid, dataManager.UserInfo.UserName);
                    }
                    File.Delete(memfilePath);
                    bFile = null;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }

        }

        /// <summary>
        /// 接收对讲数据
        /// </summary>
        public void Listen()
        {
            // A new audio session is created before listening starts.
            PttInterface.NewAudio(); 
            PttInterface.Listen();
        }
         
        /// <summary>
        /// 清空队列
        /// </summary>
        public void ClearSendQueue()
        {
            PttInterface.ClearSendQueue();
        }

        /// <summary>
        /// 发送计时停
        /// </summary>
        public void SendTimerStop()
        {
            PttInterface.SendTimerStop();
        }

        /// <summary>
        /// 发送计时开始
        /// </summary>
        public void SendTimerStart()
        {
            PttInterface.SendTimerStart();
        }

        public void StartRecord(uint gid)
        {
            // The group id is passed for both parameters.
            PttInterface.StartRecord(gid, gid);
        }

        public void StopRecord()
        {
            PttInterface.StopRecord();
        }

        public void PlaySound(string soundLocation)
        {
            PttInterface.PlaySound(soundLocation);
        }

        public void Exit()
        {
            PttInterface.Exit();
        }
        /// <summary>
        /// 发送线程退出
        /// </summary>
        public void CloseIntPtr()
        {
            PttInterface.CloseIntPtr();
        }

        public void startPalyRecord(byte[] bFile)
        {
            PttInterface.startPalyRecord(bFile);
        }

        public void OutRecord(byte[] bFile, string filePath)
        {
            PttInterface.OutRecord(bFile, filePath);
        }

        public void ClearBuffer()
        {
            PttInterface.ClearBuffer();
        }
         
        public void InitWave()
        {
            PttInterface.InitWave();
        }

        /// <summary>
        /// 获取实例对象
        /// </summary>
        public static AudioManager GetInstance()
        {
            // The instance is created on the first call; the lock covers only the return, not the
            // null check and the creation.
            if (_instance == null)
            {
                _instance = new AudioManager();
            }
            lock (_instance)
            {
                return _instance;
            }
        }

        public void SetRequestResult(bool Result)
        {
            _audioManager.requestResult = Result;
        }

        /// <summary>
        /// 获取录音设备个数
        /// </summary>
        /// <returns></returns>
        public int WaveInDevNum()
        {
            return _audioManager.WaveInDevNum();
        }

        public bool GetWaveOutPlayEnable()
        {
            return _audioManager.waveOutPlayEnable;
        }
    }
}
