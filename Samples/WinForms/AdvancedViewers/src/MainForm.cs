/*
 * A WinForms form hosts a scheduling Calendar whose user-created items are TreeAppointment
 * objects, each carrying a tree view. Clicks on an item are hit-tested against that item's tree
 * with a native TVM_HITTEST message. A left click on an expand button toggles the node, a left
 * click on a label starts a drag carrying TreeDragData, and a right click opens a context menu.
 * DragOver and DragDrop move the dragged node into another item's tree. The menu handlers insert
 * or delete nodes using the node and item stored at right-click time.
 */
namespace MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers
{
  using MindFusion.Scheduling;
  using MindFusion.Scheduling.WinForms;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public class MainForm : BaseForm
  {
    private Calendar _calendar;
    private ContextMenuStrip _contextMenu;
    private ToolStripMenuItem _menuInsertNode;
    private ToolStripMenuItem _menuDeleteNode;
    private System.ComponentModel.Container components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - 
    /// do not modify the contents of this method in the code editor!
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
      this._contextMenu = new System.Windows.Forms.ContextMenuStrip();
      this._menuInsertNode = new System.Windows.Forms.ToolStripMenuItem();
      this._menuDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
      this._pnlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
      this.SuspendLayout();
      // 
      // _pnlMain
      // 
      this._pnlMain.Controls.Add(this._calendar);
      this._pnlMain.Size = new System.Drawing.Size(632, 623);
      // 
      // _calendar
      // 
      this._calendar.AllowDrop = true;
      this._calendar.AllowInplaceEdit = false;
      this._calendar.CurrentTime = new System.DateTime(2008, 2, 29, 14, 27, 30, 710);
      this._calendar.Date = new System.DateTime(2006, 11, 6, 0, 0, 0, 0);
      this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
      this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
      this._calendar.EndDate = new System.DateTime(2006, 12, 6, 0, 0, 0, 0);
      this._calendar.ItemSettings.Size = 64;
      this._calendar.MonthSettings.DaySettings.HeaderSize = 20;
      this._calendar.Location = new System.Drawing.Point(0, 0);
      this._calendar.Name = "_calendar";
      this._calendar.Size = new System.Drawing.Size(628, 619);
      this._calendar.TabIndex = 0;
      this._calendar.DragDrop += new System.Windows.Forms.DragEventHandler(this._calendar_DragDrop);
      this._calendar.ItemClick += new System.EventHandler<MindFusion.Scheduling.WinForms.ItemMouseEventArgs>(this.calendar_ItemClick);
      this._calendar.DragOver += new System.Windows.Forms.DragEventHandler(this._calendar_DragOver);
      // 
      // _contextMenu
      // 
      this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuInsertNode,
            this._menuDeleteNode});
      // 
      // _menuInsertNode
      // 
      this._menuInsertNode.Text = "&Insert Node...";
      this._menuInsertNode.Click += new System.EventHandler(this._menuInsertNode_Click);
      // 
      // _menuDeleteNode
      // 
      this._menuDeleteNode.Text = "&Delete Node...";
      this._menuDeleteNode.Click += new System.EventHandler(this._menuDeleteNode_Click);
      // 
      // MainForm
      // 
      this.ClientSize = new System.Drawing.Size(632, 713);
      this.Info = resources.GetString("$this.Info");
      this.Name = "MainForm";
      this.Text = "MindFusion.Scheduling Sample: Advanced Viewers";
      this._pnlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public MainForm()
    {
      // Required for Windows Form Designer support
      InitializeComponent();

      // Items created interactively become TreeAppointment instances, which calendar_ItemClick
      // relies on when it casts the clicked item to reach its tree view.
      this._calendar.InteractiveItemType = typeof(TreeAppointment);
    }

    private void calendar_ItemClick(object sender, ItemMouseEventArgs e)
    {
      TreeAppointment treeAppt = e.Item as TreeAppointment;
      TreeViewEx tree = treeAppt.View;

      Win32.LPTVHITTESTINFO info = new Win32.LPTVHITTESTINFO();
      info.pt.x = e.X;
      info.pt.y = e.Y;

      // The hit test fills hItem with the node under the point, or zero when there is none. It
      // fills flags with a bit mask telling which part of the node was hit.
      Win32.SendMessage(tree.Handle, Win32.TVM_HITTEST, 0, ref info);
      if (info.hItem != IntPtr.Zero)
      {
        if (e.Button == MouseButtons.Left)
        {
          // The expand-button test comes before the label test, so a click on the plus/minus glyph
          // toggles the node rather than starting a drag.
          if ((info.flags & Win32.TVHT_ONITEMBUTTON) > 0)
          {
            // Expand node.
            this._calendar.ResetDrag();
            TreeNode node = tree.NodeFromHandle(info.hItem);
            if (node.IsExpanded)
              node.Collapse();
            else node.Expand();
            // Invalidate repaints the calendar so the changed tree state becomes visible.
            this._calendar.Invalidate();
          }

          else if ((info.flags & Win32.TVHT_ONITEMLABEL) > 0)
          {
            // Start node drag.
            this._calendar.ResetDrag();
            TreeNode node = tree.NodeFromHandle(info.hItem);
            tree.SelectedNode = node;
            this._calendar.Invalidate();

            this.DoDragDrop(new TreeDragData(
              treeAppt, node), DragDropEffects.Move);
          }
        }
        else if (e.Button == MouseButtons.Right)
        {
          // Display context menu.
          TreeNode node = tree.NodeFromHandle(info.hItem);
          tree.SelectedNode = node;
          this._calendar.Invalidate();

          // The menu handlers run later, after the click has returned, so the target node and its
          // owning item are stored here for them.
          this._contextNode = node;
          this._contextItem = treeAppt;
          this._contextMenu.Show(this._calendar,
                                 this._calendar.PointToClient(Cursor.Position));
        }
      }
    }

    private void _calendar_DragOver(object sender, DragEventArgs e)
    {
      Point point = _calendar.PointToClient(new Point(e.X, e.Y));
      Scheduling.Item item = this._calendar.GetItemAt(point);

      if (item == null)
      {
        e.Effect = DragDropEffects.None;
        return;
      }

      if (!e.Data.GetDataPresent(typeof(TreeDragData)))
      {
        e.Effect = DragDropEffects.None;
        return;
      }

      TreeDragData data = e.Data.GetData(
        typeof(TreeDragData)) as TreeDragData;

      // Dropping onto the item the node came from is refused, so a drag only moves nodes between
      // different appointments' trees.
      if (data.Item == item)
      {
        e.Effect = DragDropEffects.None;
        return;
      }

      e.Effect = DragDropEffects.Move;
    }

    private void _calendar_DragDrop(object sender, DragEventArgs e)
    {
      Point point = _calendar.PointToClient(new Point(e.X, e.Y));
      Scheduling.Item item = this._calendar.GetItemAt(point);

      if (item == null)
        return;

      if (!e.Data.GetDataPresent(typeof(TreeDragData)))
        return;

      TreeDragData data = e.Data.GetData(
        typeof(TreeDragData)) as TreeDragData;

      if (data.Item == item)
        return;

      TreeAppointment appt = item as TreeAppointment;
      TreeAppointment srcAppt = data.Item;
      TreeNode srcNode = data.Node;

      // Drag-and-drop the node within the treeview.
      if (srcNode.Parent != null)
        srcNode.Parent.Nodes.Remove(srcNode);
      else srcAppt.View.Nodes.Remove(srcNode);

      Rectangle rect = this._calendar.GetItemBounds(item);
      Win32.LPTVHITTESTINFO info = new Win32.LPTVHITTESTINFO();
      // The drop point is made relative to the target item's bounds before hit-testing its tree.
      // For example, point (150, 90) over an item at (100, 60) tests (50, 30).
      info.pt.x = (point.X - rect.X);
      info.pt.y = (point.Y - rect.Y);

      Win32.SendMessage(appt.View.Handle, Win32.TVM_HITTEST, 0, ref info);
      if (info.hItem != IntPtr.Zero)
      {
        // Drop on a specific node, so add as its child.
        TreeNode node = appt.View.NodeFromHandle(info.hItem);
        node.Nodes.Add(srcNode);
      }
      else
      {
        // Drop below all nodes, so append.
        appt.View.Nodes.Add(srcNode);
      }

      // Hack to force repaint.
      appt.View.Width -= 1;
      this._calendar.Invalidate();
    }

    private void _menuInsertNode_Click(object sender, EventArgs e)
    {
      InsertNodeForm form = new InsertNodeForm();
      if (form.ShowDialog(this) == DialogResult.OK)
      {
        // The entered text becomes a new child of the right-clicked node.
        this._contextNode.Nodes.Add(form.NodeText);
        this._calendar.Invalidate();
      }
    }

    private void _menuDeleteNode_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this, "Are you sure you want to delete the selected node?",
                          "Confirm Delete", MessageBoxButtons.OKCancel) == DialogResult.OK)
      {
        // A node is removed from its parent's collection, or from the view's root collection when
        // it has no parent, matching the removal in _calendar_DragDrop.
        if (this._contextNode.Parent != null)
          this._contextNode.Parent.Nodes.Remove(this._contextNode);
        else this._contextItem.View.Nodes.Remove(this._contextNode);

        this._calendar.Invalidate();
      }
    }

    /// <summary>
    /// Set on each right-click in calendar_ItemClick and read by both context menu handlers.
    /// </summary>
    private TreeNode _contextNode;
    private TreeAppointment _contextItem;
  }
}
