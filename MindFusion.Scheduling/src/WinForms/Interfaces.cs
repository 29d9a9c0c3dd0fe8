using System;
using System.Collections.Generic;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// A rectangular part of a view that draws itself, hit-tests and holds child cells.
	/// </summary>
	internal interface ICell
	{
		Rectangle Bounds { get; set; }
		IList<ICell> Children { get; }
		Rectangle ClientBounds { get; }
		Rectangle ContentsBounds { get; }
		Rectangle HeaderBounds { get; }
		int RowCount { get; }
		int ColumnCount { get; }
		int VisibleRowCount { get; }
		int VisibleColumnCount { get; }
		ICell Parent { get; }
		Point ScrollPosition { get; set; }
		Orientation Orientation { get; }

		void UpdateBounds();
		void Draw(DrawContext context);
		Rectangle GetElementRectangle(CalendarElement element, int index);
		void HitTest(Point point, HitTestInfo info);
		void GetVisibleItems(ItemCollection result);
		Rectangle GetItemRectangle(Item item);
		void UpdateItemLanes(DateTime? start, DateTime? end);
		DateTime GetFirstDate();
		DateTime GetLastDate();
		DateTime GetFirstVisibleDate();
		DateTime GetLastVisibleDate();
		DateTime GetFirstEndDate();
		DateTime GetLastStartDate();
		void Rebuild();
		void Accept(ICellVisitor visitor);
		bool VisitHierarchy(ICellVisitor visitor);
		bool Contains(DateTime date);
		bool EnsureVisible(DateTime date, Resource resource, Item item);
		void OverrideVisibleRange(int rows, int columns);
		bool IsVisible(ICell child);
	}

	/// <summary>
	/// Visits each kind of cell.
	/// </summary>
	internal interface ICellVisitor
	{
		void VisitUnitCell(UnitCell cell);
		void VisitPaddingDayCell(PaddingDayCell cell);
		void VisitMonthCell(MonthCell cell);
		void VisitMonthRangeCell(MonthRangeCell cell);
		void VisitWeekRangeCell(WeekRangeCell cell);
		void VisitWeekRangeColumnCell(WeekRangeColumnCell cell);
		void VisitListCell(ListCell cell);
		void VisitListColumnCell(ListColumnCell cell);
		void VisitTimetableCell(TimetableCell cell);
		void VisitTimetableColumnCell(TimetableColumnCell cell);
		void VisitResourceViewCell(ResourceViewCell cell);
		void VisitResourceRowCell(ResourceRowCell cell);
	}

	/// <summary>
	/// A span of time with the place where it is drawn, over which item processors lay out items.
	/// </summary>
	internal interface ITimeCell
	{
		DateTime StartTime { get; }
		DateTime EndTime { get; }
		Rectangle Bounds { get; set; }
		bool IsVisible { get; }
		bool ContainsHiddenItemsAbove { get; set; }
		bool ContainsHiddenItemsBelow { get; set; }
		int VisibleItemCount { get; set; }
	}

	/// <summary>
	/// An item as the item processors see it.
	/// </summary>
	internal interface IProcessableItem : IComparable<IProcessableItem>
	{
		DateTime StartTime { get; }
		DateTime EndTime { get; }
		bool IsVisible { get; }
		bool IsAllDayEvent { get; }
		bool IsAffectedByLayout { get; }
		bool AffectsLayout { get; }
		bool AlwaysOnTop { get; }
		bool IsSelected { get; }
		int Position { get; }
	}

	/// <summary>
	/// Lays out items over time cells.
	/// </summary>
	internal interface IItemProcessor
	{
		IList<ItemInfo<ItemType>> Process<ItemType>(IList<ItemType> items, IList<ITimeCell> cells)
			where ItemType : IProcessableItem;
	}

	/// <summary>
	/// Draws an item. An item class that implements it draws its own items.
	/// </summary>
	public interface IItemViewer
	{
		void Draw(ItemDrawContext context);
	}

	/// <summary>
	/// A mouse operation in progress, such as a selection or a drag.
	/// </summary>
	internal interface ITool
	{
		event EventHandler Canceled;
		event EventHandler Completed;
		void Update(ToolInfo info);
		void Cancel();
		void Complete(Point mouse);
		void Draw(GraphicsEx graphics);
		bool RequiresRedraw { get; }
	}
}
