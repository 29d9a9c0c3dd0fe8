using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Root of the List view. The cells run along the time axis (left to right when the list is
	/// horizontal, top to bottom when vertical); across the other axis stands one ListColumnCell
	/// per resource when grouped, or a single one. The header band lies before the cells, across
	/// the time axis, and holds the cell titles and the subheaders.
	/// </summary>
	internal class ListCell : Cell
	{
		private DateTime _date;
		private CellCollection _columns;
		private Rectangle _headerBounds;
		private Rectangle _contentsBounds;

		/// <summary>
		/// One title or subheader cell of the header band.
		/// </summary>
		private struct HeaderCell
		{
			public Rectangle Bounds;
			public DateTime Start;
			public DateTime End;
			public string Text;
			public int Index;
		}

		public ListCell(Calendar calendar, ICell parent, Rectangle bounds, DateTime date)
			: base(calendar, parent)
		{
			_date = date;
			Rebuild();
			Bounds = bounds;
		}

		public override void Draw(DrawContext context)
		{
			Style style = Calendar.ListViewSettings.Style;
			Painter painter = new Painter(context.Target, Calendar.ImageList, Calendar.ColorKey);

			painter.FillBackground(ClientBounds, style, context.FillBrush);
			painter.DrawBorder(ClientBounds, style);

			if (_headerBounds.Width > 0 && _headerBounds.Height > 0)
			{
				painter.FillHeaderBackground(_headerBounds, style, context.FillBrush);
				foreach (HeaderCell cell in GetHeaderCells())
				{
					painter.DrawHeaderBorder(cell.Bounds, style);
					Rectangle text = Utilities.InflateRectangleMaxHalf(cell.Bounds,
						-style.HeaderBorderLeftWidth, -style.HeaderBorderTopWidth,
						-style.HeaderBorderRightWidth, -style.HeaderBorderBottomWidth);
					painter.DrawHeaderText(cell.Text, text, style);
				}
			}

			base.Draw(context);
		}

		public override void HitTest(Point point, HitTestInfo info)
		{
			if (_headerBounds.Contains(point))
			{
				foreach (HeaderCell cell in GetHeaderCells())
				{
					if (cell.Bounds.Contains(point))
					{
						info.Result |= HitTestResults.ListViewHeader;
						info.Date = cell.Start;
						info.EndDate = cell.End;
						info.ExactDate = cell.Start;
						info.Index = cell.Index;
						info.Bounds = cell.Bounds;
						info.Text = cell.Text;
						info.ShouldStop = true;
						break;
					}
				}
				return;
			}

			base.HitTest(point, info);
		}

		/// <summary>
		/// Only the columns inside the visible range across the time axis are drawn and tested;
		/// with no room for contents, none are (their item layout has never been made then).
		/// </summary>
		public override bool IsVisible(ICell child)
		{
			if (_contentsBounds.IsEmpty)
				return false;

			int index = _columns.IndexOf(child);
			return index >= CrossScroll && index < CrossScroll + VisibleGroups;
		}

		public override void UpdateItemLanes(DateTime? start, DateTime? end)
		{
			if (!_contentsBounds.IsEmpty)
				base.UpdateItemLanes(start, end);
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitListCell(this);
		}

		public override void UpdateBounds()
		{
			Rectangle rc = ClientBounds;
			ListViewSettings settings = Calendar.ListViewSettings;

			_headerBounds = Rectangle.Empty;
			_contentsBounds = Rectangle.Empty;
			if (rc.Width == 0 && rc.Height == 0)
				return;

			Style style = settings.Style;
			rc = Utilities.InflateRectangleMaxHalf(rc, -style.BorderLeftWidth,
				-style.BorderTopWidth, -style.BorderRightWidth, -style.BorderBottomWidth);
			rc.Inflate(-settings.ContentsMargin, -settings.ContentsMargin);

			int header = 0;
			foreach (int size in GetBandSizes())
				header += size;

			// The header band is clamped to the room there is; the cells get the rest.
			if (settings.IsVertical)
			{
				header = Math.Max(0, Math.Min(header, rc.Width));
				_headerBounds = new Rectangle(rc.X, rc.Y, header, rc.Height);
				rc.X += header;
				rc.Width -= header;
			}
			else
			{
				header = Math.Max(0, Math.Min(header, rc.Height));
				_headerBounds = new Rectangle(rc.X, rc.Y, rc.Width, header);
				rc.Y += header;
				rc.Height -= header;
			}

			if (header == 0)
				_headerBounds = Rectangle.Empty;

			// The navigation buttons sit at both ends of the header band (CalendarControls); the
			// cells, and with them the header cells, keep clear of them, as sized there.
			if (header > 0 && settings.ShowNavigationButtons == State.Enabled)
			{
				int offset = Calendar.ButtonOffset;
				int size = Calendar.ButtonSize;
				if (size == 0 || size > header - 2 * offset)
					size = header - 2 * offset;
				int space = Math.Max(0, size + 2 * offset);

				if (settings.IsVertical)
				{
					rc.Y += space;
					rc.Height -= 2 * space;
				}
				else
				{
					rc.X += space;
					rc.Width -= 2 * space;
				}
			}

			if (rc.Width > 0 && rc.Height > 0)
				_contentsBounds = rc;

			UpdateChildren();
		}

		/// <summary>
		/// Lays out every column, the scrolled-out ones outside the contents, the same way
		/// ListColumnCell lays out its cells; setting the bounds also lays out the column's cells
		/// for the current scroll position along the time axis.
		/// </summary>
		protected override void UpdateChildren(bool fromScroll)
		{
			if (_contentsBounds.IsEmpty)
				return;

			bool vertical = Calendar.ListViewSettings.IsVertical;
			Rectangle rc = _contentsBounds;
			float size = (vertical ? rc.Width : rc.Height) / (float)VisibleGroups;

			for (int i = 0; i < _columns.Count; i++)
			{
				int slot = i - CrossScroll;
				int a = (int)Math.Round(slot * size);
				int b = (int)Math.Round((slot + 1) * size);

				if (vertical)
					_columns[i].Bounds = new Rectangle(rc.X + a, rc.Y, b - a, rc.Height);
				else
					_columns[i].Bounds = new Rectangle(rc.X, rc.Y + a, rc.Width, b - a);
			}

			base.UpdateChildren(fromScroll);
		}

		/// <summary>
		/// Creates one column per resource of the grouping, or one column without a resource. All
		/// columns start at the calendar date aligned to the cell unit.
		/// </summary>
		public override void Rebuild()
		{
			ListViewSettings settings = Calendar.ListViewSettings;
			TimeUnit unit = settings.CellUnits;
			DateTime date = UnitCell.GetAlignedStart(_date, unit, Calendar);

			_columns = new CellCollection();
			ICollection resources = Calendar.GetResources();
			if (resources == null)
			{
				_columns.Add(new ListColumnCell(Calendar, this, Rectangle.Empty, date, null, 0, unit));
			}
			else
			{
				foreach (Resource resource in resources)
				{
					_columns.Add(new ListColumnCell(
						Calendar, this, Rectangle.Empty, date, resource, _columns.Count, unit));
				}
			}
		}

		/// <summary>
		/// Sizes of the title band, the subheader band with one cell per cell and the subheader
		/// band with SubHeaderDivisions cells per cell, outermost first; 0 for a band not shown.
		/// </summary>
		private int[] GetBandSizes()
		{
			ListViewSettings settings = Calendar.ListViewSettings;
			ListViewHeaderStyles styles = settings.HeaderStyle;

			return new int[]
			{
				(styles & ListViewHeaderStyles.Title) != 0 ? settings.HeaderSize : 0,
				(styles & ListViewHeaderStyles.SubheaderPerCell) != 0 ? settings.SubHeaderSize : 0,
				(styles & ListViewHeaderStyles.SubheaderPerDivision) != 0 ? settings.SubHeaderSize : 0
			};
		}

		/// <summary>
		/// The header cells of the visible cells. Along the time axis each one spans its cell in
		/// the first visible column (or a division of it), so headers and cells line up.
		/// </summary>
		private List<HeaderCell> GetHeaderCells()
		{
			List<HeaderCell> result = new List<HeaderCell>();
			if (_headerBounds.IsEmpty || _contentsBounds.IsEmpty)
				return result;

			ListViewSettings settings = Calendar.ListViewSettings;
			DateTimeFormatInfo formatInfo = Calendar.GetFormatInfo();
			bool vertical = settings.IsVertical;
			ICell column = _columns[Math.Min(CrossScroll, _columns.Count - 1)];
			int last = Math.Min(TimeScroll + settings.RealVisibleCells, column.Children.Count);

			int[] sizes = GetBandSizes();
			int offset = 0;
			for (int band = 0; band < sizes.Length; band++)
			{
				int size = Math.Min(sizes[band], (vertical ? _headerBounds.Width : _headerBounds.Height) - offset);
				if (size <= 0)
					continue;

				string format = band == 0 ? settings.TitleFormat : settings.SubTitleFormat;
				int divisions = band == 2 ? settings.SubHeaderDivisions : 1;

				for (int i = TimeScroll; i < last; i++)
				{
					ICell unit = column.Children[i];
					Rectangle r = unit.Bounds;
					r.Offset(column.Bounds.Location);
					int from = vertical ? r.Y : r.X;
					int length = vertical ? r.Height : r.Width;
					DateTime start = unit.GetFirstDate();
					long ticks = (unit.GetLastDate() - start).Ticks;

					for (int d = 0; d < divisions; d++)
					{
						int a = from + (int)Math.Round(length * d / (double)divisions);
						int b = from + (int)Math.Round(length * (d + 1) / (double)divisions);

						HeaderCell cell;
						cell.Bounds = vertical ?
							new Rectangle(_headerBounds.X + offset, a, size, b - a) :
							new Rectangle(a, _headerBounds.Y + offset, b - a, size);
						cell.Start = start + new TimeSpan(ticks * d / divisions);
						cell.End = start + new TimeSpan(ticks * (d + 1) / divisions);
						cell.Text = cell.Start.ToString(format, formatInfo);
						cell.Index = i;
						result.Add(cell);
					}
				}

				offset += size;
			}

			return result;
		}

		public override DateTime GetFirstDate()
		{
			return _columns.First.GetFirstDate();
		}

		public override DateTime GetLastDate()
		{
			return _columns.First.GetLastDate();
		}

		public override DateTime GetFirstEndDate()
		{
			return _columns.First.GetFirstEndDate();
		}

		public override DateTime GetLastStartDate()
		{
			return _columns.First.GetLastStartDate();
		}

		public override DateTime GetFirstVisibleDate()
		{
			return _columns.First.GetFirstVisibleDate();
		}

		public override DateTime GetLastVisibleDate()
		{
			return _columns.First.GetLastVisibleDate();
		}

		/// <summary>
		/// Scrolls the column of the resource into view (not in a virtual list, where that axis
		/// scrolls the lanes), then the cell of the date.
		/// </summary>
		public override bool EnsureVisible(DateTime date, Resource param, Item item)
		{
			bool scrolled = false;

			int index = -1;
			for (int i = 0; i < _columns.Count; i++)
			{
				if (param != null && ((ListColumnCell)_columns[i]).Resource == param)
					index = i;
			}

			if (index != -1 && !Calendar.IsVirtualListView)
			{
				int cross = CrossScroll;
				if (index < cross)
					cross = index;
				else if (index >= cross + VisibleGroups)
					cross = index - VisibleGroups + 1;

				if (cross != CrossScroll)
				{
					if (Calendar.ListViewSettings.IsVertical)
						ScrollPosition = new Point(cross, ScrollPosition.Y);
					else
						ScrollPosition = new Point(ScrollPosition.X, cross);
					scrolled = true;
				}
			}

			if (_columns.First.EnsureVisible(date, param, item))
				scrolled = true;

			return scrolled;
		}

		/// <summary>
		/// The scroll position along the time axis: the index of the first visible cell.
		/// </summary>
		private int TimeScroll
		{
			get { return Calendar.ListViewSettings.IsVertical ? ScrollPosition.Y : ScrollPosition.X; }
		}

		/// <summary>
		/// The scroll position across the time axis: the index of the first visible column.
		/// </summary>
		private int CrossScroll
		{
			get { return Calendar.ListViewSettings.IsVertical ? ScrollPosition.X : ScrollPosition.Y; }
		}

		/// <summary>
		/// The number of columns shown at a time: VisibleColumns, at most the number of columns.
		/// </summary>
		private int VisibleGroups
		{
			get { return Math.Max(1, Math.Min(Calendar.ListViewSettings.VisibleColumns, _columns.Count)); }
		}

		public override Rectangle HeaderBounds
		{
			get { return _headerBounds; }
		}

		public override Rectangle ContentsBounds
		{
			get { return _contentsBounds; }
		}

		public override IList<ICell> Children
		{
			get { return _columns; }
		}

		public override int RowCount
		{
			get
			{
				if (Calendar.ListViewSettings.IsVertical)
					return Calendar.ListViewSettings.NumberOfCells;
				return _columns.Count;
			}
		}

		public override int ColumnCount
		{
			get
			{
				if (Calendar.ListViewSettings.IsVertical)
					return _columns.Count;
				return Calendar.ListViewSettings.NumberOfCells;
			}
		}

		public override int VisibleRowCount
		{
			get
			{
				if (Calendar.ListViewSettings.IsVertical)
					return Calendar.ListViewSettings.RealVisibleCells;
				return VisibleGroups;
			}
		}

		public override int VisibleColumnCount
		{
			get
			{
				if (Calendar.ListViewSettings.IsVertical)
					return VisibleGroups;
				return Calendar.ListViewSettings.RealVisibleCells;
			}
		}

		public override Orientation Orientation
		{
			get { return Calendar.ListViewSettings.Orientation; }
		}
	}
}
