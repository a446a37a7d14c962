using System;
using System.Windows.Forms;

namespace DdtView
{
    partial class UcConversation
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
        /// 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcConversation));
            this.zucallImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_MaxVolume = new System.Windows.Forms.Button();
            this.Rbtn_RecordNo = new System.Windows.Forms.RadioButton();
            this.Rbtn_RecordYes = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBar1_Play = new System.Windows.Forms.TrackBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SpeakMemberNamelabel = new System.Windows.Forms.Label();
            this.zucallButton = new DdtView.MyButton();
            this.label1 = new System.Windows.Forms.Label();
            this.VolumeImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1_Play)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // zucallImageList
            // 
            this.zucallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("zucallImageList.ImageStream")));
            this.zucallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.zucallImageList.Images.SetKeyName(0, "按下讲话1.png");
            this.zucallImageList.Images.SetKeyName(1, "按下讲话2.png");
            this.zucallImageList.Images.SetKeyName(2, "按下讲话3.png");
            this.zucallImageList.Images.SetKeyName(3, "按下讲话4.png");
            this.zucallImageList.Images.SetKeyName(4, "zucall_0.bmp");
            this.zucallImageList.Images.SetKeyName(5, "zucall.bmp");
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.btn_MaxVolume);
            this.panel1.Controls.Add(this.Rbtn_RecordNo);
            this.panel1.Controls.Add(this.Rbtn_RecordYes);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.trackBar1_Play);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.zucallButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(833, 44);
            this.panel1.TabIndex = 5;
            // 
            // btn_MaxVolume
            // 
            this.btn_MaxVolume.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_MaxVolume.BackColor = System.Drawing.SystemColors.Control;
            this.btn_MaxVolume.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_MaxVolume.BackgroundImage")));
            this.btn_MaxVolume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_MaxVolume.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_MaxVolume.FlatAppearance.BorderSize = 0;
            this.btn_MaxVolume.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_MaxVolume.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonShadow;
            this.btn_MaxVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MaxVolume.Location = new System.Drawing.Point(800, 12);
            this.btn_MaxVolume.Name = "btn_MaxVolume";
            this.btn_MaxVolume.Size = new System.Drawing.Size(25, 23);
            this.btn_MaxVolume.TabIndex = 6;
            this.btn_MaxVolume.UseVisualStyleBackColor = false;
            this.btn_MaxVolume.Click += new System.EventHandler(this.btn_MaxVolume_Click);
            // 
            // Rbtn_RecordNo
            // 
            this.Rbtn_RecordNo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Rbtn_RecordNo.AutoSize = true;
            this.Rbtn_RecordNo.Location = new System.Drawing.Point(490, 16);
            this.Rbtn_RecordNo.Name = "Rbtn_RecordNo";
            this.Rbtn_RecordNo.Size = new System.Drawing.Size(35, 16);
            this.Rbtn_RecordNo.TabIndex = 12;
            this.Rbtn_RecordNo.Text = "否";
            this.Rbtn_RecordNo.UseVisualStyleBackColor = true;
            // 
            // Rbtn_RecordYes
            // 
            this.Rbtn_RecordYes.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Rbtn_RecordYes.AutoSize = true;
            this.Rbtn_RecordYes.Checked = true;
            this.Rbtn_RecordYes.Location = new System.Drawing.Point(444, 16);
            this.Rbtn_RecordYes.Name = "Rbtn_RecordYes";
            this.Rbtn_RecordYes.Size = new System.Drawing.Size(35, 16);
            this.Rbtn_RecordYes.TabIndex = 11;
            this.Rbtn_RecordYes.TabStop = true;
            this.Rbtn_RecordYes.Text = "是";
            this.Rbtn_RecordYes.UseVisualStyleBackColor = true;
            this.Rbtn_RecordYes.CheckedChanged += new System.EventHandler(this.Rbtn_RecordYes_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(349, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "是否开启录音：";
            // 
            // trackBar1_Play
            // 
            this.trackBar1_Play.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.trackBar1_Play.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trackBar1_Play.Location = new System.Drawing.Point(707, 13);
            this.trackBar1_Play.Maximum = 100;
            this.trackBar1_Play.Name = "trackBar1_Play";
            this.trackBar1_Play.Size = new System.Drawing.Size(97, 42);
            this.trackBar1_Play.TabIndex = 4;
            this.trackBar1_Play.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1_Play.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Right;            
            this.panel2.Controls.Add(this.SpeakMemberNamelabel);
            this.panel2.Location = new System.Drawing.Point(155, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(128, 21);
            this.panel2.TabIndex = 7;
            // 
            // SpeakMemberNamelabel
            // 
            this.SpeakMemberNamelabel.AutoSize = true;
            this.SpeakMemberNamelabel.Location = new System.Drawing.Point(3, 4);
            this.SpeakMemberNamelabel.Name = "SpeakMemberNamelabel";
            this.SpeakMemberNamelabel.Size = new System.Drawing.Size(0, 12);
            this.SpeakMemberNamelabel.TabIndex = 0;
            // 
            // zucallButton
            // 
            this.zucallButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.zucallButton.BackColor = System.Drawing.Color.Transparent;
            this.zucallButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.zucallButton.Enabled = false;
            this.zucallButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.zucallButton.FlatAppearance.BorderSize = 0;            
            this.zucallButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.zucallButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.zucallButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zucallButton.ImageIndex = 0;
            this.zucallButton.ImageList = this.zucallImageList;
            this.zucallButton.Location = new System.Drawing.Point(541, 4);
            this.zucallButton.Name = "zucallButton";
            this.zucallButton.Size = new System.Drawing.Size(144, 36);
            this.zucallButton.TabIndex = 0;
            this.zucallButton.TabStop = false;
            this.zucallButton.UseVisualStyleBackColor = false;
            this.zucallButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.zucallButton_MouseDown);
            this.zucallButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.zucallButton_MouseUp);
            // 
            // label1
            //            
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.ImageIndex = 0;
            this.label1.ImageList = this.VolumeImageList;
            this.label1.Location = new System.Drawing.Point(693, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 20);
            this.label1.TabIndex = 8;
            // 
            // VolumeImageList
            // 
            this.VolumeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("VolumeImageList.ImageStream")));
            this.VolumeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.VolumeImageList.Images.SetKeyName(0, "音量001.png");
            this.VolumeImageList.Images.SetKeyName(1, "静音图标2.png");
            // 
            // UcConversation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Name = "UcConversation";
            this.Size = new System.Drawing.Size(833, 44);
            this.Load += new System.EventHandler(this.UcConversation_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1_Play)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList zucallImageList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TrackBar trackBar1_Play;
        private System.Windows.Forms.ImageList VolumeImageList;
        private Button btn_MaxVolume;
        private Panel panel2;
        private Label SpeakMemberNamelabel;
        private Label label1;
        private Label label3;
        private RadioButton Rbtn_RecordNo;
        private RadioButton Rbtn_RecordYes;
        private MyButton zucallButton;
    }
}
