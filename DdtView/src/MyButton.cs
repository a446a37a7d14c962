using System.Windows.Forms;

namespace DdtView
{
    /// <summary>
    /// 讲话按钮（UcConversation 的 zucallButton）
    /// </summary>
    public class MyButton : Button
    {
    }
}
