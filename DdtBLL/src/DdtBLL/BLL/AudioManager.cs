/*
 * Captures microphone audio, encodes it with an EVRC encoder in 200 ms blocks, and hands the
 * packets out one per timer tick through OnSendRecord. It also plays PCM frames pushed in from
 * outside. StartRecord clears playback, opens the capture device, arms the tick and stop timers
 * and can open a save file. waveIn_DataAvailable feeds EvrcEncode, which fills the static send
 * queue and, when NetChat.RecordEnable is set, the save queue. Stopping runs through
 * StopRecordWait and Stoptimer, which drain the send queue for about a second, write the saved
 * packets as length-prefixed records and raise OnEndSendAudio; OutRecord turns that record format
 * back into a WAV file, and InitWave must run first to build the format and encoders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Media;
using NAudio.Wave;
using System.IO;
using NAudio;
using IxtaTro.Utils.Log;
using Entity;
using DdtBLL.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace DdtBLL.BLL
{
    /// <summary>
    /// 语音管理  全局只存在一个
    /// </summary>
    public class AudioManager
    {
        private static string path = AppDomain.CurrentDomain.BaseDirectory.ToString();
        /// <summary>
        /// Recordings folder under the application base directory; StartRecord rebuilds this same
        /// path and creates the folder when it is missing.
        /// </summary>
        private static string filePath = path + System.IO.Path.DirectorySeparatorChar + "files";
        private delegate void AddPlayFrame_handler(byte[] buffer, int len);
        /// <summary>
        /// Encoded packets waiting for timer_tick to hand them out, one per tick. StartRecord swaps
        /// in a fresh queue each session, and Stoptimer waits on its Count.
        /// </summary>
        static Queue qu_TimerSend = Queue.Synchronized(new Queue());
        /// <summary>
        /// Copy of each encoded packet kept for the save file while NetChat.RecordEnable is set.
        /// WriteFileStream drains it and ClearSendQueue empties it, but StartRecord does not
        /// replace it.
        /// </summary>
        static Queue qu_SaveEvr = Queue.Synchronized(new Queue());

        private byte[] tempAmrBuffer = new byte[50];
        private byte[] amrFileHeader = new byte[] { 0x23, 0x21, 0x41, 0x4D, 0x52, 0x0A };
        private bool debug = true;
        /// <summary>
        /// Gates both waveOutPlay and AsynAddPlayFrame. StartRecord turns it off so incoming frames
        /// are not played while recording, and StopRecordWait turns it back on.
        /// </summary>
        public bool waveOutPlayEnable = true;
        /// <summary>
        /// Count of PCM bytes currently held in tempPostBuf. The capture callback updates it, and
        /// Stoptimer waits for it to reach zero and then resets it.
        /// </summary>
        public static int pcmRecordSize=0;

        /// <summary>
        /// Capacity of the scratch output buffer that EvrcEncode gives the encoder for one block.
        /// </summary>
        private const int RecordBufferSize = 1600;
        /// <summary>
        /// One encode block: 3200 bytes of 16-bit mono PCM at 8000 Hz is 1600 samples, or 200 ms,
        /// matching the 200 interval of the send timer.
        /// </summary>
        private const int EvrRecordBufferSize = 320*10;
        private int timer_stopRecordTimes = 100;
        private DateTime dt_last = DateTime.Now;

        private static AudioManager _instance = null;
        byte[] amrPostBuf = new byte[15 * 9];
        internal event EventHandler<RecodrEventArgs> OnSendRecord;
        public event EventHandler<AudioEventArgs> OnEndSendAudio;
        public event EventHandler<EventArgs> OnWaveInErr;
        public event EventHandler<EventArgs> OnWaveOutErr;
        DateTime dt2 = System.DateTime.Now;
        /// <summary>
        /// Number of capture buffers to discard after recording is requested; with 20 ms buffers,
        /// 20 of them skip the first 400 ms of input.
        /// </summary>
        int dropbuffer = 20;

        private WaveIn waveIn;
        private WaveOut waveOut;
        private WaveFormat format;
        private IntPtr amrEncoder;
        private BufferedWaveProvider waveProvider;
        private FileInfo recordFile;
        private FileStream fileStream;
        private UltraHighAccurateTimer timer;
        /// <summary>
        /// Written into the save file name by StartRecord.
        /// </summary>
        public uint gid;
        private bool recording;
        /// <summary>
        /// True between StartRecord and StopRecordWait. waveIn_DataAvailable discards input while
        /// it is false, and timer_stopRecord_Elapsed stops sending only when it is false.
        /// </summary>
        public bool recordRequest;
        /// <summary>
        /// Set for the whole of each timer_tick so that Stoptimer does not finish while a packet is
        /// being sent.
        /// </summary>
        public bool in_timer_tick;
        public bool timerState_Start;
        /// <summary>
        /// Set by callers. When it is false, Stoptimer skips writing the save file and raises
        /// OnEndSendAudio with an empty path.
        /// </summary>
        public bool requestResult;
        /// <summary>
        /// One-shot 400 ms guard armed by timers(); while it is still enabled, a stop request is
        /// left for its Elapsed handler.
        /// </summary>
        private System.Timers.Timer timer_stopRecord;
        /// <summary>
        /// Path of the current save file, returned by WriteFileStream and passed on through
        /// OnEndSendAudio.
        /// </summary>
        public string memfilePath;
        private FuncTimeout recording_fs;
        private TimeSpan startrecordEndToStart;
        private TimeSpan tt;
        /// <summary>
        /// Accumulates captured PCM until it holds one EvrRecordBufferSize block.
        /// </summary>
        private byte[] tempPostBuf;
        private int recordPos;
        /// <summary>
        /// EVRC encoder handle, created in InitWave and used by every EvrcEncode call.
        /// </summary>
        public IntPtr evrcEncoder;

        internal AudioManager()
        {
            tempPostBuf = new byte[EvrRecordBufferSize];
        }

        /// <summary>
        /// Lazily creates the single shared instance on the first call; later calls return that
        /// same object.
        /// </summary>
        public static AudioManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new AudioManager();
            }
            lock (_instance)
            {
                return _instance;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitWave()
        {
            try
            {
                // The format must exist before the output device is built, because
                // CreateWaveOutDevice creates its BufferedWaveProvider from it.
                initFormat();
                // Both encoders are created once per InitWave. OutRecord decodes with a decoder of
                // its own.
                amrEncoder = Amrcc.amrcc.EncoderAmrInit(1);
                evrcEncoder = Evrcc.evrcc.evrc_encoder_init(3, 3, 1);
                // Builds the playback device if none exists yet. Errors from any of these steps
                // are logged and swallowed, so the instance may be left without a format or
                // encoder.
                CheckWaveOut();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("waveOut 错误。" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 初始化 写入设备
        /// </summary>
        public void CheckWaveOut()
        {
            if (waveOut == null)
            {
                // The device is built through FuncTimeout with 3000 as its limit; its onTimeOut
                // goes to ft_onTimeOut, which raises OnWaveOutErr with a null sender and null
                // args.
                FuncTimeout fts = new FuncTimeout(CreateWaveOutDevice, 3000);
                fts.onTimeOut += new EventHandler<EventArgs>(ft_onTimeOut);
            }
        }

        private void ft_onTimeOut(object obj, EventArgs e)
        {
            if (OnWaveOutErr != null)
            {
                OnWaveOutErr(null, null);
            }
        }
        /// <summary>
        /// 异步停止录音
        /// </summary>
        public void AsynStopRecord()
        {
            // Runs StopRecordWait on a thread-pool thread via BeginInvoke so the caller returns at
            // once; iaStopRecorded, the completion callback, does nothing.
            AsyncCallback delegateWaitBack = new AsyncCallback(iaStopRecorded);
            delegateWait handlerAddMsg = new delegateWait(StopRecordWait);
            handlerAddMsg.BeginInvoke(delegateWaitBack, null);
        }
        void iaStopRecorded(IAsyncResult ia)
        {
        }
        void WaitTime()
        {
            for (int i = 30; i > 0; i--)
            {
                AppLogger.Instance.Log.Info("Thread.Sleep(10)");
                Thread.Sleep(10);
            }
        }
        /// <summary>
        /// 播放录音
        /// </summary>
        public void waveOutPlay()
        {
            try
            {
                // When playback is disabled during recording, the call does nothing.
                if (waveOutPlayEnable)
                {
                    if (waveOut == null)
                    {
                        CheckWaveOut();
                    }
                    if (waveOut != null)
                    {
                        if (waveOut.PlaybackState != PlaybackState.Playing)
                        {
                            waveOut.Play();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // If Play throws, the device is discarded and rebuilt so that a later call can try
                // again.
                waveOut = null;
                CheckWaveOut();
            }
        }
        /// <summary>
        /// 播放设备
        /// </summary>
        private void CreateWaveOutDevice(int obj)
        {
            try
            {
                // The provider is created once and kept across device rebuilds, so frames already
                // buffered survive a new WaveOut.
                if (waveProvider == null)
                {
                    waveProvider = new BufferedWaveProvider(format);
                }
                // Disposes any earlier device first, so only one WaveOut is held.
                waveOutClear();
                // With no output device, waveOut stays null; AsynAddPlayFrame then drops incoming
                // frames and waveOutPlay does nothing.
                if (WaveOut.DeviceCount > 0)
                {
                    waveOut = new WaveOut();
                    // Ten minutes at 8000 Hz, 16-bit mono is 600 s × 16000 bytes/s = 9,600,000
                    // bytes of playback the provider can queue.
                    TimeSpan ts = new TimeSpan(0, 10, 0);
                    this.waveProvider.BufferDuration = ts;
                    waveOut.Init(waveProvider);
                }
                AppLogger.Instance.Log.Info("CreateWaveOutDevice");
            }
            catch (Exception)
            {

                AppLogger.Instance.Log.Error("CreateWaveOutDevice Error");
            }
        }
        private void waveOutClear()
        {
            try
            {
                if (waveOut != null)
                {
                    waveOut.Dispose();
                    waveOut = null;
                }
            }
            catch (Exception)
            {
                waveOut = null;
            }
        }

        private void StopRecordSend()
        {
            // Errors from the drain-and-finish sequence are logged here, so they do not escape the
            // timer or pool thread it runs on.
            try
            {
                Stoptimer();
            }
            catch (Exception exx)
            {

                AppLogger.Instance.Log.Error(exx.Message + ":" + exx.StackTrace);
            }
        }
        private void timer_stopRecord_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disarms itself so it fires once per session. If a stop was already requested, this
            // handler performs it; otherwise StopRecordWait does it later, because the timer is
            // now disabled.
            timer_stopRecord.Enabled = false;
            if (!recordRequest)
            {
                StopRecordSend();
            }
        }
        private delegate void delegateWait();
        private delegate void TimerStopDelegate();

        /// <summary>
        /// Keeps a minimum send window of about 400 ms. If timer_stopRecord has already fired, the
        /// stop runs now on a pool thread; if it is still pending, only the flags change and the
        /// Elapsed handler stops sending when it fires. For example, a stop 150 ms after
        /// StartRecord is carried out at the 400 ms mark. timer_stopRecord exists only after
        /// timers() has run; before that, the exception is logged.
        /// </summary>
        internal void StopRecordWait()
        {
            try
            {
                if (!timer_stopRecord.Enabled)
                {
                    delegateWait handlerAddMsg = new delegateWait(StopRecordSend);
                    handlerAddMsg.BeginInvoke(null, null);
                }
                recordRequest = false;
                waveOutPlayEnable = true;
            }
            catch (Exception ex)
            {

                AppLogger.Instance.Log.Error("AudioManager.StopRecord.Error:" + ex.Message +ex.StackTrace);
            }           
        }

        private void Stoptimer()
        {
            DateTime dtStart = System.DateTime.Now;
            // Waits only when packets are pending and the send timer is running, because only the
            // timer drains the queue.
            if (qu_TimerSend.Count > 0 && timerState_Start)
            {
                // Polls every 200 ms until the queue is empty, no partial block remains and no
                // tick is in progress, giving up after just over 1000 ms. A leftover partial block
                // keeps pcmRecordSize above zero, so the loop then runs until that limit.
                while (qu_TimerSend.Count > 0 || pcmRecordSize>0 || in_timer_tick)
                {
                    DateTime dtNow = System.DateTime.Now;
                    TimeSpan tt = dtNow - dtStart;

                    if (tt.TotalMilliseconds > 1000)
                    {
                        break;
                    }
                    Thread.Sleep(200);
                }
            }
            // The timer is stopped and the block count reset even when the wait timed out, so
            // packets still queued at that point are not sent.
            SendTimerStop();
            pcmRecordSize=0;
            string fileMem = "";
            // The save file is written only when saving is enabled and the request succeeded.
            // Otherwise an open stream is just closed, and the queued packets are not written.
            if (NetChat.RecordEnable && requestResult)
            {
                fileMem = WriteFileStream();
            }
            else if (fileStream != null)
            {
                fileStream.Close();
                fileStream = null;
            }
            // Listeners get OnEndSendAudio on both branches: the path is empty when requestResult
            // is false, and otherwise it is memfilePath.
            if (requestResult)
            {
                SendEvent_OnEndSendAudio(fileMem);
            }
            else
            {
                SendEvent_OnEndSendAudio("");
            }
        }
        public void SendEvent_OnEndSendAudio(string filepath)
        {
            // Raised with this instance as sender; nothing happens when no handler is attached.
            if (OnEndSendAudio != null)
            {
                AudioEventArgs ree = new AudioEventArgs();
                ree.filepath = filepath;
                OnEndSendAudio(this, ree);
            }
        }
        /// <summary>
        /// 写入语音文件流
        /// </summary>
        private string WriteFileStream()
        {
            // The path is returned even when the write is skipped or fails, so the value alone
            // does not show whether the file holds data.
            string fileName = this.memfilePath;
            //备存文件流方式
            try
            {
                if (qu_SaveEvr != null)
                {
                    if (NetChat.RecordEnable && fileStream != null)
                    {
                        if (debug)
                        {
                            // Record layout: a 4-byte packet length from BitConverter, in machine
                            // byte order, followed by the packet bytes, repeated. OutRecord parses
                            // exactly this layout; a 22-byte packet takes 26 bytes of file.
                            while (qu_SaveEvr.Count > 0)
                            {
                                byte[] packet = (byte[])qu_SaveEvr.Dequeue();
                                byte[] lengthBytes = new byte[4];
                                lengthBytes = BitConverter.GetBytes(packet.Length);
                                fileStream.Write(lengthBytes, 0, lengthBytes.Length);
                                fileStream.Write(packet, 0, packet.Length);
                                lengthBytes = null;
                                packet = null;
                            }
                        }
                        // Flushing and closing here means the session's file is complete once this
                        // method returns.
                        if (fileStream != null)
                        {
                            fileStream.Flush();
                            fileStream.Close();
                            fileStream = null;
                        }

                        AppLogger.Instance.Log.Info("语音发送完毕事件");
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            return fileName;
        }
        /// <summary>
        /// 清空发送缓冲中的数据
        /// </summary>
        internal void ClearSendQueue()
        {
            qu_TimerSend.Clear();
            qu_SaveEvr.Clear();
        }
        /// <summary>
        /// 关闭 定时发送的使能
        /// </summary>
        internal void SendTimerStop()
        {
            // timerState_Start is what Stoptimer checks to decide whether to wait for the queue,
            // so it is cleared even when no timer exists.
            timerState_Start = false;
            if (timer != null)
            {
                timer.Enable = false;
                timer.Stop();
            }
        }
        /// <summary>
        /// 打开 定时调用使能
        /// </summary>
        public void SendTimerStart()
        {
            // Does nothing until timers() has created the timer, that is, until a recording has
            // been started.
            if (timer != null)
            {
                timer.Enable = true;
                timer.Start();
                timerState_Start = true;
            }
        }

        /// <summary>
        /// 启动高精度定时器
        /// </summary>
        private void timers()
        {
            // The tick timer is created once and reused; it is not started here, only by
            // SendTimerStart.
            if (timer == null)
            {
                timer = new UltraHighAccurateTimer();
                timer.Interval = 200;//时间间隔为200ms
                timer.tick += new UltraHighAccurateTimer.ManualTimerEventHandler(timer_tick);
            }
            if (timer_stopRecord == null)
            {
                timer_stopRecord = new System.Timers.Timer(400);
                timer_stopRecord.Elapsed += new System.Timers.ElapsedEventHandler(timer_stopRecord_Elapsed);
            }
            // The stop guard is re-armed on every StartRecord, which restarts its 400 ms count.
            timer_stopRecord.Enabled = true;
            timer_stopRecord.Start();
        }
        /// <summary>
        /// 获得存在的录音设备数量
        /// </summary>
        /// <returns></returns>
        public int WaveInDevNum()
        {
            int i = 0;
            try
            {
                // A failure reading DeviceCount is reported as zero devices.
                i = WaveIn.DeviceCount;
            }
            catch (Exception)
            {
                i = 0;
            }
            return i;
        }
        /// <summary>
        /// 开始录音
        /// </summary>
        internal void StartRecord()
        {
            try
            {
                // A fresh synchronized queue drops any packets left from the previous session
                // without touching qu_SaveEvr.
                qu_TimerSend = Queue.Synchronized(new Queue());
                waveOutPlayEnable = false;
                // Playback is disabled first so that no new frames are queued, then the stop is
                // handed to FuncTimeout with 200 as its limit.
                FuncTimeout ft = new FuncTimeout(waveOutStop, 200);

                // Discards unplayed incoming audio so it does not resume after the recording.
                ClearBuffer();
                recordRequest = true;
                // Restarts the discard count so that the first 20 capture buffers of this session
                // are skipped.
                dropbuffer = 20;
                try
                {
                    StartRecording();
                    timers();
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Error(ex.Message + "  " + ex.StackTrace);
                }
                if (debug && NetChat.RecordEnable)
                {
                    filePath = path + System.IO.Path.DirectorySeparatorChar+"files";
                    if (!Directory.Exists(filePath))
                    {
                        Directory.CreateDirectory(filePath);
                    }
                    fileStream = null;
                    string fileTime;
                    DateTime t = DateTime.Now;
                    // The name joins a timestamp down to ten-thousandths of a second, the gid and
                    // a _user.amr suffix.
                    fileTime = t.ToString("yyyyMMddHHmmssffff");
                    memfilePath = filePath + System.IO.Path.DirectorySeparatorChar + fileTime + "_" + gid + "_user.amr";


                    // FileMode.Create overwrites a file of the same name. The stream stays open
                    // until Stoptimer or WriteFileStream closes it.
                    fileStream = new FileStream(memfilePath, FileMode.Create, FileAccess.Write);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("AudioManager.StartRecord.Error:" + ex.Message + ex.StackTrace);
            }
        }

        private void waveOutStop(int obj)
        {
            try
            {
                if (waveOut != null)
                {
                    if (waveOut.PlaybackState != PlaybackState.Stopped)
                    {
                        waveOut.Stop();
                    }
                }
            }
            catch (Exception exx)
            {
                AppLogger.Instance.Log.Error(exx.Message + ":" + exx.StackTrace);
            }
        }
        public void waveOutPause(int obj)
        {
            try
            {
                if (waveOut != null)
                {
                    if (waveOut.PlaybackState == PlaybackState.Playing)
                    {
                        waveOut.Pause();
                    }
                }
            }
            catch (Exception exx)
            {
                AppLogger.Instance.Log.Error(exx.Message + ":" + exx.StackTrace);
            }
        }

        /// <summary>
        /// 开始录音
        /// </summary>
        private void StartRecording()
        {
            try
            {
                // The capture device is reused across sessions until waveInCleanup disposes it.
                if (waveIn == null)
                {
                    CreateWaveInDevice();
                }
                // Once the device has been started, recording stays true, so later sessions do not
                // start it again.
                if (!recording)
                {
                    recording_fs = new FuncTimeout(WaveInStartRecording, 200);
                    recording_fs.onTimeOut += new EventHandler<EventArgs>(recording_fs_onTimeOut);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ":" + ex.StackTrace);
            }
        }

        private void recording_fs_onTimeOut(object obj, EventArgs e)
        {
            // Detaches itself, so the handler acts at most once.
            recording_fs.onTimeOut -= new EventHandler<EventArgs>(recording_fs_onTimeOut);
        }

        private void CreateWaveInDevice_onTimeOut(object obj, EventArgs e)
        {
            if (OnWaveInErr != null)
            {
                OnWaveInErr(null, null);
            }
        }
        private void WaveInStartRecording(int obj)
        {
            try
            {
                if (waveIn != null)
                {
                    // Marks the device as started; StartRecording checks this flag and
                    // waveInCleanup clears it.
                    recording = true;
                    waveIn.StartRecording();
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("WaveInStartRecording Error:" + ex.Message + ex.StackTrace);
            }
        }
        private void CreateWaveInDevice()
        {
            // Construction errors are ignored; waveIn can then stay null, and WaveInStartRecording
            // does nothing.
            try
            {
                waveIn = new WaveIn();
                // 20 ms buffers at 8000 Hz, 16-bit mono give 320-byte DataAvailable blocks, the
                // size waveIn_DataAvailable counts on.
                waveIn.BufferMilliseconds = 20;//原来为50
                waveIn.WaveFormat = format;
                waveIn.DataAvailable += new EventHandler<WaveInEventArgs>(waveIn_DataAvailable);
                waveIn.RecordingStopped += new EventHandler<StoppedEventArgs>(waveIn_RecordingStopped);
            }
            catch (Exception)
            {
            }
        }

        public void waveInCleanup()
        {
            try
            {
                if (waveIn != null)
                {
                    // Clearing the flag lets the next StartRecording start a newly created device.
                    recording = false;
                    waveIn.StopRecording();
                    waveIn.Dispose();
                    waveIn = null;
                    AppLogger.Instance.Log.Info("waveInCleanup----------");
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ":" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 定时发送录音数据
        /// </summary>
        private void timer_tick()
        {
            in_timer_tick = true;
            try
            {
                // Sends at most one packet per tick. With a 200 interval and one packet per 200 ms
                // block, sending keeps pace with capture.
                if (qu_TimerSend.Count > 0)
                {
                    byte[] sendData = (byte[])qu_TimerSend.Dequeue();
                    if (sendData != null)
                    {
                        // The event args carry the packet, its length and a fixed type byte of
                        // 103.
                        RecodrEventArgs ree = new RecodrEventArgs(sendData, sendData.Length, Convert.ToByte(103));
                        raiseOnRecord(ree);
                    }
                    sendData = null;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            in_timer_tick = false;
        }

        /// <summary>
        /// 关闭定时器
        /// </summary>
        public void CloseTimer()
        {
            // After this, the next StartRecord builds a new tick timer in timers().
            if (timer != null)
            {
                SendTimerStop();
                timer.tick -= new UltraHighAccurateTimer.ManualTimerEventHandler(timer_tick);
                timer = null;
            }
        }

        /// <summary>
        /// 添加播放数据
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="len"></param>
        internal void AddPlayFrame(byte[] buffer, int len)
        {
            // Adds the frame on a thread-pool thread so the caller is not blocked by the provider.
            AddPlayFrame_handler handlerAddFrame = new AddPlayFrame_handler(AsynAddPlayFrame);
            handlerAddFrame.BeginInvoke(buffer, len, null, null);
            buffer = null;
        }

        private void AsynAddPlayFrame(byte[] buffer, int len)
        {
            try
            {
                // Null or empty frames are ignored.
                if (buffer == null || len == 0)
                {
                    return;
                }
                // Frames are dropped while recording or when there is no output device; the first
                // len bytes of buffer are queued.
                if (waveOut != null && waveOutPlayEnable)
                {
                    waveProvider.AddSamples(buffer, 0, len);
                }
            }
            catch (Exception ex)
            {
                // Any failure discards the device, so waveOutPlay rebuilds it next time.
                waveOut = null;
                AppLogger.Instance.Log.Error("AddPlayFrame:" + ex.Message + ex.StackTrace);
            }
            buffer = null;
        }

        private void initFormat()
        {
            //设置录音格式
            format = new WaveFormat(8000, 16, 1);
        }
        /// <summary>
        /// 外部声音播放
        /// </summary>
        /// <param name="bFile"></param>
        /// <param name="filePath"></param>
        internal void OutRecord(byte[] bFile, string filePath)
        {
            // Decodes a saved record file into a WAV with a decoder made for this call. The
            // decoded PCM chunks are joined in order and written with the shared format, and the
            // decoder is released in finally even when parsing or writing throws.
            IntPtr decoder = Evrcc.evrcc.evrc_decoder_init();
            try
            {
                Queue qu = new Queue();
                int buflen = 0;
                int j = 0;
                // Each pass reads a 4-byte length and that many packet bytes, then advances j by 4
                // + length. A truncated tail makes Array.Copy throw, which is logged, and no WAV
                // is written.
                while (j < bFile.Length)
                {
                    byte[] bLength = new byte[4];
                    Array.Copy(bFile, j, bLength, 0, 4);
                    int ilength = BitConverter.ToInt32(bLength, 0);

                    byte[] packet = new byte[ilength];
                    Array.Copy(bFile, j + 4, packet, 0, ilength);
                    j = j + 4 + ilength;
                    // Room for 16000 samples, which is two seconds at 8000 Hz.
                    short[] pcm = new short[16000];
                    int decodedBytes = Evrcc.evrcc.evrc_decoder_decode_from_packet(decoder, packet, (uint)packet.Length, pcm, (uint)pcm.Length);
                    // Packets that decode to nothing are skipped.
                    if (decodedBytes > 0)
                    {
                        byte[] pcmBytes = new byte[decodedBytes];
                        // decodedBytes counts bytes, not samples, when copying out of the short array.
                        System.Buffer.BlockCopy(pcm, 0, pcmBytes, 0, decodedBytes);
                        qu.Enqueue(pcmBytes);
                        buflen += pcmBytes.Length;
                    }
                }
                // buflen is the sum of all chunk lengths, so the join fills buffer exactly.
                byte[] buffer = new byte[buflen];
                int index = 0;
                while (qu.Count > 0)
                {
                    byte[] temp = (byte[])qu.Dequeue();

                    Array.Copy(temp, 0, buffer, index, temp.Length);
                    index += temp.Length;
                }

                WriteWavFile(format, buffer, 0, buffer.Length, filePath);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            finally
            {
                Evrcc.evrcc.evrc_decoder_uninit(decoder);
            }
        }


        /// <summary>
        /// 获取播放缓冲时段
        /// </summary>
        /// <returns></returns>
        public TimeSpan waveOutPlayTime()
        {
            // Reports how much audio is queued for playback; with no provider yet it returns one
            // second.
            if (waveProvider != null)
            {
                return waveProvider.BufferedDuration;
            }
            return new TimeSpan(0, 0, 0, 1);
        }
        /// <summary>
        /// 清空未播放缓存
        /// </summary>
        public void ClearBuffer()
        {
            try
            {
                // Throws and logs when called before the provider exists, for example a
                // StartRecord before any output device was created.
                if (waveProvider.BufferedBytes > 0)
                {
                    waveProvider.ClearBuffer();
                }
            }
            catch (Exception ex)
            {

                AppLogger.Instance.Log.Error("ClearBuffer:" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// 将原pcm声音输出wav文句编辑
        /// </summary>
        /// <param name="wavFormat"></param>
        /// <param name="audioData"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <param name="filePath"></param>
        private void WriteWavFile(WaveFormat wavFormat, byte[] audioData, int startIndex, int length, string filePath)
        {
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                // Writes the standard 44-byte PCM WAV header, then the data.
                stream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                stream.Position = 0;
                writer.Write(new char[4] { 'R', 'I', 'F', 'F' });
                // The RIFF size is the file size minus 8: for 32000 data bytes it is 32000 + 44 -
                // 8 = 32036.
                writer.Write(length + 44 - 8);
                writer.Write(new char[8] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                // A fmt chunk size of 16 and a format tag of 1 mark uncompressed PCM.
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)wavFormat.Channels);
                writer.Write(wavFormat.SampleRate);
                // Byte rate for the 8000 Hz 16-bit mono format is 8000 × (16 × 1 / 8) = 16000; the
                // block align written next is 2.
                writer.Write(wavFormat.SampleRate * (wavFormat.BitsPerSample * wavFormat.Channels / 8));
                writer.Write((short)(wavFormat.BitsPerSample * wavFormat.Channels / 8));
                writer.Write((short)wavFormat.BitsPerSample);
                writer.Write(new char[4] { 'd', 'a', 't', 'a' });
                writer.Write(length);
                writer.Write(audioData, startIndex, length);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            finally
            {
                // The writer and stream are closed in finally, even when a write throws.
                if (writer != null)
                    writer.Close();
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// <summary>
        /// 当录制完毕文件后触发的事件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waveIn_RecordingStopped(object sender, StoppedEventArgs e)
        {
        }
        /// <summary>
        /// 当有数据注入后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            try
            {
                // While no recording is requested, every buffer is discarded and the count is held
                // at 20, so each new request starts by skipping 400 ms.
                if (!recordRequest)
                {
                    dropbuffer = 20;
                    return;
                }
                // Skips 20 buffers × 20 ms = 400 ms after a request, the same span as
                // timer_stopRecord.
                if (dropbuffer > 0)
                {
                    dropbuffer--;
                    return;
                }
                short[] pcm = new short[e.BytesRecorded / 2];
                System.Buffer.BlockCopy(e.Buffer, 0, pcm, 0, e.BytesRecorded);

                #region 语音编码
                // Locks the instance while appending to tempPostBuf and updating pcmRecordSize.
                lock (this)
                {
                    // Appends at pcmRecordSize; with 320-byte blocks, ten appends of 320, 640 …
                    // 3200 fill the 3200-byte buffer exactly.
                    Array.Copy(e.Buffer, 0, tempPostBuf, pcmRecordSize, e.BytesRecorded);
                    pcmRecordSize += e.BytesRecorded;
                    // A full 200 ms block is encoded as one packet and the accumulation restarts.
                    if (pcmRecordSize == EvrRecordBufferSize)
                    {
                        EvrcEncode(tempPostBuf, tempPostBuf.Length);
                        pcmRecordSize = 0;
                    }
                    // A block of any size other than 320 is encoded on its own from the first
                    // e.BytesRecorded bytes of tempPostBuf, and the accumulation restarts.
                    if (e.BytesRecorded != 320)
                    {
                        EvrcEncode(tempPostBuf, e.BytesRecorded);
                        pcmRecordSize = 0;
                    }
                }
                #endregion
                pcm = null;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        private void EvrcEncode(byte[] pcmBytes, int length)
        {
            int encLen = 0;
            // length is in bytes, and the encoder gets length / 2 samples, so 3200 bytes become
            // 1600 samples.
            short[] pcm = new short[length / 2];
            System.Buffer.BlockCopy(pcmBytes, 0, pcm, 0, length);
            byte[] encData = new byte[RecordBufferSize];
            // The encoder writes into a 1600-byte scratch buffer and returns the packet length,
            // which is then copied into an array of exactly that size.
            encLen = Evrcc.evrcc.evrc_encoder_encode_to_packet(evrcEncoder, pcm, (uint)pcm.Length, encData, (uint)encData.Length);
            byte[] packet = new byte[encLen];
            Array.Copy(encData, packet, encLen);
            // The same array goes to both the send queue and the save queue.
            qu_TimerSend.Enqueue(packet);
            if (NetChat.RecordEnable)
            {
                qu_SaveEvr.Enqueue(packet);
            }
            pcmBytes = null;
            pcm = null;
            encData = null;
            packet = null;
        }
        /// <summary>
        /// 触发事件
        /// </summary>
        /// <param name="e"></param>
        private void raiseOnRecord(RecodrEventArgs e)
        {
            // Copies the delegate before the null check, so a handler removed on another thread
            // cannot cause a null call between the check and the invoke.
            EventHandler<RecodrEventArgs> handler = OnSendRecord;
            if (handler != null)
            {
                handler(this, e);
            }
        }

    }
}
