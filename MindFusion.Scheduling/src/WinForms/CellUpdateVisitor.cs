/*
 * Refreshes the bounds of cells that are walked through the ICellVisitor methods, but only for the
 * cell kinds whose bits are set in a CellTypes mask fixed at construction. Each Visit method tests
 * its own flag against the mask and, if it is set, passes the cell to UpdateCell. UpdateCell then
 * also skips cells that their parent reports as hidden.
 */
namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Updates bounds only for the cell kinds selected in the flags mask.
	/// </summary>
	internal class CellUpdateVisitor : ICellVisitor
	{
		/// <summary>
		/// Bit mask of CellTypes flags; visits for any kind whose bit is absent do nothing, and a
		/// mask of zero makes every visit a no-op.
		/// </summary>
		private CellTypes _types;

		public CellUpdateVisitor(CellTypes types)
		{
			this._types = types;
		}

		#region ICellVisitor Members

		public void VisitUnitCell(UnitCell cell)
		{
			// For example, with a mask of UnitCell | MonthCell, this test and the MonthCell test
			// pass, while VisitListCell returns without updating.
			if ((_types & CellTypes.UnitCell) > 0)
				UpdateCell(cell);
		}

		public void VisitPaddingDayCell(PaddingDayCell cell)
		{
			if ((_types & CellTypes.PaddingDayCell) > 0)
				UpdateCell(cell);
		}

		public void VisitMonthCell(MonthCell cell)
		{
			if ((_types & CellTypes.MonthCell) > 0)
				UpdateCell(cell);
		}

		public void VisitWeekRangeColumnCell(WeekRangeColumnCell cell)
		{
			if ((_types & CellTypes.WeekRangeColumnCell) > 0)
				UpdateCell(cell);
		}

		public void VisitWeekRangeCell(WeekRangeCell cell)
		{
			if ((_types & CellTypes.WeekRangeCell) > 0)
				UpdateCell(cell);
		}

		public void VisitMonthRangeCell(MonthRangeCell cell)
		{
			if ((_types & CellTypes.MonthRangeCell) > 0)
				UpdateCell(cell);
		}

		public void VisitListCell(ListCell cell)
		{
			if ((_types & CellTypes.ListCell) > 0)
				UpdateCell(cell);
		}

		public void VisitTimetableCell(TimetableCell cell)
		{
			if ((_types & CellTypes.TimetableCell) > 0)
				UpdateCell(cell);
		}

		public void VisitTimetableColumnCell(TimetableColumnCell cell)
		{
			if ((_types & CellTypes.TimetableColumnCell) > 0)
				UpdateCell(cell);
		}

		public void VisitResourceViewCell(ResourceViewCell cell)
		{
			if ((_types & CellTypes.ResourceViewCell) > 0)
				UpdateCell(cell);
		}

		public void VisitResourceRowCell(ResourceRowCell cell)
		{
			if ((_types & CellTypes.ResourceRowCell) > 0)
				UpdateCell(cell);
		}

		public void VisitListColumnCell(ListColumnCell cell)
		{
			if ((_types & CellTypes.ListColumnCell) > 0)
				UpdateCell(cell);
		}

		#endregion

		/// <summary>
		/// Cells their parent reports as not visible are skipped; a cell without a parent is always
		/// updated.
		/// </summary>
		private void UpdateCell(ICell cell)
		{
			if (cell.Parent != null && !cell.Parent.IsVisible(cell))
				return;

			cell.UpdateBounds();
		}
	}
}
