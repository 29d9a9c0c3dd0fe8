// Stand-in for the user32 SendMessage call and the tree view hit-test declarations (TVM_HITTEST),
// which do not exist here: SendMessage answers TVM_HITTEST from the tree's own managed hit test.
namespace MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers
{
  using System;
  using System.Windows.Forms;

  public static class Win32
  {
    public const int TVM_HITTEST = 0x1111;
    public const int TVHT_ONITEMLABEL = 0x4;
    public const int TVHT_ONITEMBUTTON = 0x10;

    public struct POINT
    {
      public int x;
      public int y;
    }

    public struct LPTVHITTESTINFO
    {
      public POINT pt;
      public int flags;
      public IntPtr hItem;
    }

    /// <summary>
    /// Answers TVM_HITTEST sent to a tree view: the node at info.pt (in the tree's coordinates)
    /// and where on it the point lies. Returns the node's handle, or zero for no node.
    /// </summary>
    public static int SendMessage(IntPtr hWnd, int msg, int wParam, ref LPTVHITTESTINFO info)
    {
      TreeView tree = Control.FromHandle(hWnd) as TreeView;
      info.flags = 0;
      info.hItem = IntPtr.Zero;
      if (msg != TVM_HITTEST || tree == null)
        return 0;

      TreeViewHitTestInfo hit = tree.HitTest(info.pt.x, info.pt.y);
      if (hit.Node == null)
        return 0;
      if (hit.Location == TreeViewHitTestLocations.PlusMinus)
        info.flags = TVHT_ONITEMBUTTON;
      else if (hit.Location == TreeViewHitTestLocations.Label)
        info.flags = TVHT_ONITEMLABEL;
      info.hItem = hit.Node.Handle;
      return (int)info.hItem;
    }
  }
}
