/*
 * Wraps the shared PTT interface for the console's outgoing actions. Each public action method
 * passes its arguments straight to the matching IDdtbll call and returns nothing. The server's
 * reply arrives later through an IDdtbll event. The constructor subscribes one private handler per
 * reply kind; each handler checks the operation result, builds a typed event-args object and
 * re-raises it through this class's own public event. Dispatch, grant and removal replies also
 * update the local group state through GroupManager before that event fires. One instance is
 * shared through GetInstance, and CallDispose swaps it for a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;
using DataManager.Properties;
using DdtBLL;
using DdtBLL.Common;

namespace DataManager
{
    /// <summary>
    /// 主动发送动作接口实现类
    /// </summary>
    public class ActionManager : IActionManager
    {

        #region 属性
        /// <summary>
        /// ptt接口
        /// </summary>
        private IDdtbll PttInterface = null;

        /// <summary>
        /// 临时呼叫事件
        /// </summary>
        private event EventHandler<CallEventArgs> callEvent = null;

        /// <summary>
        /// 会议呼叫事件
        /// </summary>
        private event EventHandler<DispatchEventArgs> dispatchEvent = null;

        /// <summary>
        /// 授权集群成员事件
        /// </summary>
        private event EventHandler<EmpowerMembershipEventArgs> empowerMembershipEvent = null;

        /// <summary>
        /// 剥夺集群成员事件
        /// </summary>
        private event EventHandler<DepriveMembershipEventArgs> depriveMembershipEvent = null;

        /// <summary>
        /// 剥夺发言事件
        /// </summary>
        private event EventHandler<TakebackMicEventArgs> takebackMicEvent = null;

        /// <summary>
        /// 上报工单响应事件
        /// </summary>
        private event EventHandler<ResponseEventArgs> postWorkSheetEvent = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ActionManager()
        {
            // All handlers below hang off this one shared interface, so they must be attached here
            // before any action is sent, or early replies would be missed.
            PttInterface = DdtbllInstance.GetInstance();
            // Each IDdtbll reply event gets exactly one private handler; adding another
            // subscription here would raise the public event twice per reply.
            PttInterface.OnTempCall += new EventHandler<ServerResponseEventArgs>(PttInterface_OnTempCall);

            PttInterface.OnDispatch += new EventHandler<ServerResponseEventArgs>(PttInterface_OnDispatch);
            PttInterface.OnEmpowerMembership += new EventHandler<ServerResponseEventArgs>(PttInterface_OnEmpowerMembership);
            PttInterface.OnDepriveMembership += new EventHandler<ServerResponseEventArgs>(PttInterface_OnDepriveMembership);
            PttInterface.OnTakebackMic += new EventHandler<ServerResponseEventArgs>(PttInterface_OnTakebackMic);
            PttInterface.OnPostWorkSheet += new EventHandler<ServerResponseEventArgs>(PttInterface_OnPostWorkSheet);
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~ActionManager()
        {
            // CallDispose has already detached this instance and cleared the field.
            if (PttInterface == null)
                return;
            // A fresh delegate still removes the earlier subscription, because delegate equality
            // compares target and method, not the delegate instance.
            PttInterface.OnTempCall -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnTempCall);

            PttInterface.OnDispatch -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnDispatch);
            PttInterface.OnEmpowerMembership -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnEmpowerMembership);
            PttInterface.OnDepriveMembership -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnDepriveMembership);
            PttInterface.OnTakebackMic -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnTakebackMic);
            PttInterface.OnPostWorkSheet -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnPostWorkSheet);
        }
        #endregion

        #region 登出
        public virtual void Dispose()
        {
            // Detaches from the shared interface, which would otherwise keep this object alive.
            PttInterface.OnTempCall -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnTempCall);
            PttInterface.OnDispatch -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnDispatch);
            PttInterface.OnEmpowerMembership -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnEmpowerMembership);
            PttInterface.OnDepriveMembership -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnDepriveMembership);
            PttInterface.OnTakebackMic -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnTakebackMic);
            PttInterface.OnPostWorkSheet -= new EventHandler<ServerResponseEventArgs>(PttInterface_OnPostWorkSheet);
            // Puts this object back on the finalization queue, so the finalizer still runs when
            // the object is collected.
            GC.ReRegisterForFinalize(this);
        }
        /// <summary>
        /// 登出
        /// </summary>
        public void CallDispose()
        {
            // This object's handlers are removed and its field cleared; the shared IDdtbll
            // instance itself is left alone.
            Dispose();
            PttInterface = null;
            _instance = null;
            // The new instance's constructor subscribes to IDdtbll again. Handlers attached to the
            // old instance's public events are not carried over, so callers must subscribe again
            // through GetInstance.
            _instance = new ActionManager();
        }
        #endregion

        #region 函数接口方法
        /// <summary>
        /// 临时呼叫
        /// </summary>
        /// <param name="uids">被呼叫人列表uid</param>
        public void Call(uint[] uids)
        {
            // The outcome is not returned here; it arrives asynchronously through CallEvent.
            PttInterface.TempCall(uids);
        }
        /// <summary>
        /// 会议呼叫
        /// </summary>
        /// <param name="gid">会议组id</param>
        /// <param name="uids">需要加入的人员列表</param>
        public void Dispatch(uint gid, uint[] uids)
        {
            // The reply is handled in PttInterface_OnDispatch, which also updates local group
            // membership.
            PttInterface.Dispatch(gid, uids);
        }
        /// <summary>
        /// 授权座席
        /// </summary>
        /// <param name="gid">会议组id</param>
        /// <param name="uids">需要授权的人员列表</param>
        public void EmpowerMembership(uint gid, uint[] uids)
        {
            // The local group member list changes only when the server confirms, in
            // PttInterface_OnEmpowerMembership.
            PttInterface.EmpowerMembership(gid, uids);
        }
        /// <summary>
        /// 剥夺座席
        /// </summary>
        /// <param name="gid">会议组id</param>
        /// <param name="uids">需要剥夺的人员列表</param>
        public void DepriveMembership(uint gid, uint[] uids)
        {
            // The removal reaches the local member list only when the server confirms it.
            PttInterface.DepriveMembership(gid, uids);
        }
        /// <summary>
        /// 配置是否语音建立通信
        /// </summary>
        /// <param name="uids">配置人列表</param>
        /// <param name="audio_enabled">是否允许通信</param>
        public void ConfigureUser(uint[] uids, bool audio_enabled)
        {
            // The middle argument is always true; only audio_enabled varies between callers.
            PttInterface.ConfigureUser(uids, true, audio_enabled);
        }
        /// <summary>
        /// 配置集群成员位置上报
        /// </summary>
        /// <param name="uids">配置人列表</param>
        /// <param name="switchLocation">是否允许上报</param>
        public void ConfigureUserLocation(uint[] uids, bool switchLocation)
        {
            // No reply event is subscribed for location settings, so callers get no confirmation
            // from this class.
            PttInterface.ConfigureUserLocation(uids, switchLocation);
        }
        /// <summary>
        /// 配置位置上报周期
        /// </summary>
        /// <param name="uids">配置人列表</param>
        /// <param name="reportPeriod">位置上报周期（0-不上报）</param>
        public void ConfigureUserReportPeriod(uint[] uids, uint reportPeriod)
        {
            // Like ConfigureUserLocation, this sends the setting and raises no event of its own.
            PttInterface.ConfigureUserReportPeriod(uids, reportPeriod);
        }
        /// <summary>
        /// 剥夺发言
        /// </summary>
        /// <param name="uid">被剥夺人uid</param>
        public void TakebackMic(uint uid)
        {
            // A single uid is sent, but the reply handler reads a uids list from the server
            // response.
            PttInterface.TakebackMic(uid);
        }
        /// <summary>
        /// 上报工单
        /// </summary>
        /// <param name="phone">报障人电话</param>
        /// <param name="currentAddress">报障人当前位置</param>
        /// <param name="data">工单内容</param>
        public void PostWorkSheet(string phone, string currentAddress, byte[] data)
        {
            // This overload passes null for the recipients.
            PttInterface.PostWorkSheet(phone, currentAddress, data, null);
        }
        /// <summary>
        /// 上报工单
        /// </summary>
        /// <param name="phone">报障人电话</param>
        /// <param name="currentAddress">报障人当前位置</param>
        /// <param name="data">工单内容</param>
        /// <param name="uids">发送给指定人uid数组，调度台uid为0</param>
        public void PostWorkSheet(string phone, string currentAddress, byte[] data, uint[] uids)
        {
            PttInterface.PostWorkSheet(phone, currentAddress, data, uids);
        }
        #endregion

        #region 监听事件
        /// <summary>
        /// 临时呼叫
        /// </summary>
        public event EventHandler<CallEventArgs> CallEvent
        {
            // The explicit accessors expose only add and remove, so outside code can subscribe but
            // cannot raise or clear the private backing event.
            add { callEvent += value; }
            remove { callEvent -= value; }
        }
        /// <summary>
        /// 临时呼叫事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PttInterface_OnTempCall(object sender, ServerResponseEventArgs e)
        {
            CallEventArgs param = new CallEventArgs();
            // The result value is compared with Equals, so any value other than RES_SUCCESSFUL,
            // including a different boxed type, counts as a failure.
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // A direct cast: a reply whose uids is not a List<uint> throws
                // InvalidCastException inside this handler, and no event is raised.
                List<uint> list = (List<uint>)e.GetParmValueByName("uids");
                param.Success = true;
                param.uids = list;
            }
            else
            {
                // On failure only Success is set; uids keeps the default of a new CallEventArgs.
                param.Success = false;
            }

            // The event is raised for both success and failure, so subscribers must check Success.
            if (callEvent != null)
            {
                callEvent(this, param);
            }

        }

        /// <summary>
        /// 会议呼叫
        /// </summary>
        public event EventHandler<DispatchEventArgs> DispatchEvent
        {
            add { dispatchEvent += value; }
            remove { dispatchEvent -= value; }
        }
        /// <summary>
        /// 会议呼叫响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PttInterface_OnDispatch(object sender, ServerResponseEventArgs e)
        {
            DispatchEventArgs param = new DispatchEventArgs();
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // Unboxing needs the boxed value to be exactly uint; a boxed int here throws
                // InvalidCastException.
                uint gid = (uint)e.GetParmValueByName("gid");
                List<uint> uids = (List<uint>)e.GetParmValueByName("dispatchedUidsList");

                param.Success = true;
                param.gid = gid;
                param.uids = uids;

                // Both group updates run before dispatchEvent fires, so subscribers see group
                // state that already includes the dispatched users.
                IGroupManager groupHandle = GroupManager.GetInstance();
                groupHandle.UpdateInGroup(uids, gid);
                groupHandle.UpdateMemberCurrentGroup(uids, gid);
            }
            else
            {
                param.Success = false;
            }

            if (dispatchEvent != null)
            {
                dispatchEvent(this, param);
            }
        }

        /// <summary>
        /// 授权集群成员
        /// </summary>
        public event EventHandler<EmpowerMembershipEventArgs> EmpowerMembershipEvent
        {
            add { empowerMembershipEvent += value; }
            remove { empowerMembershipEvent -= value; }
        }
        /// <summary>
        /// 授权集群成员事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PttInterface_OnEmpowerMembership(object sender, ServerResponseEventArgs e)
        {
            EmpowerMembershipEventArgs param = new EmpowerMembershipEventArgs();
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                uint gid = (uint)e.GetParmValueByName("gid");
                List<uint> uids = (List<uint>)e.GetParmValueByName("uids");

                param.Success= true;
                param.gid = gid;
                param.uids = uids;

                //授权更新本地列表
                List<GroupEntity> modifyList = new List<GroupEntity>();                
                // Find returns the first group with this id in the shared list, or null when the
                // group is not loaded locally.
                GroupEntity groupEntity = dataManager.GroupList.Find(x => x.GroupId == gid);
                // If the group is not found, no local update happens, but the event below still
                // reports Success true.
                if (groupEntity != null)
                {
                    // Changes go to the object returned by Clone, and that object is handed to
                    // GroupListChange rather than the one found in GroupList.
                    groupEntity = groupEntity.Clone();
                    // Ids already in the list are skipped, so duplicates never build up. Example:
                    // members [1,2] granted [2,3] become [1,2,3].
                    foreach (uint item in uids)
                    {
                        if (!groupEntity.MemberIdList.Contains(item))
                        {
                            groupEntity.MemberIdList.Add(item);
                        }
                    }
                    // GroupListChange always gets a one-element list holding only this group.
                    modifyList.Add(groupEntity);
                    IGroupManager groupHandle = GroupManager.GetInstance();
                    groupHandle.GroupListChange(false, modifyList);
                }
            }
            else
            {
                param.Success = false;
            }

            if (empowerMembershipEvent != null)
            {
                empowerMembershipEvent(this, param);
            }
        }

        /// <summary>
        /// 剥夺集群成员
        /// </summary>
        public event EventHandler<DepriveMembershipEventArgs> DepriveMembershipEvent
        {
            add { depriveMembershipEvent += value; }
            remove { depriveMembershipEvent -= value; }
        }
        /// <summary>
        /// 剥夺集群成员事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PttInterface_OnDepriveMembership(object sender, ServerResponseEventArgs e)
        {
            DepriveMembershipEventArgs param = new DepriveMembershipEventArgs();
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                uint gid = (uint)e.GetParmValueByName("gid");
                List<uint> uids = (List<uint>)e.GetParmValueByName("uids");
                param.Success= true;
                param.gid = gid;
                param.uids = uids;

                //剥夺更新本地列表
                List<GroupEntity> modifyList = new List<GroupEntity>();                
                // Same lookup as the grant handler; a group missing locally skips the update but
                // still reports success.
                GroupEntity groupEntity = dataManager.GroupList.Find(x => x.GroupId == gid);
                if (groupEntity != null)
                {
                    groupEntity = groupEntity.Clone();
                    foreach (uint item in uids)
                    {
                        // List.Remove drops only the first matching id and ignores ids that are
                        // absent. Example: members [1,2,3] with uids [2,5] become [1,3].
                        groupEntity.MemberIdList.Remove(item);
                    }
                    modifyList.Add(groupEntity);
                    IGroupManager groupHandle = GroupManager.GetInstance();
                    groupHandle.GroupListChange(false, modifyList);
                    groupHandle = null;
                }
            }
            else
            {
                param.Success= false;
            }

            if (depriveMembershipEvent != null)
            {
                depriveMembershipEvent(this, param);
            }
        }

        /// <summary>
        /// 剥夺发言
        /// </summary>
        public event EventHandler<TakebackMicEventArgs> TakebackMicEvent
        {
            add { takebackMicEvent += value; }
            remove { takebackMicEvent -= value; }
        }
        /// <summary>
        /// 剥夺发言事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PttInterface_OnTakebackMic(object sender, ServerResponseEventArgs e)
        {
            TakebackMicEventArgs param = new TakebackMicEventArgs();
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                // On success only the uids list is passed on; the reply carries no group id for a
                // takeback.
                List<uint> uids = (List<uint>)e.GetParmValueByName("uids");
                param.Success = true;
                param.uids = uids;
            }
            else
            {
                param.Success= false;
            }

            if (takebackMicEvent != null)
            {
                takebackMicEvent(this, param);
            }
        }

        /// <summary>
        /// 上报工单响应事件
        /// </summary>
        public event EventHandler<ResponseEventArgs> PostWorkSheetEvent
        {
            add { postWorkSheetEvent += value; }
            remove { postWorkSheetEvent -= value; }
        }
        /// <summary>
        /// 上报工单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PttInterface_OnPostWorkSheet(object sender, ServerResponseEventArgs e)
        {
            ResponseEventArgs param = new ResponseEventArgs();
            // A work-order reply carries only a success flag; no reply fields are passed to
            // subscribers.
            if (e.GetParmValueByName(Constants.OPERATION_RESULT_KEY).Equals(Constants.RES_SUCCESSFUL))
            {
                param.Success = true;
            }
            else
            {
                param.Success = false;
            }

            if (postWorkSheetEvent != null)
            {
                postWorkSheetEvent(this, param);
            }
        }
        #endregion

        #region 单例实现
        /// <summary>
        /// 单例实例
        /// </summary>
        private static IActionManager _instance;
        /// <summary>
        /// The first call builds the instance, which subscribes to IDdtbll; later calls return that
        /// same instance until CallDispose replaces it.
        /// </summary>
        public static IActionManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ActionManager();
            }
            // The lock is taken only around the return; creating the instance above runs outside
            // it.
            lock (_instance)
            {
                return _instance;
            }
        }
        #endregion
    }
}
