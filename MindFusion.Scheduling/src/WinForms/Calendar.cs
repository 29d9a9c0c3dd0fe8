using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Drawing;
using Brush = System.Drawing.Brush;
using SolidBrush = System.Drawing.SolidBrush;
using System.Xml;
using System.Reflection;
using System.Globalization;
using System.Text;

namespace MindFusion.Scheduling.WinForms
{
	public partial class Calendar : Control, ISupportInitialize
	{
		bool _initializing;
		bool _datesSeedTaken;
		CultureInfo _culture;
		TextBox _inplaceTextBox;
		bool _itemEditing;
		ChangeItemCommand _itemEditingCommand;
		bool _inplaceAcceptOnEnter;
		bool _inplaceCancelOnEscape;
		bool _allowInplaceEdit;
		bool _allowInplaceCreate;
		bool _allowAutoScroll;
		Timer _autoscrollTimer;
		Point _delayEditPoint;
		Timer _delayEditTimer;
		DateTime _date;
		DateTime _endDate;
		MonthRangeSettings _monthRangeSettings;
		MonthSettings _monthSettings;
		ListViewSettings _listViewSettings;
		WeekRangeSettings _weekRangeSettings;
		TimetableSettings _timetableSettings;
		ResourceViewSettings _resourceViewSettings;
		ItemSettings _itemSettings;
		private CalendarView _currentView;
		private ViewSettings _currentSettings;
		ICell _root;
		Selection _selection;
		ItemSelection _itemSelection;
		DateTime _mouseDownSelected;
		DateTime _mouseDownSelectedEnd;
		DateTime _initialSelected;
		DateTime _initialSelectedEnd;
		DateTime _lastSelected;
		int _lastSelectedListLane;
		DateTime _lastSelectedEnd;
		Resource _lastSelectedResource;
		bool _lastSelectedAllDay;
		ITool _tool;
		bool _toolMoved;
		Item _inplaceEdited;
		bool _destroyOnCancel;
		DateStyleCollection _dayStyles;
		DateStyleCollection _monthStyles;
		DayOfWeekStyleCollection _dayOfWeekStyles;
		Schedule _schedule;
		ResourceCache _images;
		ImageList _imageList;
		DateTimeFormatInfo _formatInfo;
		Type _interactiveItemType;
		CustomDrawElements _customDraw;
		int _buttonOffset;
		int _buttonSize;
		Theme _theme;
		DayOfWeek _firstWeekendDay;
		CalendarControls _controls;
		bool _delayInplaceEdit;
		ContactCollection _contacts;
		ResourceCollection _resources;
		LocationCollection _locations;
		TaskCollection _tasks;
		GroupType _groupType;
		string _contactNameFormat;
		int _minItemLength;
		bool _ensureVisibleSelection;
		bool _isSelecting;
		bool _enableDragCreate;
		bool _startEditAfterModify;
		bool _dragCreating;
		bool _dragPaused;
		DateTime _clickedDate;
		Color _colorKey;
		DateTime _currentTime;
		bool _dragItemsOnDisabledAreas;
		ItemModificationStyle _itemModificationStyle;
		Dictionary<Item, ItemAttachedData> _itemData;
		Dictionary<Item, ModifiedItemInfo> modifiedItemInfo;
		int trackItemCounter;

		DateTime? updateItemLanesStart;
		DateTime? updateItemLanesEnd;

		/// <summary>
		/// Magenta is the color key used inside the control, kept separate from the user-settable
		/// ColorKey, which starts as Color.Empty.
		/// </summary>
		internal static Color InternalColorKey = Color.FromArgb(255, 0, 255);


		/// <summary>
		/// Initializes a new instance of the <see cref="Calendar"/> class.
		/// </summary>
		public Calendar()
			: this(CultureInfo.CurrentCulture)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>Calendar</c> class with the specified culture.
		/// </summary>
		/// <param name="culture">The culture used.</param>
		public Calendar(CultureInfo culture)
		{
			// Construction order matters below. Every collection, settings object and the controls
			// helper must exist before Culture and Schedule are assigned, because both setters
			// call UpdateView, and UpdateView builds _root from them.
			_initializing = false;
			_theme = MindFusion.Scheduling.WinForms.Theme.Standard;
			_images = new ResourceCache();
			_dayStyles = new DateStyleCollection();
			_monthStyles = new DateStyleCollection();
			_dayOfWeekStyles = new DayOfWeekStyleCollection();
			_selection = new Selection(this);
			_selection.Changed += new EventHandler(OnSelectionChanged);
			_selection.ChangedFromClient +=
				new EventHandler<TimeRangeEventArgs>(OnSelectionChangedFromClient);
			_selection.SelectedElementsStyleChanged +=
				new EventHandler(OnSelectedElementsStyleChanged);
			_itemSelection = new ItemSelection();
			_itemSelection.Changed += new EventHandler(OnItemSelectionChanged);
			_currentView = CalendarView.SingleMonth;
			_date = DateTime.Today;
			// With the default 30-day span, a control created on the 1st gets an EndDate of the
			// 31st.
			_endDate = _date + TimeSpans.FromDays(30);

			_inplaceAcceptOnEnter = true;
			_inplaceCancelOnEscape = true;
			_itemEditing = false;
			_allowInplaceEdit = true;
			_allowInplaceCreate = true;
			_allowAutoScroll = true;
			_mouseDownSelected = DateTime.MinValue;
			_mouseDownSelectedEnd = DateTime.MinValue;
			_isSelecting = true;
			_initialSelected = DateTime.MinValue;
			_initialSelectedEnd = DateTime.MinValue;
			_lastSelected = DateTime.MinValue;
			_lastSelectedEnd = DateTime.MinValue;
			_lastSelectedResource = null;
			_lastSelectedAllDay = false;
			_lastSelectedListLane = -1;
			_customDraw = CustomDrawElements.None;
			_buttonOffset = 2;
			_buttonSize = 0;
			_firstWeekendDay = DayOfWeek.Saturday;
			_delayInplaceEdit = true;
			_groupType = GroupType.None;
			_contactNameFormat = "F M L";
			_minItemLength = 0;
			_ensureVisibleSelection = true;
			_toolMoved = false;
			_enableDragCreate = false;
			_startEditAfterModify = false;
			_dragCreating = false;
			_dragPaused = false;
			_clickedDate = DateTime.MinValue;
			_currentTime = DateTime.MinValue;
			_dragItemsOnDisabledAreas = true;
			_itemModificationStyle = ItemModificationStyle.InPlace;		// default value
			// Lookups in _itemData go through ItemEqualityComparer rather than the default
			// comparer. The keys act as a registry of items that carry ViewData, and the values
			// are always stored as null.
			_itemData = new Dictionary<Item, ItemAttachedData>(new ItemEqualityComparer(false));
			
			_colorKey = Color.Empty;
			_interactiveItemType = typeof(Appointment);

			_monthRangeSettings = new MonthRangeSettings(this);
			_monthRangeSettings.InternalSettingsChanged +=
				new EventHandler<SettingsChangedEventArgs>(OnInternalSettingsChanged);
			_monthSettings = new MonthSettings(this);
			_monthSettings.InternalSettingsChanged +=
				new EventHandler<SettingsChangedEventArgs>(OnInternalSettingsChanged);
			_listViewSettings = new ListViewSettings(this);
			_listViewSettings.InternalSettingsChanged +=
				new EventHandler<SettingsChangedEventArgs>(OnInternalSettingsChanged);
			_weekRangeSettings = new WeekRangeSettings(this);
			_weekRangeSettings.InternalSettingsChanged +=
				new EventHandler<SettingsChangedEventArgs>(OnInternalSettingsChanged);
			_timetableSettings = new TimetableSettings(this);
			_timetableSettings.InternalSettingsChanged +=
				new EventHandler<SettingsChangedEventArgs>(OnInternalSettingsChanged);
			// Notify is turned off so that seeding the first timetable date raises no
			// InternalSettingsChanged. That event would reach Update while _root does not exist
			// yet.
			_timetableSettings.Dates.Notify = false;
			_timetableSettings.Dates.Add(_date);
			// Notify is turned back on so that later date edits rebuild the view.
			_timetableSettings.Dates.Notify = true;
			_resourceViewSettings = new ResourceViewSettings(this);
			_resourceViewSettings.InternalSettingsChanged +=
				new EventHandler<SettingsChangedEventArgs>(OnInternalSettingsChanged);
			_itemSettings = new ItemSettings(this);
			_itemSettings.SettingsChanged +=
				new EventHandler(OnItemSettingsChanged);
			_contacts = new ContactCollection();
			_contacts.Changed +=
				new EventHandler(OnContactsChanged);
			_contacts.ContactAdded +=
				new EventHandler<ResourceEventArgs>(OnContactAdded);
			_resources = new ResourceCollection();
			_resources.Changed +=
				new EventHandler(OnResourcesChanged);
			_resources.ResourceAdded +=
				new EventHandler<ResourceEventArgs>(OnResourceAdded);
			_locations = new LocationCollection();
			_locations.Changed +=
				new EventHandler(OnLocationsChanged);
			_locations.LocationAdded +=
				new EventHandler<ResourceEventArgs>(OnLocationAdded);
			_tasks = new TaskCollection();
			_tasks.Changed +=
				new EventHandler(OnTasksChanged);
			_tasks.TaskAdded +=
				new EventHandler<ResourceEventArgs>(OnTaskAdded);

			_controlStyle = new ControlStyle(this);
			_controls = new CalendarControls(this);
			_controls.Scroll +=
				new EventHandler(OnScroll);
			_controls.HScroll +=
				new EventHandler(OnHScroll);
			_controls.VScroll +=
				new ScrollEventHandler(OnVScroll);

			// The in-place editor is one hidden TextBox, reused for every item. It is shown over
			// the item being edited and hidden again when editing ends.
			_inplaceTextBox = new TextBox();
			_inplaceTextBox.Visible = false;
			_inplaceTextBox.Multiline = false;
			_inplaceTextBox.Text = "";
			_inplaceTextBox.LostFocus += new EventHandler(OnInplaceLostFocus);
			_inplaceTextBox.KeyPress += new KeyPressEventHandler(OnInplaceKeyPress);
			Controls.Add(_inplaceTextBox);

			// Every 100 ms during a drag this timer scrolls or changes the day when the mouse sits
			// near an edge, then replays a mouse move.
			_autoscrollTimer = new Timer();
			_autoscrollTimer.Interval = 100;
			_autoscrollTimer.Enabled = false;
			_autoscrollTimer.Tick += new EventHandler(OnAutoscroll);

			// This 500 ms delay lets a second click on an already selected item start in-place
			// editing without fighting a drag that begins at the same point.
			_delayEditTimer = new Timer();
			_delayEditTimer.Interval = 500;
			_delayEditTimer.Enabled = false;
			_delayEditTimer.Tick += new EventHandler(OnDelayedEdit);

			// The Culture setter only re-clones _formatInfo when it is already non-null. The first
			// clone is therefore taken explicitly on the next line, after the setter has run.
			Culture = culture;
			_formatInfo = culture.DateTimeFormat.Clone() as DateTimeFormatInfo;

			// The Schedule setter hooks the schedule events and builds the first view.
			Schedule = new Schedule();

			Size = new Size(176, 168);

			// Size is set before this final rebuild, so the first layout uses the 176x168 default
			// bounds.
			UpdateView();
        }

        /// <summary>
        /// This backing delegate shadows Control.TextChanged. Handlers added through
        /// Calendar.TextChanged land here, and Control itself does not invoke them.
        /// </summary>
        EventHandler textChanged; 
        
        [Category("Property Changed")]
		public new event EventHandler TextChanged {
            add { textChanged += value; } 
            remove { textChanged -= value; }
        }

		/// <summary>
		/// Releases all resources used by the <c>Calendar</c>.
		/// </summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed parts are torn down only on an explicit Dispose. Each timer is disabled
			// before it is disposed and its field is then nulled; the timer handlers and helpers
			// check for null, so a Tick that is still queued becomes a no-op.
			if (disposing)
			{
				if (_schedule != null)
				{
					_schedule.Dispose();
				}
				if (_selection != null)
				{
					_selection.Dispose();
				}
				if (_autoscrollTimer != null)
				{
					_autoscrollTimer.Enabled = false;
					_autoscrollTimer.Dispose();
					_autoscrollTimer = null;
				}
				if (_delayEditTimer != null)
				{
					_delayEditTimer.Enabled = false;
					_delayEditTimer.Dispose();
					_delayEditTimer = null;
				}
			}
			base.Dispose(disposing);
		}

		#region ISupportInitialize methods

		/// <summary>
		/// Signals the control that initialization is starting.
		/// </summary>
		public void BeginInit()
		{
			// While this flag is set, Update, UpdateView and UpdateSelection return early, and
			// lane updates from item additions are only accumulated.
			_initializing = true;

			// Initialization code fills TimetableSettings.Dates as a list that starts empty, so
			// the date the constructor put there is taken out until EndInit.
			_datesSeedTaken = _timetableSettings.Dates.Count == 1 &&
				_timetableSettings.Dates[0] == _date;
			if (_datesSeedTaken)
				_timetableSettings.Dates.Clear();
		}

		/// <summary>
		/// Signals the control that initialization is complete.
		/// </summary>
		public void EndInit()
		{
			// The flag is cleared before the deferred work runs. UpdateItemLanes and UpdateView
			// would otherwise still see _initializing and skip it.
			_initializing = false;

			// Nothing added to the dates: the timetable shows Date, as before BeginInit. It is
			// put back quietly, as the view is built below.
			if (_datesSeedTaken && _timetableSettings.Dates.Count == 0)
			{
				_timetableSettings.Dates.Notify = false;
				_timetableSettings.Dates.Add(_date);
				_timetableSettings.Dates.Notify = true;
			}
			_datesSeedTaken = false;

			// This range is the union of the start and end times of every item added or re-laned
			// during BeginInit/EndInit. For example, items added for 3–5 March and 10–11 March
			// give 3–11 March.
			if (updateItemLanesStart.HasValue && updateItemLanesEnd.HasValue)
			{
				UpdateItemLanes(updateItemLanesStart, updateItemLanesEnd);
			}

			UpdateView();
		}

		#endregion

		//=======================================================================================

		#region Theme handling

		/// <summary>
		/// Applies Theme to the calendar.
		/// </summary>
		/// <param name="theme">The theme to be applied.</param>
		public void ApplyTheme(Theme theme)
		{
			ApplyTheme(theme, false);
		}

		/// <summary>
		/// Applies Theme to the calendar optionally resetting all settings.
		/// </summary>
		/// <param name="theme">The theme to be applied.</param>
		/// <param name="reset"><b>True</b> to revert all settings before applying the theme.</param>
		public void ApplyTheme(Theme theme, bool reset)
		{
			if (theme == null)
				throw new ArgumentNullException(
					"theme",
					MindFusion.Scheduling.Resources.GetString("ExNullArgument", "theme"));

			// The reset happens before the equality check, so applying the current theme again
			// with reset=true still reverts the settings. In that case, though, no rebuild
			// follows.
			if (reset)
				ResetSettings();

			// Applying the theme that is already active is a no-op. No ThemeChanged event is
			// raised and nothing is rebuilt.
			if (_theme == theme)
				return;

			_theme = theme;

			OnThemeChanged(EventArgs.Empty);

			// A full rebuild is needed because the theme changes styles that cells cache when they
			// are built.
			Update(UpdateType.Rebuild, CellTypes.All);
			Refresh();
		}

		internal Theme GetTheme()
		{
			return _theme;
		}

		/// <summary>
		/// Resets all settings.
		/// </summary>
		private void ResetSettings()
		{
			_monthSettings.Reset();
			_monthRangeSettings.Reset();
			_listViewSettings.Reset();
			_weekRangeSettings.Reset();
			_timetableSettings.Reset();
			_resourceViewSettings.Reset();
			_itemSettings.Reset();
			_selection.ResetProperties();
		}
		#endregion

		//=======================================================================================

		#region Mouse & keyboard handling

		/// <summary>
		/// Raises the <see cref="Control.Paint"/> event.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The scene is painted into an off-screen bitmap the size of the paint area and copied
			// to the screen in one step. OnPaintBackground is empty for the same reason: together
			// they avoid flicker.
			Rectangle paintBounds = GetPaintBounds();
			Bitmap drawingBuffer = new Bitmap(paintBounds.Width, paintBounds.Height);
			Graphics drawGraphics = Graphics.FromImage(drawingBuffer);
			drawGraphics.TextRenderingHint = _textRendering;
			GraphicsEx graphics = new GraphicsEx(drawGraphics);

			Brush backgroundBrush = new SolidBrush(BackColor);
			// The fill uses ClientRectangle on a bitmap sized to the paint bounds, so any part
			// outside the bitmap is clipped away.
			graphics.FillRectangle(backgroundBrush, ClientRectangle);
			backgroundBrush.Dispose();

			Rectangle bounds = GetPaintBounds();
			// Cells work in coordinates relative to the paint area, so the origin is shifted to
			// its top-left corner.
			graphics.TranslateTransform(bounds.X, bounds.Y);

			_root.Draw(new DrawContext(graphics));

			// The active tool draws last, so its feedback (such as a dragged item ghost) sits
			// above the cells.
			if (_tool != null)
			{
				_tool.Draw(graphics);
			}

			string trialText = "Trial Version";
			Font trialFont = new Font("Tahoma", 10, FontStyle.Bold);
			int trialTextHeight = graphics.MeasureString(trialText, trialFont).Height;
			graphics.DrawString(
				trialText, trialFont, Brushes.Black,
				new Point(0, bounds.Bottom - trialTextHeight));
			trialFont.Dispose();

			// The buffer is drawn at the control's origin, not at the paint-bounds offset.
			e.Graphics.DrawImage(drawingBuffer, 0, 0);

			graphics.Dispose();
			drawingBuffer.Dispose();
			base.OnPaint(e);
		}

		/// <summary>
		/// Raises the <see cref="Control.PaintBackground"/> event.
		/// </summary>
		/// <param name="pevent">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		/// <summary>
		/// Raises the Control.LostFocus event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnLostFocus(EventArgs e)
		{
			// Losing focus cancels any pending delayed edit, so an editor cannot pop up on a
			// control that no longer has focus.
			AbortDelayedInplaceEdit();
			base.OnLostFocus(e);
		}

		/// <summary>
		/// Scaling with the form resizes the control and then moves and sizes its scroll bars and
		/// buttons as well, out of the places the resize gave them, so they are laid out again.
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
			base.ScaleCore(dx, dy);
			OnResize(EventArgs.Empty);
		}

		/// <summary>
		/// Raises the <see cref="ScrollableControl.Resize"/> event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnResize(EventArgs e)
		{
			// Scroll bars and buttons are laid out first, because the paint bounds depend on which
			// scroll bars are visible.
			UpdateLayout();

			if (!_initializing)
			{
				// Root bounds are not touched while initializing, since _root may not reflect the
				// final settings yet.
				_root.Bounds = GetPaintBounds();

				UpdateLayout();

				if (_currentView == CalendarView.Timetable ||
					_currentView == CalendarView.ResourceView ||
					IsVirtualListView)
				{
					// Showing or hiding a scroll bar shrinks or grows the paint area, which can
					// change whether the other scroll bar is needed. When the first pass changes
					// anything, one more pass settles the layout.
					if (UpdateScrollBars())
					{
						_root.Bounds = GetPaintBounds();
						UpdateScrollBars();
					}
				}

				// The editor is positioned in absolute pixels. After a resize it would no longer
				// cover its item, so the edit is committed.
				EndInplaceEdit(true);
			}
			InvalidateCachedBounds();
			base.OnResize(e);
		}

		/// <summary>
		/// Raises the <see cref="Control.MouseDown"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			Focus();

			Rectangle paintBounds = GetPaintBounds();
			// Hit testing works in paint-area coordinates, so the paint-bounds offset is
			// subtracted from the mouse position.
			Point point = new Point(e.X - paintBounds.X, e.Y - paintBounds.Y);
			if (e.Button == MouseButtons.Left ||
				e.Button == MouseButtons.Right)
			{
				// A right click cancels any drag in progress before it is handled as a click.
				if (e.Button == MouseButtons.Right)
					ResetDrag();

				HitTestInfo info = new HitTestInfo();

				_root.HitTest(point, info);

				// Hit test results are bit flags, and several can be set at once, for example Item
				// together with Cell. The order of the if/else chain below decides which flag
				// wins.
				bool hiddenItemHitTest =
					((int)info.Result & (int)HitTestResults.HiddenItem) > 0 ||
					((int)info.Result & (int)HitTestResults.HiddenItemIndicator) > 0;
				bool itemHitTest =
					((((int)info.Result & (int)HitTestResults.Item) > 0) ||
					((int)info.Result & (int)HitTestResults.ItemMove) > 0 ||
					((int)info.Result & (int)HitTestResults.ItemMoveOnly) > 0 ||
					((int)info.Result & (int)HitTestResults.ItemResizeStart) > 0 ||
					((int)info.Result & (int)HitTestResults.ItemResizeEnd) > 0);
				bool cellHitTest = ((int)info.Result & (int)HitTestResults.Cell) > 0;
				bool monthCellHitTest = ((int)info.Result & (int)HitTestResults.MonthCell) > 0;
				bool timetableCellHitTest = ((int)info.Result & (int)HitTestResults.TimetableCell) > 0;
				bool resourceCellHitTest = ((int)info.Result & (int)HitTestResults.ResourceCell) > 0;
				bool monthHeaderHitTest = ((int)info.Result & (int)HitTestResults.MonthHeader) > 0;
				bool monthRangeWeekHeaderHitTest =
					((int)info.Result & (int)HitTestResults.MonthRangeWeekHeader) > 0;
				bool monthWeekHeaderHitTest =
					((int)info.Result & (int)HitTestResults.MonthWeekHeader) > 0;
				bool monthRangeHeaderHitTest =
					((int)info.Result & (int)HitTestResults.MonthRangeHeader) > 0;
				bool listViewHeaderHitTest =
					((int)info.Result & (int)HitTestResults.ListViewHeader) > 0;
				bool weekRangeHeaderHitTest =
					((int)info.Result & (int)HitTestResults.WeekRangeHeader) > 0;
				bool timetableHeaderHitTest =
					((int)info.Result & (int)HitTestResults.TimetableHeader) > 0 ||
					((int)info.Result & (int)HitTestResults.ResourceDateHeader) > 0;
				// A column-resize hit only counts when column resizing is enabled. Otherwise the
				// press falls through the chain below.
				bool columnResizeHitTest = ((int)info.Result & (int)HitTestResults.TimetableHeaderResize) > 0 &&
					_timetableSettings.AllowResizeColumns == State.Enabled;
				bool allDayEventHitTest = ((int)info.Result & (int)HitTestResults.AllDayEvent) > 0;
				bool resourceViewTopTimelineHitTest =
					((int)info.Result & (int)HitTestResults.ResourceViewTopTimeline) > 0;
				bool resourceViewMiddleTimelineHitTest =
					((int)info.Result & (int)HitTestResults.ResourceViewMiddleTimeline) > 0;
				bool resourceViewBottomTimelineHitTest =
					((int)info.Result & (int)HitTestResults.ResourceViewBottomTimeline) > 0;
				bool resourceHeaderExpandHitTest =
					((int)info.Result & (int)HitTestResults.ResourceRowHeaderExpand) > 0;
				bool resourceHeaderHitTest =
					((int)info.Result & (int)HitTestResults.ResourceRowHeader) > 0;
				bool rowHeaderResizeHitTest =
					((int)info.Result & (int)HitTestResults.ResourceRowHeaderResize) > 0;

				// info.Bounds is relative to the paint area. This copy is shifted to client
				// coordinates for the event arguments. The month header and hidden-item events
				// still receive the unshifted bounds.
				Rectangle cellBounds = info.Bounds;
				Rectangle currentPaintBounds = GetPaintBounds();
				cellBounds.Offset(currentPaintBounds.X, currentPaintBounds.Y);

				// Header hits are checked before item and cell hits, so clicking a header never
				// starts a selection or a drag.
				if (monthHeaderHitTest)
				{
					OnMonthHeaderClick(new DateEventArgs(
						info.Date, e.Button, info.Bounds));
				}
				else if (monthWeekHeaderHitTest)
				{
					OnMonthWeekHeaderClick(new DateEventArgs(
						info.Date, e.Button, cellBounds, info.Index));
				}
				else if (monthRangeWeekHeaderHitTest)
				{
					OnMonthWeekHeaderClick(new DateEventArgs(
						info.Date, e.Button, cellBounds));
				}
				else if (monthRangeHeaderHitTest)
				{
					OnMonthRangeHeaderClick(new DateEventArgs(
						info.Date, e.Button, cellBounds));
				}
				else if (listViewHeaderHitTest)
				{
					OnListViewHeaderClick(new DateEventArgs(
						info.Date, e.Button, cellBounds));
				}
				else if (weekRangeHeaderHitTest)
				{
					OnWeekRangeHeaderClick(new DateEventArgs(
						info.Date, e.Button, cellBounds));
				}
				else if (timetableHeaderHitTest)
				{
					OnTimetableColumnHeaderClick(new DateEventArgs(
						info.Date, e.Button, cellBounds));
					// Clicking a timetable column header can select that whole day, from midnight
					// to the next midnight, within the column's resource.
					if (_timetableSettings.SelectWholeDayOnHeaderClick == State.Enabled)
					{
						_selection.Set(
							info.Date, info.Date + TimeSpans.Day, info.Contact, info.Resource, info.Location, info.Task);
					}
				}
				else if (hiddenItemHitTest)
				{
					// Items are deselected only when the ItemDeselecting handler confirms each
					// one. Candidates are collected first, because removing from the selection
					// while enumerating it would invalidate the enumerator.
					if (e.Button == MouseButtons.Left)
					{
						// remove confirmed items from selection
						List<Item> deselect = new List<Item>();
						foreach (Item item in _itemSelection.Items)
						{
							if (ConfirmItemDeselect(item))
							{
								deselect.Add(item);
							}
						}
						foreach (Item item in deselect)
						{
							_itemSelection.Remove(item);
						}
					}
					OnHiddenItemClick(new DateEventArgs(
						info.Date, e.Button, info.Bounds, info.Index));
				}
				else if (itemHitTest)
				{
					if (e.Button == MouseButtons.Left)
					{
						// apply specific action depending on exact hit test result
						ItemToolAction action = ItemToolAction.None;

						// Move is tested first, then MoveOnly, then ResizeStart, then ResizeEnd.
						// When more than one flag is set, the earliest in that order wins. If none
						// is set, the tool starts with action None.
						if (((int)info.Result & (int)HitTestResults.ItemMove) > 0)
							action = ItemToolAction.Move;
						else
							if (((int)info.Result & (int)HitTestResults.ItemMoveOnly) > 0)
								action = ItemToolAction.MoveOnly;
							else
								if (((int)info.Result & (int)HitTestResults.ItemResizeStart) > 0)
									action = ItemToolAction.ResizeStart;
								else
									if (((int)info.Result & (int)HitTestResults.ItemResizeEnd) > 0)
										action = ItemToolAction.ResizeEnd;

						// A press on an item that is already selected and released without a
						// move starts the in-place edit (see ItemTool.Complete).
						bool wasSelected = _itemSelection.Contains(info.Item);

						// Clicking an item outside the selection drops the other selected items,
						// each one only if its deselect is confirmed. Clicking inside the
						// selection keeps it, so all selected items drag together.
						if (!_itemSelection.Contains(info.Item))
						{
							// remove confirmed items from selection
							IList selectedItems = _itemSelection.Items.Clone() as IList;
							List<Item> deselect = new List<Item>();
							foreach (Item selectedItem in selectedItems)
							{
								if (ConfirmItemDeselect(selectedItem))
								{
									deselect.Add(selectedItem);
								}
							}
							foreach (Item deselectedItem in deselect)
							{
								_itemSelection.Remove(deselectedItem);
								OnItemSelectionChanged(
									new ItemSelectionEventArgs(deselectedItem, false, true));
							}
						}
						// This is checked again after the deselect pass; the clicked item is added
						// only if ItemSelecting confirms it.
						if (!_itemSelection.Contains(info.Item))
							if (ConfirmItemSelect(info.Item))
							{
								_itemSelection.Add(info.Item);
								OnItemSelectionChanged(
									new ItemSelectionEventArgs(info.Item, true, false));
							}

						// The cell step is the grid a drag snaps to. It is a day by default, the
						// snap interval or cell time in the timetable, one cell unit in the list
						// view, and zero (no snapping) in the resource view or when list snapping
						// is on.
						TimeSpan cellStep = TimeSpans.Day;
						if (_currentView == CalendarView.Timetable)
						{
							cellStep = (_timetableSettings.EnableSnapping
								== State.Enabled) ?
								_timetableSettings.SnapInterval :
								_timetableSettings.CellTime;
						}
						if (_currentView == CalendarView.List)
						{
							switch (_listViewSettings.CellUnits)
							{
								case TimeUnit.Second:
									cellStep = TimeSpan.FromSeconds(1);
									break;
								case TimeUnit.Minute:
									cellStep = TimeSpan.FromMinutes(1);
									break;
								case TimeUnit.Hour:
									cellStep = TimeSpan.FromHours(1);
									break;
								case TimeUnit.Day:
								case TimeUnit.Week:
								case TimeUnit.Month:
								case TimeUnit.Year:
									// Week, month and year list cells still step by one day, so
									// such drags move by days.
									cellStep = TimeSpan.FromDays(1);
									break;
							}
							if (_listViewSettings.RealEnableSnapping)
								cellStep = TimeSpan.Zero;
						}

						if (_currentView == CalendarView.ResourceView)
						{
							cellStep = TimeSpan.Zero;
						}

						Item item = info.Item;
						bool created = false;

						// Any tool left over from an earlier press is completed before it is
						// replaced, so its pending changes are committed rather than lost.
						if (_tool != null)
							_tool.Complete(point);

						// This tool drags the clicked item together with every selected item.
						_tool = new ItemTool(
							this, item, _itemSelection.Items, action,
							point, cellStep, wasSelected, created, created,
							false, false, true);
						_toolMoved = false;

						// Autoscroll also captures the mouse, so the drag keeps receiving moves
						// outside the control.
						EnableAutoscroll();

						// When the press also lands on a date cell, the drag is anchored to that
						// cell's date. When it lands only on the item, as in header-only areas,
						// the item's own start and end times are used.
						if (cellHitTest ||
						   timetableCellHitTest ||
						   resourceCellHitTest ||
						   allDayEventHitTest)
						{
							_tool.Update(new ToolInfo(info.Date, info.EndDate,
								info.ExactDate, allDayEventHitTest, point, info.Contact,
								info.Resource, info.Location, info.Task, info.ListLane)
								{ ParentResource = info.ParentResource });
							// _lastSelected* records the cell last seen. OnMouseMove compares
							// against it to decide whether the pointer has entered a new cell.
							_lastSelected = info.Date;
							// A MinValue end date means the hit cell has no separate end. The
							// range then collapses to the start date.
							if (info.EndDate != DateTime.MinValue)
							{
								_lastSelectedEnd = info.EndDate;
							}
							else
							{
								_lastSelectedEnd = _lastSelected;
							}
							_lastSelectedResource = GetResourceFromHitTestInfo(info);
							_lastSelectedListLane = info.ListLane;
						}
						else
						{
							_tool.Update(
								new ToolInfo(item.StartTime, item.EndTime,
								item.StartTime, allDayEventHitTest, point, info.Contact,
								info.Resource, info.Location, info.Task, info.ListLane)
								{ ParentResource = info.ParentResource });
							_lastSelected = item.StartTime;
							_lastSelectedEnd = item.EndTime;
							_lastSelectedResource = GetResourceFromHitTestInfo(info);
							_lastSelectedListLane = GetItemData(item).ListLane;
						}
					}

					// The click offset sent with ItemClick is measured from the item's top-left
					// corner. The ResizeStart and ResizeEnd flags are passed along with it.
					Rectangle bounds = _root.GetItemRectangle(info.Item);
					int pointInCell_X = point.X - bounds.X;
					int pointInCell_Y = point.Y - bounds.Y;
					bool resizeStartHit = ((int)info.Result & (int)HitTestResults.ItemResizeStart) > 0;
					bool resizeEndHit = ((int)info.Result & (int)HitTestResults.ItemResizeEnd) > 0;
					OnItemClick(new ItemMouseEventArgs(info.Item, e.Button,
						pointInCell_X, pointInCell_Y, resizeStartHit, resizeEndHit) { Clicks = e.Clicks });
				}
				else if (cellHitTest ||
					timetableCellHitTest ||
					resourceCellHitTest)
				{
					// A left press on an empty cell clears the item selection, each item again
					// only if its deselect is confirmed.
					if (e.Button == MouseButtons.Left)
					{
						// remove confirmed items from selection
						IList selectedItems = _itemSelection.Items.Clone() as IList;
						List<Item> deselect = new List<Item>();
						foreach (Item item in selectedItems)
						{
							if (ConfirmItemDeselect(item))
							{
								deselect.Add(item);
							}
						}
						foreach (Item item in deselect)
						{
							_itemSelection.Remove(item);
							OnItemSelectionChanged(
								new ItemSelectionEventArgs(item, false, true));
						}

						// Timetable cells skip the enabled-date check. They are split by time, and
						// a disabled date still allows the selection tool to start there.
						if (timetableCellHitTest || IsDateEnabled(info.Date))
						{
							if (_tool != null)
								_tool.Complete(point);

							if (cellHitTest)
							{
								_tool = new SelectTool(this, _isSelecting);
							}
							else
							{
								if (resourceCellHitTest)
								{
									_tool = new ResourceSelectTool(this, _isSelecting);
									_selection.Parent = info.ParentResource;
								}
								else
								{
									_tool = new TimetableSelectTool(this, _isSelecting);
								}
							}

							_toolMoved = false;

							EnableAutoscroll();

							// A shift-press with an earlier anchor replays the anchor first and
							// then the new cell, so the selection tool spans both.
							if (_mouseDownSelected != DateTime.MinValue && IsShiftDown)
							{
								_tool.Update(new ToolInfo(_mouseDownSelected,
									_mouseDownSelectedEnd,
									_mouseDownSelected,
									allDayEventHitTest,
									point, info.Contact, info.Resource, info.Location,
									info.Task, info.ListLane));
								_tool.Update(new ToolInfo(info.Date,
									info.EndDate, info.ExactDate, allDayEventHitTest, point,
									info.Contact, info.Resource, info.Location, info.Task,
									info.ListLane));
							}
							else
							{
								_tool.Update(new ToolInfo(info.Date,
									info.EndDate, info.ExactDate, allDayEventHitTest, point,
									info.Contact, info.Resource, info.Location, info.Task,
									info.ListLane));

								// With timetable snapping on, the anchor is the exact time under
								// the pointer rather than the cell start, so snapped selections
								// begin where the user clicked.
								if (_currentView == CalendarView.Timetable
									&& _timetableSettings.EnableSnapping == State.Enabled)
								{
									_mouseDownSelected = info.ExactDate;
									_mouseDownSelectedEnd = info.ExactDate;
								}
								else
								{
									_mouseDownSelected = info.Date;
									if (info.EndDate != DateTime.MinValue)
									{
										_mouseDownSelectedEnd = info.EndDate;
									}
									else
									{
										_mouseDownSelectedEnd = _mouseDownSelected;
									}
								}
								// The initial selection keeps the first cell of the gesture.
								// SetSelectedEnsureVisible replaces it only when shift is not
								// held.
								_initialSelected = info.Date;
								if (info.EndDate != DateTime.MinValue)
								{
									_initialSelectedEnd = info.EndDate;
								}
								else
								{
									_initialSelectedEnd = _initialSelected;
								}
								_lastSelected = info.Date;
								if (info.EndDate != DateTime.MinValue)
								{
									_lastSelectedEnd = info.EndDate;
								}
								else
								{
									_lastSelectedEnd = _lastSelected;
								}
								_lastSelectedResource = GetResourceFromHitTestInfo(info);
								_lastSelectedAllDay = allDayEventHitTest;
								_lastSelectedListLane = info.ListLane;
							}
						}

						// Drag-create is only armed here. The item is created on the first mouse
						// move that reaches a different exact time.
						if (_enableDragCreate)
						{
							_dragCreating = true;
						}
					}
					// The exact time of the press is stored so that OnMouseMove can tell when the
					// pointer has moved past it.
					_clickedDate = info.ExactDate;

					Resource resource = GetResourceFromHitTestInfo(info);
					OnDateClick(new ResourceDateEventArgs(resource, info.Date,
						info.Index, e.Button, cellBounds) { Clicks = e.Clicks });
				}
				else if (monthCellHitTest)
				{
					OnMonthCellClick(new DateEventArgs(info.Date, e.Button, cellBounds, info.Index));
				}
				else if (allDayEventHitTest)
				{
					// A click on the all-day lane can select the whole day, just like a column
					// header click.
					if (_timetableSettings.SelectWholeDayOnHeaderClick == State.Enabled)
					{
						_selection.Set(
							info.Date, info.Date + TimeSpans.Day, info.Contact, info.Resource, info.Location, info.Task);
					}
				}
				else if (columnResizeHitTest)
				{
					if (e.Button == MouseButtons.Left)
					{
						if (_tool != null)
							_tool.Complete(point);

						_tool = new ColumnResizeTool(this);
						// Column resizing only needs the pointer, so the dates are MinValue, there
						// is no resource and the lane is -1.
						_tool.Update(new ToolInfo(DateTime.MinValue,
							DateTime.MinValue,
							DateTime.MinValue,
							false,
							point, null, null, null, null, -1));
						_toolMoved = false;
					}
				}
				else if (rowHeaderResizeHitTest)
				{
					if (e.Button == MouseButtons.Left)
					{
						if (_tool != null)
							_tool.Complete(point);

						_tool = new RowHeaderResizeTool(this);
						_tool.Update(new ToolInfo(DateTime.MinValue, DateTime.MinValue,
							DateTime.MinValue, false, point, null, null, null, null, -1));
						_toolMoved = false;
					}
				}
				else if (resourceViewTopTimelineHitTest)
				{
					OnResourceViewTopTimelineClick(new DateEventArgs(
						info.Date, e.Button, cellBounds));
				}
				else if (resourceViewMiddleTimelineHitTest)
				{
					OnResourceViewMiddleTimelineClick(new DateEventArgs(
						info.Date, e.Button, cellBounds));
				}
				else if (resourceViewBottomTimelineHitTest)
				{
					OnResourceViewBottomTimelineClick(new DateEventArgs(
						info.Date, e.Button, cellBounds));
				}
				else if (resourceHeaderHitTest)
				{
					Resource resource = GetResourceFromHitTestInfo(info);

					// The expand glyph toggles the row, and the header click event is raised
					// either way.
					if (resourceHeaderExpandHitTest)
					{
						// The row is found by its index, since under a secondary grouping a
						// resource may head several rows.
						ResourceRowCell row = _root.Children[info.Index] as ResourceRowCell;
						row.Expanded = !row.Expanded;
						Update(UpdateType.Rebound, CellTypes.ResourceView);
					}

					OnResourceViewRowHeaderClick(
						new ResourceDateEventArgs(resource, info.Date,
						info.Index, e.Button, cellBounds));
				}
				else
				{
					// A press on nothing clears the date selection and every anchor, so the next
					// shift-click starts fresh.
					_selection.Reset();
					_lastSelected = DateTime.MinValue;
					_lastSelectedEnd = DateTime.MinValue;
					_lastSelectedListLane = -1;
					_mouseDownSelected = DateTime.MinValue;
					_mouseDownSelectedEnd = DateTime.MinValue;
					_isSelecting = true;
				}
			}

			// Any active tool cancels a pending delayed edit, so starting a drag never also opens
			// the editor.
			if (_tool != null)
			{
				if (_tool.RequiresRedraw)
				{
					Invalidate();
				}
				AbortDelayedInplaceEdit();
			}
		}

		/// <summary>
		/// Handles the ToolCanceled event of tool objects created by this calendar instance.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event data.</param>
		void OnToolCanceled(object sender, EventArgs e)
		{
			// Tools created by drag-create take part in the composite operation opened when the
			// item was added. Cancelling rolls that addition back.
			_schedule.CancelCompositeOperation();
		}

		/// <summary>
		/// Handles the ToolCompleted event of tool objects created by this calendar instance.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event data.</param>
		void OnToolCompleted(object sender, EventArgs e)
		{
			// A completed drag-create commits the creation and its resize as one undoable
			// operation.
			_schedule.CommitCompositeOperation();
		}


		/// <summary>
		/// Raises the <see cref="Control.MouseMove"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			Rectangle paintBounds = GetPaintBounds();
			Point point = new Point(e.X - paintBounds.X, e.Y - paintBounds.Y);
			// The flag is true only when no tool is active, so a hover test may differ from a test
			// taken during a drag.
			HitTestInfo info = new HitTestInfo(_tool == null);
			_root.HitTest(point, info);
			UpdateToolTip(info);

			// Drag-create fires once, when the pointer first reaches a different exact time than
			// at the press. The flag is cleared at once, so later moves only resize.
			if ((_dragCreating) && (info.ExactDate != _clickedDate))
			{
				_dragCreating = false;
				Item item = null;
				// The interactive type must have a public parameterless constructor. If it does
				// not, or the object is not an Item, nothing is created.
				ConstructorInfo ctor = _interactiveItemType.GetConstructor(new Type[] { });
				if (ctor != null)
				{
					item = ctor.Invoke(null) as Item;
				}
				if (item != null)
				{
					item.StartTime = _selection.FirstRangeStart;
					item.EndTime = _selection.FirstRangeEnd;
					item.AllDayEvent = false;
					// A selection running from midnight to midnight across different days becomes
					// an all-day event. For example, 3 March 00:00 to 5 March 00:00 is all-day,
					// while 3 March 09:00 to 10:00 is not.
					if (item.StartTime.TimeOfDay.Ticks == 0 &&
						item.EndTime.TimeOfDay.Ticks == 0 &&
						item.StartTime.Date != item.EndTime.Date)
					{
						item.AllDayEvent = true;
					}
					// The item is lengthened up to MinItemLength minutes. For example, with 30, a
					// 15-minute selection from 09:00 becomes 09:00–09:30.
					if (_minItemLength > 0)
					{
						TimeSpan span = item.EndTime - item.StartTime;
						if (span.TotalMinutes < _minItemLength)
						{
							item.EndTime =
								item.StartTime + TimeSpans.FromMinutes(_minItemLength);
						}
					}

					if (_selection.Contact != null)
					{
						item.Contacts.Add(_selection.Contact);
					}
					if (_selection.Resource != null)
					{
						item.Resources.Add(_selection.Resource);
					}
					if (_selection.Location != null)
					{
						item.Location = _selection.Location;
					}
					if (_selection.Task != null)
					{
						item.Task = _selection.Task;
					}
					AddSelectionParent(item);

					// The new item is placed in the first visible lane of a virtual list view
					// (ItemScroll is 0 in every other view) and raised above all others.
					GetItemData(item).ListLane = ItemScroll;

					ForceTopPriority(new Item[] { item });

					// If ItemCreating rejects the item, it is dropped before anything is added to
					// the schedule, so no composite operation is left open.
					if (!ConfirmItemCreate(item))
						return;

					// The addition opens a composite operation, which stays open until the tool's
					// Completed or Canceled handler commits or rolls it back.
					_schedule.StartCompositeOperation();
					_schedule.Items.Add(item);

					_itemSelection.Clear();
					_itemSelection.Add(item);

					Invalidate();

					TimeSpan cellStep = TimeSpans.Day;
					if (_currentView == CalendarView.Timetable)
					{
						cellStep = (_timetableSettings.EnableSnapping
							== State.Enabled) ?
							_timetableSettings.SnapInterval :
							_timetableSettings.CellTime;
					}
					if (_currentView == CalendarView.List)
					{
						switch (_listViewSettings.CellUnits)
						{
							case TimeUnit.Second:
								cellStep = TimeSpan.FromSeconds(1);
								break;
							case TimeUnit.Minute:
								cellStep = TimeSpan.FromMinutes(1);
								break;
							case TimeUnit.Hour:
								cellStep = TimeSpan.FromHours(1);
								break;
							case TimeUnit.Day:
							case TimeUnit.Week:
							case TimeUnit.Month:
							case TimeUnit.Year:
								cellStep = TimeSpan.FromDays(1);
								break;
						}
					}
					if (_currentView == CalendarView.ResourceView)
					{
						cellStep = TimeSpan.Zero;
					}

					// The pointer's direction decides which edge follows it. Dragging to an
					// earlier time resizes the start, and dragging to a later time resizes the
					// end.
					ItemToolAction action = ItemToolAction.ResizeEnd;
					if (_clickedDate > info.ExactDate)
					{
						action = ItemToolAction.ResizeStart;
					}

					if (_tool != null)
						_tool.Complete(point);

					_tool = new ItemTool(this, item, _itemSelection.Items, action,
						point, cellStep, false, true, false, true,
						false, true);
					_toolMoved = false;

					// Only drag-create tools subscribe to these events, so only they close the
					// composite operation opened above.
					_tool.Canceled += new EventHandler(OnToolCanceled);
					_tool.Completed += new EventHandler(OnToolCompleted);

					// The tool is anchored on the item's edge (see ItemTool), so the update below
					// goes to it at once with the cell under the pointer.
					_lastSelected = DateTime.MinValue;
					_lastSelectedEnd = item.EndTime;
					_lastSelectedListLane = GetItemData(item).ListLane;
				}
			}

			// While a drag is suspended, moves are ignored but the tool is kept.
			if (_tool != null && !_dragPaused)
			{
				AbortDelayedInplaceEdit();
				if ((((int)info.Result & (int)HitTestResults.Cell) > 0 ||
					((int)info.Result & (int)HitTestResults.TimetableCell) > 0 ||
					((int)info.Result & (int)HitTestResults.ResourceCell) > 0 ||
					((int)info.Result & (int)HitTestResults.AllDayEvent) > 0))
				{
					Resource resource = GetResourceFromHitTestInfo(info);
					bool allDayEventHitTest = ((int)info.Result & (int)HitTestResults.AllDayEvent) > 0;
					// The tool is updated only when the pointer enters a new cell, resource, lane
					// band or lane. With snapping on, every move updates, because positions within
					// a cell count.
					if (_lastSelected != info.Date ||
						_lastSelectedResource != resource ||
						_lastSelectedParent != info.ParentResource ||
						_lastSelectedAllDay != allDayEventHitTest ||
						_timetableSettings.EnableSnapping == State.Enabled ||
						_listViewSettings.RealEnableSnapping ||
						(_listViewSettings.FreeDrag == State.Enabled &&
						_lastSelectedListLane != info.ListLane))
					{
						_tool.Update(new ToolInfo(info.Date, info.EndDate, info.ExactDate,
							allDayEventHitTest, point,
							info.Contact, info.Resource, info.Location, info.Task,
							info.ListLane) { ParentResource = info.ParentResource });
						_toolMoved = true;
					}
					_lastSelectedParent = info.ParentResource;
					_lastSelected = info.Date;
					if (info.EndDate != DateTime.MinValue)
					{
						_lastSelectedEnd = info.EndDate;
					}
					else
					{
						_lastSelectedEnd = _lastSelected;
					}
					_lastSelectedResource = resource;
					_lastSelectedAllDay = allDayEventHitTest;
					_lastSelectedListLane = info.ListLane;
				}
				else
				{
					// Outside date cells, only a column or row header resize keeps tracking the
					// pointer.
					if (_tool is ColumnResizeTool || _tool is RowHeaderResizeTool)
					{
						_tool.Update(new ToolInfo(info.Date, info.EndDate, info.ExactDate,
							false, point,
							info.Contact, info.Resource, info.Location, info.Task,
							info.ListLane));
						_toolMoved = true;
					}
				}
			}
			if (_tool != null)
			{
				if (_tool.RequiresRedraw)
				{
					Invalidate();
				}
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Raises the <see cref="Control.MouseUp"/> event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			Rectangle paintBounds = GetPaintBounds();
			Point point = new Point(e.X - paintBounds.X, e.Y - paintBounds.Y);
			if (_tool != null)
			{
				// The redraw need is read before completion, because Complete may clear the tool's
				// feedback state.
				bool requireUpdate = _tool.RequiresRedraw;

				_tool.Complete(point);
				_tool = null;
				_toolMoved = false;
				_dragCreating = false;
				_dragPaused = false;

				DisableAutoscroll();

				if (requireUpdate)
				{
					Invalidate();
				}

				// Views with content-sized scrolling are re-bounded after the drag, because moved
				// items can change the scrollable extent.
				if (_currentView == CalendarView.ResourceView ||
					_currentView == CalendarView.Timetable ||
					IsVirtualListView)
				{
					Update(UpdateType.Rebound, CellTypes.ResourceView);
				}
			}
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Raises the <see cref="Control.KeyPress"/> event.
		/// </summary>
		/// <param name="e">A <see cref="KeyPressEventArgs"/> that contains the event data.</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Typing a letter or digit over a non-empty selection creates an item at once. This
			// requires no dead dates in the first selected range, a usable item type and
			// AllowInplaceCreate.
			if (!_selection.IsEmpty &&
				Char.IsLetterOrDigit(e.KeyChar) &&
				!IsZoneDead(_selection.FirstRangeStart, _selection.FirstRangeEnd) &&
				_interactiveItemType != null &&
				_allowInplaceCreate)
			{
				Item item = null;
				ConstructorInfo ctor = _interactiveItemType.GetConstructor(new Type[] { });
				if (ctor != null)
				{
					item = ctor.Invoke(null) as Item;
				}
				if (item != null)
				{
					item.StartTime = _selection.FirstRangeStart;
					item.EndTime = _selection.FirstRangeEnd;
					item.AllDayEvent = false;
					if (item.StartTime.TimeOfDay.Ticks == 0 &&
						item.EndTime.TimeOfDay.Ticks == 0 &&
						item.StartTime.Date != item.EndTime.Date)
					{
						item.AllDayEvent = true;
					}
					if (_minItemLength > 0)
					{
						TimeSpan span = item.EndTime - item.StartTime;
						if (span.TotalMinutes < _minItemLength)
						{
							item.EndTime = item.StartTime + TimeSpans.FromMinutes(_minItemLength);
						}
					}

					// The typed key becomes the start of the header text. The editor then opens
					// with the caret placed after it.
					item.HeaderText = e.KeyChar.ToString();

					if (_selection.Contact != null)
					{
						item.Contacts.Add(_selection.Contact);
					}
					if (_selection.Resource != null)
					{
						item.Resources.Add(_selection.Resource);
					}
					if (_selection.Location != null)
					{
						item.Location = _selection.Location;
					}
					if (_selection.Task != null)
					{
						item.Task = _selection.Task;
					}
					AddSelectionParent(item);

					GetItemData(item).ListLane = ItemScroll;

					ForceTopPriority(new Item[] { item });

					// If ItemCreating rejects the item, nothing has been added yet and no
					// composite operation is open.
					if (!ConfirmItemCreate(item))
						return;

					// The composite operation opened here is committed in EndInplaceEdit when the
					// text is accepted. It is rolled back when the item cannot be shown or the
					// edit is cancelled.
					_schedule.StartCompositeOperation();
					_schedule.Items.Add(item);
					Invalidate();

					// A recurring master is edited through its first occurrence, because that is
					// the instance shown on screen.
					if (item.RecurrenceState == RecurrenceState.Master)
						item = item.Recurrence.GetOccurrence(0);

					// destroyOnCancel is true, so a cancelled edit removes the item that was just
					// created.
					StartInplaceEdit(item, true);
				}
			}
			base.OnKeyPress(e);
		}

		/// <summary>
		/// Raises the <see cref="Control.KeyDown"/> event.
		/// </summary>
		/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Delete removes the selected items that the ItemDeleting handler lets go. An
			// occurrence is marked as a deleted exception of its recurrence.
			if (e.KeyCode == Keys.Delete && !_itemEditing && _itemSelection.Count > 0)
			{
				foreach (Item item in _itemSelection.Items)
				{
					ItemConfirmEventArgs info = new ItemConfirmEventArgs(item);
					OnItemDeleting(info);
					if (!info.Confirm)
						continue;

					_itemSelection.Remove(item);
					if (item.RecurrenceState > RecurrenceState.Master)
						item.Recurrence.MarkException(item, true);
					else
						_schedule.Items.Remove(item);
					OnItemDeleted(new ItemEventArgs(item));
				}
				Invalidate();
			}
			// An arrow moves the selected date by the view's step, from Date when nothing is
			// selected: a day, or in the timetable a point whose cell its select tool sizes. The
			// select tool brings the new date into view.
			else if (!_itemEditing && e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down)
			{
				if (_selection.IsEmpty)
				{
					_lastSelected = Date;
					_lastSelectedEnd = _currentView == CalendarView.Timetable ? Date : Date + TimeSpans.Day;
				}
				TimeSpan offset = _currentSettings.GetKeyOffset(
					_lastSelected, e.KeyCode, false, _root.ContentsBounds, WinForms.RightToLeft.WhoCares);
				if (offset != TimeSpan.Zero)
					SetSelectedEnsureVisible(_lastSelected + offset, _lastSelectedEnd + offset);
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Lets the arrow keys reach OnKeyDown instead of moving the focus.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			return (keyData >= Keys.Left && keyData <= Keys.Down) || base.IsInputKey(keyData);
		}

		private void OnInplaceLostFocus(object sender, EventArgs e)
		{
			EndInplaceEdit(true);
		}

		private void OnInplaceKeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter commits and Escape (char 27) cancels. Handled stops the single-line TextBox
			// from beeping.
			if (_inplaceAcceptOnEnter && e.KeyChar == '\r')
			{
				EndInplaceEdit(true);
				e.Handled = true;
			}
			if (_inplaceCancelOnEscape && e.KeyChar == 27)
			{
				EndInplaceEdit(false);
				e.Handled = true;
			}
		}

		#endregion

		//=======================================================================================

		#region Event Handlers

		private void OnInternalSettingsChanged(object sender, SettingsChangedEventArgs e)
		{
			Update(e.UpdateType, e.CellTypes);
		}

		private void OnContactsChanged(object sender, EventArgs e)
		{
			// Contact changes rebuild only views that lay out contact columns or rows while
			// grouping by contacts. Filtering by contacts needs only a repaint.
			if (_currentView == CalendarView.Timetable ||
				_currentView == CalendarView.WeekRange ||
				_currentView == CalendarView.ResourceView ||
				_currentView == CalendarView.List)
			{
				if (_groupType == GroupType.GroupByContacts)
				{
					Update(UpdateType.Rebuild, CellTypes.All);
				}
			}
			if (_groupType == GroupType.FilterByContacts)
			{
				Update(UpdateType.Repaint, CellTypes.All);
			}
		}

		/// <summary>
		/// Contacts added to the calendar are also added to the schedule once, so saved files and
		/// lookups by id can resolve them.
		/// </summary>
		void OnContactAdded(object sender, ResourceEventArgs e)
		{
			Contact contact = e.Resource as Contact;
			if (!_schedule.Contacts.Contains(contact))
			{
				_schedule.Contacts.Add(contact);
			}
		}

		private void OnResourcesChanged(object sender, EventArgs e)
		{
			if (_currentView == CalendarView.Timetable ||
				_currentView == CalendarView.WeekRange ||
				_currentView == CalendarView.ResourceView ||
				_currentView == CalendarView.List)
			{
				if (_groupType == GroupType.GroupByResources)
				{
					Update(UpdateType.Rebuild, CellTypes.All);
				}
			}
			if (_groupType == GroupType.FilterByResources)
			{
				Update(UpdateType.Repaint, CellTypes.All);
			}
		}

		void OnResourceAdded(object sender, ResourceEventArgs e)
		{
			Resource resource = e.Resource;
			if (!_schedule.Resources.Contains(resource))
			{
				_schedule.Resources.Add(resource);
			}
		}

		private void OnLocationsChanged(object sender, EventArgs e)
		{
			if (_currentView == CalendarView.Timetable ||
				_currentView == CalendarView.WeekRange ||
				_currentView == CalendarView.ResourceView ||
				_currentView == CalendarView.List)
			{
				if (_groupType == GroupType.GroupByLocations)
				{
					Update(UpdateType.Rebuild, CellTypes.All);
				}
			}
			if (_groupType == GroupType.FilterByLocations)
			{
				Update(UpdateType.Repaint, CellTypes.All);
			}
		}

		void OnLocationAdded(object sender, ResourceEventArgs e)
		{
			Location location = e.Resource as Location;
			if (!_schedule.Locations.Contains(location))
			{
				_schedule.Locations.Add(location);
			}
		}

		private void OnTasksChanged(object sender, EventArgs e)
		{
			if (_currentView == CalendarView.Timetable ||
				_currentView == CalendarView.WeekRange ||
				_currentView == CalendarView.ResourceView ||
				_currentView == CalendarView.List)
			{
				if (_groupType == GroupType.GroupByTasks)
				{
					Update(UpdateType.Rebuild, CellTypes.All);
				}
			}
			if (_groupType == GroupType.FilterByTasks)
			{
				Update(UpdateType.Repaint, CellTypes.All);
			}
		}

		void OnTaskAdded(object sender, ResourceEventArgs e)
		{
			Task task = e.Resource as Task;
			if (!_schedule.Tasks.Contains(task))
			{
				_schedule.Tasks.Add(task);
			}
		}

		/// <summary>
		/// Updates the calendar by building and/or relaying it out and/or repainting it.
		/// </summary>
		/// <param name="type">The update type.</param>
		/// <param name="cells">The cell types to be rebuild/relaid out. Used when type is
		/// UpdateType.Build or UpdateType.Rebound.</param>
		internal void Update(UpdateType type, CellTypes cells)
		{
			// While initializing, only ForceRebuild goes through. Everything else is skipped, and
			// EndInit's UpdateView covers it.
			if (_initializing && type != UpdateType.ForceRebuild)
			{
				return;
			}

			if (type == UpdateType.Rebuild || type == UpdateType.ForceRebuild)
			{
				// A rebuild recreates the cells of the given types. Rebound only lays them out
				// again, and Repaint only invalidates.
				_root.VisitHierarchy(new CellRebuildVisitor(cells));
			}

			if (type == UpdateType.Rebound ||
				type == UpdateType.Rebuild ||
				type == UpdateType.ForceRebuild)
			{
				// In these views the content height depends on the scroll bars and the scroll bars
				// depend on the bounds, so up to three passes settle the layout.
				if (_currentView == CalendarView.Timetable ||
					_currentView == CalendarView.ResourceView ||
					IsVirtualListView)
				{
					UpdateScrollBars();
					_root.Bounds = GetPaintBounds();
					if (UpdateScrollBars())
					{
						_root.Bounds = GetPaintBounds();
						UpdateScrollBars();
					}
				}
				else
				{
					UpdateScrollBars();
					_root.Bounds = GetPaintBounds();
					// The week range view needs a second pass, because its first layout can change
					// scroll bar visibility.
					if (_currentView == CalendarView.WeekRange)
					{
						UpdateScrollBars();
						_root.Bounds = GetPaintBounds();
					}
				}
				UpdateButtons();
			}
			if (type == UpdateType.Rebound ||
				type == UpdateType.Rebuild ||
				type == UpdateType.ForceRebuild ||
				type == UpdateType.Repaint)
			{
				Invalidate();
			}
		}

		private void OnItemSettingsChanged(object sender, EventArgs e)
		{
			Update(UpdateType.Rebound, CellTypes.All);
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			UpdateSelection();
		}

		/// <summary>
		/// When the selection is set from client code, the drag anchors are synced to it. The
		/// resource is taken from the first non-null of contact, location, task and resource.
		/// </summary>
		private void OnSelectionChangedFromClient(object sender, TimeRangeEventArgs e)
		{
			_lastSelected = e.Start;
			_lastSelectedEnd = e.End;
			_lastSelectedResource = _selection.Contact;
			if (_lastSelectedResource == null)
				_lastSelectedResource = _selection.Location;
			if (_lastSelectedResource == null)
				_lastSelectedResource = _selection.Task;
			if (_lastSelectedResource == null)
				_lastSelectedResource = _selection.Resource;
			_lastSelectedListLane = -1;
		}

		private void OnSelectedElementsStyleChanged(object sender, EventArgs e)
		{
			UpdateSelection();
		}

		private void OnItemSelectionChanged(object sender, EventArgs e)
		{
			Update(UpdateType.Repaint, CellTypes.All);
		}

		/// <summary>
		/// This fires on any schedule change. Items deleted from the schedule are also dropped from
		/// the item selection.
		/// </summary>
		void OnScheduleChanged(object sender, EventArgs e)
		{
			AbortDelayedInplaceEdit();

			// check for removed items
			int i = 0;
			// The index advances only when nothing was removed, because a removal shifts the next
			// item into slot i.
			while (i < _itemSelection.Count)
			{
				Item item = _itemSelection.Items[i];
				if (!_schedule.Items.Contains(item))
					_itemSelection.Remove(item);
				else
					i++;
			}

			if (_currentView == CalendarView.ResourceView ||
				_currentView == CalendarView.Timetable ||
				IsVirtualListView)
			{
				Update(UpdateType.Rebound, CellTypes.Timetable);
			}
			else
			{
				Update(UpdateType.Repaint, CellTypes.All);
			}

			// Stale view data is not purged during initialization, because items may be added
			// before their masters or in any order.
			if (!_initializing)
			{
				PurgeItemData();
			}
		}

		private void OnItemsChanged(object sender, CollectionChangedEventArgs e)
		{
			if (e.NewItems != null && e.NewItems.Count > 0)
			{
				// This computes the time span covered by the added items, so only lanes in that
				// span are recomputed. For example, items at 1–2 May and 4–6 May give 1–6 May.
				DateTime timeStart = DateTime.MaxValue;
				DateTime timeEnd = DateTime.MinValue;
				foreach (Item item in e.NewItems)
				{
					if (timeStart > item.StartTime)
						timeStart = item.StartTime;
					if (timeEnd < item.EndTime)
						timeEnd = item.EndTime;
				}

				// Tracking wraps the lane update, so lane changes it causes are reported in one
				// ItemsModified event.
				BeginTrackItems();

				if (_initializing)
				{
					if (!updateItemLanesStart.HasValue)
						updateItemLanesStart = timeStart;
					else
						updateItemLanesStart = Utilities.Min(updateItemLanesStart.Value, timeStart);

					if (!updateItemLanesEnd.HasValue)
						updateItemLanesEnd = timeEnd;
					else
						updateItemLanesEnd = Utilities.Max(updateItemLanesEnd.Value, timeEnd);
				}
				else
					UpdateItemLanes(timeStart, timeEnd);

				EndTrackItems();
			}
		}

		private void OnRecurrenceReset(object sender, ItemEventArgs e)
		{
			_itemSelection.RemoveRecurrenceOccurrences(e.Item);
		}

		private void OnItemStartTimeChanged(object sender, ItemTimeEventArgs e)
		{
			if (_currentView == CalendarView.Timetable)
			{
				TimeSpan oldSpan = e.Item.EndTime - e.Item.StartTime;
				TimeSpan newSpan = e.Item.EndTime - e.Time;
				// A timetable re-lays out only when an item crosses the one-day boundary, moving
				// between the all-day lane and the time grid. For example, a 23-hour item
				// stretched to 25 hours moves lanes.
				if (oldSpan.TotalDays >= 1d && newSpan.TotalDays < 1d
					|| oldSpan.TotalDays < 1d && newSpan.TotalDays >= 1d)
					Update(UpdateType.Rebound, CellTypes.Timetable);
			}
			// List items re-lane here only when no drag is in progress. During a drag the tool
			// owns the layout.
			if (_currentView == CalendarView.List &&
				_tool == null)
			{
				ForceTopPriority(new Item[] { e.Item });
				Update(UpdateType.Rebound, CellTypes.List);
			}
			InvalidateCachedBounds();
		}

		private void OnItemEndTimeChanged(object sender, ItemTimeEventArgs e)
		{
			if (_currentView == CalendarView.Timetable)
			{
				TimeSpan oldSpan = e.Item.EndTime - e.Item.StartTime;
				TimeSpan newSpan = e.Time - e.Item.StartTime;
				if (oldSpan.TotalDays >= 1d && newSpan.TotalDays < 1d
					|| oldSpan.TotalDays < 1d && newSpan.TotalDays >= 1d)
					Update(UpdateType.Rebound, CellTypes.Timetable);
			}
			if (_currentView == CalendarView.List &&
				_tool == null)
			{
				ForceTopPriority(new Item[] { e.Item });
				Update(UpdateType.Rebound, CellTypes.List);
			}
			InvalidateCachedBounds();
		}

		private void OnItemVisualsChanged(object sender, ItemEventArgs e)
		{
			Update(UpdateType.Repaint, CellTypes.All);
		}

		private void OnAutoscroll(object sender, EventArgs e)
		{
			if (!_allowAutoScroll)
			{
				return;
			}

			Point mousePosition = PointToClient(Control.MousePosition);

			// Scrolling takes precedence. The day changes only when the view could not scroll.
			// Either way, a synthetic left-button move keeps the drag under the pointer.
			bool scrolled = _controls.DoAutoscroll(mousePosition);
			if (scrolled)
			{
				OnMouseMove(new MouseEventArgs(MouseButtons.Left, 1,
					mousePosition.X, mousePosition.Y, 0));
			}
			else if (_controls.DoAutoChangeDay(mousePosition))
			{
				OnMouseMove(new MouseEventArgs(MouseButtons.Left, 1,
					mousePosition.X, mousePosition.Y, 0));
			}
			if (scrolled)
			{
				Invalidate();
			}
		}

		private void OnDelayedEdit(object sender, EventArgs e)
		{
			// The timer may be disposed while a Tick is still queued.
			if (_delayEditTimer == null)
				return;

			// The timer fires once: it is disabled before editing begins.
			_delayEditTimer.Enabled = false;
			StartInplaceEdit(_delayEditPoint);
		}

		#endregion

		//=======================================================================================

		#region Protected methods

		/// <summary>
		/// Updates the calendar's selection.
		/// </summary>
		private void UpdateSelection()
		{
			if (_initializing)
			{
				return;
			}
			// The selection state lives in the date cells, so they are refreshed before the
			// repaint.
			_root.VisitHierarchy(new CellUpdateVisitor(CellTypes.Cell));
			Update(UpdateType.Repaint, CellTypes.All);
		}

		private void EnableAutoscroll()
		{
			if (_autoscrollTimer == null)
				return;

			// The mouse is captured along with the timer, so the drag keeps getting moves outside
			// the control.
			Capture = true;
			_autoscrollTimer.Enabled = true;
		}

		private void DisableAutoscroll()
		{
			if (_autoscrollTimer == null)
				return;

			_autoscrollTimer.Enabled = false;
			Capture = false;
		}

		internal bool IsDateEnabled(DateTime date)
		{
			// Dates are selectable by default. The style with the highest priority covering the
			// date decides. Because of <=, a later style of equal priority overrides an earlier
			// one, and day-of-week styles override date styles of equal priority.
			bool result = true;
			int priority = int.MinValue;

			foreach (DateStyle style in _dayStyles)
			{
				if (priority <= style.Priority && style.From <= date.Date
					&& date.Date <= style.To)
				{
					priority = style.Priority;
					result = style.AllowSelect;
				}
			}

			DayOfWeek dayOfWeek = date.DayOfWeek;

			foreach (DayOfWeekStyle style in _dayOfWeekStyles)
			{
				if (priority <= style.Priority && style.DayOfWeek == dayOfWeek)
				{
					priority = style.Priority;
					result = style.AllowSelect;
				}
			}

			return result;
		}

		internal bool IsDateDead(DateTime date)
		{
			// Dates are live by default. Month styles are applied last, so they win ties in
			// priority over day and day-of-week styles.
			bool result = false;
			int priority = int.MinValue;

			foreach (DateStyle style in _dayStyles)
			{
				if (priority <= style.Priority && style.From <= date.Date
					&& date.Date <= style.To)
				{
					priority = style.Priority;
					result = !style.AllowItems;
				}
			}

			DayOfWeek dayOfWeek = date.DayOfWeek;

			foreach (DayOfWeekStyle style in _dayOfWeekStyles)
			{
				if (priority <= style.Priority && style.DayOfWeek == dayOfWeek)
				{
					priority = style.Priority;
					result = !style.AllowItems;
				}
			}

			foreach (DateStyle style in _monthStyles)
			{
				if (priority <= style.Priority && style.From <= date.Date
					&& date.Date <= style.To)
				{
					priority = style.Priority;
					result = !style.AllowItems;
				}
			}

			return result;
		}

		internal bool IsZoneDead(DateTime from, DateTime to)
		{
			DateTime date = from.Date;
			bool result = false;

			// A range ending exactly at midnight excludes that last day. For example, 3 March
			// 00:00 to 5 March 00:00 checks 3 and 4 March, while an end of 5 March 10:00 also
			// checks 5 March. An empty range checks nothing and returns false.
			while (to != to.Date ? date <= to.Date : date < to.Date)
			{
				result = result || IsDateDead(date);
				date += TimeSpans.Day;
			}

			return result;
		}

		private void SetSelectedEnsureVisible(DateTime date, DateTime endDate)
		{
			// The move is refused if either end lands on a date that cannot be selected.
			if (!IsDateEnabled(date) || !IsDateEnabled(endDate))
			{
				return;
			}

			DateTime firstDate = _root.GetFirstDate();
			DateTime lastDate = _root.GetLastDate();

			// The range is clamped to the rendered dates while its length is kept. For example, a
			// 2-day selection pushed before the first date starts at the first date and still
			// spans 2 days.
			TimeSpan diff = endDate - date;

			if (date < firstDate)
			{
				date = firstDate;
				endDate = date + diff;
			}

			if (endDate > lastDate)
			{
				endDate = lastDate;
				date = endDate - diff;
			}

			_lastSelected = date;
			_lastSelectedEnd = endDate;
			if (!Calendar.IsShiftDown)
			{
				_initialSelected = date;
				_initialSelectedEnd = endDate;
			}

			// A temporary tool matching the view applies the selection, so keyboard moves go
			// through the same path as mouse selection.
			ITool tool;
			if (_currentView == CalendarView.Timetable)
			{
				tool = new TimetableSelectTool(this, true);
			}
			else
				if (_currentView == CalendarView.ResourceView)
				{
					tool = new ResourceSelectTool(this, true);
				}
				else
				{
					tool = new SelectTool(this, true);
				}
			tool.Update(
				new ToolInfo(
				_lastSelected, _lastSelectedEnd, _lastSelected, false,
				Point.Empty,
				_selection.Contact, _selection.Resource, _selection.Location, _selection.Task,
				-1));
			tool.Complete(Point.Empty);
		}

		private void ModifySelection(TimeSpan span)
		{
			// Spans under one second count as zero and are ignored.
			if ((int)span.TotalSeconds == 0)
			{
				return;
			}

			if (_selection.IsEmpty)
			{
				return;
			}

			SetSelectedEnsureVisible(_lastSelected + span, _lastSelectedEnd + span);
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Gets the first visible date.
		/// </summary>
		/// <returns>The first visible date.</returns>
		public DateTime GetFirstVisibleDate()
		{
			return _root.GetFirstVisibleDate();
		}

		/// <summary>
		/// Gets the last visible date.
		/// </summary>
		/// <returns>The last visible date.</returns>
		public DateTime GetLastVisibleDate()
		{
			return _root.GetLastVisibleDate();
		}

		/// <summary>
		/// Gets the first date that can be rendered in the visible area.
		/// </summary>
		/// <returns>The first rendered date.</returns>
		public DateTime GetFirstDate()
		{
			return _root.GetFirstDate();
		}

		/// <summary>
		/// Gets the last date that can be rendered in the visible area.
		/// </summary>
		/// <returns>The last rendered date.</returns>
		public DateTime GetLastDate()
		{
			return _root.GetLastDate();
		}



		/// <summary>
		/// Returns the date at the specified coordinates.
		/// </summary>
		/// <param name="x">The x coordinate of the test point.</param>
		/// <param name="y">The y coordinate of the test point.</param>
		/// <returns>The date corresponding to the specified coordinates.</returns>
		public DateTime GetDateAt(int x, int y)
		{
			return GetDateAt(new Point(x, y));
		}

		/// <summary>
		/// Returns the date at the specified coordinates.
		/// </summary>
		/// <param name="point">The coordinates of the test point.</param>
		/// <returns>The date corresponding to the specified coordinates.</returns>
		public DateTime GetDateAt(Point point)
		{
			HitTestInfo info = new HitTestInfo(false);
			_root.HitTest(point, info);
			return info.Date;
		}

		/// <summary>
		/// Returns the date at the specified coordinates.
		/// </summary>
		/// <param name="x">The x coordinate of the test point.</param>
		/// <param name="y">The y coordinate of the test point.</param>
		/// <param name="bounds">Retrieves a rectangle that contains the extents of
		/// the date cell corresponding to the specified coordinates.</param>
		/// <returns>The date corresponding to the specified coordinates.</returns>
		public DateTime GetDateAt(int x, int y, ref Rectangle bounds)
		{
			return GetDateAt(new Point(x, y), ref bounds);
		}

		/// <summary>
		/// Returns the date at the specified coordinates.
		/// </summary>
		/// <param name="point">The coordinates of the test point.</param>
		/// <param name="bounds">Retrieves a rectangle that contains the extents of
		/// the date cell corresponding to the specified coordinates.</param>
		/// <returns>The date corresponding to the specified coordinates.</returns>
		public DateTime GetDateAt(Point point, ref Rectangle bounds)
		{
			HitTestInfo info = new HitTestInfo(false);
			_root.HitTest(point, info);
			bounds = info.Bounds;
			return info.Date;
		}

		/// <summary>
		/// Returns the date at the specified coordinates taking into account
		/// a possible start time in between a day cell.
		/// </summary>
		/// <param name="x">The x coordinate of the test point.</param>
		/// <param name="y">The y coordinate of the test point.</param>
		/// <returns>The date corresponding to the specified coordinates.</returns>
		public DateTime GetExactDateAt(int x, int y)
		{
			return GetExactDateAt(new Point(x, y));
		}

		/// <summary>
		/// Returns the date at the specified coordinates taking into account
		/// a possible start time in between a day cell.
		/// </summary>
		/// <param name="point">The coordinates of the test point.</param>
		/// <returns>The date corresponding to the specified coordinates.</returns>
		public DateTime GetExactDateAt(Point point)
		{
			HitTestInfo info = new HitTestInfo(false);
			_root.HitTest(point, info);
			return info.ExactDate;
		}

		/// <summary>
		/// Returns the <see cref="Contact"/> at the specified coordinates.
		/// </summary>
		/// <param name="x">The x coordinate of the test point.</param>
		/// <param name="y">The y coordinate of the test point.</param>
		/// <returns>The <see cref="Contact"/> corresponding to the specified coordinates.</returns>
		public Contact GetContactAt(int x, int y)
		{
			return GetContactAt(new Point(x, y));
		}

		/// <summary>
		/// Returns the <see cref="Contact"/> at the specified coordinates.
		/// </summary>
		/// <param name="point">The coordinates of the test point.</param>
		/// <returns>The <see cref="Contact"/> corresponding to the specified coordinates.</returns>
		public Contact GetContactAt(Point point)
		{
			HitTestInfo info = new HitTestInfo();
			_root.HitTest(point, info);
			return info.Contact;
		}

		/// <summary>
		/// Returns the <see cref="Resource"/> at the specified coordinates.
		/// </summary>
		/// <param name="x">The x coordinate of the test point.</param>
		/// <param name="y">The y coordinate of the test point.</param>
		/// <returns>The <see cref="Resource"/> corresponding to the specified coordinates.</returns>
		public Resource GetResourceAt(int x, int y)
		{
			return GetResourceAt(new Point(x, y));
		}

		/// <summary>
		/// Returns the <see cref="Resource"/> at the specified coordinates.
		/// </summary>
		/// <param name="point">The coordinates of the test point.</param>
		/// <returns>The <see cref="Resource"/> corresponding to the specified coordinates.</returns>
		public Resource GetResourceAt(Point point)
		{
			HitTestInfo info = new HitTestInfo();
			_root.HitTest(point, info);
			return info.Resource;
		}

		/// <summary>
		/// Returns the <see cref="Location"/> at the specified coordinates.
		/// </summary>
		/// <param name="x">The x coordinate of the test point.</param>
		/// <param name="y">The y coordinate of the test point.</param>
		/// <returns>The <see cref="Location"/> corresponding to the specified coordinates.</returns>
		public Location GetLocationAt(int x, int y)
		{
			return GetLocationAt(new Point(x, y));
		}

		/// <summary>
		/// Returns the <see cref="Location"/> at the specified coordinates.
		/// </summary>
		/// <param name="point">The coordinates of the test point.</param>
		/// <returns>The <see cref="Location"/> corresponding to the specified coordinates.</returns>
		public Location GetLocationAt(Point point)
		{
			HitTestInfo info = new HitTestInfo();
			_root.HitTest(point, info);
			return info.Location;
		}

		/// <summary>
		/// Returns the <see cref="Task"/> at the specified coordinates.
		/// </summary>
		/// <param name="x">The x coordinate of the test point.</param>
		/// <param name="y">The y coordinate of the test point.</param>
		/// <returns>The <see cref="Task"/> corresponding to the specified coordinates.</returns>
		public Task GetTaskAt(int x, int y)
		{
			return GetTaskAt(new Point(x, y));
		}

		/// <summary>
		/// Returns the <see cref="Task"/> at the specified coordinates.
		/// </summary>
		/// <param name="point">The coordinates of the test point.</param>
		/// <returns>The <see cref="Task"/> corresponding to the specified coordinates.</returns>
		public Task GetTaskAt(Point point)
		{
			HitTestInfo info = new HitTestInfo();
			_root.HitTest(point, info);
			return info.Task;
		}

		internal DateTimeFormatInfo GetFormatInfo()
		{
			if (_formatInfo != null)
				return _formatInfo;
			return _culture.DateTimeFormat;
		}

		private System.Globalization.Calendar GetCalendar()
		{
			// A calendar set on the custom format wins; otherwise the culture's calendar is used.
			if (_formatInfo != null && _formatInfo.Calendar != null)
				return _formatInfo.Calendar;
			return _culture.DateTimeFormat.Calendar;
		}

		internal int GetWeekOfYear(DateTime date)
		{
			DateTimeFormatInfo format = GetFormatInfo();
			// Week numbers follow the format's week rule and first day of the week, so the same
			// date can be week 1 or week 53 under different cultures.
			return GetCalendar().GetWeekOfYear(
				date, format.CalendarWeekRule, format.FirstDayOfWeek);
		}

		internal int GetMonthsInYear(int year)
		{
			return GetCalendar().GetMonthsInYear(year);
		}

		/// <summary>
		/// Ensures that the specified item is visible.
		/// </summary>
		/// <param name="item">The item that should be made visible.</param>
		public void EnsureVisible(Item item)
		{
			Resource resource = null;

			// The item's first contact or resource decides which column or row is scrolled into
			// view. Without grouping, resource stays null.
			switch (RealGroupType)
			{
				case GroupType.GroupByContacts:
					if (item.Contacts.Count > 0)
					{
						resource = item.Contacts[0] as Resource;
					}
					break;
				case GroupType.GroupByResources:
					if (item.Resources.Count > 0)
					{
						resource = item.Resources[0] as Resource;
					}
					break;
				case GroupType.GroupByLocations:
					resource = item.Location as Resource;
					break;
				case GroupType.GroupByTasks:
					resource = item.Task as Resource;
					break;
			}

			// Scroll bars are synced only when the root actually scrolled.
			if (_root.EnsureVisible(item.StartTime, resource, item))
				_controls.SetScrollbarsPos(
					_root.ScrollPosition.X, _root.ScrollPosition.Y, false);
		}

		/// <summary>
		/// Ensures that the specified date is visible.
		/// </summary>
		/// <param name="date">The date contained in the calendar that should be made visible.</param>
		public void EnsureVisible(DateTime date)
		{
			Resource resource = null;

			// The selected resource is preferred in views that group by resource. Otherwise the
			// first resource of the grouping is used.
			if (_currentView == CalendarView.Timetable ||
				_currentView == CalendarView.WeekRange ||
				_currentView == CalendarView.ResourceView ||
				_currentView == CalendarView.List)
			{
				GroupType groupType = RealGroupType;
				switch (groupType)
				{
					case GroupType.GroupByContacts:
						resource = _selection.Contact as Resource;
						break;
					case GroupType.GroupByResources:
						resource = _selection.Resource as Resource;
						break;
					case GroupType.GroupByLocations:
						resource = _selection.Location as Resource;
						break;
					case GroupType.GroupByTasks:
						resource = _selection.Task as Resource;
						break;
				}
			}

			if (resource == null)
			{
				switch (RealGroupType)
				{
					case GroupType.GroupByContacts:
						if (_contacts.Count > 0)
						{
							resource = _contacts[0] as Resource;
						}
						break;
					case GroupType.GroupByResources:
						if (_resources.Count > 0)
						{
							resource = _resources[0] as Resource;
						}
						break;
					case GroupType.GroupByLocations:
						if (_locations.Count > 0)
						{
							resource = _locations[0] as Resource;
						}
						break;
					case GroupType.GroupByTasks:
						if (_tasks.Count > 0)
						{
							resource = _tasks[0] as Resource;
						}
						break;
				}
			}

			EnsureVisible(date, resource);
		}

		/// <summary>
		/// Ensures that the specified date is visible.
		/// </summary>
		/// <param name="date">The date contained in the calendar that should be made visible.</param>
		/// <param name="resource">The resource that should be used for the date.</param>
		public void EnsureVisible(DateTime date, Resource resource)
		{
			if (_root.EnsureVisible(date, resource, null))
				_controls.SetScrollbarsPos(
					_root.ScrollPosition.X, _root.ScrollPosition.Y, false);
		}

		/// <summary>
		/// Resets drag and drop or resizing in-progress operation.
		/// </summary>
		public void ResetDrag()
		{
			if (_tool != null)
			{
				// Cancel lets the tool restore any change it made. The composite operation is
				// cancelled through OnToolCanceled for drag-create tools.
				_tool.Cancel();

				_tool = null;
				_toolMoved = false;
				DisableAutoscroll();
			}
			// These flags are cleared even without a tool, so a drag-create armed by a press does
			// not fire later.
			_dragCreating = false;
			_dragPaused = false;
		}

		/// <summary>
		/// Suspends drag and drop or resizing in-progress operation.
		/// </summary>
		public void SuspendDrag()
		{
			// The tool stays alive while paused. Only autoscroll and capture are released.
			_dragPaused = true;
			DisableAutoscroll();
		}

		/// <summary>
		/// Resumes drag and drop or resizing in-progress operation.
		/// </summary>
		public void ResumeDrag()
		{
			_dragPaused = false;
			EnableAutoscroll();
		}

		/// <summary>
		/// Retrieves the bounds of a specified element in the calendar.
		/// </summary>
		/// <param name="element">The element whosebounds need to be retrieved.</param>
		/// <param name="index">An index distinguishing multiple elements of the same type,
		/// such as month cells, time cells and all day event lanes.</param>
		/// <returns>The bounds of the specified element.</returns>
		public Rectangle GetElementBounds(CalendarElement element, int index)
		{
			// Elements drawn by the scroll and navigation controls are measured there; all other
			// elements are measured by the cell tree.
			if (element == CalendarElement.NavigationButtonLeft ||
				element == CalendarElement.NavigationButtonLeftFast ||
				element == CalendarElement.NavigationButtonRight ||
				element == CalendarElement.NavigationButtonRightFast ||
				element == CalendarElement.HorizontalScrollBar ||
				element == CalendarElement.VerticalScrollBar)
			{
				return _controls.GetElementBounds(element);
			}

			return _root.GetElementRectangle(element, index);
		}

		/// <summary>
		/// Retrieves the bounds of an item in the visible calendar region.
		/// </summary>
		/// <param name="item">The item whose bounds need to be retrieved.</param>
		/// <returns>The bounds of the specified item.</returns>
		public Rectangle GetItemBounds(Item item)
		{
			return _root.GetItemRectangle(item);
		}

		/// <summary>
		/// Retrieves all visible items.
		/// </summary>
		/// <returns>A <see cref="ItemCollection"/> containing the visible items.</returns>
		public ItemCollection GetVisibleItems()
		{
			// The result collection is created with true.
			ItemCollection result = new ItemCollection(true);
			_root.GetVisibleItems(result);
			return result;
		}

		/// <summary>
		/// Returns the item at the specified coordinates.
		/// </summary>
		/// <param name="x">The x coordinate of the test point.</param>
		/// <param name="y">The y coordinate of the test point.</param>
		/// <returns>The item corresponding to the specified coordinates.</returns>
		public Item GetItemAt(int x, int y)
		{
			return GetItemAt(new Point(x, y));
		}

		/// <summary>
		/// Returns the item at the specified coordinates.
		/// </summary>
		/// <param name="point">The coordinates of the test point.</param>
		/// <returns>The item corresponding to the specified coordinates.</returns>
		public Item GetItemAt(Point point)
		{
			HitTestInfo info = new HitTestInfo();
			_root.HitTest(point, info);
			return info.Item;
		}

		/// <summary>
		/// Expands the row of the specified resource in a timetable view if collapsed.
		/// </summary>
		/// <param name="resource">The resource whose row to expand.</param>
		public void ExpandResourceRow(Resource resource)
		{
			if (_currentView != CalendarView.ResourceView)
				return;

			ResourceViewCell viewCell = _root as ResourceViewCell;
			if (viewCell == null)
				return;

			// Children of a resource view root are assumed to be ResourceRowCell; the foreach cast
			// fails otherwise. Changing Expanded triggers a re-layout only when it actually
			// changes.
			foreach (ResourceRowCell rowCell in viewCell.Children)
			{
				if (rowCell.Resource == resource)
				{
					if (rowCell.Expanded == false)
					{
						rowCell.Expanded = true;
						Update(UpdateType.Rebound, CellTypes.ResourceView);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Collapses the row of the specified resource in a timetable view if expanded.
		/// </summary>
		/// <param name="resource">The resource whose row to collapse.</param>
		public void CollapseResourceRow(Resource resource)
		{
			if (_currentView != CalendarView.ResourceView)
				return;

			ResourceViewCell viewCell = _root as ResourceViewCell;
			if (viewCell == null)
				return;

			foreach (ResourceRowCell rowCell in viewCell.Children)
			{
				if (rowCell.Resource == resource)
				{
					if (rowCell.Expanded == true)
					{
						rowCell.Expanded = false;
						Update(UpdateType.Rebound, CellTypes.ResourceView);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Determines whether the row of the specified resource is expanded or collapsed.
		/// </summary>
		/// <param name="reference">The resource whose row to examine.</param>
		/// <returns><b>True</b> if the row is expanded, otherwise <b>false</b></returns>
		public bool IsResourceRowExpanded(Resource reference)
		{
			if (_currentView != CalendarView.ResourceView)
				return false;

			ResourceViewCell viewCell = _root as ResourceViewCell;
			if (viewCell == null)
				return false;

			foreach (ResourceRowCell rowCell in viewCell.Children)
			{
				if (rowCell.Resource == reference)
				{
					return rowCell.Expanded;
				}
			}

			return false;
		}

		/// <summary>
		/// Retrieves the current list lane of an item in a list view.
		/// </summary>
		/// <param name="item">The item whose list lane to inspect.</param>
		/// <returns>The current list lane of the item.</returns>
		public int GetItemListLane(Item item)
		{
			return GetItemData(item).ListLane;
		}

		/// <summary>
		/// Sets the list lane of an item in a List view.
		/// </summary>
		/// <param name="item">The item whose list lane to set.</param>
		/// <param name="lane">The new list lane of the item.</param>
		public void SetItemListLane(Item item, int lane)
		{
			// Tracking wraps the change, so it is reported through ItemsModified.
			BeginTrackItems();
			SetItemListLane(item, lane, true);
			EndTrackItems();
		}

		/// <summary>
		/// Sets the list lane of an item in a List view.
		/// </summary>
		/// <param name="item">The item whose list lane to set.</param>
		/// <param name="lane">The new list lane of the item.</param>
		/// <param name="forceUpdate"><b>True</b> to see the changes immediately.</param>
		private void SetItemListLane(Item item, int lane, bool forceUpdate)
		{
			ItemAttachedData itemData = GetItemData(item);

			itemData.ListLane = lane;

			ForceTopPriority(new Item[] { item });

			if (forceUpdate)
			{
				// While initializing, the lane update is deferred by widening the pending range,
				// just as in OnItemsChanged.
				if (_initializing)
				{
					if (!updateItemLanesStart.HasValue)
						updateItemLanesStart = item.StartTime;
					else
						updateItemLanesStart = Utilities.Min(updateItemLanesStart.Value, item.StartTime);

					if (!updateItemLanesEnd.HasValue)
						updateItemLanesEnd = item.EndTime;
					else
						updateItemLanesEnd = Utilities.Max(updateItemLanesEnd.Value, item.EndTime);
				}
				else
				{
					UpdateItemLanes(item.StartTime, item.EndTime);
					Update(UpdateType.Repaint, CellTypes.All);
				}
			}
		}

		/// <summary>
		/// Forces new items to go on top of all others.
		/// </summary>
		/// <remarks>Internal method used by DragDrop and selection handlers.</remarks>
		/// <param name="items"></param>
		internal void ForceTopPriority(System.Collections.ICollection items)
		{
			// The new items get priorities above the current maximum, in the given order. All
			// priorities are then renumbered 0..n-1 by sort order. For example, priorities 0, 1, 2
			// plus one new item give it 3, and the renumber keeps the set compact.
			int maxPriority = 0;

			foreach (Item item in _schedule.Items)
			{
				maxPriority = Math.Max(maxPriority, GetItemData(item).ForcePriority);
			}

			foreach (Item item in items)
				GetItemData(item).ForcePriority = ++maxPriority;

			ArrayList list = new ArrayList(_schedule.Items);
			list.Sort(new ItemForcePriorityComparer(this));
			for (int i = 0; i < list.Count; i++)
				GetItemData(list[i] as Item).ForcePriority = i;
		}

		/// <summary>
		/// Returns the list lane containing a point.
		/// </summary>
		/// <param name="point">The point to locate the list lane.</param>
		/// <returns>The list lane containing the point.</returns>
		public int GetListLaneAt(Point point)
		{
			// In horizontal orientation lanes stack vertically, so the lane is counted from the
			// top of the first cell's content area. For example, with an item size of 20, spacing
			// of 4 and a point 50 px below the content top, the lane is 50 / 24 = 2, plus the
			// scroll offset.
			if (_listViewSettings.Orientation == Orientation.Horizontal)
			{
				Rectangle rc = GetElementBounds(CalendarElement.Cell, 0);
				if (_listViewSettings.CellSettings.HeaderPosition == Position.Top)
				{
					rc.Y += _listViewSettings.CellSettings.HeaderSize;
					rc.Height -= _listViewSettings.CellSettings.HeaderSize;
				}

				int paddingTop = _itemSettings.RealPaddingTop;
				int paddingBottom = _itemSettings.RealPaddingBottom;

				rc.Y += paddingTop;
				rc.Height -= paddingTop + paddingBottom;

				int lanePitch = _itemSettings.Size + _itemSettings.Spacing;
				// A zero lane pitch would divide by zero, so lane 0 is returned.
				if (lanePitch == 0)
					return 0;
				return (point.Y - rc.Y) / lanePitch + ItemScroll;
			}
			else
			{
				Rectangle rc = GetElementBounds(CalendarElement.Cell, 0);
				if (_listViewSettings.CellSettings.HeaderPosition == Position.Left)
				{
					rc.X += _listViewSettings.CellSettings.HeaderSize;
					rc.Width -= _listViewSettings.CellSettings.HeaderSize;
				}
				if (_listViewSettings.CellSettings.HeaderPosition == Position.Right)
				{
					rc.Width -= _listViewSettings.CellSettings.HeaderSize;
				}
				// Vertical orientation stacks lanes horizontally, with the padding taken off both
				// sides.
				int padding = _itemSettings.Padding;
				rc.X += padding;
				rc.Width -= 2 * padding;

				int lanePitch = _itemSettings.Size + _itemSettings.Spacing;
				if (lanePitch == 0)
					return 0;
				return (point.X - rc.X) / lanePitch + ItemScroll;
			}
		}

		/// <summary>
		/// Starts in-place editing of the specified item.
		/// </summary>
		/// <param name="item">The item to be edited.</param>
		public void StartInplaceEdit(Item item)
		{
			StartInplaceEdit(item, false);
		}

		/// <summary>
		/// Applies the current paint offset to the specified rectangle  bounds.
		/// </summary>
		private Rectangle GetPaintBounds()
		{
			return _controls.GetPaintBounds();
		}

		/// <summary>
		/// Saves the events and view settings of the calendar in the Xml format.
		/// </summary>
		/// <param name="fileName">The file name.</param>
		public void SaveTo(string fileName)
		{
			XmlDocument document = new XmlDocument();

			_schedule.SaveToXml(document);
			SaveViewSettings(document, null);

			document.Save(fileName);
		}

		/// <summary>
		/// Saves the view settings of the calendar.
		/// </summary>
		/// <param name="document">The Xml document that contains the schedule.</param>
		/// <param name="name">The name of the settings section.</param>
		public void SaveViewSettings(XmlDocument document, string name)
		{
			XmlSerializationContext context = new XmlSerializationContext(_schedule, document);

			// View settings go under schedule/appendix/view, next to the schedule data. Without a
			// schedule element nothing is written, so the schedule must be saved first.
			XmlElement appendix = Utilities.SelectSingleNode(document, "schedule/appendix");
			if (appendix == null)
			{
				XmlElement schedule = Utilities.SelectSingleNode(document, "schedule");
				if (schedule == null)
					return;

				appendix = context.AddChildElement("appendix", schedule);
			}
			if (appendix == null)
				return;

			XmlElement views = Utilities.SelectSingleNode(appendix, "view");
			if (views == null)
				views = context.AddChildElement("view", appendix);

			// for each named set of settings
			string secName = name;
			// A null or empty name falls back to the control's Name, so several calendars can
			// share one document under separate sections.
			if (string.IsNullOrEmpty(secName))
				secName = Name;

			XmlElement section = context.AddChildElement(secName, views);

			// save the data stored in Item.ViewData
			foreach (Item item in _itemData.Keys)
			{
				// Each entry is keyed by item id and occurrence index. Loading resolves
				// occurrences of recurring items through that index.
				XmlElement entry = context.AddChildElement("entry", section);

				context.WriteString(item.Id, "itemId", entry);
				context.WriteInt(item.OccurrenceIndex, "itemRecIndex", entry);

				if (_itemData.ContainsKey(item))
				{
					ItemAttachedData viewData = item.ViewData as ItemAttachedData;
					if (viewData != null)
					{
						viewData.SaveTo(entry, context);
					}
				}
			}

			{
				// Collection id lists are appended to the appendix on every save. They are not
				// placed in the named section.
				XmlElement contacts = context.AddChildElement("contacts", appendix);
				foreach (Contact contact in _contacts)
				{
					context.WriteString(contact.Id, "id", contacts);
				}

				XmlElement tasks = context.AddChildElement("tasks", appendix);
				foreach (Task task in _tasks)
				{
					context.WriteString(task.Id, "id", tasks);
				}

				XmlElement locations = context.AddChildElement("locations", appendix);
				foreach (Location location in _locations)
				{
					context.WriteString(location.Id, "id", locations);
				}

				XmlElement resources = context.AddChildElement("resources", appendix);
				foreach (Resource resource in _resources)
				{
					context.WriteString(resource.Id, "id", resources);
				}
			}
		}

		/// <summary>
		/// Loads the view settings of the calendar.
		/// </summary>
		/// <param name="document">The Xml document that contains the schedule.</param>
		/// <param name="name">The name of the settings section.</param>
		public void LoadViewSettings(XmlDocument document, string name)
		{
			XmlSerializationContext context = new XmlSerializationContext(_schedule, document);

			XmlElement views = Utilities.SelectSingleNode(document, "schedule/appendix/view");
			if (views == null)
				return;

			string secName = name;
			if (string.IsNullOrEmpty(secName))
				secName = Name;
			XmlElement section = Utilities.SelectSingleNode(views, secName);
			if (section == null)
				return;

			// Existing view data is discarded before loading. Entries whose item cannot be found
			// are skipped.
			_itemData.Clear();
			foreach (XmlElement entry in Utilities.SelectNodes(section, "entry"))
			{
				string itemId = context.ReadString("itemId", entry);
				int occIndex = context.ReadInt("itemRecIndex", entry);

				Item item = _schedule.Items[itemId];
				// An occurrence index of -1 means the item is not recurring. Any other value is
				// resolved against the master's recurrence.
				if (occIndex != -1 && item != null)
				{
					bool valid = false;
					item = item.Recurrence.GetOccurrence(occIndex, ref valid);
				}

				ItemAttachedData viewData = new ItemAttachedData();
				viewData.LoadFrom(entry, context);

				if (item != null)
				{
					_itemData.Add(item, null);
					item.ViewData = viewData;
				}
			}

			{
				// Tasks, Contacts, etc. added in .v7
				int version;
				// The format version is read from a version attribute, or from a version child
				// element when there is no attribute. Collection membership is restored only for
				// version 7 and later.
				XmlElement schedule = Utilities.SelectSingleNode(document, "schedule");
				if (!schedule.HasAttribute("version"))
				{
					XmlElement versionElement = Utilities.SelectSingleNode(schedule, "version");
					version = Converter.ToInt32(versionElement.InnerText);
				}
				else
				{
					version = Converter.ToInt32(schedule.GetAttribute("version"));
				}

				if (version >= 7)
				{
					// Each collection is cleared and refilled from the saved ids. Ids not found in
					// the schedule are dropped.
					_contacts.Clear();
					XmlElement contacts = Utilities.SelectSingleNode(document, "schedule/appendix/contacts");
					foreach (XmlElement id in Utilities.SelectNodes(contacts, "id"))
					{
						Contact contact = _schedule.Contacts[id.InnerText];
						if (contact != null)
						{
							_contacts.Add(contact);
						}
					}

					_tasks.Clear();
					XmlElement tasks = Utilities.SelectSingleNode(document, "schedule/appendix/tasks");
					foreach (XmlElement id in Utilities.SelectNodes(tasks, "id"))
					{
						Task task = _schedule.Tasks[id.InnerText];
						if (task != null)
						{
							_tasks.Add(task);
						}
					}

					_locations.Clear();
					XmlElement locations = Utilities.SelectSingleNode(document, "schedule/appendix/locations");
					foreach (XmlElement id in Utilities.SelectNodes(locations, "id"))
					{
						Location location = _schedule.Locations[id.InnerText];
						if (location != null)
						{
							_locations.Add(location);
						}
					}

					_resources.Clear();
					XmlElement resources = Utilities.SelectSingleNode(document, "schedule/appendix/resources");
					foreach (XmlElement id in Utilities.SelectNodes(resources, "id"))
					{
						Resource resource = _schedule.Resources[id.InnerText];
						if (resource != null)
						{
							_resources.Add(resource);
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads the events and view settings of the calendar.
		/// </summary>
		/// <param name="fileName">The file name.</param>
		public void LoadFrom(string fileName)
		{
			XmlDocument document = new XmlDocument();
			// With no resolver, external entities and DTDs referenced by the file are not fetched.
			document.XmlResolver = null;

			document.Load(fileName);

			// The schedule is loaded before the view settings, because view entries and collection
			// ids are resolved against its items and resources.
			_schedule.LoadFromXml(document);
			LoadViewSettings(document, null);
			if (_currentView == CalendarView.ResourceView ||
				_currentView == CalendarView.Timetable ||
				IsVirtualListView)
			{
				Update(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Resets the current list lane and vertical position of all items.
		/// </summary>
		public void ResetItemViewState()
		{
			foreach (Item item in _schedule.Items)
			{
				ItemAttachedData itemData = GetItemData(item);
				// A lane of -1 leaves placement to the list layout.
				itemData.ListLane = -1;
			}

			Update(UpdateType.Repaint, CellTypes.All);
		}

		/// <summary>
		/// Updates the layout of the calendar.
		/// </summary>
		public void UpdateLayout()
		{
			UpdateScrollBars();
			UpdateButtons();
		}

		private bool UpdateScrollBars()
		{
			return _controls.UpdateScrollBars();
		}

		private void UpdateButtons()
		{
			_controls.UpdateButtons();
		}

		internal void UpdateView()
		{
			// While initializing, the view is built once by EndInit.
			if (_initializing)
				return;

			switch (_currentView)
			{
				case CalendarView.MonthRange:
					_currentSettings = MonthRangeSettings;
					break;
				case CalendarView.SingleMonth:
					_currentSettings = MonthSettings;
					break;
				case CalendarView.WeekRange:
					_currentSettings = WeekRangeSettings;
					break;
				case CalendarView.List:
					_currentSettings = ListViewSettings;
					break;
				case CalendarView.Timetable:
					_currentSettings = TimetableSettings;
					break;
				case CalendarView.ResourceView:
					_currentSettings = ResourceViewSettings;
					break;
			}

			// The whole cell tree is recreated for the current view and Date. Cached cell state
			// does not survive a view switch.
			_root = CellFactory.CreateCell(_currentView, this,
				GetPaintBounds(), _date);

			UpdateScrollBars();
			_root.Bounds = GetPaintBounds();
			if (_currentView == CalendarView.Timetable ||
				_currentView == CalendarView.ResourceView ||
				IsVirtualListView)
			{
				if (UpdateScrollBars())
				{
					_root.Bounds = GetPaintBounds();
					UpdateScrollBars();
				}
			}

			// Existing scroll positions carry over, except the axis a virtual list view does not
			// scroll along, which is reset to 0.
			int hScroll = _controls.HScrollPos;
			int vScroll = _controls.VScrollPos;
			if (IsVirtualListView)
			{
				if (_listViewSettings.Orientation == Orientation.Horizontal)
				{
					vScroll = 0;
				}
				else
				{
					hScroll = 0;
				}
			}
			_root.ScrollPosition = new Point(hScroll, vScroll);
			InvalidateCachedBounds();

			UpdateButtons();
			Invalidate();
		}

		internal void StartInplaceEdit(Point point)
		{
			HitTestInfo info = new HitTestInfo();
			_root.HitTest(point, info);
			if (info.Item != null)
			{
				Rectangle bounds = info.ItemBoundsNoBands;
				Point paintLocation = GetPaintBounds().Location;
				bounds.Offset(paintLocation.X, paintLocation.Y);
				StartInplaceEdit(info.Item, bounds, false);
			}
		}

		internal void StartDelayedInplaceEdit(Point point)
		{
			if (_delayEditTimer == null)
				return;

			// With the delay off, editing starts at once. With it on, the timer opens the editor
			// later unless a drag or focus loss aborts it first.
			if (_delayInplaceEdit)
			{
				_delayEditPoint = point;
				_delayEditTimer.Enabled = true;
			}
			else
			{
				StartInplaceEdit(point);
			}
		}

		internal void AbortDelayedInplaceEdit()
		{
			if (_delayEditTimer == null)
				return;

			_delayEditTimer.Enabled = false;
		}

		private void StartInplaceEdit(Item item, bool destroyOnCancel)
		{
			Rectangle rect = _root.GetItemRectangle(item);
			Rectangle paintBounds = GetPaintBounds();
			rect.Offset(paintBounds.X, paintBounds.Y);
			// An empty rectangle means the item is not visible. A freshly typed item that cannot
			// be shown is removed and its composite operation rolled back.
			if (!rect.Equals(Rectangle.Empty))
			{
				StartInplaceEdit(item, rect, destroyOnCancel);
				return;
			}
			if (destroyOnCancel)
			{
				_schedule.Items.Remove(item);
				_schedule.CancelCompositeOperation();
			}
		}

		/// <summary>
		/// Starts in-place editing of the specified item.
		/// </summary>
		/// <param name="item">The item to be edited.</param>
		/// <param name="rect">Specifies where to position the editing control.</param>
		/// <param name="destroyOnCancel">Whether to destroy the item when editing is canceled.</param>
		private void StartInplaceEdit(Item item, Rectangle rect, bool destroyOnCancel)
		{
			// Very narrow vertical list items get a 50 px editor, so the text stays usable.
			if (_currentView == CalendarView.List &&
				_listViewSettings.ItemOrientation == Orientation.Vertical &&
				rect.Width < 50)
			{
				rect.Width = 50;
			}

			// Starting a new edit commits any edit already open.
			if (_itemEditing)
			{
				EndInplaceEdit(true);
			}

			Item inplaceEdited = item;
			if (destroyOnCancel)
			{
				// For a newly created recurring item, the master is edited, because the master is
				// what was added to the schedule.
				if (inplaceEdited.RecurrenceState != RecurrenceState.NotRecurring)
					inplaceEdited = inplaceEdited.Recurrence.Master;
			}

			if (!ConfirmStartInplaceEdit(inplaceEdited))
			{
				return;
			}

			_inplaceEdited = inplaceEdited;
			_destroyOnCancel = destroyOnCancel;

			Style style = new Style(_inplaceEdited.Style, _itemSettings.Style);

			// The editor is shrunk by 1 px on each side, so the item's frame stays visible.
			rect.Inflate(-1, -1);

			Font font = style.HeaderFont;
			if (font == null)
			{
				font = _currentSettings.Style.HeaderFont;
			}

			_inplaceTextBox.Text = _inplaceEdited.HeaderText;
			_inplaceTextBox.Font = font;
			_inplaceTextBox.Select(_inplaceTextBox.Text.Length, 0);
			_inplaceTextBox.Bounds = rect;
			_inplaceTextBox.Show();
			_inplaceTextBox.Focus();

			_itemEditing = true;
			// The change command captures the item before editing, so EndItemChange can record it
			// as one change.
			_itemEditingCommand = _schedule.StartItemChange(_inplaceEdited);
		}

		/// <summary>
		/// Ends the currently active in-place editing.
		/// </summary>
		/// <param name="accept">Whether to accept the changes.</param>
		internal void EndInplaceEdit(bool accept)
		{
			if (!_itemEditing)
			{
				return;
			}

			// The flag is cleared first, so focus moving back to the control below cannot re-enter
			// through OnInplaceLostFocus.
			_itemEditing = false;

			if (accept)
			{
				// The ItemInplaceEditEnding handler can turn an accept into a cancel.
				accept = ConfirmEndInplaceEdit(_inplaceEdited, _inplaceTextBox.Text);
			}

			if (accept)
			{
				_inplaceEdited.HeaderText = _inplaceTextBox.Text;
				// A created item is reported as created only once its text is accepted.
				if (_destroyOnCancel)
				{
					OnItemCreated(new ItemEventArgs(_inplaceEdited));
					OnItemStructureChanged();
				}
				OnItemInplaceEdited(new ItemEventArgs(_inplaceEdited));
				Invalidate();
			}

			// A cancelled create removes the new item.
			if (!accept && _destroyOnCancel)
			{
				_schedule.Items.Remove(_inplaceEdited);
				_schedule.CancelCompositeOperation();
				Invalidate();
			}

			_inplaceEdited = null;

			_inplaceTextBox.Visible = false;
			Focus();

			// The change is committed, and for creation the composite operation is closed, only on
			// accept.
			if (accept)
			{
				_schedule.EndItemChange(_itemEditingCommand);
				_itemEditingCommand = null;

				if (_destroyOnCancel)
				{
					_schedule.CommitCompositeOperation();
				}
			}
		}

		private bool ConfirmStartInplaceEdit(Item item)
		{
			ItemConfirmEventArgs info = new ItemConfirmEventArgs(item);
			OnItemInplaceEditStarting(info);
			return info.Confirm;
		}

		private bool ConfirmEndInplaceEdit(Item item, string newText)
		{
			ItemEditConfirmEventArgs info = new ItemEditConfirmEventArgs(item, newText);
			OnItemInplaceEditEnding(info);
			return info.Confirm;
		}

		private bool ConfirmItemCreate(Item item)
		{
			ItemConfirmEventArgs info = new ItemConfirmEventArgs(item);
			OnItemCreating(info);
			return info.Confirm;
		}

		internal bool ConfirmItemModify(Item item,
			ref DateTime newStartTime, ref DateTime newEndTime, ref int newListLane,
			Resource resource, bool resizeStart, bool resizeEnd)
		{
			// The handler may adjust the proposed times and lane. The ref arguments return its
			// values to the caller.
			ItemModifyConfirmEventArgs info = new ItemModifyConfirmEventArgs(
				item, newStartTime, newEndTime, newListLane, resource, resizeStart, resizeEnd);
			OnItemModifying(info);
			newStartTime = info.NewStartTime;
			newEndTime = info.NewEndTime;
			newListLane = info.NewListLane;
			return info.Confirm;
		}

		internal void OnItemStructureChanged()
		{
			if (IsVirtualListView)
			{
				UpdateLayout();
			}
		}

		internal void RaiseItemModified(Item item, DateTime oldStartTime, DateTime oldEndTime, ResourceCollection oldResources, bool resizeStart, bool resizeEnd)
		{
			OnItemModified(new ItemModifiedEventArgs(item, oldStartTime, oldEndTime, oldResources, resizeStart, resizeEnd));
		}

		internal void RaiseItemCreated(Item item)
		{
			OnItemCreated(new ItemEventArgs(item));
		}

		internal void RaiseItemModificationCanceled(Item item)
		{
			OnItemModificationCanceled(new ItemEventArgs(item));
		}

		internal bool ShouldRaiseDraw()
		{
			return Draw != null;
		}

		internal bool ShouldRaiseDraw(Item item)
		{
			return Draw != null;
		}

		internal void RaiseDraw(CustomDrawElements element, Style style, Rectangle bounds,
			string text, GraphicsEx graphics)
		{
			RaiseDraw(element, style, bounds, text, graphics, -1);
		}

		internal void RaiseDraw(CustomDrawElements element, Style style, Rectangle bounds,
			string text, GraphicsEx graphics, int index)
		{
			RaiseDraw(element, style, bounds, text, graphics, index, DateTime.MinValue);
		}

		internal void RaiseDraw(CustomDrawElements element, Style style, Rectangle bounds,
			string text, GraphicsEx graphics, int index, DateTime date)
		{
			RaiseDraw(element, style, bounds, text, graphics, index, date,
				TimeSpan.Zero, TimeSpan.Zero);
		}

		internal void RaiseDraw(
			CustomDrawElements element, Style style, Rectangle bounds,
			string text, GraphicsEx graphics, int index, DateTime date,
			TimeSpan startTime, TimeSpan endTime)
		{
			RaiseDraw(element, style, bounds, text, graphics,
				index, date, startTime, endTime,
				null, null);
		}

		internal void RaiseDraw(
			CustomDrawElements element, Style style, Rectangle bounds,
			string text, GraphicsEx graphics, int index, DateTime date,
			TimeSpan startTime, TimeSpan endTime, Item item)
		{
			RaiseDraw(element, style, bounds, text, graphics,
				index, date, startTime, endTime,
				item, null);
		}

		internal void RaiseDraw(
			CustomDrawElements element, Style style, Rectangle bounds,
			string text, GraphicsEx graphics, int index, DateTime date,
			TimeSpan startTime, TimeSpan endTime, Item item, Resource resource)
		{
			// Draw is raised only for elements enabled in CustomDraw.
			if (((int)element & (int)_customDraw) > 0 && Draw != null)
			{
				OnDraw(new DrawEventArgs(element, style, bounds,
					text, graphics, index, date, startTime, endTime,
					item, resource));
			}
		}

		private bool ConfirmItemSelect(Item item)
		{
			ItemConfirmEventArgs info = new ItemConfirmEventArgs(item);
			OnItemSelecting(info);
			return info.Confirm;
		}

		private bool ConfirmItemDeselect(Item item)
		{
			ItemConfirmEventArgs info = new ItemConfirmEventArgs(item);
			OnItemDeselecting(info);
			return info.Confirm;
		}

		internal string FormatWeekHeader(string format, int week,
			DateTime start, DateTime end)
		{
			StringBuilder builder = new StringBuilder();

			// In the format, %s and %e insert the start or end date using the mask in the brackets
			// that follow, %w inserts the week number, and %% inserts a literal %. For example,
			// "Week %w: %s[dd MMM]" with week 12 gives "Week 12: 18 Mar". Characters between %s or
			// %e and the [ are skipped.
			bool special = false;
			bool insertStart = false;
			bool insertEnd = false;
			bool dateFormat = false;
			string dateMask = "";

			foreach (char c in format)
			{
				if (insertStart || insertEnd)
				{
					if (dateFormat)
					{
						if (c == ']')
						{
							if (insertStart)
								builder.Append(start.ToString(
									dateMask, _formatInfo).Trim());
							else
								builder.Append(end.ToString(
									dateMask, _formatInfo).Trim());

							insertStart = false;
							insertEnd = false;
							dateFormat = false;
							dateMask = "";
						}
						else
						{
							dateMask += c.ToString();
						}
					}
					else
						if (c == '[')
						{
							dateFormat = true;
							dateMask = "";
						}
				}
				else
					if (c == '%')
					{
						if (special)
						{
							builder.Append("%");
							special = false;
						}
						else
						{
							special = true;
						}
					}
					else
						if (special)
						{
							switch (c)
							{
								case 's':
									insertStart = true;
									break;
								case 'e':
									insertEnd = true;
									break;
								case 'w':
									builder.Append(Convert.FromInt32(week));
									break;
							}
							special = false;
						}
						else
						{
							builder.Append(c);
						}
			}

			return builder.ToString();
		}

		internal List<CalendarItem> GetItems(DateTime from, DateTime to)
		{
			return GetItems(from, to, null);
		}

		internal List<CalendarItem> GetItems(DateTime from, DateTime to, Resource resource)
		{
			ItemCollection items = GetAllItems(from, to, resource);
			List<CalendarItem> result = new List<CalendarItem>();
			for (int i = 0; i < items.Count; i++)
			{
				// The index i is the item's position within this query.
				result.Add(new CalendarItem(this, items[i], resource, i));
			}
			return result;
		}

		internal ItemCollection GetAllItems(DateTime from, DateTime to, Resource resource)
		{
			ItemCollection res;
			// With a null resource all items in the range are returned, whatever the grouping.
			if (resource == null)
			{
				res = ItemFinder.GetAllItems(_schedule.AllItems, from, to);
			}
			else
			{
				switch (RealGroupType)
				{
					case GroupType.GroupByContacts:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to,
							resource as Contact);
						break;
					case GroupType.GroupByResources:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to,
							resource);
						break;
					case GroupType.GroupByLocations:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to,
							resource as Location);
						break;
					case GroupType.GroupByTasks:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to,
							resource as Task);
						break;
					default:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to);
						break;
				}
			}
			return res;
		}

		internal SortedList GetAllItems(DateTime from, DateTime to, Resource resource, IComparer comparer)
		{
			SortedList res;
			if (resource == null)
			{
				res = ItemFinder.GetAllItems(_schedule.AllItems, from, to, comparer);
			}
			else
			{
				switch (RealGroupType)
				{
					case GroupType.GroupByContacts:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to,
							resource as Contact, comparer);
						break;
					case GroupType.GroupByResources:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to,
							resource, comparer);
						break;
					case GroupType.GroupByLocations:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to,
							resource as Location, comparer);
						break;
					case GroupType.GroupByTasks:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to,
							resource as Task, comparer);
						break;
					default:
						res = ItemFinder.GetAllItems(_schedule.AllItems, from, to, comparer);
						break;
				}
			}
			return res;
		}

		/// <summary>
		/// Without grouping, or when the grouping's collection is empty, this returns null.
		/// </summary>
		internal ICollection GetResources()
		{
			ICollection res = null;
			switch (RealGroupType)
			{
				case GroupType.GroupByContacts:
					res = _contacts;
					break;
				case GroupType.GroupByResources:
					res = _groupType == GroupType.Custom ?
						(ICollection)GetGroupResources(GroupType.Custom, _customGroupType) : _resources;
					break;
				case GroupType.GroupByLocations:
					res = _locations;
					break;
				case GroupType.GroupByTasks:
					res = _tasks;
					break;
			}
			return res;
		}

		internal CustomBrushes GetResourceBrushes(Resource resource)
		{
			if (IsGrouped && resource != null)
			{
				return resource.CustomBrushes;
			}
			return null;
		}

		internal void SetResourceToHitTestInfo(HitTestInfo info, Resource resource)
		{
			SetResourceToHitTestInfo(info, resource, RealGroupType);
		}

		internal void SetResourceToHitTestInfo(HitTestInfo info, Resource resource, GroupType groupType)
		{
			switch (groupType)
			{
				case GroupType.GroupByContacts:
					info.Contact = resource as Contact;
					break;
				case GroupType.GroupByResources:
					info.Resource = resource;
					break;
				case GroupType.GroupByLocations:
					info.Location = resource as Location;
					break;
				case GroupType.GroupByTasks:
					info.Task = resource as Task;
					break;
				default:
					break;
			}
		}

		internal bool IsResourceSelected(Resource resource)
		{
			// Without grouping every resource counts as selected.
			bool selected = true;
			switch (RealGroupType)
			{
				case GroupType.GroupByContacts:
					selected = resource == _selection.Contact;
					break;
				case GroupType.GroupByResources:
					selected = resource == _selection.Resource;

					break;
				case GroupType.GroupByLocations:
					selected = resource == _selection.Location;
					break;
				case GroupType.GroupByTasks:
					selected = resource == _selection.Task;
					break;
				default:
					break;
			}
			return selected;
		}

		internal Resource GetResourceFromHitTestInfo(HitTestInfo info)
		{
			Resource resource = null;
			// A row of a secondary grouping stands for its own, secondary, resource.
			switch (info.ParentResource != null ? RealSecondaryGroupType : RealGroupType)
			{
				case GroupType.GroupByContacts:
					resource = info.Contact;
					break;
				case GroupType.GroupByResources:
					resource = info.Resource;
					break;
				case GroupType.GroupByLocations:
					resource = info.Location;
					break;
				case GroupType.GroupByTasks:
					resource = info.Task;
					break;
				default:
					break;
			}
			return resource;
		}

		internal string GetResourceName(Resource resource)
		{
			return GetResourceName(resource, RealGroupType);
		}

		internal string GetResourceName(Resource resource, GroupType groupType)
		{
			string headerText = "";
			switch (groupType)
			{
				case GroupType.GroupByContacts:
					Contact contact = resource as Contact;
					if (contact != null)
					{
						headerText = FormatName(contact, ContactNameFormat);
					}
					break;
				case GroupType.GroupByResources:
					if (resource != null)
					{
						headerText = resource.Name;
					}
					break;
				case GroupType.GroupByLocations:
					Location location = resource as Location;
					if (location != null)
					{
						headerText = location.Name;
					}
					break;
				case GroupType.GroupByTasks:
					Task task = resource as Task;
					if (task != null)
					{
						headerText = task.Subject;
					}
					break;
				default:
					break;
			}
			return headerText;
		}

		internal static string FormatName(Contact contact, string format)
		{
			StringBuilder builder = new StringBuilder();
			foreach (char c in format)
			{
				switch (c)
				{
					case 'F':
						builder.Append(contact.FirstName);
						break;
					case 'M':
						builder.Append(contact.MiddleName);
						break;
					case 'L':
						builder.Append(contact.LastName);
						break;
					default:
						builder.Append(c);
						break;
				}
			}
			// Separators left by missing name parts are trimmed from the ends. For example, "F M
			// L" with no middle name gives "Ann  Lee" with the inner double space kept.
			return builder.ToString().Trim(new char[] { ' ', '\t', '\n', '\r', ',', '.' });
		}

		internal int GetTimetableTotalColumns()
		{
			// Timetable columns are dates multiplied by resources. For example, 3 dates and 4
			// contacts give 12 columns.
			int res = _timetableSettings.Dates.Count;
			switch (RealGroupType)
			{
				case GroupType.GroupByContacts:
					res *= _contacts.Count;
					break;
				case GroupType.GroupByResources:
					res *= _resources.Count;
					break;
				case GroupType.GroupByLocations:
					res *= _locations.Count;
					break;
				case GroupType.GroupByTasks:
					res *= _tasks.Count;
					break;
				default:
					break;
			}
			return res;
		}

		internal int GetTimetableRealVisibleColumns()
		{
			int total_cols = GetTimetableTotalColumns();
			if (_timetableSettings.VisibleColumns < total_cols)
				return _timetableSettings.VisibleColumns;
			else
				return total_cols;
		}

		internal int GetWeekRangeRealVisibleColumns()
		{
			int res = 1;
			switch (RealGroupType)
			{
				case GroupType.GroupByContacts:
					res = _contacts.Count;
					break;
				case GroupType.GroupByResources:
					res = _resources.Count;
					break;
				case GroupType.GroupByLocations:
					res = _locations.Count;
					break;
				case GroupType.GroupByTasks:
					res = _tasks.Count;
					break;
				default:
					break;
			}
			if (res > _weekRangeSettings.VisibleColumns)
				res = _weekRangeSettings.VisibleColumns;
			return res;
		}

		internal int GetListViewTotalColumns()
		{
			int res = 1;
			switch (RealGroupType)
			{
				case GroupType.GroupByContacts:
					res = _contacts.Count;
					break;
				case GroupType.GroupByResources:
					res = _resources.Count;
					break;
				case GroupType.GroupByLocations:
					res = _locations.Count;
					break;
				case GroupType.GroupByTasks:
					res = _tasks.Count;
					break;
				default:
					break;
			}

			return res;
		}

		internal int GetListViewRealVisibleColumns()
		{
			int res = GetListViewTotalColumns();
			if (res > _listViewSettings.VisibleColumns)
				res = _listViewSettings.VisibleColumns;
			return res;
		}

		internal bool CheckItemToolAction(ItemAction action)
		{
			// An action counts only after the pointer has actually moved during the drag.
			if (!_toolMoved)
				return false;

			ItemTool itemTool = _tool as ItemTool;
			if (itemTool == null)
				return false;

			if (((int)action & (int)ItemAction.Move) > 0)
			{
				if (itemTool.Action == ItemToolAction.Move ||
					itemTool.Action == ItemToolAction.MoveOnly)
					return true;
			}
			if (((int)action & (int)ItemAction.ResizeStart) > 0)
			{
				if (itemTool.Action == ItemToolAction.ResizeStart)
					return true;
			}
			if (((int)action & (int)ItemAction.ResizeEnd) > 0)
			{
				if (itemTool.Action == ItemToolAction.ResizeEnd)
					return true;
			}
			return false;
		}

		internal ItemAttachedData GetItemData(Item item)
		{
			// View data is created lazily, and the item is registered in _itemData so that save
			// and purge can find it.
			if (item.ViewData == null)
			{
				_itemData[item] = null;
				item.ViewData = new ItemAttachedData();
			}
			return item.ViewData as ItemAttachedData;
		}

		internal int GetMaxListLane(DateTime start, DateTime end)
		{
			int max = 0;

			// Existing items
			foreach (Item item in _itemData.Keys)
			{
				// An item counts when its start falls in (start, end], its end falls in [start,
				// end), or it covers the whole range.
				if ((start < item.StartTime && item.StartTime <= end) ||
					(start <= item.EndTime && item.EndTime < end) ||
					(item.StartTime <= start && end <= item.EndTime))
				{
					if (_itemData.ContainsKey(item))
					{
						ItemAttachedData itemData = item.ViewData as ItemAttachedData;
						if (itemData != null)
						{
							max = Math.Max(max, itemData.ListLane);
						}
					}
				}
			}

			return max;
		}

		internal void PurgeItemData()
		{
			// The keys are copied because entries are removed inside the loop.
			List<Item> allItems = new List<Item>(_itemData.Keys);
			foreach (Item item in allItems)
			{
				// At this point, if a single occurrence has been deleted
				// from a recurring item, removing of the master item from
				// the calendar will have triggered an update of the view.
				// The recurrence instance is removed, effectivelly the
				// master item is cleared and we can't track it anymore.

				Item master = item;
				// An occurrence is judged by its master: the entry stays while the master is still
				// in the schedule.
				if (item.RecurrenceState != RecurrenceState.NotRecurring)
					master = item.Recurrence.Master;

				if (!_schedule.Items.Contains(master))
				{
					_itemData.Remove(item);
				}
			}
		}

		#endregion

		//=======================================================================================

		#region Event Triggering

		/// <summary>
		/// Occurs when the VisiblePeriod changes.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the VisiblePeriod changes.")]
		public event EventHandler<DateChangedEventArgs> VisibleDateChanged;

		internal void RaiseVisibleDateChanged(DateTime prevDate, DateTime newDate)
		{
			OnVisibleDateChanged(new DateChangedEventArgs(newDate, prevDate));
		}

		/// <summary>
		/// Raises the VisibleDateChanged event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnVisibleDateChanged(DateChangedEventArgs e)
		{
			if (VisibleDateChanged != null)
				VisibleDateChanged(this, e);
			InvalidateCachedBounds();
		}

		private void OnScroll(object sender, EventArgs e)
		{
			OnScroll(EventArgs.Empty);
			InvalidateCachedBounds();
		}

		private void OnVScroll(object sender, ScrollEventArgs e)
		{
			OnVScroll(e);
		}

		private void OnHScroll(object sender, EventArgs e)
		{
			OnHScroll(e);
		}

		/// <summary>
		/// Occurs when the calendar is scrolled.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the calendar is scrolled.")]
		public new event EventHandler Scroll;

		/// <summary>
		/// Raises the Scroll event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnScroll(EventArgs e)
		{
			if (Scroll != null)
				Scroll(this, e);
		}

		/// <summary>
		/// Occurs when a date cell is clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when a date cell is clicked.")]
		public event EventHandler<ResourceDateEventArgs> DateClick;

		/// <summary>
		/// Raises the DateClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnDateClick(ResourceDateEventArgs e)
		{
			if (DateClick != null)
				DateClick(this, e);
		}

		/// <summary>
		/// Occurs when a month cell is clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when a month cell is clicked.")]
		public event EventHandler<DateEventArgs> MonthCellClick;

		/// <summary>
		/// Raises the MonthCellClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnMonthCellClick(DateEventArgs e)
		{
			if (MonthCellClick != null)
				MonthCellClick(this, e);
		}

		/// <summary>
		/// Occurs when a hidden item indicator is clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when a hidden item indicator is clicked.")]
		public event EventHandler<DateEventArgs> HiddenItemClick;

		/// <summary>
		/// Raises the HiddenItemClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnHiddenItemClick(DateEventArgs e)
		{
			if (HiddenItemClick != null)
				HiddenItemClick(this, e);
		}

		/// <summary>
		/// Occurs when an item is being selected by the user.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when an item is being selected by the user.")]
		public event EventHandler<ItemMouseEventArgs> ItemClick;

		/// <summary>
		/// Raises the ItemClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemClick(ItemMouseEventArgs e)
		{
			if (ItemClick != null)
				ItemClick(this, e);
		}

		/// <summary>
		/// Occurs when an item is about to be deleted from the control.
		/// </summary>
		[Category("Item Management"),
		 Description("Occurs when an item is about to be deleted from the control.")]
		public event EventHandler<ItemConfirmEventArgs> ItemDeleting;

		/// <summary>
		/// Raises the ItemDeleting event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemDeleting(ItemConfirmEventArgs e)
		{
			if (ItemDeleting != null)
				ItemDeleting(this, e);
			InvalidateCachedBounds();
		}

		/// <summary>
		/// Occurs when a single recurring item occurrence is about to be deleted.
		/// </summary>
		[Category("Item Management"),
		 Description("Occurs when a single recurring item occurrence is about to be deleted.")]
		public event EventHandler<RecurringItemConfirmEventArgs> RecurringItemDeleting;

		/// <summary>
		/// Raises the RecurringItemDeleting event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnRecurringItemDeleting(RecurringItemConfirmEventArgs e)
		{
			if (RecurringItemDeleting != null)
				RecurringItemDeleting(this, e);
			InvalidateCachedBounds();
		}

		/// <summary>
		/// Occurs when an item has been deleted from the calendar.
		/// </summary>
		[Category("Item Management"),
		 Description("Occurs when an item has been deleted from the calendar.")]
		public event EventHandler<ItemEventArgs> ItemDeleted;

		/// <summary>
		/// Raises the ItemDeleted event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemDeleted(ItemEventArgs e)
		{
			if (ItemDeleted != null)
				ItemDeleted(this, e);
			InvalidateCachedBounds();
		}

		/// <summary>
		/// Occurs when an item is entering in-place editing mode.
		/// </summary>
		[Category("Inplace Editing"),
		 Description("Occurs when an item is entering in-place editing mode.")]
		public event EventHandler<ItemConfirmEventArgs> ItemInplaceEditStarting;

		/// <summary>
		/// Raises the ItemInplaceEditStarting event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemInplaceEditStarting(ItemConfirmEventArgs e)
		{
			if (ItemInplaceEditStarting != null)
				ItemInplaceEditStarting(this, e);
		}

		/// <summary>
		/// Occurs when an item is exiting the in-place editing mode.
		/// </summary>
		[Category("Inplace Editing"),
		 Description("Occurs when an item is exiting the in-place editing mode.")]
		public event EventHandler<ItemEditConfirmEventArgs> ItemInplaceEditEnding;

		/// <summary>
		/// Raises the ItemInplaceEditEnding event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemInplaceEditEnding(ItemEditConfirmEventArgs e)
		{
			if (ItemInplaceEditEnding != null)
				ItemInplaceEditEnding(this, e);
		}

		/// <summary>
		/// Occurs immediately after an item has edited in-place.
		/// </summary>
		[Category("Inplace Editing"),
		 Description("Occurs immediately after an item has edited in-place.")]
		public event EventHandler<ItemEventArgs> ItemInplaceEdited;

		/// <summary>
		/// Raises the ItemInplaceEdited event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemInplaceEdited(ItemEventArgs e)
		{
			if (ItemInplaceEdited != null)
				ItemInplaceEdited(this, e);
		}

		/// <summary>
		/// Occurs when an item is about to be created.
		/// </summary>
		[Category("Item Management"),
		 Description("Occurs when an item is about to be created.")]
		public event EventHandler<ItemConfirmEventArgs> ItemCreating;

		/// <summary>
		/// Raises the ItemCreating event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemCreating(ItemConfirmEventArgs e)
		{
			if (ItemCreating != null)
				ItemCreating(this, e);
			InvalidateCachedBounds();
		}

		/// <summary>
		/// Occurs immediately after an item has been created.
		/// </summary>
		[Category("Item Management"),
		 Description("Occurs immediately after an item has been created.")]
		public event EventHandler<ItemEventArgs> ItemCreated;

		/// <summary>
		/// Raises the ItemCreated event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemCreated(ItemEventArgs e)
		{
			if (ItemCreated != null)
				ItemCreated(this, e);
			InvalidateCachedBounds();
		}

		/// <summary>
		/// Occurs when an item is about to be re-timed or re-sized.
		/// </summary>
		[Category("Item Modification"),
		 Description("Occurs when an item is about to be re-timed or re-sized.")]
		public event EventHandler<ItemModifyConfirmEventArgs> ItemModifying;

		/// <summary>
		/// Raises the ItemModifying event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemModifying(ItemModifyConfirmEventArgs e)
		{
			if (ItemModifying != null)
				ItemModifying(this, e);
			InvalidateCachedBounds();
		}

		/// <summary>
		/// Occurs when an item has been re-timed or re-sized.
		/// </summary>
		[Category("Item Modification"),
		 Description("Occurs when an item has been re-timed or re-sized.")]
		public event EventHandler<ItemModifiedEventArgs> ItemModified;

		/// <summary>
		/// Raises the ItemModified event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemModified(ItemModifiedEventArgs e)
		{
			if (ItemModified != null)
				ItemModified(this, e);
			InvalidateCachedBounds();
			RegisterModifiedItem(e.Item, e.OldStartTime,
								 e.OldEndTime, e.OldResources,
								 e.ResizeStart, e.ResizeEnd);
		}

		/// <summary>
		/// Initializes item modification tracking.
		/// </summary>
		internal void BeginTrackItems()
		{
			// Tracking nests by counter. Each Begin starts a new dictionary, and only the
			// outermost End raises ItemsModified.
			trackItemCounter++;
			modifiedItemInfo = new Dictionary<Item, ModifiedItemInfo>();
		}

		/// <summary>
		/// Registers an item as modified.
		/// </summary>
		/// <param name="item">An item to register.</param>
		/// <param name="oldListLane">List lane of the item before modification.</param>
		internal void RegisterModifiedItem(Item item, int oldListLane)
		{
			if (modifiedItemInfo == null)
			{
				return;
			}

			ModifiedItemInfo info = null;
			// The first registration keeps the item's state from before the change. Later ones add
			// to it without overwriting earlier old values.
			if (!modifiedItemInfo.ContainsKey(item))
			{
				info = new ModifiedItemInfo(item);
				modifiedItemInfo.Add(item, info);
			}
			else
			{
				info = modifiedItemInfo[item];
			}

			if (!info.IsOldStartTimeSet)
			{
				info.OldStartTime = item.StartTime;
			}
			if (!info.IsOldEndTimeSet)
			{
				info.OldEndTime = item.EndTime;
			}

			info.OldListLane = oldListLane;
		}

		/// <summary>
		/// Registers an item as modified.
		/// </summary>
		/// <param name="item">An item to register.</param>
		/// <param name="oldStartTime">Start time of the item before modification.</param>
		/// <param name="oldEndTime">End time of the item before modification.</param>
		/// <param name="oldResources">Collection of resources used prior to the modifications.</param>
		/// <param name="resizeStart">True if start time of the item has been modified.</param>
		/// <param name="resizeEnd">True if end time of the item has been modified.</param>
		internal void RegisterModifiedItem(
			Item item, DateTime oldStartTime, DateTime oldEndTime,
			ResourceCollection oldResources, bool resizeStart, bool resizeEnd)
		{
			if (modifiedItemInfo == null)
			{
				return;
			}

			ModifiedItemInfo info = null;
			if (!modifiedItemInfo.ContainsKey(item))
			{
				info = new ModifiedItemInfo(item);
				modifiedItemInfo.Add(item, info);
			}
			else
			{
				info = modifiedItemInfo[item];
			}

			// Explicit old times are taken as given. The old lane is filled in only if a lane
			// change has not already recorded it.
			info.OldStartTime = oldStartTime;
			info.OldEndTime = oldEndTime;
			info.OldResources = oldResources;

			if (!info.IsOldListLaneSet)
				info.OldListLane = GetItemListLane(item);

			info.ResizeStart = resizeStart;
			info.ResizeEnd = resizeEnd;
		}

		/// <summary>
		/// Terminates tracking of item modification.
		/// </summary>
		internal void EndTrackItems()
		{
			// An End without a matching Begin, or after tracking already closed, does nothing.
			if (modifiedItemInfo == null)
			{
				return;
			}

			trackItemCounter--;
			if (trackItemCounter > 0)
			{
				return;
			}

			if (modifiedItemInfo.Count > 0)
			{
				RaiseItemsModified(modifiedItemInfo.Values);
			}

			modifiedItemInfo = null;
		}

		/// <summary>
		/// Occurs when the attempt to change an item's time or size was canceled by the user.
		/// </summary>
		[Category("Item Modification"),
		 Description("Occurs when the attempt to change an item's time or size was canceled by the user.")]
		public event EventHandler<ItemEventArgs> ItemModificationCanceled;

		/// <summary>
		/// Raises the ItemModificationCanceled event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemModificationCanceled(ItemEventArgs e)
		{
			if (ItemModificationCanceled != null)
				ItemModificationCanceled(this, e);
			InvalidateCachedBounds();
		}

		/// <summary>
		/// Occurs when the month header has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the month header has been clicked.")]
		public event EventHandler<DateEventArgs> MonthHeaderClick;

		/// <summary>
		/// Raises the MonthHeaderClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnMonthHeaderClick(DateEventArgs e)
		{
			if (MonthHeaderClick != null)
				MonthHeaderClick(this, e);
		}

		/// <summary>
		/// Occurs when a week header has been clicked in a month view.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when a week header has been clicked in a month view.")]
		public event EventHandler<DateEventArgs> MonthWeekHeaderClick;

		/// <summary>
		/// Raises the MonthWeekHeaderClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnMonthWeekHeaderClick(DateEventArgs e)
		{
			if (MonthWeekHeaderClick != null)
				MonthWeekHeaderClick(this, e);
		}

		/// <summary>
		/// Occurs when the header of a month range cell has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the header of a month range cell has been clicked.")]
		public event EventHandler<DateEventArgs> MonthRangeHeaderClick;

		/// <summary>
		/// Raises the MonthRangeHeaderClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnMonthRangeHeaderClick(DateEventArgs e)
		{
			if (MonthRangeHeaderClick != null)
				MonthRangeHeaderClick(this, e);
		}

		/// <summary>
		/// Occurs when a list view header has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when a list view header has been clicked.")]
		public event EventHandler<DateEventArgs> ListViewHeaderClick;

		/// <summary>
		/// Raises the ListViewHeaderClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnListViewHeaderClick(DateEventArgs e)
		{
			if (ListViewHeaderClick != null)
				ListViewHeaderClick(this, e);
		}

		/// <summary>
		/// Occurs when a week range header has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when a week range header has been clicked.")]
		public event EventHandler<DateEventArgs> WeekRangeHeaderClick;

		/// <summary>
		/// Raises the WeekRangeHeaderClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnWeekRangeHeaderClick(DateEventArgs e)
		{
			if (WeekRangeHeaderClick != null)
				WeekRangeHeaderClick(this, e);
		}

		/// <summary>
		/// Occurs when a column headers for a specific day in a timetable
		/// view has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when a column headers for a specific day in a timetable view has been clicked.")]
		public event EventHandler<DateEventArgs> TimetableColumnHeaderClick;

		/// <summary>
		/// Raises the TimetableColumnHeaderClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnTimetableColumnHeaderClick(DateEventArgs e)
		{
			if (TimetableColumnHeaderClick != null)
				TimetableColumnHeaderClick(this, e);
		}

		/// <summary>
		/// Occurs when one of the custom-drawn elements is about to be rendered.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when one of the custom-drawn elements is about to be rendered.")]
		public event EventHandler<DrawEventArgs> Draw;

		/// <summary>
		/// Raises the Draw event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnDraw(DrawEventArgs e)
		{
			if (Draw != null)
				Draw(this, e);
		}

		/// <summary>
		/// Occurs when the top timeline in a timetable view has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the top timeline in a timetable view has been clicked.")]
		public event EventHandler<DateEventArgs> ResourceViewTopTimelineClick;

		/// <summary>
		/// Raises the ResourceViewTopTimelineClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnResourceViewTopTimelineClick(DateEventArgs e)
		{
			if (ResourceViewTopTimelineClick != null)
				ResourceViewTopTimelineClick(this, e);
		}

		/// <summary>
		/// Occurs when the middle timeline in a timetable view has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the middle timeline in a timetable view has been clicked.")]
		public event EventHandler<DateEventArgs> ResourceViewMiddleTimelineClick;

		/// <summary>
		/// Raises the ResourceViewMiddleTimelineClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnResourceViewMiddleTimelineClick(DateEventArgs e)
		{
			if (ResourceViewMiddleTimelineClick != null)
				ResourceViewMiddleTimelineClick(this, e);
		}

		/// <summary>
		/// Occurs when the bottom timeline in a timetable view has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the bottom timeline in a timetable view has been clicked.")]
		public event EventHandler<DateEventArgs> ResourceViewBottomTimelineClick;

		/// <summary>
		/// Raises the ResourceViewBottomTimelineClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnResourceViewBottomTimelineClick(DateEventArgs e)
		{
			if (ResourceViewBottomTimelineClick != null)
				ResourceViewBottomTimelineClick(this, e);
		}

		/// <summary>
		/// Occurs when a resource header in the resources view has been clicked.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when a resource header in the resources view has been clicked.")]
		public event EventHandler<ResourceDateEventArgs> ResourceViewRowHeaderClick;

		/// <summary>
		/// Raises the ResourceViewRowHeaderClick event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnResourceViewRowHeaderClick(ResourceDateEventArgs e)
		{
			if (ResourceViewRowHeaderClick != null)
				ResourceViewRowHeaderClick(this, e);
		}

		/// <summary>
		/// Occurs when an item has been selected.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when an item has been selected.")]
		public event EventHandler<ItemSelectionEventArgs> ItemSelectionChanged;

		/// <summary>
		/// Raises the ItemSelectionChanged event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemSelectionChanged(ItemSelectionEventArgs e)
		{
			if (ItemSelectionChanged != null)
				ItemSelectionChanged(this, e);
		}

		/// <summary>
		/// Occurs before an item is about to be selected.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs before an item is about to be selected.")]
		public event EventHandler<ItemConfirmEventArgs> ItemSelecting;

		/// <summary>
		/// Raises the ItemSelecting event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemSelecting(ItemConfirmEventArgs e)
		{
			if (ItemSelecting != null)
				ItemSelecting(this, e);
		}

		/// <summary>
		/// Occurs before an item is about to be deselected.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs before an item is about to be deselected.")]
		public event EventHandler<ItemConfirmEventArgs> ItemDeselecting;

		/// <summary>
		/// Raises the ItemDeselecting event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemDeselecting(ItemConfirmEventArgs e)
		{
			if (ItemDeselecting != null)
				ItemDeselecting(this, e);
		}

		/// <summary>
		/// Occurs when the calendar is horizontally scrolled.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the calendar is horizontally scrolled.")]
		public event EventHandler HScroll;

		/// <summary>
		/// Raises the Scroll event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnHScroll(EventArgs e)
		{
			if (HScroll != null)
				HScroll(this, e);
		}

		/// <summary>
		/// Occurs when the calendar is vertically scrolled.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when the calendar is vertically scrolled.")]
		public event ScrollEventHandler VScroll;

		/// <summary>
		/// Raises the VScroll event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnVScroll(ScrollEventArgs e)
		{
			if (VScroll != null)
				VScroll(this, e);
		}

		/// <summary>
		/// Occurs when the theme property is changed.
		/// </summary>
		internal event EventHandler ThemeChanged;

		/// <summary>
		/// Raises the ThemeChanged event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		internal void OnThemeChanged(EventArgs e)
		{
			if (ThemeChanged != null)
				ThemeChanged(this, e);
		}

		/// <summary>
		/// Raises the ItemListLaneChanged event.
		/// </summary>
		/// <param name="item">Item that has been modified.</param>
		/// <param name="oldListLane">Old list lane of the item.</param>
		internal void RaiseItemListLaneChanged(Item item, int oldListLane)
		{
			OnItemListLaneChanged(new ItemListLaneChangedEventArgs(item, oldListLane));
		}

		/// <summary>
		/// Occurs when an item is moved vertically in a list view.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when an item is moved vertically in a list view.")]
		public event EventHandler<ItemListLaneChangedEventArgs> ItemListLaneChanged;

		/// <summary>
		/// Raises the ItemListLaneChanged event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemListLaneChanged(ItemListLaneChangedEventArgs e)
		{
			if (ItemListLaneChanged != null)
				ItemListLaneChanged(this, e);
			// Lane changes are also collected for ItemsModified while tracking is active.
			RegisterModifiedItem(e.Item, e.OldListLane);
		}

		/// <summary>
		/// Occurs when one or more items have been modified.
		/// </summary>
		[Category("Behavior"),
		 Description("Occurs when one or more items have been modified.")]
		public event EventHandler<ItemsEventArgs> ItemsModified;

		/// <summary>
		/// Raises the ItemsModified event.
		/// </summary>
		/// <param name="itemInfo">Collection of changed items.</param>
		internal void RaiseItemsModified(ICollection<ModifiedItemInfo> itemInfo)
		{
			OnItemsModified(new ItemsEventArgs(itemInfo));
		}

		/// <summary>
		/// Raises the ItemsModified event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnItemsModified(ItemsEventArgs e)
		{
			if (ItemsModified != null)
				ItemsModified(this, e);
		}

		#endregion

		#region Wow.

		void InvalidateCachedBounds()
		{
		}

		void InvalidateCachedBounds(Item item)
		{
		}

		#endregion

		/// <summary>
		/// Updates magnitude and visibility of item lanes.
		/// </summary>
		internal void UpdateItemLanes(DateTime? start, DateTime? end)
		{
			_root.UpdateItemLanes(start, end);
		}
	}
}
