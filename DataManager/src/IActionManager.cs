using System;
using DataManager.Common;
using System.Net.Sockets;
using Entity;

namespace DataManager
{
    /// <summary>
    /// Requests return void, and their outcomes arrive later through the events declared below.
    /// </summary>
    public interface IActionManager
    {
        /**
        * @Title: call
        * @Description: 呼叫指定用户
        * @param @param uids
        * @return void
        * @throws
        */
        void Call(uint[] uids);

        /**
        * @Title: dispatch
        * @Description: 派遣指定组
        * @param @param gid
        * @param @param uids
        * @return void
        * @throws
        */
        void Dispatch(uint gid, uint[] uids);

        /**
        * @Title: empowerMembership
        * @Description: 授权指定用户
        * @param @param gid
        * @param @param uids
        * @return void
        * @throws
        */
        void EmpowerMembership(uint gid, uint[] uids);

        /**
        * @Title: depriveMembership
        * @Description: 撤销指定用户
        * @param @param gid
        * @param @param uids
        * @return void
        * @throws
        */
        void DepriveMembership(uint gid, uint[] uids);

        /**
         * 
         * @param uids
         * @param audio_enabled
         * @throws ProtocolException
         * @Description: 配置指定用户语音状态
         */
        void ConfigureUser(uint[] uids, bool audio_enabled);

        /**
        * 
        * @param uids
        * @param switchLocation
        * @Description: 配置用户位置回传状态
        * @throws ProtocolException
        */
        void ConfigureUserLocation(uint[] uids, bool switchLocation);

        /**
        * 
        * @Title: configureUserReportPeriod
        * @Description: 配置用户位置上报周期
        * @param @param uids
        * @param @param reportPeriod 单位秒 1-999
        * @param @throws ProtocolException
        * @return void
        * @throws
        */
        void ConfigureUserReportPeriod(uint[] uids, uint reportPeriod);

        /**
         * 
         * @param uid
         * @Description: 指挥长下令指定用户立即停止音频发送
         */
        void TakebackMic(uint uid);

        /**
         * 
         * @param phone
         * @param currentAddress
         * @param data
         * @throws ProtocolException
         * @Description: 下载工单到指定用户
         */
        void PostWorkSheet(String phone, String currentAddress, byte[] data);



        /**
         * 
         * @param phone
         * @param currentAddress
         * @param data
         * @param uids
         * @throws ProtocolException
         * @Description: 下载工单到指定终端uid
         */
        void PostWorkSheet(String phone, String currentAddress, byte[] data, uint[] uids);

        /// <summary>
        /// Raised for call notifications; handlers receive CallEventArgs.
        /// </summary>
        event EventHandler<CallEventArgs> CallEvent;

        /// <summary>
        /// Raised for dispatch notifications with DispatchEventArgs.
        /// </summary>
        event EventHandler<DispatchEventArgs> DispatchEvent;

        /// <summary>
        /// Reports the outcome of granting membership in a group.
        /// </summary>
        event EventHandler<EmpowerMembershipEventArgs> EmpowerMembershipEvent;

        /// <summary>
        /// Reports the outcome of revoking membership from a group.
        /// </summary>
        event EventHandler<DepriveMembershipEventArgs> DepriveMembershipEvent;

        /// <summary>
        /// Raised when a commander orders a user to stop sending audio.
        /// </summary>
        event EventHandler<TakebackMicEventArgs> TakebackMicEvent;

        /// <summary>
        /// A single event serves both PostWorkSheet overloads, so the arguments alone do not show
        /// which overload made the request.
        /// </summary>
        event EventHandler<ResponseEventArgs> PostWorkSheetEvent;
        /// <summary>
        /// Releases resources held for calling; the interface shows no rule on calling other
        /// members afterwards.
        /// </summary>
        void CallDispose();
    }
}
