/*
 * Builds client requests as protobuf messages, sends them over one TcpCli connection, and turns
 * the server's reply messages into ServerResponseEventArgs for a caller-supplied handler. Each
 * request method fills a builder from its arguments, serializes the built message and passes the
 * bytes, together with the message's full type name and the socket, to common.RequestBuf. It logs
 * the outcome and returns RequestBuf's bool, and any exception becomes false. Each on* method
 * parses one reply buffer into the matching Ack type, fills Parms with a result flag plus payload
 * entries, and invokes the handler it was given. The class keeps no record of outstanding requests
 * and does not read from the socket, so replies reach it only through calls to the on* methods.
 * Two replies also write shared static state: a successful login sets DdtbllInstance.userId, and a
 * successful group join sets Constants.UPD_SERVER_IP and Constants.UPDBasePort.
 */
using System;
using System.Collections.Generic;
using ptt;
using ptt.rr;
using Entity;
using Google.ProtocolBuffers;
using IxtaTro.TCPFrameWork;
using System.Net.Sockets;
using IxtaTro.Utils.Log;
using DdtBLL.Common;

namespace DdtBLL.BLL
{
    /// <summary>
    /// Request methods are independent of one another and of the reply handlers. The only instance
    /// state is the socket, so a request's bool reports just the send step, and the server's Result
    /// is checked separately in the matching on* method.
    /// </summary>
    public class ClientAction
    {
        /// <summary>
        /// Assigned once in the constructor and handed to every RequestBuf call, so all requests
        /// from one instance share this connection. Nothing here tests it for null or connection
        /// state.
        /// </summary>
        private TcpCli _Socket;

        /// <summary>
        /// Stores the connection as given. This class never connects, reconnects or closes it, so
        /// the socket's lifetime is managed wherever it was created.
        /// </summary>
        public ClientAction(TcpCli Socket)
        {
            _Socket = Socket;
        }

        /// <summary>
        /// 心跳
        /// </summary>
        /// <returns></returns>
        internal bool HeartBeat()
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = ptt.net.HeartBeat.CreateBuilder();
                // Nothing is set on the builder, so the encoded bytes carry no field values. What
                // sets this request apart from the others here is the type name passed to
                // RequestBuf.
                ptt.net.HeartBeat Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                // Pattern shared by every request below: the serialized bytes and
                // DescriptorForType.FullName (the fully qualified protobuf type name) go to
                // RequestBuf with the socket, and encodeResult comes back as an out value for
                // logging.
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                // True only means RequestBuf reported success for the send. Whether the server
                // accepted the request is decided later, from the Result field of the matching
                // Ack.
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_tcp_heartbeat    请求成功。");
                }
                else
                {
                    // encodeResult is read only on this failure path; on success it is not logged
                    // or returned.
                    AppLogger.Instance.Log.Info(string.Format("Pttpro.cp_tcp_heartbeat    请求失败。返回值：{0}", encodeResult));
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                // Message and StackTrace are joined with no separator. Returning false makes an
                // exception look the same to the caller as a send that RequestBuf reported as
                // failed.
                AppLogger.Instance.Log.Error("Pttpro.cp_tcp_heartbeat    请求错误。" + e.Message + e.StackTrace);
                return false;
            }

        }

        /// <summary>
        /// pong 应答心跳包
        /// </summary>
        /// <returns></returns>
        internal bool Pong()
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = ptt.net.Pong.CreateBuilder();
                // Same shape as HeartBeat, with no fields set. Only the message type, and
                // therefore the type name passed to RequestBuf, differs.
                ptt.net.Pong Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("ptt.net.Pong    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info(string.Format("ptt.net.Pong    请求失败。返回值：{0}", encodeResult));
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("ptt.net.Pong     请求错误。" + e.Message + e.StackTrace);
                return false;
            }

        }

        /// <summary>
        /// 登录 
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        internal bool Login(string userName, string password)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = ptt.rr.Login.CreateBuilder();
                // The account and password go into the message exactly as received. Unlike
                // ChangePassword, no MD5.md5 call is made here, so whatever form the caller passes
                // is what is sent.
                requestBuilder.SetAccount(userName);
                requestBuilder.SetPassword(password);
                // The role comes from Constants.ddyRole, cast to uint to fit the protobuf field.
                requestBuilder.SetRoles((uint)Constants.ddyRole);
                // Expected and accepted payloads are fixed literals, independent of the arguments.
                // 103 is set as the expected value and also added to the repeated accept list,
                // followed by 101, so the list is sent in that order.
                requestBuilder.SetExpectPayload(103u);
                requestBuilder.AddAcceptPayloads(103u);
                requestBuilder.AddAcceptPayloads(101u);
                // Build freezes the builder into an immutable message. With the protobuf library
                // in use, Build throws if a required field is unset, and that exception is turned
                // into false by the catch below.
                ptt.rr.Login Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_login    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info(string.Format("Pttpro.cp_login    请求失败。返回值：{0}", encodeResult));
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_login    请求错误" + e.Message + e.StackTrace);
                return false;
            }

        }
        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        internal bool Logout()
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = ptt.rr.Logout.CreateBuilder();
                ptt.rr.Logout Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                // Unlike the other requests, Logout writes no success or failure log line. Only an
                // exception is logged, so the caller's bool is the only record of a failed send.
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                buf = null;
                return r;

            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.Logout    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 获取部门
        /// </summary>
        /// <param name="did"></param>
        /// <returns></returns>
        internal bool GetDepartments(uint did)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = QueryDepartmentTree.CreateBuilder();
                // did is copied into the request unchanged; no value, including 0, is treated
                // specially here. The reply is handled by onGetDepartments, which returns one
                // converted department tree.
                requestBuilder.SetDid(did);
                QueryDepartmentTree Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_query_departmentstree    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info(string.Format("Pttpro.cp_query_departmentstree    请求失败。返回值：{0}", encodeResult));

                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_query_departmentstree    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 获取组
        /// </summary>
        /// <returns></returns>
        internal bool GetGroups()
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = QueryGroup.CreateBuilder();
                // The request has no parameters. The reply lists groups and is turned into a
                // List<MsgGroup> by onGetGroups.
                QueryGroup Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_query_groups    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info(string.Format("Pttpro.cp_query_groups    请求失败。返回值：{0}", encodeResult));
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_query_groups    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 进入组
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        internal bool EnterGroup(uint gid)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = JoinGroup.CreateBuilder();
                // Only the group id is sent. On a successful reply, onEnterGroup overwrites the
                // shared UPD_SERVER_IP and UPDBasePort values, so joining changes state that other
                // code reads.
                requestBuilder.SetGid(gid);
                JoinGroup Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_activate_group    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_activate_group    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_activate_group    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Sends one request covering every department id in dids. Its reply is parsed by
        /// OnQueryDepartmentMembers.
        /// </summary>
        internal bool QueryDepartmentMembers(uint[] dids)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = ptt.rr.QueryDepartmentMembers.CreateBuilder();
                // Ids are appended in array order and duplicates are kept: {3, 3, 7} sends three
                // entries. An empty array sends a request with no ids. A null array makes foreach
                // throw inside the try, so the method logs the error and returns false.
                foreach (uint item in dids)
                {
                    requestBuilder.AddDids(item);
                }
                ptt.rr.QueryDepartmentMembers Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("QueryDepartmentMembers    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("QueryDepartmentMembers    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("QueryDepartmentMembers    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 获取组成员
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        internal bool GetGroupMembers(uint gid)
        {
            // Wraps the single id in a one-element array, so GetGroupMembers(9) sends exactly what
            // QueryMembers(new uint[] { 9 }) does.
            uint[] group = { gid };
            return QueryMembers(group);
        }
        /// <summary>
        /// Builds one QueryMembers request for all the given group ids. Its reply is parsed by
        /// OnQueryMembers, which returns the member lists under "membersList".
        /// </summary>
        internal bool QueryMembers(uint[] gids)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = ptt.rr.QueryMembers.CreateBuilder();
                // The same rules as the department loop apply: order is kept, duplicates are not
                // removed, an empty array sends no gids, and a null array ends in the catch with
                // false.
                foreach (uint item in gids)
                {
                    requestBuilder.AddGids(item);
                }
                ptt.rr.QueryMembers Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("QueryMembers    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("QueryMembers    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("QueryMembers    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 查询成员在线信息
        /// </summary>
        /// <param name="uids"></param>
        /// <returns></returns>
        internal bool QueryUsers(uint gid, uint[] uids)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = ptt.rr.QueryUsers.CreateBuilder();
                // The online-only flag is always true, so callers cannot ask for offline users
                // through this method. onQueryUsers passes the echoed flag to the handler as
                // "only_online".
                requestBuilder.SetOnlyOnline(true);
                // The gid argument is written into the Department field, and the server's echo of
                // that field comes back as "department" in onQueryUsers.
                requestBuilder.SetDepartment(gid);
                // The uids are appended in array order. An empty array sends no uids, and a null
                // array throws inside the try, so the method returns false.
                foreach (uint item in uids)
                {
                    requestBuilder.AddUids(item);
                }
                ptt.rr.QueryUsers Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("QueryUsers    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("QueryUsers    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("QueryUsers    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 申请话权
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        internal bool RequestMIC(uint gid)
        {
            try
            {
                // The marker is logged before the builder is created, so the log shows the attempt
                // even when a later step throws.
                AppLogger.Instance.Log.Info("[请求MIC]");
                //文档2.0 写入数据到网络
                var requestBuilder = RequestMic.CreateBuilder();
                // Only the group id is sent. The reply goes through onRequestMic, which reports
                // the gid taken from the Ack rather than this argument.
                requestBuilder.SetGid(gid);
                RequestMic Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_request_mic    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_request_mic    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_request_mic    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 释放话权
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="retoken"></param>
        /// <returns></returns>
        internal bool ReleaseMIC(uint gid, uint retoken)
        {
            try
            {
                // Logged before building, like the request marker, so request and release attempts
                // can be paired in the log.
                AppLogger.Instance.Log.Info("[释放MIC]");
                //文档2.0 写入数据到网络
                var requestBuilder = ReleaseMic.CreateBuilder();
                // The message carries only gid, so two calls with the same gid produce identical
                // requests whatever the second argument is.
                requestBuilder.SetGid(gid);
                ReleaseMic Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_release_mic    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_release_mic    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {

                AppLogger.Instance.Log.Error("Pttpro.cp_release_mic    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }



        /// <summary>
        /// 退出组
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        internal bool LeftGroup(uint gid)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = LeaveGroup.CreateBuilder();
                // Only the group id is sent. The matching onLeftGroup does not reset UPD_SERVER_IP
                // or UPDBasePort, so those keep the values from the last successful join.
                requestBuilder.SetGid(gid);
                LeaveGroup Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_deactivate_group    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_deactivate_group    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_deactivate_group    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 改变密码
        /// </summary>
        /// <param name="oldpwd"></param>
        /// <param name="newpwd"></param>
        /// <returns></returns>
        internal bool ChangePassword(string oldpwd, string newpwd)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = ptt.rr.ChangePassword.CreateBuilder();
                // Old and new passwords go through the same MD5.md5(…, 32) call, so both are
                // transformed identically before sending. The server's reply (onChangePassword)
                // returns a "password" value from the Ack.
                requestBuilder.SetOldPwdMd5(MD5.md5(oldpwd, 32));
                requestBuilder.SetNewPwdMd5(MD5.md5(newpwd, 32));
                ptt.rr.ChangePassword Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_change_password    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_change_password    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_change_password    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 发起临时组呼
        /// </summary>
        /// <param name="uids"></param>
        /// <returns></returns>
        internal bool TempCall(uint[] uids)
        {
            try
            {
                //文档2.0 写入数据到网络
                var requestBuilder = Call.CreateBuilder();
                // Every uid is appended in order, duplicates included. An empty array sends a call
                // with no uids, and a null array throws inside the try and yields false. The
                // server's list of uids comes back through onTempCall.
                foreach (uint i in uids)
                {
                    requestBuilder.AddUids(i);
                }
                Call Request = requestBuilder.Build();
                byte[] buf = Request.ToByteArray();
                int encodeResult;
                var r = common.RequestBuf(buf, Request.DescriptorForType.FullName, out encodeResult, _Socket);
                if (r)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_temp_group_call    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_temp_group_call    请求失败。返回值：" + encodeResult);
                }
                buf = null;
                return r;
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_temp_group_call    请求错误" + e.Message + e.StackTrace);
                return false;
            }
        }


        /// <summary>
        /// 登录回复
        /// </summary>
        /// <param name="parserBuf"></param>
        internal void onLogin(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            // Reply pattern shared by every on* method: MergeFrom decodes the buffer into a fresh
            // builder and Build produces the message. None of these methods catches exceptions, so
            // a malformed buffer or a failed Build leaves the method before the handler is called,
            // and the exception reaches the caller.
            LoginAck.Builder builder = LoginAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            LoginAck Response = builder.Build();

            // A new args object is created for each reply, so its Parms never holds keys from an
            // earlier reply.
            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            //成功
            if (Response.Result == Constants.E_SUCCESS)
            {
                // Self and Conf are converted to the program's own MsgUser and MsgConfigure before
                // being stored under "self" and "conf". These keys exist only on success.
                MsgUser User = common.TurnToMsgUser(Response.Self);
                MsgConfigure Conf = common.TurnToMsgConfigure(Response.Conf);
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                ap.Parms.Add("self", User);
                ap.Parms.Add("conf", Conf);
                // This static is overwritten by each successful login, and a failed login leaves
                // the previous value in place. Other code reading userId therefore sees the most
                // recent successful login.
                DdtbllInstance.userId = User.uid;
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                // On failure only the result flag and the server's What value are provided; "self"
                // and "conf" are absent.
                ap.Parms.Add("what", Response.What);
                AppLogger.Instance.Log.Info("登录失败。");
            }
            // The handler is called on both outcomes. Consumers must check OPERATION_RESULT_KEY
            // before reading payload keys, because those keys are added only on success.
            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 修改密码回复 ok
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void onChangePassword(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            ChangePasswordAck.Builder builder = ChangePasswordAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            ChangePasswordAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                // The password value from the Ack is passed through unchanged under "password".
                // The failure branch adds only the result flag.
                ap.Parms.Add("password", Response.Password);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }

            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 返回部门回复 ok
        /// </summary>
        /// <param name="parserBuf"></param>
        internal void onGetDepartments(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            QueryDepartmentTreeAck.Builder builder = QueryDepartmentTreeAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            QueryDepartmentTreeAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                // The reply carries one root Department, which common.TurnToMsgDepartment converts
                // as a whole. The handler receives a single DepartmentEntity under "departments",
                // not a list.
                Department Response_dpts = Response.Department;
                DepartmentEntity departments = new DepartmentEntity();

                departments = common.TurnToMsgDepartment(Response_dpts);

                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                ap.Parms.Add("departments", departments);

                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(ap, handler);

        }

        /// <summary>
        /// 返回组回复 ok
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void onGetGroups(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            QueryGroupAck.Builder builder = QueryGroupAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            QueryGroupAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                // The list keeps the order of GroupsList. A successful reply with no groups still
                // adds an empty list under "groups", so the key exists on every success.
                List<MsgGroup> mgs = new List<MsgGroup>();
                foreach (var item in Response.GroupsList)
                {
                    MsgGroup mg = new MsgGroup();
                    mg = common.TurnToMsgGroup(item);
                    mgs.Add(mg);
                }
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                ap.Parms.Add("groups", mgs);

                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 查询成员返回
        /// </summary>
        internal void OnQueryMembers(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {

            QueryMembersAck.Builder builder = QueryMembersAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            QueryMembersAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                // Each reply entry is converted with TurnToMsgGroupMembers, in the order of
                // MembersList. An empty list is still stored on success.
                List<MsgGroupMembers> mgms = new List<MsgGroupMembers>();
                foreach (var item in Response.MembersList)
                {
                    MsgGroupMembers mgm = new MsgGroupMembers();
                    mgm = common.TurnToMsgGroupMembers(item);
                    mgms.Add(mgm);
                }
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                ap.Parms.Add("membersList", mgms);

                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }

            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// Uses the same "membersList" key and element type as OnQueryMembers, but converts with
        /// TurnToMsgDeparrtmentMembers. A consumer can tell the two replies apart only by which
        /// handler it passed in.
        /// </summary>
        internal void OnQueryDepartmentMembers(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            QueryDepartmentMembersAck.Builder builder = QueryDepartmentMembersAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            QueryDepartmentMembersAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                List<MsgGroupMembers> mgms = new List<MsgGroupMembers>();
                foreach (var item in Response.MembersList)
                {
                    MsgGroupMembers mgm = new MsgGroupMembers();
                    mgm = common.TurnToMsgDeparrtmentMembers(item);
                    mgms.Add(mgm);
                }
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                ap.Parms.Add("membersList", mgms);

                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }

            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 进入组回复 
        /// </summary>
        /// <param name="parserBuf"></param>
        internal void onEnterGroup(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            JoinGroupAck.Builder builder = JoinGroupAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            JoinGroupAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                // Shared statics are overwritten on each successful join. Joining group A and then
                // group B leaves B's address and port in place, a failed join leaves the previous
                // values, and leaving a group does not clear them.
                Constants.UPD_SERVER_IP = common.NumberToIP((int)Response.Ip);
                Constants.UPDBasePort = (int)Response.Port;
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                // The gid reported comes from the Ack, not from the EnterGroup argument, so the
                // handler sees what the server says it joined.
                ap.Parms.Add("gid", Response.Gid);

                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }

            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 离开组回复
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void onLeftGroup(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            LeaveGroupAck.Builder builder = LeaveGroupAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            LeaveGroupAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                // Reports the gid from the Ack. No shared state is changed on leaving, unlike
                // onEnterGroup.
                ap.Parms.Add("gid", Response.Gid);

                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }

            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 请求MIC回复
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void onRequestMic(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            RequestMicAck.Builder builder = RequestMicAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            RequestMicAck  Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                // The success payload is just the gid from the Ack, and the failure branch adds
                // only the result flag, so the handler gets no reason for a refusal.
                ap.Parms.Add("gid", Response.Gid);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 释放MIC回复
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void onReleaseMic(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            ReleaseMicAck.Builder builder = ReleaseMicAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            ReleaseMicAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                // Mirrors onRequestMic: the gid from the Ack on success, only the result flag on
                // failure.
                ap.Parms.Add("gid", Response.Gid);

                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }

            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 临时组呼回复
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void onTempCall(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            CallAck.Builder builder = CallAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            CallAck Response = builder.Build();
            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                // The repeated UidsList from the Ack is converted into an IList<uint> stored under
                // "uids", so the handler does not receive the protobuf collection itself.
                IList<uint> list = common.TurnToIListUint(Response.UidsList);
                ap.Parms.Add("uids", list);

                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
           
            raiseOnServerResponseEvent(ap, handler);
        }

        /// <summary>
        /// 查询成员返回
        /// </summary>
        /// <param name="parserBuf"></param>
        internal void onQueryUsers(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            QueryUsersAck.Builder builder = QueryUsersAck.CreateBuilder();
            builder.MergeFrom(parserBuf);
            QueryUsersAck Response = builder.Build();

            ServerResponseEventArgs ap = new ServerResponseEventArgs();
            if (Response.Result == Constants.E_SUCCESS)
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);

                // The flag and department are echoed from the reply, not taken from the request,
                // so the handler sees the server's view of the query.
                bool only_online = Response.OnlyOnline;
                ap.Parms.Add("only_online", only_online);
                uint department = Response.Department;
                ap.Parms.Add("department", department);

                List<MsgUser> users = new List<MsgUser>();
                // Each user is converted with the same TurnToMsgUser used for the login's "self",
                // keeping the reply's order. An empty UsersList gives an empty list under "users".
                foreach (var item in Response.UsersList)
                {
                    MsgUser User = common.TurnToMsgUser(item);
                    users.Add(User);
                }
                ap.Parms.Add("users", users);


                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                ap.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }

            raiseOnServerResponseEvent(ap, handler);
        }



        /// <summary>
        /// 服务器回复事件
        /// </summary>
        /// <param name="e"></param>
        private void raiseOnServerResponseEvent(ServerResponseEventArgs e, EventHandler<ServerResponseEventArgs> handler)
        {
            //引发事件
            if (handler != null)//注册了基本事件
            {
                // The handler runs synchronously on the calling thread with this instance as
                // sender. An exception thrown by the handler propagates out of the on* method that
                // raised it.
                handler(this, e);
            }
        }
    }
}
