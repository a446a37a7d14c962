namespace DdtView
{
    partial class UcSetMapCenter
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
            this.lblcity = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lbllng = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textnote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmblevel = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBoxlng = new System.Windows.Forms.TextBox();
            this.textBoxlat = new System.Windows.Forms.TextBox();
            this.butcancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblcity
            // 
            this.lblcity.AutoSize = true;
            this.lblcity.Location = new System.Drawing.Point(15, 18);
            this.lblcity.Name = "lblcity";
            this.lblcity.Size = new System.Drawing.Size(77, 12);
            this.lblcity.TabIndex = 0;
            this.lblcity.Text = "选择中心点：";
            // 
            // cmbCity
            // 
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Items.AddRange(new object[] {
            "石家庄",
            "邯郸",
            "邢台",
            "张家口",
            "唐山",
            "保定",
            "秦皇岛",
            "承德",
            "廊坊",
            "沧州",
            "衡水 "});
            this.cmbCity.Location = new System.Drawing.Point(95, 14);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(121, 20);
            this.cmbCity.TabIndex = 1;
            this.cmbCity.SelectedIndexChanged += new System.EventHandler(this.cmbCity_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(224, 111);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "在地图获取中心点";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbllng
            // 
            this.lbllng.AutoSize = true;
            this.lbllng.Location = new System.Drawing.Point(15, 67);
            this.lbllng.Name = "lbllng";
            this.lbllng.Size = new System.Drawing.Size(77, 12);
            this.lbllng.TabIndex = 3;
            this.lbllng.Text = "中心点经度：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "中心点纬度：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 165);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "中心点描述：";
            // 
            // textnote
            // 
            this.textnote.Location = new System.Drawing.Point(95, 163);
            this.textnote.Name = "textnote";
            this.textnote.Size = new System.Drawing.Size(301, 21);
            this.textnote.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(222, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "地图范围：";
            // 
            // cmblevel
            // 
            this.cmblevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmblevel.FormattingEnabled = true;
            this.cmblevel.Location = new System.Drawing.Point(291, 14);
            this.cmblevel.Name = "cmblevel";
            this.cmblevel.Size = new System.Drawing.Size(121, 20);
            this.cmblevel.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(115, 223);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 11;
            this.button2.Text = "确定";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBoxlng
            // 
            this.textBoxlng.Location = new System.Drawing.Point(95, 63);
            this.textBoxlng.Name = "textBoxlng";
            this.textBoxlng.ReadOnly = true;
            this.textBoxlng.Size = new System.Drawing.Size(121, 21);
            this.textBoxlng.TabIndex = 12;
            // 
            // textBoxlat
            // 
            this.textBoxlat.Location = new System.Drawing.Point(95, 113);
            this.textBoxlat.Name = "textBoxlat";
            this.textBoxlat.ReadOnly = true;
            this.textBoxlat.Size = new System.Drawing.Size(121, 21);
            this.textBoxlat.TabIndex = 13;
            // 
            // butcancel
            // 
            this.butcancel.Location = new System.Drawing.Point(241, 223);
            this.butcancel.Name = "butcancel";
            this.butcancel.Size = new System.Drawing.Size(75, 23);
            this.butcancel.TabIndex = 14;
            this.butcancel.Text = "取消设置";
            this.butcancel.UseVisualStyleBackColor = true;
            this.butcancel.Click += new System.EventHandler(this.butcancel_Click);
            // 
            // UcSetMapCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butcancel);
            this.Controls.Add(this.textBoxlat);
            this.Controls.Add(this.textBoxlng);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.cmblevel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textnote);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbllng);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmbCity);
            this.Controls.Add(this.lblcity);
            this.Name = "UcSetMapCenter";
            this.Size = new System.Drawing.Size(424, 287);
            this.Load += new System.EventHandler(this.UcSetMapCenter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblcity;
        private System.Windows.Forms.ComboBox cmbCity;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lbllng;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textnote;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmblevel;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBoxlng;
        private System.Windows.Forms.TextBox textBoxlat;
        private System.Windows.Forms.Button butcancel;

    }
}
