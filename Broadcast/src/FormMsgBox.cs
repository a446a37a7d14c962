/*
 * Confirmation dialog whose OK and Cancel buttons close it with the matching DialogResult.
 */
using System.Windows.Forms;

namespace Broadcast
{
    /// <summary>
    /// 录音时广播窗口失去焦点的确认框：确定表示取消本次录音
    /// </summary>
    public partial class FormMsgBox : Form
    {
        public FormMsgBox()
        {
            InitializeComponent();
        }
    }
}
