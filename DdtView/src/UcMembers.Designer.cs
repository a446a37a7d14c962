namespace DdtView
{
    partial class UcMembers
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcMembers));
            this.lvMembers = new DoubleBufferListView();
            this.MembersCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CMSItemForJoinTem = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSItemForJoinEver = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSItemForSpaceTalk = new System.Windows.Forms.ToolStripMenuItem();
            this.memberImageList_Green = new System.Windows.Forms.ImageList(this.components);
            this.memberImageList_Blue = new System.Windows.Forms.ImageList(this.components);
            this.MembersCMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvMembers
            // 
            this.lvMembers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvMembers.ContextMenuStrip = this.MembersCMS;
            this.lvMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMembers.HideSelection = false;
            this.lvMembers.Location = new System.Drawing.Point(0, 0);
            this.lvMembers.Name = "lvMembers";
            this.lvMembers.Size = new System.Drawing.Size(527, 413);
            this.lvMembers.TabIndex = 0;
            this.lvMembers.UseCompatibleStateImageBehavior = false;
            this.lvMembers.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvMembers_ItemDrag);
            this.lvMembers.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvMembers_ItemSelectionChanged);
            this.lvMembers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvMembers_MouseDown);
            // 
            // MembersCMS
            // 
            this.MembersCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CMSItemForJoinTem,
            this.CMSItemForJoinEver,
            this.CMSItemForSpaceTalk});
            this.MembersCMS.Name = "MembersCMS";
            this.MembersCMS.Size = new System.Drawing.Size(137, 70);
            this.MembersCMS.Opening += new System.ComponentModel.CancelEventHandler(this.MembersCMS_Opening);
            // 
            // CMSItemForJoinTem
            // 
            this.CMSItemForJoinTem.Name = "CMSItemForJoinTem";
            this.CMSItemForJoinTem.Size = new System.Drawing.Size(136, 22);
            this.CMSItemForJoinTem.Text = "临时加入组";
            this.CMSItemForJoinTem.Click += new System.EventHandler(this.CMSItemForJoinTem_Click);
            // 
            // CMSItemForJoinEver
            // 
            this.CMSItemForJoinEver.Name = "CMSItemForJoinEver";
            this.CMSItemForJoinEver.Size = new System.Drawing.Size(136, 22);
            this.CMSItemForJoinEver.Text = "永久加入组";
            this.CMSItemForJoinEver.Click += new System.EventHandler(this.CMSItemForJoinEver_Click);
            // 
            // CMSItemForSpaceTalk
            // 
            this.CMSItemForSpaceTalk.CheckOnClick = true;
            this.CMSItemForSpaceTalk.Name = "CMSItemForSpaceTalk";
            this.CMSItemForSpaceTalk.Size = new System.Drawing.Size(136, 22);
            this.CMSItemForSpaceTalk.Text = "空格键讲话";
            this.CMSItemForSpaceTalk.Click += new System.EventHandler(this.CMSItemForSpaceTalk_Click);
            // 
            // memberImageList_Green
            // 
            this.memberImageList_Green.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("memberImageList_Green.ImageStream")));
            this.memberImageList_Green.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // memberImageList_Blue
            // 
            this.memberImageList_Blue.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("memberImageList_Blue.ImageStream")));
            this.memberImageList_Blue.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UcMembers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvMembers);
            this.Name = "UcMembers";
            this.Size = new System.Drawing.Size(527, 413);
            this.MembersCMS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DoubleBufferListView lvMembers;
        private System.Windows.Forms.ContextMenuStrip MembersCMS;
        private System.Windows.Forms.ToolStripMenuItem CMSItemForJoinTem;
        private System.Windows.Forms.ToolStripMenuItem CMSItemForJoinEver;
        private System.Windows.Forms.ToolStripMenuItem CMSItemForSpaceTalk;
        private System.Windows.Forms.ImageList memberImageList_Green;
        private System.Windows.Forms.ImageList memberImageList_Blue;
    }
}
