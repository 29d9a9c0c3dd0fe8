namespace MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers
{
  using MindFusion.Scheduling;
  using MindFusion.Scheduling.WinForms;
  using System.Drawing;

  /// <summary>
  /// An appointment that holds a tree and draws it over its whole area, so a point in the item
  /// is the same point in its tree.
  /// </summary>
  public class TreeAppointment : Appointment, IItemViewer
  {
    public TreeAppointment()
    {
      _view = new TreeViewEx();
      _view.BorderStyle = System.Windows.Forms.BorderStyle.None;
      System.Windows.Forms.TreeNode root = _view.Nodes.Add("Root");
      root.Nodes.Add("Child 1");
      root.Nodes.Add("Child 2");
    }

    void IItemViewer.Draw(ItemDrawContext context)
    {
      Rectangle bounds = context.Bounds;
      if (bounds.Width <= 0 || bounds.Height <= 0)
        return;

      _view.Size = bounds.Size;
      _view.CreateControl();
      using (Bitmap image = new Bitmap(bounds.Width, bounds.Height))
      {
        _view.DrawToBitmap(image, new Rectangle(Point.Empty, bounds.Size));
        context.Graphics.DrawImage(image, bounds, new Rectangle(Point.Empty, bounds.Size));
      }
      using (Pen pen = new Pen(context.Style.BorderTopColor.IsEmpty ? Color.Black : context.Style.BorderTopColor))
        context.Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
    }

    public TreeViewEx View
    {
      get { return _view; }
    }

    private TreeViewEx _view;
  }
}
