/*
 * Creates and manages the WinForms child controls a Calendar hosts: a vertical scroll bar, a
 * horizontal scroll bar inside a bottom panel with a filler label, and four navigation buttons.
 * UpdateScrollBars derives scroll ranges and visibility from the root cell's row and column
 * counts, or from list lanes in a virtual list view, and then calls UpdateLayout to place the
 * bars. UpdateButtons puts the buttons inside the root header, offset by the area GetPaintBounds
 * leaves. Bar values are copied into Root.ScrollPosition by UpdateRootScrollPosition, and the
 * buttons move the calendar's dates. With the Flat3D appearance, paint handlers draw all six
 * controls with the calendar's ControlStyle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Each computed visibility flag pairs with a control; the two State fields can override the
	/// scroll bar flags through IsHScrollerVisible and IsVScrollerVisible.
	/// </summary>
	internal sealed class CalendarControls : IDisposable
	{
		/// <summary>
		/// Backing delegate of Scroll, raised at the end of SetScrollbarValue and SetScrollbarsPos.
		/// </summary>
		private EventHandler _scroll;
		/// <summary>
		/// Backing delegate of HScroll, raised from OnScroll for any sender other than the vertical
		/// bar, with the calendar as the sender.
		/// </summary>
		private EventHandler _hscroll;
		/// <summary>
		/// Backing delegate of VScroll, which passes on the vertical bar's own Scroll event
		/// unchanged.
		/// </summary>
		private ScrollEventHandler _vscroll;

		private Calendar _calendar;
		private Panel _bottomPanel;
		/// <summary>
		/// Sized to the vertical bar's width by the horizontal bar's height and shown whenever the
		/// vertical bar counts as visible.
		/// </summary>
		private Label _dummy;
		private VScrollBar _vscroller;
		/// <summary>
		/// Whether the content needs the vertical bar, as last computed by UpdateScrollBars;
		/// callers read it through IsVScrollerVisible so that _vscrollerForceVisible can override
		/// it.
		/// </summary>
		private bool _vscrollerVisible;
		private HScrollBar _hscroller;
		private bool _hscrollerVisible;
		private Button _btnLeft;
		private bool _leftButtonVisible;
		private Button _btnFastLeft;
		private bool _fastLeftButtonVisible;
		private Button _btnRight;
		private bool _rightButtonVisible;
		private Button _btnFastRight;
		private bool _fastRightButtonVisible;
		/// <summary>
		/// Enabled forces the bar on, Disabled forces it off, and Unspecified defers to the
		/// computed flag.
		/// </summary>
		private State _hscrollerForceVisible;
		private State _vscrollerForceVisible;
		/// <summary>
		/// Kept apart from the bars so UpdateScrollBars can reapply them each time it resets a
		/// bar's range.
		/// </summary>
		private int _hscrollerSmallChange;
		private int _vscrollerSmallChange;

		/// <summary>
		/// Every control starts hidden. The sizes and positions set here are provisional;
		/// UpdateLayout and UpdateButtons replace them once content and header bounds are known.
		/// </summary>
		public CalendarControls(Calendar calendar)
		{
			_calendar = calendar;
			Rectangle calendarBounds = _calendar.Bounds;

			_vscroller = new VScrollBar();
			_vscroller.Visible = _vscrollerVisible = false;
			// Setting Value from code also raises ValueChanged when the value differs, so
			// programmatic changes run OnScroll too.
			_vscroller.ValueChanged += new EventHandler(OnScroll);
			// VScroll reports each scroll of the bar, also a step at either end that leaves the
			// value as it is.
			_vscroller.Scroll += new ScrollEventHandler(OnVScrollerScroll);
			_vscrollerForceVisible = State.Unspecified;
			_vscrollerSmallChange = 1;

			_calendar.Controls.Add(_vscroller);

			_hscroller = new HScrollBar();
			_hscroller.Visible = _hscrollerVisible = false;
			_hscroller.ValueChanged += new EventHandler(OnScroll);
			_hscrollerForceVisible = State.Unspecified;
			_hscrollerSmallChange = 1;

			_dummy = new Label();
			// The filler is as wide as the vertical bar and as tall as the horizontal bar.
			_dummy.Size = new Size(_vscroller.Width, _hscroller.Height);
			_dummy.Visible = false;

			_bottomPanel = new Panel();
			// Only the height matters here; UpdateLayout later sets the width to the calendar's
			// client width.
			_bottomPanel.Size = new Size(_bottomPanel.Width, _hscroller.Height);
			_bottomPanel.Controls.Add(_hscroller);
			_bottomPanel.Controls.Add(_dummy);

			_calendar.Controls.Add(_bottomPanel);

			_btnLeft = new Button();
			_btnLeft.Text = "<";
			_btnLeft.Visible = _leftButtonVisible = false;
			_btnLeft.Size = new Size(20, 20);
			_btnLeft.Location = new Point(0, 0);
			_btnLeft.Click += new EventHandler(OnBtnLeft);

			_calendar.Controls.Add(_btnLeft);

			_btnFastLeft = new Button();
			_btnFastLeft.Text = "<<";
			_btnFastLeft.Visible = _fastLeftButtonVisible = false;
			_btnFastLeft.Size = new Size(20, 20);
			_btnFastLeft.Location = new Point(0, 0);
			_btnFastLeft.Click += new EventHandler(OnBtnFastLeft);

			_calendar.Controls.Add(_btnFastLeft);

			_btnRight = new Button();
			_btnRight.Text = ">";
			_btnRight.Visible = _rightButtonVisible = false;
			_btnRight.Size = new Size(20, 20);
			// The right button sits 42 pixels from the right edge: 20 for the fast button, plus a
			// 2-pixel gap. For a calendar 300 pixels wide, ">" starts at x 258 and ">>" at x 280.
			_btnRight.Location = new Point(
				calendarBounds.Size.Width - 42, 0);
			_btnRight.Click += new EventHandler(OnBtnRight);

			_calendar.Controls.Add(_btnRight);

			_btnFastRight = new Button();
			_btnFastRight.Text = ">>";
			_btnFastRight.Visible = _fastRightButtonVisible = false;
			_btnFastRight.Size = new Size(20, 20);
			_btnFastRight.Location = new Point(
				calendarBounds.Size.Width - 20, 0);
			_btnFastRight.Click += new EventHandler(OnBtnFastRight);

			_calendar.Controls.Add(_btnFastRight);

			// With ControlAppearance.Flat3D the buttons and scroll bars are painted over with the
			// brushes and colours of the calendar's ControlStyle.
			_flatControls = new Control[] {
				_vscroller, _hscroller, _btnLeft, _btnFastLeft, _btnRight, _btnFastRight };
			// Every mouse event triggers a repaint, so hover and pressed looks follow the pointer
			// under Flat3D.
			foreach (Control control in _flatControls)
			{
				control.Paint += OnControlPaint;
				control.MouseMove += OnControlMouse;
				control.MouseLeave += OnControlMouse;
				control.MouseDown += OnControlMouse;
				control.MouseUp += OnControlMouse;
			}
		}

		#region IDisposable implementation

		public void Dispose()
		{
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Pins the bottom panel to the client bottom. The horizontal bar loses the vertical bar's
		/// width, and the vertical bar loses the panel's height. Example with 17-pixel bars, a
		/// 400x300 client and both visible: panel at y 283 and 400 wide, horizontal bar 383 wide,
		/// vertical bar at x 383 and 283 tall. It reads the controls' Visible properties, so
		/// visibility must be set before it is called.
		/// </summary>
		public void UpdateLayout()
		{
			Rectangle clientRect = _calendar.ClientRectangle;

			_bottomPanel.Location = new Point(
				0, clientRect.Bottom - _hscroller.Height);
			_bottomPanel.Size = new Size(
				clientRect.Width, _hscroller.Height);
			_hscroller.Size = new Size(
				clientRect.Width - (_vscroller.Visible ? _vscroller.Width : 0),
				_hscroller.Height);
			_vscroller.Location = new Point(
				clientRect.Right - _vscroller.Width, 0);
			_vscroller.Size = new Size(
				_vscroller.Width, 
				clientRect.Height - (_bottomPanel.Visible ? _bottomPanel.Height : 0));
		}


		/// <summary>
		/// Returns true when either computed visibility flag flipped. The force settings are not
		/// part of this comparison.
		/// </summary>
		public bool UpdateScrollBars()
		{
			bool vscrollerVisible = _vscrollerVisible;
			bool hscrollerVisible = _hscrollerVisible;

			CalendarView view = _calendar.CurrentView;
			ICell root = _calendar.Root;
			ListViewSettings listSettings = _calendar.ListViewSettings;
			ItemSettings itemSettings = _calendar.ItemSettings;

			// Get visible area size
			int visibleColumnCount = root.VisibleColumnCount;
			int totalColumnCount = root.ColumnCount;
			int visibleRowCount = root.VisibleRowCount;
			int totalRowCount = root.RowCount;

			// The single-month view never shows scroll bars, whatever the counts are.
			if (view != CalendarView.SingleMonth)
			{
				// Adjust for virtual list scroller
				if (_calendar.IsVirtualListView)
				{
					// Starts at one, so at least one lane counts as visible. It stays at one when
					// the cell header size is zero, because the measuring below runs only when the
					// header size is positive.
					int visibleItemCount = 1, laneCount;

					if (listSettings.CellSettings.HeaderSize > 0)
					{
						if (listSettings.Orientation == Orientation.Horizontal)
						{
							// Measures the cell at the horizontal bar's current index. A
							// horizontal list stacks lanes top to bottom, so the free height sets
							// how many fit.
							Rectangle cellRect = _calendar.GetElementBounds(
								CalendarElement.Cell, _hscroller.Value);

							if (listSettings.CellSettings.HeaderPosition == 
								Position.Top || 
								listSettings.CellSettings.HeaderPosition == 
								Position.Bottom)
							{
								cellRect.Y += listSettings.CellSettings.HeaderSize;
								cellRect.Height -= listSettings.CellSettings.HeaderSize;
							}

							int paddingTop = itemSettings.RealPaddingTop;
							int paddingBottom = itemSettings.RealPaddingBottom;
							cellRect.Y += paddingTop;
							cellRect.Height -= paddingTop + paddingBottom;

							// The first item needs Size, and each further item needs Size plus
							// Spacing. Example: 100 free pixels, Size 20, Spacing 5 gives 80, 55,
							// 30, 5, then -20, so 4 items. An item that would end exactly at the
							// edge brings avail to 0 and is not counted.
							int avail = cellRect.Height;

							avail -= itemSettings.Size;
							while (avail > 0)
							{
								avail -= itemSettings.Size + itemSettings.Spacing;
								if (avail <= 0) break;
								visibleItemCount++;
							}
						}
						else
						{
							// A vertical list stacks lanes left to right, so the free width of the
							// cell at the vertical bar's index is measured instead.
							Rectangle cellRect = _calendar.GetElementBounds(
								CalendarElement.Cell, _vscroller.Value);

							if (listSettings.CellSettings.HeaderPosition == 
								Position.Left || 
								listSettings.CellSettings.HeaderPosition == 
								Position.Right)
							{
								cellRect.X += listSettings.CellSettings.HeaderSize;
								cellRect.Width -= listSettings.CellSettings.HeaderSize;
							}

							// This branch trims Padding from both sides, while the horizontal
							// branch uses RealPaddingTop and RealPaddingBottom.
							int pad = itemSettings.Padding;
							cellRect.X += pad;
							cellRect.Width -= 2 * pad;

							int avail = cellRect.Width;

							avail -= itemSettings.Size;
							while (avail > 0)
							{
								avail -= itemSettings.Size + itemSettings.Spacing;
								if (avail <= 0) break;
								visibleItemCount++;
							}
						}
					}

					// Determine maximum lane
					laneCount = listSettings.TotalLaneCount;
					// A TotalLaneCount of zero means the lane count comes from the items between
					// the first and last shown dates; the +1 treats the returned value as the
					// highest lane index.
					if (laneCount == 0)
					{
						DateTime firstDate = _calendar.GetFirstDate();
						DateTime lastDate = _calendar.GetLastDate();

						laneCount = _calendar.GetMaxListLane(
							firstDate, lastDate) + 1;
					}

					// The lanes drive the vertical bar for horizontal lists and the horizontal bar
					// for vertical lists.
					if (listSettings.Orientation == Orientation.Horizontal)
					{
						visibleRowCount = visibleItemCount;
						totalRowCount = laneCount;
					}
					else
					{
						visibleColumnCount = visibleItemCount;
						totalColumnCount = laneCount;
					}
				}

				// A bar is needed only when fewer rows or columns fit than exist. The filler and
				// the panel follow the override-aware getters, not the raw flags.
				_vscrollerVisible = visibleRowCount < totalRowCount;
				_dummy.Visible = IsVScrollerVisible;
				_hscrollerVisible = visibleColumnCount < totalColumnCount;
				_bottomPanel.Visible = IsHScrollerVisible;
				_vscroller.Visible = IsVScrollerVisible;
				_hscroller.Visible = IsHScrollerVisible;

				// Maximum is the last index and LargeChange the visible count, so the highest
				// reachable Value is Maximum - LargeChange + 1. Example: 10 rows with 4 visible
				// gives Maximum 9, LargeChange 4 and a highest value of 6, showing rows 6 to 9. A
				// current value of 8 is pulled back to 6, and Root is updated to match.
				int curValue = _vscroller.Value;
				_vscroller.Minimum = 0;
				_vscroller.Maximum = Math.Max(0, totalRowCount - 1);
				_vscroller.SmallChange = _vscrollerSmallChange;
				_vscroller.LargeChange = visibleRowCount;

				if (curValue <= _vscroller.Maximum - _vscroller.LargeChange + 1)
				{
					_vscroller.Value = 
						Math.Min(_vscroller.Maximum, curValue);
				}
				else
				{
					_vscroller.Value = Math.Min(_vscroller.Maximum, 
						_vscroller.Maximum - _vscroller.LargeChange + 1);
					UpdateRootScrollPosition();
				}

				// The same range and clamping rules, applied to columns on the horizontal bar.
				curValue = _hscroller.Value;
				_hscroller.Minimum = 0;
				_hscroller.Maximum = Math.Max(0, totalColumnCount - 1);
				_hscroller.SmallChange = _hscrollerSmallChange;
				_hscroller.LargeChange = visibleColumnCount;

				if (curValue <= _hscroller.Maximum - _hscroller.LargeChange + 1)
				{
					_hscroller.Value = 
						Math.Min(_hscroller.Maximum, curValue);
				}
				else
				{
					_hscroller.Value = 
						Math.Min(_hscroller.Maximum, 
						_hscroller.Maximum - _hscroller.LargeChange + 1);
					UpdateRootScrollPosition();
				}
			}
			else
			{
				// In the single-month view, both bars and the filler are hidden.
				_vscrollerVisible = false;
				_dummy.Visible = IsVScrollerVisible;
				_hscrollerVisible = false;
				_bottomPanel.Visible = IsHScrollerVisible;

				_hscroller.Visible = IsHScrollerVisible;
				_vscroller.Visible = IsVScrollerVisible;
			}

			bool scrollerVisibleChanged =
				vscrollerVisible != _vscrollerVisible ||
				hscrollerVisible != _hscrollerVisible;

			// Runs whatever changed, so sizes follow the new Visible states set above.
			UpdateLayout();

			return scrollerVisibleChanged;
		}

		/// <summary>
		/// Chooses which button pairs a view shows: "&lt;" and "&gt;" as the normal pair,
		/// "&lt;&lt;" and "&gt;&gt;" as the fast pair. It then sizes them as squares inside the
		/// root header, shifted into client coordinates.
		/// </summary>
		public void UpdateButtons()
		{
			CalendarView view = _calendar.CurrentView;
			MonthSettings monthSettings = _calendar.MonthSettings;
			MonthRangeSettings monthRangeSettings = _calendar.MonthRangeSettings;
			TimetableSettings timetableSettings = _calendar.TimetableSettings;
			ListViewSettings listViewSettings = _calendar.ListViewSettings;

			bool normalUI = false;
			bool fastUI = false;

			// Decide what buttons are visible in different modes
			if (view == CalendarView.SingleMonth)
			{
				// The header style is a flag set. Month buttons also need a cell layout other than
				// Linear.
				if ((monthSettings.HeaderStyle & MonthHeaderStyles.MonthButtons) > 0 &&
					monthSettings.CellLayout != MonthCellLayout.Linear)
				{
					normalUI = true;
				}

				if ((monthSettings.HeaderStyle & MonthHeaderStyles.NextButton) > 0)
				{
					fastUI = true;
				}
			}
			else if (view == CalendarView.MonthRange)
			{
				if ((monthRangeSettings.HeaderStyle & 
					MonthRangeHeaderStyles.Buttons) > 0)
				{
					fastUI = true;
				}
			}
			else if (view == CalendarView.Timetable)
			{
				if (timetableSettings.ShowNavigationButtons == State.Enabled)
				{
					normalUI = true;
				}
			}
			else if (view == CalendarView.List)
			{
				if (listViewSettings.ShowNavigationButtons == State.Enabled)
				{
					normalUI = true;
				}
			}

			// Get mode header bounds
			int buttonOffset = _calendar.ButtonOffset;

			// Header bounds are moved by the paint area's origin, so the buttons land in calendar
			// client coordinates.
			Rectangle elemBounds = _calendar.Root.HeaderBounds;
			Rectangle paintBounds = GetPaintBounds();
			elemBounds.Offset(paintBounds.X, paintBounds.Y);

			// 
			// Fast controls
			//

			if (fastUI == true)
			{
				// A ButtonSize of 0 means the header height minus both margins, and larger sizes
				// are capped at that value. Example: a 30-pixel header with offset 3 allows 24;
				// ButtonSize 0 gives 24, 40 gives 24, and 16 stays 16.
				int buttonSize = _calendar.ButtonSize;
				if (buttonSize == 0)
					buttonSize = elemBounds.Height - buttonOffset * 2;

				if (buttonSize > elemBounds.Height - buttonOffset * 2)
					buttonSize = elemBounds.Height - buttonOffset * 2;

				_btnFastLeft.Size = new Size(buttonSize, buttonSize);
				_btnFastLeft.Location = new Point(
					elemBounds.Left + buttonOffset, elemBounds.Top + buttonOffset);

				_btnFastRight.Size = new Size(buttonSize, buttonSize);
				_btnFastRight.Location = new Point(
					elemBounds.Right - buttonSize - buttonOffset, 
					elemBounds.Top + buttonOffset);

				// Narrows the header by the fast buttons' widths, so a normal pair placed in the
				// same header sits just inside them. Example: x 0 and width 300 with 24-pixel
				// buttons becomes x 24 and width 252.
				elemBounds.X += _btnFastLeft.Width;
				elemBounds.Width -= _btnFastLeft.Width + _btnFastRight.Width;

				_fastLeftButtonVisible = true;
				_fastRightButtonVisible = true;
			}
			else
			{
				_fastLeftButtonVisible = false;
				_fastRightButtonVisible = false;
			}

			_btnFastLeft.Visible = IsFastLeftButtonVisible;
			_btnFastRight.Visible = IsFastRightButtonVisible;
			
			// 
			// Normal controls
			//

			if (normalUI == true)
			{
				// Side-by-side placement applies to the single-month view, a vertical timetable
				// and a horizontal list. Other timetable and list orientations stack the pair at
				// the top and bottom of the header.
				bool horizontalUI = true;

				if (view == CalendarView.Timetable &&
					timetableSettings.Orientation != Orientation.Vertical)
				{
					horizontalUI = false;
				}

				if (view == CalendarView.List &&
					listViewSettings.Orientation != Orientation.Horizontal)
				{
					horizontalUI = false;
				}

				if (horizontalUI == true)
				{
					int buttonSize = _calendar.ButtonSize;
					if (buttonSize == 0)
						buttonSize = elemBounds.Height - buttonOffset * 2;

					if (buttonSize > elemBounds.Height - buttonOffset * 2)
						buttonSize = elemBounds.Height - buttonOffset * 2;

					_btnLeft.Size = new Size(buttonSize, buttonSize);
					_btnLeft.Location = new Point(
						elemBounds.Left + buttonOffset, elemBounds.Top + buttonOffset);

					_btnRight.Size = new Size(buttonSize, buttonSize);
					_btnRight.Location = new Point(
						elemBounds.Right - buttonSize - buttonOffset, 
						elemBounds.Top + buttonOffset);
				}
				else
				{
					// In the stacked layout, size comes from the header width; the left button
					// goes at the top and the right button at the bottom.
					int buttonSize = _calendar.ButtonSize;
					if (buttonSize == 0)
						buttonSize = elemBounds.Width - buttonOffset * 2;

					if (buttonSize > elemBounds.Width - buttonOffset * 2)
						buttonSize = elemBounds.Width - buttonOffset * 2;

					_btnLeft.Size = new Size(buttonSize, buttonSize);
					_btnLeft.Location = new Point(
						elemBounds.Left + buttonOffset, elemBounds.Top + buttonOffset);

					_btnRight.Size = new Size(buttonSize, buttonSize);
					_btnRight.Location = new Point(
						elemBounds.Left + buttonOffset, 
						elemBounds.Bottom - buttonSize - buttonOffset);
				}
			
				_leftButtonVisible = true;
				_rightButtonVisible = true;
			}
			else
			{
				_leftButtonVisible = false;
				_rightButtonVisible = false;
			}

			_btnLeft.Visible = IsLeftButtonVisible;
			_btnRight.Visible = IsRightButtonVisible;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Values outside 0 to Maximum - LargeChange + 1 are ignored, not clamped; VScrollPos and
		/// HScrollPos clamp before calling. An accepted value is copied to Root, then the calendar
		/// is repainted and Scroll is raised.
		/// </summary>
		private void SetScrollbarValue(ScrollBar scrollbar, int value)
		{
			if (value < 0) 
				return;

			if (value > scrollbar.Maximum - 
				scrollbar.LargeChange + 1) 
				return;

			scrollbar.Value = value;
			UpdateRootScrollPosition();
			_calendar.Invalidate();

			if (_scroll != null)
				_scroll(this, EventArgs.Empty);
		}

		/// <summary>
		/// Both coordinates are checked against both bars before anything changes, so one value out
		/// of range drops the whole call. In a virtual list, the bar that counts lanes is left
		/// unchanged. updateRoot decides whether this method itself copies the values to Root.
		/// </summary>
		public void SetScrollbarsPos(int x, int y, bool updateRoot)
		{
			if (x < 0)
				return;

			if (x > _hscroller.Maximum - 
				_hscroller.LargeChange + 1) 
				return;

			if (y < 0)
				return;

			if (y > _vscroller.Maximum - 
				_vscroller.LargeChange + 1) 
				return;

			ListViewSettings listViewSettings = _calendar.ListViewSettings;

			if (!_calendar.IsVirtualListView || 
				listViewSettings.Orientation != Orientation.Vertical)
			{
				_hscroller.Value = x;
			}

			if (!_calendar.IsVirtualListView || 
				listViewSettings.Orientation != Orientation.Horizontal)
			{
				_vscroller.Value = y;
			}

			if (updateRoot) UpdateRootScrollPosition();
			_calendar.Invalidate();

			if (_scroll != null)
				_scroll(this, EventArgs.Empty);
		}


		/// <summary>
		/// The bar values become Root's scroll position. In a virtual list, the lane bar's
		/// coordinate is sent as 0: y for horizontal lists and x for vertical ones.
		/// </summary>
		private void UpdateRootScrollPosition()
		{
			int sx = _hscroller.Value;
			int sy = _vscroller.Value;

			if (_calendar.IsVirtualListView)
			{
				if (_calendar.ListViewSettings.Orientation == 
					Orientation.Horizontal)
				{
					sy = 0;
				}
				else
				{
					sx = 0;
				}
			}

			_calendar.Root.ScrollPosition = new Point(sx, sy);
		}

		/// <summary>
		/// The trigger zone is a 20-pixel band just inside the contents bounds, with both edges
		/// excluded. Example: contents from x 0 to 400 give an inner area from 20 to 380; x 10
		/// scrolls left, while x 20 and x 0 do nothing. Each call moves each triggered bar by one
		/// step, so a corner can scroll both ways. Returns whether any bar moved.
		/// </summary>
		public bool DoAutoscroll(Point cursor)
		{
			Rectangle clientRect = _calendar.Root.ContentsBounds;
			Rectangle paintBounds = GetPaintBounds();
			clientRect.Offset(paintBounds.X, paintBounds.Y);

			Rectangle innerRect = clientRect;
			innerRect.Inflate(-20, -20);

			bool scrolled = false;

			bool scrollLeft = 
				clientRect.Left < cursor.X && cursor.X < innerRect.Left;
			bool scrollRight = 
				clientRect.Right > cursor.X && cursor.X > innerRect.Right;
			bool scrollUp =
				clientRect.Top < cursor.Y && cursor.Y < innerRect.Top;
			bool scrollDown = 
				clientRect.Bottom > cursor.Y && cursor.Y > innerRect.Bottom;

			if (scrollLeft && IsHScrollerVisible && 
				_hscroller.Value > 0)
			{
				SetScrollbarValue(_hscroller, _hscroller.Value - 1);
				scrolled = true;
			}

			if (scrollRight && IsHScrollerVisible && 
				_hscroller.Value < 
				_hscroller.Maximum - _hscroller.LargeChange + 1)
			{
				SetScrollbarValue(_hscroller, _hscroller.Value + 1);
				scrolled = true;
			}

			if (scrollUp && IsVScrollerVisible && 
				_vscroller.Value > 0)
			{
				SetScrollbarValue(_vscroller, _vscroller.Value - 1);
				scrolled = true;
			}

			if (scrollDown && IsVScrollerVisible && 
				_vscroller.Value < 
				_vscroller.Maximum - _vscroller.LargeChange + 1)
			{
				SetScrollbarValue(_vscroller, _vscroller.Value + 1);
				scrolled = true;
			}

			return scrolled;
		}

		/// <summary>
		/// Uses the same 20-pixel bands as DoAutoscroll, but only for a timetable with
		/// EnableAutoDayChange. It makes at most one day change per call and returns true when it
		/// did.
		/// </summary>
		public bool DoAutoChangeDay(Point cursor)
		{
			Rectangle clientRect = _calendar.Root.ContentsBounds;
			Rectangle paintBounds = GetPaintBounds();
			clientRect.Offset(paintBounds.X, paintBounds.Y);

			Rectangle innerRect = clientRect;
			innerRect.Inflate(-20, -20);

			bool posLeft = 
				clientRect.Left < cursor.X && cursor.X < innerRect.Left;
			bool posRight = 
				clientRect.Right > cursor.X && cursor.X > innerRect.Right;
			bool posUp =
				clientRect.Top < cursor.Y && cursor.Y < innerRect.Top;
			bool posDown = 
				clientRect.Bottom > cursor.Y && cursor.Y > innerRect.Bottom;

			if (_calendar.CurrentView == CalendarView.Timetable)
			{
				TimetableSettings settings = 
					_calendar.TimetableSettings;

				if (settings.EnableAutoDayChange == State.Enabled)
				{
					if (settings.Orientation == Orientation.Vertical)
					{
						if (posUp)
						{
							// Going back a day shows the end of the earlier day, so the bar jumps
							// to its last position. The value is set only after the forced
							// rebuild.
							settings.Dates.Adjust(TimeSpans.MinusDay);
							_calendar.Update(
								UpdateType.ForceRebuild, 
								CellTypes.Timetable);
							SetScrollbarValue(_vscroller,
								_vscroller.Maximum - 
								_vscroller.LargeChange + 1);
							return true;
						}
						else if (posDown)
						{
							// Going forward a day starts the later day from the top, so the bar
							// goes to 0.
							settings.Dates.Adjust(TimeSpans.Day);
							_calendar.Update(
								UpdateType.ForceRebuild, 
								CellTypes.Timetable);
							SetScrollbarValue(_vscroller, 0);
							return true;
						}
					}
					else
					{
						// Horizontal timetables use the left and right bands and the horizontal
						// bar; left wins when both apply.
						bool previousDay = false;
						bool nextDay = false;

						if (posLeft) previousDay = true;
						else if (posRight) nextDay = true;

						if (previousDay)
						{
							settings.Dates.Adjust(TimeSpans.MinusDay);
							_calendar.Update(
								UpdateType.ForceRebuild, 
								CellTypes.Timetable);

							SetScrollbarValue(_hscroller,
								_hscroller.Maximum - 
								_hscroller.LargeChange + 1);
							return true;
						}
						else if (nextDay)
						{
							settings.Dates.Adjust(TimeSpans.Day);
							_calendar.Update(
								UpdateType.ForceRebuild, 
								CellTypes.Timetable);
							SetScrollbarValue(_hscroller, 0);
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// The client rectangle minus the space the visible bars take. In right-to-left mode, the
		/// width is not reduced for the vertical bar.
		/// </summary>
		public Rectangle GetPaintBounds()
		{
			Rectangle paintBounds = _calendar.ClientRectangle;

			if (IsVScrollerVisible && !_calendar.IsRightToLeft)
				paintBounds.Width -= _vscroller.Width;

			if (IsHScrollerVisible)
				paintBounds.Height -= _hscroller.Height;

			return paintBounds;
		}

		/// <summary>
		/// Returns bounds in calendar client coordinates, or Rectangle.Empty for a hidden element.
		/// </summary>
		public Rectangle GetElementBounds(CalendarElement element)
		{
			switch (element)
			{
				case CalendarElement.NavigationButtonLeft:
					if (IsLeftButtonVisible)
						return _btnLeft.Bounds;
					break;
				case CalendarElement.NavigationButtonLeftFast:
					if (IsFastLeftButtonVisible)
						return _btnFastLeft.Bounds;
					break;
				case CalendarElement.NavigationButtonRight:
					if (IsRightButtonVisible)
						return _btnRight.Bounds;
					break;
				case CalendarElement.NavigationButtonRightFast:
					if (IsFastRightButtonVisible)
						return _btnFastRight.Bounds;
					break;
				case CalendarElement.HorizontalScrollBar:
					if (IsHScrollerVisible)
					{
						// The horizontal bar's bounds are relative to the bottom panel, so they
						// are converted through screen coordinates into calendar coordinates.
						Rectangle scrollBarBounds = _hscroller.Bounds;
						scrollBarBounds = _bottomPanel.RectangleToScreen(scrollBarBounds);
						scrollBarBounds = _calendar.RectangleToClient(scrollBarBounds);

						return scrollBarBounds;
					}
					break;
				case CalendarElement.VerticalScrollBar:
					if (IsVScrollerVisible)
						return _vscroller.Bounds;
					break;
			}
			
			return Rectangle.Empty;
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Ends any inplace edit, including a delayed one, before the view moves. It then raises
		/// HScroll for the horizontal bar and syncs Root, repaint and Scroll through
		/// SetScrollbarValue with the bar's current value.
		/// </summary>
		private void OnScroll(object sender, EventArgs e)
		{
			_calendar.AbortDelayedInplaceEdit();
			_calendar.EndInplaceEdit(true);

			if (sender != _vscroller)
			{
				if (_hscroll != null)
					_hscroll(_calendar, e);
			}

			ScrollBar scrbar = sender as ScrollBar;
			SetScrollbarValue(scrbar, scrbar.Value);
		}

		private void OnVScrollerScroll(object sender, ScrollEventArgs e)
		{
			if (_vscroll != null)
				_vscroll(_calendar, e);
		}

		/// <summary>
		/// The single-month and list views shift Date and move EndDate by the same span, so the
		/// shown range keeps its length. The timetable view shifts every date by ScrollStep days.
		/// Any other view is left unchanged.
		/// </summary>
		private void ProcessPreviousButton()
		{
			CalendarView view = _calendar.CurrentView;
			DateTime oldDate = _calendar.Date;

			if (view == CalendarView.SingleMonth)
			{
				DateTime date = _calendar.Date;
				date = PreviousMonth(date);

				_calendar.Date = date;
				_calendar.EndDate += (date - oldDate);

				_calendar.RaiseVisibleDateChanged(oldDate, date);
			}
			else if (view == CalendarView.Timetable)
			{
				// The shifted dates are gathered first and written back afterwards, instead of
				// changing settings.Dates while enumerating it. Notify is off during the clear and
				// refill.
				DateCollection newCells = new DateCollection();
				TimetableSettings settings = _calendar.TimetableSettings;
				DateTime oldFirstDate = DateTime.MinValue;
				// With no dates, MinValue is reported as the first date, both before and after.
				if (settings.Dates.Count > 0)
					oldFirstDate = settings.Dates[0];

				foreach (DateTime date in settings.Dates)
					newCells.Add(date - TimeSpans.FromDays(settings.ScrollStep));

				settings.Dates.Notify = false;
				settings.Dates.Clear();

				foreach (DateTime date in newCells)
					settings.Dates.Add(date);

				settings.Dates.Notify = true;

				DateTime firstDate = DateTime.MinValue;
				if (settings.Dates.Count > 0)
					firstDate = settings.Dates[0];

				_calendar.RaiseVisibleDateChanged(oldFirstDate, firstDate);
				_calendar.UpdateView();
			}
			else if (view == CalendarView.List)
			{
				ListViewSettings settings = _calendar.ListViewSettings;
				DateTime date = oldDate;

				// Steps back ScrollStep units of the list's CellUnits.
				date = Utilities.Advance(
					date, -settings.ScrollStep, settings.CellUnits);

				_calendar.Date = date;
				_calendar.EndDate += (date - oldDate);

				_calendar.RaiseVisibleDateChanged(oldDate, date);
			}
		}

		/// <summary>
		/// The single-month view steps back one year, with the day clamped: 29 February 2024
		/// becomes 28 February 2023. The DateTime constructor used keeps only whole seconds. Every
		/// other view steps back ScrollInterval months, one month at a time.
		/// </summary>
		private void ProcessPreviousFastButton()
		{
			CalendarView view = _calendar.CurrentView;
			DateTime oldDate = _calendar.Date;
			DateTime date = _calendar.Date;

			if (view == CalendarView.SingleMonth)
			{
				int day = Math.Min(date.Day, DateTime.DaysInMonth(date.Year - 1, date.Month));
				date = new DateTime(
					date.Year - 1, date.Month, day, date.Hour, date.Minute, date.Second);
			}
			else
			{
				int scrollInterval = _calendar.MonthRangeSettings.ScrollInterval;
				// Clamped days carry over between steps. Example with ScrollInterval 3 from 31 May
				// in a non-leap year: 30 April, 30 March, then 28 February.
				for (int i = 0; i < scrollInterval; i++)
					date = PreviousMonth(date);
			}

			_calendar.Date = date;
			_calendar.EndDate += (date - oldDate);

			_calendar.RaiseVisibleDateChanged(oldDate, date);
		}

		/// <summary>
		/// Mirrors ProcessPreviousButton with forward steps of the same sizes.
		/// </summary>
		private void ProcessNextButton()
		{
			CalendarView view = _calendar.CurrentView;
			DateTime oldDate = _calendar.Date;

			if (view == CalendarView.SingleMonth)
			{
				DateTime date = _calendar.Date;
				date = NextMonth(date);

				_calendar.Date = date;
				_calendar.EndDate += (date - oldDate);

				_calendar.RaiseVisibleDateChanged(oldDate, date);
			}
			else if (view == CalendarView.Timetable)
			{
				DateCollection newCells = new DateCollection();
				TimetableSettings settings = _calendar.TimetableSettings;
				DateTime oldFirstDate = DateTime.MinValue;
				if (settings.Dates.Count > 0)
					oldFirstDate = settings.Dates[0];

				foreach (DateTime date in settings.Dates)
					newCells.Add(date + TimeSpans.FromDays(settings.ScrollStep));

				settings.Dates.Notify = false;
				settings.Dates.Clear();

				foreach (DateTime date in newCells)
					settings.Dates.Add(date);

				settings.Dates.Notify = true;

				DateTime firstDate = DateTime.MinValue;
				if (settings.Dates.Count > 0)
					firstDate = settings.Dates[0];

				_calendar.RaiseVisibleDateChanged(oldFirstDate, firstDate);
				_calendar.UpdateView();
			}
			else if (view == CalendarView.List)
			{
				ListViewSettings settings = _calendar.ListViewSettings;
				DateTime date = oldDate;

				date = Utilities.Advance(
					date, settings.ScrollStep, settings.CellUnits);

				_calendar.Date = date;
				_calendar.EndDate += (date - oldDate);

				_calendar.RaiseVisibleDateChanged(oldDate, date);
			}
		}

		/// <summary>
		/// Mirrors ProcessPreviousFastButton going forward; 29 February 2024 becomes 28 February
		/// 2025.
		/// </summary>
		private void ProcessNextFastButton()
		{
			CalendarView view = _calendar.CurrentView;
			DateTime oldDate = _calendar.Date;
			DateTime date = _calendar.Date;

			if (view == CalendarView.SingleMonth)
			{
				int day = Math.Min(date.Day, DateTime.DaysInMonth(date.Year + 1, date.Month));
				date = new DateTime(
					date.Year + 1, date.Month, day, date.Hour, date.Minute, date.Second);
			}
			else
			{
				int scrollInterval = _calendar.MonthRangeSettings.ScrollInterval;
				for (int i = 0; i < scrollInterval; i++)
					date = NextMonth(date);
			}

			_calendar.Date = date;
			_calendar.EndDate += (date - oldDate);

			_calendar.RaiseVisibleDateChanged(oldDate, date);
		}

		/// <summary>
		/// In right-to-left mode, the navigation button clicks do nothing.
		/// </summary>
		private void OnBtnLeft(object sender, EventArgs e)
		{
			if (_calendar.IsRightToLeft) 
				return;

			ProcessPreviousButton();
		}

		private void OnBtnFastLeft(object sender, EventArgs e)
		{
			if (_calendar.IsRightToLeft) 
				return;

			ProcessPreviousFastButton();
		}

		private void OnBtnRight(object sender, EventArgs e)
		{
			if (_calendar.IsRightToLeft) 
				return;

			ProcessNextButton();
		}

		private void OnBtnFastRight(object sender, EventArgs e)
		{
			if (_calendar.IsRightToLeft) 
				return;

			ProcessNextFastButton();
		}

		#endregion

		#region Flat3D drawing

		/// <summary>
		/// All six child controls painted by the Flat3D handlers; the array is filled in the
		/// constructor.
		/// </summary>
		private Control[] _flatControls;

		/// <summary>
		/// Repaints the buttons and scroll bars after their appearance has changed.
		/// </summary>
		public void InvalidateAppearance()
		{
			foreach (Control control in _flatControls)
				control.Invalidate();
		}

		/// <summary>
		/// Hover and press states are read live in GetPartState, so a repaint on each mouse event
		/// is enough to update them.
		/// </summary>
		private void OnControlMouse(object sender, EventArgs e)
		{
			if (_calendar.ControlAppearance == ControlAppearance.Flat3D)
				((Control)sender).Invalidate();
		}

		/// <summary>
		/// Outside Flat3D, the controls keep their standard drawing. A button gets a
		/// state-dependent fill and border plus its text, and a scroll bar gets a track, two arrow
		/// squares and a thumb.
		/// </summary>
		private void OnControlPaint(object sender, PaintEventArgs e)
		{
			if (_calendar.ControlAppearance != ControlAppearance.Flat3D)
				return;

			Control control = (Control)sender;
			ControlStyle style = _calendar.ControlStyle;
			Rectangle bounds = control.ClientRectangle;
			Button button = control as Button;
			if (button != null)
			{
				DrawPart(e.Graphics, control, bounds, style.ButtonFillBrush, style.ButtonFillBrushOver,
					style.ButtonFillBrushDown, style.ButtonBorderColor);
				TextRenderer.DrawText(e.Graphics, button.Text, button.Font, bounds, button.ForeColor);
				return;
			}

			// The arrows take a square at each end; the thumb's share of the track between them
			// is the share of LargeChange in the scroll range.
			ScrollBar bar = (ScrollBar)control;
			bool vertical = bar is VScrollBar;
			int length = vertical ? bounds.Height : bounds.Width;
			// The arrow squares are as deep as the bar is thick, capped at half its length. The
			// thumb is at least 8 pixels but never longer than the track. Example: a 17x200
			// vertical bar with Maximum 9, LargeChange 4 and Value 3 gives arrow 17, track 166,
			// thumb 66 and offset 17 + 100*3/6 = 67. At Value 6 the thumb ends at 183, where the
			// lower arrow begins.
			int arrow = Math.Min(vertical ? bounds.Width : bounds.Height, length / 2);
			int track = length - 2 * arrow;
			int range = Math.Max(1, bar.Maximum - bar.Minimum + 1);
			int thumb = Math.Min(track, Math.Max(8, track * bar.LargeChange / range));
			int offset = arrow + (track - thumb) * (bar.Value - bar.Minimum) /
				Math.Max(1, range - bar.LargeChange);
			Rectangle thumbRect = vertical ?
				new Rectangle(0, offset, bounds.Width, thumb) : new Rectangle(offset, 0, thumb, bounds.Height);

			MindFusion.Drawing.Brush back = vertical ? style.VScrollBarBackBrush : style.HScrollBarBackBrush;
			// The track turns dark while it is pressed (paging).
			if (GetPartState(control, bounds) == 2 && GetPartState(control, thumbRect) == 0)
				back = vertical ? style.VScrollBarBackBrushDark : style.HScrollBarBackBrushDark;
			// When the style brush is null, the track falls back to a plain ControlLight fill.
			FillPart(e.Graphics, back, SystemColors.ControlLight, bounds);

			MindFusion.Drawing.Brush fill = vertical ? style.VScrollBarFillBrush : style.HScrollBarFillBrush;
			MindFusion.Drawing.Brush over = vertical ? style.VScrollBarFillBrushOver : style.HScrollBarFillBrushOver;
			MindFusion.Drawing.Brush down = vertical ? style.VScrollBarFillBrushDown : style.HScrollBarFillBrushDown;
			Color border = vertical ? style.VScrollBarBorderColor : style.HScrollBarBorderColor;
			Rectangle first = vertical ?
				new Rectangle(0, 0, bounds.Width, arrow) : new Rectangle(0, 0, arrow, bounds.Height);
			Rectangle last = vertical ?
				new Rectangle(0, length - arrow, bounds.Width, arrow) : new Rectangle(length - arrow, 0, arrow, bounds.Height);
			// Both arrows and the thumb are drawn with their own hover and press states.
			foreach (Rectangle part in new Rectangle[] { first, last, thumbRect })
				DrawPart(e.Graphics, control, part, fill, over, down, border);

			using (SolidBrush glyph = new SolidBrush(border.IsEmpty ? SystemColors.ControlDark : border))
			{
				// c is the centre of an arrow square, and h is the triangle's half size, at least
				// 2. Example: arrow 17 gives c 8 and h 4, so the up glyph is (8,4), (4,10),
				// (12,10). The second glyph is mirrored and shifted to lastArrowStart.
				int c = arrow / 2, h = Math.Max(2, arrow / 4);
				e.Graphics.FillPolygon(glyph, vertical ?
					new Point[] { new Point(c, c - h), new Point(c - h, c + h / 2), new Point(c + h, c + h / 2) } :
					new Point[] { new Point(c - h, c), new Point(c + h / 2, c - h), new Point(c + h / 2, c + h) });
				int lastArrowStart = length - arrow;
				e.Graphics.FillPolygon(glyph, vertical ?
					new Point[] { new Point(c, lastArrowStart + c + h), new Point(c - h, lastArrowStart + c - h / 2), new Point(c + h, lastArrowStart + c - h / 2) } :
					new Point[] { new Point(lastArrowStart + c + h, c), new Point(lastArrowStart + c - h / 2, c - h), new Point(lastArrowStart + c - h / 2, c + h) });
			}
		}

		/// <summary>
		/// 0 when the mouse is away from the part, 1 over it, 2 pressing it.
		/// </summary>
		private static int GetPartState(Control control, Rectangle part)
		{
			// Reads the current pointer position and buttons instead of event data, so it works
			// inside Paint. Only the left button counts as pressing.
			if (!part.Contains(control.PointToClient(Control.MousePosition)))
				return 0;
			return Control.MouseButtons == MouseButtons.Left ? 2 : 1;
		}

		private static void DrawPart(Graphics graphics, Control control, Rectangle part,
			MindFusion.Drawing.Brush fill, MindFusion.Drawing.Brush over, MindFusion.Drawing.Brush down, Color border)
		{
			// Uses the down brush when pressed and the over brush when hovered, falling back to
			// fill if either is null. The border stays within the part.
			int state = GetPartState(control, part);
			FillPart(graphics, state == 2 && down != null ? down : state == 1 && over != null ? over : fill,
				SystemColors.Control, part);
			using (Pen pen = new Pen(border.IsEmpty ? SystemColors.ControlDark : border))
				graphics.DrawRectangle(pen, part.X, part.Y, part.Width - 1, part.Height - 1);
		}

		private static void FillPart(Graphics graphics, MindFusion.Drawing.Brush brush, Color empty, Rectangle part)
		{
			// Makes a GDI brush from the style brush for this rectangle, or a solid brush of the
			// fallback colour, and disposes it after filling.
			using (System.Drawing.Brush gdiBrush = brush != null ? brush.CreateGdiBrush(part) : new SolidBrush(empty))
				graphics.FillRectangle(gdiBrush, part);
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Before January, it wraps to the last month GetMonthsInYear reports for the previous
		/// year. The day is clamped to the target month's length and the time of day is kept.
		/// Example: 31 March becomes 28 or 29 February.
		/// </summary>
		private DateTime PreviousMonth(DateTime date)
		{
			int year = date.Year;
			int month = date.Month - 1;
			if (month < 1)
			{
				year--;
				month = _calendar.GetMonthsInYear(year);
			}

			int day = date.Day;

			if (day > DateTime.DaysInMonth(year, month))
				day = DateTime.DaysInMonth(year, month);

			return new DateTime(year, month, day) + date.TimeOfDay;
		}

		/// <summary>
		/// Wraps to January of the next year once the month passes GetMonthsInYear. The day is
		/// clamped as in PreviousMonth, so 31 January becomes 28 or 29 February.
		/// </summary>
		private DateTime NextMonth(DateTime date)
		{
			int year = date.Year;
			int month = date.Month + 1;
			if (month > _calendar.GetMonthsInYear(year))
			{
				month = 1;
				year++;
			}

			int day = date.Day;

			if (day > DateTime.DaysInMonth(year, month))
				day = DateTime.DaysInMonth(year, month);

			return new DateTime(year, month, day) + date.TimeOfDay;
		}

		#endregion

		#region Public properties

		public Point ScrollPosition
		{
			get { return _calendar.Root.ScrollPosition; }

			// Compares the requested point with Root before clamping. Unlike SetScrollbarValue, it
			// clamps out-of-range values to 0 to Maximum - LargeChange + 1 and then sets both bars
			// and Root.
			set
			{
				if (_calendar.Root.ScrollPosition.Equals(value))
					return;

				int x = value.X;
				if (x < 0)
					x = 0;

				if (x > _hscroller.Maximum - 
					_hscroller.LargeChange + 1) 
					x = _hscroller.Maximum - _hscroller.LargeChange + 1;

				int y = value.Y;
				if (y < 0)
					y = 0;

				if (y > _vscroller.Maximum - 
					_vscroller.LargeChange + 1) 
					y = _vscroller.Maximum - _vscroller.LargeChange + 1;


				// update scrollbars
				_hscroller.Value = x;
				_vscroller.Value = y;

				UpdateRootScrollPosition();
				_calendar.Invalidate();
			}
		}

		public int VScrollPos
		{
			get { return _vscroller.Value; }

			// Clamps to the valid range before SetScrollbarValue, which would otherwise ignore the
			// value. Example: 10 rows with 4 visible turns 9 into 6 and -3 into 0.
			set 
			{
				if (value < 0)
					value = 0;

				if (value > _vscroller.Maximum - 
					_vscroller.LargeChange + 1) 
					value = _vscroller.Maximum - 
						_vscroller.LargeChange + 1;

				SetScrollbarValue(_vscroller, value);
			}
		}

		public int VScrollPosNoMove
		{
			get { return _vscroller.Value; }

			// Scrolls only when the row lies outside the visible window from Value to Value +
			// LargeChange - 1. Example: at Value 3 with LargeChange 4, rows 3 to 6 cause no move;
			// 8 goes through VScrollPos and is clamped.
			set 
			{
				if (value < _vscroller.Value || 
					value > _vscroller.Value + _vscroller.LargeChange - 1)
					VScrollPos = value;
			}
		}

		public int HScrollPos
		{
			get { return _hscroller.Value; }

			set
			{
				if (value < 0) 
					value = 0;

				if (value > _hscroller.Maximum - 
					_hscroller.LargeChange + 1) 
					value = _hscroller.Maximum - 
						_hscroller.LargeChange + 1;

				SetScrollbarValue(_hscroller, value);
			}
		}

		public int HScrollPosNoMove
		{
			get { return _hscroller.Value; }

			// Same rule as VScrollPosNoMove, applied to columns.
			set
			{
				if (value < _hscroller.Value || 
					value > _hscroller.Value + _hscroller.LargeChange - 1)
					HScrollPos = value;
			}
		}

		public State HScrollerVisible
		{
			get { return _hscrollerForceVisible; }

			// Recomputes bars and buttons, because the paint bounds that place the buttons depend
			// on bar visibility.
			set
			{
				if (_hscrollerForceVisible == value)
					return;

				_hscrollerForceVisible = value;
				UpdateScrollBars();
				UpdateButtons();
			}
		}

		public State VScrollerVisible
		{
			get { return _vscrollerForceVisible; }

			set
			{
				if (_vscrollerForceVisible == value)
					return;

				_vscrollerForceVisible = value;
				UpdateScrollBars();
				UpdateButtons();
			}
		}

		private bool IsHScrollerVisible
		{
			// The override wins when it is set; otherwise the computed need decides.
			get 
			{
				if (_hscrollerForceVisible == State.Enabled)
					return true;

				if (_hscrollerForceVisible == State.Disabled)
					return false;

				return _hscrollerVisible;
			}
		}

		private bool IsVScrollerVisible
		{
			get 
			{
				if (_vscrollerForceVisible == State.Enabled)
					return true;

				if (_vscrollerForceVisible == State.Disabled)
					return false;

				return _vscrollerVisible;
			}
		}

		private bool IsLeftButtonVisible
		{
			get { return _leftButtonVisible; }
		}

		private bool IsFastLeftButtonVisible
		{
			get { return _fastLeftButtonVisible; }
		}

		private bool IsRightButtonVisible
		{
			get { return _rightButtonVisible; }
		}

		private bool IsFastRightButtonVisible
		{
			get { return _fastRightButtonVisible; }
		}

		public int HScrollerSmallChange
		{
			get { return _hscrollerSmallChange; }
			// Applied to the bar at once and kept, so UpdateScrollBars sets it again after
			// resetting the range.
			set
			{
				if (_hscrollerSmallChange == value)
					return;

				_hscrollerSmallChange = value;
				_hscroller.SmallChange = value;
			}
		}

		public int VScrollerSmallChange
		{
			get { return _vscrollerSmallChange; }
			set
			{
				if (_vscrollerSmallChange == value)
					return;
			
				_vscrollerSmallChange = value;
				_vscroller.SmallChange = value;
			}
		}

		#endregion

		#region Internal events

		/// <summary>
		/// Raised after a bar value is accepted through SetScrollbarValue or SetScrollbarsPos, with
		/// this object as the sender.
		/// </summary>
		public event EventHandler Scroll
		{
			add { _scroll += value; }
			remove { _scroll -= value; }
		}
		public event EventHandler HScroll
		{
			add { _hscroll += value; }
			remove { _hscroll -= value; }
		}
		/// <summary>
		/// Raised for every Scroll event of the vertical bar, including steps at either end that
		/// leave the value as it is.
		/// </summary>
		public event ScrollEventHandler VScroll
		{
			add { _vscroll += value; }
			remove { _vscroll -= value; }
		}

		#endregion
	}
}
