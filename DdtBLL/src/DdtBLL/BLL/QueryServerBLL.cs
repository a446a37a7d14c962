/*
 * Finds a server address over UDP. sendQuery stores the account and context, starts a background
 * listener thread, and starts a 5-second timer whose ticks call QueryServer to encode and send a
 * request to ipeRemote. The listener polls the socket and receives datagrams asynchronously.
 * ReceiveData copies each datagram and, under lock(this), parseReceived appends it to recvBuffer
 * and cuts complete packets out with Pttpro.packet_decode_to. Each QueryServerAck is decoded and
 * raised to OnQueryServer subscribers with the server IP and port. CloseUDP ends the loop, aborts
 * the thread and closes the socket.
 */
using System;
using System.Linq;
using System.Text;
 
using System.Net;
using System.Net.Sockets;
using DdtBLL.Common;
using ptt.rr;
using ptt.push;
using ptt;
using IxtaTro.Utils.Log;

using System.Threading;
using Entity;

namespace DdtBLL.BLL
{
    public class QueryServerBLL
    {
        private IPEndPoint ipeLocal;//本地端IP地址端
        private Socket LocalSocket;//本地端UDP传输Socket

        private IPEndPoint ipeRemote;//远程通道地址端
        private Thread ListenThread;//轮询线程
        
        private int maxRecvBufferSize = 40960;//最大接收数据缓冲区大小

        //接收缓冲区的写入位置
        private int recvBufferWritePos;
        /// <summary>
        /// Holds bytes not yet consumed as whole packets; valid data spans index 0 to
        /// recvBufferWritePos - 1.
        /// </summary>
        private byte[] recvBuffer;//接收数据缓冲区

        private byte[] tempBuffer;//移除已处理数据时使用的临时缓冲区

        private byte[] bytData;
        private EndPoint epRemote;
        /// <summary>
        /// Each 5000 ms tick resends QueryServer with the stored account and context, until the
        /// timer is stopped through this public field.
        /// </summary>
        public System.Timers.Timer timer = new System.Timers.Timer(5000);
        private string account="";
        private string context="";
        private bool isDoListen = true;
        public QueryServerBLL()
        {
            // Both buffers start at the default capacity with nothing buffered; the address-taking
            // constructor chains here, so the timer handler is attached once per instance.
            recvBuffer = new byte[maxRecvBufferSize];
            tempBuffer = new byte[maxRecvBufferSize];
            recvBufferWritePos = 0;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            isDoListen = true;
        }
        private  void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.QueryServer(account, context);
        }

        /// <summary>
        /// The same strIP and intPort serve as ipeLocal and, through SetRemoteIPEnd, as the target
        /// that QueryServer and RequestBufUDP send to.
        /// </summary>
        public QueryServerBLL(string strIP, int intPort):this()
        {
            this.ipeLocal = new IPEndPoint(IPAddress.Parse(strIP), intPort);
            this.LocalSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            this.SetRemoteIPEnd(strIP, intPort);
        }

        internal void SetRemoteIPEnd(string strRemote, int intPort)
        {
            this.ipeRemote = new IPEndPoint(IPAddress.Parse(strRemote), intPort);
        }


        /// <summary>
        /// Does nothing once the socket is null. The first request goes out only on the first timer
        /// tick, about five seconds later; each call starts a further listener thread.
        /// </summary>
        public void sendQuery(string account,string context)
        {
            if (LocalSocket != null)
            {
                this.account = account;
                this.context = context;
                Listen();
                timer.Enabled = true;
                timer.Start();
            }
        }

        public void CloseUDP()
        {
            // Clearing the flag ends DoListen's loop at its next check; Abort interrupts a thread
            // blocked in Poll or WaitOne, and Join then waits at most 100 ms.
            isDoListen = false;
            if (ListenThread != null)
            {
                ListenThread.Abort();
                ListenThread.Join(100);
                ListenThread = null;
            }
            LocalSocket.Close();
            LocalSocket = null;
            
        }

        internal void Listen()
        {
            ListenThread = new Thread(new ThreadStart(DoListen));
            ListenThread.IsBackground = true;
            ListenThread.Start();            
        }

        //异步非阻塞读取
        private void DoListen()
        {
            epRemote = new IPEndPoint(IPAddress.Any, 0);
            while (isDoListen)
            {
                try
                {
                    // Poll waits up to 10,000,000 microseconds (10 s), so the loop rechecks
                    // isDoListen at least every ten seconds.
                    if (LocalSocket.Poll(10000000, SelectMode.SelectRead))
                    {
                        // Each receive gets a buffer of its own, which the callback copies out
                        // on a pool thread while the next receive goes on.
                        bytData = new byte[Constants.UDPReceiveBufferSize];
                        // Waiting on the async handle keeps at most one receive pending; epRemote
                        // is overwritten with each sender's address.
                        LocalSocket.BeginReceiveFrom(bytData, 0, bytData.Length, SocketFlags.None, ref epRemote, new AsyncCallback(ReceiveData), bytData).AsyncWaitHandle.WaitOne();
                    }
                }
                catch (Exception ex)
                {

                    AppLogger.Instance.Log.Fatal(ex.Message);

                }             
            }
        }

        private void ReceiveData(IAsyncResult iar)
        {
            int intLength = 0;
            try
            {
                // CloseUDP sets LocalSocket to null, so a receive that completes after closing is
                // ignored.
                if (LocalSocket == null)
                {
                    return;
                }
                intLength = LocalSocket.EndReceiveFrom(iar, ref epRemote);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message);
                return;
            }
            // Zero bytes pass nothing on; otherwise exactly intLength bytes are copied out of the
            // array this receive was started with, taken from AsyncState.
            if (intLength > 0)
            {
                // Serialises parsing across callbacks; addDataToRecvBuffer takes the same lock
                // again, which Monitor allows on the same thread.
                lock (this)
                {
                    byte[] buff = new byte[intLength];

                    Buffer.BlockCopy((byte[])iar.AsyncState, 0, buff, 0, intLength);
                    //收到数据开始处理    

                    parseReceived(buff);

                }
            }
        }

        private void parseReceived(byte[] buffer){
            // New bytes are appended first, so a packet split across datagrams is completed from
            // bytes left over by earlier calls.
            addDataToRecvBuffer(buffer);
            byte[] parserBuf;
            byte[] metadata;
            UInt32 parserSize=0;
            UInt32 metadataSize=0;
            while (true)
            {
                parserBuf = new byte[this.recvBufferWritePos];
                metadata = new byte[50];
                int res = Pttpro.packet_decode_to(this.recvBuffer, (UInt32)this.recvBufferWritePos, parserBuf, (UInt32)parserBuf.Length, ref parserSize, metadata, (UInt32)metadata.Length, ref metadataSize, 0);
                // A result of zero or less ends the loop and leaves the remaining bytes for the
                // next datagram; a positive result is used as the count of bytes consumed and
                // removed below.
                if (res <= 0) break;
                byte[] metadataBytes = new byte[metadataSize];
                Array.Copy(metadata, metadataBytes, metadataBytes.Length);
                String metadataStr = System.Text.Encoding.Default.GetString(metadataBytes);
                 // Trailing NULs are trimmed so the type name compares equal to the descriptor's
                 // full name.
                 metadataStr = metadataStr.TrimEnd('\0');
                byte[] body = new byte[parserSize];
                Array.Copy(parserBuf, body, body.Length);

                AppLogger.Instance.Log.Info("data msg fullname:"+metadataStr);
                // The packet's bytes are removed whatever its type, so packets other than
                // QueryServerAck are consumed and dropped.
                removeDataFromRecvBuffer(res);
                if (metadataStr.Equals(ptt.rr.QueryServerAck.Descriptor.FullName))
                {
                    QueryServerAck(body, OnQueryServer);//处理业务的完了的响应了     
                }
                 body=null;
                 metadataBytes = null;
            }
            parserBuf = null;
            metadata = null;
        }


        /// <summary>
        /// 将接收到的字节数据放入缓冲区。
        /// </summary>
        /// <param name="data"></param>
        void addDataToRecvBuffer(byte[] data)
        {
            lock (this)
            {
                // Overflow discards everything buffered and restarts at 0. Example: capacity 40960
                // with 40000 bytes buffered and a 2000-byte datagram gives 42000 > 40960, so the
                // datagram is written at index 0 and the older bytes are lost.
                if (recvBufferWritePos + data.Length > maxRecvBufferSize)
                {
                    recvBufferWritePos = 0;
                }
                // A single datagram larger than the buffer grows it to that size, which becomes
                // the new capacity.
                if (data.Length > maxRecvBufferSize)
                {
                    Array.Resize(ref recvBuffer, data.Length);
                    maxRecvBufferSize = data.Length;
                }
                Array.Copy(data, 0, recvBuffer, recvBufferWritePos, data.Length);
                recvBufferWritePos += data.Length;
            }
        }
        /// <summary>
        /// 移除缓冲区中已经传递过的数据。
        /// </summary>
        void removeDataFromRecvBuffer(int length)
        {
            // Asking to remove more than is buffered leaves the buffer unchanged.
            if (recvBufferWritePos - length < 0)
            {               
               return;
            }
            // The tail is shifted to the front through a temporary copy. Example: with 100 bytes
            // buffered and length 60, bytes 60–99 move to 0–39 and recvBufferWritePos becomes 40.
            tempBuffer = new byte[recvBufferWritePos - length];
            Array.Copy(recvBuffer, length, tempBuffer, 0, recvBufferWritePos - length);
            Array.Copy(tempBuffer, 0, recvBuffer, 0, recvBufferWritePos - length);
            this.recvBufferWritePos -= length;
            tempBuffer = null;
        }

        #region GET Processes

        /// <summary>
        /// 请求连服务器的响应
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        private  void QueryServerAck(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            ptt.rr.QueryServerAck.Builder proto = new ptt.rr.QueryServerAck.Builder();
            proto.MergeFrom(parserBuf);
            ptt.rr.QueryServerAck responseEntity = proto.Build();
            ServerResponseEventArgs e = new ServerResponseEventArgs();
            // E_SUCCESS is 0 and only the first listed server is used. If there is none, or it has
            // no IP, the event is still raised with Parms empty, without even the result key.
            if (responseEntity.Result == Constants.E_SUCCESS)
            {
                ptt.Server server = responseEntity.ServersCount > 0 ? responseEntity.GetServers(0) : null;
                if (server != null && server.HasIp)
                {
                    e.Parms.Add(Constants.OPERATION_RESULT_KEY, responseEntity.Result);

                    // Both values are byte-swapped. On a little-endian host port 10001 (0x2711)
                    // becomes 0x1127, which is 4391, and the cast through ushort keeps the
                    // reported port within 0–65535.
                    short port = IPAddress.HostToNetworkOrder((short)server.Port);

                    int ip = IPAddress.HostToNetworkOrder((int)server.Ip);
                    e.Parms.Add("serverip", common.NumberToIP(ip));
                    e.Parms.Add("serverport", (int)(ushort)port);
                    AppLogger.Instance.Log.Info("QueryServerAck 成功。");


                }
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, responseEntity.Result);
                AppLogger.Instance.Log.Info("QueryServerAck 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }
        #endregion



        #region SEND Processes
        /// <summary>
        /// 请求Server地址  发送指令
        /// </summary>
        /// <param name="account"></param>
        /// <param name="context"></param>
        internal void QueryServer(string account,string context)
        {
            try
            {
                ptt.SystemInfo.Builder systemInfo = new ptt.SystemInfo.Builder();
                systemInfo.SetOs(Environment.OSVersion.Platform.ToString());
                systemInfo.SetContext(context);
                ptt.SystemInfo infos=systemInfo.Build();
               
                ptt.rr.QueryServer.Builder querySev = new ptt.rr.QueryServer.Builder();
                querySev.SetVersion("1");
                querySev.SetAccount(account);
                querySev.SetSystem(infos);
                ptt.rr.QueryServer request = querySev.Build();
                byte[] bytes = request.ToByteArray();

                // The packet is encoded into a fixed 128-byte array, and the whole array is sent
                // as one datagram whatever the encoded length.
                byte[] buf= new byte[128];
                
                Pttpro.packet_encode(buf, (UInt32)buf.Length, request.DescriptorForType.FullName, bytes, (uint)bytes.Length, 1);
                this.LocalSocket.SendTo(buf, ipeRemote);
                AppLogger.Instance.Log.Info("Pttpro.cp_query_server  寻址传送指令" + ipeRemote.Address.ToString() + " " + ipeRemote.Port.ToString());
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the timer keeps firing and the next tick
                // sends again.
                AppLogger.Instance.Log.Error("Pttpro.cp_query_server    请求错误" + ex.Message + ex.StackTrace);
            
            }
            
        }

        internal bool RequestBufUDP(byte[] msg_buf, string name, out int res)
        {
            // The extra 128 bytes leave room for framing around msg_buf; res carries
            // packet_encode's result and decides whether anything is sent.
            byte[] buffer = new byte[msg_buf.Length + 128];
            res = Pttpro.packet_encode(buffer, (UInt32)buffer.Length, name, msg_buf, (UInt32)msg_buf.Length, 1);

            return RequestBufUDP(buffer, res);
        }

        /// <summary>
        /// Sends the whole buffer only when res is positive; returns false on a null socket, a zero
        /// or negative res, or a SendTo exception.
        /// </summary>
        internal bool RequestBufUDP(byte[] buffer, int res)
        {

            try
            {
                if (this.LocalSocket == null)
                {
                    return false;
                }
                if (res > 0)
                {
                    this.LocalSocket.SendTo(buffer, ipeRemote);
                    buffer = null;
                    return true;
                }
                buffer = null;
                return false;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message);
                return false;
            }

        }

        #endregion END SEND Processes

        #region EventRaiser 引发事件的内部方法

        /// <summary>
        /// 依据事件参数对象和事件处理程序，引发相应的响应事件
        /// </summary>
        /// <param name="e"></param>
        /// <param name="handler"></param>
        private void raiseOnServerResponseEvent(ServerResponseEventArgs e, EventHandler<ServerResponseEventArgs> handler)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion End EventRaiser

        /// <summary>
        /// Raised once per QueryServerAck packet, on the receive callback's thread while lock(this)
        /// is held.
        /// </summary>
        public event EventHandler<ServerResponseEventArgs> OnQueryServer;//请求Server响应事件
    }
}
