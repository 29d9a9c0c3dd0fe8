// Stand-in for the Report of the MindFusion.Scheduling.Wpf assembly (not in the repository): it
// lays a schedule's items out as a table in a WPF FlowDocument, to preview in a DocumentViewer
// window or to print.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Xps.Packaging;

namespace MindFusion.Scheduling.Reporting
{
	/// <summary>
	/// A table of the items of a schedule, one row per item and one cell per visible column.
	/// </summary>
	public class Report
	{
		// The preview's page: A4 in device-independent pixels.
		private const double PageWidth = 793.7, PageHeight = 1122.5;

		public Report(Schedule schedule)
		{
			_schedule = schedule;
		}

		/// <summary>
		/// Adds a column at the end of the report and returns it.
		/// </summary>
		public ReportColumn CreateColumn()
		{
			ReportColumn column = new ReportColumn();
			_columns.Add(column);
			return column;
		}

		/// <summary>
		/// Shows the report of the items between from and to, laid out on pages, in a window.
		/// </summary>
		public void PrintPreview(DateTime from, DateTime to)
		{
			FlowDocument document = CreateDocument(from, to, PageWidth, PageHeight);

			// DocumentViewer shows fixed pages; the pages are written to an XPS package in memory.
			Uri uri = new Uri("pack://report" + Guid.NewGuid().ToString("N") + ".xps");
			Package package = Package.Open(new MemoryStream(), FileMode.Create, FileAccess.ReadWrite);
			PackageStore.AddPackage(uri, package);
			XpsDocument xps = new XpsDocument(package, CompressionOption.NotCompressed, uri.AbsoluteUri);
			XpsDocument.CreateXpsDocumentWriter(xps).Write(((IDocumentPaginatorSource)document).DocumentPaginator);

			DocumentViewer viewer = new DocumentViewer();
			viewer.Document = xps.GetFixedDocumentSequence();
			Window window = new Window();
			window.Title = Options.DocumentName;
			window.Content = viewer;
			window.Closed += delegate
			{
				xps.Close();
				PackageStore.RemovePackage(uri);
				package.Close();
			};
			window.Show();
		}

		/// <summary>
		/// Prints the report of the items between from and to on the printer the user picks.
		/// </summary>
		public void Print(DateTime from, DateTime to)
		{
			PrintDialog dialog = new PrintDialog();
			if (dialog.ShowDialog() != true)
				return;

			FlowDocument document = CreateDocument(from, to, dialog.PrintableAreaWidth, dialog.PrintableAreaHeight);
			dialog.PrintDocument(((IDocumentPaginatorSource)document).DocumentPaginator, Options.DocumentName);
		}

		private FlowDocument CreateDocument(DateTime from, DateTime to, double pageWidth, double pageHeight)
		{
			List<ReportColumn> columns = _columns.FindAll(c => c.Visible);
			Table table = new Table();
			table.CellSpacing = 0;
			foreach (ReportColumn column in columns)
			{
				TableColumn tableColumn = new TableColumn();
				tableColumn.Width = new GridLength(column.Width,
					Options.AbsoluteColumnWidth ? GridUnitType.Pixel : GridUnitType.Star);
				table.Columns.Add(tableColumn);
			}

			TableRowGroup rows = new TableRowGroup();
			table.RowGroups.Add(rows);
			TableRow header = new TableRow();
			foreach (ReportColumn column in columns)
				header.Cells.Add(CreateCell(column.Header ?? column.Property, true, Options.HeaderStyle));
			rows.Rows.Add(header);
			if (Options.HeaderSpacing > 0)
				rows.Rows.Add(new TableRow { Cells = { new TableCell(new BlockUIContainer(
					new Border { Height = Options.HeaderSpacing })) { ColumnSpan = columns.Count } } });

			foreach (KeyValuePair<Contact, List<Item>> group in GroupItems(SortItems(_schedule.GetAllItems(from, to))))
			{
				if (group.Key != null)
				{
					TableCell cell = CreateCell(group.Key.Name, true, Options.GroupHeaderStyle);
					cell.ColumnSpan = columns.Count;
					rows.Rows.Add(new TableRow { Cells = { cell } });
				}
				for (int i = 0; i < group.Value.Count; i++)
				{
					TableRow row = new TableRow();
					foreach (ReportColumn column in columns)
						row.Cells.Add(CreateContentCell(column, group.Value[i], i % 2 == 1));
					rows.Rows.Add(row);
				}
			}

			FlowDocument document = new FlowDocument(table);
			document.FontSize = 12;
			document.PageWidth = pageWidth;
			document.PageHeight = pageHeight;
			// One column of text per page.
			document.ColumnWidth = pageWidth;
			return document;
		}

		/// <summary>
		/// Orders the items by the sorted columns, the one of highest SortPriority first.
		/// </summary>
		private List<Item> SortItems(ItemCollection items)
		{
			List<Item> list = items.Cast<Item>().ToList();
			IOrderedEnumerable<Item> sorted = null;
			foreach (ReportColumn column in _columns.Where(c => c.Sort != Sort.None).OrderByDescending(c => c.SortPriority))
			{
				Func<Item, object> key = item => GetValue(item, column.Property);
				sorted = sorted == null ? list.OrderBy(key, Comparer<object>.Default) : sorted.ThenBy(key, Comparer<object>.Default);
			}
			return sorted == null ? list : sorted.ToList();
		}

		/// <summary>
		/// With grouping by contact, lists the items under each of their contacts, in the order the
		/// contacts first occur, after the items with none (the group of the null contact). Without
		/// grouping, all items make that one group.
		/// </summary>
		private List<KeyValuePair<Contact, List<Item>>> GroupItems(List<Item> items)
		{
			List<KeyValuePair<Contact, List<Item>>> groups = new List<KeyValuePair<Contact, List<Item>>>();
			if (Options.GroupType == ReportGroupType.NoGroup)
			{
				groups.Add(new KeyValuePair<Contact, List<Item>>(null, items));
				return groups;
			}

			groups.Add(new KeyValuePair<Contact, List<Item>>(null, new List<Item>()));
			foreach (Item item in items)
			{
				if (item.Contacts.Count == 0)
					groups[0].Value.Add(item);
				foreach (Contact contact in item.Contacts)
				{
					int index = groups.FindIndex(g => g.Key == contact);
					if (index < 0)
					{
						index = groups.Count;
						groups.Add(new KeyValuePair<Contact, List<Item>>(contact, new List<Item>()));
					}
					groups[index].Value.Add(item);
				}
			}
			return groups;
		}

		private static object GetValue(Item item, string property)
		{
			// Item has no Duration; its column shows and sorts by the item's length.
			if (property == "Duration")
				return item.EndTime - item.StartTime;
			PropertyInfo info = item.GetType().GetProperty(property);
			return info == null ? null : info.GetValue(item, null);
		}

		/// <summary>
		/// Makes an item's cell in a column, with the text and style the handlers give it.
		/// </summary>
		private TableCell CreateContentCell(ReportColumn column, Item item, bool alternative)
		{
			ReportQueryTextEventArgs textArgs = new ReportQueryTextEventArgs(column, item, GetValue(item, column.Property));
			if (QueryText != null)
				QueryText(this, textArgs);
			ReportQueryStyleEventArgs styleArgs = new ReportQueryStyleEventArgs(column, item);
			if (QueryStyle != null)
				QueryStyle(this, styleArgs);

			return CreateCell(textArgs.Representation, false, Options.ContentStyle, column.ContentStyle,
				alternative ? column.AlternativeContentStyle : null, styleArgs.Style);
		}

		/// <summary>
		/// Makes a cell with the text and the given styles, each laid over the ones before it.
		/// </summary>
		private static TableCell CreateCell(string text, bool bold, params ReportStyle[] styles)
		{
			ReportStyle style = new ReportStyle();
			foreach (ReportStyle layer in styles)
				if (layer != null)
					style = layer.Over(style);

			Paragraph paragraph = new Paragraph(new Run(text));
			paragraph.Margin = new Thickness(0);
			paragraph.Padding = new Thickness(3, 1, 3, 1);
			if (bold)
				paragraph.FontWeight = FontWeights.Bold;
			switch (style.HorizontalContentAlignment)
			{
				case AlignmentX.Center:
					paragraph.TextAlignment = TextAlignment.Center;
					break;
				case AlignmentX.Right:
					paragraph.TextAlignment = TextAlignment.Right;
					break;
			}

			// A table cell has one border brush, so each side's border is a section of its own.
			Block block = paragraph;
			block = Frame(block, style.TopBorderBrush, new Thickness(0, style.TopBorderThickness ?? 0, 0, 0));
			block = Frame(block, style.LeftBorderBrush, new Thickness(style.LeftBorderThickness ?? 0, 0, 0, 0));
			block = Frame(block, style.BottomBorderBrush, new Thickness(0, 0, 0, style.BottomBorderThickness ?? 0));
			block = Frame(block, style.RightBorderBrush, new Thickness(0, 0, style.RightBorderThickness ?? 0, 0));

			TableCell cell = new TableCell(block);
			cell.Background = style.Background;
			return cell;
		}

		private static Block Frame(Block block, Brush brush, Thickness thickness)
		{
			if (brush == null)
				return block;
			Section section = new Section(block);
			section.BorderBrush = brush;
			section.BorderThickness = thickness;
			return section;
		}

		public IList<ReportColumn> Columns
		{
			get { return _columns; }
		}

		public ReportOptions Options { get; } = new ReportOptions();

		/// <summary>
		/// Raised for each cell, to set the text shown for the item's value.
		/// </summary>
		public event EventHandler<ReportQueryTextEventArgs> QueryText;

		/// <summary>
		/// Raised for each cell, to lay a style over the cell's own.
		/// </summary>
		public event EventHandler<ReportQueryStyleEventArgs> QueryStyle;

		private Schedule _schedule;
		private List<ReportColumn> _columns = new List<ReportColumn>();
	}
}
