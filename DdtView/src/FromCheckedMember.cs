using System;
using System.Windows.Forms;
using Entity;
using DataManager;

namespace DdtView
{
    /// <summary>
    /// 已选成员浮动窗口：跟随 dataManager.SelectedMembersEvent 列出选中的成员，
    /// 把勾选的成员交给主界面呼叫或加入组。
    /// </summary>
    public partial class FromCheckedMember : Form
    {
        public delegate void CallAllCheckedMember_Handler(object sender, CallAllCheckedMemberEventArgs e);
        public delegate void CreateGroup_Handler(object sender, AddAllCheckedToGroupEventArgs e);
        public delegate void CreateTempGroup_Handler(object sender, AddAllCheckedToGroupEventArgs e);

        public event CallAllCheckedMember_Handler OnCallAllCheckedMember;
        public event CreateGroup_Handler OnCreateGroup;
        public event CreateTempGroup_Handler OnCreateTempGroup;

        public FromCheckedMember()
        {
            InitializeComponent();
            ucCheckedMember1.SetColorStyle(Xml_UserPwd.SetColor == "green" ? common.ColorStyle.Green : common.ColorStyle.Blue);
            dataManager.SelectedMembersEvent += new EventHandler<SelectedMembersEventArgs>(DataManager_SelectedMembersEvent);
        }

        public void HideForm()
        {
            this.Hide();
        }

        private delegate void SelectedMembersEvent_Handler(object sender, SelectedMembersEventArgs e);
        private void DataManager_SelectedMembersEvent(object sender, SelectedMembersEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SelectedMembersEvent_Handler(DataManager_SelectedMembersEvent), new object[] { sender, e });
                return;
            }
            if (e.Remove)
            {
                ucCheckedMember1.DelCheckeMember(e.ChangeSelectedList);
            }
            else
            {
                ucCheckedMember1.AddCheckMember(e.ChangeSelectedList);
                if (!this.Visible)
                {
                    this.Show();
                }
            }
        }

        private void btn_CallAll_Click(object sender, EventArgs e)
        {
            if (OnCallAllCheckedMember != null)
            {
                OnCallAllCheckedMember(this, new CallAllCheckedMemberEventArgs(ucCheckedMember1.GetCheckedIDArray()));
            }
        }

        private void btn_CreateGroup_Click(object sender, EventArgs e)
        {
            if (OnCreateGroup != null)
            {
                OnCreateGroup(this, new AddAllCheckedToGroupEventArgs(ucCheckedMember1.GetCheckedIDArray()));
            }
        }

        private void btn_CreateTempGroup_Click(object sender, EventArgs e)
        {
            if (OnCreateTempGroup != null)
            {
                OnCreateTempGroup(this, new AddAllCheckedToGroupEventArgs(ucCheckedMember1.GetCheckedIDArray()));
            }
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            ucCheckedMember1.CheckedMemberClear();
        }

        /// <summary>
        /// 关闭时只隐藏，主界面一直使用同一个窗口
        /// </summary>
        private void FromCheckedMember_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                HideForm();
            }
        }
    }
}
