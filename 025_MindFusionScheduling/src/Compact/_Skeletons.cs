// TEMPORARY skeletons, to be replaced by the real cells (one file each).
using System;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	internal class WeekRangeCell : Cell
	{
		public WeekRangeCell(Calendar calendar, ICell parent, Rectangle bounds, DateTime date) : base(calendar, parent) { Bounds = bounds; }
		public override Rectangle ContentsBounds { get { return ClientBounds; } }
		public override Rectangle HeaderBounds { get { return Rectangle.Empty; } }
		public override void UpdateBounds() { }
		public override DateTime GetFirstDate() { return DateTime.Today; }
		public override DateTime GetLastDate() { return DateTime.Today; }
		public override DateTime GetFirstVisibleDate() { return DateTime.Today; }
		public override DateTime GetLastVisibleDate() { return DateTime.Today; }
		public override void Accept(ICellVisitor visitor) { visitor.VisitWeekRangeCell(this); }
	}
	internal class WeekRangeColumnCell : Cell
	{
		public WeekRangeColumnCell(Calendar calendar, ICell parent) : base(calendar, parent) { }
		public override Rectangle ContentsBounds { get { return ClientBounds; } }
		public override Rectangle HeaderBounds { get { return Rectangle.Empty; } }
		public override void UpdateBounds() { }
		public override DateTime GetFirstDate() { return DateTime.Today; }
		public override DateTime GetLastDate() { return DateTime.Today; }
		public override DateTime GetFirstVisibleDate() { return DateTime.Today; }
		public override DateTime GetLastVisibleDate() { return DateTime.Today; }
		public override void Accept(ICellVisitor visitor) { visitor.VisitWeekRangeColumnCell(this); }
	}
	internal class ListCell : Cell
	{
		public ListCell(Calendar calendar, ICell parent, Rectangle bounds, DateTime date) : base(calendar, parent) { Bounds = bounds; }
		public override Rectangle ContentsBounds { get { return ClientBounds; } }
		public override Rectangle HeaderBounds { get { return Rectangle.Empty; } }
		public override void UpdateBounds() { }
		public override DateTime GetFirstDate() { return DateTime.Today; }
		public override DateTime GetLastDate() { return DateTime.Today; }
		public override DateTime GetFirstVisibleDate() { return DateTime.Today; }
		public override DateTime GetLastVisibleDate() { return DateTime.Today; }
		public override void Accept(ICellVisitor visitor) { visitor.VisitListCell(this); }
	}
	internal class ItemTool : ITool
	{
		public ItemTool(Calendar calendar, Item item, Item[] items, ItemToolAction action, Point point, TimeSpan cellStep, bool a, bool b, bool c, bool d, bool e, bool f) { Action = action; }
		public ItemToolAction Action { get; private set; }
		public event EventHandler Canceled;
		public event EventHandler Completed;
		public void Update(ToolInfo info) { }
		public void Cancel() { }
		public void Complete(Point mouse) { }
		public void Draw(GraphicsEx graphics) { }
		public bool RequiresRedraw { get { return false; } }
	}
}
