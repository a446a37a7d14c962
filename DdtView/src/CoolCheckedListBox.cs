/*
 * Owner-draws checked list rows so that MsgUser items with a StateImage show checkbox, image and
 * text in a row, while any other row falls back to the base CheckedListBox drawing.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Entity;

namespace DdtView
{
    /// <summary>
    /// 带状态图标的复选列表：MsgUser 项画出复选框、StateImage 和名称，其余项按默认方式绘制。
    /// Items 仍是基类的集合。
    /// </summary>
    public class CoolCheckedListBox : CheckedListBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index is -1 when there is nothing to draw, so the range check keeps Items from
            // throwing.
            MsgUser user = (e.Index >= 0 && e.Index < Items.Count) ? Items[e.Index] as MsgUser : null;
            if (user == null || user.StateImage == null)
            {
                base.OnDrawItem(e);
                return;
            }
            e.DrawBackground();
            CheckBoxState state = GetItemChecked(e.Index) ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
            Size glyph = CheckBoxRenderer.GetGlyphSize(e.Graphics, state);
            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 1, e.Bounds.Y + (e.Bounds.Height - glyph.Height) / 2), state);
            int x = e.Bounds.X + glyph.Width + 3;
            // The image is scaled to a square the height of the row, and the text starts 2 pixels
            // after it.
            e.Graphics.DrawImage(user.StateImage, x, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
            x += e.Bounds.Height + 2;
            TextRenderer.DrawText(e.Graphics, user.ToString(), e.Font, new Point(x, e.Bounds.Y), e.ForeColor);
            e.DrawFocusRectangle();
        }
    }
}
