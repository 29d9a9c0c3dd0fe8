/*
 * Rebuilds cells selectively while a cell tree is walked: each Visit method is reached through a
 * cell's Accept call and calls that cell's Rebuild only when its flag is set in the CellTypes mask
 * given at construction. One visitor with a combined mask can therefore refresh several kinds of
 * cells in a single pass and leave all the others untouched.
 */
namespace MindFusion.Scheduling.WinForms
{
	internal class CellRebuildVisitor : ICellVisitor
	{
		#region Fields

		/// <summary>
		/// Bit mask of CellTypes flags; a bitwise AND with a flag that is greater than zero means
		/// that flag is set.
		/// </summary>
		CellTypes	_types;

		#endregion

		#region Constructors

		public CellRebuildVisitor( CellTypes types )
		{
			_types = types;
		}

		#endregion

		#region ICellVisitor Members

		public void VisitUnitCell(UnitCell cell)
		{
			if ((_types & CellTypes.UnitCell) > 0 )
				cell.Rebuild();
		}

		public void VisitPaddingDayCell(PaddingDayCell cell)
		{
			if ((_types & CellTypes.PaddingDayCell) > 0)
				cell.Rebuild();
		}

		public void VisitMonthCell(MonthCell cell)
		{
			if ((_types & CellTypes.MonthCell) > 0)
				cell.Rebuild();
		}

		/// <summary>
		/// Week range column cells are rebuilt under the MonthColumnCell flag, not a flag of their
		/// own.
		/// </summary>
		public void VisitWeekRangeColumnCell(WeekRangeColumnCell cell)
		{
			if ((_types & CellTypes.MonthColumnCell) > 0)
				cell.Rebuild();
		}

		/// <summary>
		/// Week range cells are rebuilt under the MonthRowCell flag.
		/// </summary>
		public void VisitWeekRangeCell(WeekRangeCell cell)
		{
			if ((_types & CellTypes.MonthRowCell) > 0)
				cell.Rebuild();
		}

		/// <summary>
		/// Month range cells are rebuilt under the YearCell flag.
		/// </summary>
		public void VisitMonthRangeCell(MonthRangeCell cell)
		{
			if ((_types & CellTypes.YearCell) > 0)
				cell.Rebuild();
		}

		public void VisitListCell(ListCell cell)
		{
			if ((_types & CellTypes.ListCell) > 0 )
				cell.Rebuild();
		}

		public void VisitTimetableCell(TimetableCell cell)
		{
			if ((_types & CellTypes.TimetableCell) > 0 )
				cell.Rebuild();
		}

		public void VisitTimetableColumnCell( TimetableColumnCell cell )
		{
			if ((_types & CellTypes.TimetableColumnCell) > 0 )
				cell.Rebuild();
		}

		public void VisitResourceViewCell( ResourceViewCell cell )
		{
			if ((_types & CellTypes.ResourceViewCell) > 0 )
				cell.Rebuild();
		}

		public void VisitResourceRowCell( ResourceRowCell cell )
		{
			if ((_types & CellTypes.ResourceRowCell) > 0 )
				cell.Rebuild();
		}

		public void VisitListColumnCell( ListColumnCell cell )
		{
			if ((_types & CellTypes.ListColumnCell) > 0 )
				cell.Rebuild();
		}

		#endregion
	}
}
