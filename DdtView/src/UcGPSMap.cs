/*
 * Hosts a local HTML map page in a WebBrowser and keeps member markers on it in step with the rest
 * of the application. The constructor subscribes to member, selection, speech and connection
 * events and starts navigation, and the page calls back into public methods such as MapCall,
 * allselected and setcenter through ObjectForScripting. When department members arrive, pool jobs
 * wait for the page, save every member's marker, fetch last positions and start a timer whose
 * ticks poll for changes. Drawing uses either an explicit id list or a department, and work off
 * the UI thread reaches the browser through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DataManager;
using Entity;
using System.Runtime.InteropServices;
using IxtaTro.Utils.Log;
using GPSSwitchControl;
using IxtaTro.Json;

namespace DdtView
{
    [ComVisible(true)] 
    public partial class UcGPSMap : UserControl
    {
        public event EventHandler<ServerResponseEventArgs> OnCall;
        public event EventHandler<ServerResponseEventArgs> OnJoinGroupEver;
        public event EventHandler<ServerResponseEventArgs> OnJoinGroupTem;
        public event EventHandler<ServerResponseEventArgs> OnReflashSelectedList;
        public event EventHandler<ServerResponseEventArgs> OnDelSelectedList;
        public event EventHandler<ServerResponseEventArgs> OnClearSelelct;
        /// <summary>
        /// Raised with null sender and null args when the centre-point dialog closes, whether
        /// confirmed or cancelled; OnKeyUnable is raised when the toolbar button opens it, so
        /// listeners can pair the two.
        /// </summary>
        public event EventHandler<EventArgs> OnKeyEnable;
        public event EventHandler<EventArgs> OnKeyUnable;
        /// <summary>
        /// Raised with null sender and null args by the toolbar's cancel-selection button; that
        /// click does nothing else in this control.
        /// </summary>
        public event EventHandler<EventArgs> OnClearAll;
        /// <summary>
        /// Subscribed by this control itself in the constructor. The timer tick and
        /// GetAllLastGPSData only test it for null and then call UcGPSMap_GpsMemberUpdate directly,
        /// so the subscription works as an on switch, which dispose turns off when no other handler
        /// is attached.
        /// </summary>
        public event EventHandler<EventArgs> GpsSysGroupMemberUpdate;

        #region 字段

        /// <summary>
        /// Member ids drawn in list mode. GPSMapFlash and GetAllLastGPSData draw these ids, and
        /// GPSMapBySysGroup sets the list to null to switch to department mode; both paths read the
        /// backing field _uIDList directly.
        /// </summary>
        public IList<uint> uIDList
        {
            get { return _uIDList; }
            set { _uIDList = value; }
        }
        /// <summary>
        /// Setting UID also pushes the value into the centre-point dialog, which receives it again
        /// in its Load handler, so the dialog holds the current user id whichever of the two
        /// happens last.
        /// </summary>
        public uint UID
        {
            set
            {
                _UID = value;
                ucSetMapCenter1.UID = value;

            }
            get
            {
                return _UID;
            }
        }
        /// <summary>
        /// Filled from the login info when department members arrive. ClearMapData passes this and
        /// PasWord, together with the browser, to map.showSpotStar.
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }
        public string PasWord
        {
            get
            {
                return _pasWord;
            }
            set
            {
                _pasWord = value;

            } 
        }
        public string WebServiceUrl
        {
            get
            {
                return _WebServiceUrl;
            }
            set
            {
                _WebServiceUrl = value;
            }
        }
        #region 语音对讲监听
        string _WebServiceUrl = "";
        /// <summary>
        /// Periodic refresh timer. System.Timers.Timer raises Elapsed on a pool thread, so the tick
        /// reaches the browser only through the Invoke-based helpers. Its Interval is
        /// ConfigManager.MapFlashTime in milliseconds, the same value GetAllLastGPSData sleeps for.
        /// </summary>
        private System.Timers.Timer flashLoacation;
        private IList<uint> _uIDList;
        public uint gotmicUid;
        /// <summary>
        /// Ids last sent to GetLastGPSData. When its count differs from MemberList's, a full
        /// last-position reload is due; it starts empty, so with 25 members the first comparison is
        /// 0 against 25 and triggers the reload.
        /// </summary>
        private List<int> allMemberIds = new List<int>();
        /// <summary>
        /// True at start and after each connection; GetAllLastGPSData clears it when a full reload
        /// finishes, and the tick sets it again when the member count changes or the change query
        /// asks for it.
        /// </summary>
        private bool shouldGetAllGPS = true;
        #endregion
        public DataManager.IActionManager _ActionManager;
        public DataManager.IGroupManager _GroupManager;
        /// <summary>
        /// Performs every page-side operation; each of its calls here is given the browser
        /// explicitly.
        /// </summary>
        private MapManager map = new MapManager(); 
        /// <summary>
        /// True in list mode, where refresh reruns GPSMapFlash; false in department mode, set by
        /// GPSMapBySysGroup.
        /// </summary>
        private bool isGPSMapFlash = true;
        /// <summary>
        /// One-shot request, set from outside, to show the loading panel around the next department
        /// load; the department job resets it to false afterwards.
        /// </summary>
        public bool loadPanelVisible = false;
        private uint _UID = 0;
        private string _userName = "";
        private string _pasWord = "";
        /// <summary>
        /// True keeps the view where it is; the department job recentres only when this is false.
        /// </summary>
        private bool notToMapCenter = false;                    //中心点
        private NetManager _netManager;
        private bool onlyOnline;
        /// <summary>
        /// Hand-off of changed member ids: the tick and GetAllLastGPSData store a list here, and
        /// GPSMapBySysGroupMethod draws it and then sets it to null.
        /// </summary>
        public List<uint> memberUpdateGpsList;
        /// <summary>
        /// System group id for department mode; GPSMapBySysGroup queues drawing only when this is
        /// non-zero.
        /// </summary>
        public uint DepartmentGroup;
        /// <summary>
        /// A speaker is highlighted only when the talk group equals this id.
        /// </summary>
        public uint QueryGroupID;
        /// <summary>
        /// Member currently shown as talking, 0 for none; kept so a later refresh or group change
        /// can repaint or clear the highlight.
        /// </summary>
        private uint SpeakingMemberID;
        private uint SpeakingGroupID;
        private System.Threading.Thread GpsThread;
        private System.Threading.WaitCallback callback;
        private bool GPSMapGetMembersThreadFlag;
        private double bd_lat;
        private double bd_lng;
        private bool ContainChild;
        /// <summary>
        /// Members already sent to map.GPSMapSaveAllMarker, in MemberList order; the tick sends
        /// only the MemberList entries past this list's count.
        /// </summary>
        private List<MemberEntity> allSaveMemberGps;
        private System.Threading.Thread GetMembersThread;
        /// <summary>
        /// The settings form opened from the toolbar; kept so a second click closes the earlier one
        /// before opening another.
        /// </summary>
        private FormGPSswitch form_GPSset;
        private bool IsFirstIn = true;
        private DateTime queryDate = new DateTime(2012, 1, 1);
        #endregion
        #region 构造函数
        public UcGPSMap()
        {
            // Controls must exist before the handlers below can touch them. An exception from any
            // subscription is logged, and the subscriptions after it, and the navigation, are
            // skipped.
            InitializeComponent();
            try
            {
                // Static event from the member info form; the handler recentres the page on the
                // given position.
                FormMemberInfo.OnToBigMap += new EventHandler<MapCenterEventArgs>(FormMemberInfo_OnToBigMap);

                //地图画点
                DataManager.dataManager.SelectedMembersEvent += new EventHandler<SelectedMembersEventArgs>(DataManager_SelectedMembersEvent);
                //组成员状态事件
                _GroupManager = DataManager.GroupManager.GetInstance();
                // Online and offline changes switch the state of the matching markers.
                _GroupManager.MemberChangeEvent += new EventHandler<MemberChangeEventArgs>(_GroupManager_MemberChangeEvent);
                // Starting point of the whole map load: copies login info and queues the startup
                // jobs.
                _GroupManager.GetDepartmentMembersEvent += new EventHandler<EventArgs>(_GroupManager_GetDepartmentMembersEvent);

                //连接服务器
                _netManager = NetManager.getNetManager();
                // A new connection marks every member's last position for reloading on the next
                // tick.
                _netManager.OnConnected += new EventHandler<EventArgs>(NetManager_OnConnected);

                // Self-subscription; after dispose removes it, the direct update calls from the
                // tick and GetAllLastGPSData are skipped.
                GpsSysGroupMemberUpdate += new EventHandler<EventArgs>(UcGPSMap_GpsMemberUpdate);

                DataManager.UserManager.MemberSpeakEvent += new EventHandler<MemberSpeakEventArgs>(UserManager_MemberSpeakEvent);
                DataManager.UserManager.CurrentGroupEvent += new EventHandler<CurrentGroupEventArgs>(UserManager_CurrentGroupEvent);

                // The page is loaded from the application folder. Navigation is started here on the
                // UI thread, the browser's own; it loads the page without the constructor waiting.
                _GPSMapUrl = (System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GPShtmldemo\\demo_2_1_0_4.html"));
                if (!string.IsNullOrEmpty(_GPSMapUrl))
                {
                    // Navigates and exposes this control to the page's script.
                    InitMap();
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        void UserManager_CurrentGroupEvent(object sender, CurrentGroupEventArgs e)
        {
            //发言结束
            if (SpeakingMemberID != 0)
            {
                uint[] arrIDs = new uint[] { SpeakingMemberID };
                AsyncEventHandler MapMethod = new AsyncEventHandler(MapCallpointsFalse_userID);
                AsyncCallback MapCallBack = new AsyncCallback(MapAsyncCallback);
                // BeginInvoke runs MapCallpointsFalse_userID on a pool thread, which translates
                // the id to a marker id and invokes back to the UI thread for the browser call.
                // MapAsyncCallback does nothing, so no caller waits for the result.
                MapMethod.BeginInvoke(arrIDs, webBrowser1, MapCallBack, null);
                SpeakingMemberID = 0;
            }
        }

        private delegate void MemberSpeakEvent_handler(object sender, MemberSpeakEventArgs e);
        void UserManager_MemberSpeakEvent(object sender, MemberSpeakEventArgs e)
        {
            // Marshalled onto the UI thread first, so SpeakingMemberID and SpeakingGroupID are
            // written only there. Example: with QueryGroupID 7, speech starting in group 9 records
            // 9 but highlights nothing, while speech ending in any group clears the highlight for
            // that speaker.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MemberSpeakEvent_handler(UserManager_MemberSpeakEvent), new object[] { sender, e });
                    return;
                }
                //发言
                SpeakingGroupID = e.GroupId;
                uint[] arrIDs = new uint[] { e.SpeakerMemberId };
                if (e.Speaking)
                {
                    if (e.GroupId == QueryGroupID)
                    {
                        SpeakingMemberID = e.SpeakerMemberId;
                        AsyncEventHandler mapMethod = new AsyncEventHandler(MapCallpointsTrue_userID);
                        AsyncCallback callBack = new AsyncCallback(MapAsyncCallback);
                        mapMethod.BeginInvoke(arrIDs, webBrowser1, callBack, null);
                    }
                }
                else
                {
                    // End of speech always clears the remembered speaker, whichever group it was
                    // in.
                    SpeakingMemberID = 0;
                    //发言结束
                    AsyncEventHandler mapMethod = new AsyncEventHandler(MapCallpointsFalse_userID);
                    AsyncCallback callBack = new AsyncCallback(MapAsyncCallback);
                    mapMethod.BeginInvoke(arrIDs, webBrowser1, callBack, null);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        #region init函数调界面初始化事件使用-->调MAP的初始化方法
        /// <summary>
        /// 调界面初始化事件使用-->调MAP的初始化方法
        /// </summary>
        public void init()
        {
            // Resets the page, the member filter and the timer, in that order. ClearMap touches
            // the page only when it has already loaded.
            try
            {
                ClearMap();
                // If the index was not already 0, this raises SelectedIndexChanged, which reruns
                // the active mode's refresh with recentring allowed.
                this.toolCmBoxMember.SelectedIndex = 0;
                // DropDownList makes the box a fixed choice between its two entries, with no typed
                // text.
                this.toolCmBoxMember.DropDownStyle = ComboBoxStyle.DropDownList;
                // The timer is created once, here or in GPSMapGetMembersThread, whichever runs
                // first, and is left disabled until GPSMapGetMembersThread starts it.
                if (flashLoacation == null)
                {
                    flashLoacation = new System.Timers.Timer();
                    flashLoacation.Interval = ConfigManager.MapFlashTime;
                    flashLoacation.Elapsed += new System.Timers.ElapsedEventHandler(flashLoacation_Elapsed);
                }
                flashLoacation.Enabled = false;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region 当第一次加入数据则加载所有在线信息  _GroupManager_GetDepartmentMembersEvent
        internal delegate void EventArgs_handler(object sender, EventArgs e);
        /// <summary>
        /// 当第一次加入数据则加载所有在线信息
        /// </summary>
        void _GroupManager_GetDepartmentMembersEvent(object sender, EventArgs e)
        {
            // Marshalled to the UI thread so the login fields and the UID setter, which touches
            // the dialog, run there. When the control is already disposed, the handler runs on the
            // calling thread instead.
            try
            {
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new EventArgs_handler(_GroupManager_GetDepartmentMembersEvent), new object[] { sender, e });
                    return;
                }
                GPSMapGetMembersThreadFlag = true;
                // Login info is copied before the jobs start: UID forwards to the centre dialog,
                // and UserName and PasWord feed ClearMapData.
                UserName = DataManager.dataManager.UserInfo.LoginName;
                PasWord = DataManager.dataManager.UserInfo.LoginPassword;
                UID = DataManager.dataManager.UserInfo.UserId;

                AppLogger.Instance.Log.Info("=============mapMethorStar=异步处理地图初始化===============");
                // Two independent pool jobs: mapMethorStar queues GPSMapGetMembersThread, and
                // MapCenterStart waits for the page and then centres it. Both wait on the
                // page-loaded flag, so their order relative to each other is not fixed.
                loadDelegate Method = new loadDelegate(mapMethorStar);
                Method.BeginInvoke(null, null);
                initmapDelegate method = new initmapDelegate(MapCenterStart);
                method.BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 第一次获取通信录并加载所有的在线信息---->给所有在线列表地图加载所有marker-->地图加载

        #region 所有用户中选择用户进行地图解除选中状态-->getMemberInfo_userID
        /// <summary>
        /// 所有用户中选择用户进行地图解除选中状态-->getMemberInfo_userID
        /// </summary>
        /// <param name="arr_user"></param>
        /// <param name="webBrowser"></param>
        public void MapSelectpointsFalse_userID(uint[] arr_user, System.Windows.Forms.WebBrowser webBrowser)
        {
            // Translates member ids to marker ids (ArrId) before any browser call. Example:
            // members 12 and 40 with ArrId 3 and 17 become [3, 17]. The lookup runs on the calling
            // thread, usually a pool thread, and only the browser call is marshalled. An id
            // missing from MemberList makes Find return null, so the ArrId read throws and the
            // empty catch drops the whole batch.
            try
            {
                uint[] selectIDs = new uint[arr_user.Length];
                for (int i = 0; i < arr_user.Length; i++)
                {
                    MemberEntity memberInfo = DataManager.dataManager.MemberList.Find(x => x.MemberId == arr_user[i]);
                    selectIDs[i] = (uint)memberInfo.ArrId;
                }
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    // Invokes the id-based overload with the translated ids; on the UI thread that
                    // overload finds InvokeRequired false and calls the map directly.
                    this.Invoke(new AsyncEventHandler(MapSelectpointsFalse), new object[] { selectIDs, webBrowser });
                    return;
                }
                map.MapSelectpointsFalse(selectIDs, webBrowser);
            }
            catch (Exception ex)
            { }
            
        }
        public void MapCallpointsFalse_userID(uint[] arr_user, System.Windows.Forms.WebBrowser webBrowser)
        {
            // Same translation and marshalling as MapSelectpointsFalse_userID, but it removes the
            // talking highlight instead of the selection mark.
            try
            {
                uint[] selectIDs = new uint[arr_user.Length];
                for (int i = 0; i < arr_user.Length; i++)
                {
                    MemberEntity memberInfo = DataManager.dataManager.MemberList.Find(x => x.MemberId == arr_user[i]);
                    selectIDs[i] = (uint)memberInfo.ArrId;
                }
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new AsyncEventHandler(MapCallpointsFalse), new object[] { selectIDs, webBrowser });
                    return;
                }
                map.MapCallpointsFalse(selectIDs, webBrowser);
            }
            catch (Exception ex)
            { }
  
        }
        #endregion
        #region 地图所有成员解除选中中所有选中状态-->getMemberInfo
        /// <summary>
        /// 地图所有成员解除选中中所有选中状态-->getMemberInfo
        /// </summary>
        /// <param name="arrIDs"></param>
        /// <param name="webBrowser"></param>
        public void MapSelectpointsFalse(uint[] arrIDs, System.Windows.Forms.WebBrowser webBrowser)
        {
            // Takes marker ids that are already translated. Callable from any thread, because it
            // re-enters itself on the UI thread through Invoke before touching the browser.
            try
            {
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new AsyncEventHandler(MapSelectpointsFalse), new object[] { arrIDs, webBrowser });
                    return;
                }
                map.MapSelectpointsFalse(arrIDs, webBrowser);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        public void MapCallpointsFalse(uint[] arrIDs, System.Windows.Forms.WebBrowser webBrowser)
        {
            // Marker-id counterpart of MapCallpointsFalse_userID, with the same re-entry onto the
            // UI thread.
            try
            {
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new AsyncEventHandler(MapCallpointsFalse), new object[] { arrIDs, webBrowser });
                    return;
                }
                map.MapCallpointsFalse(arrIDs, webBrowser);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        #endregion

        #region 所有用户中选择用户进行地图选中状态-->根据获取用户ID数组进行遍历查找用户信息-->MapSelectpointsTrue
        /// <summary>
        ///  所有用户中选择用户进行地图选中状态-->根据获取用户ID数组进行遍历查找用户信息-->MapSelectpointsTrue
        /// </summary>
        /// <param name="arr_user"></param>
        /// <param name="webBrowser"></param>
        public void MapSelectpointsTrue_userID(uint[] arr_user, System.Windows.Forms.WebBrowser webBrowser)
        {
            // Member-id entry for marking a selection; translates to ArrId like the other _userID
            // methods, but here a failed lookup is logged rather than swallowed.
            try
            {
                uint[] selectIDs = new uint[arr_user.Length];
                for (int i = 0; i < arr_user.Length; i++)
                {
                    MemberEntity memberInfo = DataManager.dataManager.MemberList.Find(x => x.MemberId == arr_user[i]);
                    selectIDs[i] = (uint)memberInfo.ArrId;
                }
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new AsyncEventHandler(MapSelectpointsTrue), new object[] { selectIDs, webBrowser });
                    return;
                }
                map.MapSelectpointsTrue(selectIDs, webBrowser);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        public void MapCallpointsTrue_userID(uint[] arr_user, System.Windows.Forms.WebBrowser webBrowser)
        {
            // Member-id entry for the talking highlight, used for speech start and for GPSMapFlash
            // repainting the current speaker.
            try
            {
                uint[] selectIDs = new uint[arr_user.Length];
                for (int i = 0; i < arr_user.Length; i++)
                {
                    MemberEntity memberInfo = DataManager.dataManager.MemberList.Find(x => x.MemberId == arr_user[i]);
                    selectIDs[i] = (uint)memberInfo.ArrId;
                }
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new AsyncEventHandler(MapCallpointsTrue), new object[] { selectIDs, webBrowser });
                    return;
                }
                map.MapCallpointsTrue(selectIDs, webBrowser);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        #endregion

        #region 用户选中事件或者restful选中事件-->所有选中列表和动态列表-->读选择列表事件
        /// <summary>
        /// 用户选中事件或者restful选中事件-->所有选中列表和动态列表-->读选择列表事件
        /// </summary>
        /// <param name="arrIDs"></param>
        /// <param name="webBrowser"></param>
        public void MapSelectpointsTrue(uint[] arrIDs, System.Windows.Forms.WebBrowser webBrowser)
        {
            // Marker-id counterpart of MapSelectpointsTrue_userID; re-enters itself on the UI
            // thread before calling the map.
            try
            {
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new AsyncEventHandler(MapSelectpointsTrue), new object[] { arrIDs, webBrowser });
                    return;
                }
                map.MapSelectpointsTrue(arrIDs, webBrowser);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        public void MapCallpointsTrue(uint[] arrIDs, System.Windows.Forms.WebBrowser webBrowser)
        {
            // Marker-id counterpart of MapCallpointsTrue_userID, with the same marshalling.
            try
            {
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new AsyncEventHandler(MapCallpointsTrue), new object[] { arrIDs, webBrowser });
                    return;
                }
                map.MapCallpointsTrue(arrIDs, webBrowser);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        #endregion

        #region 读map中选中的点方式替换有安全隐患的方式-->clearAll
        /// <summary>
        /// 读map中选中的点方式替换有安全隐患的方式-->clearAll
        /// </summary>
        public void ClearMapSelected()
        {
            // Calls map.clearAll directly, with no thread check, so callers must already be on the
            // UI thread; the callers shown are UI event handlers and ClearMap.
            try
            {
                map.clearAll(webBrowser1);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }

        }
        #endregion

        #region 视野调整-->GetViewport

        /// <summary>
        /// 视野调整-->GetViewport
        /// </summary>
        /// <param name="uids"></param>
        public void GetViewport(IList<uint> uids)
        {
            // Passes member ids straight to map.GetViewport; unlike the marker methods, no ArrId
            // translation and no marshalling happen here.
            try
            {
                map.GetViewport(uids, webBrowser1);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        #endregion

        #endregion
        string _GPSMapUrl;
        #region  下载地图
        /// <summary>
        /// 下载地图
        /// </summary>
        public void InitMap()
        {
            try
            {
                // Navigate returns at once; the page loads asynchronously, and DocumentCompleted
                // later sets the flag that every page call waits on.
                webBrowser1.Navigate(new Uri(_GPSMapUrl));
                // ObjectForScripting exposes the public methods of this ComVisible control to the
                // page's script, which is how the page calls MapCall, allselected, setcenter and
                // the rest.
                webBrowser1.ObjectForScripting = this;
                // Hides script error dialogs; the flag is set again on DocumentCompleted.
                webBrowser1.ScriptErrorsSuppressed = true;
               
            }
            catch (Exception ex)           
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 清除地图数据
        /// <summary>
        /// 清除地图数据
        /// </summary>
        public void ClearMap()
        {
            try
            {
                // Page calls happen only after the document has loaded; the members flag below is
                // cleared in every case.
                if (isWebBrowserDocumentCompleted)
                {
                    map.clearOverlays(webBrowser1);
                    ClearMapSelected();
                    ClearMapData();
                }
                GPSMapGetMembersThreadFlag = false;

            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        void waitWebBrowserDocumentCompleted()
        {
            // Blocks the calling thread, polling the loaded flag every 100 ms. Because i counts
            // sleeps and the loop breaks at i = 101, it gives up after about ten seconds and
            // returns even if the page never loaded, so callers go on regardless. The callers
            // shown run it only on pool or timer threads, where blocking does not hold up
            // DocumentCompleted.
            try
            {
                int i = 0;
                while (!isWebBrowserDocumentCompleted)
                {
                    System.Threading.Thread.Sleep(100);
                    i++;
                    if (i > 100)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }       
        }
        #region 读取GPS定位状态刷新-->GPSMapFlash
        /// <summary>
        /// 读取GPS定位状态刷新-->GPSMapFlash
        /// </summary>
        /// <param name="notSetCenter">true:设置中心点,false:不设置中心点</param>
        public void GPSMapFlash(bool notSetCenter)
        {
            // List-mode refresh on the calling thread. It first repaints or clears the talking
            // highlight, then records the mode and centring flag; if a list is set it reads the
            // filter, resets the page through ClearMapData and queues GPSMapFlashThread. An empty
            // list still runs ClearMapData but queues no drawing.
            try
            {
                if (SpeakingMemberID != 0)
                {
                    uint[] arrIDs = new uint[] { SpeakingMemberID };
                    // A speaker outside the queried group has the highlight cleared;
                    // SpeakingMemberID is kept either way.
                    if (SpeakingGroupID == QueryGroupID)
                    {
                        AsyncEventHandler MapMethod = new AsyncEventHandler(MapCallpointsTrue_userID);
                        AsyncCallback MapCallBack = new AsyncCallback(MapAsyncCallback);
                        MapMethod.BeginInvoke(arrIDs, webBrowser1, MapCallBack, null);
                    }
                    else
                    {
                        AsyncEventHandler MapMethod = new AsyncEventHandler(MapCallpointsFalse_userID);
                        AsyncCallback MapCallBack = new AsyncCallback(MapAsyncCallback);
                        MapMethod.BeginInvoke(arrIDs, webBrowser1, MapCallBack, null);
                    }
                }
                isGPSMapFlash = true;
                // Read by the department job; the list path below does not use it.
                notToMapCenter = notSetCenter;
                if (uIDList != null)
                {
                    // Index 0 is the filter box's first entry, all members; any other index limits
                    // drawing to online members.
                    if (this.toolCmBoxMember.SelectedIndex == 0)
                    {
                        onlyOnline = false;
                    }
                    else
                    {
                        onlyOnline = true;
                    }
                    ClearMapData();
                    if (_uIDList.Count > 0)
                    {
                        loadDelegate Method = new loadDelegate(GPSMapFlashThread);
                        Method.BeginInvoke(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        public void GpsThreadStop()
        {
            // Aborts and clears each thread field that is set. Thread.Abort raises
            // ThreadAbortException inside the target thread, and any exception thrown here is
            // logged.
            try
            {
                //GPSMapFlash 线程
                if (GpsThread != null)
                {
                    GpsThread.Abort();
                    GpsThread = null;
                }
                //检查地图加载状态
                if (GetMembersThread != null)
                {
                    GetMembersThread.Abort();
                    GetMembersThread = null;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        #endregion
        #region 清除地图数据-->ClearMapData
        /// <summary>
        /// 清除地图数据-->ClearMapData
        /// </summary>
        public void ClearMapData()
        {
            // Runs map.showSpotStar with the stored login name, password and browser, marshalled
            // to the UI thread when needed, so callers on pool threads block until the UI thread
            // has run it. When the control is disposed, the call runs on the current thread.
            try
            {
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new showSpotStar_handler(map.showSpotStar), new object[] { _userName, _pasWord, webBrowser1 });
                }
                else
                {
                    map.showSpotStar(_userName, _pasWord, webBrowser1);
                }
            }
            catch (System.Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);

            }
        }
        #endregion

        #region 异步方式显示地图-->showmark
        /// <summary>
        /// Builds the script payload for a member list. ShowMarkerToString runs on a pool thread
        /// through BeginInvoke, so building the JavaScriptArray stays off the UI thread.
        /// </summary>
        private delegate IxtaTro.Json.JavaScriptArray showmarkerDelegate(List<MemberEntity> list);
        private void showmarkComplete(IAsyncResult ar)
        {
            // Completion callback, first entered on the pool thread. It re-enters itself on the UI
            // thread, where EndInvoke and MapShowMarker run; Invoke blocks the pool thread until
            // that finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new AsyncCallback(showmarkComplete), new object[] { ar });
                return;
            }
            try
            {
                // The state object is the delegate itself, passed at BeginInvoke. EndInvoke must be
                // called on that same instance. Any exception thrown by ShowMarkerToString surfaces
                // here and is logged.
                showmarkerDelegate method = (showmarkerDelegate)ar.AsyncState;

                JavaScriptArray result = method.EndInvoke(ar);
                map.MapShowMarker(result, webBrowser1);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }
        #endregion

        #region 异步方式一个点更改
        private void showSpotOneMoveComplete(IAsyncResult ar)
        {
            // Same path as showmarkComplete, but the result goes to map.MapUpdateMarker;
            // GPSMapDataUpdate uses it for changed members.
            if (this.InvokeRequired)
            {
                this.Invoke(new AsyncCallback(showSpotOneMoveComplete), new object[] { ar });
                return;
            }
            try
            {
                showmarkerDelegate method = (showmarkerDelegate)ar.AsyncState;

                JavaScriptArray result = method.EndInvoke(ar);
                map.MapUpdateMarker(result, webBrowser1);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
            

        }
        /// <summary>
        /// 保存所有的成员GPS的实际位置
        /// </summary>
        /// <param name="ar"></param>
        private void MapSaveMarkerComplete(IAsyncResult ar)
        {
            // Same callback pattern as showmarkComplete; the result goes to map.MapSaveMarker.
            if (this.InvokeRequired)
            {
                this.Invoke(new AsyncCallback(MapSaveMarkerComplete), new object[] { ar });
                return;
            }
            try
            {
                showmarkerDelegate method = (showmarkerDelegate)ar.AsyncState;

                JavaScriptArray result = method.EndInvoke(ar);
                map.MapSaveMarker(result, webBrowser1);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
            
        }
        /// <summary>
        /// 保存添加的成员GPS的实际位置
        /// </summary>
        /// <param name="ar"></param>
        private void MapSaveAddMarkerComplete(IAsyncResult ar)
        {
            // Same callback pattern; the result goes to map.MapSaveAddMarker.
            if (this.InvokeRequired)
            {
                this.Invoke(new AsyncCallback(MapSaveAddMarkerComplete), new object[] { ar });
                return;
            }
            try
            {
                showmarkerDelegate method = (showmarkerDelegate)ar.AsyncState;

                JavaScriptArray result = method.EndInvoke(ar);
                map.MapSaveAddMarker(result, webBrowser1);
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }

        #endregion
        #region 读取GPS定位状态刷新线程-->GPSMapFlashThread
        /// <summary>
        /// 读取GPS定位状态刷新线程-->GPSMapFlashThread
        /// </summary>
        public void GPSMapFlashThread()
        {
            try
            {
                // Pool job for list mode: waits for the page (about ten seconds at most), resets
                // the page through ClearMapData, resets the saved centre and query date, and then
                // draws _uIDList.
                waitWebBrowserDocumentCompleted();

                ClearMapData();
                bd_lat = 0;
                bd_lng = 0;
                queryDate = new DateTime(2012, 1, 1);
                try
                {
                    // _uIDList is read again after the wait. If GPSMapBySysGroup has set it to
                    // null meanwhile, the Count read throws and the inner catch logs it.
                    if (_uIDList.Count > 0)
                    {
                        GPSMapDataLoad(_uIDList);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 读取地图部门定位刷新线程-->GPSMapBySysGroupThread
        /// <summary>
        /// 读取地图部门定位刷新线程-->GPSMapBySysGroupThread
        /// </summary>
        /// <param name="state"></param>
        public void GPSMapBySysGroupThread(object state)
        {
            // Department-mode job. It collects the ids of members whose SysGroupId equals
            // DepartmentGroup, draws them and then recentres unless notToMapCenter is set.
            // Example: DepartmentGroup 5 with members 101 and 102 in that group gives [101, 102].
            // With no matching members it returns before any drawing or recentring.
            try
            {
                int i = 0;
                bd_lat = 0;
                bd_lng = 0;
                queryDate = new DateTime(2012, 1, 1);
                List<MemberEntity> memberGpsList = DataManager.dataManager.MemberList.FindAll(x => x.SysGroupId == DepartmentGroup);
                List<uint> memberIds = new List<uint>();
                if (memberGpsList.Count <= 0)
                {
                    return;
                }
                foreach (MemberEntity mb in memberGpsList)
                {
                    memberIds.Add(mb.MemberId);
                }
                try
                {
                    if (DepartmentGroup > 0)
                    {
                        // loadPanelVisible is a one-shot request: panel2 is shown and hidden
                        // around this load, and the flag is then reset so later loads skip the
                        // panel.
                        if (loadPanelVisible)
                        {
                            SetLoadPanel(true);
                        }
                        GPSMapDataLoad(memberIds);
                        if (loadPanelVisible)
                        {
                            SetLoadPanel(false);
                        }
                        loadPanelVisible = false;
                    }
                    else
                    {
                        // Reached when DepartmentGroup is 0, where the page is reset instead of
                        // drawn.
                        ClearMapData();
                    }
                    // i is still 0 here, so recentring depends only on notToMapCenter. It runs on
                    // the UI thread through tomapcenter_handler, using bd_lng and bd_lat.
                    if (i == 0 && !notToMapCenter)
                    {
                        if (!this.IsDisposed && this.InvokeRequired)
                        {
                            this.Invoke(new tomapcenter_handler(map.tomapcenter), new object[] { bd_lng, bd_lat, webBrowser1 });
                        }
                        else
                        {
                            map.tomapcenter(bd_lng, bd_lat, webBrowser1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                }
                i++;
            }
            catch (System.Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 设置webBrowser Panel  webBrowser_SetLoadPanel
        /// <summary>
        /// 设置webBrowser Panel
        /// </summary>
        public void SetLoadPanel(bool visible)
        {
            try
            {
                // panel2 holds the loading label; it is marshalled because the department job
                // calls this from the thread pool.
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new SetLoadPanel_Handler(SetLoadPanel), new object[] { visible });
                    return;
                }
                this.panel2.Visible = visible;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }

        }
        #endregion

        #region 改变地图图标的显示状态-->仅有Marker状态改变的情况下调用-->GPSMapDataUpdate
        /// <summary>
        /// 改变地图图标的显示状态-->仅有Marker状态改变的情况下调用-->GPSMapDataUpdate
        /// </summary>
        /// <param name="memberGpsList"></param>
        private void GPSMapDataUpdate(IList<uint> memberGpsList)
        {
            // Builds the member list for the changed ids under the online filter, then queues
            // ShowMarkerToString with showSpotOneMoveComplete, so the result goes to
            // MapUpdateMarker rather than MapShowMarker. The delegate is passed as its own state
            // so that the callback can call EndInvoke on it.
            try
            {
                List<MemberEntity> sendList = new List<MemberEntity>();
                for (int j = 0; j < memberGpsList.Count; j++)
                {
                    // An id missing from MemberList gives null: with onlyOnline the Online read
                    // throws and the whole update is logged and dropped; otherwise null is added
                    // to the list.
                    MemberEntity mm = DataManager.dataManager.MemberList.Find(mm1 => mm1.MemberId == memberGpsList[j]);
                    if (this.onlyOnline)
                    {
                        if (mm.Online)
                        {
                            sendList.Add(mm);
                        }
                    }
                    else
                    {
                        sendList.Add(mm);
                    }
                }
                {
                    showmarkerDelegate method = new showmarkerDelegate(map.ShowMarkerToString);
                    AsyncCallback showMarkCallBack = new AsyncCallback(showSpotOneMoveComplete);
                    method.BeginInvoke(sendList, showMarkCallBack, method);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 改变地图图标的显示状态-->仅有Marker状态改变的情况下调用-->GPSMapDataLoad
        /// <summary>
        /// 改变地图图标的显示状态-->仅有Marker状态改变的情况下调用-->GPSMapDataLoad
        /// </summary>
        /// <param name="memberIds"></param>
        private void GPSMapDataLoad(IList<uint> memberIds)
        {
            // Full-draw counterpart of GPSMapDataUpdate: same filtering and the same null case,
            // but the result goes through showmarkComplete to MapShowMarker.
            try
            {
                List<MemberEntity> sendList = new List<MemberEntity>();
                for (int j = 0; j < memberIds.Count; j++)
                {
                    MemberEntity mm = DataManager.dataManager.MemberList.Find(mm1 => mm1.MemberId == memberIds[j]);
                    if (this.onlyOnline)
                    {
                        if (mm.Online)
                        {
                            sendList.Add(mm);
                        }
                    }
                    else
                    {
                        sendList.Add(mm);
                    }
                }
                {

                    showmarkerDelegate method = new showmarkerDelegate(map.ShowMarkerToString);
                    AsyncCallback showMarkCallBack = new AsyncCallback(showmarkComplete);
                    method.BeginInvoke(sendList, showMarkCallBack, method);
                    // Forces a full collection right after the build is queued, on the calling
                    // thread.
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 地图与界面接口方法-->MapCall-->ConfigureUser-->MemberInfo-->allselected-->delselected -->selectedcomplete -->delselectedcomplete
        /// <summary>
        /// 地图与界面接口调用方法-->MapCall
        /// </summary>
        /// <param name="data"></param>
        public void MapCall(string data)
        {
            try
            {
                // Script callback with one member id as text. While
                // DataManager.dataManager.isTempCall is true, the call is refused with a message
                // box and nothing is sent.
                if (DataManager.dataManager.isTempCall)
                {
                    MessageBox.Show("请离开当前呼叫后进行临时呼叫!");
                    return;
                }
                // Convert.ToUInt32 throws on non-numeric or negative text; the exception is logged
                // and no call is made. Example: "123" becomes Call([123]).
                uint[] memberIds = new uint[] { Convert.ToUInt32(data) };
                // A local variable, separate from the field of the same name.
                IActionManager _ActionManager = DataManager.ActionManager.GetInstance();
                _ActionManager.Call(memberIds);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 地图与界面接口调用方法开启或取消某个成员的语音-->ConfigureUser
        /// </summary>
        /// <param name="data"></param>
        public void ConfigureUser(string data, bool audio_enabled)
        {
            try
            {
                // Script callback: asks for confirmation, with the wording chosen by
                // audio_enabled, then sends ConfigureUser for the one member. Cancel sends
                // nothing, and bad id text throws before the dialog appears.
                uint[] memberIds = new uint[] { Convert.ToUInt32(data) };
                DialogResult result;
                if (audio_enabled)
                {
                    result = MessageBox.Show("确定开启选择成员的语音吗？", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
                else
                {
                    result = MessageBox.Show("确定关闭选择成员的语音吗？", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
                if (result == DialogResult.OK)
                {
                    // The field is set only for this call and cleared right after it.
                    _ActionManager = DataManager.ActionManager.GetInstance();
                    _ActionManager.ConfigureUser(memberIds, audio_enabled);
                    _ActionManager = null;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 地图与界面接口调用方法-->MemberInfo
        /// </summary>
        /// <param name="data"></param>
        public void MemberInfo(string data)
        {
            try
            {
                // Script callback: opens the member info view for the id given as text; unparsable
                // text is logged.
                uint memberid = Convert.ToUInt32(data);
                common.MemberInfoShow(memberid);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }

        }
        /// <summary> 
        /// 地图与界面接口调用方法-->allselected
        /// </summary>
        /// <param name="datalist"></param>
        public void allselected(string datalist)
        {
            // Script callback with comma-separated member ids. An empty string does nothing. Any
            // unparsable piece, such as the empty one in "5,,7", throws during conversion, so
            // nothing is changed.
            try
            {
                if (datalist.Length > 0)
                {
                    string[] sArray = datalist.Split(',');
                    List<string> listString = new List<string>(sArray);
                    List<uint> listInt = listString.ConvertAll<uint>(x => Convert.ToUInt32(x));
                    // The logged-in user's own id is dropped. List.Remove drops only the first
                    // match, so "5,7,5" with own id 5 gives [7, 5].
                    if (listInt.Contains(DataManager.dataManager.UserInfo.UserId))
                    {
                        listInt.Remove(DataManager.dataManager.UserInfo.UserId);
                    }
                    //添加临时地图点击
                    DataManager.dataManager tmp = new DataManager.dataManager();
                    // Reported through a new dataManager instance with false; delselected passes
                    // true for the same call.
                    tmp.SelectedMembersChange(false, listInt);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 地图与界面接口调用方法-->delselected
        /// </summary>
        /// <param name="datalist"></param>
        public void delselected(string datalist)
        {
            try
            {
                // Same parsing as allselected, but it passes true and keeps the user's own id.
                if (datalist.Length > 0)
                {
                    string[] sArray = datalist.Split(',');
                    List<string> listString = new List<string>(sArray);
                    List<uint> listInt = listString.ConvertAll<uint>(x => Convert.ToUInt32(x));
                    DataManager.dataManager tmp = new DataManager.dataManager();
                    tmp.SelectedMembersChange(true, listInt);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }

        }
        /// <summary>
        /// 地图与界面接口调用方法-->selectedcomplete 
        /// </summary>
        public void selectedcomplete()
        {
        }

        /// <summary>
        /// 地图与界面接口调用方法 -->delselectedcomplete 
        /// </summary>
        public void delselectedcomplete()
        {
        }
        /// <summary>
        /// 中心点设置-->setcenter
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        public void setcenter(double lng, double lat)
        {
            try
            {
                // Script callback: opens the centre dialog overlay (panel1) and fills it with the
                // given longitude and latitude. OnKeyUnable is not raised on this path, unlike the
                // toolbar button.
                ucSetMapCenter1.Visible = true;
                panel1.Visible = true;
                ucSetMapCenter1.Setlnglat(lng, lat);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #region 用户选择和取消选中事件刷新-->ClearSelelct
        /// <summary>
        /// 用户选择和取消选中事件刷新-->ClearSelelct
        /// </summary>
        /// <param name="userid"></param>
        public void ClearSelelct(string userid)
        {
            try
            {
                // Script callback passed on to OnClearSelelct listeners, with the id text under
                // the key "userid"; nothing is raised when no one listens.
                ServerResponseEventArgs result = new ServerResponseEventArgs();
                result.Parms.Add("userid", userid);
                if (OnClearSelelct != null)
                {
                    OnClearSelelct(this, result);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #endregion

        #region 地图部门定位刷新方法 GPSMapBySysGroupMethod
        /// <summary>
        /// 地图部门定位刷新方法 GPSMapBySysGroupMethod
        /// </summary>
        public void GPSMapBySysGroupMethod()
        {
            try
            {
                // Draws the ids in memberUpdateGpsList as marker updates and then sets the list to
                // null, so each hand-off is drawn once. Before the page loads it does nothing and
                // leaves the list in place.
                if (isWebBrowserDocumentCompleted)
                {
                    int i = 0;
                    bd_lat = 0;
                    bd_lng = 0;
                    // The loop body runs exactly once.
                    while (i < 1)
                    {
                        try
                        {
                            if (memberUpdateGpsList != null && memberUpdateGpsList.Count > 0)
                            {
                                GPSMapDataUpdate(memberUpdateGpsList);
                            }
                            this.memberUpdateGpsList = null;
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                        }
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region 定时器事件相关 GPSMapGetMembersThread  flashLoacation_Elapsed  MapCenterStart
        /// <summary>
        /// 地图状态检查系统  GPSMapGetMembersThread
        /// </summary>
        public void GPSMapGetMembersThread()
        {
            try
            {
                // Startup job on a pool thread. It waits for the page, sends every current member
                // to map.GPSMapSaveAllMarker and records them in allSaveMemberGps, fetches last
                // positions when the id snapshot is stale, and then starts the refresh timer,
                // whose ticks keep the map current from here on.
                waitWebBrowserDocumentCompleted();

                allSaveMemberGps = new List<MemberEntity>();
                // A copy, so later growth of MemberList shows up as entries past this list's
                // count.
                allSaveMemberGps.AddRange(DataManager.dataManager.MemberList);
                GPSMapSaveAllMarker(allSaveMemberGps);

                // allMemberIds starts empty, so with any members this fetch runs on the first
                // start: for example 0 against 25.
                if (allMemberIds.Count != DataManager.dataManager.MemberList.Count)
                {
                    GetAllLastGPSData();
                }
                if (flashLoacation == null)
                {
                    flashLoacation = new System.Timers.Timer();
                    flashLoacation.Interval = ConfigManager.MapFlashTime;
                    flashLoacation.Elapsed += new System.Timers.ElapsedEventHandler(flashLoacation_Elapsed);
                }
                // Setting Enabled to true already starts the timer; Start sets the same flag.
                flashLoacation.Enabled = true;
                flashLoacation.Start();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        private void flashLoacation_Elapsed(object o, System.Timers.ElapsedEventArgs e)
        {
            // Tick handler on a pool thread. The timer stays disabled for the whole body, so ticks
            // do not overlap even while GetAllLastGPSData sleeps for an interval. The steps are:
            // send newly appended members to the map, decide whether a full reload is due, then
            // poll the server for changed positions.
            try
            {
                flashLoacation.Enabled = false;

                if (isWebBrowserDocumentCompleted && webBrowser1 != null)
                {
                    // Only entries past the saved count are sent: with 10 saved and 13 in
                    // MemberList, entries 10, 11 and 12 are sent and appended to the saved list.
                    if (allSaveMemberGps.Count < DataManager.dataManager.MemberList.Count)
                    {
                        List<MemberEntity> saveGps = new List<MemberEntity>();
                        for (int i = allSaveMemberGps.Count; i < DataManager.dataManager.MemberList.Count; i++)
                        {
                            saveGps.Add(DataManager.dataManager.MemberList[i]);
                            allSaveMemberGps.Add(DataManager.dataManager.MemberList[i]);
                        }
                        GPSMapSaveAllMarker(saveGps);
                    }
                    // A change in member count forces a full reload of last positions on this
                    // tick.
                    if (allMemberIds.Count != DataManager.dataManager.MemberList.Count)
                    {
                        shouldGetAllGPS = true;
                    }
                    if (shouldGetAllGPS)
                    {
                        GetAllLastGPSData();
                    }

                    // Runs only while connected. When findError comes back false, a full reload is
                    // scheduled for the next tick. When it is true, a non-empty list of changed
                    // ids goes to memberUpdateGpsList and is drawn at once, provided the
                    // self-subscription is still attached.
                    if (_netManager.IsConnected())
                    {
                        bool findError = false;
                        List<uint> memgpslist = dataManager.GetLastGPSDataChange(out findError);
                        if (!findError)
                        {
                            shouldGetAllGPS = true;
                        }
                        else
                        {
                            if (memgpslist.Count > 0)
                            {
                                this.memberUpdateGpsList = memgpslist;
                                if (GpsSysGroupMemberUpdate != null)
                                {
                                    UcGPSMap_GpsMemberUpdate(this, null);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            // Re-armed outside the try, so a tick that throws does not stop later ticks.
            flashLoacation.Enabled = true;
            GC.Collect();
        }

        #region 从地图初始化方法中分离的方法MapCenterStart
        /// <summary>
        /// 从地图初始化方法中分离的方法MapCenterStart
        /// </summary>
        private void MapCenterStart()
        {
            try
            {
                // Pool job: waits for the page, then runs map.MapCenterStart on the UI thread.
                waitWebBrowserDocumentCompleted();
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new webNormal_handler(map.MapCenterStart), new object[] { webBrowser1 });
                }
                else
                {
                    map.MapCenterStart(webBrowser1);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        } 
        #endregion
        #endregion

        #region 异步回调方法 MapAsyncCallback
        private void MapAsyncCallback(IAsyncResult iar)
        {
            // Completion callback for the fire-and-forget marker calls. It reads no result; the
            // worker methods handle their own exceptions.
            return;
        }
        #endregion
        #region 事件-->界面到地图事件定位-->FormMemberInfo_OnToBigMap
        /// <summary>
        /// 界面到地图事件定位-->FormMemberInfo_OnToBigMap
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMemberInfo_OnToBigMap(object sender, MapCenterEventArgs e)
        {
            try
            {
                // Recentres on the position from the member info form without marshalling, so the
                // event must be raised on the UI thread.
                map.tomapcenter(e.lng, e.lat, webBrowser1);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 事件 -->定位点刷新事件-->toolBtnReflash_Click
        /// <summary>
        /// 定位点刷新事件-->toolBtnReflash_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBtnReflash_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the page selection, then reruns the last mode with notSetCenter set to
                // true, so the view stays where it is.
                ClearMapSelected();
                if (isGPSMapFlash)
                {
                    GPSMapFlash(true);
                }
                else
                {
                    GPSMapBySysGroup(DepartmentGroup, ContainChild, true);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        private void NetManager_OnConnected(object sender, EventArgs e)
        {
            
            // After a connection, the next tick reloads every member's last position.
            shouldGetAllGPS = true;
        }

        #region 事件--->GPS初始化事件-->_GroupManager_MemberChangeEvent
        /// <summary>
        /// GPS初始化事件-->_GroupManager_MemberChangeEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _GroupManager_MemberChangeEvent(object sender, MemberChangeEventArgs e)
        {
            try
            {
                // Marshalled to the UI thread. Removals, and any change before the page loads, are
                // ignored.
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new MemberChangeEventArgs_handler(_GroupManager_MemberChangeEvent), new object[] { sender, e });
                    return;
                }
                if (isWebBrowserDocumentCompleted && !e.Remove)
                {
                    //判断在线状态
                    foreach (MemberEntity mbinfo in e.ChangeMemberList)
                    {
                        uint[] arrIDs = new uint[1];
                        arrIDs[0] = (uint)mbinfo.ArrId;
                        if (mbinfo.Online)
                        {
                            map.MapMemberStateTrue(arrIDs, webBrowser1);
                        }
                        else
                        {
                            map.MapMemberStateFalse(arrIDs, webBrowser1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region 添加删除选中点刷新刷新--->DataManager_SelectedMembersEvent
        /// <summary>
        /// 添加删除选中点刷新刷新--->DataManager_SelectedMembersEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataManager_SelectedMembersEvent(object sender, SelectedMembersEventArgs e)
        {
            try
            {
                // Marks or unmarks the selected members on the map, as e.Remove decides. The id
                // translation runs on a pool thread, but its browser call has to come back through
                // Invoke, which cannot run until this UI handler returns.
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new SelectedMembersEvent_Handler(DataManager_SelectedMembersEvent), new object[] { sender, e });
                    return;
                }
                if (e.Remove)
                {
                    AsyncEventHandler method = new AsyncEventHandler(MapSelectpointsFalse_userID);
                    AsyncCallback callBack = new AsyncCallback(MapAsyncCallback);
                    method.BeginInvoke(e.ChangeSelectedList.ToArray(), webBrowser1, callBack, null);
                }
                else
                {
                    AsyncEventHandler method = new AsyncEventHandler(MapSelectpointsTrue_userID);
                    AsyncCallback callBack = new AsyncCallback(MapAsyncCallback);
                    method.BeginInvoke(e.ChangeSelectedList.ToArray(), webBrowser1, callBack, null);
                }
                // Because of that, this clearAll reaches the page before the new selection marks
                // do.
                ClearMapSelected();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region 通话更改监听消息-->DataManager_CallMembersEvent
        /// <summary>
        /// 通话更改监听消息-->DataManager_CallMembersEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataManager_CallMembersEvent(object sender, CallMembersEventArgs e)
        {
            try
            {
                // Same pattern for the talking highlight: Remove clears it and otherwise it is set
                // for e.CallMembersList, followed by ClearMapSelected.
                if (!this.IsDisposed && this.InvokeRequired)
                {
                    this.Invoke(new CallMembersEvent_Handler(DataManager_CallMembersEvent), new object[] { sender, e });
                    return;
                }
                if (e.Remove)
                {
                    AsyncEventHandler method = new AsyncEventHandler(MapCallpointsFalse_userID);
                    AsyncCallback callBack = new AsyncCallback(MapAsyncCallback);
                    method.BeginInvoke(e.CallMembersList.ToArray(), webBrowser1, callBack, null);
                }
                else
                {
                    AsyncEventHandler method = new AsyncEventHandler(MapCallpointsTrue_userID);
                    AsyncCallback callBack = new AsyncCallback(MapAsyncCallback);
                    method.BeginInvoke(e.CallMembersList.ToArray(), webBrowser1, callBack, null);
                }
                ClearMapSelected();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Set on DocumentCompleted and not cleared in this class. Every page call either checks it
        /// or waits for it.
        /// </summary>
        bool isWebBrowserDocumentCompleted = false;
        private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Once this is set, the waiting pool jobs go on; the saved colour style is then
                // pushed to the page.
                isWebBrowserDocumentCompleted = true;
                webBrowser1.ScriptErrorsSuppressed = true;
                SetColorStyle(webBrowser1);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        internal delegate void SaveAllMaker_Handler(List<MemberEntity> list, System.Windows.Forms.WebBrowser webBrowser);
        /// <summary>
        /// 初始化所有GPS
        /// </summary>
        private void GPSMapSaveAllMarker(List<MemberEntity> allSaveMemberGps)
        {
            // Waits for the page, then sends the given members to map.GPSMapSaveAllMarker on the
            // UI thread; an empty list sends nothing. The parameter hides the field of the same
            // name, so the tick can pass just the new members.
            try
            {
                waitWebBrowserDocumentCompleted();
                
                if (allSaveMemberGps.Count>0)
                {
                    if (!this.IsDisposed && this.InvokeRequired)
                    {
                        this.Invoke(new SaveAllMaker_Handler(map.GPSMapSaveAllMarker), new object[] { allSaveMemberGps, webBrowser1 });
                    }
                    else
                    {
                        map.GPSMapSaveAllMarker(allSaveMemberGps, webBrowser1);
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
        }

        #region 设置中心点界面加载事件--->ucSetMapCenter1_Load
        /// <summary>
        /// 设置中心点界面加载事件--->ucSetMapCenter1_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSetMapCenter1_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps the dialog's UID in step with this control's, whatever order the dialog's
                // load and the UID setter run in.
                ucSetMapCenter1.UID = UID;
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        #region 设置中心点界面获取中心点事件-->ucSetMapCenter1_OnGetMapCenter
        /// <summary>
        /// 设置中心点界面获取中心点事件-->ucSetMapCenter1_OnGetMapCenter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSetMapCenter1_OnGetMapCenter(object sender, ServerPushEventArgs e)
        {
            try
            {
                // The dialog asked for the page's current centre: the overlay is hidden and
                // map.getcenter is called. The script callback setcenter reopens the overlay with
                // a longitude and latitude.
                panel1.Visible = false;
                ucSetMapCenter1.Visible = false;
                map.getcenter(webBrowser1);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region 设置中心点界面设置地图中心点 setcenter()-->ucSetMapCenter1_OnsetCenterSessce-->toolStripButton1_Click界面按钮
        /// <summary>
        /// 设置中心点界面设置地图中心点 setcenter()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSetMapCenter1_OnsetCenterSessce(object sender, MapCenterEventArgs e)
        {
            try
            {
                // The dialog confirmed a centre: the overlay closes, the page recentres on the
                // chosen point and zoom level, and OnKeyEnable tells listeners the dialog is gone.
                panel1.Visible = false;
                ucSetMapCenter1.Visible = false;
                map.tomapcenter(e.lng, e.lat, e.level, webBrowser1);
                if (OnKeyEnable != null)
                {
                    OnKeyEnable(null, null);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// 设置中心点界面按钮事件-->toolStripButton1_Click界面按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired in the designer to the set-centre toolbar button: shows the dialog overlay
                // and raises OnKeyUnable.
                ucSetMapCenter1.Visible = true;
                panel1.Visible = true;
                if (OnKeyUnable != null)
                {
                    OnKeyUnable(null, null);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
           
        }
        /// <summary>
        /// 回到中心点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolButTocenter_Click(object sender, EventArgs e)
        {
            try
            {
                // Recentres on the centre stored in the logged-in user's info.
                map.tomapcenter(DataManager.dataManager.UserInfo.centerlng, DataManager.dataManager.UserInfo.centerlat, webBrowser1);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            try
            {

                // Cancel-selection button: only raises OnClearAll; the page is not touched here.
                if (OnClearAll != null)
                {
                    OnClearAll(null, null);
                }

            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
            
        }

        #endregion

        #region 设置中心点界面取消事件-->ucSetMapCenter1_oncancel
        /// <summary>
        /// 设置中心点界面取消事件-->ucSetMapCenter1_oncancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSetMapCenter1_oncancel(object sender, EventArgs e)
        {
            try
            {
                // The dialog was cancelled: the overlay closes and OnKeyEnable is raised, with no
                // change to the map.
                ucSetMapCenter1.Visible = false;
                panel1.Visible = false;
                if (OnKeyEnable != null)
                {
                    OnKeyEnable(null, null);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        private void toolCmBoxMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reruns the active mode with recentring allowed. This also fires when init sets
                // the index.
                if (isGPSMapFlash)
                {
                    GPSMapFlash(false);
                }
                else
                {
                    GPSMapBySysGroup(DepartmentGroup, ContainChild, false);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #region 地图刷新参数 GPSMapBySysGroup
        internal void GPSMapBySysGroup(uint sys_gid, bool isGetChild, bool notSetCenter)
        {
            try
            {
                // Switches to department mode and stores its parameters even before the page
                // loads, so a later refresh uses them. Drawing is queued only once the page is
                // loaded and the group is non-zero.
                this.notToMapCenter = notSetCenter;
                this.isGPSMapFlash = false;
                this.DepartmentGroup = sys_gid;
                // A null list keeps GPSMapFlash and GetAllLastGPSData from drawing the old id
                // list.
                this.uIDList = null;
                this.ContainChild = isGetChild;
                if (isWebBrowserDocumentCompleted)
                {
                    ClearMapData();
                    if (DepartmentGroup > 0)
                    {
                        if (this.toolCmBoxMember.SelectedIndex == 0)
                        {
                            onlyOnline = false;
                        }
                        else
                        {
                            onlyOnline = true;
                        }
                        // Runs GPSMapBySysGroupThread on the thread pool with no state argument.
                        callback = new System.Threading.WaitCallback(GPSMapBySysGroupThread);
                        System.Threading.ThreadPool.QueueUserWorkItem(callback, null);
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }

        }
        #endregion
        #region 获得全体成员的最后位置信息 GetAllLastGPSData()
        /// <summary>
        /// 获得全体成员的最后位置信息
        /// </summary>
        private void GetAllLastGPSData()
        {
            try
            {
                //1.必须在线才能查询最新位置
                if (!_netManager.IsConnected())
                {
                    return;
                }
                allMemberIds = new List<int>();
                int tries = 0;
                // Waits for MemberList to exist, for 100 polls of 100 ms at most; if it is still
                // null, the foreach throws NullReferenceException, which the first catch logs.
                while (DataManager.dataManager.MemberList == null)
                {
                    tries++;
                    if (tries > 100)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }
                foreach (MemberEntity member in DataManager.dataManager.MemberList)
                {
                    // Ids are stored as int; the tick compares this list's count with
                    // MemberList's.
                    allMemberIds.Add((int)member.MemberId);
                }
                {
                    List<uint> memgpslist = dataManager.GetLastGPSData(allMemberIds);
                    if (memgpslist.Count > 0)
                    {
                        this.memberUpdateGpsList = memgpslist;
                        if (GpsSysGroupMemberUpdate != null)
                        {
                            UcGPSMap_GpsMemberUpdate(this, null);
                        }
                        // Only in list mode, since GPSMapBySysGroup sets the list to null.
                        if (_uIDList != null && _uIDList.Count > 0)
                        {
                            ClearMapData();
                            GPSMapDataLoad(_uIDList);
                        }
                    }

                    // Cleared once the reload has run. The sleep that follows is one refresh
                    // interval, during which a calling tick keeps the timer disabled.
                    shouldGetAllGPS = false;
                    GC.Collect();
                    System.Threading.Thread.Sleep(ConfigManager.MapFlashTime);
                }
            }
            catch (System.NullReferenceException ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace + ex.Source);
            }
            catch (System.Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace + ex.Source);
            }
        }
        #endregion
        #region 事件-->部门定位刷新事件-->UcGPSMap_GpsMemberUpdate
        /// <summary>
        /// Delegate types for Invoke, to marshal calls onto the UI thread, and for BeginInvoke, to
        /// run work on pool threads; AsyncEventHandler serves both roles for the marker methods.
        /// </summary>
        internal delegate void MemberChangeEventArgs_handler(object sender, MemberChangeEventArgs e);
        internal delegate void tomapcenter_handler(double lng, double lat, System.Windows.Forms.WebBrowser webBrowser);
        private delegate void initmapDelegate();
        internal delegate void CallMembersEvent_Handler(object sender, CallMembersEventArgs e);
        internal delegate void SelectedMembersEvent_Handler(object sender, SelectedMembersEventArgs e);
        internal delegate void AsyncEventHandler(uint[] arr_user, System.Windows.Forms.WebBrowser webBrowser);
        internal delegate void SetLoadPanel_Handler(bool visible);
        private delegate void loadDelegate();
        internal delegate void showSpotOne_handler(List<MemberEntity> list, System.Windows.Forms.WebBrowser webBrowser);
        internal delegate void showSpotStar_handler(string userName, string passWord, System.Windows.Forms.WebBrowser webBrowser);
        internal delegate void webNormal_handler(System.Windows.Forms.WebBrowser webBrowser);
        /// <summary>
        /// 部门定位刷新事件-->UcGPSMap_GpsMemberUpdate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcGPSMap_GpsMemberUpdate(object sender, EventArgs e)
        {
            try
            {
                // Called directly by the tick and by GetAllLastGPSData on their own threads; it
                // draws memberUpdateGpsList through GPSMapBySysGroupMethod.
                GPSMapBySysGroupMethod();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region 检查服务器地图数据状态的方法体 mapMethorStar
        /// <summary>
        /// 检查服务器地图数据状态的方法体 mapMethorStar
        /// </summary>
        private void mapMethorStar()
        {
            try
            {
                // Already on a pool thread; queues GPSMapGetMembersThread as a further pool job
                // and returns at once.
                loadDelegate Method = new loadDelegate(GPSMapGetMembersThread);
                Method.BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion


        #region 获得地图用户头像类型
        private void SetColorStyle(System.Windows.Forms.WebBrowser webBrowser1)
        {
            try
            {
                // The parameter hides the webBrowser1 field, and callers pass that field. Once the
                // page has loaded, it pushes the saved colour from Xml_UserPwd.SetColor.
                if (isWebBrowserDocumentCompleted)
                {
                    string color = Xml_UserPwd.SetColor;
                    if (!this.IsDisposed && this.InvokeRequired)
                    {
                        this.Invoke(new SetColorStyle_Handler(map.SetColorStyle), new object[] { color, webBrowser1 });
                    }
                    else
                    {
                        map.SetColorStyle(color, webBrowser1);
                    }

                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        internal delegate void SetColorStyle_Handler(string color, System.Windows.Forms.WebBrowser webBrowser);
        /// <summary>
        /// 获得地图用户头像类型-->SetColorStyle
        /// </summary>
        /// <param name="colorstyle"></param>
        public void SetColorStyle(common.ColorStyle colorstyle)
        {
            try
            {
                // Sends the enum member's name, lower-cased, as the colour. It is ignored before
                // the page loads, but DocumentCompleted applies the saved colour later.
                if (isWebBrowserDocumentCompleted)
                {
                    string color = Convert.ToString(colorstyle).ToLower();
                    if (!this.IsDisposed && this.InvokeRequired)
                    {
                        this.Invoke(new SetColorStyle_Handler(map.SetColorStyle), new object[] { color, webBrowser1 });
                    }
                    else
                    {
                        map.SetColorStyle(color, webBrowser1);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
        #endregion
        #region MouseDown/MouseMoveMouseUp测试
        private void toolStripButton1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton1_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void toolStripButton1_MouseEnter(object sender, EventArgs e)
        {
            // Hovering the button moves keyboard focus from the browser to this control.
            this.Focus();
        }

        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keeps keyboard focus in the browser when a key is pressed there.
            webBrowser1.Focus();
        }
        #endregion
        #region 地图卫星切换
        private void toolStripBtn_GPSset_Click(object sender, EventArgs e)
        {
            try
            {
                // At most one settings form from this control is open: any earlier one is closed
                // first, then a fresh form is shown with the saved colour.
                if (form_GPSset != null)
                {
                    form_GPSset.Close();
                    form_GPSset = null;
                }
                form_GPSset = new FormGPSswitch();
                form_GPSset.SetColor = Xml_UserPwd.SetColor;
                form_GPSset.Show();
                form_GPSset.BringToFront();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        } 
        #endregion

        internal void dispose()
        {
            try
            {
                // Detaches the handlers attached in the constructor. Using -= with a new delegate
                // works because delegates compare equal by target and method. Afterwards the
                // self-subscription is gone, so the direct update calls are skipped.
                FormMemberInfo.OnToBigMap -= new EventHandler<MapCenterEventArgs>(FormMemberInfo_OnToBigMap);
                DataManager.dataManager.SelectedMembersEvent -= new EventHandler<SelectedMembersEventArgs>(DataManager_SelectedMembersEvent);
                _GroupManager.MemberChangeEvent -= new EventHandler<MemberChangeEventArgs>(_GroupManager_MemberChangeEvent);
                _GroupManager.GetDepartmentMembersEvent -= new EventHandler<EventArgs>(_GroupManager_GetDepartmentMembersEvent);
                _netManager.OnConnected -= new EventHandler<EventArgs>(NetManager_OnConnected);
                GpsSysGroupMemberUpdate -= new EventHandler<EventArgs>(UcGPSMap_GpsMemberUpdate);
                DataManager.UserManager.MemberSpeakEvent -= new EventHandler<MemberSpeakEventArgs>(UserManager_MemberSpeakEvent);
                // The refresh timer stops for good; a tick still running cannot re-arm it.
                if (flashLoacation != null)
                {
                    flashLoacation.Dispose();
                }
                // Resets the page through showSpotStar as the last step.
                ClearMapData();
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }
    }
}
