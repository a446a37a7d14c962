namespace DdtView 
{
    partial class DDCenter
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DDCenter));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1_1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_RecordQuery = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_AllMembers = new System.Windows.Forms.Button();
            this.splitContainerForMain = new System.Windows.Forms.SplitContainer();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.GPSMapTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.titleButton2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer_Big = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lb_UserName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ucConversation1 = new DdtView.UcConversation();
            this.ucGroup1 = new DdtView.UcGroup();
            this.ucRecordFiles1 = new DdtView.UcRecordFiles();
            this.ucGPSMap1 = new DdtView.UcGPSMap();
            this.ucMembers1 = new DdtView.UcMembers();
            this.ucCallInLog1 = new DdtView.UcCallInLog();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer1_1.Panel1.SuspendLayout();
            this.splitContainer1_1.Panel2.SuspendLayout();
            this.splitContainer1_1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainerForMain.Panel1.SuspendLayout();
            this.splitContainerForMain.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.GPSMapTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer_Big.Panel1.SuspendLayout();
            this.splitContainer_Big.Panel2.SuspendLayout();
            this.splitContainer_Big.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer1_1);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerForMain);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(795, 444);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer1_1
            // 
            this.splitContainer1_1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1_1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1_1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1_1.Name = "splitContainer1_1";
            this.splitContainer1_1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1_1.Panel1
            // 
            this.splitContainer1_1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1_1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1_1.Panel1MinSize = 23;
            // 
            // splitContainer1_1.Panel2
            // 
            this.splitContainer1_1.Panel2.Controls.Add(this.ucRecordFiles1);
            this.splitContainer1_1.Panel2MinSize = 0;
            this.splitContainer1_1.Size = new System.Drawing.Size(250, 444);
            this.splitContainer1_1.SplitterDistance = 283;
            this.splitContainer1_1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucGroup1);
            this.panel2.Controls.Add(this.btn_RecordQuery);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(250, 253);
            this.panel2.TabIndex = 1;
            // 
            // btn_RecordQuery
            // 
            this.btn_RecordQuery.BackColor = System.Drawing.Color.Transparent;
            this.btn_RecordQuery.BackgroundImage = global::DdtView.Properties.Resources.全部用户01;
            this.btn_RecordQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_RecordQuery.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btn_RecordQuery.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btn_RecordQuery.FlatAppearance.BorderSize = 0;
            this.btn_RecordQuery.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonShadow;
            this.btn_RecordQuery.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonShadow;
            this.btn_RecordQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RecordQuery.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RecordQuery.ForeColor = System.Drawing.Color.Black;
            this.btn_RecordQuery.ImageKey = "全部用户01.png";
            this.btn_RecordQuery.Location = new System.Drawing.Point(0, 223);
            this.btn_RecordQuery.Margin = new System.Windows.Forms.Padding(0);
            this.btn_RecordQuery.MinimumSize = new System.Drawing.Size(250, 23);
            this.btn_RecordQuery.Name = "btn_RecordQuery";
            this.btn_RecordQuery.Size = new System.Drawing.Size(250, 30);
            this.btn_RecordQuery.TabIndex = 2;
            this.btn_RecordQuery.Text = "当前组录音查询";
            this.btn_RecordQuery.UseVisualStyleBackColor = false;
            this.btn_RecordQuery.Click += new System.EventHandler(this.btn_RecordQuery_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn_AllMembers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 30);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("宋体", 8.5F);
            this.button1.Location = new System.Drawing.Point(186, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(61, 24);
            this.button1.TabIndex = 5;
            this.button1.Text = "新建组";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_AllMembers
            // 
            this.btn_AllMembers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AllMembers.BackColor = System.Drawing.Color.Transparent;
            this.btn_AllMembers.BackgroundImage = global::DdtView.Properties.Resources.全部用户01;
            this.btn_AllMembers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_AllMembers.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btn_AllMembers.FlatAppearance.BorderSize = 0;
            this.btn_AllMembers.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonShadow;
            this.btn_AllMembers.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonShadow;
            this.btn_AllMembers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AllMembers.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_AllMembers.ForeColor = System.Drawing.Color.Black;
            this.btn_AllMembers.ImageKey = "全部用户01.png";
            this.btn_AllMembers.Location = new System.Drawing.Point(0, 0);
            this.btn_AllMembers.Margin = new System.Windows.Forms.Padding(0);
            this.btn_AllMembers.MinimumSize = new System.Drawing.Size(250, 23);
            this.btn_AllMembers.Name = "btn_AllMembers";
            this.btn_AllMembers.Size = new System.Drawing.Size(250, 30);
            this.btn_AllMembers.TabIndex = 0;
            this.btn_AllMembers.Text = "全部用户";
            this.btn_AllMembers.UseVisualStyleBackColor = false;
            this.btn_AllMembers.Click += new System.EventHandler(this.btn_AllMembers_Click);
            // 
            // splitContainerForMain
            // 
            this.splitContainerForMain.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerForMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerForMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerForMain.IsSplitterFixed = true;
            this.splitContainerForMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerForMain.Name = "splitContainerForMain";
            this.splitContainerForMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerForMain.Panel1
            // 
            this.splitContainerForMain.Panel1.Controls.Add(this.MainTabControl);
            this.splitContainerForMain.Panel2Collapsed = true;
            this.splitContainerForMain.Panel2MinSize = 0;
            this.splitContainerForMain.Size = new System.Drawing.Size(541, 444);
            this.splitContainerForMain.SplitterDistance = 216;
            this.splitContainerForMain.TabIndex = 0;
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.GPSMapTabPage);
            this.MainTabControl.Controls.Add(this.groupBox1);
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Location = new System.Drawing.Point(0, 0);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(541, 444);
            this.MainTabControl.TabIndex = 2;
            this.MainTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MainTabControl_Selecting_1);
            this.MainTabControl.SelectedIndexChanged += new System.EventHandler(this.MainTabControl_SelectedIndexChanged);
            // 
            // GPSMapTabPage
            // 
            this.GPSMapTabPage.BackColor = System.Drawing.Color.Transparent;
            this.GPSMapTabPage.Controls.Add(this.ucGPSMap1);
            this.GPSMapTabPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GPSMapTabPage.Location = new System.Drawing.Point(4, 21);
            this.GPSMapTabPage.Name = "GPSMapTabPage";
            this.GPSMapTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GPSMapTabPage.Size = new System.Drawing.Size(533, 419);
            this.GPSMapTabPage.TabIndex = 1;
            this.GPSMapTabPage.Text = "GPS地图";
            this.GPSMapTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.ucMembers1);
            this.groupBox1.Location = new System.Drawing.Point(4, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3);
            this.groupBox1.Size = new System.Drawing.Size(533, 419);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "成员列表";
            this.groupBox1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button2.Font = new System.Drawing.Font("宋体", 8.5F);
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button2.Location = new System.Drawing.Point(443, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(39, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "离开";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // titleButton2
            // 
            this.titleButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.titleButton2.BackColor = System.Drawing.Color.Transparent;
            this.titleButton2.BackgroundImage = global::DdtView.Properties.Resources.未进入组01;
            this.titleButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titleButton2.FlatAppearance.BorderSize = 0;
            this.titleButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.titleButton2.Font = new System.Drawing.Font("宋体", 9F);
            this.titleButton2.ImageKey = "(无)";
            this.titleButton2.Location = new System.Drawing.Point(240, 2);
            this.titleButton2.Margin = new System.Windows.Forms.Padding(0);
            this.titleButton2.MinimumSize = new System.Drawing.Size(200, 23);
            this.titleButton2.Name = "titleButton2";
            this.titleButton2.Size = new System.Drawing.Size(200, 24);
            this.titleButton2.TabIndex = 2;
            this.titleButton2.Text = "未进入组";
            this.titleButton2.UseVisualStyleBackColor = false;
            this.titleButton2.Click += new System.EventHandler(this.titleButton2_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前登录用户：";
            // 
            // splitContainer_Big
            // 
            this.splitContainer_Big.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer_Big.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Big.IsSplitterFixed = true;
            this.splitContainer_Big.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Big.Name = "splitContainer_Big";
            this.splitContainer_Big.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Big.Panel1
            // 
            this.splitContainer_Big.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer_Big.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer_Big.Panel2
            // 
            this.splitContainer_Big.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer_Big.Size = new System.Drawing.Size(795, 481);
            this.splitContainer_Big.SplitterDistance = 33;
            this.splitContainer_Big.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lb_UserName);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.ucConversation1);
            this.panel3.Controls.Add(this.titleButton2);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(795, 33);
            this.panel3.TabIndex = 5;
            // 
            // lb_UserName
            // 
            this.lb_UserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_UserName.AutoSize = true;
            this.lb_UserName.Location = new System.Drawing.Point(94, 9);
            this.lb_UserName.Name = "lb_UserName";
            this.lb_UserName.Size = new System.Drawing.Size(41, 12);
            this.lb_UserName.TabIndex = 5;
            this.lb_UserName.Text = "用户名";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(181, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "所在群组：";
            // 
            // ucConversation1
            // 
            this.ucConversation1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucConversation1.BackColor = System.Drawing.Color.Transparent;
            this.ucConversation1.enterGroupId = ((uint)(0u));
            this.ucConversation1.isActivate = false;
            this.ucConversation1.isOneCall = false;
            this.ucConversation1.Location = new System.Drawing.Point(480, 3);
            this.ucConversation1.MinimumSize = new System.Drawing.Size(250, 20);
            this.ucConversation1.Name = "ucConversation1";
            this.ucConversation1.Size = new System.Drawing.Size(309, 30);
            this.ucConversation1.TabIndex = 1;
            this.ucConversation1.leftGroupEvent += new System.EventHandler(this.ucConversation1_leftGroupEvent);
            // 
            // ucGroup1
            // 
            this.ucGroup1.BackColor = System.Drawing.Color.White;
            this.ucGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGroup1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.ucGroup1.Location = new System.Drawing.Point(0, 0);
            this.ucGroup1.MinimumSize = new System.Drawing.Size(250, 0);
            this.ucGroup1.Name = "ucGroup1";
            this.ucGroup1.SetedImageList = null;
            this.ucGroup1.Size = new System.Drawing.Size(250, 223);
            this.ucGroup1.TabIndex = 1;
            this.ucGroup1.onMouseRight += new System.EventHandler<System.EventArgs>(this.ucGroup1_onMouseRight);
            this.ucGroup1.OnKeyUnable += new System.EventHandler<System.EventArgs>(this.ucGroup1_OnKeyUnable);
            this.ucGroup1.onDownListViewEvent += new System.EventHandler<System.Windows.Forms.TreeViewEventArgs>(this.ucGroup1_onDownListViewEvent);
            this.ucGroup1.EventLoadGroups += new System.EventHandler<System.Windows.Forms.TreeViewEventArgs>(this.ucGroup1_EventLoadGroups);
            this.ucGroup1.OnEnterGroup += new System.EventHandler<System.Windows.Forms.TreeViewEventArgs>(this.ucGroup1_OnEnterGroup);
            this.ucGroup1.OnQueryGroupMembers += new System.EventHandler<System.Windows.Forms.TreeViewEventArgs>(this.ucGroup1_OnQueryGroupMembers);
            this.ucGroup1.OnKeyEnable += new System.EventHandler<System.EventArgs>(this.ucGroup1_OnKeyEnable);
            // 
            // ucRecordFiles1
            // 
            this.ucRecordFiles1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRecordFiles1.Location = new System.Drawing.Point(0, 0);
            this.ucRecordFiles1.Name = "ucRecordFiles1";
            this.ucRecordFiles1.Size = new System.Drawing.Size(250, 157);
            this.ucRecordFiles1.TabIndex = 0;
            // 
            // ucGPSMap1
            // 
            this.ucGPSMap1.BackColor = System.Drawing.SystemColors.Control;
            this.ucGPSMap1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGPSMap1.Location = new System.Drawing.Point(3, 3);
            this.ucGPSMap1.Name = "ucGPSMap1";
            this.ucGPSMap1.PasWord = null;
            this.ucGPSMap1.Size = new System.Drawing.Size(527, 413);
            this.ucGPSMap1.TabIndex = 0;
            this.ucGPSMap1.UID = ((uint)(0u));
            this.ucGPSMap1.uIDList = null;
            this.ucGPSMap1.UserName = null;
            this.ucGPSMap1.WebServiceUrl = null;
            this.ucGPSMap1.OnKeyUnable += new System.EventHandler<System.EventArgs>(this.ucGPSMap1_OnKeyUnable);
            this.ucGPSMap1.OnClearSelelct += new System.EventHandler<Entity.ServerResponseEventArgs>(this.ucGPSMap1_OnClearSelelct);
            this.ucGPSMap1.OnClearAll += new System.EventHandler<System.EventArgs>(this.ucGPSMap1_OnClearAll);
            this.ucGPSMap1.OnKeyEnable += new System.EventHandler<System.EventArgs>(this.ucGPSMap1_OnKeyEnable);
            // 
            // ucMembers1
            // 
            this.ucMembers1.BackColor = System.Drawing.SystemColors.Window;
            this.ucMembers1.currentEnterGroupId = ((uint)(0u));
            this.ucMembers1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMembers1.imgType = common.ImgType.Big;
            this.ucMembers1.isConversationMode = false;
            this.ucMembers1.isDepartmentGroup = false;
            this.ucMembers1.isGetChild = false;
            this.ucMembers1.Location = new System.Drawing.Point(3, 3);
            this.ucMembers1.Name = "ucMembers1";
            this.ucMembers1.queryGroupId = ((uint)(0u));
            this.ucMembers1.Size = new System.Drawing.Size(527, 413);
            this.ucMembers1.sys_gid = ((uint)(0u));
            this.ucMembers1.TabIndex = 0;
            this.ucMembers1.onMouseRight += new System.EventHandler<System.EventArgs>(this.ucMembers1_onHideSelectedForm);
            this.ucMembers1.OnJoinGroupTem += new System.EventHandler<System.EventArgs>(this.ucMembers1_OnJoinGroupTem);
            this.ucMembers1.OnJoinGroupEver += new System.EventHandler<System.EventArgs>(this.ucMembers1_OnJoinGroupEver);
            this.ucMembers1.OnCMS += new System.EventHandler<System.EventArgs>(this.ucMembers1_OnCMS);
            // 
            // ucCallInLog1
            // 
            this.ucCallInLog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCallInLog1.Location = new System.Drawing.Point(0, 0);
            this.ucCallInLog1.Name = "ucCallInLog1";
            this.ucCallInLog1.Size = new System.Drawing.Size(533, 419);
            this.ucCallInLog1.TabIndex = 0;
            // 
            // DDCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.splitContainer_Big);
            this.Name = "DDCenter";
            this.Size = new System.Drawing.Size(795, 481);
            this.Load += new System.EventHandler(this.DDCenter_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer1_1.Panel1.ResumeLayout(false);
            this.splitContainer1_1.Panel2.ResumeLayout(false);
            this.splitContainer1_1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainerForMain.Panel1.ResumeLayout(false);
            this.splitContainerForMain.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.GPSMapTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer_Big.Panel1.ResumeLayout(false);
            this.splitContainer_Big.Panel2.ResumeLayout(false);
            this.splitContainer_Big.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainerForMain;
        private System.Windows.Forms.Button btn_AllMembers;
        private UcGroup ucGroup1;
        private UcConversation ucConversation1;
        private System.Windows.Forms.SplitContainer splitContainer1_1;
        private System.Windows.Forms.Button titleButton2;
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage GPSMapTabPage;
        private UcGPSMap ucGPSMap1;
        private System.Windows.Forms.TabPage groupBox1;
        private UcMembers ucMembers1;
        private System.Collections.Generic.IList<uint> OnlineUids = null;
        public string _ucLoginName = "";
        public string _ucLoginPassword = "";
        public static UcMembers tokenUcMembers = null;//当前Members控件
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer_Big;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private bool queryUserForAdd = false;//查询用户是否添加
        private UcRecordFiles ucRecordFiles1;
        private System.Windows.Forms.Label lb_UserName;
        private UcCallInLog ucCallInLog1;
        private System.Windows.Forms.Button btn_RecordQuery;
    }
}
