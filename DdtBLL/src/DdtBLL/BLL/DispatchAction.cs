/*
 * Builds protobuf command messages for dispatching users, taking back the mic, group membership,
 * group create, delete and rename, user settings, kicking and posting worksheets, and sends each
 * one over a shared TcpCli through common.RequestBuf. Every request method follows the same path:
 * fill a generated Builder, Build the message, serialize it with ToByteArray, hand the bytes and
 * the message's full protobuf name to RequestBuf, then log and return its success flag. The on*
 * methods work in the other direction. Each parses a server acknowledgement from raw bytes, copies
 * its outcome into a ServerResponseEventArgs and invokes the caller-supplied handler. The only
 * state shared between calls is the socket given to the constructor.
 */
using System;
using System.Collections.Generic;
using IxtaTro.Utils.Log;
using IxtaTro.TCPFrameWork;
using Entity;
using ptt.rr;
using ptt;
using Google.ProtocolBuffers;
using DdtBLL.Common;

namespace DdtBLL.BLL
{
    public class DispatchAction
    {
        /// <summary>
        /// The one connection every outgoing request in this class is written to. Only the
        /// constructor assigns it, and no method checks it for null before passing it to
        /// RequestBuf.
        /// </summary>
        private TcpCli _Socket;

        /// <summary>
        /// The socket is stored as given. Nothing in this class opens, closes or disposes it, so
        /// the creator of this object keeps that responsibility.
        /// </summary>
        public DispatchAction(TcpCli Socket)
        {
            this._Socket = Socket;
        }

        /// <summary>
        /// 调度
        /// </summary>
        /// <param name="uids">被调度者Uid数组</param>
        /// <param name="gid">调度至组</param>
        internal bool Dispatch(uint[] uids, uint gid)
        {
            // Any exception thrown while building or sending is caught below, logged with its
            // stack trace and turned into a false return. That includes the NullReferenceException
            // from uids.Length when uids is null. Callers therefore cannot tell a thrown error
            // from a send that RequestBuf reported as failed.
            try
            {
                Dispatch.Builder builder = new Dispatch.Builder();
                builder.SetGid(gid);
                // Each uid is appended to the repeated Uids field in array order, and duplicates
                // are kept. An empty array is not rejected, so a Dispatch carrying only a gid and
                // no users is still sent.
                for (int i = 0; i < uids.Length; i++)
                {
                    builder.AddUids(uids[i]);
                }
                // Build freezes the builder's contents into an immutable message. Everything has
                // to be set before this call, because later builder changes would not reach dp.
                Dispatch dp = builder.Build();

                // Serialized protobuf bytes hold field numbers and values but no message type
                // name. That is why the descriptor's full name is passed separately in the next
                // call.
                byte[] constructBuf = dp.ToByteArray();

                int encodeResult = 0;

                // RequestBuf's return value decides success, and it fills encodeResult with a code
                // used only for the failure log. For example, a false return with encodeResult 3
                // is logged as 请求失败。返回值：3, and false goes back to the caller.
                bool result = common.RequestBuf(constructBuf, dp.DescriptorForType.FullName, out encodeResult, _Socket);

                // Either way the outcome is logged at Info level; only a thrown exception is
                // logged as Error.
                if (result == true)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_dispatch_user    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_dispatch_user    请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_dispatch_user    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Sends one TakeMic request listing every uid in the array, with no group id. The
        /// single-uid overload further down wraps its argument and calls this method, so both share
        /// this logging and exception handling.
        /// </summary>
        internal bool TakebackMic(uint[] uids)
        {
            try
            {
                TakeMic.Builder builder = new TakeMic.Builder();
                for (int i = 0; i < uids.Length; i++)
                {
                    builder.AddUids(uids[i]);
                }
                // All uids travel in one message, so one RequestBuf call covers the whole array
                // rather than one call per user.
                TakeMic DIRequest = builder.Build();

                byte[] constructBuf = DIRequest.ToByteArray();

                int encodeResult = 0;

                bool result = common.RequestBuf(constructBuf, DIRequest.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_takeback_mic    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("Pttpro.cp_takeback_mic    请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("Pttpro.cp_takeback_mic    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }

        //  授权
        internal bool EmpowerMembership(uint gid, uint[] uids)
        {
            try
            {
                // The target group id and the member uids go into a single EmpowerMembership
                // message. The matching EmpowerMembershipAck is parsed separately by
                // onEmpowerMembership, and this return value reflects only what RequestBuf
                // reported.
                EmpowerMembership.Builder builder = new EmpowerMembership.Builder();
                builder.SetGid(gid);
                for (int i = 0; i < uids.Length; i++)
                {
                    builder.AddUids(uids[i]);
                }
                EmpowerMembership EMRequest = builder.Build();

                byte[] constructBuf = EMRequest.ToByteArray();

                int encodeResult = 0;

                // As in the other requests, the descriptor's full name passed here is what
                // identifies this message type, because the bytes alone do not.
                bool result = common.RequestBuf(constructBuf, EMRequest.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }
        //  撤销权限
        internal bool DepriveMembership(uint gid, uint[] uids)
        {
            try
            {
                // Builds exactly the same fields as EmpowerMembership above, a gid plus a uid
                // list. Only the message type differs, so the descriptor name handed to RequestBuf
                // is what separates granting from revoking for the same gid and uids.
                DepriveMembership.Builder builder = new DepriveMembership.Builder();
                builder.SetGid(gid);
                for (int i = 0; i < uids.Length; i++)
                {
                    builder.AddUids(uids[i]);
                }
                DepriveMembership DMRequest = builder.Build();

                byte[] constructBuf = DMRequest.ToByteArray();

                int encodeResult = 0;

                // A false result here is logged with the same text as the other group requests, so
                // the encodeResult value is the only detail in the log line.
                bool result = common.RequestBuf(constructBuf, DMRequest.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }
        //  创建组
        internal bool CreateGroup(string groupname)
        {
            try
            {
                // The group name is set as given; the new group's id is not known until the server
                // replies, and onCreateGroup receives it. On these generated builders a null
                // string makes the setter throw, and the catch below turns that into a false
                // return.
                CreateGroup.Builder builder = new CreateGroup.Builder();
                builder.SetName(groupname);
                CreateGroup CGRequest = builder.Build();

                byte[] constructBuf = CGRequest.ToByteArray();

                int encodeResult = 0;

                // The request carries only the name field, so any other group properties come from
                // the server's acknowledgement.
                bool result = common.RequestBuf(constructBuf, CGRequest.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }
        //  删除组
        internal bool DeleteGroup(uint gid)
        {
            try
            {
                DeleteGroup.Builder builder = new DeleteGroup.Builder();
                // Gids is a repeated field, but this method adds exactly one entry, so each call
                // names a single group. The acknowledgement handled by onDeleteGroup still reports
                // its result as a list of ids.
                builder.AddGids(gid);
                DeleteGroup DGRequest = builder.Build();

                byte[] constructBuf = DGRequest.ToByteArray();

                int encodeResult = 0;

                // The success or failure of the send is the only thing returned; whether the group
                // was actually removed arrives later in DeleteGroupAck.
                bool result = common.RequestBuf(constructBuf, DGRequest.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }
        //  修改组名
        internal bool EditGroupName(string groupName, uint gid)
        {
            try
            {
                // Gid selects the group and NewName carries the replacement text. The two setters
                // write independent fields, so their order does not matter.
                ModifyGroup.Builder builder = new ModifyGroup.Builder();
                builder.SetGid(gid);
                builder.SetNewName(groupName);
                ModifyGroup DGRequest = builder.Build();

                byte[] constructBuf = DGRequest.ToByteArray();

                int encodeResult = 0;

                // The acknowledgement for this request echoes the gid and new name, which
                // onEditGroupName publishes under "gid" and "NewName".
                bool result = common.RequestBuf(constructBuf, DGRequest.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }
        //  解除/设置 某人的禁言状态
        internal bool ConfigureUser(uint[] uids, bool account_enabled, bool audio_enabled)
        {
            try
            {
                // The message carries the audio flag and the uid list. Fields not set on a
                // protobuf builder are left out of the serialized bytes, which the receiver can
                // tell apart from an explicit false.
                ConfigureUser.Builder builder = new ConfigureUser.Builder();
                builder.SetAudioEnabled(audio_enabled);
                for (int i = 0; i < uids.Length; i++)
                {
                    builder.AddUids(uids[i]);
                }
                ConfigureUser configureuser = builder.Build();

                byte[] constructBuf = configureuser.ToByteArray();

                int encodeResult = 0;

                // One request applies the same audio setting to every uid in the array.
                bool result = common.RequestBuf(constructBuf, configureuser.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }
        //  开启/关闭 某人的定位
        internal bool ConfigureUserLocation(uint[] uids, bool switchLocation)
        {
            try
            {
                // Uses the same ConfigureUser message as the method above but sets only
                // SwitchLocation, so location and audio changes travel in separate requests. Both
                // true and false are sent explicitly.
                ConfigureUser.Builder builder = new ConfigureUser.Builder();
                builder.SetSwitchLocation(switchLocation);
                for (int i = 0; i < uids.Length; i++)
                {
                    builder.AddUids(uids[i]);
                }
                ConfigureUser configureuser = builder.Build();

                byte[] constructBuf = configureuser.ToByteArray();

                int encodeResult = 0;

                // The acknowledgement comes back as ConfigureUserAck and is handled by
                // onConfigureUser, whichever setting was changed.
                bool result = common.RequestBuf(constructBuf, configureuser.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }

        //  开启某人的定位并设置上报周期
        internal bool ConfigureUserLocation(uint[] uids, uint reportPeriod)
        {
            try
            {
                ConfigureUser.Builder builder = new ConfigureUser.Builder();
                // This overload always sends SwitchLocation true together with the period, so it
                // cannot switch location off. reportPeriod is passed through without range checks,
                // so a value of 0 is sent as 0.
                builder.SetSwitchLocation(true);
                builder.SetLocationReportPeriod(reportPeriod);
                for (int i = 0; i < uids.Length; i++)
                {
                    builder.AddUids(uids[i]);
                }
                ConfigureUser configureuser = builder.Build();

                byte[] constructBuf = configureuser.ToByteArray();

                int encodeResult = 0;

                // It resolves to the same descriptor name as the two methods above, because all
                // three build ConfigureUser.
                bool result = common.RequestBuf(constructBuf, configureuser.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }

        //  剔人
        internal bool Kick(uint[] uids)
        {
            try
            {
                // Kick's generated builder names its repeated field Uid, hence AddUid rather than
                // AddUids. Every uid still goes into one request.
                Kick.Builder builder = new Kick.Builder();
                for (int i = 0; i < uids.Length; i++)
                {
                    builder.AddUid(uids[i]);
                }
                Kick kickreq = builder.Build();

                byte[] constructBuf = kickreq.ToByteArray();

                int encodeResult = 0;

                // The server's list of kicked users comes back in KickAck and is published by
                // onKick, not returned here.
                bool result = common.RequestBuf(constructBuf, kickreq.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("     请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("     请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }

        #region 无开关机

        /// <summary>
        /// Wraps one uid into a one-element array and reuses the array overload. For example,
        /// takeBackUid 42 becomes { 42 }, giving one TakeMic message with a single uid.
        /// </summary>
        internal bool TakebackMic(uint takeBackUid)
        {
            uint[] uids = { takeBackUid };
            return TakebackMic(uids);
        }
        internal bool RemoteOpen(uint[] uids)
        {

            return false;
        }

        internal bool RemoteClose(uint[] uids)
        {

            return false;
        }
        #endregion


        #region 工单
        /// <summary>
        ///  发布工单
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="currentAddress"></param>
        /// <param name="data">图片数据</param>
        /// <param name="uids">接收者Uid数组</param>
        internal bool PostWorkSheet(string phone, string currentAddress, byte[] data, uint[] uids)
        {
            try
            {
                // The single worksheet is built first and then embedded in the PostWorksheet
                // request. Its fields are assigned through the builder's properties.
                ptt.Worksheet.Builder BuildWS = new Worksheet.Builder();
                BuildWS.Phone = phone;
                BuildWS.CurrentAddress = currentAddress;
                // CreateTime is the local clock formatted with DateTime.ToString(), so the text
                // depends on the current culture of the thread making this call.
                BuildWS.CreateTime = System.DateTime.Now.ToString();
                // A media file is attached only when image bytes are given; with null data the
                // worksheet is sent with no MediaFile field.
                if (data != null)
                {
                    MediaFile.Builder media = new MediaFile.Builder();
                    // ByteString.CopyFrom copies the array, so later changes the caller makes to
                    // data do not alter the message.
                    ByteString image = Google.ProtocolBuffers.ByteString.CopyFrom(data);
                    media.Data = image;
                    media.Mime = 2;
                    BuildWS.MediaFile = media.Build();
                }
                Worksheet worksheet = BuildWS.Build();

                PostWorksheet.Builder builder = new PostWorksheet.Builder();
                // The worksheet is added through WorksheetsList, the builder's editable repeated
                // list, so exactly one worksheet is posted per call.
                builder.WorksheetsList.Add(worksheet); ;
                // Unlike the other request methods, this one accepts a null or empty uids array
                // and simply sends a worksheet with no recipient ids.
                if (uids != null && uids.Length > 0)
                {
                    for (int i = 0; i < uids.Length; i++)
                    {
                        builder.AddUids(uids[i]);
                    }
                }
                PostWorksheet DRequest = builder.Build();

                byte[] constructBuf = DRequest.ToByteArray();

                int encodeResult = 0;

                // Any failure in the image copy, building or sending lands in the catch below and
                // becomes false.
                bool result = common.RequestBuf(constructBuf, DRequest.DescriptorForType.FullName, out encodeResult, _Socket);

                if (result == true)
                {
                    AppLogger.Instance.Log.Info("PostWorkSheet    请求成功。");
                }
                else
                {
                    AppLogger.Instance.Log.Info("PostWorkSheet    请求失败。返回值：" + encodeResult.ToString());
                }

                constructBuf = null;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error("PostWorkSheet    请求错误" + ex.Message + ex.StackTrace);
                return false;
            }
        }
        #endregion

        #region 服务端回应消息处理

        /// <summary>
        /// Parses a DispatchAck from raw bytes. MergeFrom and Build are outside any try block, so
        /// malformed input throws to whoever called this method, and the handler is not invoked.
        /// </summary>
        internal void onDispatch(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            DispatchAck.Builder builder = new DispatchAck.Builder();
            builder.MergeFrom(parserBuf);
            DispatchAck DispatchAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            // On success the event carries the result key plus "gid" and "dispatchedUidsList". On
            // failure only the result key is set, so subscribers must check OPERATION_RESULT_KEY
            // before reading other keys. The server's numeric result code itself is not passed on.
            if (DispatchAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                e.Parms.Add("gid", DispatchAck.Gid);
                // The protobuf repeated field is converted by common.TurnToIListUint, and
                // subscribers read the value under this key as IList<uint>.
                IList<uint> data = common.TurnToIListUint(DispatchAck.DispatchedUidsList);
                e.Parms.Add("dispatchedUidsList", data);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            // The event is raised for both success and failure, so a subscriber receives exactly
            // one call per parsed acknowledgement.
            raiseOnServerResponseEvent(e, handler);
        }

        /// <summary>
        /// Publishes the uids the server reports under "uids" when the take-back succeeded, with no
        /// group id.
        /// </summary>
        internal void onTakebackMic(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            TakeMicAck.Builder builder = new TakeMicAck.Builder();
            builder.MergeFrom(parserBuf);
            TakeMicAck TakeMicAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            if (TakeMicAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                IList<uint> data = common.TurnToIListUint(TakeMicAck.UidsList);
                e.Parms.Add("uids", data);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }

        /// <summary>
        /// The kicked uids are published under "uids", the same key the take-back and membership
        /// acknowledgements use. Subscribers therefore tell these events apart by which handler was
        /// passed in, not by their keys.
        /// </summary>
        internal void onKick(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            KickAck.Builder builder = new KickAck.Builder();
            builder.MergeFrom(parserBuf);
            KickAck KickAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            if (KickAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                IList<uint> data = common.TurnToIListUint(KickAck.KickedUidsList);
                e.Parms.Add("uids", data);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }

        /// <summary>
        /// On success the server's group is converted with common.TurnToMsgGroup and published
        /// under "group". This is where a caller of CreateGroup learns the new group's details.
        /// </summary>
        internal void onCreateGroup(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            CreateGroupAck.Builder builder = new CreateGroupAck.Builder();
            builder.MergeFrom(parserBuf);
            CreateGroupAck CreateGroupAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            if (CreateGroupAck.Result == Constants.E_SUCCESS)
            {
                MsgGroup msggroup = new MsgGroup();
                msggroup = common.TurnToMsgGroup(CreateGroupAck.Group);
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                e.Parms.Add("group", msggroup);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }

        /// <summary>
        /// Deleted ids go under the key "deleted_gids", spelled differently from the other keys.
        /// Subscribers must look it up with exactly this string.
        /// </summary>
        internal void onDeleteGroup(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            DeleteGroupAck.Builder builder = new DeleteGroupAck.Builder();
            builder.MergeFrom(parserBuf);
            DeleteGroupAck DeleteGroupAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            if (DeleteGroupAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                IList<uint> data = common.TurnToIListUint(DeleteGroupAck.DeletedGidsList);
                e.Parms.Add("deleted_gids", data);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }

        /// <summary>
        /// Echoes the gid and uids the server reports for a granted membership. Both keys appear
        /// only on success.
        /// </summary>
        internal void onEmpowerMembership(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            EmpowerMembershipAck.Builder builder = new EmpowerMembershipAck.Builder();
            builder.MergeFrom(parserBuf);
            EmpowerMembershipAck EmpowerMembershipAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            if (EmpowerMembershipAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                e.Parms.Add("gid", EmpowerMembershipAck.Gid);
                IList<uint> data = common.TurnToIListUint(EmpowerMembershipAck.UidsList);
                e.Parms.Add("uids", data);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }

        /// <summary>
        /// Uses the same "gid" and "uids" keys as onEmpowerMembership, so the handler supplied by
        /// the caller is what distinguishes a revoke from a grant.
        /// </summary>
        internal void onDepriveMembership(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            DepriveMembershipAck.Builder builder = new DepriveMembershipAck.Builder();
            builder.MergeFrom(parserBuf);
            DepriveMembershipAck DepriveMembershipAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            if (DepriveMembershipAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                e.Parms.Add("gid", DepriveMembershipAck.Gid);
                IList<uint> data = common.TurnToIListUint(DepriveMembershipAck.UidsList);
                e.Parms.Add("uids", data);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }

        internal void onConfigureUser(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            ConfigureUserAck.Builder builder = new ConfigureUserAck.Builder();
            builder.MergeFrom(parserBuf);
            ConfigureUserAck ConfigureUserAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            // account_enabled and audio_enabled are added before the result check, so they are
            // present on both success and failure. The uid list, by contrast, appears only on
            // success.
            e.Parms.Add("account_enabled", ConfigureUserAck.AccountEnabled);
            e.Parms.Add("audio_enabled", ConfigureUserAck.AudioEnabled);
            if (ConfigureUserAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                IList<uint> data = common.TurnToIListUint(ConfigureUserAck.UidsList);
                e.Parms.Add("uids", data);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }

        internal void onPostWorksheet(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            PostWorksheetAck.Builder builder = new PostWorksheetAck.Builder();
            builder.MergeFrom(parserBuf);
            PostWorksheetAck PostWorksheetAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            // Only the outcome is reported. The event carries no worksheet data, just the result
            // key.
            if (PostWorksheetAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);

                AppLogger.Instance.Log.Info("onPostWorksheet 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info("onPostWorksheet 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }

        internal void onEditGroupName(byte[] parserBuf, EventHandler<ServerResponseEventArgs> handler)
        {
            ModifyGroupAck.Builder builder = new ModifyGroupAck.Builder();
            builder.MergeFrom(parserBuf);
            ModifyGroupAck modifygroupAck = builder.Build();

            ServerResponseEventArgs e = new ServerResponseEventArgs();
            // On success the event carries "gid" and the capitalised key "NewName", both taken
            // from the acknowledgement rather than from the original request.
            if (modifygroupAck.Result == Constants.E_SUCCESS)
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_SUCCESSFUL);
                e.Parms.Add("gid",modifygroupAck.Gid);
                e.Parms.Add("NewName", modifygroupAck.NewName);
                AppLogger.Instance.Log.Info(" 成功。");
            }
            else
            {
                e.Parms.Add(Constants.OPERATION_RESULT_KEY, Constants.RES_FAILED);
                AppLogger.Instance.Log.Info(" 失败。");
            }
            raiseOnServerResponseEvent(e, handler);
        }
        /// <summary>
        /// Invokes the handler synchronously on the calling thread with this instance as sender.
        /// With a null handler the parsed acknowledgement is logged and then dropped.
        /// </summary>
        private void raiseOnServerResponseEvent(ServerResponseEventArgs e, EventHandler<ServerResponseEventArgs> handler)
        {
            if (handler != null)
                handler(this, e);
        }
        #endregion
    }
}
