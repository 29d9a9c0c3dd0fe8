using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Drawing;
using Brush = MindFusion.Drawing.Brush;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Provides a settings class for week range layout.
	/// </summary>
    public class WeekRangeSettings : ViewSettings
    {
		#region InternalSettings

		private CellSettings _daySettings;
		private Style _style;
		/// <summary>
		/// Unspecified, null and -1 in these fields mean not set, and the getters then fall back to
		/// the calendar theme and then a fixed default.
		/// </summary>
		private WeekRangeHeaderStyle _headerStyle = WeekRangeHeaderStyle.Unspecified;
		private State _showDayOfWeek = State.Unspecified;
		private Brush _oddMonthsBrush = null;
		private Brush _evenMonthsBrush = null;
		private int _timePeriodHeaderHeight = -1;
		private int _resourceHeaderHeight = -1;
		private int _dayNamesHeaderHeight = -1;
		private int _visibleRows = -1;
		/// <summary>
		/// Kept in step with ViewStyle by its setter: 7 for WeekPerRow, 3 for SingleWeek.
		/// </summary>
		private int _daysPerRow;
		private State _groupWeekends = State.Unspecified;
		private WeekRangeViewStyle _viewStyle = WeekRangeViewStyle.Unspecified;
		private int _margin = -1;
		private int _dayDistance = -1;
		private string _titleFormat = null;
		private string _titleSeparator = null;
		private string _groupWeekendsTitleSeparator = null;
		private int _visibleColumns = -1;
		private DayOfWeekFormat _dayOfWeekFormat = DayOfWeekFormat.Unspecified;

		#endregion
		#region Construction

		/// <summary>
		/// Initializes a new instance of the WeekRangeSettings class.
		/// </summary>
		/// <param name="calendar">The parent calendar control.</param>
		internal WeekRangeSettings(Calendar calendar) : base(calendar)
		{
			// Changes inside the day cell settings are passed on as changes of this view.
			_daySettings = new CellSettings(calendar, CellSettingsType.WeekRange);
			_daySettings.InternalSettingsChanged += new EventHandler<SettingsChangedEventArgs>(OnDaySettingsChanged);
			_daysPerRow = 7;

			if(calendar != null)
			{
				// A local style that cascades to the theme style for values it does not set; it is
				// rebound when the theme changes.
				_style = new Style(calendar.GetTheme().WeekRangeSettings.Style);
				_style.Changed += new EventHandler(OnStyleChanged);
				calendar.ThemeChanged += new EventHandler(OnThemeChanged);
			}
			else
				_style = new Style();
		}

		#endregion
		#region Serialization

		// Indicates whether the control needs to be serialized.
		internal bool ShouldSerialize()
		{
			// True when any single property was set away from its theme fallback.
			return ShouldSerializeDayDistance() || ShouldSerializeDayOfWeekFormat() || ShouldSerializeDayNamesHeaderHeight() ||
				ShouldSerializeDaySettings() || ShouldSerializeEvenMonthsBrush() || ShouldSerializeGroupWeekends() || 
				ShouldSerializeGroupWeekendsTitleSeparator() || ShouldSerializeHeaderStyle() || ShouldSerializeMargin() || 
                ShouldSerializeOddMonthsBrush() || ShouldSerializeReferenceHeaderHeight() || ShouldSerializeShowDayOfWeek() || 
				ShouldSerializeStyle() || ShouldSerializeTimePeriodHeaderHeight() || ShouldSerializeTitleFormat() || 
				ShouldSerializeTitleSeparator() || ShouldSerializeViewStyle() || ShouldSerializeVisibleColumns() || 
				ShouldSerializeVisibleRows();
		}

		// Resets all properties to their default values
		internal void Reset()
		{
			ResetDayDistance();
			ResetDayOfWeekFormat();
			ResetDayNamesHeaderHeight();
			ResetDaySettings();
			ResetEvenMonthsBrush();
			ResetGroupWeekends();
			ResetGroupWeekendsTitleSeparator();
			ResetHeaderStyle();
			ResetMargin();
			ResetOddMonthsBrush();
			ResetReferenceHeaderHeight();
			ResetShowDayOfWeek();
			ResetStyle();
			ResetTimePeriodHeaderHeight();
			ResetTitleFormat();
			ResetTitleSeparator();
			ResetViewStyle();
			ResetVisibleColumns();
			ResetVisibleRows();
		}

		#endregion

		#region Event Handling

		private void OnStyleChanged(object sender, EventArgs e)
		{
			OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.All);
		}

		private void OnThemeChanged(object sender, EventArgs e)
		{
			if(this.Calendar != null)
			{
				// Rebinds only the cascade; local style values stay as they were.
				_style.SetCascadeStyle(this.Calendar.GetTheme().WeekRangeSettings.Style);
			}
		}

		private void OnDaySettingsChanged(object sender, SettingsChangedEventArgs e)
		{
			OnInternalSettingsChanged(e.UpdateType, e.CellTypes);
        }
        
		#endregion

		#region Properties

		/// <summary>
		/// Gets a <see cref="CellSettings">CellSettings</see> object that defines the layout settings for time cells of day column.
		/// </summary>
		public CellSettings DaySettings
		{
			get {return _daySettings;}
		}

		// Indicates whether the DaySettings property needs to be serialized.
		private bool ShouldSerializeDaySettings()
		{
			return _daySettings.ShouldSerialize();
		}

		// Resets the DaySettings property to its default value.
		private void ResetDaySettings()
		{
			_daySettings.Reset();
		}

        /// <summary>
        /// Gets or sets the style of the layout.
        /// </summary>
        /// <value>A <see cref="Style">Style</see> object that defines the look of the layout.</value>
		public override Style Style
		{
			get {return _style;}
			set
			{
				// Null is refused so the style is never missing.
				if (value == null)
				{
					throw new ArgumentNullException("value", Resources.GetString("ExNullArgument", new object[] { "Style" }));
				}

				// The old style is unhooked and cut from the theme first, so it stops raising
				// changes for this view.
				_style.Changed -= new EventHandler(OnStyleChanged);

				_style.SetCascadeStyle(null);
				_style = value;

				if(this.Calendar != null)
				{
					// With no calendar the new style keeps no theme fallback.
					_style.SetCascadeStyle(this.Calendar.GetTheme().WeekRangeSettings.Style);
				}

				_style.Changed += new EventHandler(OnStyleChanged);
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.All);
			}
		}

		// Indicates whether the Style property needs to be serialized.
		private bool ShouldSerializeStyle()
		{
			return _style.ShouldSerialize();
		}
		// Resets the Style property to its default value.
		private void ResetStyle()
		{
			_style.Reset();
		}

		/// <summary>
		/// Gets or sets the style of the week range header.
		/// </summary>
		/// <value>A <see cref="WeekRangeHeaderStyle">WeekRangeHeaderStyle</see> enum value that defines the style of the week range header.</value>
		public WeekRangeHeaderStyle HeaderStyle
		{
			get 
			{
				if(_headerStyle != WeekRangeHeaderStyle.Unspecified)
					return _headerStyle;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.HeaderStyle;
				}
				return WeekRangeHeaderStyle.None;
			}
			set
			{
				if(_headerStyle == value)
					return;

				_headerStyle = value;

				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
			}
		}

		// Indicates whether the HeaderStyle property needs to be serialized.
		private bool ShouldSerializeHeaderStyle()
		{
			return _headerStyle != WeekRangeHeaderStyle.Unspecified;
		}
		// Resets the HeaderStyle property to its default value.
		private void ResetHeaderStyle()
		{
			HeaderStyle = WeekRangeHeaderStyle.Unspecified;
		}

		/// <summary>
		/// Gets or sets a value indicating whether to show day of week in day header cells.
		/// </summary>
		public State ShowDayOfWeek
        {
			get
			{
				if(_showDayOfWeek != State.Unspecified)
					return _showDayOfWeek;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.ShowDayOfWeek;
				}

				return State.Enabled;
            }
			set
			{
                // When fewer than 7 days are shown per row, any new value is ignored, including a
                // reset to Unspecified.
                if (DaysPerRow < 7)
                    return;

				if(_showDayOfWeek == value)
					return;

				_showDayOfWeek = value;

				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
            }
        }

		// Indicates whether the ShowDayOfWeek property needs to be serialized.
		private bool ShouldSerializeShowDayOfWeek()
		{
			return _showDayOfWeek != State.Unspecified;
		}
		// Resets the ShowDayOfWeek property to its default value.
		private void ResetShowDayOfWeek()
		{
			ShowDayOfWeek = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets a brush used to fill the background of days that belong in odd months.
		/// </summary>
		/// <value>A <see cref="Brush">Brush</see> object that defines the color of odd months background.</value>
		/// <remarks>The default value is null.</remarks>
		public new Brush OddMonthsBrush
		{
			get 
			{
				if(_oddMonthsBrush != null)
					return _oddMonthsBrush;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.OddMonthsBrush;
				}

				return null;
			}
			set
			{
				if(_oddMonthsBrush == value)
					return;

				_oddMonthsBrush = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Calendar);
			}
		}

		// Indicates whether the OddMonthsBrush property needs to be serialized.
		private bool ShouldSerializeOddMonthsBrush()
		{
			return _oddMonthsBrush != null;
		}

		private void ResetOddMonthsBrush()
		{
			OddMonthsBrush = null;
		}

		/// <summary>
		/// Gets or sets a brush used to fill the background of days that belong in even months.
		/// </summary>
		/// <value>A <see cref="Brush">Brush</see> object that defines the color of even months background.</value>
		/// <remarks>The default value is null.</remarks>
		public new Brush EvenMonthsBrush
		{
			get 
			{
				if(_evenMonthsBrush != null)
					return _evenMonthsBrush;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.EvenMonthsBrush;
				}

				return null;
			}
			set
			{
				if(_evenMonthsBrush == value)
					return;

				_evenMonthsBrush = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Calendar);
			}
		}

		// Indicates whether the EvenMonthsBrush property needs to be serialized.
		private bool ShouldSerializeEvenMonthsBrush()
		{
			return _evenMonthsBrush != null;
		}

		private void ResetEvenMonthsBrush()
		{
			EvenMonthsBrush = null;
		}

		/// <summary>
		/// Gets or sets the height of the time period header.
		/// </summary>
		/// <value>A positive integer value that defines the height of the column header.</value>
		/// <remarks>If this value is negative, the height of the header will be calculated automatically. 
		/// The default value is -1.</remarks>
		public int TimePeriodHeaderHeight
		{
			get 
			{
				// -1 means automatic; the theme value, or 0 with no calendar, is returned instead.
				if(_timePeriodHeaderHeight != -1)
					return _timePeriodHeaderHeight;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.TimePeriodHeaderHeight;
				}

				return 0;
			}
			set
			{
				// -1 is allowed here as the reset value; other negatives are out of range.
				if(value != -1 && value < 0)
				{
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", new object[] { value, "TimePeriodHeaderHeight", 0}));
				}

				if(_timePeriodHeaderHeight == value)
					return;

				_timePeriodHeaderHeight = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
			}
		}

		// Indicates whether the TimePeriodColumnHeaderHeight property needs to be serialized.
		private bool ShouldSerializeTimePeriodHeaderHeight()
		{
			return _timePeriodHeaderHeight != -1;
		}
		// Resets the TimePeriodColumnHeaderHeight property to its default value.
		private void ResetTimePeriodHeaderHeight()
		{
			TimePeriodHeaderHeight = -1;
		}

		/// <summary>
		/// Gets or sets the height of the reference header.
		/// </summary>
		/// <value>A positive integer value that defines the height of the resource column header.</value>
		/// <remarks>If this value is negative, the height of the header will be calculated automatically. 
		/// The default value is -1.</remarks>
		public int ReferenceHeaderHeight
		{
			get 
			{
				if(_resourceHeaderHeight != -1)
					return _resourceHeaderHeight;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.ReferenceHeaderHeight;
				}

				return 0;
			}
			set
			{
				if(value != -1 && value < 0)
				{
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", new object[] { value, "ReferenceHeaderHeight", 0}));
				}

				if(_resourceHeaderHeight == value)
					return;

				_resourceHeaderHeight = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
			}
		}

		// Indicates whether the ReferenceHeaderHeight property needs to be serialized.
		private bool ShouldSerializeReferenceHeaderHeight()
		{
			return _resourceHeaderHeight != -1;
		}
		// Resets the ReferenceHeaderHeight property to its default value.
		private void ResetReferenceHeaderHeight()
		{
			ReferenceHeaderHeight = -1;
		}

		/// <summary>
		/// Gets or sets the height of the day header.
		/// </summary>
		/// <value>A positive integer value that defines the height of the day of week header.</value>
		/// <remarks>If this value is negative, the height of the header will be calculated automatically. 
		/// The default value is -1.</remarks>
		public int DayNamesHeaderHeight
		{
			get 
			{
				if(_dayNamesHeaderHeight != -1)
					return _dayNamesHeaderHeight;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.DayNamesHeaderHeight;
				}

				return 0;
			}
			set
			{
				if(value != -1 && value < 0)
				{
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", new object[] { value, "DayNamesHeaderHeight", 0}));
				}

				if(_dayNamesHeaderHeight == value)
					return;

				_dayNamesHeaderHeight = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
			}
		}

		// Indicates whether the DayNamesHeaderHeight property needs to be serialized.
		private bool ShouldSerializeDayNamesHeaderHeight()
		{
			return _dayNamesHeaderHeight != -1;
		}
		// Resets the DayNamesHeaderHeight property to its default value.
		private void ResetDayNamesHeaderHeight()
		{
			DayNamesHeaderHeight = -1;
		}

		/// <summary>
		/// Gets a value indicating the total number of days in view.
		/// </summary>
		public int NumberOfDays
		{
			// Counts both ends, e.g. the same start and end date gives 1.
			get {return (EndDate - StartDate).Days + 1;}
		}

		internal DateTime StartDate
		{
			get { return Calendar.Date; }
		}
		internal DateTime EndDate
		{
			get { return Calendar.EndDate; }
		}

		/// <summary>
		/// Gets or sets the number of visible rows.
		/// </summary>
		/// <remarks>The default value is 5, number of visible weeks/rows is always between 1 and 10.</remarks>
		public int VisibleRows
		{
			get
			{
				if(_visibleRows != -1)
					return _visibleRows;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.VisibleRows;
				}

				return 5;
			}
			set
			{
				// Range 1 to 10, with -1 let through as the reset value.
				if(value != -1 && (value < 1 || value > 10))
				{
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", new object[] { value, "VisibleRows", 1, 10}));
				}

				if(_visibleRows == value)
					return;

				_visibleRows = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
			}
		}

		// Indicates whether the VisibleRows property needs to be serialized.
		private bool ShouldSerializeVisibleRows()
		{
			return _visibleRows != -1;
		}
		// Resets the VisibleRows property to its default value.
		private void ResetVisibleRows()
		{
			VisibleRows = -1;
		}

		internal int RealVisibleRows
		{
			// Outside WeekPerRow the row count is fixed at 3 and VisibleRows is ignored.
			get {return (ViewStyle == WeekRangeViewStyle.WeekPerRow) ? VisibleRows : 3;}
		}

		/// <summary>
		/// Gets the number of days per row.
		/// </summary>
		internal int DaysPerRow
		{
			get { return _daysPerRow; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to display weekdays on one line and weekend below.
		/// </summary>
		public State GroupWeekends
		{
			get
			{
				if(_groupWeekends != State.Unspecified)
					return _groupWeekends;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.GroupWeekends;
				}

				return State.Enabled;
			}
			set
			{
				if(_groupWeekends == value)
					return;

				_groupWeekends = value;

				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Calendar);
			}
		}

		// Indicates whether the GroupWeekends property needs to be serialized.
		private bool ShouldSerializeGroupWeekends()
		{
			return _groupWeekends != State.Unspecified;
		}
		// Resets the GroupWeekends property to its default value.
		private void ResetGroupWeekends()
		{
			GroupWeekends = State.Unspecified;
		}

		internal bool RealGroupWeekends
		{
			// Only WeekPerRow lets weekends be shown ungrouped.
			get {return (ViewStyle != WeekRangeViewStyle.WeekPerRow || GroupWeekends == State.Enabled);}
		}

		/// <summary>
		/// Gets or sets a value indicating how week days are ordered.
		/// </summary>
		public WeekRangeViewStyle ViewStyle
		{
			get
			{
				if(_viewStyle != WeekRangeViewStyle.Unspecified)
					return _viewStyle;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.ViewStyle;
				}

				return WeekRangeViewStyle.WeekPerRow;
			}
			set
			{
				if(_viewStyle == value)
					return;

				_viewStyle = value;

				// Reads back through the getter, so setting Unspecified picks up the theme style;
				// a style matching neither case leaves the days per row as they were.
				switch(ViewStyle)
				{
					case WeekRangeViewStyle.WeekPerRow:
						_daysPerRow = 7;
						break;
					case WeekRangeViewStyle.SingleWeek:
						_daysPerRow = 3;
						break;
				}


				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Calendar);
			}
		}

		// Indicates whether the ViewStyle property needs to be serialized.
		private bool ShouldSerializeViewStyle()
		{
			return _viewStyle != WeekRangeViewStyle.Unspecified;
		}
		// Resets the ViewStyle property to its default value.
		private void ResetViewStyle()
		{
			ViewStyle = WeekRangeViewStyle.Unspecified;
		}

		/// <summary>
		/// Gets or sets a value indicating margin, in number of pixels, between cells.
		/// </summary>
		/// <value>A positive integer value that defines the margin.</value>
		/// <remarks>The default value is 1.</remarks>
		public int Margin
		{
			get
			{
				if(_margin != -1)
					return _margin;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.Margin;
				}

				return 1;
			}
			set
			{
				if(value != -1 && value < 0)
				{
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", new object[] { value, "Margin", 0}));
				}

				if(_margin == value)
					return;

				_margin = value;

				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
			}
		}

		// Indicates whether the Margin property needs to be serialized.
		private bool ShouldSerializeMargin()
		{
			return _margin != -1;
		}

		// Resets the Margin property to its default value.
		private void ResetMargin()
		{
			Margin = -1;
		}

		/// <summary>
		/// Gets or sets the distance, in pixels, between days.
		/// </summary>
		/// <value>A positive integer value that defines the distance.</value>
		/// <remarks>The default value is 1.</remarks>
		public int DayDistance
		{
			get
			{
				if(_dayDistance != -1)
					return _dayDistance;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.DayDistance;
				}

				return 1;
			}
			set
			{
				if(value != -1 && value < 0)
				{
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", new object[] { value, "DayDistance", 0}));
				}

				if(_dayDistance == value)
					return;

				_dayDistance = value;

				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
			}
		}

		// Indicates whether the DayDistance property needs to be serialized.
		private bool ShouldSerializeDayDistance()
		{
			return _dayDistance != -1;
		}
		// Resets the DayDistance property to its default value.
		private void ResetDayDistance()
		{
			DayDistance = -1;
		}

		/// <summary>
		/// Gets or sets the format of the title of the week range header.
		/// </summary>
		public string TitleFormat
		{
			get
			{
				if(_titleFormat != null)
					return _titleFormat;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.TitleFormat;
				}

				return "dd MMM";
			}
			set
			{
				if(value != null)
				{
					try
					{
						// Formats the current time only to check the format string; an invalid
						// format throws and the stored value is left unchanged.
						DateTime.Now.ToString(value);
					}
					catch(Exception)
					{
						throw;
					}
				}

				if(_titleFormat == value)
					return;

				_titleFormat = value;

				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Calendar);
			}
		}

		// Indicates whether the TitleFormat property needs to be serialized.
		private bool ShouldSerializeTitleFormat()
		{
			return _titleFormat != null;
		}
		// Resets the TitleFormat property to its default value.
		private void ResetTitleFormat()
		{
			TitleFormat = null;
		}

		/// <summary>
		/// Gets or sets the string used to separate the two parts of the title.
		/// </summary>
		public string TitleSeparator
		{
			get
			{
				if(_titleSeparator != null)
					return _titleSeparator;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.TitleSeparator;
				}

				return " - ";
			}
			set
			{
				if(_titleSeparator == value)
					return;

				_titleSeparator = value;

				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Calendar);
			}
		}

		// Indicates whether the TitleSeparator property needs to be serialized.
		private bool ShouldSerializeTitleSeparator()
		{
			return _titleSeparator != null;
		}
		// Resets the TitleSeparator property to its default value.
		private void ResetTitleSeparator()
		{
			TitleSeparator = null;
		}

		/// <summary>
		/// Gets or sets the string used to separate the day header of weekdays from weekends when GroupWeekends in enabled.
		/// </summary>
		public string GroupWeekendsTitleSeparator
		{
			get
			{
				if(_groupWeekendsTitleSeparator != null)
					return _groupWeekendsTitleSeparator;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.GroupWeekendsTitleSeparator;
				}

				return "/";
			}
			set
			{
				if(_groupWeekendsTitleSeparator == value)
					return;

				_groupWeekendsTitleSeparator = value;

				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Calendar);
			}
		}

		// Indicates whether the GroupWeekendsTitleSeparator property needs to be serialized.
		private bool ShouldSerializeGroupWeekendsTitleSeparator()
		{
			return _groupWeekendsTitleSeparator != null;
		}
		// Resets the GroupWeekendsTitleSeparator property to its default value.
		private void ResetGroupWeekendsTitleSeparator()
		{
			GroupWeekendsTitleSeparator = null;
		}

		/// <summary>
		/// Gets or sets a value indicating how days of week are formatted.
		/// </summary>
		public DayOfWeekFormat DayOfWeekFormat
		{
			get
			{
				if(_dayOfWeekFormat != DayOfWeekFormat.Unspecified)
					return _dayOfWeekFormat;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.DayOfWeekFormat;
				}

				return DayOfWeekFormat.Abbreviated;
			}
			set
			{
				if(_dayOfWeekFormat == value)
					return;

				_dayOfWeekFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Calendar);
			}
		}

		// Indicates whether the DayOfWeekFormat property needs to be serialized.
		private bool ShouldSerializeDayOfWeekFormat()
		{
			return _dayOfWeekFormat != DayOfWeekFormat.Unspecified;
		}
		// Resets the DayOfWeekFormat property to its default value.
		private void ResetDayOfWeekFormat()
		{
			this.DayOfWeekFormat = DayOfWeekFormat.Unspecified;
		}

		/// <summary>
		/// Gets or sets the number of visible columns.
		/// </summary>
		/// <value>A positive integer value that defines the number of columns.</value>
		/// <remarks>The default value is 1.</remarks>
		public int VisibleColumns
		{
			get
			{
				if(_visibleColumns != -1)
					return _visibleColumns;

				if(Calendar != null)
				{
					return Calendar.GetTheme().WeekRangeSettings.VisibleColumns;
				}

				return 1;
			}
			set
			{
				// -1 resets to the theme value; otherwise at least 1 column is required.
				if(value != -1 && value < 1)
				{
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", new object[] { value, "VisibleColumns", 1}));
				}

				if(_visibleColumns == value)
					return;

				_visibleColumns = value;

				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Calendar);
			}
		}

		// Indicates whether the VisibleColumns property needs to be serialized.
		private bool ShouldSerializeVisibleColumns()
		{
			return _visibleColumns != -1;
		}
		// Resets the VisibleColumns property to its default value.
		private void ResetVisibleColumns()
		{
			VisibleColumns = -1;
		}

		#endregion

		#region Overridden Properties
		
		/// <summary>
		/// Gets a value indicating the layout type.
		/// </summary>
		/// <value>An <see cref="Orientation">Orientation</see> object that defines the layout type.</value>
		internal override Orientation Layout
		{
			get {return Orientation.Horizontal;}
		}
		#endregion

		#region Overridden Methods

		internal override TimeSpan GetKeyOffset(DateTime current, Keys key, bool allowTurn, Rectangle contents, RightToLeft rtl)
		{
			switch(key)
			{
				case Keys.Left:
					return TimeSpans.MinusDay;
				case Keys.Up:
					// Up and down move a week only with full 7-day rows; otherwise they move one
					// day like left and right.
					return (_daysPerRow == 7 ? TimeSpans.MinusWeek : TimeSpans.MinusDay);
				case Keys.Right:
					return TimeSpans.Day;
				case Keys.Down:
					return (_daysPerRow == 7 ? TimeSpans.Week : TimeSpans.Day);
				case Keys.PageDown:
					// One page is all visible weeks, e.g. 7 days times 5 rows gives 35 days; with
					// shorter rows it is one week.
					return TimeSpans.FromDays(_daysPerRow == 7 ? _daysPerRow * VisibleRows : 7);
				case Keys.PageUp:
					return TimeSpans.FromDays(-(_daysPerRow == 7 ? _daysPerRow * VisibleRows : 7));
			}
		
			return TimeSpan.Zero;
		}

		#endregion
    }
}
