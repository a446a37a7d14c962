/*
 * A ListView that turns on double buffering and whole-control painting in WM_PAINT, so each
 * repaint is drawn off-screen first and flickers less.
 */
using System.Windows.Forms;

/// <summary>
/// 用于解决闪烁的DoubleBufferListView
/// </summary>
public class DoubleBufferListView : ListView
{
    public DoubleBufferListView()
        : base()
    {
        this.SetStyle(
            ControlStyles.DoubleBuffer |
            ControlStyles.OptimizedDoubleBuffer |
            ControlStyles.AllPaintingInWmPaint,
            true);
        this.UpdateStyles();
    }

    
}
