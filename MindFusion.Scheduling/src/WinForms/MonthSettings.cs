/*
 * Holds the month view options of a calendar, each in a field that keeps a sentinel value while
 * the option is unset. A getter returns the stored value when set, otherwise the value from the
 * calendar theme's MonthSettings, otherwise a built-in default when there is no calendar. A setter
 * checks the range, ignores an unchanged value and reports any change through
 * OnInternalSettingsChanged, naming an update type and the affected cell types. The day cell
 * settings and the two styles feed the same notification through their own change events.
 * ShouldSerialize and Reset walk every option, and each reset goes through the option's setter, so
 * clearing a value notifies the same way setting it does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Specifies month view settings.
	/// </summary>
	public sealed class MonthSettings : ViewSettings
	{
		/// <summary>
		/// Every field starts at its own unset sentinel so that the getters defer to the theme. The
		/// sentinel is -1 for most sizes and counts, -2 for HeaderSpacing and -3 for
		/// TrailingWeekCount, because -1 is a valid stored value for those two and -2 also for
		/// TrailingWeekCount.
		/// </summary>
		internal MonthSettings(Calendar calendar) : base(calendar)
		{
			// Changes made inside the day cell settings reach this view through
			// OnDaySettingsChanged and are passed on with their own update type and cell types.
			_daySettings = new CellSettings(calendar, CellSettingsType.Month);
			_daySettings.InternalSettingsChanged +=
				new EventHandler<SettingsChangedEventArgs>(OnDaySettingsChanged);

			_headerStyle = MonthHeaderStyles.Unspecified;
			_showDayOfWeek = State.Unspecified;
			_weekHeaderStyle = MonthWeekHeaderStyle.Unspecified;
			_showPaddingDays = State.Unspecified;

			_daySpacing = -1;
			_contentsMargin = -1;
			_margin = -1;
			_headerSpacing = -2;
			_mainHeaderHeight = -1;
			_subHeaderHeight = -1;
			_weekNumbersHeaderWidth = -1;
			_titleFormat = null;
			_dayOfWeekFormat = DayOfWeekFormat.Unspecified;
			_weekHeaderFormat = null;
			_leadingWeekCount = -1;
			_trailingWeekCount = -3;
			_cellLayout = MonthCellLayout.Unspecified;
			_hideTrailingWeeks = State.Unspecified;
			_showPaddingItems = State.Unspecified;

			// With a calendar, both styles are built from the theme's month styles and subscribed,
			// so edits to them trigger a rebound, and a later theme switch relinks them through
			// OnThemeChanged. Without a calendar they are plain Styles with no handler attached,
			// so edits to them notify nothing until a setter assigns a new style.
			if (calendar != null)
			{
				_style = new Style(calendar.GetTheme().MonthSettings.Style);
				_style.Changed += new EventHandler(OnStyleChanged);

				_paddingDaysStyle = new Style(calendar.GetTheme().MonthSettings.PaddingDaysStyle);
				_paddingDaysStyle.Changed += new EventHandler(OnStyleChanged);

				calendar.ThemeChanged += new EventHandler(OnThemeChanged);
			}
			else
			{
				_style = new Style();
				_paddingDaysStyle = new Style();
			}
		}

		internal bool ShouldSerialize()
		{
			// Returns at the first option whose field differs from its sentinel, or whose nested
			// settings or style report something to serialize.
			return
				this.ShouldSerializeCellLayout() ||
				this.ShouldSerializeContentsMargin() ||
				this.ShouldSerializeDayOfWeekFormat() ||
				this.ShouldSerializeDaySettings() ||
				this.ShouldSerializeDaySpacing() ||
				this.ShouldSerializeHeaderSpacing() ||
				this.ShouldSerializeHeaderStyle() ||
				this.ShouldSerializeHideTrailingWeeks() ||
				this.ShouldSerializeLeadingWeekCount() ||
				this.ShouldSerializeMainHeaderHeight() ||
				this.ShouldSerializeMargin() ||
				this.ShouldSerializePaddingDaysStyle() ||
				this.ShouldSerializeShowDayOfWeek() ||
				this.ShouldSerializeShowPaddingDays() ||
				this.ShouldSerializeShowPaddingItems() ||
				this.ShouldSerializeStyle() ||
				this.ShouldSerializeSubHeaderHeight() ||
				this.ShouldSerializeTitleFormat() ||
				this.ShouldSerializeTrailingWeekCount() ||
				this.ShouldSerializeWeekHeaderFormat() ||
				this.ShouldSerializeWeekHeaderStyle() ||
				this.ShouldSerializeWeekNumbersHeaderWidth();
		}

		/// <summary>
		/// Each step goes through a setter or a nested Reset, so one call can raise a separate
		/// change notification for every option that was set.
		/// </summary>
		internal void Reset()
		{
			this.ResetCellLayout();
			this.ResetContentsMargin();
			this.ResetDayOfWeekFormat();
			this.ResetDaySettings();
			this.ResetDaySpacing();
			this.ResetHeaderSpacing();
			this.ResetHeaderStyle();
			this.ResetHideTrailingWeeks();
			this.ResetLeadingWeekCount();
			this.ResetMainHeaderHeight();
			this.ResetMargin();
			this.ResetPaddingDaysStyle();
			this.ResetShowDayOfWeek();
			this.ResetShowPaddingDays();
			this.ResetShowPaddingItems();
			this.ResetStyle();
			this.ResetSubHeaderHeight();
			this.ResetTitleFormat();
			this.ResetTrailingWeekCount();
			this.ResetWeekHeaderFormat();
			this.ResetWeekHeaderStyle();
			this.ResetWeekNumbersHeaderWidth();
		}

		#region Style

		/// <summary>
		/// An edit to either style causes a rebound of all cell types, whichever of the two styles
		/// changed.
		/// </summary>
		private void OnStyleChanged(object sender, EventArgs e)
		{
			this.OnInternalSettingsChanged(
				UpdateType.Rebound, CellTypes.All);
		}

		private void OnThemeChanged(object sender, EventArgs e)
		{
			if (this.Calendar != null)
			{
				// The style objects themselves are kept; only their cascade source is switched to
				// the new theme's month styles.
				_style.SetCascadeStyle(this.Calendar.GetTheme().MonthSettings.Style);
				_paddingDaysStyle.SetCascadeStyle(this.Calendar.GetTheme().MonthSettings.PaddingDaysStyle);
			}
		}

		#endregion

		#region DaySettings

		private void OnDaySettingsChanged(object sender, SettingsChangedEventArgs e)
		{
			this.OnInternalSettingsChanged(e.UpdateType, e.CellTypes);
		}

		/// <summary>
		/// Gets the settings for the day cells.
		/// </summary>
		public CellSettings DaySettings
		{
			get { return _daySettings; }
		}

		private bool ShouldSerializeDaySettings()
		{
			return _daySettings.ShouldSerialize();
		}

		private void ResetDaySettings()
		{
			_daySettings.Reset();
		}

		#endregion

		#region Style

		/// <summary>
		/// Gets or sets the main style of the view.
		/// </summary>
		public override Style Style
		{
			get
			{
				return _style;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("value",
						Resources.GetString(Resources.ExNullArgument, "Style"));

				// The old style is detached and unlinked from the theme before it is replaced, so
				// later edits to it no longer notify this view. Removing a new delegate instance
				// works because delegates compare equal by target and method.
				_style.Changed -= new EventHandler(OnStyleChanged);
				_style.SetCascadeStyle(null);

				_style = value;

				if (this.Calendar != null)
				{
					// Without a calendar, no cascade source is set on the new style here.
					_style.SetCascadeStyle(this.Calendar.GetTheme().MonthSettings.Style);
				}

				_style.Changed += new EventHandler(OnStyleChanged);
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.All);
			}
		}

		private bool ShouldSerializeStyle()
		{
			return _style.ShouldSerialize();
		}

		private void ResetStyle()
		{
			_style.Reset();
		}

		#endregion

		#region PaddingDaysStyle

		/// <summary>
		/// Gets or sets the style of padding days.
		/// </summary>
		public Style PaddingDaysStyle
		{
			get
			{
				return _paddingDaysStyle;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("value",
						Resources.GetString(Resources.ExNullArgument, "PaddingDaysStyle"));

				_paddingDaysStyle.Changed -= new EventHandler(OnStyleChanged);
				_paddingDaysStyle.SetCascadeStyle(null);

				_paddingDaysStyle = value;

				if (this.Calendar != null)
				{
					_paddingDaysStyle.SetCascadeStyle(
						this.Calendar.GetTheme().MonthSettings.PaddingDaysStyle);
				}

				_paddingDaysStyle.Changed += new EventHandler(OnStyleChanged);
				// This setter requests a Rebuild, while later edits to the same style go through
				// OnStyleChanged and request only a Rebound.
				this.OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.All);
			}
		}

		private bool ShouldSerializePaddingDaysStyle()
		{
			return _paddingDaysStyle.ShouldSerialize();
		}

		private void ResetPaddingDaysStyle()
		{
			_paddingDaysStyle.Reset();
		}

		#endregion

		#region HeaderStyle

		/// <summary>
		/// Gets or sets the style of month headers.
		/// </summary>
		public MonthHeaderStyles HeaderStyle
		{
			get
			{
				// Unspecified defers to the theme, and with no calendar to Title | MonthButtons.
				// Every enum and State option below follows the same pattern with its own default.
				if (_headerStyle != MonthHeaderStyles.Unspecified)
					return _headerStyle;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.HeaderStyle;
				}

				return MonthHeaderStyles.Title | MonthHeaderStyles.MonthButtons;
			}
			set
			{
				// Equal values return early, so nothing is raised. Storing Unspecified, as
				// ResetHeaderStyle does, hands the option back to the theme and still notifies if
				// the old value differed.
				if (_headerStyle == value)
					return;

				_headerStyle = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeHeaderStyle()
		{
			return _headerStyle != MonthHeaderStyles.Unspecified;
		}

		private void ResetHeaderStyle()
		{
			this.HeaderStyle = MonthHeaderStyles.Unspecified;
		}

		#endregion

		#region ShowDayOfWeek

		/// <summary>
		/// Gets or sets whether day of week headers are displayed.
		/// </summary>
		public State ShowDayOfWeek
		{
			get
			{
				if (_showDayOfWeek != State.Unspecified)
					return _showDayOfWeek;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.ShowDayOfWeek;
				}

				return State.Enabled;
			}
			set
			{
				if (_showDayOfWeek == value)
					return;

				_showDayOfWeek = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeShowDayOfWeek()
		{
			return _showDayOfWeek != State.Unspecified;
		}

		private void ResetShowDayOfWeek()
		{
			this.ShowDayOfWeek = State.Unspecified;
		}

		#endregion

		#region WeekHeaderStyle

		/// <summary>
		/// Gets or sets the style of week headers.
		/// </summary>
		public MonthWeekHeaderStyle WeekHeaderStyle
		{
			get
			{
				if (_weekHeaderStyle != MonthWeekHeaderStyle.Unspecified)
					return _weekHeaderStyle;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.WeekHeaderStyle;
				}

				return MonthWeekHeaderStyle.None;
			}
			set
			{
				if (_weekHeaderStyle == value)
					return;

				_weekHeaderStyle = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeWeekHeaderStyle()
		{
			return _weekHeaderStyle != MonthWeekHeaderStyle.Unspecified;
		}

		private void ResetWeekHeaderStyle()
		{
			this.WeekHeaderStyle = MonthWeekHeaderStyle.Unspecified;
		}

		#endregion

		#region ShowPaddingDays

		/// <summary>
		/// Gets or sets whether padding days are displayed.
		/// </summary>
		public State ShowPaddingDays
		{
			get
			{
				if (_showPaddingDays != State.Unspecified)
					return _showPaddingDays;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.ShowPaddingDays;
				}

				return State.Enabled;
			}
			set
			{
				if (_showPaddingDays == value)
					return;

				_showPaddingDays = value;
				// Padding days affect both month and year cells, so both are rebuilt.
				this.OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Month | CellTypes.Year);
			}
		}

		private bool ShouldSerializeShowPaddingDays()
		{
			return _showPaddingDays != State.Unspecified;
		}

		private void ResetShowPaddingDays()
		{
			this.ShowPaddingDays = State.Unspecified;
		}

		#endregion

		#region DaySpacing

		/// <summary>
		/// Gets or sets the distance between the day cells of a month display.
		/// </summary>
		public int DaySpacing
		{
			get
			{
				// Example: after DaySpacing = -1 the getter returns the theme's DaySpacing, or 1
				// without a calendar. A stored 0 is a real setting and is returned as is.
				if (_daySpacing != -1)
					return _daySpacing;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.DaySpacing;
				}

				return 1;
			}
			set
			{
				// -1 passes as the reset sentinel. Any other negative value, for example -5, goes
				// to Utilities.RaiseArgumentOutOfRangeException with the value, the property name
				// and the lower bound 0 as message arguments. The same check guards
				// ContentsMargin, Margin, MainHeaderHeight, SubHeaderHeight and
				// WeekNumbersHeaderWidth.
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "DaySpacing", 0));

				if (_daySpacing == value)
					return;

				_daySpacing = value;
				// Spacing, margin and header size changes request a Rebound of month cells only.
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeDaySpacing()
		{
			return _daySpacing != -1;
		}

		private void ResetDaySpacing()
		{
			this.DaySpacing = -1;
		}

		#endregion

		#region ContentsMargin

		/// <summary>
		/// Gets or sets the margin between a day cell's contents and its borders.
		/// </summary>
		public int ContentsMargin
		{
			get
			{
				if (_contentsMargin != -1)
					return _contentsMargin;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.ContentsMargin;
				}

				return 0;
			}
			set
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "ContentsMargin", 0));

				if (_contentsMargin == value)
					return;

				_contentsMargin = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeContentsMargin()
		{
			return _contentsMargin != -1;
		}

		private void ResetContentsMargin()
		{
			this.ContentsMargin = -1;
		}

		#endregion

		#region Margin

		/// <summary>
		/// Gets or sets the margin at the edges of the view.
		/// </summary>
		public int Margin
		{
			get
			{
				if (_margin != -1)
					return _margin;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.Margin;
				}

				return 1;
			}
			set
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "Margin", 0));

				if (_margin == value)
					return;

				_margin = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeMargin()
		{
			return _margin != -1;
		}

		private void ResetMargin()
		{
			this.Margin = -1;
		}

		#endregion

		#region HeaderSpacing

		/// <summary>
		/// Gets or sets the spacing between month headers.
		/// </summary>
		public int HeaderSpacing
		{
			get
			{
				// HeaderSpacing uses -2 as its sentinel, so -1 can be stored and returned as a
				// real setting.
				if (_headerSpacing != -2)
					return _headerSpacing;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.HeaderSpacing;
				}

				return 0;
			}
			set
			{
				// Accepted values are -2 (reset) and anything from -1 upward. For example, -3 is
				// out of range, and -1 is passed as the lower bound in the message.
				if (value != -2 && value < -1)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "HeaderSpacing", -1));

				if (_headerSpacing == value)
					return;

				_headerSpacing = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeHeaderSpacing()
		{
			return _headerSpacing != -2;
		}

		private void ResetHeaderSpacing()
		{
			this.HeaderSpacing = -2;
		}

		#endregion

		#region MainHeaderHeight

		/// <summary>
		/// Gets or sets the height of the main header.
		/// </summary>
		/// <remarks>
		/// The main header displays the title and other buttons.
		/// </remarks>
		public int MainHeaderHeight
		{
			get
			{
				if (_mainHeaderHeight != -1)
					return _mainHeaderHeight;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.MainHeaderHeight;
				}

				// The fallback height of 30 applies only when there is neither a stored value nor
				// a calendar theme.
				return 30;
			}
			set
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "MainHeaderHeight", 0));

				if (_mainHeaderHeight == value)
					return;

				_mainHeaderHeight = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeMainHeaderHeight()
		{
			return _mainHeaderHeight != -1;
		}

		private void ResetMainHeaderHeight()
		{
			this.MainHeaderHeight = -1;
		}

		#endregion

		#region SubHeaderHeight

		/// <summary>
		/// Gets or sets the height of the sub header.
		/// </summary>
		/// <remarks>
		/// The sub header displays day-of-week headers.
		/// </remarks>
		public int SubHeaderHeight
		{
			get
			{
				if (_subHeaderHeight != -1)
					return _subHeaderHeight;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.SubHeaderHeight;
				}

				return 16;
			}
			set
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "SubHeaderHeight", 0));

				if (_subHeaderHeight == value)
					return;

				_subHeaderHeight = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeSubHeaderHeight()
		{
			return _subHeaderHeight != -1;
		}

		private void ResetSubHeaderHeight()
		{
			this.SubHeaderHeight = -1;
		}

		#endregion

		#region WeekNumbersHeaderWidth

		/// <summary>
		/// Gets or sets the width of the week numbers header.
		/// </summary>
		public int WeekNumbersHeaderWidth
		{
			get
			{
				if (_weekNumbersHeaderWidth != -1)
					return _weekNumbersHeaderWidth;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.WeekNumbersHeaderWidth;
				}

				return 0;
			}
			set
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "WeekNumbersHeaderWidth", 0));

				if (_weekNumbersHeaderWidth == value)
					return;

				_weekNumbersHeaderWidth = value;
				this.OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Month);
			}
		}

		private bool ShouldSerializeWeekNumbersHeaderWidth()
		{
			return _weekNumbersHeaderWidth != -1;
		}

		private void ResetWeekNumbersHeaderWidth()
		{
			this.WeekNumbersHeaderWidth = -1;
		}

		#endregion

		#region TitleFormat

		/// <summary>
		/// Gets or sets the format of the title header.
		/// </summary>
		public string TitleFormat
		{
			get
			{
				if (_titleFormat != null)
					return _titleFormat;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.TitleFormat;
				}

				return "MMMM, yyyy";
			}
			set
			{
				if (value != null)
				{
					try
					{
						// The format is tried on the current time with the current culture. A
						// malformed string throws FormatException here and the exception reaches
						// the caller before the field changes. Null skips the check because it
						// means unset.
						DateTime.Now.ToString(value);
					}
					catch (Exception)
					{
						throw;
					}
				}

				if (_titleFormat == value)
					return;

				_titleFormat = value;
				// Format options request a Repaint, not a Rebound or Rebuild.
				this.OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Month);
			}
		}

		private bool ShouldSerializeTitleFormat()
		{
			return _titleFormat != null;
		}

		private void ResetTitleFormat()
		{
			this.TitleFormat = null;
		}

		#endregion

		#region DayOfWeekFormat

		/// <summary>
		/// Gets or sets the format of day-of-week headers.
		/// </summary>
		public DayOfWeekFormat DayOfWeekFormat
		{
			get
			{
				if (_dayOfWeekFormat != DayOfWeekFormat.Unspecified)
					return _dayOfWeekFormat;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.DayOfWeekFormat;
				}

				return DayOfWeekFormat.Abbreviated;
			}
			set
			{
				if (_dayOfWeekFormat == value)
					return;

				_dayOfWeekFormat = value;
				this.OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Month);
			}
		}

		private bool ShouldSerializeDayOfWeekFormat()
		{
			return _dayOfWeekFormat != DayOfWeekFormat.Unspecified;
		}

		private void ResetDayOfWeekFormat()
		{
			this.DayOfWeekFormat = DayOfWeekFormat.Unspecified;
		}

		#endregion

		#region WeekHeaderFormat

		/// <summary>
		/// Gets or sets the format of week headers.
		/// </summary>
		public string WeekHeaderFormat
		{
			get
			{
				if (_weekHeaderFormat != null)
					return _weekHeaderFormat;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.WeekHeaderFormat;
				}

				return "%w";
			}
			set
			{
				// Unlike TitleFormat, no trial formatting is done, so any string, including one
				// that does not format, is stored.
				if (_weekHeaderFormat == value)
					return;

				_weekHeaderFormat = value;
				this.OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Month);
			}
		}

		private bool ShouldSerializeWeekHeaderFormat()
		{
			return _weekHeaderFormat != null;
		}

		private void ResetWeekHeaderFormat()
		{
			this.WeekHeaderFormat = null;
		}

		#endregion

		#region LeadingWeekCount

		/// <summary>
		/// Gets or sets the number of weeks preceding the displayed month.
		/// </summary>
		/// <remarks>
		/// Leading weeks can create natural grid layout spanning two months, and
		/// are analogous to trailing weeks. Consequences are similar to the ones
		/// of trailing weeks.
		/// </remarks>
		public int LeadingWeekCount
		{
			get
			{
				if (_leadingWeekCount != -1)
					return _leadingWeekCount;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.LeadingWeekCount;
				}

				return 0;
			}
			set
			{
				// Accepted values are -1 (reset) and 0 through 5. For example, 6 is rejected, with
				// the bounds 0 and 5 passed as message arguments.
				if (value != -1)
				{
					if (value < 0 || value > 5)
						Utilities.RaiseArgumentOutOfRangeException(
							"value", Resources.GetString(Resources.ExOutOfRange, value, "LeadingWeekCount", 0, 5));
				}

				if (_leadingWeekCount == value)
					return;

				_leadingWeekCount = value;
				// Changes to the week counts, cell layout, trailing-week hiding and padding items
				// request a Rebuild of month cells rather than a Rebound.
				this.OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Month);
			}
		}

		private bool ShouldSerializeLeadingWeekCount()
		{
			return _leadingWeekCount != -1;
		}

		private void ResetLeadingWeekCount()
		{
			this.LeadingWeekCount = -1;
		}

		#endregion

		#region TrailingWeekCount

		/// <summary>
		/// Gets or sets the number of weeks following the displayed month.
		/// </summary>
		/// <remarks>
		/// Trailing weeks can create natural grid layout spanning two months.
		/// Note that the -2 value is used to automatically
		/// set the number of weeks needed.
		/// </remarks>
		public int TrailingWeekCount
		{
			get
			{
				// -3 is the unset sentinel, so -2 and -1 are returned as stored values rather than
				// falling back to the theme.
				if (_trailingWeekCount != -3)
					return _trailingWeekCount;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.TrailingWeekCount;
				}

				return 0;
			}
			set
			{
				// Accepted values are -3 (reset) and -2 through 5. For example, -2 is stored,
				// returned by the getter and reported by ShouldSerializeTrailingWeekCount.
				if (value != -3)
				{
					if (value < -2 || value > 5)
						Utilities.RaiseArgumentOutOfRangeException(
							"value", Resources.GetString(Resources.ExOutOfRange, value, "TrailingWeekCount", -2, 5));
				}

				if (_trailingWeekCount == value)
					return;

				_trailingWeekCount = value;
				this.OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Month);
			}
		}

		private bool ShouldSerializeTrailingWeekCount()
		{
			return _trailingWeekCount != -3;
		}

		private void ResetTrailingWeekCount()
		{
			this.TrailingWeekCount = -3;
		}

		#endregion

		#region CellLayout

		/// <summary>
		/// Gets or sets the cell layout used in a month view.
		/// </summary>
		public MonthCellLayout CellLayout
		{
			get
			{
				if (_cellLayout != MonthCellLayout.Unspecified)
					return _cellLayout;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.CellLayout;
				}

				// Grid is used only when neither a stored layout nor a calendar theme is
				// available.
				return MonthCellLayout.Grid;
			}
			set
			{
				if (_cellLayout == value)
					return;

				_cellLayout = value;
				this.OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Month);
			}
		}

		private bool ShouldSerializeCellLayout()
		{
			return _cellLayout != MonthCellLayout.Unspecified;
		}

		private void ResetCellLayout()
		{
			this.CellLayout = MonthCellLayout.Unspecified;
		}

		#endregion

		#region HideTrailingWeeks

		/// <summary>
		/// Gets or sets whether trailing weeks are displayed.
		/// </summary>
		/// <remarks>
		/// Trailing weeks can create natural grid layout spanning two months,
		/// and if they do they occupy good space without providing valuable data
		/// thus the reason of this property.
		/// </remarks>
		public State HideTrailingWeeks
		{
			get
			{
				if (_hideTrailingWeeks != State.Unspecified)
					return _hideTrailingWeeks;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.HideTrailingWeeks;
				}

				// Without a calendar, trailing weeks are shown by default because the fallback is
				// Disabled.
				return State.Disabled;
			}
			set
			{
				if (_hideTrailingWeeks == value)
					return;

				_hideTrailingWeeks = value;
				this.OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Month);
			}
		}

		private bool ShouldSerializeHideTrailingWeeks()
		{
			return _hideTrailingWeeks != State.Unspecified;
		}

		private void ResetHideTrailingWeeks()
		{
			this.HideTrailingWeeks = State.Unspecified;
		}

		#endregion

		#region ShowPaddingItems

		/// <summary>
		/// Gets or sets whether padding items are display or not.
		/// </summary>
		/// <remarks>
		/// This is feature is a leftover. Use <see cref="MonthSettings.ShowPaddingDays"/> property instead.
		/// </remarks>
		public State ShowPaddingItems
		{
			get
			{
				if (_showPaddingItems != State.Unspecified)
					return _showPaddingItems;

				if (this.Calendar != null)
				{
					return this.Calendar.GetTheme().MonthSettings.ShowPaddingItems;
				}

				return State.Disabled;
			}
			set
			{
				if (_showPaddingItems == value)
					return;

				_showPaddingItems = value;
				this.OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Month);
			}
		}

		private bool ShouldSerializeShowPaddingItems()
		{
			return _showPaddingItems != State.Unspecified;
		}

		private void ResetShowPaddingItems()
		{
			this.ShowPaddingItems = State.Unspecified;
		}

		#endregion

		#region Overridden

		/// <summary>
		/// The month view always reports a horizontal layout.
		/// </summary>
		internal override Orientation Layout
		{
			get { return Orientation.Horizontal; }
		}

		/// <summary>
		/// Left and Right step by the day offsets and Up and Down by the week offsets in TimeSpans.
		/// Any other key gives TimeSpan.Zero. The current date, allowTurn, the contents rectangle
		/// and rtl are not read, so the same key always gives the same offset.
		/// </summary>
		internal override TimeSpan GetKeyOffset(
			DateTime current, Keys key, bool allowTurn, Rectangle contents, RightToLeft rtl)
		{
			switch (key)
			{
				case Keys.Left:
					return TimeSpans.MinusDay;
				case Keys.Up:
					return TimeSpans.MinusWeek;
				case Keys.Right:
					return TimeSpans.Day;
				case Keys.Down:
					return TimeSpans.Week;
			}

			return TimeSpan.Zero;
		}
		#endregion
		#region Private Members

		/// <summary>
		/// These three are set in the constructor and never null afterwards, because the style
		/// setters reject null.
		/// </summary>
		private CellSettings _daySettings;
		private Style _style;
		private Style _paddingDaysStyle;

		/// <summary>
		/// Enum and State fields hold Unspecified while unset.
		/// </summary>
		private MonthHeaderStyles _headerStyle;
		private State _showDayOfWeek;
		private MonthWeekHeaderStyle _weekHeaderStyle;

		private State _showPaddingDays;

		/// <summary>
		/// These fields use -1 as the unset sentinel, except _headerSpacing, which uses -2.
		/// </summary>
		private int _daySpacing;
		private int _contentsMargin;
		private int _margin;
		private int _headerSpacing;

		private int _mainHeaderHeight;
		private int _subHeaderHeight;
		private int _weekNumbersHeaderWidth;

		/// <summary>
		/// The two format strings are null while unset.
		/// </summary>
		private string _titleFormat;
		private DayOfWeekFormat _dayOfWeekFormat;
		private string _weekHeaderFormat;

		/// <summary>
		/// The unset sentinels are -1 for leading weeks and -3 for trailing weeks.
		/// </summary>
		private int _leadingWeekCount;
		private int _trailingWeekCount;

		private MonthCellLayout _cellLayout;
		private State _hideTrailingWeeks;

		private State _showPaddingItems;

		#endregion
	}
}
