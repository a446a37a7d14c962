/*
 * Keeps a single TCP session to the dispatch server, turns the incoming byte stream into typed
 * messages and routes each one to a handler object that raises a public event, and also fronts the
 * voice module. Connect or ReConnected allocates the receive buffer and a fresh TcpCli whose
 * events drive everything else: a successful connect builds ClientAction, DispatchAction and
 * PushEvent on that socket, starts the heartbeat timer and sets the shared isConnected flag. Each
 * received datagram is appended to recvBuffer, and parseReceived takes whole packets off its front
 * and dispatches them by message type name. Request methods check isConnected before sending, and
 * a disconnect, failure or socket error clears the flag and closes the voice session. ConnectClose
 * stops the heartbeat, releases the socket and resets the buffer, so Connect or ReConnected must
 * run again before new data can be stored.
 */
using System;
using System.Media;
using DdtBLL.Common;
using DdtBLL.BLL;
using Entity;
using ptt;
using ptt.rr;
using ptt.push;
using IxtaTro.Utils.Log;
using IxtaTro.TCPFrameWork;

namespace DdtBLL
{
    /// <summary>
    /// Serves as the IDdtbll implementation handed out by GetInstance; callers talk to it through
    /// request methods that return false when offline, and listen on the events below for server
    /// replies and pushes.
    /// </summary>
    public class DdtbllInstance:IDdtbll
    {
        /// <summary>
        /// The constructor is protected, so outside code gets the object through GetInstance, or
        /// through a subclass.
        /// </summary>
        protected DdtbllInstance() { }
        /// <summary>
        /// 连接服务器
        /// </summary>
        public void Connect()
        {
            // The receive buffers are allocated before the socket exists, because a datagram can
            // arrive as soon as the connection is up, and addDataToRecvBuffer writes into
            // recvBuffer without allocating it.
            recvBuffer = new byte[maxRecvBufferSize];
            tempBuffer = new byte[maxRecvBufferSize];
            // Resetting the write position discards any partial packet left over from an earlier
            // session, so parsing starts on a packet boundary.
            recvBufferWritePos = 0;
            // initTcpClient must run before initConnect, because initConnect does nothing while
            // tcpSocket is null.
            initTcpClient();
            initConnect();
        }
        public void initTcpClient()
        {
            // Any previous client is taken down first, so events from an old socket stop reaching
            // this object and its handlers cannot overwrite the state of the new connection.
            if (tcpSocket != null)
            {
                disposeTcpClient();
            }
            tcpSocket = new TcpCli();
            tcpSocket.Resovlver = null;
            // Every later step (building the action objects, the heartbeat, parsing, clearing
            // isConnected) starts from one of these six handlers, and disposeTcpClient removes the
            // same six.
            tcpSocket.ConnectedServer += new NetEvent(tcpSocket_ConnectedServer);
            tcpSocket.ConnectedTestServer += new NetEvent(tcpSocket_ConnectedTestServer);
            tcpSocket.ConnectedServerFailed += new NetEventConnectServerFail(tcpSocket_ConnectedServerFailed);
            tcpSocket.DisConnectedServer += new NetEvent(tcpSocket_DisConnectedServer);
            tcpSocket.ReceivedDatagram += new NetEvent(tcpSocket_ReceivedDatagram);
            tcpSocket.OnSocketError += new NetEvent(tcpSocket_OnSocketError);
        }

        private void disposeTcpClient()
        {
            try
            {
                // Takes the same lock as addDataToRecvBuffer, so the client is not torn down in
                // the middle of a buffer write made under that lock.
                lock (this)
                {
                    if (tcpSocket != null)
                    {
                        // Unsubscribing with a new delegate instance works because delegates
                        // compare equal when their target and method match, so each -= removes the
                        // handler added in initTcpClient.
                        tcpSocket.ConnectedServer -= new NetEvent(tcpSocket_ConnectedServer);
                        tcpSocket.ConnectedTestServer -= new NetEvent(tcpSocket_ConnectedTestServer);
                        tcpSocket.ConnectedServerFailed -= new NetEventConnectServerFail(tcpSocket_ConnectedServerFailed);
                        tcpSocket.DisConnectedServer -= new NetEvent(tcpSocket_DisConnectedServer);
                        tcpSocket.ReceivedDatagram -= new NetEvent(tcpSocket_ReceivedDatagram);
                        tcpSocket.OnSocketError -= new NetEvent(tcpSocket_OnSocketError);
                        // Close is called only on a connected socket; an unconnected one just has
                        // its reference dropped.
                        if (tcpSocket.IsConnected)
                            tcpSocket.Close();
                        // Nulling the field lets initTcpClient and initConnect tell that no client
                        // exists.
                        tcpSocket = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors during teardown are logged and not rethrown, so ConnectClose still goes
                // on to clearRecvBuffer.
                AppLogger.Instance.Log.Error("释放TCP连接出错：" + e.Message + e.StackTrace);
            }
        }
        void initConnect()
        {
            // Connect is called only on an existing client that is not yet connected; isConnected
            // itself is changed only by the event handlers, not here.
            if (tcpSocket != null && !tcpSocket.IsConnected)
            {
                tcpSocket.Connect(Constants.SERVER_IP, Constants.TCP_SERVER_PORT);
                AppLogger.Instance.Log.Info("开始连接网络。");
            }
        }
        /// <summary>
        /// 获取业务逻辑接口
        /// </summary>
        /// <returns></returns>
        public static IDdtbll GetInstance()
        {
            // The instance is created on first use and stored in the static _instance, so every
            // caller shares one connection, one set of events and one receive buffer.
            if (_instance == null)
            {
                _instance = new DdtbllInstance();
            }
            lock (_instance)
            {
                return _instance;
            }
        }
        #region tcp事件处理

        /// <summary>
        /// 连接异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tcpSocket_ConnectedServerFailed(object sender, Exception e)
        {
            AppLogger.Instance.Log.Info("网络连接失败。");
            // Clearing the shared flag makes every request method return false until a later
            // connect succeeds.
            isConnected = false;
            // The voice session is closed together with the TCP session, so a failed connect
            // leaves no voice connection running.
            CloseUDPConnect();
            //通知界面
            if (OnConnectFailed != null)
                OnConnectFailed(null, new EventArgs());
        }
        /// <summary>
        /// 关闭语音连接
        /// </summary>
        private void CloseUDPConnect()
        {
            // Exit is called and the reference dropped, so the voice methods below do nothing
            // until NewAudio creates a new session.
            if (netchat1 != null)
            {
                netchat1.Exit();
                netchat1 = null;
            }
        }
        void tcpSocket_ConnectedServer(object sender, NetEventArgs e)
        {
            AppLogger.Instance.Log.Info("网络连接成功。");
            // The action objects are rebuilt on each connect so that they write to the current
            // tcpSocket, not to one released by an earlier initTcpClient.
            clientAcObj = new ClientAction(tcpSocket);
            dispatchAcObj = new DispatchAction(tcpSocket);
            pushEventObj = new PushEvent();
            // Starts or restarts the heartbeat; the first HeartBeat call comes only after one full
            // interval.
            SendHeart();
            isConnected = true;
            // When checkNetThread is set, it is aborted here after a successful connect and the
            // field is cleared.
            if (checkNetThread != null)
            {
                checkNetThread.Abort();
                checkNetThread = null;
            }
            //通知界面
            if (OnConnected != null)
                this.OnConnected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets up the same action objects and heartbeat as tcpSocket_ConnectedServer, but sets
        /// isConnected before starting the timer and picks which event to raise from
        /// checkNetThread.
        /// </summary>
        void tcpSocket_ConnectedTestServer(object sender, NetEventArgs e)
        {
            AppLogger.Instance.Log.Info("测试网络连接成功。");
            clientAcObj = new ClientAction(tcpSocket);
            dispatchAcObj = new DispatchAction(tcpSocket);
            pushEventObj = new PushEvent();
            isConnected = true;
            SendHeart();
            // With checkNetThread set, the UI gets OnConnected and the thread is aborted; without
            // it, only OnConnectionStatusChanged is raised, so a listener on OnConnected alone
            // does not see this case.
            if (checkNetThread != null)
            {
                //通知界面,测试服务器连接成功
                if (OnConnected != null)
                    OnConnected(this, EventArgs.Empty);
                checkNetThread.Abort();
                checkNetThread = null;
            }
            else
            {
                //通知界面，测试服务器连接成功         
                if (OnConnectionStatusChanged != null)
                    OnConnectionStatusChanged(this, EventArgs.Empty);
            }
        }

        void tcpSocket_DisConnectedServer(object sender, NetEventArgs e)
        {
            // The flag is cleared and the voice session closed before any event is raised, so
            // handlers already see the offline state.
            isConnected = false;
            CloseUDPConnect();
            // A null argument means no exit details are available, and only OnDisConnected is
            // raised.
            if (e != null)
            {
                // A normal exit raises kickOut first and then OnDisConnected; any other exit type
                // is reported as OnSocketError, so listeners can tell a server-side close from a
                // network fault.
                if (e.Client.TypeOfExit == Session.ExitType.Normal) //正常退出
                {
                    if (kickOut != null)
                        this.kickOut(this, EventArgs.Empty);
                    AppLogger.Instance.Log.Info("正常网络断开");
                    if (OnDisConnected != null)
                    {
                        this.OnDisConnected(this, EventArgs.Empty);
                    }
                }
                else
                {
                    AppLogger.Instance.Log.Info("网络异常断开");
                    if (OnSocketError != null)
                        this.OnSocketError(this, EventArgs.Empty);
                }
            }
            else
            {
                if (OnDisConnected != null)
                {
                    this.OnDisConnected(this, EventArgs.Empty);
                }
            }
        }

        void tcpSocket_OnSocketError(object sender, NetEventArgs e)
        {
            // Does the same cleanup as a disconnect; the original NetEventArgs is passed on to
            // OnSocketError subscribers as the event argument.
            isConnected = false;
            CloseUDPConnect();
            // The socket error code of the client session is written into the log message.
            AppLogger.Instance.Log.Info("tcpSocket_OnSocketError 网络异常:" + e.Client.SocketError.ToString());
            if (OnSocketError != null)
                this.OnSocketError(this, e);
        }

        void addDataToRecvBuffer(byte[] data)
        {
            // Locks on this, the same object disposeTcpClient locks, while the buffer is resized
            // and written.
            lock (this)
            {
                //如果接收缓冲区已经满了，则自动扩容，扩展到原来长度+此包长度
                if (recvBufferWritePos + data.Length > maxRecvBufferSize)
                {
                    Array.Resize(ref recvBuffer, recvBufferWritePos + data.Length);
                    maxRecvBufferSize = recvBufferWritePos + data.Length;
                }
                // Appends after the bytes not yet parsed, so a packet that spans several datagrams
                // is put back together in order.
                Array.Copy(data, 0, recvBuffer, recvBufferWritePos, data.Length);
                //调整写入位置
                recvBufferWritePos += data.Length;
            }
        }
        /// <summary>
        /// Removes the first length bytes and moves the rest to the front. Example: with 100 bytes
        /// buffered and length 30, bytes 30 to 99 go through tempBuffer to positions 0 to 69 and
        /// the write position becomes 70.
        /// </summary>
        void removeDataFromRecvBuffer(int length)
        {
            // A length larger than the buffered data leaves the buffer unchanged.
            if (recvBufferWritePos - length < 0)
                return;
            // A temporary array holds the remaining bytes, so the source and target ranges of the
            // copy do not overlap in recvBuffer; it is released again once the copy is done.
            tempBuffer = new byte[recvBufferWritePos - length];
            Array.Copy(recvBuffer, length, tempBuffer, 0, recvBufferWritePos - length);
            Array.Copy(tempBuffer, 0, recvBuffer, 0, recvBufferWritePos - length);
            recvBufferWritePos -= length;
            tempBuffer = null;
        }

        void tcpSocket_ReceivedDatagram(object sender, NetEventArgs e)
        {
            try
            {
                // The datagram carries raw bytes with no packet boundaries, so it goes to
                // parseReceived, which does the framing.
                byte[] datagram = (byte[])e.Client.DatagramByte;
                parseReceived(datagram);
            }
            catch (Exception ex)
            {
                // A parse or handler exception is logged here and does not reach the socket layer;
                // bytes already removed stay removed, and anything left stays buffered for the
                // next datagram.
                AppLogger.Instance.Log.Error("接收数据时出错" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 心跳计时器执行
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void heartTimer_Elapsed(object o, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // clientAcObj is the instance created on the last successful connect; a failing
                // heartbeat is only logged, so the timer keeps firing.
                clientAcObj.HeartBeat();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        //发送心跳
        private void SendHeart()
        {
            // The timer is created only once per lifetime of the field, so the Elapsed handler is
            // not subscribed twice across reconnects; ConnectClose nulls it so the next connect
            // makes a new one.
            if (heartTimer == null)
            {
                heartTimer = new System.Timers.Timer();
                heartTimer.Elapsed += new System.Timers.ElapsedEventHandler(heartTimer_Elapsed);
            }
            // Interval is set again on every call, so a changed Constants.TCPHeartbeatTime takes
            // effect on the next connect.
            heartTimer.Interval = Constants.TCPHeartbeatTime;
            heartTimer.Enabled = true;
            heartTimer.Start();
        }

        private void parseReceived(byte[] buffer)
        {
            // New bytes are appended first, so the loop sees them together with any partial packet
            // left from earlier calls.
            addDataToRecvBuffer(buffer);
            byte[] bodyBuffer;
            byte[] nameBuffer;
            uint bodyLength = 0;
            uint nameLength = 0;
            while (true)
            {
                // The body buffer is sized to everything buffered, since one body cannot be longer
                // than the bytes it came from.
                bodyBuffer = new byte[recvBufferWritePos];
                // The type name buffer is fixed at 50 bytes; a name length above that is caught
                // below.
                nameBuffer = new byte[50];
                // Pttpro.packet_decode_to reads one packet from the front of recvBuffer. ret is
                // the number of bytes it took, bodyLength the byte count of the message body in
                // bodyBuffer, and nameLength the byte count of the type name in nameBuffer.
                int ret = Pttpro.packet_decode_to(recvBuffer, (uint)recvBufferWritePos, bodyBuffer, (uint)bodyBuffer.Length, ref bodyLength, nameBuffer, (uint)nameBuffer.Length, ref nameLength, 0);
                // A ret of zero or less ends the loop and leaves the bytes where they are, so a
                // packet split across datagrams is completed by the next call to parseReceived.
                if (ret <= 0)
                    break;
                // A decoder that claims more bytes than are buffered makes the buffer contents
                // untrustworthy, so all buffered data is dropped by resetting the write position,
                // and parsing restarts with the next datagram.
                if (ret > recvBufferWritePos)
                {
                    AppLogger.Instance.Log.Error("数据包解析长度无效：" + ret);
                    recvBufferWritePos = 0;
                    break;
                }
                // Length fields larger than the arrays they refer to cannot be copied, so only
                // this packet's bytes are removed and the loop moves on to the next packet.
                if (nameLength > (uint)nameBuffer.Length || bodyLength > (uint)bodyBuffer.Length)
                {
                    AppLogger.Instance.Log.Error("数据包长度字段无效：" + nameLength + "," + bodyLength);
                    removeDataFromRecvBuffer(ret);
                    continue;
                }
                // Only the first nameLength bytes are decoded; the text uses the system default
                // encoding, and trailing NUL characters are trimmed so the comparison with
                // descriptor names is exact.
                byte[] nameBytes = new byte[nameLength];
                Array.Copy(nameBuffer, nameBytes, nameBytes.Length);
                string fullName = System.Text.Encoding.Default.GetString(nameBytes);
                fullName = fullName.TrimEnd('\0');

                // The body is copied into an array of its exact length, because the handlers
                // receive the whole array as the message bytes.
                byte[] body = new byte[bodyLength];
                Array.Copy(bodyBuffer, body, body.Length);
                AppLogger.Instance.Log.Info("data msg fullname:" + fullName);
                // The packet is removed before any handler runs. If a handler throws, the
                // exception leaves parseReceived and is caught in tcpSocket_ReceivedDatagram, and the
                // packet is not decoded a second time.
                removeDataFromRecvBuffer(ret);
                #region 服务器响应事件
                // The name is compared with each reply message's descriptor full name; the
                // matching handler parses the body and raises the given event. The reply chain and
                // the push chain below are separate if statements, so every name is compared
                // against both.
                if (fullName == LoginAck.Descriptor.FullName)          //登录
                {
                    clientAcObj.onLogin(body, OnLogin);
                }
                else if (fullName == LogoutAck.Descriptor.FullName)   //退出
                {
                    // A logout reply is not parsed; the event is raised with a null sender and
                    // null arguments.
                    if (OnLogout != null)
                        OnLogout(null, null);
                }
                else if (fullName == QueryDepartmentTreeAck.Descriptor.FullName)  //获取部门
                {
                    clientAcObj.onGetDepartments(body, OnGetDepartments);
                }
                else if (fullName == QueryGroupAck.Descriptor.FullName)  // 获取分组
                {
                    clientAcObj.onGetGroups(body, OnGetGroups);
                }
                else if (fullName == QueryMembersAck.Descriptor.FullName)  // 获取成员列表
                {
                    clientAcObj.OnQueryMembers(body, OnQueryMembers);
                }
                else if (fullName == QueryDepartmentMembersAck.Descriptor.FullName)  // 获取成员列表
                {
                    clientAcObj.OnQueryDepartmentMembers(body, OnQueryDepartmentMembers);
                }
                else if (fullName == JoinGroupAck.Descriptor.FullName)  //加入组
                {
                    clientAcObj.onEnterGroup(body, OnEnterGroup);
                }
                else if (fullName == LeaveGroupAck.Descriptor.FullName)  //退出组
                {
                    clientAcObj.onLeftGroup(body, OnLeftGroup);
                }
                else if (fullName == RequestMicAck.Descriptor.FullName)  //申请话权
                {
                    clientAcObj.onRequestMic(body, OnRequestMic);
                }
                else if (fullName == ReleaseMicAck.Descriptor.FullName)  //释放话权
                {
                    clientAcObj.onReleaseMic(body, OnReleaseMic);
                }
                else if (fullName == CallAck.Descriptor.FullName)  //临时呼叫
                {
                    clientAcObj.onTempCall(body, OnTempCall);
                }
                else if (fullName == QueryUsersAck.Descriptor.FullName)  //查询用户状态
                {
                    clientAcObj.onQueryUsers(body, OnQueryUsers);
                }
                else if (fullName == ChangePasswordAck.Descriptor.FullName)  //修改密码
                {
                    clientAcObj.onChangePassword(body, OnChangePassword);
                }
                else if (fullName == KickAck.Descriptor.FullName)  //踢人
                {
                    // Replies to dispatch console requests go to dispatchAcObj rather than
                    // clientAcObj.
                    dispatchAcObj.onKick(body, OnKick);
                }
                else if (fullName == CreateGroupAck.Descriptor.FullName)  //创建群组
                {
                    dispatchAcObj.onCreateGroup(body, OnCreateGroup);
                }
                else if (fullName == DeleteGroupAck.Descriptor.FullName)  //删除群组
                {
                    dispatchAcObj.onDeleteGroup(body, OnDeleteGroup);
                }
                else if (fullName == ModifyGroupAck.Descriptor.FullName)  //修改组名
                {
                    dispatchAcObj.onEditGroupName(body, OnEditGroupName);
                }
                else if (fullName == EmpowerMembershipAck.Descriptor.FullName)  //添加群组成员
                {
                    dispatchAcObj.onEmpowerMembership(body, OnEmpowerMembership);
                }
                else if (fullName == DepriveMembershipAck.Descriptor.FullName)  //删除群组成员
                {
                    dispatchAcObj.onDepriveMembership(body, OnDepriveMembership);
                }
                else if (fullName == DispatchAck.Descriptor.FullName)  //调度
                {
                    dispatchAcObj.onDispatch(body, OnDispatch);
                }
                else if (fullName == ConfigureUserAck.Descriptor.FullName)  //配置用户权限
                {
                    dispatchAcObj.onConfigureUser(body, OnConfigureUser);
                }
                else if (fullName == TakeMicAck.Descriptor.FullName)  //取回话权
                {
                    dispatchAcObj.onTakebackMic(body, OnTakebackMic);
                }
                else if (fullName == PostWorksheetAck.Descriptor.FullName)  //上传工作日志
                {
                    dispatchAcObj.onPostWorksheet(body, OnPostWorkSheet);
                }
                #endregion

                #region 服务器推送事件
                //当前组推送
                if (fullName == ptt.push.CurrentGroup.Descriptor.FullName)
                {
                    // Server pushes go to pushEventObj; a name that matches neither chain is
                    // dropped without notice, since its bytes were already removed.
                    pushEventObj.pushCurrentGroup(body, PushCurrentGroup);
                }
                else if (fullName == ptt.push.GroupListChanged.Descriptor.FullName)
                {
                    pushEventObj.pushGroupsChange(body, PushGroupsChange);
                }
                else if (fullName == ptt.push.Kickout.Descriptor.FullName)
                {
                    pushEventObj.pushKickOut(body, PushKickOut);
                }
                else if (fullName == ptt.push.LostMic.Descriptor.FullName)
                {
                    pushEventObj.pushLostMic(body, PushLostMic);
                }
                else if (fullName == ptt.push.MemberGetMic.Descriptor.FullName)
                {
                    pushEventObj.pushMemberGotMic(body, PushMemberGotMic);
                }
                else if (fullName == ptt.push.MemberLostMic.Descriptor.FullName)
                {
                    pushEventObj.pushMemberLostMic(body, PushMemberLostMic);
                }
                else if (fullName == ptt.push.MembersChanged.Descriptor.FullName)
                {
                    pushEventObj.pushMembersChange(body, PushMembersChange);
                }
                else if (fullName == ptt.push.Reconfigured.Descriptor.FullName)
                {
                    pushEventObj.pushConfigure(body, PushConfigure);
                }
                else if (fullName == ptt.push.UsersChanged.Descriptor.FullName)
                {
                    pushEventObj.pushUsersChanged(body, PushUsersChanged);
                }
                #endregion
                #region 服务器网络
                else if (fullName == ptt.net.Ping.Descriptor.FullName)
                {
                    // A ping from the server is answered at once with a pong through clientAcObj,
                    // as part of the push chain's else branch.
                    clientAcObj.Pong();
                }
                #endregion
                // The loop only ends through a break, either when the decoder returns zero or less
                // or when it reports an invalid length.
                body = null;
                nameBytes = null;
            }
            bodyBuffer = null;
            nameBuffer = null;
        }

        private void clearRecvBuffer()
        {
            // After this runs recvBuffer is null, so Connect or ReConnected must allocate it again
            // before addDataToRecvBuffer can store data.
            recvBuffer = null;
            tempBuffer = null;
            // The size limit goes back to its starting value, undoing any growth made by
            // addDataToRecvBuffer.
            maxRecvBufferSize = 1024 * 40;
            recvBufferWritePos = 0;
        }

        #endregion

        #region 网络

        public bool IsConnected()
        {
            // Returns the static flag set by the connect handlers, which is true only between a
            // successful connect and the next failure, disconnect or socket error.
            return isConnected;
        }
        /// <summary>
        /// 开始同服务器建立连接
        /// </summary>
        public void ReConnected()
        {
            AppLogger.Instance.Log.Info("重新连接ReConnected");
            // Works like Connect but calls the socket directly, so an exception thrown by Connect
            // is logged instead of reaching the caller.
            recvBuffer = new byte[maxRecvBufferSize];
            tempBuffer = new byte[maxRecvBufferSize];
            recvBufferWritePos = 0;
            initTcpClient();
            try
            {
                if (!tcpSocket.IsConnected)
                {
                    tcpSocket.Connect(Constants.SERVER_IP, Constants.TCP_SERVER_PORT);
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("重新连接错误" + e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// 断开服务器
        /// </summary>
        public void ConnectClose()
        {
            try
            {
                // The timer is disabled before the reference is dropped, so no further HeartBeat
                // calls run against a socket about to be released.
                if (heartTimer != null)
                {
                    heartTimer.Enabled = false;
                    heartTimer = null;
                }
            }
            catch (Exception exc)
            {
                AppLogger.Instance.Log.Error("heartThread.ThreadState" + exc.Message + exc.StackTrace);
            }
            AppLogger.Instance.Log.Info("关闭网络ConnectClose");
            // The socket goes first, then the buffer is cleared, so no datagram is stored into a
            // buffer that has just been reset.
            disposeTcpClient();
            clearRecvBuffer();
        }
        /// <summary>
        /// Raised by both connect handlers; after a test server connect it is raised only when
        /// checkNetThread is set.
        /// </summary>
        public event EventHandler<EventArgs> OnConnected;
        /// <summary>
        /// 连接异常事件
        /// </summary>
        public event EventHandler<EventArgs> OnConnectFailed;
        /// <summary>
        /// Raised after a test server connect when checkNetThread is not set.
        /// </summary>
        public event EventHandler<EventArgs> OnConnectionStatusChanged; //网络连接状态变化
        public event EventHandler<EventArgs> OnDisConnected;     //断开网络
        /// <summary>
        /// Raised on a normal exit, just before OnDisConnected.
        /// </summary>
        public event EventHandler<EventArgs> kickOut;    //退出事件
        /// <summary>
        /// Raised for an abnormal disconnect and for socket errors; the sender is always this
        /// object.
        /// </summary>
        public event EventHandler<EventArgs> OnSocketError;  //socket异常事件
        #endregion

        #region 客户端请求
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="userName">登录名</param>
        /// <param name="password">登录密码</param>
        /// <returns></returns>
        public bool Login(string userName, string password)
        {
            // Returns false without sending when offline; otherwise returns whatever
            // ClientAction.Login returns, and the server's answer arrives later through OnLogin.
            if (!isConnected)
                return false;
            return clientAcObj.Login(userName, password);


        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        public bool LoginOut()
        {
            if (!isConnected)
                return false;
            return clientAcObj.Logout();
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="newpwd"></param>
        /// <param name="oldpwd"></param>
        /// <returns></returns>
        public bool ChangePassword(string newpwd, string oldpwd)
        {
            if (!isConnected)
                return false;
            // The arguments are passed in the opposite order, old password first, to match
            // ClientAction.ChangePassword.
            return clientAcObj.ChangePassword(oldpwd, newpwd);
        }
        /// <summary>
        /// 获取部门
        /// </summary>
        /// <param name="did"></param>
        /// <returns></returns>
        public bool GetDepartments(uint did)
        {
            if (!isConnected)
                return false;
            return clientAcObj.GetDepartments(did);
        }
        /// <summary>
        /// 获取分组
        /// </summary>
        /// <returns></returns>
        public bool GetGroups()
        {
            if (!isConnected)
                return false;
            return clientAcObj.GetGroups();
        }
        /// <summary>
        /// 加入组
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool EnterGroup(uint gid)
        {
            if (!isConnected)
                return false;
            return clientAcObj.EnterGroup(gid);
        }
        /// <summary>
        /// 获取分组成员
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool QueryMembers(uint gid)
        {
            if (!isConnected)
                return false;
            // The single group version calls GetGroupMembers, while the array version below calls
            // ClientAction.QueryMembers; both replies come back through OnQueryMembers.
            return clientAcObj.GetGroupMembers(gid);
        }
        /// <summary>
        /// 获取多个部门成员ids
        /// </summary>
        /// <param name="dids"></param>
        /// <returns></returns>
        public bool QueryDepartmentMembers(uint[] dids)
        {
            if (!isConnected)
                return false;
            return clientAcObj.QueryDepartmentMembers(dids);
        }
        /// <summary>
        /// 获取多个组的成员
        /// </summary>
        /// <param name="gids"></param>
        /// <returns></returns>
        public bool QueryMembers(uint[] gids)
        {
            if (!isConnected)
                return false;
            return clientAcObj.QueryMembers(gids);
        }
        /// <summary>
        /// 查询用户状态
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool QueryUsers(uint gid, uint[] uids)
        {
            if (!isConnected)
                return false;
            return clientAcObj.QueryUsers(gid, uids);
        }
        /// <summary>
        /// 退出组
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool LeftGroup(uint gid)
        {
            if (!isConnected)
                return false;
            return clientAcObj.LeftGroup(gid);
        }
        /// <summary>
        /// 申请麦克
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool RequestMic(uint gid)
        {
            if (!isConnected)
                return false;
            return clientAcObj.RequestMIC(gid);
        }
        /// <summary>
        /// 释放麦克
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public bool ReleaseMic(uint gid, uint token)
        {
            if (!isConnected)
                return false;
            // The token is passed to ClientAction.ReleaseMIC together with the group id.
            return clientAcObj.ReleaseMIC(gid, token);
        }
        /// <summary>
        /// 临时呼叫组
        /// </summary>
        /// <param name="uids"></param>
        /// <returns></returns>
        public bool TempCall(uint[] uids)
        {
            if (!isConnected)
                return false;
            return clientAcObj.TempCall(uids);
        }
        /// <summary>
        /// 登录响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnLogin;
        /// <summary>
        /// 获取部门响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnGetDepartments;
        /// <summary>
        /// 获取分组响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnGetGroups;
        /// <summary>
        /// 加入该组响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnEnterGroup;
        /// <summary>
        /// 查询分组成员
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnQueryMembers;

        /// <summary>
        /// 查询部门成员
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnQueryDepartmentMembers;
        /// <summary>
        /// 修改密码响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnChangePassword;
        /// <summary>
        /// 退出组响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnLeftGroup;
        /// <summary>
        /// 申请麦克响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnRequestMic;
        /// <summary>
        /// 释放麦克响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnReleaseMic;
        /// <summary>
        /// 临时呼叫组响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnTempCall;
        /// <summary>
        /// 查询用户响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnQueryUsers;

        /// <summary>
        /// Raised from parseReceived with a null sender and null arguments when a logout reply
        /// arrives.
        /// </summary>
        public event EventHandler<EventArgs> OnLogout;
        #endregion

        #region 调度台请求
        /// <summary>
        /// 调度
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="uids"></param>
        /// <returns></returns>
        public bool Dispatch(uint gid, uint[] uids)
        {
            if (!isConnected)
                return false;
            // The arguments are passed in the opposite order, member list first, to match
            // DispatchAction.Dispatch; the reply is raised through OnDispatch.
            return dispatchAcObj.Dispatch(uids, gid);
        }
        /// <summary>
        /// 远程打开
        /// </summary>
        /// <param name="uids"></param>
        /// <returns></returns>
        public bool RemoteOpen(uint[] uids)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.RemoteOpen(uids);
        }
        /// <summary>
        /// 远程关闭
        /// </summary>
        /// <param name="uids"></param>
        /// <returns></returns>
        public bool RemoteClose(uint[] uids)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.RemoteClose(uids);
        }
        /// <summary>
        /// 取回话权
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public bool TakebackMic(uint uid)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.TakebackMic(uid);
        }
        /// <summary>
        /// 添加组成员
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="uids"></param>
        /// <returns></returns>
        public bool EmpowerMembership(uint gid, uint[] uids)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.EmpowerMembership(gid, uids);
        }
        /// <summary>
        /// 删除组成员
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="uids"></param>
        /// <returns></returns>
        public bool DepriveMembership(uint gid, uint[] uids)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.DepriveMembership(gid, uids);
        }
        /// <summary>
        /// 创建组
        /// </summary>
        /// <param name="groupname"></param>
        /// <returns></returns>
        public bool CreateGroup(string groupname)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.CreateGroup(groupname);
        }
        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool DeleteGroup(uint gid)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.DeleteGroup(gid);
        }
        /// <summary>
        /// 修改组名
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="gid"></param>
        /// <returns></returns>
        public bool EditGroupName(string groupName, uint gid)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.EditGroupName(groupName, gid);
        }

        /// <summary>
        /// 配置用户
        /// </summary>
        /// <param name="uids"></param>
        /// <param name="account_enabled"></param>
        /// <param name="audio_enabled"></param>
        /// <returns></returns>
        public bool ConfigureUser(uint[] uids, bool account_enabled, bool audio_enabled)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.ConfigureUser(uids, account_enabled, audio_enabled);
        }
        /// <summary>
        /// 配置用户位置汇报开关
        /// </summary>
        /// <param name="uids"></param>
        /// <param name="switchLocation"></param>
        /// <returns></returns>
        public bool ConfigureUserLocation(uint[] uids, bool switchLocation)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.ConfigureUserLocation(uids, switchLocation);
        }
        /// <summary>
        /// 配置用户位置汇报周期
        /// </summary>
        /// <param name="uids"></param>
        /// <param name="reportPeriod"></param>
        /// <returns></returns>
        public bool ConfigureUserReportPeriod(uint[] uids, uint reportPeriod)
        {
            if (!isConnected)
                return false;
            // The period goes to the ConfigureUserLocation overload that takes a uint, while
            // ConfigureUserLocation above passes a bool.
            return dispatchAcObj.ConfigureUserLocation(uids, reportPeriod);
        }
        /// <summary>
        /// 踢出
        /// </summary>
        /// <param name="uids"></param>
        /// <returns></returns>
        public bool Kick(uint[] uids)
        {
            if (!isConnected)
                return false;
            return dispatchAcObj.Kick(uids);
        }
        /// <summary>
        /// 上传工作日志
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="currentAddress"></param>
        /// <param name="data"></param>
        /// <param name="uids"></param>
        /// <returns></returns>
        public bool PostWorkSheet(string phone, string currentAddress, byte[] data, uint[] uids)
        {
            if (!isConnected)
                return false;
            // The phone, address, byte data and user list are passed through unchanged; the reply
            // arrives through OnPostWorkSheet.
            return dispatchAcObj.PostWorkSheet(phone, currentAddress, data, uids);
        }
        #endregion
        #region 调度台服务器响应事件
        /// <summary>
        /// 调度响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnDispatch;
        /// <summary>
        /// 踢人响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnKick;
        /// <summary>
        /// 配置用户权限响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnConfigureUser;
        /// <summary>
        /// 远程响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnRemote;
        /// <summary>
        /// 添加组成员响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnEmpowerMembership;
        /// <summary>
        /// 删除组成员响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnDepriveMembership;
        /// <summary>
        /// 创建组响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnCreateGroup;
        /// <summary>
        /// 删除组响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnDeleteGroup;
        /// <summary>
        /// 修改组名响应
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnEditGroupName;
        /// <summary>
        /// 取回话权
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnTakebackMic;
        /// <summary>
        /// 上传工作日志回复
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnPostWorkSheet;
        #endregion
        #region 服务器推送

        /// <summary>
        /// 当前组推送
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushCurrentGroup;

        /// <summary>
        /// 组变化推送
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushGroupsChange;
        //组信息推送
        public event EventHandler<ServerPushEventArgs> PushLeftGroup;
        /// <summary>
        /// 释放话权通知
        /// </summary> 
        public event EventHandler<ServerPushEventArgs> PushLostMic;
        /// <summary>
        /// 配置响应
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushConfigure;


        /// <summary>
        /// 权限配置通知
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushPersonalConfigure;
        /// <summary>
        /// 组成员变化响应
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushMembersChange;
        /// <summary>
        /// 踢出
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushKickOut;
        /// <summary>
        /// 获取话权
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushMemberGotMic;
        /// <summary>
        /// 失去话权广播
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushMemberLostMic;
        /// <summary>
        /// 用户状态变化
        /// </summary>
        public event EventHandler<ServerPushEventArgs> PushUsersChanged;
        #endregion



        #region 语音
        public void NewAudio()
        {
            try
            {
                // Any earlier voice session is exited first, so at most one session exists at a
                // time; the new one is built from the UDP server address and base port in
                // Constants.
                if (netchat1 != null)
                {
                    netchat1.Exit();
                    netchat1 = null;
                }
                //初始化语音
                netchat1 = NetChat.GetNetChatInterface(Constants.UPD_SERVER_IP, Constants.UPDBasePort);
            }
            catch (Exception e)
            {
                // A failed start is only logged; netchat1 then stays null and the voice methods
                // below do nothing.
                AppLogger.Instance.Log.Error("初始化语音模块错误。" + e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// 听话
        /// </summary>
        public void Listen()
        {
            // Each voice method below passes the call on only when a session exists, so calling it
            // before NewAudio or after a disconnect has no effect.
            if (netchat1 != null)
            {
                netchat1.Listen();
            }
        }
        /// <summary>
        /// 清空发送队列
        /// </summary>
        public void ClearSendQueue()
        {
            if (netchat1 != null)
            {
                netchat1.ClearSendQueue();
            }
        }
        /// <summary>
        /// 停止向服务器发送语音请求
        /// </summary>
        public void SendTimerStop()
        {
            if (netchat1 != null)
            {
                netchat1.SendTimerStop();
            }
        }
        /// <summary>
        /// 开始向服务器发送语音请求
        /// </summary>
        public void SendTimerStart()
        {
            if (netchat1 != null)
            {
                netchat1.SendTimerStart();
            }
        }
        /// <summary>
        /// 开始录音
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="token"></param>
        public void StartRecord(uint gid, uint token)
        {
            try
            {
                // Recording starts only when a session exists and its isAlive check returns false;
                // errors are logged and not rethrown.
                if (netchat1 != null && !netchat1.isAlive())
                {
                    netchat1.StartRecord(gid, token);
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// 发出声响
        /// </summary>
        /// <param name="soundLocation"></param>
        public void PlaySound(string soundLocation)
        {
            // Load reads the file synchronously, so a bad path or file throws to the caller here;
            // Play then starts playback without waiting for it to finish, after which the player
            // is disposed.
            SoundPlayer sp = new SoundPlayer();
            sp.SoundLocation = soundLocation;
            sp.Load();
            sp.Play();
            sp.Dispose();
        }
        /// <summary>
        /// 停止录音发送语音
        /// </summary>
        public void StopRecord()
        {
            if (netchat1 != null)
            {
                netchat1.StopRecord();
            }

        }
        /// <summary>
        /// 退出语音
        /// </summary>
        public void Exit()
        {
            if (netchat1 != null)
            {
                // Unlike CloseUDPConnect, this keeps the netchat1 reference, so later voice calls
                // still reach the same object.
                netchat1.Exit();
            }
        }
        /// <summary>
        /// 关闭语音播放通道
        /// </summary>
        public void CloseIntPtr()
        {
            if (netchat1 != null)
            {
                netchat1.CloseIntPtr();
            }
        }
        /// <summary>
        /// 开始播放
        /// </summary>
        public void startPalyRecord(byte[] bFile)
        {
            if (netchat1 != null)
            {
                netchat1.startPalyRecord(bFile);
            }
        }
        /// <summary>
        /// 输出文件
        /// </summary>
        public void OutRecord(byte[] bFile, string filePath)
        {
            if (netchat1 != null)
            {
                netchat1.OutRecord(bFile, filePath);
            }
        }
        /// <summary>
        /// 清空缓存中的语音
        /// </summary>
        public void ClearBuffer()
        {
            if (netchat1 != null)
            {
                netchat1.ClearBuffer();
            }
        }
        /// <summary>
        /// 打开声卡
        /// </summary>
        public void InitWave()
        {
            // Takes the shared AudioManager instance and initialises the sound card through it;
            // this does not depend on netchat1.
            _AudioManager = AudioManager.GetInstance();
            _AudioManager.InitWave();
        }
        #endregion
        public static uint userId;
        #region 参数
        /// <summary>
        /// Static, so the state is shared by every instance; it is the only check the request
        /// methods make before sending.
        /// </summary>
        private static bool isConnected = false;
        /// <summary>
        /// Holds the object created by GetInstance.
        /// </summary>
        private static IDdtbll _instance = null;
        #endregion
        #region 全局变量
        /// <summary>
        /// Replaced on every Connect or ReConnected through initTcpClient, and nulled by
        /// disposeTcpClient, so a reference kept by outside code can point to a released client.
        /// </summary>
        public TcpCli tcpSocket;

        /// <summary>
        /// Built on each successful connect around the current socket; used for client requests,
        /// client replies, heartbeats and pongs.
        /// </summary>
        private BLL.ClientAction clientAcObj;            //客户端请求处理
        private BLL.DispatchAction dispatchAcObj;          //调度台请求处理

        /// <summary>
        /// Built on each successful connect; turns server push bodies into the Push events.
        /// </summary>
        private BLL.PushEvent pushEventObj;

        /// <summary>
        /// Null until NewAudio succeeds, and set back to null by CloseUDPConnect on failure,
        /// disconnect or socket error.
        /// </summary>
        public BLL.NetChat netchat1 = null;   //语音聊天
        private BLL.AudioManager _AudioManager = null;

        /// <summary>
        /// This is the starting receive buffer size in bytes. addDataToRecvBuffer raises it as
        /// needed.
        /// </summary>
        private int maxRecvBufferSize = 40 * 1024;
        /// <summary>
        /// Holds bytes received but not yet parsed; the first recvBufferWritePos bytes are valid
        /// and always start at a packet boundary.
        /// </summary>
        private byte[] recvBuffer;
        /// <summary>
        /// Scratch array used only inside removeDataFromRecvBuffer, which allocates it and then
        /// nulls it.
        /// </summary>
        private byte[] tempBuffer;
        /// <summary>
        /// Count of valid bytes in recvBuffer, which is also where the next datagram is appended.
        /// </summary>
        private int recvBufferWritePos = 0;
        #endregion

        /// <summary>
        /// Created by SendHeart and dropped by ConnectClose; its Elapsed handler sends the
        /// heartbeat.
        /// </summary>
        private System.Timers.Timer heartTimer;
        /// <summary>
        /// 检测网络线程
        /// </summary>
        private System.Threading.Thread checkNetThread;
    }
}
