// TEMPORARY skeletons, to be replaced by the real cells (one file each).
using System;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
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
}
