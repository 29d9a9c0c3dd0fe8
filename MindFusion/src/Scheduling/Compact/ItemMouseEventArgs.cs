/*
 * Carries a mouse button, pointer coordinates and resize flags alongside the ItemEventArgs data.
 */
using MindFusion.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.Compact
{
  public class ItemMouseEventArgs : ItemEventArgs
  {
    /// <summary>
    /// Returns 0, which is MouseButtons.None; the other getters return zero or false.
    /// </summary>
    public MouseButtons Button { get{ return 0; } }
    public int X { get{ return 0; } }
    public int Y { get{ return 0; } }
    public bool ResizeStart { get{ return false; } }
    public bool ResizeEnd { get{ return false; } }
  }
}
