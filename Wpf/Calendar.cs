// Stand-in for the WPF Calendar of the MindFusion.Scheduling.Wpf assembly (not in the repository):
// a WPF element that hosts the library's WinForms Calendar and hands on the members the samples use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls.Primitives;
using System.Windows.Forms.Integration;

namespace MindFusion.Scheduling.Wpf
{
	/// <summary>
	/// The calendar as a WPF element; it shows and is the WinForms calendar it hosts.
	/// </summary>
	public class Calendar : WindowsFormsHost
	{
		public Calendar()
		{
			_calendar = new WinForms.Calendar();
			// A window that sets no view shows Date..EndDate as weeks, with the vertical bar.
			_calendar.CurrentView = WinForms.CalendarView.WeekRange;
			_listViewSettings = new ListViewSettings(_calendar.ListViewSettings);
			_selection = new Selection();
			_selection.Attach(_calendar.Selection);
			// The vertical bar is the one scroll bar the WinForms calendar holds directly.
			foreach (System.Windows.Forms.Control control in _calendar.Controls)
				if (control is System.Windows.Forms.VScrollBar)
					_vscroller = (System.Windows.Forms.ScrollBar)control;

			_calendar.ItemCreated += delegate(object sender, ItemEventArgs e)
			{
				if (ItemCreated != null)
					ItemCreated(this, e);
			};
			_calendar.ItemDeleted += delegate(object sender, ItemEventArgs e)
			{
				if (ItemDeleted != null)
					ItemDeleted(this, e);
			};
			_calendar.VScroll += new System.Windows.Forms.ScrollEventHandler(OnVScroll);
			// Cell presenters are made anew whenever the month cells are: once shown, after
			// EndInit and when the user moves to other dates.
			_calendar.VisibleDateChanged += delegate { CreateCellPresenters(); };
			Loaded += delegate { CreateCellPresenters(); };

			Child = _calendar;
		}

		#region ISupportInitialize

		public override void BeginInit()
		{
			base.BeginInit();
			_calendar.BeginInit();
		}

		public override void EndInit()
		{
			_calendar.EndInit();
			base.EndInit();
			CreateCellPresenters();
		}

		#endregion

		#region Cell presenters

		/// <summary>
		/// Raises CellPresenterCreated for each day cell of a month view, then has the control draw
		/// each cell whose presenter got a background or a bold weight with them, through a day
		/// style of that date.
		/// </summary>
		private void CreateCellPresenters()
		{
			if (CellPresenterCreated == null || !IsLoaded ||
				(_calendar.CurrentView != WinForms.CalendarView.SingleMonth &&
				 _calendar.CurrentView != WinForms.CalendarView.MonthRange))
				return;

			foreach (WinForms.DateStyle dateStyle in _cellStyles)
				_calendar.DayStyles.Remove(dateStyle);
			_cellStyles.Clear();

			Style cellStyle = _calendar.MonthSettings.DaySettings.Style;
			DateTime last = _calendar.GetLastVisibleDate();
			for (DateTime day = _calendar.GetFirstVisibleDate().Date; day < last; day = day.AddDays(1))
			{
				CellPresenter presenter = new CellPresenter(day);
				CellPresenterCreated(this, new CellPresenterEventArgs(presenter));

				WinForms.DateStyle dateStyle = presenter.CreateDateStyle(cellStyle);
				if (dateStyle != null)
				{
					_calendar.DayStyles.Add(dateStyle);
					_cellStyles.Add(dateStyle);
				}
			}
			_calendar.Invalidate();
		}

		/// <summary>
		/// Occurs when a presenter of a day cell has been created.
		/// </summary>
		public event EventHandler<CellPresenterEventArgs> CellPresenterCreated;

		#endregion

		#region Scrolling

		/// <summary>
		/// Raises VScroll with the WPF scroll type and a WPF scroll bar holding the range of the
		/// hosted one as its source; a position set by a handler is where the bar stays.
		/// </summary>
		private void OnVScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if (VScroll == null)
				return;
			// WPF's bar ends only a thumb drag with EndScroll; the hosted one ends every scroll so.
			bool dragged = _thumbDragged;
			_thumbDragged = e.Type == System.Windows.Forms.ScrollEventType.ThumbTrack ||
				e.Type == System.Windows.Forms.ScrollEventType.ThumbPosition;
			if (e.Type == System.Windows.Forms.ScrollEventType.EndScroll && !dragged)
				return;

			_scrollBar.Minimum = 0;
			// The last position the WinForms bar takes is Maximum - LargeChange + 1.
			_scrollBar.Maximum = Math.Max(0, _vscroller.Maximum - _vscroller.LargeChange + 1);
			_scrollBar.Value = e.NewValue;

			ScrollEventType type = (ScrollEventType)Enum.Parse(typeof(ScrollEventType), e.Type.ToString());
			ScrollEventArgs args = new ScrollEventArgs(type, e.NewValue);
			args.RoutedEvent = ScrollBar.ScrollEvent;
			args.Source = _scrollBar;

			_vscrollPosSet = false;
			VScroll(this, args);
			if (_vscrollPosSet)
				e.NewValue = _calendar.VScrollPos;
		}

		/// <summary>
		/// Gets or sets the position of the vertical scroll bar.
		/// </summary>
		public double VScrollPos
		{
			get { return _calendar.VScrollPos; }
			set
			{
				_calendar.VScrollPos = (int)value;
				_vscrollPosSet = true;
			}
		}

		/// <summary>
		/// Occurs when the user scrolls the calendar vertically, also at either end.
		/// </summary>
		public event ScrollEventHandler VScroll;

		#endregion

		#region Properties

		public Schedule Schedule
		{
			get { return _calendar.Schedule; }
			set { _calendar.Schedule = value; }
		}

		public DateTime Date
		{
			get { return _calendar.Date; }
			set { _calendar.Date = value; }
		}

		public DateTime EndDate
		{
			get { return _calendar.EndDate; }
			set { _calendar.EndDate = value; }
		}

		public WinForms.CalendarView CurrentView
		{
			get { return _calendar.CurrentView; }
			set { _calendar.CurrentView = value; }
		}

		public DateTimeFormatInfo DateTimeFormat
		{
			get { return _calendar.DateTimeFormat; }
		}

		/// <summary>
		/// Gets or sets the selection; one set from XAML follows the hosted calendar's selection.
		/// </summary>
		public Selection Selection
		{
			get { return _selection; }
			set
			{
				_selection.Attach(null);
				_selection = value;
				_selection.Attach(_calendar.Selection);
			}
		}

		public WinForms.TimetableSettings TimetableSettings
		{
			get { return _calendar.TimetableSettings; }
		}

		public ListViewSettings ListViewSettings
		{
			get { return _listViewSettings; }
		}

		public WinForms.GroupType GroupType
		{
			get { return _calendar.GroupType; }
			set { _calendar.GroupType = value; }
		}

		/// <summary>
		/// Gets the contacts the calendar shows and groups by.
		/// </summary>
		public ContactCollection ItemContacts
		{
			get { return _calendar.Contacts; }
		}

		#endregion

		public event EventHandler<ItemEventArgs> ItemCreated;
		public event EventHandler<ItemEventArgs> ItemDeleted;

		private WinForms.Calendar _calendar;
		private ListViewSettings _listViewSettings;
		private Selection _selection;
		private System.Windows.Forms.ScrollBar _vscroller;
		private ScrollBar _scrollBar = new ScrollBar();
		private bool _vscrollPosSet;
		private bool _thumbDragged;
		private List<WinForms.DateStyle> _cellStyles = new List<WinForms.DateStyle>();
	}
}
