/*
 * Runs the push-to-talk bar of a group voice conversation: entering and leaving a group, asking
 * the server for the mic and giving it back, recording and playback, the playback volume slider
 * and the recording on/off setting. A press of the talk button, a DDCenter key event or a Space
 * key from the hook goes to zucallButton_MouseDown, which starts recording at once and requests
 * the mic through a thread-pool call to RequestMic, retried by a 500 ms timer. Server answers
 * arrive as UserManager events on other threads; each handler re-invokes itself on the UI thread
 * and updates the shared state btnState, alreadyRequestMic, shouldReleaseMic, token and
 * currentGotMicId. Letting go runs releaseMicUI, which stops recording, while the ReleaseMic
 * request itself waits for the audio manager's end-of-send event. init runs on Load, and the
 * subscriptions made in the constructor stay until dispose is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Timers;

using System.Media;
using IxtaTro.Json;
using Entity;
using IxtaTro.Utils.Log;
using KeyboardHook;

namespace DdtView
{
    public partial class UcConversation : UserControl
    {
        /// <summary>
        /// Win32 WM_APPCOMMAND message and volume command values for SendMessage; trackBar1_MouseUp
        /// sends the volume-up command when the slider reaches its top.
        /// </summary>
        private const UInt32 WM_APPCOMMAND = 0x319;
        private const UInt32 APPCOMMAND_VOLUME_UP = 0xA0000;
        private const UInt32 APPCOMMAND_VOLUME_DOWN = 0x90000;
        private const UInt32 APPCOMMAND_VOLUME_MUTE = 0x80000;

        #region about PTOS

        /// <summary>
        /// Counts wave output devices; when it returns 0, OnEnterGroup skips Listen and offers the
        /// sound control panel instead.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int waveOutGetNumDevs();

        /// <summary>
        /// Device handle 0 is passed by both SetVolume and GetVolume; the 32-bit volume word packs
        /// two 16-bit channel levels.
        /// </summary>
        [DllImport("Winmm.dll")]
        private static extern int waveOutSetVolume(int hwo, uint pdwVolume);

        [DllImport("Winmm.dll")]
        private static extern uint waveOutGetVolume(int hwo, out uint pdwVolume);

        /// <summary>
        /// Synchronous send, used only to deliver WM_APPCOMMAND to this control's own window
        /// handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);  

        #endregion

        #region About Delegate

        /// <summary>
        /// Delegate types matching each handler's signature, so a handler called on a worker thread
        /// can pass itself to Control.Invoke and run again on the UI thread.
        /// </summary>
        private delegate void RecvData_handler(object sender, ServerResponseEventArgs e);
        private delegate void GroupChangeEvent_handler(object sender, QueryMembersEventArgs e);
        private delegate void RequestMicEvent_handler(object sender, RequestMicEventArgs e);
        private delegate void ReleaseMicEvent_handler(object sender, ReleaseMicEventArgs e);
        private delegate void LostMicEvent_handler(object sender, LostMicEventArgs e);
        private delegate void CurrentGroupEvent_handler(object sender, CurrentGroupEventArgs e);
        private delegate void MemberSpeakEvent_handler(object sender, MemberSpeakEventArgs e);
        private delegate void RecvData_PushHandler(object sender, ServerPushEventArgs e);
        private delegate void AudioEvent_handler(object sender, AudioEventArgs e);
        private delegate void EventArgs_handler(object sender, EventArgs e);
        /// <summary>
        /// Wraps parameterless methods: BeginInvoke on it runs RequestMic on a thread-pool thread
        /// so the UI does not wait, and Invoke on it marshals releaseMicUI and gotmicUI.
        /// </summary>
        private delegate void requestDo();

        public delegate void AsyncEventHandler(ListView lv, List<ListViewItem> items);

        #endregion

        #region Some Properties

        /// <summary>
        /// Static, so shared by every instance: holds the group id while this client has been
        /// granted the mic and goes back to 0 on loss, release, revoke or leaving.
        /// </summary>
        private static uint token = 0;
        /// <summary>
        /// Current group id, 0 when none; RequestMic refuses to send with 0 and the key handlers
        /// ignore presses while it is 0.
        /// </summary>
        public uint enterGroupId { get; set; }

        /// <summary>
        /// Set once in eventload; every recording, playback, sound and cleanup call in this control
        /// goes through it.
        /// </summary>
        private DataManager.AudioManager _AudioManager;

        public enum ImgType
        {
            Big,
            Small,
        }

        /// <summary>
        /// When true, a push-to-talk key only focuses the talk button and does not start talking;
        /// mouse presses are not affected.
        /// </summary>
        public bool isOneCall
        { 
            get
            {
                return this._isOneCall;
            }
            set
            {
                this._isOneCall = value;
            }
        }

        /// <summary>
        /// Gates key-driven talking in DDCenter_OnKeyDownEvent and hook_MainKeyDown; key-up events
        /// release regardless of it.
        /// </summary>
        public bool isActivate
        {
            get
            {
                return this._isActivate;
            }
            set
            {
                this._isActivate = value;
            }
        }

        #endregion

        #region some fields

        private bool _isOneCall = false;
        private bool _isActivate = false;
        private common com = new common();
        /// <summary>
        /// MouseDown from gotmicUI until releaseMicUI; the grant, loss and re-request handlers act
        /// only while it reads MouseDown.
        /// </summary>
        private BtnState btnState = BtnState.MouseUp;
        /// <summary>
        /// Created on first use with a 500 ms interval and repeating ticks; afterwards only Enabled
        /// is toggled, the instance is reused.
        /// </summary>
        private System.Timers.Timer reqMicTimer;
        /// <summary>
        /// True once the server granted the mic, or forced by zucallButton_MouseUp; it suppresses
        /// duplicate RequestMic calls and tells releaseMicUI that a ReleaseMic must follow.
        /// </summary>
        private bool alreadyRequestMic = false;
        /// <summary>
        /// Set by releaseMicUI and consumed by _AudioManager_EndSendAudioEvent, so the release
        /// reaches the server only after audio sending has ended.
        /// </summary>
        private bool shouldReleaseMic = false;
        private bool recordClosing = false;
        /// <summary>
        /// Id of the other member holding the mic, from MemberSpeakEvent; 0 when nobody or this
        /// user holds it. A failed request while it is above 0 means another speaker won.
        /// </summary>
        private uint currentGotMicId = 0;

        #endregion

        /// <summary>
        /// eventload subscribes to static and singleton events, so each instance stays referenced
        /// by them until dispose runs.
        /// </summary>
        public UcConversation()
        {
            InitializeComponent();
            eventload();            
        }

        /// <summary>
        /// Resets the bar to the out-of-group look and restores the recording option saved through
        /// Xml_UserPwd, where "1" means enabled.
        /// </summary>
        public void init()
        {
            this.SpeakMemberNamelabel.Text = "";
            this.zucallButton.ImageIndex = 0;
            this.enterGroupId = 0;
            string records = Xml_UserPwd.GetRecordEnable();

            // Any other value, null included, selects "no". Changing the radio buttons here can
            // fire Rbtn_RecordYes_CheckedChanged, which writes the value back and raises
            // RecordEnableChangeEvent.
            if (records == "1")
            {
                Rbtn_RecordYes.Checked = true;
                Rbtn_RecordNo.Checked = false;
            }
            else
            {
                Rbtn_RecordYes.Checked = false;
                Rbtn_RecordNo.Checked = true;
            }

            CloseUC();
        }

        /// <summary>
        /// Every subscription added here has a matching removal in dispose; a new one needs both.
        /// </summary>
        private void eventload()
        {
            DataManager.IGroupManager groupManager = DataManager.GroupManager.GetInstance();

            DataManager.IActionManager ActionManager = DataManager.ActionManager.GetInstance();
            ActionManager.CallEvent += new EventHandler<CallEventArgs>(ActionManager_CallEvent);

            groupManager.QueryMembersEvent += new EventHandler<QueryMembersEventArgs>(GroupManager_GroupChangeEvent);

            DataManager.UserManager.CurrentGroupEvent += new EventHandler<CurrentGroupEventArgs>(UserManager_CurrentGroupEvent);
            DataManager.UserManager.ReleaseMicEvent += new EventHandler<ReleaseMicEventArgs>(UserManager_ReleaseMicEvent);
            DataManager.UserManager.LostMicEvent += new EventHandler<LostMicEventArgs>(UserManager_LostMicEvent);
            DataManager.UserManager.MemberSpeakEvent += new EventHandler<MemberSpeakEventArgs>(UserManager_MemberSpeakEvent);
            DataManager.UserManager.RequestMicEvent += new EventHandler<RequestMicEventArgs>(UserManager_RequestMicEvent);

            // Key-down and key-up from DDCenter feed the same press and release paths as the
            // mouse.
            DDCenter.OnKeyDownEvent += new EventHandler<EventArgs>(DDCenter_OnKeyDownEvent);
            DDCenter.OnKeyUpEvent += new EventHandler<EventArgs>(DDCenter_OnKeyUpEvent);

            _AudioManager = DataManager.AudioManager.GetInstance();
            // The end of audio sending is where a pending ReleaseMic is actually sent.
            _AudioManager.EndSendAudioEvent += new EventHandler<AudioEventArgs>(_AudioManager_EndSendAudioEvent);
        }

        /// <summary>
        /// Marks the session as a temporary call in the shared dataManager flag; OnLeftGroup clears
        /// it.
        /// </summary>
        private void ActionManager_CallEvent(object sender, CallEventArgs e)
        {
            DataManager.dataManager.isTempCall = true;
        }

        /// <summary>
        /// Acts only when groups are removed: if the current group is among them the talk button is
        /// disabled. enterGroupId itself is left unchanged here.
        /// </summary>
        private void GroupManager_GroupChangeEvent(object sender, QueryMembersEventArgs e)
        {
            // Invoke blocks the calling thread until the UI thread has run the handler.
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new GroupChangeEvent_handler(GroupManager_GroupChangeEvent), new Object[] { sender, e });
            }
            else
            {
                if (e.Remove)
                {
                    List<GroupEntity> groups = e.ChangeGroupList;

                    if (groups.Exists(x => x.GroupId == enterGroupId))
                    {
                        this.unEnterGroupUI();
                    }
                }
            }
        }

        /// <summary>
        /// 加入组
        /// </summary>
        /// <param name="gid"></param>
        public void EnterGroup(uint gid)
        {
            // Entering the group already entered sends nothing. This only sends the request;
            // OnEnterGroup updates the UI and enterGroupId.
            if (gid != this.enterGroupId)
            {
                DataManager.UserManager userManager = new DataManager.UserManager();
                userManager.EnterGroup(gid);
                userManager = null;
            }
        }

        /// <summary>
        /// 离开组
        /// </summary>
        public void LeftGroup(uint gid)
        {
            // Sends the leave request; unlike EnterGroup it does not compare against the current
            // group.
            DataManager.UserManager userManager = new DataManager.UserManager();
            userManager.LeftGroup(gid);
            userManager = null;
        }

        /// <summary>
        /// Enables the talk button for a temporary call without setting enterGroupId or starting
        /// playback, so key presses stay ignored until a group id is set, for example by
        /// CurrentGroupEvent.
        /// </summary>
        internal void OnTempCall(bool isOneCall)
        {
            this.EnterGroupUI();
        }

        /// <summary>
        /// 进入组事件
        /// </summary>
        /// <param name="gid"></param>
        public void OnEnterGroup(uint gid)
        {
            // Playback starts only when at least one wave output device exists; otherwise the
            // volume icon is greyed and the user may open the Windows sound control panel
            // (mmsys.cpl).
            this.EnterGroupUI();
            this.enterGroupId = gid;

            if (waveOutGetNumDevs() != 0)
            {
                _AudioManager.Listen();
                label1.Enabled = true;
                GetVolume();
            }
            else
            {
                label1.Enabled = false;
                DialogResult dr = MessageBox.Show(this, "对不起，找不到播放设备！\n是否打开音频设备属性进行检测？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dr == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("mmsys.cpl");
                }
            }
        }

        /// <summary>
        /// 离开组事件
        /// </summary>
        public void OnLeftGroup()
        {
            this.unEnterGroupUI();

            // Removes every copy of this user's id from the cached member list of the group being
            // left; the loop also clears duplicates that a single Remove would leave.
            MsgGroupMembers connMembers = common.groupMembersList.Find(x => x.gid == enterGroupId);
            if (connMembers != null)
            {
                while (connMembers.ingroups.Contains(DataManager.dataManager.UserInfo.UserId))
                {
                    connMembers.ingroups.Remove(DataManager.dataManager.UserInfo.UserId);
                }
            }

            // From here on the key handlers ignore presses and RequestMic refuses to send.
            enterGroupId = 0;

            _AudioManager.Exit();
            hook_Main.UnInstallHook();
            token = 0;

            DataManager.dataManager.isTempCall = false;

            // Raised with null arguments, so subscribers must not read the EventArgs.
            if (leftGroupEvent != null)
                leftGroupEvent(this, null);
        }

        public uint getEnterGroupId ()
        {
            return this.enterGroupId;
        }

        #region EventHandle

        /// <summary>
        /// 退出组返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ddtbll_OnLeftGroup(object sender, ServerResponseEventArgs e)
        {
            // On a successful leave response it runs the full OnLeftGroup teardown; any other
            // result only shows a failure box and keeps the group state.
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new RecvData_handler(Ddtbll_OnLeftGroup), new Object[] { sender, e });
            }
            else
            {
                int Result = (int)e.GetParmValueByName(DataManager.Common.Constants.OPERATION_RESULT_KEY);
                if (Result.Equals(DataManager.Common.Constants.RES_SUCCESSFUL))
                {
                    uint Gid = (uint)e.GetParmValueByName("gid");
                    this.OnLeftGroup();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("离开组失败！");
                }
            }
        }

        /// <summary>
        /// Losing the mic clears the grant. If the button is still held, releaseMicUI runs with
        /// alreadyRequestMic false, so it plays lostMic.wav and leaves shouldReleaseMic false: no
        /// ReleaseMic is sent for a mic already taken away.
        /// </summary>
        private void UserManager_LostMicEvent(object sender, LostMicEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new LostMicEvent_handler(UserManager_LostMicEvent), new Object[] { sender, e });
            }
            else
            {
                token = 0;
                alreadyRequestMic = false;

                if(btnState == BtnState.MouseDown)
                    this.releaseMicUI(); 
            }
        }

        private void requestStopRecord()
        {
            _AudioManager.StopRecord();
        }

        #region release micphon

        /// <summary>
        /// Returns the bar to the not-talking state. alreadyRequestMic decides the branch: if the
        /// mic was held, shouldReleaseMic is set so _AudioManager_EndSendAudioEvent later sends
        /// ReleaseMic; if not, only lostMic.wav plays.
        /// </summary>
        private void releaseMicUI()
        {
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new requestDo(releaseMicUI));
            }
            else
            {
                btnState = BtnState.MouseUp;

                if (alreadyRequestMic == true)
                {
                    shouldReleaseMic = true;
                    _AudioManager.PlaySound( "memberLostMic.wav" );
                }
                else
                {
                    shouldReleaseMic = false;
                    _AudioManager.PlaySound( "lostMic.wav" );
                }

                // Only this user's own speaking text is cleared; another member's name stays and
                // showCurrentGotMicUI may refresh it.
                if (SpeakMemberNamelabel.Text == "我正在讲话！") {
                    SpeakMemberNamelabel.Text = "";
                }
                // Same image index EnterGroupUI uses for the idle, in-group button.
                zucallButton.ImageIndex = 1;
                showCurrentGotMicUI();
                _AudioManager.WaveInCleanup();
                requestStopRecord();
            }           
        }

        /// <summary>
        /// A successful release clears the grant. If the button is still held, the timer restarts
        /// and, since alreadyRequestMic was cleared just above, RequestMic is always dispatched
        /// again at once.
        /// </summary>
        private void UserManager_ReleaseMicEvent(object sender, ReleaseMicEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new ReleaseMicEvent_handler(UserManager_ReleaseMicEvent), new Object[] { sender, e });
            }
            else
            {
                if (e.Success == true)
                {
                    token = 0;
                    alreadyRequestMic = false;

                    if (this.btnState == BtnState.MouseDown)
                    {
                        if (reqMicTimer == null)
                        {
                            reqMicTimer = new System.Timers.Timer(500);
                            reqMicTimer.Elapsed += reqMicTimer_Elapsed;
                        }
                        reqMicTimer.Enabled = true;
                        reqMicTimer.Start();
                        if (alreadyRequestMic == false)
                        {
                            requestDo requestdel = new requestDo(RequestMic);
                            requestdel.BeginInvoke(null, null);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Ignored unless the control is active and in a group; in one-call mode the key only
        /// focuses the button. Null sender and args are fine because zucallButton_MouseDown reads
        /// neither.
        /// </summary>
        private void DDCenter_OnKeyDownEvent(object sender, EventArgs e)
        {
            if (_isActivate && this.enterGroupId > 0)
            {
                zucallButton.Focus();
                if (_isOneCall)
                {
                    return;
                }

                this.zucallButton_MouseDown(null, null);
            }
        }

        /// <summary>
        /// No gate here: zucallButton_MouseUp only releases when btnState is MouseDown, so a stray
        /// key-up just stamps clickTimes and stops the timer.
        /// </summary>
        private void DDCenter_OnKeyUpEvent(object sender, EventArgs e)
        {
            this.zucallButton_MouseUp(null, null);
        }

        /// <summary>
        /// Keyboard hook object; OnLeftGroup uninstalls it.
        /// </summary>
        KeyboardHook.Callanor_Hook hook_Main = new KeyboardHook.Callanor_Hook();
        //快捷键全局
        private void hook_MainKeyDown(Object sender, KeyEventArgs e)
        {
            // Same gate as DDCenter_OnKeyDownEvent, limited to the Space key.
            if (_isActivate && e.KeyCode == Keys.Space && this.enterGroupId > 0)
            {
                zucallButton.Focus();
                if (_isOneCall)
                {
                    return;
                }

                this.zucallButton_MouseDown(null, null);
            }
        }

        private void hook_MainKeyUp(Object sender, KeyEventArgs e)
        {
            // Space key-up releases without the active or group checks.
            if (e.KeyCode == Keys.Space)
            {
                this.zucallButton_MouseUp(null, null);
            }
        }

        /// <summary>
        /// Stores the group id reported as current and clears the speaker display. Stamping
        /// clickTimes means a press within the next 200 ms is refused by zucallButton_MouseDown.
        /// </summary>
        private void UserManager_CurrentGroupEvent(object sender, CurrentGroupEventArgs e)
        {
            if (this.InvokeRequired)
            { 
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new CurrentGroupEvent_handler(UserManager_CurrentGroupEvent), new Object[] { sender, e });
            }
            else
            {
                clickTimes = DateTime.Now;

                this.enterGroupId = e.CurrentGroupId;
                this.SpeakMemberNamelabel.Text = "";
                this.currentGotMicId = 0;
            }
        }

        #region debug member,用于调试测试

        private System.Timers.Timer debugtimer;

        /// <summary>
        /// Simulates a left-button press on the talk button with zero coordinates.
        /// </summary>
        private void debugtimer_Elapsed(object obj, ElapsedEventArgs e)
        {
            MouseEventArgs inner = new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0);
            
            zucallButton_MouseDown(this, inner);

        }

        #endregion

        /// <summary>
        /// Counts reqMicTimer ticks since the last start; reset to 0 wherever the timer is
        /// disabled.
        /// </summary>
        private int reqMicTimes = 0;

        /// <summary>
        /// Tracks who holds the mic in the current group; events for other groups are dropped.
        /// </summary>
        private void UserManager_MemberSpeakEvent(object sender, MemberSpeakEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new MemberSpeakEvent_handler(UserManager_MemberSpeakEvent), new Object[] { sender, e });
            }
            else
            {
                if (e.GroupId == this.enterGroupId)
                {
                    // Another member started speaking: the own grant is cleared and, if the button
                    // is still held, the timer restarts and RequestMic goes out again, so a held
                    // button keeps retrying.
                    if (e.Speaking == true)     //有人说话
                    {
                        token = 0;
                        alreadyRequestMic = false;
                        
                        if (this.btnState == BtnState.MouseDown)
                        {
                            if (reqMicTimer == null)
                            {
                                reqMicTimer = new System.Timers.Timer(500);
                                reqMicTimer.Elapsed += reqMicTimer_Elapsed;
                            }
                            reqMicTimer.Enabled = true;
                            reqMicTimer.Start();
                            if (alreadyRequestMic == false)
                            {
                                requestDo requestdel = new requestDo(RequestMic);
                                requestdel.BeginInvoke(null, null);
                            }
                        }

                        currentGotMicId = e.SpeakerMemberId;

                        // Sound and name appear only when playback is enabled; the playback buffer
                        // is cleared in either case.
                        if (this._AudioManager.GetWaveOutPlayEnable())
                        {
                            this._AudioManager.PlaySound("memberGotMic.wav");
                            this.SpeakMemberNamelabel.Text = e.SpeakerMemberName + "正在讲话！";
                        }
                            
                        _AudioManager.ClearBuffer();
                    }
                    else
                    {
                        // Speaking ended: while this user holds the button the label names this
                        // user as speaker; otherwise memberLostMic.wav plays.
                        if (btnState == BtnState.MouseDown)
                        { 
                            this.SpeakMemberNamelabel.Text = "我正在讲话！";
                        }
                        else
                        {
                            _AudioManager.PlaySound("memberLostMic.wav");

                            // The speaker's label is cleared only if it shows that same speaker
                            // and not this user. Find returns null if the member is not in
                            // MemberList; the speaker's id from the event stands in then.
                            if (this.SpeakMemberNamelabel.Text != "我正在讲话！" && e.SpeakerMemberId == currentGotMicId)
                            { 
                                this.SpeakMemberNamelabel.Text = "";

                                MemberEntity speaker = DataManager.dataManager.MemberList.Find(x => x.MemberId == e.SpeakerMemberId);
                                List<uint> memberIds = new List<uint>();
                                memberIds.Add(speaker != null ? speaker.MemberId : e.SpeakerMemberId);
                                DataManager.dataManager manager = new DataManager.dataManager();
                                manager.CallMembersChange(true, memberIds);
                            }
                        }

                        // Reset in both branches, so a failed request after this no longer counts
                        // as another member holding the mic.
                        currentGotMicId = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the answer to RequestMic. A success counts only if the button is still held:
        /// token takes the group id, alreadyRequestMic blocks further requests and audio sending
        /// starts. A failure is acted on only when another member holds the mic; otherwise the
        /// timer keeps retrying.
        /// </summary>
        private void UserManager_RequestMicEvent(object sender, RequestMicEventArgs e)
        {
            try
            {
                if (this.InvokeRequired) 
                {
                    // Without a window handle Invoke cannot marshal, so the event is dropped.
                    // Exceptions from either path are logged, not rethrown.
                    if (this.IsHandleCreated) {
                        // Execute the same method, but this time on the GUI thread
                        this.Invoke(new RequestMicEvent_handler(UserManager_RequestMicEvent), new Object[] { sender, e });
                    }
                }
                else
                {
                    if (e.Success == true)
                    {
                        // A granted mic means no other member is speaking now.
                        currentGotMicId = 0;

                        if (btnState == BtnState.MouseDown)
                        {
                            token = this.enterGroupId;
                            alreadyRequestMic = true;
                            this._AudioManager.SetRequestResult(true);
                            _AudioManager.SendTimerStart();
                        }

                        if (reqMicTimer.Enabled == true)
                        {
                            reqMicTimes = 0;
                            reqMicTimer.Enabled = false;
                        }
                    }
                    else
                    {
                        if (currentGotMicId > 0)       //别人已经拿到了麦克风
                        {
                            if (reqMicTimer.Enabled == true)
                            {
                                reqMicTimes = 0;
                                reqMicTimer.Enabled = false;
                            }

                            if (btnState == BtnState.MouseDown)
                            {
                                releaseMicUI();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the other speaker's name after this user lets go; when the id is 0 or not in
        /// MemberList the label is left as it is.
        /// </summary>
        private void showCurrentGotMicUI()
        {
            MemberEntity me = DataManager.dataManager.MemberList.Find(x => x.MemberId == currentGotMicId);
            if (me != null)
            {
                this.SpeakMemberNamelabel.Text = me.MemberName + "正在讲话！";
            }
        }

        /// <summary>
        /// On a kick-out push the full OnLeftGroup teardown runs first, then the modal message with
        /// the server's reason appended.
        /// </summary>
        private void Ddtbll_PushKickOut(object sender, ServerPushEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new RecvData_PushHandler(Ddtbll_PushKickOut), new Object[] { sender, e });
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("对不起，您被移出组。");
                sb.Append((string)e.GetParmValueByName("reason"));

                this.OnLeftGroup();

                System.Windows.Forms.MessageBox.Show(sb.ToString());
            }
        }

        /// <summary>
        /// A revoke push for the current group clears the grant and releases as on button-up; for
        /// other groups nothing happens, not even the message. The reason is appended only when
        /// non-empty.
        /// </summary>
        private void Ddtbll_PushLostMic(object sender, ServerPushEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new RecvData_PushHandler(Ddtbll_PushLostMic), new Object[] { sender, e });
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("对不起，您的麦已被收回。");
                string reason = e.GetParmValueByName("reason").ToString();
                if (!string.IsNullOrEmpty(reason))
                {
                    sb.Append(reason);
                }                
                uint gid = (uint)e.GetParmValueByName("gid");
                if (gid == this.enterGroupId)
                {
                    token = 0;
                    this.zucallButton_MouseUp(null, null);
                    System.Windows.Forms.MessageBox.Show(sb.ToString());
                }
            }
        }

        /// <summary>
        /// Time of the last release or group switch; its default DateTime.MinValue lets the first
        /// press through.
        /// </summary>
        DateTime clickTimes;

        /// <summary>
        /// Starts a press. With no recording device the volume icon is greyed and the sound control
        /// panel may be opened. Otherwise a press more than 200 ms after clickTimes proceeds and a
        /// quicker one only plays lostMic.wav: release at t = 1000 ms, press at 1150 ms is refused,
        /// at 1250 ms it proceeds.
        /// </summary>
        private void zucallButton_MouseDown(object sender, MouseEventArgs e)
        {
            int record_num = waveInGetNumDevs();
            
            if ( record_num != 0)
            {
                int compareResult = DateTime.Now.CompareTo(clickTimes.AddMilliseconds(200));
                if (compareResult > 0 )        //响应时间大于200ms，则允许执行，否则不执行，给出提示
                {
                    try
                    {
                        // Recording begins before the server has granted anything; if no grant
                        // arrives, the timer's fourth tick releases it.
                        gotmicUI();

                        if (reqMicTimer == null)
                        {
                            reqMicTimer = new System.Timers.Timer(500);
                            reqMicTimer.Elapsed += reqMicTimer_Elapsed;
                        }
                        reqMicTimer.Enabled = true;
                        reqMicTimer.Start();

                        // The request runs on a thread-pool thread through the delegate's
                        // BeginInvoke; its answer comes back through UserManager_RequestMicEvent.
                        if (alreadyRequestMic == false)
                        {
                            requestDo requestdel = new requestDo(RequestMic);
                            requestdel.BeginInvoke(null, null);
                        }
                    }
                    catch( Exception ex )
                    {
                        AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                    }
                }
                else
                {
                    _AudioManager.PlaySound("lostMic.wav");
                }

                label1.Enabled = true;
            }
            else 
            {
                label1.Enabled = false;

                DialogResult dr = MessageBox.Show(this, "对不起，找不到录音设备！\n是否打开音频设备属性进行检测？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dr == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("mmsys.cpl");
                }
            }
        }

        /// <summary>
        /// Not a winmm import: it asks the audio manager for the number of recording devices.
        /// </summary>
        private int waveInGetNumDevs()
        {
            return _AudioManager.WaveInDevNum();
        }

        private void zucallButton_UIRelease()
        {
        }

        /// <summary>
        /// Runs every 500 ms while the floor is being requested; the tick comes on a pool thread
        /// and moves to the UI thread, where the handlers that share its fields run. On the
        /// fourth tick (about 2 s) with no success it gives up through zucallButton_MouseUp. Until
        /// then it re-sends RequestMic only while the button is still held; if the button was let
        /// go, it stops and resets the UI.
        /// </summary>
        private void reqMicTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ElapsedEventHandler(reqMicTimer_Elapsed), new Object[] { sender, e });
                return;
            }
            // Trace with no grant: ticks at 500, 1000 and 1500 ms after the press re-send
            // RequestMic; the tick at 2000 ms disables the timer and releases.
            reqMicTimes++;
            if (reqMicTimes == 4)
            {
                reqMicTimes = 0;
                reqMicTimer.Enabled = false;
                zucallButton_MouseUp(null, null);
            }
            else
            {
                // If the mic was granted but the timer still runs, ticks only count toward the
                // fourth and send nothing.
                if (alreadyRequestMic == false)
                {
                    if (this.btnState == BtnState.MouseDown)
                    {
                        requestDo requestdel = new requestDo(RequestMic);
                        requestdel.BeginInvoke(null, null);
                    }
                    else
                    {
                        reqMicTimes = 0;
                        reqMicTimer.Enabled = false;
                        releaseMicUI();
                    }
                }
            }
        }

        /// <summary>
        /// Recording is tied to the current group id.
        /// </summary>
        private void StartRecord()
        {
            _AudioManager.StartRecord(this.enterGroupId);
        }

        public delegate void DelegateMsgShow(string msg);

        private void MessageShow(string msg)
        {
            MessageBox.Show(msg);
        }

        /// <summary>
        /// Ends a press. Forcing alreadyRequestMic to true before releaseMicUI makes it take the
        /// held-mic branch, so a ReleaseMic is queued even if the grant had not arrived. Stamping
        /// clickTimes starts the 200 ms lockout for the next press.
        /// </summary>
        private void zucallButton_MouseUp(object sender, MouseEventArgs e)
        {
            clickTimes = DateTime.Now;

            try
            {
                if (btnState == BtnState.MouseDown)
                {
                    alreadyRequestMic = true;
                    releaseMicUI();
                }

                // Retries stop whether or not the button was held.
                if (reqMicTimer.Enabled == true)
                {
                    reqMicTimes = 0;
                    reqMicTimer.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 请求发言 RequestMic
        /// </summary>
        public void RequestMic()
        {
            // enterGroupId is unsigned, so this only catches 0. This can run on a thread-pool
            // thread, so the message box may appear off the UI thread.
            if (this.enterGroupId <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请求发言失败！(不在会话组)");
            }
            else
            {
                // A new UserManager per request; the answer arrives through the static
                // RequestMicEvent.
                DataManager.UserManager userManager = new DataManager.UserManager();
                userManager.RequestMic(this.enterGroupId);
                userManager = null;
            }
        }

        private void GetVolume()
        {
            uint m_VolumeValue;             //定义保存声音大小的变量

            waveOutGetVolume(0, out m_VolumeValue);

            uint PTOSVOL_R, PTOSVOL_L;
            PTOSVOL_R = m_VolumeValue & 0x0000FFFF;
            PTOSVOL_L = (m_VolumeValue & 0xFFFF0000) >> 16;

            // waveOutGetVolume packs right channel in the low 16 bits and left in the high 16
            // bits, each 0..0xFFFF. The louder of the two is scaled to the trackbar range; e.g.
            // R=0x7FFF, L=0x8000 gives 0x8000*100/0xFFFF = 50.
            this.trackBar1_Play.Value = (int)Math.Max(PTOSVOL_R, PTOSVOL_L) * (this.trackBar1_Play.Maximum - this.trackBar1_Play.Minimum) / 0xFFFF;
        }

        /// <summary>
        /// Maps the trackbar value back to 0..0xFFFF and writes it to both channels. Example: value
        /// 50 on the range 0..100 gives 0xFFFF*50/100 = 32767 (0x7FFF) in each half.
        /// </summary>
        private void SetVolume()
        {
            uint VolumeCalc = (uint)(0xffff * this.trackBar1_Play.Value / (this.trackBar1_Play.Maximum - this.trackBar1_Play.Minimum)); 
            if (VolumeCalc < 0) VolumeCalc = 0;
            if (VolumeCalc > 0xffff) VolumeCalc = 0xffff; 

            uint m_VolumeValue_R = VolumeCalc;
            uint m_VolumeValue_L = VolumeCalc;

            waveOutSetVolume(0, (m_VolumeValue_R << 16) | m_VolumeValue_L);
        }

        /// <summary>
        /// The wave volume is set first; at the top of the slider the control also sends the
        /// WM_APPCOMMAND volume-up command 50 times to its own window.
        /// </summary>
        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            SetVolume();
            if (this.trackBar1_Play.Value == this.trackBar1_Play.Maximum) {
                for (int i = 1; i <= 50; i++) {
                    SendMessage(this.Handle, WM_APPCOMMAND, 197266, APPCOMMAND_VOLUME_UP);
                }
            }
        }

        /// <summary>
        /// Opens FormVolumeControl modally; the bar waits until it closes.
        /// </summary>
        private void btn_MaxVolume_Click(object sender, EventArgs e)
        {
            FormVolumeControl FrmVC = new FormVolumeControl();
            FrmVC.ShowDialog();
        }

        /// <summary>
        /// Static, so a subscriber hears changes from every instance.
        /// </summary>
        public static event EventHandler<RecordEnableChangeEventArgs> RecordEnableChangeEvent;

        /// <summary>
        /// Wired only to Rbtn_RecordYes, so it also fires when Yes becomes unchecked; the No branch
        /// then runs if No is already checked. Subscribers hear the change before the setting is
        /// saved.
        /// </summary>
        private void Rbtn_RecordYes_CheckedChanged(object sender, EventArgs e)
        {
            if (Rbtn_RecordYes.Checked)
            {
                if (RecordEnableChangeEvent != null) {
                    RecordEnableChangeEventArgs args = new RecordEnableChangeEventArgs();
                    args.IsEnabled = true;
                    RecordEnableChangeEvent(this, args);
                }
                Xml_UserPwd.SetRecordEnable("1");
            }
            else if (Rbtn_RecordNo.Checked)
            {
                if (RecordEnableChangeEvent != null) {
                    RecordEnableChangeEventArgs args = new RecordEnableChangeEventArgs();
                    args.IsEnabled = false;
                    RecordEnableChangeEvent(this, args);
                }
                Xml_UserPwd.SetRecordEnable("0");
            }
        }

        /// <summary>
        /// Shared by init and dispose: asks the audio manager to CloseIntPtr when one is assigned.
        /// </summary>
        public void CloseUC()
        {
            if (_AudioManager != null)
            {
                _AudioManager.CloseIntPtr();
            }
        }

        /// <summary>
        /// Opens the Windows sound control panel.
        /// </summary>
        private void btn_SetVolumn_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("mmsys.cpl");
        }

        /// <summary>
        /// Undoes the subscriptions made in eventload, to the static UserManager and DDCenter events
        /// and to the managers' events. These would otherwise keep this control alive.
        /// </summary>
        internal void dispose()
        {
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            DataManager.ActionManager.GetInstance().CallEvent -= new EventHandler<CallEventArgs>(ActionManager_CallEvent);
            DataManager.UserManager.CurrentGroupEvent -= new EventHandler<CurrentGroupEventArgs>(UserManager_CurrentGroupEvent);
            DataManager.UserManager.ReleaseMicEvent -= new EventHandler<ReleaseMicEventArgs>(UserManager_ReleaseMicEvent);
            DataManager.UserManager.LostMicEvent -= new EventHandler<LostMicEventArgs>(UserManager_LostMicEvent);
            DataManager.UserManager.MemberSpeakEvent -= new EventHandler<MemberSpeakEventArgs>(UserManager_MemberSpeakEvent);
            DataManager.UserManager.RequestMicEvent -= new EventHandler<RequestMicEventArgs>(UserManager_RequestMicEvent);

            DDCenter.OnKeyDownEvent -= new EventHandler<EventArgs>(DDCenter_OnKeyDownEvent);
            DDCenter.OnKeyUpEvent -= new EventHandler<EventArgs>(DDCenter_OnKeyUpEvent);
            DataManager.GroupManager.GetInstance().QueryMembersEvent -= new EventHandler<QueryMembersEventArgs>(GroupManager_GroupChangeEvent);
            _AudioManager.EndSendAudioEvent -= new EventHandler<AudioEventArgs>(_AudioManager_EndSendAudioEvent);

            this.CloseUC();
        }

        /// <summary>
        /// init runs when the control first loads.
        /// </summary>
        private void UcConversation_Load(object sender, EventArgs e)
        {
            this.init();
        }

        /// <summary>
        /// Sending audio has ended: the request flag is cleared and, if releaseMicUI marked a
        /// release while in a group, one ReleaseMic is sent and the mark cleared.
        /// </summary>
        private void _AudioManager_EndSendAudioEvent(object sender, AudioEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AudioEvent_handler(_AudioManager_EndSendAudioEvent), new object[] { sender, e });
            }
            else
            {
                try
                {
                    alreadyRequestMic = false;
                    this._AudioManager.SetRequestResult(false);
                    if (enterGroupId > 0)
                    {
                        if (this.shouldReleaseMic == true)
                        {
                            this.shouldReleaseMic = false;
                            DataManager.UserManager userManager = new DataManager.UserManager();
                            userManager.ReleaseMic(this.enterGroupId);
                            userManager = null;
                        }            
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
                }
            }
        }

        #endregion

        /// <summary>
        /// Raised by OnLeftGroup after its teardown.
        /// </summary>
        public event EventHandler leftGroupEvent;
    }

    #region ListView control

    public partial class UcConversation
    {
        /// <summary>
        /// ListView helpers with no thread marshalling, so callers must already be on the UI
        /// thread. Clear drops columns as well as items.
        /// </summary>
        private void clearlv(ListView lv)
        { 
            lv.Clear();
        }

        private void addLvItem(ListView lv, ListViewItem item)
        {
            lv.Items.Add(item);
        }

        private void addLvItems(ListView lv, List<ListViewItem> items)
        {
            foreach (ListViewItem item in items)
            {
                lv.Items.Add(item);
            }
        }

        private void removeLvItems(ListView lv, List<ListViewItem> items)
        {
            foreach (ListViewItem item in items)
            {
                lv.Items.Remove(item);
            }
        }

        /// <summary>
        /// Indices are removed one by one in list order, so each removal shifts the later ones: [1,
        /// 2] removes the items first at 1 and 3.
        /// </summary>
        private void removeLvItems(ListView lv, List<int> indexs)
        {
            foreach (int index in indexs)
            {
                lv.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// RemoveByKey matches the item Name; a key not found is skipped.
        /// </summary>
        private void removeLvItems(ListView lv, List<string> keys)
        {
            foreach (string key in keys)
            {
                lv.Items.RemoveByKey(key);
            }
        }

        /// <summary>
        /// Upsert by item Name: an unknown name is appended, a known one is replaced at the same
        /// index.
        /// </summary>
        private void edLvItems(ListView lv, List<ListViewItem> items)
        {
            int index;
            foreach (ListViewItem item in items)
            {
                index = lv.Items.IndexOfKey(item.Name);
                if (index < 0)
                {
                    addLvItem(lv, item);
                }
                else
                {
                    lv.Items[index] = item;
                }
            }
        }

        //查找listview中是否存在选项
        private bool findLvItem(ListView lv, ListViewItem item)
        {
            bool f = false;
            if (lv.Items.IndexOf(item) >= 0)
                f = true;
            return f;
        }

        /// <summary>
        /// Looks up by item Name key, not by text.
        /// </summary>
        private bool findLvItem(ListView lv, string key)
        {
            bool f = false;
            if (lv.Items.IndexOfKey(key) >= 0)
                f = true;
            return f;
        }
    }

    #endregion

    public partial class UcConversation
    {
        /// <summary>
        /// Out-of-group look: button visible but disabled, image 0.
        /// </summary>
        private void unEnterGroupUI()
        {
            this.zucallButton.Visible = true;
            this.zucallButton.Enabled = false;
            this.zucallButton.ImageIndex = 0;           
        }

        /// <summary>
        /// In-group idle look: button enabled, image 1.
        /// </summary>
        private void EnterGroupUI()
        {
            this.zucallButton.Visible = true;
            this.zucallButton.Enabled = true;
            this.zucallButton.ImageIndex = 1;
        }

        /// <summary>
        /// Switches to the talking state. btnState becomes MouseDown before recording starts, and
        /// the grant and retry handlers check that value. Image 3 marks the pressed button.
        /// </summary>
        private void gotmicUI()
        {
            if (this.InvokeRequired)
            {
                // Execute the same method, but this time on the GUI thread
                this.Invoke(new requestDo(gotmicUI));
            }
            else
            {
                btnState = BtnState.MouseDown;

                // Locks on the label object itself while setting its text.
                lock (this.SpeakMemberNamelabel) {
                    this.SpeakMemberNamelabel.Text = "我正在讲话！";
                }

                this.zucallButton.ImageIndex = 3;
                StartRecord();
                _AudioManager.PlaySound("memberGotMic.wav");
            }
        }

        /// <summary>
        /// Whether the push-to-talk press counts as held for the grant, loss and retry handlers.
        /// </summary>
        private enum BtnState
        {
            MouseUp,
            MouseDown,
        }
    }
}
