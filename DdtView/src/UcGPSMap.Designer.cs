using System;
using Entity;

namespace DdtView
{
    partial class UcGPSMap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcGPSMap));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolBtnReflash = new System.Windows.Forms.ToolStripButton();
            this.toolButsetcenter = new System.Windows.Forms.ToolStripButton();
            this.toolButTocenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolCmBoxMember = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripBtn_GPSset = new System.Windows.Forms.ToolStripButton();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSetMapCenter1 = new UcSetMapCenter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.toolBtnReflash,
            this.toolButsetcenter,
            this.toolButTocenter,
            this.toolStripButton1,
            this.toolCmBoxMember,
            this.toolStripBtn_GPSset});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(710, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(0, 22);
            // 
            // toolBtnReflash
            // 
            this.toolBtnReflash.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnReflash.Image")));
            this.toolBtnReflash.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnReflash.Name = "toolBtnReflash";
            this.toolBtnReflash.Size = new System.Drawing.Size(52, 22);
            this.toolBtnReflash.Text = "刷新";
            this.toolBtnReflash.Click += new System.EventHandler(this.toolBtnReflash_Click);
            // 
            // toolButsetcenter
            // 
            this.toolButsetcenter.Image = ((System.Drawing.Image)(resources.GetObject("toolButsetcenter.Image")));
            this.toolButsetcenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButsetcenter.Name = "toolButsetcenter";
            this.toolButsetcenter.Size = new System.Drawing.Size(88, 22);
            this.toolButsetcenter.Text = "设置中心点";
            this.toolButsetcenter.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolButTocenter
            // 
            this.toolButTocenter.Image = ((System.Drawing.Image)(resources.GetObject("toolButTocenter.Image")));
            this.toolButTocenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButTocenter.Name = "toolButTocenter";
            this.toolButTocenter.Size = new System.Drawing.Size(88, 22);
            this.toolButTocenter.Text = "回到中心点";
            this.toolButTocenter.Click += new System.EventHandler(this.toolButTocenter_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(76, 22);
            this.toolStripButton1.Text = "取消框选";
            this.toolStripButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
            this.toolStripButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
            this.toolStripButton1.MouseEnter += new System.EventHandler(this.toolStripButton1_MouseEnter);
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolCmBoxMember
            // 
            this.toolCmBoxMember.Items.AddRange(new object[] {
            "全部用户",
            "在线用户"});
            this.toolCmBoxMember.Name = "toolCmBoxMember";
            this.toolCmBoxMember.Size = new System.Drawing.Size(75, 25);
            this.toolCmBoxMember.Text = "全部用户";
            this.toolCmBoxMember.SelectedIndexChanged += new System.EventHandler(this.toolCmBoxMember_SelectedIndexChanged);
            // 
            // toolStripBtn_GPSset
            // 
            this.toolStripBtn_GPSset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_GPSset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_GPSset.Image")));
            this.toolStripBtn_GPSset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_GPSset.Name = "toolStripBtn_GPSset";
            this.toolStripBtn_GPSset.Size = new System.Drawing.Size(60, 22);
            this.toolStripBtn_GPSset.Text = "定位设置";
            this.toolStripBtn_GPSset.Click += new System.EventHandler(this.toolStripBtn_GPSset_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 25);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(710, 343);
            this.webBrowser1.TabIndex = 4;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.ucSetMapCenter1);
            this.panel1.Location = new System.Drawing.Point(118, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 303);
            this.panel1.TabIndex = 6;
            this.panel1.Visible = false;
            // 
            // ucSetMapCenter1
            // 
            this.ucSetMapCenter1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ucSetMapCenter1.Location = new System.Drawing.Point(14, 14);
            this.ucSetMapCenter1.Name = "ucSetMapCenter1";
            this.ucSetMapCenter1.Size = new System.Drawing.Size(447, 273);
            this.ucSetMapCenter1.TabIndex = 5;
            this.ucSetMapCenter1.UID = ((uint)(0u));
            this.ucSetMapCenter1.WebServiceUrl = null;
            this.ucSetMapCenter1.Load += new System.EventHandler(this.ucSetMapCenter1_Load);
            this.ucSetMapCenter1.oncancel += new System.EventHandler<System.EventArgs>(this.ucSetMapCenter1_oncancel);
            this.ucSetMapCenter1.OnGetMapCenter += new System.EventHandler<ServerPushEventArgs>(this.ucSetMapCenter1_OnGetMapCenter);
            this.ucSetMapCenter1.OnsetCenterSessce += new System.EventHandler<MapCenterEventArgs>(this.ucSetMapCenter1_OnsetCenterSessce);
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(259, 142);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(189, 41);
            this.panel2.TabIndex = 6;
            this.panel2.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(41, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "正在加载中……";
            // 
            // UcGPSMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UcGPSMap";
            this.Size = new System.Drawing.Size(710, 368);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolBtnReflash;
        public System.Windows.Forms.WebBrowser webBrowser1;
        private UcSetMapCenter ucSetMapCenter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton toolButsetcenter;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripComboBox toolCmBoxMember;
        private System.Windows.Forms.ToolStripButton toolButTocenter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton toolStripBtn_GPSset;
    }
}
