namespace DdtView
{
    partial class FormMemberInfo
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lb_Name = new System.Windows.Forms.Label();
            this.lb_Department = new System.Windows.Forms.Label();
            this.lb_Online = new System.Windows.Forms.Label();
            this.lb_Position = new System.Windows.Forms.Label();
            this.lb_Groups = new System.Windows.Forms.ListBox();
            this.btn_ToMap = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "单位：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "状态：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "位置：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "所在组：";
            // 
            // lb_Name
            // 
            this.lb_Name.AutoSize = true;
            this.lb_Name.Location = new System.Drawing.Point(71, 15);
            this.lb_Name.Name = "lb_Name";
            this.lb_Name.Size = new System.Drawing.Size(0, 12);
            this.lb_Name.TabIndex = 5;
            // 
            // lb_Department
            // 
            this.lb_Department.AutoSize = true;
            this.lb_Department.Location = new System.Drawing.Point(71, 40);
            this.lb_Department.Name = "lb_Department";
            this.lb_Department.Size = new System.Drawing.Size(0, 12);
            this.lb_Department.TabIndex = 6;
            // 
            // lb_Online
            // 
            this.lb_Online.AutoSize = true;
            this.lb_Online.Location = new System.Drawing.Point(71, 65);
            this.lb_Online.Name = "lb_Online";
            this.lb_Online.Size = new System.Drawing.Size(0, 12);
            this.lb_Online.TabIndex = 7;
            // 
            // lb_Position
            // 
            this.lb_Position.AutoSize = true;
            this.lb_Position.Location = new System.Drawing.Point(71, 90);
            this.lb_Position.Name = "lb_Position";
            this.lb_Position.Size = new System.Drawing.Size(0, 12);
            this.lb_Position.TabIndex = 8;
            // 
            // lb_Groups
            // 
            this.lb_Groups.FormattingEnabled = true;
            this.lb_Groups.ItemHeight = 12;
            this.lb_Groups.Location = new System.Drawing.Point(73, 115);
            this.lb_Groups.Name = "lb_Groups";
            this.lb_Groups.Size = new System.Drawing.Size(199, 88);
            this.lb_Groups.TabIndex = 9;
            this.lb_Groups.Click += new System.EventHandler(this.lb_Groups_Click);
            // 
            // btn_ToMap
            // 
            this.btn_ToMap.Location = new System.Drawing.Point(197, 212);
            this.btn_ToMap.Name = "btn_ToMap";
            this.btn_ToMap.Size = new System.Drawing.Size(75, 23);
            this.btn_ToMap.TabIndex = 10;
            this.btn_ToMap.Text = "地图定位";
            this.btn_ToMap.UseVisualStyleBackColor = true;
            this.btn_ToMap.Click += new System.EventHandler(this.btn_ToMap_Click);
            // 
            // FormMemberInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 247);
            this.Controls.Add(this.btn_ToMap);
            this.Controls.Add(this.lb_Groups);
            this.Controls.Add(this.lb_Position);
            this.Controls.Add(this.lb_Online);
            this.Controls.Add(this.lb_Department);
            this.Controls.Add(this.lb_Name);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormMemberInfo";
            this.Text = "成员资料";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lb_Name;
        private System.Windows.Forms.Label lb_Department;
        private System.Windows.Forms.Label lb_Online;
        private System.Windows.Forms.Label lb_Position;
        private System.Windows.Forms.ListBox lb_Groups;
        private System.Windows.Forms.Button btn_ToMap;
    }
}
