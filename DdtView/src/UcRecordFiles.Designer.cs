namespace DdtView
{
    partial class UcRecordFiles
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcRecordFiles));
            this.MembersToGroupCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加组成员ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调度到组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.历史记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.play = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.gid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_history = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MembersToGroupCMS.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MembersToGroupCMS
            // 
            this.MembersToGroupCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加组成员ToolStripMenuItem,
            this.调度到组ToolStripMenuItem});
            this.MembersToGroupCMS.Name = "MembersToGroupCMS";
            this.MembersToGroupCMS.Size = new System.Drawing.Size(137, 48);
            // 
            // 添加组成员ToolStripMenuItem
            // 
            this.添加组成员ToolStripMenuItem.Name = "添加组成员ToolStripMenuItem";
            this.添加组成员ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.添加组成员ToolStripMenuItem.Text = "永久加入组";
            this.添加组成员ToolStripMenuItem.Click += new System.EventHandler(this.添加组成员ToolStripMenuItem_Click);
            // 
            // 调度到组ToolStripMenuItem
            // 
            this.调度到组ToolStripMenuItem.Name = "调度到组ToolStripMenuItem";
            this.调度到组ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.调度到组ToolStripMenuItem.Text = "临时加入组";
            this.调度到组ToolStripMenuItem.Click += new System.EventHandler(this.调度到组ToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.历史记录ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 历史记录ToolStripMenuItem
            // 
            this.历史记录ToolStripMenuItem.Name = "历史记录ToolStripMenuItem";
            this.历史记录ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.历史记录ToolStripMenuItem.Text = "历史记录";
            this.历史记录ToolStripMenuItem.Click += new System.EventHandler(this.历史记录ToolStripMenuItem_Click);
            // 
            // fileLength
            // 
            this.fileLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fileLength.DataPropertyName = "filesize";
            this.fileLength.HeaderText = "录音文件大小";
            this.fileLength.Name = "fileLength";
            this.fileLength.ReadOnly = true;
            this.fileLength.Visible = false;
            // 
            // datetime
            // 
            this.datetime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.datetime.DataPropertyName = "createtime";
            this.datetime.HeaderText = "呼叫时间";
            this.datetime.Name = "datetime";
            this.datetime.ReadOnly = true;
            // 
            // memberName
            // 
            this.memberName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.memberName.DataPropertyName = "membername";
            this.memberName.HeaderText = "呼叫人";
            this.memberName.Name = "memberName";
            this.memberName.ReadOnly = true;
            // 
            // play
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            this.play.DefaultCellStyle = dataGridViewCellStyle3;
            this.play.HeaderText = "重听";
            this.play.Name = "play";
            this.play.ReadOnly = true;
            this.play.Text = "重听";
            this.play.Width = 50;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "v1";
            this.Column1.Image = ((System.Drawing.Image)(resources.GetObject("Column1.Image")));
            this.Column1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Visible = false;
            this.Column1.Width = 80;
            // 
            // gid
            // 
            this.gid.DataPropertyName = "groupId";
            this.gid.HeaderText = "gid";
            this.gid.Name = "gid";
            this.gid.ReadOnly = true;
            this.gid.Visible = false;
            // 
            // uid
            // 
            this.uid.DataPropertyName = "userId";
            this.uid.HeaderText = "uid";
            this.uid.Name = "uid";
            this.uid.ReadOnly = true;
            this.uid.Visible = false;
            // 
            // filename
            // 
            this.filename.DataPropertyName = "filename";
            this.filename.HeaderText = "filename";
            this.filename.Name = "filename";
            this.filename.ReadOnly = true;
            this.filename.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.filename,
            this.uid,
            this.gid,
            this.Column1,
            this.play,
            this.memberName,
            this.datetime,
            this.fileLength});
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.dataGridView1.Location = new System.Drawing.Point(3, 37);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(343, 141);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragEnter);
            this.dataGridView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragDrop);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "呼叫记录";
            // 
            // btn_history
            // 
            this.btn_history.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_history.BackgroundImage = global::DdtView.Properties.Resources.全部用户01;
            this.btn_history.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_history.Location = new System.Drawing.Point(271, 11);
            this.btn_history.Name = "btn_history";
            this.btn_history.Size = new System.Drawing.Size(75, 23);
            this.btn_history.TabIndex = 3;
            this.btn_history.Text = "历史记录";
            this.btn_history.UseVisualStyleBackColor = true;
            this.btn_history.Click += new System.EventHandler(this.btn_history_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_history);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 184);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // UcRecordFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UcRecordFiles";
            this.Size = new System.Drawing.Size(349, 184);
            this.Load += new System.EventHandler(this.UcRecordFiles_Load);
            this.MembersToGroupCMS.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip MembersToGroupCMS;
        private System.Windows.Forms.ToolStripMenuItem 添加组成员ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调度到组ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 历史记录ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn datetime;
        private System.Windows.Forms.DataGridViewTextBoxColumn memberName;
        private System.Windows.Forms.DataGridViewButtonColumn play;
        private System.Windows.Forms.DataGridViewImageColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn gid;
        private System.Windows.Forms.DataGridViewTextBoxColumn uid;
        private System.Windows.Forms.DataGridViewTextBoxColumn filename;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_history;
        private System.Windows.Forms.GroupBox groupBox1;




    }
}
