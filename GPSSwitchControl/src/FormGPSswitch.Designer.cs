namespace GPSSwitchControl
{
    partial class FormGPSswitch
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
            _GroupManager.MemberChangeEvent -= new System.EventHandler<Entity.MemberChangeEventArgs>(_GroupManager_MemberChangeEvent);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGPSswitch));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioBtn_GPSall = new System.Windows.Forms.RadioButton();
            this.radioBtn_GPSOn = new System.Windows.Forms.RadioButton();
            this.radioBtn_GPSOff = new System.Windows.Forms.RadioButton();
            this.btn_Search = new System.Windows.Forms.Button();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.treeView_group = new System.Windows.Forms.TreeView();
            this.imageList_Group = new System.Windows.Forms.ImageList(this.components);
            this.listView_Member = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_GPSON = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GPSOFF = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_Member = new System.Windows.Forms.ImageList(this.components);
            this.btn_SelectAll = new System.Windows.Forms.Button();
            this.btn_ClearSelect = new System.Windows.Forms.Button();
            this.btn_GPSon = new System.Windows.Forms.Button();
            this.btn_GPSoff = new System.Windows.Forms.Button();
            this.imageList_Member_blue = new System.Windows.Forms.ImageList(this.components);
            this.txt_ReportPeriod = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Set = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.btn_Search);
            this.groupBox1.Controls.Add(this.txt_Name);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(724, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.radioBtn_GPSall);
            this.groupBox3.Controls.Add(this.radioBtn_GPSOn);
            this.groupBox3.Controls.Add(this.radioBtn_GPSOff);
            this.groupBox3.Location = new System.Drawing.Point(338, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(170, 33);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // radioBtn_GPSall
            // 
            this.radioBtn_GPSall.AutoSize = true;
            this.radioBtn_GPSall.Checked = true;
            this.radioBtn_GPSall.Location = new System.Drawing.Point(113, 9);
            this.radioBtn_GPSall.Name = "radioBtn_GPSall";
            this.radioBtn_GPSall.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_GPSall.TabIndex = 8;
            this.radioBtn_GPSall.TabStop = true;
            this.radioBtn_GPSall.Text = "全部";
            this.radioBtn_GPSall.UseVisualStyleBackColor = true;
            // 
            // radioBtn_GPSOn
            // 
            this.radioBtn_GPSOn.AutoSize = true;
            this.radioBtn_GPSOn.Location = new System.Drawing.Point(7, 10);
            this.radioBtn_GPSOn.Name = "radioBtn_GPSOn";
            this.radioBtn_GPSOn.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_GPSOn.TabIndex = 6;
            this.radioBtn_GPSOn.Text = "开启";
            this.radioBtn_GPSOn.UseVisualStyleBackColor = true;
            // 
            // radioBtn_GPSOff
            // 
            this.radioBtn_GPSOff.AutoSize = true;
            this.radioBtn_GPSOff.Location = new System.Drawing.Point(60, 10);
            this.radioBtn_GPSOff.Name = "radioBtn_GPSOff";
            this.radioBtn_GPSOff.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_GPSOff.TabIndex = 7;
            this.radioBtn_GPSOff.Text = "关闭";
            this.radioBtn_GPSOff.UseVisualStyleBackColor = true;
            // 
            // btn_Search
            // 
            this.btn_Search.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Search.Location = new System.Drawing.Point(531, 20);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(75, 23);
            this.btn_Search.TabIndex = 5;
            this.btn_Search.Text = "查询";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // txt_Name
            // 
            this.txt_Name.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txt_Name.Location = new System.Drawing.Point(158, 22);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(100, 21);
            this.txt_Name.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(87, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "搜索人员：";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(276, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "GPS状态：";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.treeView_group);
            this.groupBox2.Controls.Add(this.listView_Member);
            this.groupBox2.Location = new System.Drawing.Point(12, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(724, 401);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // treeView_group
            // 
            this.treeView_group.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView_group.ImageIndex = 0;
            this.treeView_group.ImageList = this.imageList_Group;
            this.treeView_group.Location = new System.Drawing.Point(6, 17);
            this.treeView_group.Name = "treeView_group";
            this.treeView_group.SelectedImageIndex = 0;
            this.treeView_group.Size = new System.Drawing.Size(191, 373);
            this.treeView_group.TabIndex = 3;
            this.treeView_group.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_group_AfterSelect);
            this.treeView_group.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_group_NodeMouseClick);
            // 
            // imageList_Group
            // 
            this.imageList_Group.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Group.ImageStream")));
            this.imageList_Group.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Group.Images.SetKeyName(0, "groups3.png");
            this.imageList_Group.Images.SetKeyName(1, "单位群未选中.png");
            // 
            // listView_Member
            // 
            this.listView_Member.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Member.ContextMenuStrip = this.contextMenuStrip1;
            this.listView_Member.LargeImageList = this.imageList_Member;
            this.listView_Member.Location = new System.Drawing.Point(203, 17);
            this.listView_Member.Name = "listView_Member";
            this.listView_Member.Size = new System.Drawing.Size(515, 373);
            this.listView_Member.TabIndex = 1;
            this.listView_Member.UseCompatibleStateImageBehavior = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GPSON,
            this.toolStripMenuItem_GPSOFF,
            this.刷新ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem_GPSON
            // 
            this.toolStripMenuItem_GPSON.Name = "toolStripMenuItem_GPSON";
            this.toolStripMenuItem_GPSON.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem_GPSON.Text = "开启GPS";
            this.toolStripMenuItem_GPSON.Click += new System.EventHandler(this.toolStripMenuItem_GPSON_Click);
            // 
            // toolStripMenuItem_GPSOFF
            // 
            this.toolStripMenuItem_GPSOFF.Name = "toolStripMenuItem_GPSOFF";
            this.toolStripMenuItem_GPSOFF.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem_GPSOFF.Text = "关闭GPS";
            this.toolStripMenuItem_GPSOFF.Click += new System.EventHandler(this.toolStripMenuItem_GPSOFF_Click);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.刷新ToolStripMenuItem.Text = "刷新成员状态";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // imageList_Member
            // 
            this.imageList_Member.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Member.ImageStream")));
            this.imageList_Member.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Member.Images.SetKeyName(0, "在线.png");
            this.imageList_Member.Images.SetKeyName(1, "GPS关闭.png");
            // 
            // btn_SelectAll
            // 
            this.btn_SelectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_SelectAll.Location = new System.Drawing.Point(363, 465);
            this.btn_SelectAll.Name = "btn_SelectAll";
            this.btn_SelectAll.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectAll.TabIndex = 2;
            this.btn_SelectAll.Text = "全选";
            this.btn_SelectAll.UseVisualStyleBackColor = true;
            this.btn_SelectAll.Click += new System.EventHandler(this.btn_SelectAll_Click);
            // 
            // btn_ClearSelect
            // 
            this.btn_ClearSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_ClearSelect.Location = new System.Drawing.Point(452, 465);
            this.btn_ClearSelect.Name = "btn_ClearSelect";
            this.btn_ClearSelect.Size = new System.Drawing.Size(75, 23);
            this.btn_ClearSelect.TabIndex = 3;
            this.btn_ClearSelect.Text = "取消选择";
            this.btn_ClearSelect.UseVisualStyleBackColor = true;
            this.btn_ClearSelect.Click += new System.EventHandler(this.btn_ClearSelect_Click);
            // 
            // btn_GPSon
            // 
            this.btn_GPSon.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_GPSon.Location = new System.Drawing.Point(541, 465);
            this.btn_GPSon.Name = "btn_GPSon";
            this.btn_GPSon.Size = new System.Drawing.Size(75, 23);
            this.btn_GPSon.TabIndex = 4;
            this.btn_GPSon.Text = "开启GPS";
            this.btn_GPSon.UseVisualStyleBackColor = true;
            this.btn_GPSon.Click += new System.EventHandler(this.btn_GPSon_Click);
            // 
            // btn_GPSoff
            // 
            this.btn_GPSoff.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_GPSoff.Location = new System.Drawing.Point(630, 465);
            this.btn_GPSoff.Name = "btn_GPSoff";
            this.btn_GPSoff.Size = new System.Drawing.Size(75, 23);
            this.btn_GPSoff.TabIndex = 5;
            this.btn_GPSoff.Text = "关闭GPS";
            this.btn_GPSoff.UseVisualStyleBackColor = true;
            this.btn_GPSoff.Click += new System.EventHandler(this.btn_GPSoff_Click);
            // 
            // imageList_Member_blue
            // 
            this.imageList_Member_blue.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Member_blue.ImageStream")));
            this.imageList_Member_blue.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Member_blue.Images.SetKeyName(0, "在线_blue.png");
            this.imageList_Member_blue.Images.SetKeyName(1, "GPS关闭_blue.png");
            // 
            // txt_ReportPeriod
            // 
            this.txt_ReportPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_ReportPeriod.Location = new System.Drawing.Point(84, 466);
            this.txt_ReportPeriod.Name = "txt_ReportPeriod";
            this.txt_ReportPeriod.Size = new System.Drawing.Size(100, 21);
            this.txt_ReportPeriod.TabIndex = 6;
            this.txt_ReportPeriod.Text = "30";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 470);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "上报频率：";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(190, 470);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "秒";
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Set.Location = new System.Drawing.Point(213, 465);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Set.TabIndex = 9;
            this.btn_Set.Text = "设置频率";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // FormGPSswitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 496);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_ReportPeriod);
            this.Controls.Add(this.btn_GPSoff);
            this.Controls.Add(this.btn_GPSon);
            this.Controls.Add(this.btn_ClearSelect);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_SelectAll);
            this.Name = "FormGPSswitch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "定位设置";
            this.Load += new System.EventHandler(this.FormGPSswitch_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioBtn_GPSOn;
        private System.Windows.Forms.RadioButton radioBtn_GPSOff;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_SelectAll;
        private System.Windows.Forms.Button btn_ClearSelect;
        private System.Windows.Forms.Button btn_GPSon;
        private System.Windows.Forms.Button btn_GPSoff;
        private System.Windows.Forms.RadioButton radioBtn_GPSall;
        private System.Windows.Forms.ListView listView_Member;
        private System.Windows.Forms.ImageList imageList_Member;
        private System.Windows.Forms.TreeView treeView_group;
        private System.Windows.Forms.ImageList imageList_Group;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_GPSON;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_GPSOFF;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList_Member_blue;
        private System.Windows.Forms.TextBox txt_ReportPeriod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Set;
    }
}
