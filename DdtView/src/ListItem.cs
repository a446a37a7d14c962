/*
 * Pairs display text with an integer value for use as a combo box entry. ToString returns only the
 * text, and that text is what a ComboBox shows for an object item.
 */
namespace DdtView
{
    /// <summary>
    /// 下拉框选项（显示文本与数值）
    /// </summary>
    public class ListItem
    {
        private string _displayMember;
        private int _valueMember;

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; }
        }

        public int ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; }
        }

        public ListItem(string displayMember, int valueMember)
        {
            _displayMember = displayMember;
            _valueMember = valueMember;
        }

        /// <summary>
        /// Returning the display text lets the item be added straight to ComboBox.Items.
        /// </summary>
        public override string ToString()
        {
            return _displayMember;
        }
    }
}
