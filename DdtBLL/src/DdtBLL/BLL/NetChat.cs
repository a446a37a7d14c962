/*
 * Implements a UDP push-to-talk voice channel as a process-wide singleton. Microphone frames
 * raised by AudioManager are wrapped in RTP and sent to the remote endpoint, and a heartbeat timer
 * sends a small protocol packet on the same socket. A background thread receives datagrams and
 * decodes them by payload type. AMR audio goes straight to AudioManager for playback. EVRC audio
 * is decoded on the thread pool and queued, and a playback timer drains that queue; the raw EVRC
 * packets are also written to a per-talk-burst file between GotMic and LostMic. Call order
 * matters: GetNetChatInterface, BindSelf, Listen, then StartRecord/StopRecord and GotMic/LostMic,
 * and finally Exit or CloseIntPtr.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Amrcc;
using System.Threading;
using DdtBLL.Common;
using Entity;
using System.Runtime.InteropServices;
using ptt.net;
using IxtaTro.Utils.Log;
using Evrcc;
using System.Timers;
using System.IO;
namespace DdtBLL.BLL
{
    public class NetChat
    {
        IPEndPoint ipeLocal;
        Socket LocalSocket;


        IPEndPoint ipeRemote;

        private IntPtr controlHandler;

        private System.Timers.Timer udpHeartTimer;

        AudioManager audioManager;

        const int BufferSize = 1600;

        /// <summary>
        /// Nonzero token turns on sending in audioManager_OnRecord. Only StartRecord assigns it, so
        /// sending continues until a later StartRecord passes 0.
        /// </summary>
        uint token;
        uint gid;
        uint uid;

        //是否正在录音
        bool recording;

        /// <summary>
        /// Set by StartRecord and consumed by whichever of audioManager_OnRecord or SendHeart runs
        /// first. That call resets ptt.RtpHeader once per talk burst.
        /// </summary>
        bool isRecordFirst;

        ptt.RtpHeader rhd;

        
        /// <summary>
        /// Created in Listen, so AMR payloads can only be decoded after Listen has run.
        /// </summary>
        public IntPtr amrDecoder;

        /// <summary>
        /// Open only between GotMic and LostMic. It is guarded by the instance lock because
        /// EvrcDecode writes to it from thread-pool threads.
        /// </summary>
        public FileStream fileStream;

        string path;
        string filePath;

        public bool inMic = false;

        public uint inMicMemberId = 0;

        public uint inMicGroupId = 0;

        public string inMicMemberName = "";

        private uint nowWriteMemberID = 0;

        //解码接受的数据
        private System.Collections.Queue quNetChat = null;

        /// <summary>
        /// Fires once after file playback has been queued, and clears isPlayRecord so live EVRC
        /// audio is queued again.
        /// </summary>
        System.Timers.Timer playRecordTimer = null;

        /// <summary>
        /// Drains quNetChat into AudioManager. It is started by GotMic and stopped by LostMic.
        /// </summary>
        System.Timers.Timer  audioPlaytimer = null;

        /// <summary>
        /// Raised at most once per GetNetChatInterface(strIP, intPort) call, when queued playback
        /// exceeds two minutes (see EvrcDecodeDelegateComplete).
        /// </summary>
        public event System.EventHandler<EventArgs> ReEnterGroup;

        #region 录音设置开关
        
        /// <summary>
        /// Gates both creating the talk-burst file in GotMic and writing packets to it in
        /// EvrcDecode.
        /// </summary>
        public static bool RecordEnable = true;
        /// <summary>
        /// While true, live EVRC frames are decoded but not queued, so file playback is not mixed
        /// with incoming audio.
        /// </summary>
        private static bool isPlayRecord = false;
        byte[] amrFileHeader = new byte[6] { 35, 33, 65, 77, 82, 10 };
        
        #endregion

        #region 解包委托
     
        private delegate void EvrcDecodeDelegate(byte[] tempPostBuf); 
 
        #endregion
        /// <summary>
        /// Builds the shared audio state. It subscribes to AudioManager's record event so captured
        /// frames are sent, ensures the files directory exists, creates the EVRC decoder and wires
        /// both timers. The timers get their intervals later, in GotMic and startPalyRecord.
        /// </summary>
        protected NetChat()
        {
            path = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
            filePath = path + "\\files";
            uid = DdtbllInstance.userId;
            //socket
            LocalSocket = new System.Net.Sockets.Socket(
                System.Net.Sockets.AddressFamily.InterNetwork,
                System.Net.Sockets.SocketType.Dgram,
                System.Net.Sockets.ProtocolType.Udp);
        
            audioManager = AudioManager.GetInstance();
            audioManager.InitWave();
            audioManager.OnSendRecord += new EventHandler<RecodrEventArgs>(audioManager_OnRecord);
            if (!System.IO.Directory.Exists(filePath))
            {
                System.IO.Directory.CreateDirectory(filePath); 
            }
              //创建解码器
            evrcDecoder = Evrcc.evrcc.evrc_decoder_init();
            //创建timer


            playRecordTimer = new System.Timers.Timer();
            playRecordTimer.Elapsed += new System.Timers.ElapsedEventHandler(playRecordTimer_Elapsed);

            //创建定时器
            audioPlaytimer = new System.Timers.Timer();
            audioPlaytimer.Elapsed += new ElapsedEventHandler(audioPlaytimer_Elapsed);
           
        }

        /// <summary>
        /// Tick handler for the EVRC playback queue. It moves every queued PCM frame into
        /// AudioManager. It then picks the next tick: 200 ms after a drain, 100 ms when the queue
        /// was empty.
        /// </summary>
        private void audioPlaytimer_Elapsed(object obj, ElapsedEventArgs e)
        {
            audioManager.waveOutPlay();
            if (quNetChat != null)
            {
                
                if (quNetChat.Count > 0)
                {
                    //删除时间
                    audioPlaytimer.Enabled = false;
                    audioPlaytimer.Interval = 200;
                    while (quNetChat.Count > 0)
                    {
                        byte[] frame = ((byte[])quNetChat.Dequeue());
                        audioManager.AddPlayFrame(frame, frame.Length);
                    }
                    audioPlaytimer.Enabled = true;
                    audioPlaytimer.Start();
                }
                else
                {
                    audioPlaytimer.Interval = 100;
                }
                // Logs how much audio is buffered for output alongside the remaining queue length.
                // This is useful for tuning the two intervals above.
                double bufferedMs = audioManager.waveOutPlayTime().TotalMilliseconds;
                AppLogger.Instance.Log.Info("audioManager.AddPlayFrame---------audioManager.waveOutPlayTime().TotalMilliseconds---------" + bufferedMs.ToString() + "--------------quNetChat.Count:" + quNetChat.Count.ToString());
            }
        }

        //构造函数
        private NetChat(int intPort)
            : this()
        {
            // Binds to any local address on the given port and replaces the socket created by the
            // parameterless constructor.
            ipeLocal = new System.Net.IPEndPoint(System.Net.IPAddress.Any, intPort);
            LocalSocket = new System.Net.Sockets.Socket(
                System.Net.Sockets.AddressFamily.InterNetwork,
                System.Net.Sockets.SocketType.Dgram,
                System.Net.Sockets.ProtocolType.Udp);
        }
        /// <summary>
        /// The single shared instance, created lazily by GetNetChatInterface().
        /// </summary>
        private static NetChat _netChat = null;
        /// <summary>
        /// 获取对讲接口通道（已经绑定了对应的IP和端口）
        /// </summary>
        /// <param name="strIP">IP</param>
        /// <param name="intPort">端口</param>
        /// <returns>成功返回对应的通道，否则返回null值</returns>
        public static NetChat GetNetChatInterface(string strIP, int intPort)
        {

            // Creates the instance if needed (which also resets isPlayRecord), then reconfigures
            // its endpoints and socket.
            _netChat = NetChat.GetNetChatInterface();

            _netChat.ipeLocal = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(strIP), intPort);
            // The new socket replaces the previous one and is not bound here. BindSelf must be
            // called with ipeLocal before Listen.
            _netChat.LocalSocket = new System.Net.Sockets.Socket(
                System.Net.Sockets.AddressFamily.InterNetwork,
                System.Net.Sockets.SocketType.Dgram,
                System.Net.Sockets.ProtocolType.Udp);
            // Non-blocking mode works here because DoListen waits with Poll before each receive.
            _netChat.LocalSocket.Blocking = false;

            // The remote endpoint is set to the same address and port given for the local
            // endpoint.
            _netChat.SetRemoteIPEnd(strIP, intPort);

            // Re-arms the one-shot ReEnterGroup notification.
            _netChat.boolEnterGroup = true;
            return _netChat;

        }

        public static NetChat GetNetChatInterface()
        {
            if (_netChat == null)
            {
                _netChat = new NetChat();
            }
            // Every call clears isPlayRecord, including calls made during file playback, so live
            // audio starts queuing again.
            isPlayRecord = false;
            return _netChat;
        }

        /// <summary>
        /// Sends one captured frame. Frames are dropped while token is 0, and a send error is
        /// logged rather than thrown back into AudioManager.
        /// </summary>
        void audioManager_OnRecord(object sender, RecodrEventArgs e)
        {
            if (LocalSocket == null)
                return;
            //如果token>0，则表示正在通话
            if (token > 0)
            {
                if (isRecordFirst)
                {
                    isRecordFirst = false;
                    ptt.RtpHeader.Reset();
                }
                //打包编码
                rhd = ptt.RtpHeader.NextAudioRtpHeader(uid, e.Codec, BufferSize);
                byte[] packet = ptt.RtpCodec.encode(rhd, e.Buffer, e.Length);
                try
                {
                    lock (this)
                    {
                        // Sent under the instance lock, the same lock used for the file stream in
                        // EvrcDecode and LostMic.
                        LocalSocket.SendTo(packet, ipeRemote);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Error(string.Format("Send voice data error:{0}", ex.Message));

                }
                packet = null;
            }
        }

        /// <summary>
        /// Sends an empty HeartBeat message on the voice socket. It is encoded into a 128-byte
        /// protocol buffer with its type name, then wrapped in RTP. Send errors are ignored so the
        /// timer keeps running.
        /// </summary>
        void SendHeart()
        {

            if (isRecordFirst)
            {
                isRecordFirst = false;
                ptt.RtpHeader.Reset();
            }
            rhd = ptt.RtpHeader.NextProtoRtpHeader(uid);
            //消息编码
            ptt.net.HeartBeat.Builder builder = new ptt.net.HeartBeat.Builder();
            ptt.net.HeartBeat heartBeat = builder.Build();
            byte[] body = heartBeat.ToByteArray();

            byte[] buf = new byte[128];

            ptt.Pttpro.packet_encode(buf, (uint)buf.Length, heartBeat.DescriptorForType.FullName, body, (uint)body.Length, 1);


            //音频打包
            byte[] packet = ptt.RtpCodec.encode(rhd, buf);
            try
            {
                LocalSocket.SendTo(packet, ipeRemote);
            }
            catch (Exception)
            {
            }
            body = null;
            buf = null;
            packet = null;
        }

        /// <summary>
        /// 绑定IPEndPoint 端口成功后返回IPEndPoint 的字符串
        /// </summary>
        /// <param name="ipe">本机的UDP通讯的端口和IP地址应该有本地事先指定</param>
        /// <returns>本方法将返回成功绑定之后的IP端口号</returns>
        int portOffset=1;
        int intMaxDataSize=Constants.UDPReceiveBufferSize;
        /// <summary>
        /// Binds the local socket. The loop returns only after a successful bind. Each failure
        /// moves to UPDBasePort plus an increasing offset. For example, a first failure retries
        /// UPDBasePort+1 and a second retries UPDBasePort+2. The offset is kept between calls.
        /// </summary>
        internal string BindSelf(IPEndPoint ipe)
        {

            ipeLocal = ipe;
            while (true)
            {
                try
                {
                    LocalSocket.Bind(ipeLocal);
                    return (ipeLocal.Address.ToString() + " : " + ipeLocal.Port);
                }
                catch
                {
                    AppLogger.Instance.Log.Fatal("Creat ude ipe failed,increase udp port by 1");
                    ipeLocal.Port = Constants.UPDBasePort + portOffset;
                    portOffset++;
                }
            }
           
        }

       

        /// <summary>
        /// 设置远程服务器 IP 和端口
        /// </summary>
        /// <param name="strRemote"></param>
        /// <param name="intPort"></param>
        internal void SetRemoteIPEnd(string strRemote, int intPort)
        {
            // IPAddress.Parse throws FormatException for a malformed address string.
            ipeRemote = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(strRemote), intPort);
        }


        Thread ListenThread;
        byte[] bytData;
        EndPoint epRemote;
        /// <summary>
        /// 开始监听端口数据
        /// </summary>
        internal void Listen()
        {
            amrDecoder = amrcc.DecoderAmrInit();
            //创建获取消息接收线程
            ListenThread = new Thread(new ThreadStart(DoListen));
            ListenThread.IsBackground = true;
            ListenThread.Priority = ThreadPriority.AboveNormal;
            ListenThread.Start();
            startUdpHeartSend();
            audioManager.recordRequest = false;
        }

        private void startUdpHeartSend()
        {
           // The heartbeat timer is created only once. Later Listen calls just re-enable it after
           // Exit has disabled it.
           if (udpHeartTimer == null)
            {
                udpHeartTimer = new System.Timers.Timer();
                //添加UDP 心跳时间定时器
                udpHeartTimer.Interval = Constants.HeartbeatTimeSpan;
                udpHeartTimer.Elapsed += new ElapsedEventHandler(udpHeartTimer_Elapsed);
            }
            udpHeartTimer.Enabled = true;
            udpHeartTimer.Start();
        }
        void udpHeartTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendHeart();
        }
        /// <summary>
        /// 监听接受语音端口数据
        /// </summary>
        private void DoListen()
        {
            bytData = new byte[Constants.UDPReceiveBufferSize];
            //定义远程客户端的端点
            epRemote = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    // The Poll timeout is in microseconds, so it waits up to 10 seconds for a
                    // datagram before polling again.
                    if (LocalSocket.Poll(10000000, SelectMode.SelectRead))
                    {
                        // Every datagram goes into the shared bytData buffer, so ReceiveData
                        // copies the received bytes out here, before the next receive starts.
                        ReceiveData(LocalSocket.BeginReceiveFrom(bytData, 0, bytData.Length, System.Net.Sockets.SocketFlags.None, ref epRemote, null, null));
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Fatal(ex.Message);

                }
            }
        }


        /// <summary>
        /// 接收到数据后进行解码
        /// </summary>
        /// <param name="iar"></param>
        private void ReceiveData(IAsyncResult iar)
        {
            AppLogger.Instance.Log.Info("ReceiveData  start");
            int intReceived = 0;
            try
            {
                if (iar != null)
                {
                    // EndReceiveFrom blocks until the pending receive completes, so each datagram
                    // is fully handled on the listen thread before the next receive begins. It
                    // also updates epRemote with the sender.
                    intReceived = LocalSocket.EndReceiveFrom(iar, ref epRemote);
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
                return;
            }

            // A zero-byte datagram or a failed EndReceiveFrom leaves nothing to decode.
            if (intReceived > 0)
            {
                byte[] tempData = new byte[intReceived];
                Buffer.BlockCopy(bytData, 0, tempData, 0, intReceived);

                //解码rtp语音数据
                ptt.RtpHeader header = default(ptt.RtpHeader);
                byte[] buf = null;
                // Splits the datagram into the RTP header and the payload bytes in buf.
                ptt.RtpCodec.decode(tempData, 0, intReceived, ref header, ref buf);
                tempData = null;
                //如果payload type等于101，则表示为AMR语音
                if (header.pt == 101)
                {
                    // AMR frames are decoded synchronously and played at once. They bypass
                    // quNetChat and the talk-burst file.
                    int intSamples = amrcc.DecoderAmrGetSamples(buf, buf.Length);
                    if (intSamples > 0)
                    {
                        short[] pcm = new short[intSamples];
                        amrcc.DecoderAmrDecode(amrDecoder, buf, buf.Length, pcm, 0);
                        // Each 16-bit sample takes two bytes. For example, 160 samples become 320
                        // PCM bytes.
                        byte[] pcmBytes = new byte[intSamples * 2];
                        Buffer.BlockCopy(pcm, 0, pcmBytes, 0, intSamples * 2);


                        audioManager.AddPlayFrame(pcmBytes, pcmBytes.Length);
                        AppLogger.Instance.Log.Debug("output to AudioManager bytes: " + pcmBytes.Length.ToString());
                        pcm = null;
                        pcmBytes = null;
                    }
                    else
                    {
                        AppLogger.Instance.Log.Error("DecoderAmrGetSamples error " + intSamples.ToString());
                    }
                }
                //处理evrc数据
                if (header.pt == 103)
                {
                    try
                    {
                        AppLogger.Instance.Log.Info("ReceiveData   异步语音解包-----------------start");
                        // EVRC decoding is moved off the listen thread so it can return to polling
                        // immediately.
                        AsyncEvrcDecode(buf);
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                    }
                }
                tempData = null;
                buf = null;
            }
        }

        /// <summary>
        /// 异步解码数据
        /// </summary>
        /// <param name="audioBuffer"></param>
        private void AsyncEvrcDecode(byte[] audioBuffer)
        {
            EvrcDecodeDelegate d = new EvrcDecodeDelegate(EvrcDecode);
            // The delegate is passed as async state. The completion callback checks the playback
            // backlog after each decode.
            d.BeginInvoke(audioBuffer, new AsyncCallback(EvrcDecodeDelegateComplete), d);
            audioBuffer = null;
        }

        private void EvrcDecodeDelegateComplete(IAsyncResult ar)
        {
            // 120000 ms is two minutes of buffered output. ReEnterGroup fires once, and
            // boolEnterGroup stays false until GetNetChatInterface(strIP, intPort) sets it again.
            if (audioManager.waveOutPlayTime().TotalMilliseconds > 120000 && ReEnterGroup != null && boolEnterGroup)
            {
                ReEnterGroup(null, null);
                boolEnterGroup = false;
            }

        }


        /// <summary>
        /// evrc语音解码
        /// </summary>
        /// <param name="audioBuffer"></param>
        private void EvrcDecode(byte[] audioBuffer)
        {
            try
            {
                AppLogger.Instance.Log.Info("EvrcDecode    解包-----------------start");
                // 16000 shorts is the output capacity given to the decoder for a single packet.
                short[] pcm = new short[pcmwordsSize];
                int intSamples = Evrcc.evrcc.evrc_decoder_decode_from_packet(evrcDecoder, audioBuffer, (uint)audioBuffer.Length, pcm, (uint)pcm.Length);
                if (intSamples > 0)
                {
                    //将short[]转换成byte[]数组
                    byte[] pcmBytes = new byte[intSamples];
                    System.Buffer.BlockCopy(pcm, 0, pcmBytes, 0, intSamples);

                    //判断是否开启播放录音
                    if (!isPlayRecord && audioManager.waveOutPlayEnable)
                    {
                        // The synchronized queue is created lazily under the lock, so concurrent
                        // decode callbacks create only one queue.
                        lock (this)
                        {
                            if (quNetChat == null)
                                quNetChat = System.Collections.Queue.Synchronized(new System.Collections.Queue());
                        }
                        quNetChat.Enqueue(pcmBytes);
                    }
                }
                else
                {
                    AppLogger.Instance.Log.Error("DecoderAmrGetSamples error " + intSamples.ToString());
                }

                //写文件

                lock (this)
                if (fileStream != null && RecordEnable)
                {
                    // Each record is a 4-byte length in machine byte order followed by the packet,
                    // and startPalyRecord reads this layout back. For example, a 22-byte packet
                    // adds 26 bytes to the file.
                    byte[] lengthBytes = new byte[4];
                    lengthBytes = BitConverter.GetBytes(audioBuffer.Length);
                    fileStream.Write(lengthBytes, 0, lengthBytes.Length);
                    fileStream.Write(audioBuffer, 0, audioBuffer.Length);
                    lengthBytes = null;
                }
                audioBuffer = null;
                pcm = null;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }




        string currfilename = "";
        /// <summary>
        /// 申请发言
        /// </summary>
        /// <param name="gid">组ID</param>
        /// <param name="uid">成员ID</param>
        public void GotMic(uint gid, uint uid)
        {
            //io播放
            audioManager.ClearBuffer();
            // Playback is enabled before the timer starts, so frames decoded from now on are
            // queued.
            audioManager.waveOutPlayEnable = true;
            if (audioPlaytimer != null)
            {
                // The first drain comes 600 ms after GotMic, letting frames build up in the queue.
                // Later ticks use 200 or 100 ms.
                audioPlaytimer.Interval = 600;
                audioPlaytimer.Enabled = true;
                audioPlaytimer.Start();
            }
            AppLogger.Instance.Log.Info("GOTMIC开始播放语音");

            if (RecordEnable)
            {
                //开始录音
                filePath = path + "\\files";
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                // A file is opened only if none is open. A second GotMic without LostMic keeps
                // writing to the first file, which is named like "<timestamp>_5_7.amr" for gid 5
                // and uid 7.
                if (fileStream == null)
                {
                    string fileTime = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                    currfilename = fileTime + "_" + gid + "_" + uid;
                    string fullPath = filePath + "\\" + currfilename + ".amr";
                    fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);

                }
            }
        }

        /// <summary>
        /// 结束发言
        /// </summary>
        /// <param name="gid">组ID</param>
        /// <param name="uid">成员ID</param>
        public void LostMic(uint gid, uint uid)
        {
            try
            {
                // The timer is stopped first so it cannot drain concurrently. The remaining frames
                // are then handed to AudioManager so the end of the burst still plays.
                audioPlaytimer.Enabled = false;
                if (quNetChat != null && quNetChat.Count > 0)
                {
                    int count = quNetChat.Count;
                    for (int i = 0; i < count; i++)
                    {
                        byte[] frame = ((byte[])quNetChat.Dequeue());
                        audioManager.AddPlayFrame(frame, frame.Length);
                    }

                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }

            // The file is closed and cleared under the instance lock, which EvrcDecode's writes
            // also take, so that the next GotMic opens a new file.
            if (fileStream != null)
                lock (this)
                {
                    fileStream.Close();
                    fileStream = null;
                }
        }
        /// <summary>
        /// socket结束
        /// </summary>
        internal void Exit()
        {
            // Stops the receive thread and the heartbeat. Native decoders are released only in
            // CloseIntPtr.
            if (ListenThread != null && ListenThread.IsAlive)
                ListenThread.Abort();
            if (udpHeartTimer != null)
            {
                udpHeartTimer.Enabled = false;
            }
            //释放语音占用资源
            audioManager.recordRequest = false;
        }
        bool closed = false;
        /// <summary>
        /// 关闭解码实例
        /// </summary>
        internal void CloseIntPtr()
        {
            this.Exit();
            // The closed flag makes the native release run only once, even if CloseIntPtr is
            // called again.
            if (!closed)
            {
                Evrcc.evrcc.evrc_decoder_uninit(evrcDecoder);
                Evrcc.evrcc.evrc_decoder_uninit(audioManager.evrcEncoder);
                audioManager.CloseTimer();
                closed = true;
            }
        }

        internal void ClearSendQueue()
        {
            this.audioManager.ClearSendQueue();
        }

        internal void SendTimerStop()
        {
            this.audioManager.SendTimerStop();
        }
        internal void SendTimerStart()
        {
            this.audioManager.SendTimerStart();
        }
        /// <summary>
        /// 开始录音
        /// </summary>
        internal void StartRecord(uint gid, uint token)
        {
            // gid and token are set before capture starts, so the first recorded frame already
            // passes the token check in audioManager_OnRecord.
            this.gid = gid;
            this.token = token;
            this.isRecordFirst = true;
            this.recording = true;
            audioManager.gid = gid;
            this.audioManager.StartRecord();
        }

        /// <summary>
        /// 结束录音
        /// </summary>
        internal void StopRecord()
        {
            // When no recording is active, the end-of-send event is still raised, so listeners
            // always get an end notification.
            if (this.recording)
            {
                this.audioManager.AsynStopRecord();
                this.recording = false;
            }
            else
            {
                audioManager.SendEvent_OnEndSendAudio("");
            }
        }

        /// <summary>
        /// Reports whether a StartRecord is active, not whether the listen thread is running.
        /// </summary>
        internal bool isAlive()
        {
            return this.recording;
        }


        /// <summary>
        /// Plays a saved talk-burst file by walking its length-prefixed records. For example, a
        /// first record of 22 bytes moves intIndex from 0 to 26. Each packet is decoded with the
        /// same EVRC decoder as live audio and fed straight to AudioManager.
        /// </summary>
        internal void startPalyRecord(byte[] bFile)
        {
            try
            {
                if (bFile.Length > 0)
                {//解码后播放语音




                    int intIndex = 0;
                    // Setting isPlayRecord stops EvrcDecode from queuing live frames while the
                    // file plays.
                    isPlayRecord = true;
                    audioManager.waveOutPlay();
                    ClearBuffer();
                    audioManager.waveOutPlayEnable = true;
                    while (intIndex < bFile.Length)
                    {
                        byte[] lengthBytes = new byte[4];
                        Array.Copy(bFile, intIndex, lengthBytes, 0, 4);
                        int intLen = BitConverter.ToInt32(lengthBytes, 0);
                        byte[] packet = new byte[intLen];
                        Array.Copy(bFile, intIndex + 4, packet, 0, intLen);
                        intIndex = intIndex + 4 + intLen;

                        short[] pcm = new short[pcmwordsSize];
                        int intSamples = Evrcc.evrcc.evrc_decoder_decode_from_packet(evrcDecoder, packet, (uint)packet.Length, pcm, (uint)pcm.Length);
                        if (intSamples > 0)
                        {
                            //将short[]转换成byte[]数组
                            byte[] pcmBytes = new byte[intSamples];
                            System.Buffer.BlockCopy(pcm, 0, pcmBytes, 0, intSamples);

                            audioManager.AddPlayFrame(pcmBytes, pcmBytes.Length);
                        }
                    }
                    if (playRecordTimer != null)
                    {
                        // The timer fires 200 ms after the currently buffered output should
                        // finish. For example, 3000 ms buffered gives a 3200 ms interval. It then
                        // clears isPlayRecord.
                        playRecordTimer.Interval = audioManager.waveOutPlayTime().TotalMilliseconds + 200;
                        playRecordTimer.Enabled = true;
                        playRecordTimer.Start();
                    }


                }
            }
            catch (System.Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }


        }

        void playRecordTimer_Elapsed(object obj, System.Timers.ElapsedEventArgs e)
        {
            // Disabling the timer makes this a one-shot per playback.
            isPlayRecord = false;
            playRecordTimer.Enabled = false;
        }
        internal void OutRecord(byte[] bFile, string filePath)
        {
            audioManager.OutRecord(bFile, filePath);
        }

        internal void ClearBuffer()
        {

            audioManager.ClearBuffer();
        }


        const int pcmwordsSize = 16000;
        byte[] heartBuffer = new byte[Constants.UDPHeartbeatBufferSize];

        System.DateTime dt2 = System.DateTime.Now;
        /// <summary>
        /// One-shot guard for ReEnterGroup, re-armed by GetNetChatInterface(strIP, intPort).
        /// </summary>
        private bool boolEnterGroup = true;
        private int bfi;
        #region IntPtr 指针操作
        /// <summary>
        /// Native EVRC decoder handle, created in the constructor and released in CloseIntPtr. Live
        /// decoding and file playback share it.
        /// </summary>
        private IntPtr evrcDecoder;
        static byte[] cashBuff;
        #endregion
    }
}
