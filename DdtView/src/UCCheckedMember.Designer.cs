namespace DdtView
{
    partial class UCCheckedMember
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCheckedMember));
            this.panel1 = new System.Windows.Forms.Panel();
            this.memberImageList_Green = new System.Windows.Forms.ImageList(this.components);
            this.memberImageList_Blue = new System.Windows.Forms.ImageList(this.components);
            this.checkedListBox1 = new CoolCheckedListBox();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(521, 27);
            this.panel1.TabIndex = 1;
            // 
            // memberImageList_Green
            // 
            this.memberImageList_Green.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("memberImageList_Green.ImageStream")));
            this.memberImageList_Green.TransparentColor = System.Drawing.Color.Transparent;
            this.memberImageList_Green.Images.SetKeyName(0, "user_in_speaker.png");
            this.memberImageList_Green.Images.SetKeyName(1, "在线.png");
            this.memberImageList_Green.Images.SetKeyName(2, "遥闭-在线在组.png");
            this.memberImageList_Green.Images.SetKeyName(3, "user_在线不在组.png");
            this.memberImageList_Green.Images.SetKeyName(4, "user_遥闭_在线不在组.png");
            this.memberImageList_Green.Images.SetKeyName(5, "user_out.png");
            this.memberImageList_Green.Images.SetKeyName(6, "user_out_unAudio.png");
            // 
            // memberImageList_Blue
            // 
            this.memberImageList_Blue.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("memberImageList_Blue.ImageStream")));
            this.memberImageList_Blue.TransparentColor = System.Drawing.Color.Transparent;
            this.memberImageList_Blue.Images.SetKeyName(0, "正在讲话_blue.png");
            this.memberImageList_Blue.Images.SetKeyName(1, "在线在组_blue.png");
            this.memberImageList_Blue.Images.SetKeyName(2, "摇闭在线在组_blue.png");
            this.memberImageList_Blue.Images.SetKeyName(3, "在线_blue.png");
            this.memberImageList_Blue.Images.SetKeyName(4, "摇闭_blue.png");
            this.memberImageList_Blue.Images.SetKeyName(5, "不在线.png");
            this.memberImageList_Blue.Images.SetKeyName(6, "user_out_unAudio.png");
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(0, 27);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(521, 340);
            this.checkedListBox1.TabIndex = 0;
            // 
            // UCCheckedMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.panel1);
            this.Name = "UCCheckedMember";
            this.Size = new System.Drawing.Size(521, 368);
            this.ResumeLayout(false);

        }

        #endregion

        private CoolCheckedListBox checkedListBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList memberImageList_Green;
        private System.Windows.Forms.ImageList memberImageList_Blue;
    }
}
