/*
 * Builds the dispatch console window in code from the settings collection and wires it to
 * DDCenter, the optional alarm panel and caller-ID reader, and the NetManager kick-out events. The
 * constructor creates and subscribes everything, Load starts the alarm panel and caller-ID, and
 * FormClosed removes the handlers from the shared common and NetManager events. The space bar
 * becomes a press-and-release pair for DDCenter, kept paired by spaceDown, and a kick-out closes
 * the form only once, guarded by kickedOut.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Broadcast;
using CallNumber;
using DataManager;
using DdtView;
using Entity;
using Prison.Alarm;
using Prison.Alarm.Args;

namespace TYDJ
{
    /// <summary>
    /// The main window: DDCenter with the host's part of it, a button for the broadcast window,
    /// the alarm panel and the caller-ID line when the settings ask for them. It closes when the
    /// server kicks the console out.
    /// </summary>
    public class FormMain : Form
    {
        private DDCenter ddCenter;
        private Label label_Call;
        private Label label_AlarmError;
        private ucMajorAlarm majorAlarm;
        private GetCall getCall;
        /// <summary>
        /// True between a space press that was passed to DDCenter and its release.
        /// </summary>
        private bool spaceDown = false;
        private bool kickedOut = false;

        public FormMain(NameValueCollection settings)
        {
            this.Text = "调度台";
            // Maximized fills the screen where a window manager does it; the size does where none runs.
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            // Lets the form's OnKeyDown and OnKeyUp see the space bar before the focused child
            // does.
            this.KeyPreview = true;

            ddCenter = new DDCenter();
            ddCenter.Dock = DockStyle.Fill;
            // Any stored colour other than "blue", including the "green" default, gives the green
            // style.
            ddCenter.SetColorStyle(Xml_UserPwd.SetColor == "blue" ? common.ColorStyle.Blue : common.ColorStyle.Green);
            ddCenter.CheckedMemberForm = new FromCheckedMember();
            ddCenter.OnJoinGroupEver += (sender, e) => OpenGroupPicker(UcQueryGroup.JoinGroupType.InGroupEver);
            ddCenter.OnJoinGroupTem += (sender, e) => OpenGroupPicker(UcQueryGroup.JoinGroupType.InGroupTems);
            common.ShowMemberInfo += common_ShowMemberInfo;

            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 30;
            Button btn_Broadcast = new Button();
            btn_Broadcast.Text = "广播";
            btn_Broadcast.Location = new Point(4, 3);
            btn_Broadcast.TabStop = false;
            btn_Broadcast.Click += (sender, e) => new FormBroadcast().Show(this);
            label_Call = new Label();
            label_Call.AutoSize = true;
            label_Call.Location = new Point(90, 8);
            label_AlarmError = new Label();
            label_AlarmError.AutoSize = true;
            label_AlarmError.Location = new Point(400, 8);
            top.Controls.Add(btn_Broadcast);
            top.Controls.Add(label_Call);
            top.Controls.Add(label_AlarmError);

            // ddCenter is added first so that docking lays it out last and it fills what the top
            // bar and the bottom alarm panel leave.
            this.Controls.Add(ddCenter);
            // The alarm panel exists only when AlarmServer is set; elsewhere majorAlarm stays null
            // and Load skips it.
            if (!string.IsNullOrEmpty(settings["AlarmServer"]))
            {
                majorAlarm = new ucMajorAlarm();
                majorAlarm.ServerAddress = settings["AlarmServer"];
                majorAlarm.GroupCode = settings["AlarmGroupCode"];
                majorAlarm.Dock = DockStyle.Bottom;
                majorAlarm.Height = 160;
                majorAlarm.OnMajorAlarmOpenGroup += majorAlarm_OnMajorAlarmOpenGroup;
                majorAlarm.OnMajorAlarmError += (sender, message) => label_AlarmError.Text = message;
                this.Controls.Add(majorAlarm);
            }
            this.Controls.Add(top);

            // Caller ID is turned on only by the exact value "1".
            if (settings["CallerId"] == "1")
            {
                getCall = new GetCall();
                getCall.OnCall += (sender, e) => label_Call.Text = "来电：" + e.phonenum;
            }
            // Both events go to one handler, and kickedOut makes the second of the pair a no-op.
            NetManager.getNetManager().PushKickOutEvent += netManager_KickOut;
            NetManager.getNetManager().KickOutEvent += netManager_KickOut;
            this.Load += FormMain_Load;
            this.FormClosed += FormMain_FormClosed;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            ddCenter.KeysEventOpen();
            if (majorAlarm != null)
            {
                majorAlarm.Start();
            }
            if (getCall != null)
            {
                // Whatever Open returns is shown on the caller line until the first call replaces
                // it.
                label_Call.Text = getCall.Open();
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // These events belong to shared objects, so the handlers are removed here to stop them
            // reaching a closed form.
            common.ShowMemberInfo -= common_ShowMemberInfo;
            NetManager.getNetManager().PushKickOutEvent -= netManager_KickOut;
            NetManager.getNetManager().KickOutEvent -= netManager_KickOut;
            ddCenter.dispose();
        }

        private void common_ShowMemberInfo(uint uid)
        {
            new FormMemberInfo(uid).Show(this);
        }

        /// <summary>
        /// Kicked out by the server (the push with its reason, then the closed connection): the
        /// reason is shown once and the console closes.
        /// </summary>
        private void netManager_KickOut(object sender, KickOutEventArgs e)
        {
            // The event may arrive off the UI thread; BeginInvoke runs the body on the UI thread,
            // so kickedOut is only read and set there.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if (kickedOut)
                {
                    return;
                }
                // Set before the message box, because the box runs a message loop in which the
                // second queued call can already run.
                kickedOut = true;
                MessageBox.Show(this, e.reason, "已被踢下线", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }));
        }

        /// <summary>
        /// The group picker for the members in common.dropItemsUid; it closes once they are sent.
        /// </summary>
        private void OpenGroupPicker(UcQueryGroup.JoinGroupType type)
        {
            Form picker = new Form();
            picker.Text = "选择群组";
            picker.StartPosition = FormStartPosition.CenterParent;
            picker.ClientSize = new Size(240, 360);
            UcQueryGroup query = new UcQueryGroup();
            query.Dock = DockStyle.Fill;
            query.JoinType = type;
            // The picker is modal, so this method returns only after the join completes or the
            // user closes the window.
            query.onCompleteJoin += (sender, e) => picker.Close();
            picker.Controls.Add(query);
            picker.ShowDialog(this);
        }

        /// <summary>
        /// The alarm's talk groups are the guard's: DDCenter turns to the first that is known.
        /// </summary>
        private void majorAlarm_OnMajorAlarmOpenGroup(object sender, MajorAlarmEventArgs e, GroupTalkEventArgs g)
        {
            foreach (int gid in g.Groups)
            {
                // Groups the client does not know are skipped; e.g. with Groups {7, 3} and only 3
                // in GroupList, DDCenter turns to 3, and with none known nothing happens.
                GroupEntity group = dataManager.GroupList.Find(x => x.GroupId == (uint)gid);
                if (group != null)
                {
                    ddCenter.OnTurnToGroup(group.GroupId, group.GroupName);
                    return;
                }
            }
        }

        /// <summary>
        /// A space typed into a text box stays text.
        /// </summary>
        private bool TextHasFocus()
        {
            Control focused = this.ActiveControl;
            // Follows nested active controls down to the innermost one, e.g. form, then a user
            // control, then its TextBox.
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
            {
                focused = ((ContainerControl)focused).ActiveControl;
            }
            return focused is TextBoxBase;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && !TextHasFocus())
            {
                // Key repeat sends more KeyDowns while space is held; spaceDown passes only the
                // first to DDCenter.
                if (!spaceDown)
                {
                    spaceDown = true;
                    ddCenter.KeyDownFunction();
                }
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Only a release whose press was taken reaches DDCenter, so a space typed into a text
            // box causes no KeyUpFunction call.
            if (e.KeyCode == Keys.Space && spaceDown)
            {
                spaceDown = false;
                ddCenter.KeyUpFunction();
                e.Handled = true;
            }
            base.OnKeyUp(e);
        }
    }
}
