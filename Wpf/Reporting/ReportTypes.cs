// Stand-in for the report types of the MindFusion.Scheduling.Wpf assembly (not in the repository):
// the columns, options, styles, event arguments and enums that Report uses.
using System;
using System.Windows.Media;

namespace MindFusion.Scheduling.Reporting
{
	public enum Sort
	{
		None,
		Ascending
	}

	public enum ReportGroupType
	{
		NoGroup,
		/// <summary>
		/// Items are listed under each of their contacts.
		/// </summary>
		Contact
	}

	/// <summary>
	/// How a report cell looks; an unset value (null) is taken from the style below it.
	/// </summary>
	public class ReportStyle
	{
		public Brush Background { get; set; }
		public AlignmentX? HorizontalContentAlignment { get; set; }
		public Brush TopBorderBrush { get; set; }
		public Brush LeftBorderBrush { get; set; }
		public Brush BottomBorderBrush { get; set; }
		public Brush RightBorderBrush { get; set; }
		public double? TopBorderThickness { get; set; }
		public double? LeftBorderThickness { get; set; }
		public double? BottomBorderThickness { get; set; }
		public double? RightBorderThickness { get; set; }

		/// <summary>
		/// Returns a style with the values of this one, and those of basis where this has none.
		/// </summary>
		internal ReportStyle Over(ReportStyle basis)
		{
			return new ReportStyle
			{
				Background = Background ?? basis.Background,
				HorizontalContentAlignment = HorizontalContentAlignment ?? basis.HorizontalContentAlignment,
				TopBorderBrush = TopBorderBrush ?? basis.TopBorderBrush,
				LeftBorderBrush = LeftBorderBrush ?? basis.LeftBorderBrush,
				BottomBorderBrush = BottomBorderBrush ?? basis.BottomBorderBrush,
				RightBorderBrush = RightBorderBrush ?? basis.RightBorderBrush,
				TopBorderThickness = TopBorderThickness ?? basis.TopBorderThickness,
				LeftBorderThickness = LeftBorderThickness ?? basis.LeftBorderThickness,
				BottomBorderThickness = BottomBorderThickness ?? basis.BottomBorderThickness,
				RightBorderThickness = RightBorderThickness ?? basis.RightBorderThickness
			};
		}
	}

	/// <summary>
	/// A column of a report, showing one property of each item.
	/// </summary>
	public class ReportColumn
	{
		internal ReportColumn()
		{
		}

		public string Property { get; set; }
		/// <summary>
		/// The column's title; the property name when not set.
		/// </summary>
		public string Header { get; set; }
		/// <summary>
		/// The width in device-independent pixels, or relative to the other columns when
		/// ReportOptions.AbsoluteColumnWidth is false.
		/// </summary>
		public double Width { get; set; } = 100;
		public Sort Sort { get; set; }
		/// <summary>
		/// Among sorted columns, the one with the highest priority orders the items first.
		/// </summary>
		public int SortPriority { get; set; }
		public ReportStyle ContentStyle { get; } = new ReportStyle();
		/// <summary>
		/// Laid over ContentStyle in every second row.
		/// </summary>
		public ReportStyle AlternativeContentStyle { get; } = new ReportStyle();
		public bool Visible { get; set; } = true;
	}

	public class ReportOptions
	{
		internal ReportOptions()
		{
		}

		public ReportStyle HeaderStyle { get; } = new ReportStyle();
		public ReportStyle ContentStyle { get; } = new ReportStyle();
		public ReportStyle GroupHeaderStyle { get; } = new ReportStyle();
		public bool AbsoluteColumnWidth { get; set; } = true;
		public ReportGroupType GroupType { get; set; }
		/// <summary>
		/// The name of the print job, and the title of the preview window.
		/// </summary>
		public string DocumentName { get; set; } = "Report";
		/// <summary>
		/// The space between the column headers and the first row.
		/// </summary>
		public double HeaderSpacing { get; set; } = 4;
	}

	public class ReportQueryTextEventArgs : EventArgs
	{
		internal ReportQueryTextEventArgs(ReportColumn column, Item item, object value)
		{
			Column = column;
			Item = item;
			Value = value;
			Representation = value == null ? "" : value.ToString();
		}

		public ReportColumn Column { get; }
		public Item Item { get; }
		/// <summary>
		/// The value of the column's property of the item; null if the item has no such property.
		/// </summary>
		public object Value { get; }
		/// <summary>
		/// The text shown in the cell.
		/// </summary>
		public string Representation { get; set; }
	}

	public class ReportQueryStyleEventArgs : EventArgs
	{
		internal ReportQueryStyleEventArgs(ReportColumn column, Item item)
		{
			Column = column;
			Item = item;
		}

		public ReportColumn Column { get; }
		public Item Item { get; }
		/// <summary>
		/// A style laid over the cell's own; none unless a handler sets one.
		/// </summary>
		public ReportStyle Style { get; set; }
	}
}
