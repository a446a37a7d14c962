/*
 * Empty user control that only builds its designer layout and holds no logic.
 */
using System.Windows.Forms;

namespace DdtView
{
    /// <summary>
    /// 来电记录（DDCenter 创建，未放入任何页面）
    /// </summary>
    public partial class UcCallInLog : UserControl
    {
        public UcCallInLog()
        {
            InitializeComponent();
        }
    }
}
