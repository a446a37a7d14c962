/*
 * Decodes server push messages into ServerPushEventArgs and hands each one to a caller-supplied
 * handler. Each internal method parses the whole byte buffer as one message through its matching
 * ptt.push builder. It copies the fields, or lists built with common.TurnTo* helpers, into e.Parms
 * under fixed string keys, then calls raiseOnServerPushEvent. pushCurrentGroup also overwrites the
 * static channel address in Constants before raising. The two member-mic methods also pass gid and
 * uid to the object returned by NetChat.GetNetChatInterface, one after raising the event and one
 * before.
 */
using System;
using System.Collections.Generic;
using ptt.push;
using Entity;
using DdtBLL.Common;
using ptt;

namespace DdtBLL.BLL
{
    /// <summary>
    /// 依据推送消息类型，解析网络流的数据到对应的推送实体中
    /// 并最终生成ServerPushEventArgs对象，作为引发相应的服务器推送事件的参数载体
    /// </summary>
    class PushEvent
    {
        /// <summary>
        /// Reassigned from NetChat.GetNetChatInterface() on every member-mic push, so it holds
        /// whatever that call last returned.
        /// </summary>
        public NetChat netchat;
        /// <summary>
        /// 服务器推动新组通道
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushCurrentGroup(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.CurrentGroup.Builder proto = new ptt.push.CurrentGroup.Builder();
            // MergeFrom parses the entire buffer as a single CurrentGroup; if parsing throws, the
            // exception leaves this method and no event is raised.
            proto.MergeFrom(parserBuf);
            ptt.push.CurrentGroup responseEntity = proto.Build();
            ServerPushEventArgs e = new ServerPushEventArgs();
            // The static channel endpoint is replaced before the handler runs, so handlers and any
            // later reader of UPD_SERVER_IP and UPDBasePort see the pushed group's address; the
            // unsigned fields are cast to int first.
            Constants.UPD_SERVER_IP = common.NumberToIP((int)responseEntity.Ip);
            Constants.UPDBasePort = (int)responseEntity.Port;
            e.Parms.Add("gid", responseEntity.Gid);
            e.Parms.Add("reason", responseEntity.Reason);
            raiseOnServerPushEvent(e, handler);
        }
        /// <summary>
        /// 服务器推动群组列表变化
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushGroupsChange(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.GroupListChanged.Builder proto = new ptt.push.GroupListChanged.Builder();
            proto.MergeFrom(parserBuf);
            ptt.push.GroupListChanged responseEntity = proto.Build();
            ServerPushEventArgs e = new ServerPushEventArgs();
            List<MsgGroup> tempGroupList = new List<MsgGroup>();
            MsgGroup msgGroup;
            // Groups are converted one by one and kept in message order; an empty update list
            // still produces an empty list under "updateGroups".
            foreach (ptt.Group loopGroup in responseEntity.UpdateGroupsList)
            {
                msgGroup = new MsgGroup();
                msgGroup = common.TurnToMsgGroup(loopGroup);
                tempGroupList.Add(msgGroup);
            }
            e.Parms.Add("updateGroups", tempGroupList);
            // Removed groups travel only as ids under "rm_groups", in the same event as the
            // updated groups, so one push can both change and remove groups.
            IList<uint> tempRmList = common.TurnToIListUint(responseEntity.RmGroupsList);
            e.Parms.Add("rm_groups", tempRmList);
            raiseOnServerPushEvent(e, handler);
        }
        /// <summary>
        /// 推送 被踢出用户
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushKickOut(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.Kickout.Builder proto = new ptt.push.Kickout.Builder();
            proto.MergeFrom(parserBuf);
            ptt.push.Kickout responseEntity = proto.Build();
            ServerPushEventArgs e = new ServerPushEventArgs();
            // Only the reason is passed on; what happens after a kick-out is up to the handler.
            e.Parms.Add("reason", responseEntity.Reason);
            raiseOnServerPushEvent(e, handler);
        }
        /// <summary>
        /// 推送 丢失话麦
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushLostMic(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.LostMic.Builder proto = new ptt.push.LostMic.Builder();
            proto.MergeFrom(parserBuf);
            ptt.push.LostMic responseEntity = proto.Build();
            // Unlike the member-mic pushes, this one carries a reason instead of a uid and does
            // not call NetChat.
            ServerPushEventArgs e = new ServerPushEventArgs();
            e.Parms.Add("gid", responseEntity.Gid);
            e.Parms.Add("reason", responseEntity.Reason);
            raiseOnServerPushEvent(e, handler);
        }
        /// <summary>
        /// 推送 成员获得麦
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushMemberGotMic(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.MemberGetMic.Builder proto = new ptt.push.MemberGetMic.Builder();
            proto.MergeFrom(parserBuf);
            ptt.push.MemberGetMic responseEntity = proto.Build();
            ServerPushEventArgs e = new ServerPushEventArgs();
            e.Parms.Add("gid", responseEntity.Gid);
            e.Parms.Add("uid", responseEntity.Uid);
            // The event is raised first and NetChat.GotMic is called afterwards, so handlers run
            // before the chat object receives the gid and uid; pushMemberLostMic uses the opposite
            // order.
            raiseOnServerPushEvent(e, handler);

            //得到话麦的广播 
            netchat = NetChat.GetNetChatInterface();
            netchat.GotMic(responseEntity.Gid, responseEntity.Uid);
            
        }
        /// <summary>
        /// 成员丢失话麦
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushMemberLostMic(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.MemberLostMic.Builder proto = new ptt.push.MemberLostMic.Builder();
            proto.MergeFrom(parserBuf);
            ptt.push.MemberLostMic responseEntity = proto.Build();
            // NetChat.LostMic is called before the event, so by the time handlers run the chat
            // object has already been given this gid and uid.
            netchat = NetChat.GetNetChatInterface();
            netchat.LostMic(responseEntity.Gid, responseEntity.Uid);
            ServerPushEventArgs e = new ServerPushEventArgs();
            e.Parms.Add("gid", responseEntity.Gid);
            e.Parms.Add("uid", responseEntity.Uid);
            raiseOnServerPushEvent(e, handler);
        }
        /// <summary>
        /// 组内成员发生变化 
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushMembersChange(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.MembersChanged.Builder proto = new ptt.push.MembersChanged.Builder();
            proto.MergeFrom(parserBuf);
            ptt.push.MembersChanged responseEntity = proto.Build();
            List<MsgMemberChanged> tempChangesList = new List<MsgMemberChanged>();
            MsgMemberChanged msgMemberChanged;
            // Each change goes through common.TurnToMsgMemberChanged; order is kept and the list
            // is stored under "changesList".
            foreach (ptt.push.MembersChanged.Types.MemberChanged loopChanged in responseEntity.ChangesList)
            {
                msgMemberChanged = new MsgMemberChanged();
                msgMemberChanged = common.TurnToMsgMemberChanged(loopChanged);
                tempChangesList.Add(msgMemberChanged);
            }
            ServerPushEventArgs e = new ServerPushEventArgs();
            e.Parms.Add("changesList", tempChangesList);
            raiseOnServerPushEvent(e, handler);
        }
        /// <summary>
        /// configure变化
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushConfigure(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.Reconfigured.Builder proto = new ptt.push.Reconfigured.Builder();
            proto.MergeFrom(parserBuf);
            ptt.push.Reconfigured responseEntity = proto.Build();
            ServerPushEventArgs e = new ServerPushEventArgs();
            // The whole new configuration is converted in one call and passed as a single
            // MsgConfigure under "conf".
            MsgConfigure tempConf = common.TurnToMsgConfigure(responseEntity.Conf);
            e.Parms.Add("conf", tempConf);
            raiseOnServerPushEvent(e, handler);
        }
        /// <summary>
        /// 用户发生变动推送
        /// </summary>
        /// <param name="parserBuf"></param>
        /// <param name="handler"></param>
        internal void pushUsersChanged(byte[] parserBuf, EventHandler<ServerPushEventArgs> handler)
        {
            ptt.push.UsersChanged.Builder proto = new ptt.push.UsersChanged.Builder();
            proto.MergeFrom(parserBuf);
            ptt.push.UsersChanged responseEntity = proto.Build();
            ServerPushEventArgs e = new ServerPushEventArgs();
            List<MsgUser> tempUsersList = new List<MsgUser>();
            MsgUser msgUser;
            // Every user in the push is converted with common.TurnToMsgUser; an empty push still
            // raises the event with an empty "usersList".
            foreach (ptt.User loopUser in responseEntity.UsersList)
            {
                msgUser = new MsgUser();
                msgUser = common.TurnToMsgUser(loopUser);
                tempUsersList.Add(msgUser);
            }
            e.Parms.Add("usersList", tempUsersList);
            raiseOnServerPushEvent(e, handler);
        }

        /// <summary>
        /// 依据事件参数对象和事件处理程序，引发相应的推送事件
        /// </summary>
        /// <param name="e"></param>
        /// <param name="handler"></param>
        private void raiseOnServerPushEvent(ServerPushEventArgs e, EventHandler<ServerPushEventArgs> handler)
        {
            // With no subscriber the decoded message is dropped; otherwise the handler runs
            // synchronously on the calling thread with this PushEvent as sender.
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
