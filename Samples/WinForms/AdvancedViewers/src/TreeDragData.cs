namespace MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers
{
  using System.Windows.Forms;

  /// <summary>
  /// What a node drag carries: the node and the appointment it comes from.
  /// </summary>
  public class TreeDragData
  {
    public TreeDragData(TreeAppointment item, TreeNode node)
    {
      _item = item;
      _node = node;
    }

    public TreeAppointment Item
    {
      get { return _item; }
    }

    public TreeNode Node
    {
      get { return _node; }
    }

    private TreeAppointment _item;
    private TreeNode _node;
  }
}
