namespace DdtView
{
    partial class UcQueryGroup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView GroupTreeView;
        private System.Windows.Forms.ImageList GroupImageList;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcQueryGroup));
            this.GroupTreeView = new System.Windows.Forms.TreeView();
            this.GroupImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // GroupTreeView
            // 
            this.GroupTreeView.AllowDrop = true;
            this.GroupTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GroupTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupTreeView.ImageIndex = 0;
            this.GroupTreeView.ImageList = this.GroupImageList;
            this.GroupTreeView.Indent = 30;
            this.GroupTreeView.ItemHeight = 41;
            this.GroupTreeView.LineColor = System.Drawing.Color.White;
            this.GroupTreeView.Location = new System.Drawing.Point(0, 0);
            this.GroupTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.GroupTreeView.Name = "GroupTreeView";
            this.GroupTreeView.SelectedImageIndex = 0;
            this.GroupTreeView.ShowLines = false;
            this.GroupTreeView.ShowPlusMinus = false;
            this.GroupTreeView.ShowRootLines = false;
            this.GroupTreeView.Size = new System.Drawing.Size(219, 268);
            this.GroupTreeView.TabIndex = 2;
            this.GroupTreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GroupTreeView_MouseClick);
            // 
            // GroupImageList
            // 
            this.GroupImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GroupImageList.ImageStream")));
            this.GroupImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.GroupImageList.Images.SetKeyName(0, "group - 副本.bmp");
            this.GroupImageList.Images.SetKeyName(1, "group.bmp");
            this.GroupImageList.Images.SetKeyName(2, "group1 - 副本.bmp");
            // 
            // UcQueryGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupTreeView);
            this.Name = "UcQueryGroup";
            this.Size = new System.Drawing.Size(219, 268);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
