namespace Broadcast
{
    partial class FormBroadcast
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBroadcast));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_SelectNone = new System.Windows.Forms.Button();
            this.btn_SelectAll = new System.Windows.Forms.Button();
            this.btn_MoveToLeft = new System.Windows.Forms.Button();
            this.btn_MoveToRight = new System.Windows.Forms.Button();
            this.checkedListBox_Right = new System.Windows.Forms.CheckedListBox();
            this.txt_MemberName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Search = new System.Windows.Forms.Button();
            this.checkedListBox_Left = new System.Windows.Forms.CheckedListBox();
            this.treeView_Group = new System.Windows.Forms.TreeView();
            this.imageList_Group = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioBtn_Voice = new System.Windows.Forms.RadioButton();
            this.radioBtn_text = new System.Windows.Forms.RadioButton();
            this.txt_broadcast = new System.Windows.Forms.TextBox();
            this.btn_Record = new System.Windows.Forms.Button();
            this.RecordImage = new System.Windows.Forms.ImageList(this.components);
            this.label_Time = new System.Windows.Forms.Label();
            this.btn_Send = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.RecordTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btn_clear);
            this.groupBox1.Controls.Add(this.btn_SelectNone);
            this.groupBox1.Controls.Add(this.btn_SelectAll);
            this.groupBox1.Controls.Add(this.btn_MoveToLeft);
            this.groupBox1.Controls.Add(this.btn_MoveToRight);
            this.groupBox1.Controls.Add(this.checkedListBox_Right);
            this.groupBox1.Controls.Add(this.txt_MemberName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_Search);
            this.groupBox1.Controls.Add(this.checkedListBox_Left);
            this.groupBox1.Controls.Add(this.treeView_Group);
            this.groupBox1.Location = new System.Drawing.Point(12, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(728, 408);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btn_clear
            // 
            this.btn_clear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_clear.Location = new System.Drawing.Point(631, 18);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(75, 23);
            this.btn_clear.TabIndex = 10;
            this.btn_clear.Text = "清除";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_SelectNone
            // 
            this.btn_SelectNone.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_SelectNone.Location = new System.Drawing.Point(512, 17);
            this.btn_SelectNone.Name = "btn_SelectNone";
            this.btn_SelectNone.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectNone.TabIndex = 9;
            this.btn_SelectNone.Text = "取消选择";
            this.btn_SelectNone.UseVisualStyleBackColor = true;
            this.btn_SelectNone.Click += new System.EventHandler(this.btn_SelectNone_Click);
            // 
            // btn_SelectAll
            // 
            this.btn_SelectAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_SelectAll.Location = new System.Drawing.Point(397, 17);
            this.btn_SelectAll.Name = "btn_SelectAll";
            this.btn_SelectAll.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectAll.TabIndex = 8;
            this.btn_SelectAll.Text = "全选";
            this.btn_SelectAll.UseVisualStyleBackColor = true;
            this.btn_SelectAll.Click += new System.EventHandler(this.btn_SelectAll_Click);
            // 
            // btn_MoveToLeft
            // 
            this.btn_MoveToLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_MoveToLeft.Location = new System.Drawing.Point(437, 220);
            this.btn_MoveToLeft.Name = "btn_MoveToLeft";
            this.btn_MoveToLeft.Size = new System.Drawing.Size(47, 23);
            this.btn_MoveToLeft.TabIndex = 7;
            this.btn_MoveToLeft.Text = "<<";
            this.btn_MoveToLeft.UseVisualStyleBackColor = true;
            this.btn_MoveToLeft.Click += new System.EventHandler(this.btn_MoveToLeft_Click);
            // 
            // btn_MoveToRight
            // 
            this.btn_MoveToRight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_MoveToRight.Location = new System.Drawing.Point(437, 178);
            this.btn_MoveToRight.Name = "btn_MoveToRight";
            this.btn_MoveToRight.Size = new System.Drawing.Size(45, 23);
            this.btn_MoveToRight.TabIndex = 6;
            this.btn_MoveToRight.Text = ">>";
            this.btn_MoveToRight.UseVisualStyleBackColor = true;
            this.btn_MoveToRight.Click += new System.EventHandler(this.btn_MoveToRight_Click);
            // 
            // checkedListBox_Right
            // 
            this.checkedListBox_Right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox_Right.FormattingEnabled = true;
            this.checkedListBox_Right.Location = new System.Drawing.Point(490, 55);
            this.checkedListBox_Right.Name = "checkedListBox_Right";
            this.checkedListBox_Right.Size = new System.Drawing.Size(216, 340);
            this.checkedListBox_Right.TabIndex = 5;
            this.checkedListBox_Right.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.checkedListBox_Right_PreviewKeyDown);
            this.checkedListBox_Right.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.checkedListBox_Right_KeyPress);
            this.checkedListBox_Right.Click += new System.EventHandler(this.checkedListBox_Right_Click);
            // 
            // txt_MemberName
            // 
            this.txt_MemberName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txt_MemberName.Location = new System.Drawing.Point(142, 19);
            this.txt_MemberName.Name = "txt_MemberName";
            this.txt_MemberName.Size = new System.Drawing.Size(100, 21);
            this.txt_MemberName.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "人员姓名：";
            // 
            // btn_Search
            // 
            this.btn_Search.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_Search.Location = new System.Drawing.Point(259, 18);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(75, 23);
            this.btn_Search.TabIndex = 2;
            this.btn_Search.Text = "查询";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // checkedListBox_Left
            // 
            this.checkedListBox_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListBox_Left.FormattingEnabled = true;
            this.checkedListBox_Left.Location = new System.Drawing.Point(211, 55);
            this.checkedListBox_Left.Name = "checkedListBox_Left";
            this.checkedListBox_Left.Size = new System.Drawing.Size(215, 340);
            this.checkedListBox_Left.TabIndex = 1;
            this.checkedListBox_Left.Click += new System.EventHandler(this.checkedListBox_Left_Click);
            // 
            // treeView_Group
            // 
            this.treeView_Group.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView_Group.ImageIndex = 0;
            this.treeView_Group.ImageList = this.imageList_Group;
            this.treeView_Group.Location = new System.Drawing.Point(6, 55);
            this.treeView_Group.Name = "treeView_Group";
            this.treeView_Group.SelectedImageIndex = 0;
            this.treeView_Group.Size = new System.Drawing.Size(199, 340);
            this.treeView_Group.TabIndex = 0;
            this.treeView_Group.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Group_AfterSelect);
            this.treeView_Group.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_Group_NodeMouseClick);
            // 
            // imageList_Group
            // 
            this.imageList_Group.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Group.ImageStream")));
            this.imageList_Group.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Group.Images.SetKeyName(0, "groups3.png");
            this.imageList_Group.Images.SetKeyName(1, "单位群未选中.png");
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.radioBtn_Voice);
            this.groupBox2.Controls.Add(this.radioBtn_text);
            this.groupBox2.Location = new System.Drawing.Point(18, 420);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(132, 36);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // radioBtn_Voice
            // 
            this.radioBtn_Voice.AutoSize = true;
            this.radioBtn_Voice.Location = new System.Drawing.Point(79, 13);
            this.radioBtn_Voice.Name = "radioBtn_Voice";
            this.radioBtn_Voice.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_Voice.TabIndex = 1;
            this.radioBtn_Voice.Text = "语音";
            this.radioBtn_Voice.UseVisualStyleBackColor = true;
            this.radioBtn_Voice.CheckedChanged += new System.EventHandler(this.radioBtn_Voice_CheckedChanged);
            // 
            // radioBtn_text
            // 
            this.radioBtn_text.AutoSize = true;
            this.radioBtn_text.Location = new System.Drawing.Point(6, 14);
            this.radioBtn_text.Name = "radioBtn_text";
            this.radioBtn_text.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_text.TabIndex = 0;
            this.radioBtn_text.Text = "文字";
            this.radioBtn_text.UseVisualStyleBackColor = true;
            this.radioBtn_text.CheckedChanged += new System.EventHandler(this.radioBtn_text_CheckedChanged);
            // 
            // txt_broadcast
            // 
            this.txt_broadcast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_broadcast.Location = new System.Drawing.Point(156, 431);
            this.txt_broadcast.Name = "txt_broadcast";
            this.txt_broadcast.Size = new System.Drawing.Size(443, 21);
            this.txt_broadcast.TabIndex = 2;
            // 
            // btn_Record
            // 
            this.btn_Record.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Record.BackColor = System.Drawing.Color.Transparent;
            this.btn_Record.FlatAppearance.BorderSize = 0;
            this.btn_Record.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Record.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Record.ImageIndex = 1;
            this.btn_Record.ImageList = this.RecordImage;
            this.btn_Record.Location = new System.Drawing.Point(618, 416);
            this.btn_Record.Name = "btn_Record";
            this.btn_Record.Size = new System.Drawing.Size(55, 55);
            this.btn_Record.TabIndex = 3;
            this.btn_Record.UseVisualStyleBackColor = false;
            this.btn_Record.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Record_MouseDown);
            this.btn_Record.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Record_MouseUp);
            // 
            // RecordImage
            // 
            this.RecordImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RecordImage.ImageStream")));
            this.RecordImage.TransparentColor = System.Drawing.Color.Transparent;
            this.RecordImage.Images.SetKeyName(0, "record1.png");
            this.RecordImage.Images.SetKeyName(1, "44讲话da.png");
            this.RecordImage.Images.SetKeyName(2, "33讲话da.png");
            this.RecordImage.Images.SetKeyName(3, "record2.png");
            this.RecordImage.Images.SetKeyName(4, "record3.png");
            // 
            // label_Time
            // 
            this.label_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Time.AutoSize = true;
            this.label_Time.Location = new System.Drawing.Point(686, 435);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(47, 12);
            this.label_Time.TabIndex = 4;
            this.label_Time.Text = "0:00:00";
            // 
            // btn_Send
            // 
            this.btn_Send.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Send.Location = new System.Drawing.Point(261, 467);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(85, 25);
            this.btn_Send.TabIndex = 5;
            this.btn_Send.Text = "发送";
            this.btn_Send.UseVisualStyleBackColor = true;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Close.Location = new System.Drawing.Point(404, 467);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(82, 24);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "关闭";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // RecordTimer
            // 
            this.RecordTimer.Interval = 200;
            this.RecordTimer.Tick += new System.EventHandler(this.RecordTimer_Tick);
            // 
            // FormBroadcast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 501);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Send);
            this.Controls.Add(this.label_Time);
            this.Controls.Add(this.btn_Record);
            this.Controls.Add(this.txt_broadcast);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormBroadcast";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "广播";
            this.Deactivate += new System.EventHandler(this.FormBroadcast_Deactivate);
            this.Load += new System.EventHandler(this.FormBroadcast_Load);
            this.Leave += new System.EventHandler(this.FormBroadcast_Leave);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBroadcast_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_MoveToLeft;
        private System.Windows.Forms.Button btn_MoveToRight;
        private System.Windows.Forms.CheckedListBox checkedListBox_Right;
        private System.Windows.Forms.TextBox txt_MemberName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.CheckedListBox checkedListBox_Left;
        private System.Windows.Forms.TreeView treeView_Group;
        private System.Windows.Forms.Button btn_SelectNone;
        private System.Windows.Forms.Button btn_SelectAll;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioBtn_Voice;
        private System.Windows.Forms.RadioButton radioBtn_text;
        private System.Windows.Forms.TextBox txt_broadcast;
        private System.Windows.Forms.Button btn_Record;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Button btn_Send;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.ImageList imageList_Group;
        private System.Windows.Forms.ImageList RecordImage;
        private System.Windows.Forms.Timer RecordTimer;
        private System.Windows.Forms.Button btn_clear;
    }
}
