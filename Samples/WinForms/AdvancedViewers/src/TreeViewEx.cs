namespace MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers
{
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// A tree view that finds a node from the handle a hit test returns.
  /// </summary>
  public class TreeViewEx : TreeView
  {
    public TreeNode NodeFromHandle(IntPtr handle)
    {
      return TreeNode.FromHandle(this, handle);
    }
  }
}
