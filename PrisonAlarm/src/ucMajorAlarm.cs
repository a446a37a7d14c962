/*
 * Polls a dispatch web service on a timer for one unit's emergency alarms, lists each new alarm as
 * a grid row, and lets the operator open the guard's talk groups or finish an alarm from two
 * button columns. Start checks the settings, builds the service client and starts the timer. Each
 * tick sends an asynchronous query and turns the timer off. The reply handler adds rows, advances
 * _lastTime, raises the change event and turns the timer back on. A confirmed finish sends an
 * asynchronous request carrying the alarm, and its reply raises the completed event and removes
 * the row; bad settings and failed replies go to the error event rather than being thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;

using Prison.Alarm;

namespace Prison.Alarm
{
    /// <summary>
    /// DefaultEvent makes a designer double-click on the control wire up OnMajorAlarmChanged.
    /// </summary>
    [Description("用于紧急报警")]
    [DefaultEvent("OnMajorAlarmChanged")]
    public class ucMajorAlarm : UserControl
    {
        /// <summary>
        /// Polling interval in milliseconds; Start raises anything under 1000 to 1000.
        /// </summary>
        private int _timeStep = 1000;
        /// <summary>
        /// The setter stores any value; the 1000 floor is applied and the interval copied into the
        /// timer only inside Start, so a change made after Start has no effect until Start runs
        /// again.
        /// </summary>
        [DefaultValue(1000L)]
        [Category("监狱E通")]
        [Description("报警同步间隔-单位毫秒 最小=1000 默认 1000")]
        public int TimeStep
        {
            get { return _timeStep; }
            set { _timeStep = value; }
        }

        /// <summary>
        /// Start appends this to ServerAddress with no separator, so an address ending in a slash
        /// gives a double slash in the service Url.
        /// </summary>
        private string _serverPage = "/Manager/WebService/DispatchService.asmx";

        /// <summary>
        /// Must be set before Start; an empty value keeps polling from starting.
        /// </summary>
        private string _serverAddress = string.Empty;//服务器地址
        /// <summary>
        /// Read only in Start, so changing it later needs another Start to reach the service
        /// client.
        /// </summary>
        [Description("服务器平台地址")]
        [Category("监狱E通")]
        public string ServerAddress
        {
            get { return _serverAddress; }
            set { _serverAddress = value; }
        }
        
        /// <summary>
        /// Sent with every alarm query, every finish request and every talk-group lookup.
        /// </summary>
        private string _groupCode = string.Empty;
        [Description("单位32位编号，不同的监狱不一样")]
        [Category("监狱E通")]
        public string GroupCode
        {
            get { return _groupCode; }
            set { _groupCode = value; }
        }

        /// <summary>
        /// Hidden from the property grid, so it can only be set in code; it is written into the
        /// note sent with each finish request.
        /// </summary>
        private string _handlerName = "xxx";
        [Category("监狱E通")]
        [Description("报警调度员名册")]
        [Browsable(false)]
        [DefaultValue("xxx")]
        public string HandlerName
        {
            get { return _handlerName; }
            set { _handlerName = value; }
        }
        #region 事件回调
        /// <summary>
        /// Each event keeps its own backing delegate so the control can test it for null before
        /// raising; with no subscriber a raise does nothing.
        /// </summary>
        MajorAlarmChangedHandler _majorAlarmChanged;
        [Description("紧急报警发生变化时触发")]
        [Category("监狱E通")]
        public event MajorAlarmChangedHandler OnMajorAlarmChanged {
            add { _majorAlarmChanged += value; }
            remove { _majorAlarmChanged -= value; }
        }

        /// <summary>
        /// Subscribers receive the clicked alarm together with the guard's talk-group numbers from
        /// GetWorks.
        /// </summary>
        MajorAlarmOpenGroupHandler _majorAlarmOpenGroup;
        [Description("打开处警群组")]
        [Category("监狱E通")]
        public event MajorAlarmOpenGroupHandler OnMajorAlarmOpenGroup
        {
            add { _majorAlarmOpenGroup += value; }
            remove { _majorAlarmOpenGroup -= value; }
        }

        /// <summary>
        /// Raised only after the server confirms the finish, and before the row is removed, so
        /// handlers still find the alarm in the list.
        /// </summary>
        MajorAlarmCompletedHandler _majorAlarmCompleted;
        [Description("关闭或完成调度")]
        [Category("监狱E通")]
        public event MajorAlarmCompletedHandler OnMajorAlarmCompleted
        {
            add { _majorAlarmCompleted += value; }
            remove { _majorAlarmCompleted -= value; }
        }

        /// <summary>
        /// Carries a message string, either one of the control's own texts or an exception's
        /// Message.
        /// </summary>
        MajorAlarmErrorHandler _majorAlarmError;
        [Description("紧急报警处理模块出错")]
        [Category("监狱E通")]
        public event MajorAlarmErrorHandler OnMajorAlarmError {
            add { _majorAlarmError += value; }
            remove { _majorAlarmError -= value; }
        }

        MajorAlarmSearchingHandler _majorAlarmSearching;
        [Category("监狱E通")]
        [Description("定时执行查询的回调")]
        public event MajorAlarmSearchingHandler OnMajorAlarmSearching
        {
            add { _majorAlarmSearching += value; }
            remove { _majorAlarmSearching -= value; }
        }
        #endregion


        /// <summary>
        /// Null until Start passes its checks; the timer is started only after it is built, so
        /// ticks never see it null.
        /// </summary>
        private Prison.Alarm.AlarmWebService.DispatchService _alarmWebService = null;

        /// <summary>
        /// Empty until the first non-empty reply, so the first query asks from the server's own
        /// starting point.
        /// </summary>
        private string _lastTime = string.Empty;
		
		/// <summary>
		/// Row whose content was last clicked; it is the target of both the talk-group lookup and
		/// the finish request.
		/// </summary>
		private MajorAlarm _currentMajorAlarm = null;

        /// <summary>
        /// Owns the timer and binding source, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ucMajorAlarm()
        {
            // Only builds the grid and timer; nothing is polled until Start is called.
            InitializeComponent();
        }

        /// <summary>
        /// Checks settings, builds the service client and starts polling. Must run before any grid
        /// click, since the click handler uses _alarmWebService.
        /// </summary>
        public void Start()
        {
            // Values below 1000 are reported and then raised to 1000 instead of stopping start-up.
            if (_timeStep < 1000)
            {
                if (_majorAlarmError != null) _majorAlarmError(this, "属性 TimeStep 值,不能小于1000毫秒");
                _timeStep = 1000;
            }

            // A missing address or group code reports an error and leaves the timer off.
            if (string.IsNullOrEmpty(_serverAddress))
            {
                if (_majorAlarmError != null) _majorAlarmError(this, "请配置服务器地址 ServerAddress");
                return;
            }
            if (string.IsNullOrEmpty(_groupCode))
            {
                if (_majorAlarmError != null) _majorAlarmError(this, "请配置查询单位的唯一编号 GroupCode");
                return;
            }

            _alarmWebService = new Prison.Alarm.AlarmWebService.DispatchService();
            _alarmWebService.Url = _serverAddress + _serverPage;
            // Handlers are attached to a new client on each call, so calling Start again replaces
            // the old client rather than adding to it.
            _alarmWebService.GetKeyAlarmCompleted += new Prison.Alarm.AlarmWebService.GetKeyAlarmCompletedEventHandler(_alarmWebService_GetKeyAlarmCompleted);
            _alarmWebService.HandleKeyAlarmCompleted += new Prison.Alarm.AlarmWebService.HandleKeyAlarmCompletedEventHandler(_alarmWebService_HandleKeyAlarmCompleted);

            // Example: TimeStep set to 500 is raised to 1000 above, so the timer fires every 1000
            // ms.
            dataTimer.Interval = _timeStep;
            dataTimer.Start();
        }

        /// <summary>
        /// A transport error or a false result both count as failure; the row stays listed and no
        /// completed event is raised, so the operator can press finish again.
        /// </summary>
        private void _alarmWebService_HandleKeyAlarmCompleted(object sender, Prison.Alarm.AlarmWebService.HandleKeyAlarmCompletedEventArgs e)
        {
            // Error is tested first because reading Result on failed async event arguments throws;
            // the short-circuit reads Result only when Error is null.
            if (e.Error != null || !e.Result)
            {
                if (_majorAlarmError != null) _majorAlarmError(this, e.Error != null ? e.Error.Message : "完成报警信息的调度失败");
                return;
            }
            // The alarm sent with the request, whatever row is current when the reply arrives.
            MajorAlarm finished = (MajorAlarm)e.UserState;
            if (_majorAlarmCompleted != null) _majorAlarmCompleted(this, new Prison.Alarm.Args.MajorAlarmEventArgs(finished));
            majorAlarmBindingSource.Remove(finished);
        }

        /// <summary>
        /// With the event-based async pattern started from the UI thread, this runs on the UI
        /// thread, so the binding source can be changed directly.
        /// </summary>
        private void _alarmWebService_GetKeyAlarmCompleted(object sender, Prison.Alarm.AlarmWebService.GetKeyAlarmCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    Prison.Alarm.AlarmWebService.KeyAlarmResult result = e.Result;
                    // ResultCount decides the branch, not the list length; a nonzero count with a
                    // null AlarmList throws in the loop and the catch below reports it.
                    if (result.ResultCount != 0)
                    {
                        foreach (Prison.Alarm.AlarmWebService.KeyAlarmInfo info in result.AlarmList)
                        {
                            // Each reply entry becomes a new row appended at the end; rows already
                            // listed are not checked, so an alarm the server returns twice is
                            // shown twice.
                            MajorAlarm alarm = new MajorAlarm();
                            alarm.AlarmID = info.AlarmID;
                            alarm.GroupID = info.GroupID;
                            alarm.GroupName = info.GroupName;
                            alarm.GuardID = info.GuardID;
                            alarm.GuardName = info.GuardName;
                            alarm.GuardPhoneNum = info.GuardPhoneNum;
                            // Example: a time of 14:05 on 3 March 2024 shows as "2024年03月03日
                            // 14:05".
                            alarm.AlarmTime = info.AlarmTime.ToString("yyyy年MM月dd日 HH:mm");
                            majorAlarmBindingSource.Add(alarm);
                        }

                        // Advanced only when alarms arrived, so an empty or failed reply repeats
                        // the same window on the next tick.
                        this._lastTime = result.LastTime;

                        // Reports the count of this batch, while the empty branch below reports
                        // the total rows already listed.
                        if (_majorAlarmChanged != null) _majorAlarmChanged(this, Prison.Alarm.Enums.ChangeType.NewAlarm, result.ResultCount);
                    }
                    else
                    {
                        if (_majorAlarmChanged != null) _majorAlarmChanged(this, Prison.Alarm.Enums.ChangeType.None, majorAlarmBindingSource.Count);
                    }
                }
                else
                {
                    // _lastTime is left as it was, so the next tick asks for the same window
                    // again.
                    if (_majorAlarmError != null) _majorAlarmError(this, e.Error.Message);
                }
            }
            catch (Exception ex)
            {
                // If mapping fails partway, rows added before the failure stay listed while
                // _lastTime is not advanced, so the next reply can add those alarms again.
                if (_majorAlarmError != null) _majorAlarmError(this, ex.Message);
            }
            finally
            {
                // Re-arms polling after every reply, including errors; without this the list would
                // stop refreshing after the first query.
                dataTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Only turns the timer off; the service client and the listed rows are kept.
        /// </summary>
        protected void Stop()
        {
            dataTimer.Stop();
        }

        private void dataTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The reply lands in _alarmWebService_GetKeyAlarmCompleted; _lastTime goes with it
                // so the server can return only alarms after the last batch.
                this._alarmWebService.GetKeyAlarmAsync(this._groupCode, this._lastTime);// 获取告警信息
            }
            catch (Exception ex)
            {
                if (_majorAlarmError != null) _majorAlarmError(this, ex.Message);
            }
            finally
            {
                // The timer stays off until the reply handler turns it back on, so a slow server
                // never has two queries in flight. Runs even when the call throws, so a failed
                // send stops polling.
                dataTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the two button columns; clicks on text cells just record the current row.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
			// Header cells report a RowIndex of -1 and carry no bound alarm.
			if(e.RowIndex == -1)
			     return;
			// Set before the column check, so any click on a row's content makes that row current.
			_currentMajorAlarm = (MajorAlarm) this.dataGridView1.CurrentRow.DataBoundItem;
			// Column 7 is the talk-group button and column 8 the finish button, by their order in
			// Columns.AddRange; reordering columns changes these indexes.
			if(e.ColumnIndex == 7)
			{
				if (_majorAlarmOpenGroup != null){
					// Built from the row recorded above, not from the clicked cell, so both match
					// only because the click made that row current.
					Prison.Alarm.Args.MajorAlarmEventArgs mae = new Prison.Alarm.Args.MajorAlarmEventArgs(_currentMajorAlarm);
                    // Blocking call on the UI thread, made only when a host listens for the
                    // open-group event.
                    int[] groups = _alarmWebService.GetWorks(this._groupCode,this._currentMajorAlarm.GuardID); // 获取用户的警组 
                    // Passes the alarm and the looked-up group numbers together so the host can
                    // open the talk group for that guard.
                    _majorAlarmOpenGroup(this, mae,new Prison.Alarm.Args.GroupTalkEventArgs(groups)); // 打开警组
				}
			}
			else if(e.ColumnIndex == 8)
			{
				// Answering No leaves the row, the server and the events untouched.
				if (MessageBox.Show("是否要完成此条报警信息的调度？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Raised before the server confirms; the row is removed only once
                    // HandleKeyAlarmCompleted fires.
                    if (_majorAlarmChanged != null) _majorAlarmChanged(this, Prison.Alarm.Enums.ChangeType.FinshAlarm, 1);
                    // Example: with the default name "xxx" the note sent reads
                    // "调度员-[xxx]-对此报警信息进行调度"; the alarm is passed as user state so its reply
                    // removes that exact row.
                    _alarmWebService.HandleKeyAlarmAsync(this._groupCode, this._currentMajorAlarm.AlarmID, "调度员-[" + this._handlerName + "]-对此报警信息进行调度", this._currentMajorAlarm);
                }
			}
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the timer and binding source; the grid goes with the
            // base class through Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataTimer = new System.Windows.Forms.Timer(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.majorAlarmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.AlarmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guardNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alarmIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guardIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guardPhoneNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.操作 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.majorAlarmBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dataTimer
            // 
            this.dataTimer.Tick += new System.EventHandler(this.dataTimer_Tick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AlarmTime,
            this.guardNameDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn4,
            this.alarmIDDataGridViewTextBoxColumn,
            this.guardIDDataGridViewTextBoxColumn,
            this.guardPhoneNumDataGridViewTextBoxColumn,
            this.groupIDDataGridViewTextBoxColumn,
            this.操作,
            this.Column1});
            this.dataGridView1.DataSource = this.majorAlarmBindingSource;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersWidth = 30;
            this.dataGridView1.RowTemplate.DividerHeight = 2;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(549, 322);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // majorAlarmBindingSource
            // 
            this.majorAlarmBindingSource.DataSource = typeof(MajorAlarm);
            // 
            // AlarmTime
            // 
            this.AlarmTime.DataPropertyName = "AlarmTime";
            this.AlarmTime.FillWeight = 20F;
            this.AlarmTime.HeaderText = "报警时间";
            this.AlarmTime.MinimumWidth = 65;
            this.AlarmTime.Name = "AlarmTime";
            this.AlarmTime.ReadOnly = true;
            // 
            // guardNameDataGridViewTextBoxColumn
            // 
            this.guardNameDataGridViewTextBoxColumn.DataPropertyName = "GuardName";
            this.guardNameDataGridViewTextBoxColumn.FillWeight = 51.35979F;
            this.guardNameDataGridViewTextBoxColumn.HeaderText = "姓名";
            this.guardNameDataGridViewTextBoxColumn.Name = "guardNameDataGridViewTextBoxColumn";
            this.guardNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "GroupName";
            this.dataGridViewTextBoxColumn4.FillWeight = 51.35979F;
            this.dataGridViewTextBoxColumn4.HeaderText = "单位";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // alarmIDDataGridViewTextBoxColumn
            // 
            this.alarmIDDataGridViewTextBoxColumn.DataPropertyName = "AlarmID";
            this.alarmIDDataGridViewTextBoxColumn.HeaderText = "AlarmID";
            this.alarmIDDataGridViewTextBoxColumn.Name = "alarmIDDataGridViewTextBoxColumn";
            this.alarmIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.alarmIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // guardIDDataGridViewTextBoxColumn
            // 
            this.guardIDDataGridViewTextBoxColumn.DataPropertyName = "GuardID";
            this.guardIDDataGridViewTextBoxColumn.HeaderText = "GuardID";
            this.guardIDDataGridViewTextBoxColumn.Name = "guardIDDataGridViewTextBoxColumn";
            this.guardIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.guardIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // guardPhoneNumDataGridViewTextBoxColumn
            // 
            this.guardPhoneNumDataGridViewTextBoxColumn.DataPropertyName = "GuardPhoneNum";
            this.guardPhoneNumDataGridViewTextBoxColumn.HeaderText = "GuardPhoneNum";
            this.guardPhoneNumDataGridViewTextBoxColumn.Name = "guardPhoneNumDataGridViewTextBoxColumn";
            this.guardPhoneNumDataGridViewTextBoxColumn.ReadOnly = true;
            this.guardPhoneNumDataGridViewTextBoxColumn.Visible = false;
            // 
            // groupIDDataGridViewTextBoxColumn
            // 
            this.groupIDDataGridViewTextBoxColumn.DataPropertyName = "GroupID";
            this.groupIDDataGridViewTextBoxColumn.HeaderText = "GroupID";
            this.groupIDDataGridViewTextBoxColumn.Name = "groupIDDataGridViewTextBoxColumn";
            this.groupIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.groupIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // 操作
            // 
            this.操作.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.操作.FillWeight = 93.27411F;
            this.操作.HeaderText = "处警群组";
            this.操作.Name = "操作";
            this.操作.ReadOnly = true;
            this.操作.Text = "处警群组";
            this.操作.ToolTipText = "处警群组";
            this.操作.UseColumnTextForButtonValue = true;
            this.操作.Width = 59;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column1.FillWeight = 126.9036F;
            this.Column1.HeaderText = "--完毕--";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Text = "完毕";
            this.Column1.ToolTipText = "处警群组";
            this.Column1.UseColumnTextForButtonValue = true;
            this.Column1.Width = 59;
            // 
            // ucMajorAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "ucMajorAlarm";
            this.Size = new System.Drawing.Size(549, 322);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.majorAlarmBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread alongside the grid and the reply
        /// handlers.
        /// </summary>
        private System.Windows.Forms.Timer dataTimer;
        private DataGridView dataGridView1;
        /// <summary>
        /// Holds the MajorAlarm rows the grid shows; rows are added by the query reply and removed
        /// by the finish reply.
        /// </summary>
        private BindingSource majorAlarmBindingSource;
        private DataGridViewTextBoxColumn AlarmTime;
        private DataGridViewTextBoxColumn guardNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn alarmIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn guardIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn guardPhoneNumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn groupIDDataGridViewTextBoxColumn;
        /// <summary>
        /// Talk-group button column, at index 7 in Columns.AddRange, which the click handler tests.
        /// </summary>
        private DataGridViewButtonColumn 操作;
        /// <summary>
        /// Finish button column, at index 8, which opens the confirmation dialog.
        /// </summary>
        private DataGridViewButtonColumn Column1;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn alarmTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn groupNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn phoneNumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iMSIDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    }
}
