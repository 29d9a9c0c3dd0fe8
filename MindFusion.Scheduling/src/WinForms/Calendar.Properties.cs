using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Partial class providing property accessors.
	/// </summary>
	public partial class Calendar
	{
		/// <summary>
		/// Gets or sets the culture used.
		/// </summary>
		public CultureInfo Culture
		{
			get { return _culture; }
			set
			{
				// Null is rejected before anything changes.
				if (value == null)
					throw new ArgumentNullException("value",
						MindFusion.Scheduling.Resources.GetString("ExNullArgument", "Culture"));

				_culture = value;

				// The format info is re-cloned from the new culture only when one already exists,
				// so the constructor's first call leaves it for the explicit clone.
				if (_formatInfo != null)
				{
					_formatInfo = _culture.DateTimeFormat.Clone()
						as DateTimeFormatInfo;
				}

				// The view is rebuilt because month and day names and week layout depend on the
				// culture.
				UpdateView();
			}
		}

		/// <summary>
		/// Gets or sets the scrolling position of the calendar.
		/// </summary>
		public Point ScrollPosition
		{
			get { return _controls.ScrollPosition; }
			set { _controls.ScrollPosition = value; }
		}

		private bool ShouldSerializeScrollPosition()
		{
			Point sp = ScrollPosition;
			return sp.X != 0 || sp.Y != 0;
		}

		private void ResetScrollPosition()
		{
			ScrollPosition = new Point(0, 0);
		}

		internal ViewSettings CurrentSettings
		{
			get { return _currentSettings; }
		}

		/// <summary>
		/// Gets or sets the type of the current view.
		/// </summary>
		public CalendarView CurrentView
		{
			get { return _currentView; }
			set
			{
				if (_currentView != value)
				{
					_currentView = value;
					// The edit is committed before the view changes, because its editor is
					// positioned over cells that are about to be replaced.
					EndInplaceEdit(true);
					UpdateView();
				}
			}
		}

		private bool ShouldSerializeCurrentView()
		{
			return CurrentView != CalendarView.SingleMonth;
		}

		private void ResetCurrentView()
		{
			CurrentView = CalendarView.SingleMonth;
		}

		/// <summary>
		/// Gets or sets an image list that provides images for month day cells.
		/// </summary>
		public ImageList ImageList
		{
			get { return _imageList; }
			set
			{
				_imageList = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeImageList()
		{
			return ImageList != null;
		}

		private void ResetImageList()
		{
			ImageList = null;
		}

		internal ResourceCache Images
		{
			get { return _images; }
		}

		/// <summary>
		/// Gets or sets the schedule where the viewed items are stored.
		/// </summary>
		public Schedule Schedule
		{
			get { return _schedule; }
			set
			{
				if (value == null)
					throw new ArgumentNullException(
						"value",
						MindFusion.Scheduling.Resources.GetString("ExNullArgument", "Schedule"));

				if (_schedule != value)
				{
					// Handlers are moved from the old schedule to the new one, so the old schedule
					// no longer drives this control.
					if (_schedule != null)
					{
						_schedule.Changed -= OnScheduleChanged;
						_schedule.ItemsChanged -= OnItemsChanged;
						_schedule.RecurrenceReset -= OnRecurrenceReset;
						_schedule.ItemStartTimeChanged -= OnItemStartTimeChanged;
						_schedule.ItemEndTimeChanged -= OnItemEndTimeChanged;
						_schedule.ItemVisualsChanged -= OnItemVisualsChanged;
					}

					_schedule = value;
					_schedule.Changed += OnScheduleChanged;
					_schedule.ItemsChanged += OnItemsChanged;
					_schedule.RecurrenceReset += OnRecurrenceReset;
					_schedule.ItemStartTimeChanged += OnItemStartTimeChanged;
					_schedule.ItemEndTimeChanged += OnItemEndTimeChanged;
					_schedule.ItemVisualsChanged += OnItemVisualsChanged;

					// The new schedule's items need a fresh cell tree.
					UpdateView();
				}
			}
		}

		internal bool HasRecurrences
		{
			get
			{
				foreach (Item item in _schedule.Items)
					if (item.RecurrenceState == RecurrenceState.Master)
						return true;
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the index of the first visible item in List view orientation.
		/// </summary>
		[Category("Behavior"),
		 DefaultValue(0),
		 Description("Gets or sets the index of the first visible list lane in list view orientation")]
		public int ItemScroll
		{
			get
			{
				// ItemScroll is the first visible lane. It is tied to the scroll bar across the
				// lane axis and is 0 outside virtual list views.
				if (!IsVirtualListView)
					return 0;

				if (_listViewSettings.Orientation == Orientation.Horizontal)
					return _controls.VScrollPos;
				else
					return _controls.HScrollPos;
			}
			set
			{
				if (!IsVirtualListView)
					return;

				// The NoMove setters change the position without moving the content.
				if (_listViewSettings.Orientation == Orientation.Horizontal)
					_controls.VScrollPosNoMove = value;
				else
					_controls.HScrollPosNoMove = value;
			}
		}

		/// <summary>
		/// Gets or sets the position of the vertical scroll bar.
		/// </summary>
		[Category("Behavior"),
		 Description("Gets or sets the position of the vertical scroll bar.")]
		public int VScrollPos
		{
			get { return _controls.VScrollPos; }
			set { _controls.VScrollPos = value; }
		}

		/// <summary>
		/// Gets or sets the small change of the vertical scroll bar.
		/// </summary>
		[Category("Behavior"),
		 Description("Gets or sets the size of the vertical scroll bar's small change.")]
		public int VScrollerSmallChange
		{
			get { return _controls.VScrollerSmallChange; }
			set { _controls.VScrollerSmallChange = value; }
		}

		/// <summary>
		/// Gets or sets the position of the horizontal scroll bar.
		/// </summary>
		[Category("Behavior"),
		 Description("Gets or sets the position of the horizontal scroll bar.")]
		public int HScrollPos
		{
			get { return _controls.HScrollPos; }
			set { _controls.HScrollPos = value; }
		}

		/// <summary>
		/// Gets or sets the small change of the horizontal scroll bar.
		/// </summary>
		[Category("Behavior"),
		 Description("Gets or sets the size of the horizontal scroll bar's small change.")]
		public int HScrollerSmallChange
		{
			get { return _controls.HScrollerSmallChange; }
			set { _controls.HScrollerSmallChange = value; }
		}

		/// <summary>
		/// Gets an object that specifies settings for the month range view.
		/// </summary>
		[Category("View Settings"),
		 Description("Gets an object that specifies settings for the month range view."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public MonthRangeSettings MonthRangeSettings
		{
			get { return _monthRangeSettings; }
		}

		private bool ShouldSerializeMonthRangeSettings()
		{
			return _monthRangeSettings.ShouldSerialize();
		}

		private void ResetMonthRangeSettings()
		{
			_monthRangeSettings.Reset();
		}

		/// <summary>
		/// Gets an object that specifies settings for the month view.
		/// </summary>
		[Category("View Settings"),
		 Description("Gets an object that specifies settings for the month view."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public MonthSettings MonthSettings
		{
			get { return _monthSettings; }
		}

		private bool ShouldSerializeMonthSettings()
		{
			return _monthSettings.ShouldSerialize();
		}

		private void ResetMonthSettings()
		{
			_monthSettings.Reset();
		}

		/// <summary>
		/// Gets an object that specifies settings specific to List V/H.
		/// </summary>
		[Category("View Settings"),
		 Description("Gets an object that specifies settings specific to List V/H."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public ListViewSettings ListViewSettings
		{
			get { return _listViewSettings; }
		}

		private bool ShouldSerializeListViewSettings()
		{
			return _listViewSettings.ShouldSerialize();
		}

		private void ResetListViewSettings()
		{
			_listViewSettings.Reset();
		}

		internal CellSettings CellSettings
		{
			get
			{
				// The month range view shares the single month's day settings; the timetable and
				// resource views fall back to them as well.
				switch(_currentView)
				{
					case CalendarView.MonthRange:
					case CalendarView.SingleMonth:
						return _monthSettings.DaySettings;
					case CalendarView.List:
						return _listViewSettings.CellSettings;
					case CalendarView.WeekRange:
						return _weekRangeSettings.DaySettings;
					default:
						return _monthSettings.DaySettings;
				}
			}
		}

		/// <summary>
		/// Gets an object that specifies settings specific to Week Range.
		/// </summary>
		[Category("View Settings"),
		 Description("Gets an object that specifies settings specific to Week Range."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public WeekRangeSettings WeekRangeSettings
		{
			get { return _weekRangeSettings; }
		}

		private bool ShouldSerializeWeekRangeSettings()
		{
			return _weekRangeSettings.ShouldSerialize();
		}

		private void ResetWeekRangeSettings()
		{
			_weekRangeSettings.Reset();
		}

		/// <summary>
		/// Gets an object that specifies settings for the timetable view.
		/// </summary>
		[Category("View Settings"),
		 Description("Gets an object that specifies settings for the timetable view."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public TimetableSettings TimetableSettings
		{
			get { return _timetableSettings; }
		}

		private bool ShouldSerializeTimetableSettings()
		{
			return _timetableSettings.ShouldSerialize();
		}

		private void ResetTimetableSettings()
		{
			_timetableSettings.Reset();
		}

		/// <summary>
		/// Gets an object that specifies settings for the resource view.
		/// </summary>
		[Category("View Settings"),
		 Description("Gets an object that specifies settings for the resource view."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public ResourceViewSettings ResourceViewSettings
		{
			get { return _resourceViewSettings; }
		}

		private bool ShouldSerializeResourceViewSettings()
		{
			return _resourceViewSettings.ShouldSerialize();
		}

		private void ResetResourceViewSettings()
		{
			_resourceViewSettings.Reset();
		}

		/// <summary>
		/// Gets an object that specifies settings for item appearance and behavior.
		/// </summary>
		[Category("Item Settings"),
		 Description("Gets an object that specifies settings for item appearance and behavior."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public ItemSettings ItemSettings
		{
			get { return _itemSettings; }
		}

		private bool ShouldSerializeItemSettings()
		{
			return _itemSettings.ShouldSerialize();
		}

		private void ResetItemSettings()
		{
			_itemSettings.Reset();
		}
        
		/// <summary>
		/// Gets or sets the starting date of the visible period.
		/// </summary>
        [Category("Behavior"),
         Description("Gets or sets the starting date of the visible period.")]
		public DateTime Date
		{
			get { return _date; }
			set
			{
				if (_date == value)
				{
					return;
				}
				DateTime oldDate = _date;
				_date = value;
				// When the timetable shows only the old Date, it follows the new Date. A list the
				// user has customised is left alone.
				if (_timetableSettings.Dates.Count == 1 &&
					_timetableSettings.Dates[0] == oldDate)
				{
					_timetableSettings.Dates[0] = value;
				}
				UpdateView();
			}
		}

		/// <summary>
		/// Gets or sets the ending date of the visible period.
		/// </summary>
        [Category("Behavior"),
         Description("Gets or sets the ending date of the visible period.")]
        public DateTime EndDate
		{
			get { return _endDate; }
			set
			{
				if (_endDate == value)
				{
					return;
				}
				// EndDate only triggers a rebuild; the cells decide how to use it.
				_endDate = value;
				UpdateView();
			}
		}

		/// <summary>
		/// Gets an object that specifies the calendar's selection.
		/// </summary>
		[Category("Behavior"),
		 Description("Gets an object that specifies the calendar's selection."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public Selection Selection
		{
			get { return _selection; }
		}

		private bool ShouldSerializeSelection()
		{
			return _selection.ShouldSerialize();
		}

		private void ResetSelection()
		{
			_selection.ResetProperties();
		}

		/// <summary>
		/// Gets an object that manages the selection status of the calendar's items.
		/// </summary>
		[Browsable(false)]
		public ItemSelection ItemSelection
		{
			get { return _itemSelection; }
		}

		/// <summary>
		/// Gets a collection containing date styles that apply to a specific date range.
		/// </summary>
		[Category("Styles"),
		 Description("Gets a collection containing date styles that apply to a specific date range."),
		 DesignerSerializationVisibility(
		 	DesignerSerializationVisibility.Content)]
		public DateStyleCollection DayStyles
		{
			get { return _dayStyles; }
		}

		private bool ShouldSerializeDayStyles()
		{
			return _dayStyles.Count > 0;
		}

		private void ResetDayStyles()
		{
			_dayStyles.Clear();
		}

		/// <summary>
		/// Gets a collection containing date styles that apply to a specific month.
		/// </summary>
		[Category("Styles"),
		 Description("Gets a collection containing date styles that apply to a specific month."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public DateStyleCollection MonthStyles
		{
			get { return _monthStyles; }
		}

		private bool ShouldSerializeMonthStyles()
		{
			return _monthStyles.Count > 0;
		}

		private void ResetMonthStyles()
		{
			_monthStyles.Clear();
		}

		/// <summary>
		/// Gets a collection containing date styles that apply to weeks days.
		/// </summary>
		[Category("Styles"),
		 Description("Gets a collection containing date styles that apply to weeks days."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public DayOfWeekStyleCollection DayOfWeekStyles
		{
			get { return _dayOfWeekStyles; }
		}

		private bool ShouldSerializeDayOfWeekStyles()
		{
			return _dayOfWeekStyles.Count > 0;
		}

		private void ResetDayOfWeekStyles()
		{
			_dayOfWeekStyles.Clear();
		}

		/// <summary>
		/// Gets or sets whether in-place editing of items is allowed.
		/// </summary>
		[DefaultValue(true),
		 Category("Behavior"),
		 Description("Gets or sets whether in-place editing of items is allowed.")]
		public bool AllowInplaceEdit
		{
			get { return _allowInplaceEdit; }
			set
			{
				if (_allowInplaceEdit == value)
				{
					return;
				}
				_allowInplaceEdit = value;
			}
		}

		/// <summary>
		/// Gets or sets whether creating items by typing is allowed.
		/// </summary>
		[DefaultValue(true),
		 Category("Behavior"),
		 Description("Gets or sets whether creating items by typing is allowed.")]
		public bool AllowInplaceCreate
		{
			get { return _allowInplaceCreate; }
			set
			{
				if (_allowInplaceCreate == value)
				{
					return;
				}
				_allowInplaceCreate = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the control auto-scrolls its contents.
		/// </summary>
		[DefaultValue(true),
		 Category("Behavior"),
		 Description("Gets or sets whether the control auto-scrolls its contents.")]
		public bool AllowAutoScroll
		{
			get { return _allowAutoScroll; }
			set
			{
				if (_allowAutoScroll == value)
				{
					return;
				}
				_allowAutoScroll = value;
			}
		}

		/// <summary>
		/// Gets a copy of the format information used to layout the calendar.
		/// </summary>
		[Browsable(false)]
		public DateTimeFormatInfo DateTimeFormat
		{
			// The getter hands out the live instance, not a copy, so changes made through it
			// affect the calendar without a repaint.
			get { return _formatInfo; }
			set
			{
				if (_formatInfo == value)
				{
					return;
				}
				_formatInfo = value;
				Update(UpdateType.Repaint, CellTypes.All);
			}
		}

		/// <summary>
		/// Gets/sets the type that is used for interactively created items.
		/// </summary>
		[Category("Item Management"),
		 Description("Gets/sets the type being created when the user types to create new items."),
		 DefaultValue(typeof(Appointment))]
		public Type InteractiveItemType
		{
			get { return _interactiveItemType; }
			set
			{
				if (value != null)
				{
					Type itemType = typeof(Item);
					// Only Item or a subclass is allowed. Null is accepted and disables
					// typing-to-create.
					if (!value.IsSubclassOf(itemType) && !value.Equals(itemType))
					{
						throw new ArgumentException(
							MindFusion.Scheduling.Resources.GetString(
								"ExBadType", value.ToString(),
								"InteractiveItemType", itemType.ToString()));
					}
				}

				if (_interactiveItemType == value)
				{
					return;
				}
				_interactiveItemType = value;
			}
		}

		/// <summary>
		/// Gets/sets a value indicating which of calendar element
		/// should be custom-drawn by the calendar.
		/// </summary>
		[Category("Positioning"),
		 Description("Gets/sets a value indicating which of calendar element should be custom-drawn by the calendar.")]
		public CustomDrawElements CustomDraw
		{
			get { return _customDraw; }
			set
			{
				if (_customDraw == value)
				{
					return;
				}
				_customDraw = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeCustomDraw()
		{
			return CustomDraw != CustomDrawElements.None;
		}

		private void ResetCustomDraw()
		{
			CustomDraw = CustomDrawElements.None;
		}

		/// <summary>
		/// Specifies the distance in pixels from the right/top bottom of the control to either
		/// vertical or horizontal scrollbar. Applies to both scrollbars.
		/// </summary>
		[Category("Positioning"),
		 DefaultValue(2),
		 Description("Specifies the distance in pixels from the right/top bottom of the control" +
		 " to either vertical or horizontal scrollbar. Applies to both scrollbars.")]
		public int ButtonOffset
		{
			get
			{
				return _buttonOffset;
			}
			set
			{
				// Values below 1 are rejected, so at least a 1 px offset remains.
				if (value < 1)
				{
					Utilities.RaiseArgumentOutOfRangeException("value",
						MindFusion.Scheduling.Resources.GetString("ExBelowLowBound",
						value, "ButtonOffset", 0));
				}

				if (_buttonOffset == value)
				{
					return;
				}
				_buttonOffset = value;
				UpdateButtons();
			}
		}

		/// <summary>
		/// Specified the size of the scrollbar buttons. If set to 0, the buttons
		/// will have standard scrollbar heights and widths.
		/// </summary>
		[Category("Positioning"),
		 DefaultValue(0),
		 Description("Specified the size of the scrollbar buttons." +
		 " If set to 0, the buttons will have standard scrollbar heights and widths.")]
		public int ButtonSize
		{
			get
			{
				return _buttonSize;
			}
			set
			{
				// Zero means the buttons use the standard scroll bar size.
				if (value < 0)
				{
					Utilities.RaiseArgumentOutOfRangeException("value",
						MindFusion.Scheduling.Resources.GetString("ExBelowLowBound",
						value, "ButtonSize", 0));
				}
				if (_buttonSize == value)
				{
					return;
				}
				_buttonSize = value;
				UpdateButtons();
			}
		}

		/// <summary>
		/// Gets or set the current theme.
		/// </summary>
		[DefaultValue(0),
		 Category("Theme"),
		 RefreshProperties(RefreshProperties.Repaint),
		 Description("Gets or set he current theme.")]
		public ThemeType Theme
		{
			get
			{
				// Themes are matched by reference against the built-in instances. A custom theme
				// applied through ApplyTheme reads back as Standard.
				if (_theme == MindFusion.Scheduling.WinForms.Theme.Standard)
					return ThemeType.Standard;
				else if (_theme == MindFusion.Scheduling.WinForms.Theme.LightBlue)
					return ThemeType.LightBlue;
				else if (_theme == MindFusion.Scheduling.WinForms.Theme.LightBrown)
					return ThemeType.LightBrown;

				return ThemeType.Standard;
			}
			set
			{
				// Any other ThemeType is ignored.
				switch (value)
				{
					case ThemeType.Standard:
						ApplyTheme(MindFusion.Scheduling.WinForms.Theme.Standard, false);
						break;
					case ThemeType.LightBlue:
						ApplyTheme(MindFusion.Scheduling.WinForms.Theme.LightBlue, false);
						break;
					case ThemeType.LightBrown:
						ApplyTheme(MindFusion.Scheduling.WinForms.Theme.LightBrown, false);
						break;
				}
			}
		}

		private bool ShouldSerializeTheme()
		{
			return Theme != ThemeType.Standard;
		}

		private void ResetTheme()
		{
			Theme = ThemeType.Standard;
		}

		/// <summary>
		/// Gets or sets how the buttons and scroll bars are drawn; Unspecified takes the theme's.
		/// </summary>
		[Category("Theme"),
		 DefaultValue(ControlAppearance.Unspecified),
		 Description("Gets or sets how the buttons and scroll bars are drawn.")]
		public ControlAppearance ControlAppearance
		{
			get { return _controlAppearance != ControlAppearance.Unspecified ? _controlAppearance : _theme.ControlAppearance; }
			set
			{
				_controlAppearance = value;
				InvalidateAppearance();
			}
		}

		/// <summary>
		/// Gets the brushes and colours of the buttons and scroll bars.
		/// </summary>
		[Category("Theme"),
		 Description("Gets the brushes and colours of the buttons and scroll bars."),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ControlStyle ControlStyle
		{
			get { return _controlStyle; }
		}

		/// <summary>
		/// Gets or sets the quality of the text drawn in the calendar.
		/// </summary>
		[Category("Appearance"),
		 DefaultValue(System.Drawing.Text.TextRenderingHint.SystemDefault),
		 Description("Gets or sets the quality of the text drawn in the calendar.")]
		public System.Drawing.Text.TextRenderingHint TextRendering
		{
			get { return _textRendering; }
			set
			{
				_textRendering = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Repaints the buttons and scroll bars (the horizontal one sits in a panel, which a
		/// recursive Invalidate does not reach under Mono).
		/// </summary>
		internal void InvalidateAppearance()
		{
			_controls.InvalidateAppearance();
		}

		private ControlAppearance _controlAppearance = ControlAppearance.Unspecified;
		private ControlStyle _controlStyle;
		private System.Drawing.Text.TextRenderingHint _textRendering;

		/// <summary>
		/// Gets/sets the first day of the week weekend days.
		/// </summary>
		[Category("Behavior"),
		 DefaultValue(DayOfWeek.Saturday),
		 Description("Gets/sets the first day of the week weekend days.")]
		public DayOfWeek FirstWeekendDay
		{
			get { return _firstWeekendDay; }
			set
			{
				if (_firstWeekendDay == value)
					return;

				_firstWeekendDay = value;
				Update(UpdateType.Rebuild, CellTypes.All);
			}
		}

		/// <summary>
		/// Gets/sets whether to delay in-place edit on left mouse button
		/// when it hits an already selected item.
		/// </summary>
		[DefaultValue(true),
		 Category("Behavior"),
		 Description("Gets/sets whether to delay in-place edit on left mouse button when it hits an already selected item.")]
		public bool DelayInplaceEdit
		{
			get { return _delayInplaceEdit; }
			set
			{
				_delayInplaceEdit = value;
			}
		}


		/// <summary>
		/// Gets or sets the collection of contacts associated with the calendar.
		/// </summary>
		[Category("Data Management"),
		 Description("Gets or sets the collection of contacts associated with the calendar."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public ContactCollection Contacts
		{
			get { return _contacts; }
		}

		private bool ShouldSerializeContacts()
		{
			return _contacts.Count > 0;
		}

		private void ResetContacts()
		{
			_contacts.Clear();
		}

		/// <summary>
		/// Gets or sets the collection of resources associated with the calendar.
		/// </summary>
		[Category("Data Management"),
		 Description("Gets or sets the collection of resources associated with the calendar."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public ResourceCollection Resources
		{
			get { return _resources; }
		}

		private bool ShouldSerializeResources()
		{
			return _resources.Count > 0;
		}

		private void ResetResources()
		{
			_resources.Clear();
		}

		/// <summary>
		/// Gets or sets the collection of locations associated with the calendar.
		/// </summary>
		[Category("Data Management"),
		 Description("Gets or sets the collection of locations associated with the calendar."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public LocationCollection Locations
		{
			get { return _locations; }
		}

		private bool ShouldSerializeLocations()
		{
			return _locations.Count > 0;
		}

		private void ResetLocations()
		{
			_locations.Clear();
		}

		/// <summary>
		/// Gets or sets the collection of tasks associated with the calendar.
		/// </summary>
		[Category("Data Management"),
		 Description("Gets or sets the collection of tasks associated with the calendar."),
		 DesignerSerializationVisibility(
			DesignerSerializationVisibility.Content)]
		public TaskCollection Tasks
		{
			get { return _tasks; }
		}

		private bool ShouldSerializeTasks()
		{
			return _tasks.Count > 0;
		}

		private void ResetTasks()
		{
			_tasks.Clear();
		}

		/// <summary>
		/// Gets or sets way in which items are grouped in timetable and other views.
		/// </summary>
		[Category("Grouping and Filtering"),
		 DefaultValue(GroupType.None),
		 Description("Gets or sets way in which items are grouped in timetable and other views.")]
		public GroupType GroupType
		{
			get { return _groupType; }
			set
			{
				if (_groupType == value)
				{
					return;
				}
				// Grouping changes the cell structure, so a full rebuild is done.
				_groupType = value;
				Update(UpdateType.Rebuild, CellTypes.All);
			}
		}

		private bool ShouldSerializeGroupType()
		{
			return GroupType != GroupType.None;
		}

		private void ResetGroupType()
		{
			GroupType = GroupType.None;
		}

		/// <summary>
		/// Gets or sets the format for displaing the name of the contact
		/// in the header cell of the contact columns. Specify 'F' for first name,
		/// 'M' for middle name and 'L' for last name. Spaces and punctuation
		/// marks will be trimmed.
		/// </summary>
		[DefaultValue("F M L"),
		 Category("Appearance"),
		 Description("Gets or sets the format for displaing the name of the contact in the header cell of the contact columns. Specify 'F' for first name, 'M' for middle name and 'L' for last name. Spaces and punctuation marks will be trimmed.")]
		public string ContactNameFormat
		{
			get { return _contactNameFormat; }
			set
			{
				// Null is rejected; an empty format gives empty headers.
				if (value == null)
					throw new ArgumentNullException("value",
						MindFusion.Scheduling.Resources.GetString("ExNullArgument", "ContactNameFormat"));

				if (_contactNameFormat == value)
				{
					return;
				}
				_contactNameFormat = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or set the minimum length to use when adding new items. The value is in minutes.
		/// </summary>
		[Category("Item Management"),
		 DefaultValue(0),
		 Description("Gets or set the minimum length to use when adding new items. The value is in minutes.")]
		public int MinItemLength
		{
			get
			{
				return _minItemLength;
			}
			set
			{
				if (_minItemLength == value)
				{
					return;
				}
				_minItemLength = value;
			}
		}

		internal GroupType RealGroupType
		{
			get
			{
				// Grouping by an empty collection counts as no grouping, so views never build zero
				// columns.
				switch (_groupType)
				{
					case GroupType.GroupByContacts:
						if (_contacts.Count == 0)
							return GroupType.None;
						break;
					case GroupType.GroupByResources:
						if (_resources.Count == 0)
							return GroupType.None;
						break;
					case GroupType.GroupByLocations:
						if (_locations.Count == 0)
							return GroupType.None;
						break;
					case GroupType.GroupByTasks:
						if (_tasks.Count == 0)
							return GroupType.None;
						break;
					case GroupType.Custom:
						// A custom grouping groups the resources of CustomGroupType.
						if (GetGroupResources(GroupType.Custom, _customGroupType).Count == 0)
							return GroupType.None;
						return GroupType.GroupByResources;
					default:
						break;
				}
				return _groupType;
			}
		}

		internal DayOfWeek SecondWeekendDay
		{
			// The second weekend day is the day after the first, wrapping Saturday to Sunday.
			get { return (DayOfWeek)(((int)_firstWeekendDay + 1) % 7); }
		}

		internal bool IsRightToLeft
		{
			get
			{
				return false;
			}
		}

		internal bool IsGrouped
		{
			get
			{
				return RealGroupType == GroupType.GroupByContacts ||
					   RealGroupType == GroupType.GroupByResources ||
					   RealGroupType == GroupType.GroupByLocations ||
					   RealGroupType == GroupType.GroupByTasks;
			}
		}

		/// <summary>
		/// Gets or sets whether to ensure that the newly selected region is visible.
		/// </summary>
		[DefaultValue(true),
		 Category("Behavior"),
		 Description("Gets or sets whether to ensure that the newly selected region is visible.")]
		public bool EnsureVisibleSelection
		{
			get { return _ensureVisibleSelection; }
			set { _ensureVisibleSelection = value; }
		}

		/// <summary>
		/// Gets or sets whether to allow end-user to create and resize items by dragging.
		/// </summary>
		[DefaultValue(false),
		 Category("Behavior"),
		 Description("Gets or sets whether to allow end-user to create and resize items by dragging.")]
		public bool EnableDragCreate
		{
			get { return _enableDragCreate; }
			set { _enableDragCreate = value; }
		}

		/// <summary>
		/// Gets or sets the color which should be displayed transparent in
		/// various image property offered by the Calendar class.
		/// </summary>
		[Category("Appearance"),
		 Description("Gets or sets the color which should be displayed transparent in calendar images.")]
		public Color ColorKey
		{
			get { return _colorKey; }
			set
			{
				if (_colorKey.Equals(value))
				{
					return;
				}
				_colorKey = value;
				Invalidate();
			}
		}

		private bool ShouldSerializeColorKey()
		{
			return !_colorKey.Equals(Color.Empty);
		}

		private void ResetColorKey()
		{
			ColorKey = Color.Empty;
		}

		/// <summary>
		/// Gets or sets whether to automatically start in-place edit after a
		/// calendar item is modified by the user.
		/// </summary>
		[DefaultValue(false),
		 Category("Behavior"),
		 Description("Gets or sets whether to automatically start in-place edit after a calendar item is modified by the user.")]
		public bool StartEditAfterModify
		{
			get { return _startEditAfterModify; }
			set { _startEditAfterModify = value; }
		}

		internal ICell Root
		{
			get { return _root; }
		}

		internal static bool IsControlDown
		{
			get
			{
				return false;
			}
		}

		internal static bool IsShiftDown
		{
			get
			{
				return false;
			}
		}

		internal static bool IsAltDown
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets or sets whether to make the horizontal scrollbar visible.
		/// </summary>
		[Category("Positioning"),
		 DefaultValue(State.Unspecified),
		 Description("Gets or sets whether to make the horizontal scrollbar visible.")]
		public State HScrollerVisible
		{
			get { return _controls.HScrollerVisible; }
			set
			{
				if (_controls.HScrollerVisible == value)
				{
					return;
				}
				_controls.HScrollerVisible = value;
				// Visibility changes the paint area, so the root bounds are updated at once.
				_root.Bounds = GetPaintBounds();
				Invalidate();
			}
		}

		private bool ShouldSerializeHScrollerVisible()
		{
			return _controls.HScrollerVisible != State.Unspecified;
		}

		private void ResetHScrollerVisible()
		{
			_controls.HScrollerVisible = State.Unspecified;
		}

		/// <summary>
		/// Use to control the visibility of the vertical scrollbar.
		/// </summary>
		[DefaultValue(State.Unspecified),
		 Category("Positioning"),
		 Description("Use to control the visibility of the vertical scrollbar.")]
		public State VScrollerVisible
		{
			get { return _controls.VScrollerVisible; }
			set
			{
				if (_controls.VScrollerVisible == value)
				{
					return;
				}
				_controls.VScrollerVisible = value;
				_root.Bounds = GetPaintBounds();
				Invalidate();
			}
		}

		private bool ShouldSerializeVScrollerVisible()
		{
			return _controls.VScrollerVisible != State.Unspecified;
		}

		private void ResetVScrollerVisible()
		{
			_controls.VScrollerVisible = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets the current time marker used by Timetable and List views.
		/// </summary>
		[Category("Behavior"),
		 Description("Gets or sets the current time marker used by Timetable and List views.")]
		public DateTime CurrentTime
		{
			get
			{
				// MinValue means no fixed time, and the clock is read on every access.
				if (_currentTime == DateTime.MinValue)
					return DateTime.Now;
				return _currentTime;
			}
			set
			{
				_currentTime = value;
			}
		}

		private bool ShouldSerializeCurrentTime()
		{
			return _currentTime != DateTime.MinValue;
		}

		private void ResetCurrentTime()
		{
			CurrentTime = DateTime.MinValue;
		}

		/// <summary>
		/// Gets or sets whether to allow elemination of items by using them
		/// over areas which are dead for items.
		/// </summary>
		[DefaultValue(true),
		 Category("Behavior"),
		 Description("Gets or sets whether to allow elemination of items by using them over areas which are dead for items.")]
		public bool DragItemsOnDisabledAreas
		{
			get { return _dragItemsOnDisabledAreas; }
			set { _dragItemsOnDisabledAreas = value; }
		}
	
		/// <summary>
		/// Gets or sets the ways to modify items.
		/// </summary>
		[DefaultValue(ItemModificationStyle.InPlace),
		 Category("Behavior"),
		 Description("Gets or sets the ways to modify items.")]
		public ItemModificationStyle ItemModificationStyle
		{
			get { return _itemModificationStyle; }
			set { _itemModificationStyle = value; }
		}

		private bool ShouldSerializeItemModificationStyle()
		{
			return _itemModificationStyle != ItemModificationStyle.InPlace;
		}

		private void ResetItemModificationStyle()
		{
			ItemModificationStyle = ItemModificationStyle.InPlace;
		}

		internal bool IsVirtualListView
		{
			get
			{
				// This is a list view whose items scroll by lanes rather than by pixels.
				return _currentView == CalendarView.List &&
					_listViewSettings.EnableVirtualItemSpace == State.Enabled;
			}
		}

		/// <summary>
		/// The text associated with the control.
		/// </summary>
		public new string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// Determines the display font of text in the control.
		/// </summary>
		public new Font Font
		{
			get { return base.Font; }
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// Determines the text color of the control.
		/// </summary>
		public new Color ForeColor
		{
			get { return base.ForeColor; }
			set
			{
				base.ForeColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the background color for the control.
		/// </summary>
		public new Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				base.BackColor = value;
			}
		}
	}
}
