/*
 * Holds the signed-in client's shared state in static fields: user, department tree, group and
 * member lists, and the selected and in-call member ids. It also merges member positions from a
 * GPS web service into MemberList by member id. Each service call builds a fresh proxy on
 * ConfigManager.WebServiceUrl, with a SOAP header carrying UserInfo's id and a day-stamped
 * password, so UserInfo must be filled in before any query. init resets the shared state, and the
 * change methods raise static events listing only the ids that actually changed.
 */
using System;
using System.Collections.Generic;
using DataManager.NewWebService;
using Entity;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using IxtaTro.Utils.Log;
using DdtBLL.Common;
namespace DataManager
{
    public class dataManager : IDisposable
    {

        #region 变量
        public static UserEntity UserInfo = new UserEntity();
        public static DepartmentEntity DepartmentTree = new DepartmentEntity();
        public static List<GroupEntity> SysGroupList = new List<GroupEntity>();
        public static List<GroupEntity> GroupList = new List<GroupEntity>();
        public static List<MemberEntity> MemberList = new List<MemberEntity>();
        /// <summary>
        /// Both lists start as null; the change methods create them the first time they are used.
        /// </summary>
        public static List<uint> SelectedMembers;
        public static List<uint> CallMembers;

        public static bool isTempCall = false; //是否是临时语音

        //记录是否需要更新TOKENE网络时间
        public static DateTime TokenTime = new DateTime();

        /// <summary>
        /// The explicit values keep conversions between these members and integers stable.
        /// </summary>
        public enum GroupType
        {
            BUILTIN = 0,
            STATIC = 1,
            TEMP = 2
        }

        /// <summary>
        /// Lets QueryUserThreadStar run QueryUserThread asynchronously through BeginInvoke.
        /// </summary>
        private delegate void GetDataDelegate();

        ~dataManager()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// The event is static, so subscribers stay referenced for the life of the process; it is
        /// raised from an instance method with that instance as the sender.
        /// </summary>
        public static event EventHandler<SelectedMembersEventArgs> SelectedMembersEvent;
        /// <summary>
        /// 选中的成员发生变化
        /// </summary>
        /// <param name="Remove"></param>
        /// <param name="uids"></param>
        public void SelectedMembersChange(bool Remove, List<uint> uids)
        {
            // When removing, every requested id is reported, even ids that were not selected, and
            // List.Remove drops only the first occurrence. When adding, only new ids are added and
            // reported: if {5} is selected and {5,7} is added, the list becomes {5,7} and the
            // event carries {7}.
            List<uint> changed = new List<uint>();
            if (Remove)//删除
            {
                if (SelectedMembers == null)
                    SelectedMembers = new List<uint>();
                foreach (uint uid in uids)
                {
                    SelectedMembers.Remove(uid);
                }
                // The event then carries the caller's own list object, not a copy.
                changed = uids;
            }
            else//增加
            {
                if (SelectedMembers == null)
                    SelectedMembers = new List<uint>();

                foreach (uint uid in uids)
                {
                    int index = SelectedMembers.IndexOf(uid);
                    if (index < 0)
                    {
                        SelectedMembers.Add(uid);
                        changed.Add(uid);
                    }
                }
            }

            // No event fires when nothing was reported, for example an add of ids that were all
            // already present.
            if (changed.Count > 0 && SelectedMembersEvent != null)
            {
                SelectedMembersEventArgs e = new SelectedMembersEventArgs();
                e.Remove = Remove;
                e.ChangeSelectedList = changed;
                SelectedMembersEvent(this, e);
            }
        }

        public static event EventHandler<CallMembersEventArgs> CallMembersEvent;
        /// <summary>
        /// 通话的成员发生变化
        /// </summary>
        /// <param name="Remove"></param>
        /// <param name="uids"></param>
        public void CallMembersChange(bool Remove, List<uint> uids)
        {
            // Keeps CallMembers with exactly the same add, remove and reporting rules that
            // SelectedMembersChange applies to SelectedMembers.
            List<uint> changed = new List<uint>();
            if (Remove)//删除
            {
                if (CallMembers == null)
                    CallMembers = new List<uint>();
                foreach (uint uid in uids)
                {
                    CallMembers.Remove(uid);
                }
                changed = uids;
            }
            else//增加
            {
                if (CallMembers == null)
                    CallMembers = new List<uint>();

                foreach (uint uid in uids)
                {
                    int index = CallMembers.IndexOf(uid);
                    if (index < 0)
                    {
                        CallMembers.Add(uid);
                        changed.Add(uid);
                    }
                }
            }

            if (changed.Count > 0 && CallMembersEvent != null)
            {
                CallMembersEventArgs e = new CallMembersEventArgs();
                e.Remove = Remove;
                e.CallMembersList = changed;
                CallMembersEvent(this, e);
            }
        }
        #endregion

        #region 基础函数
        /// <summary>
        /// 获取最后gps数据
        /// </summary>
        /// <param name="uids"></param>
        /// <returns>成功更新的GPS的成员id</returns>
        public static List<uint> GetLastGPSData(List<int> uids)
        {
            // A null or empty uids list returns an empty list without calling the service. Server
            // items for ids not in MemberList are ignored, and only updated members' ids are
            // returned. After an exception, the ids gathered so far are returned.
            List<uint> ids = new List<uint>();
            try
            {
                if (uids != null && uids.Count > 0)
                {
                    GPSData_WebService Service = new GPSData_WebService();
                    Service.Url = ConfigManager.WebServiceUrl;

                    AppSoapHeader ash = new AppSoapHeader();
                    ash.UID = (int)UserInfo.UserId;
                    // The password is rebuilt on every call because it ends with the current local
                    // day stamp.
                    ash.PWD = "SERVICE_SECRET" + DateTime.Now.ToString("yyyyMMdd");
                    Service.AppSoapHeaderValue = ash;

                    AppLogger.Instance.Log.Info("---请求webservice---");
                    // BD09 coordinates are requested, and they are stored in the BD_Lng and BD_Lat
                    // fields.
                    GPSDataResult result = Service.GetLastGPSData(uids.ToArray(), LocationType.BD09);
                    AppLogger.Instance.Log.Info("-------------【result.Note】： " + (result != null ? result.Note : null) + "---------");
                    Service = null;

                    if (result != null)
                    {
                        GPSDataItem[] users = result.Data;

                        for (int i = 0; i < users.Length; i++)
                        {
                            // Find scans the whole list for each returned item, so the cost grows
                            // with items times members.
                            MemberEntity user = MemberList.Find(x => (int)x.MemberId == users[i].UID);
                            if (user != null)
                            {
                                user.BD_Lng = users[i].Lon;
                                user.BD_Lat = users[i].Lat;
                                user.GpsTime = users[i].Time;
                                ids.Add(user.MemberId);
                            }
                        }

                        AppLogger.Instance.Log.Info("users.Length: " + users.Length);
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
            return ids;
        }

        /// <summary>
        /// 只更新发生变化的GPS数据
        /// </summary>
        /// <returns></returns>
        public static List<uint> GetLastGPSDataChange(out bool res)
        {
            // res ends true when the call returns, unless Note is not "OK" or an exception occurs.
            // Members are updated even when Note is not "OK". A null result leaves res true with
            // an empty list.
            List<uint> ids = new List<uint>();
            try
            {
                GPSData_WebService Service = new GPSData_WebService();
                Service.Url = ConfigManager.WebServiceUrl;

                AppSoapHeader ash = new AppSoapHeader();
                ash.UID = (int)UserInfo.UserId;
                ash.PWD = "SERVICE_SECRET" + DateTime.Now.ToString("yyyyMMdd");
                Service.AppSoapHeaderValue = ash;

                GPSDataResult result = Service.GetLastGPSDataChange();
                Service = null;
                // res is set only after the service call returns; an exception before then goes to
                // the catch, which sets it to false, so the out parameter is assigned on every
                // path.
                res = true;

                if (result != null)
                {
                    GPSDataItem[] users = result.Data;

                    for (int i = 0; i < users.Length; i++)
                    {
                        MemberEntity user = MemberList.Find(x => (int)x.MemberId == users[i].UID);
                        if (user != null)
                        {
                            user.BD_Lng = users[i].Lon;
                            user.BD_Lat = users[i].Lat;
                            user.GpsTime = users[i].Time;
                            ids.Add(user.MemberId);
                        }
                    }

                    if (result.Note != "OK")
                    {
                        res = false;
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
                res = false;
            }
            return ids;
        }

        public static GPSDataItem[] GetMapUsers(List<uint> uids, DateTime queryDate, out DateTime serverDate)
        {
            // serverDate is always returned equal to queryDate. The raw item array is returned, or
            // null when uids is empty, the result is null, or the call fails first.
            List<int> ids = new List<int>();
            serverDate = queryDate;

            GPSDataResult result = null;
            GPSDataItem[] users = null;

            try
            {
                if (uids != null && uids.Count > 0)
                {
                    foreach (uint uid in uids)
                    {
                        ids.Add((int)uid);
                    }

                    GPSData_WebService Service = new GPSData_WebService();
                    Service.Url = ConfigManager.WebServiceUrl;

                    AppSoapHeader ash = new AppSoapHeader();
                    ash.UID = (int)UserInfo.UserId;
                    ash.PWD = "SERVICE_SECRET" + DateTime.Now.ToString("yyyyMMdd");
                    Service.AppSoapHeaderValue = ash;

                    result = Service.GetLastGPSData(ids.ToArray(), LocationType.BD09);
                    Service = null;

                    if (result != null)
                    {
                        users = result.Data;

                        for (int i = 0; i < users.Length; i++)
                        {
                            // Unlike GetLastGPSData, ids missing from MemberList are appended as
                            // new members so their positions are kept.
                            MemberEntity user = MemberList.Find(x => (int)x.MemberId == users[i].UID);
                            if (user == null)
                            {
                                user = new MemberEntity();
                                user.MemberId = (uint)users[i].UID;
                                // ArrId is taken before the Add, so it equals the new member's
                                // index; with three members, the newcomer gets ArrId 3 at index 3.
                                user.ArrId = MemberList.Count;
                                MemberList.Add(user);
                            }

                            user.BD_Lng = users[i].Lon;
                            user.BD_Lat = users[i].Lat;
                            user.GpsTime = users[i].Time;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }

            return users;
        }

        /// <summary>
        /// A uid of 0 returns null without calling the service. Otherwise, the returned track is
        /// sorted in place from oldest to newest by Time; Array.Sort is not stable, so items with
        /// equal times may swap order.
        /// </summary>
        public static GPSDataItem[] GetHistoryGPSData(uint uid, DateTime startTime, DateTime endTime)
        {
            int id = (int)uid;
            GPSDataResult result = null;
            GPSDataItem[] users = null;
            try
            {
                if (uid != 0)
                {
                    GPSData_WebService Service = new GPSData_WebService();
                    Service.Url = ConfigManager.WebServiceUrl;
                    AppSoapHeader ash = new AppSoapHeader();
                    ash.UID = (int)UserInfo.UserId;
                    ash.PWD = "SERVICE_SECRET" + DateTime.Now.ToString("yyyyMMdd");
                    Service.AppSoapHeaderValue = ash;

                    result = Service.GetHistoryGPSData(id, startTime, endTime, LocationType.BD09);

                    Service = null;

                    if (result != null)
                    {
                        users = result.Data;
                        Array.Sort<GPSDataItem>(users, delegate(GPSDataItem x, GPSDataItem y)
                        {
                            return x.Time.CompareTo(y.Time);
                        });
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }

            return users;
        }
        #endregion

        /// <summary>
        /// 启动更新用户状态的线程
        /// </summary>
        public static void QueryUserThreadStar()
        {
            // BeginInvoke runs the query on a pool thread, which works only with delegate async
            // support on the .NET Framework. WaitOne waits up to 10 seconds, but EndInvoke then
            // blocks until the query finishes and rethrows any exception it raised, so the call is
            // not bounded by that wait.
            GetDataDelegate query = new GetDataDelegate(QueryUserThread);
            IAsyncResult asyncResult = query.BeginInvoke(null, null);
            asyncResult.AsyncWaitHandle.WaitOne(10000, true);
            query.EndInvoke(asyncResult);
        }

        /// <summary>
        /// 查询状态线程
        /// </summary>
        private static void QueryUserThread()
        {
            // First queries the members of every group in GroupList, then the status of every
            // member in MemberList; each call is skipped when its id list is empty.
            IGroupManager iGM = GroupManager.GetInstance();
            List<uint> Gids = new List<uint>();
            foreach (GroupEntity group in GroupList)
            {
                Gids.Add(group.GroupId);
            }
            if (Gids.Count > 0)
                iGM.QueryMembers(Gids);

            //更新成员状态
            List<uint> lstUid = new List<uint>();
            // The ids are copied under the lock, so the QueryUser call runs without holding it.
            lock (MemberList)
            {
                foreach (MemberEntity member in MemberList)
                {
                    lstUid.Add(member.MemberId);
                }
            }
            if (lstUid.Count > 0)
            {
                iGM.QueryUser(lstUid);
            }
        }

        /// <summary>
        /// 检测token向服务器请求时间,是否有变化，根据TokenTime判断
        /// </summary>
        internal static void CheckTokenNetTime()
        {
            // Enforces a gap of at least RequestTime milliseconds between successive calls. With
            // RequestTime 100 and the last call 40 ms ago, it sleeps 60 ms. The default TokenTime
            // makes the first call skip the wait, and a negative gap from a clock moved back also
            // skips it.
            TimeSpan ts = DateTime.Now.Subtract(TokenTime);

            //需要大于请求服务器的等待间隔
            if (ts.TotalMilliseconds >= 0 && ts.TotalMilliseconds < ConfigManager.RequestTime)
            {
                int waittime = ConfigManager.RequestTime - (int)ts.TotalMilliseconds;
                Thread.Sleep(waittime);
            }

            TokenTime = DateTime.Now;
        }

        /// <summary>
        /// Replaces the shared objects with new empty ones. SelectedMembers, CallMembers and the
        /// event subscriptions are left as they are, and code that kept references to the old lists
        /// keeps the old objects.
        /// </summary>
        public static void init()
        {
            UserInfo = new UserEntity();
            DepartmentTree = new DepartmentEntity();
            SysGroupList = new List<GroupEntity>();
            GroupList = new List<GroupEntity>();
            MemberList = new List<MemberEntity>();
            isTempCall = false;
            TokenTime = new DateTime();
        }
    }
}
