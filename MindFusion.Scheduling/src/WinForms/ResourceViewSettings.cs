namespace MindFusion.Scheduling.WinForms
{
	using System;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using MindFusion.Controlz.Serialization;
	using LineStyle = MindFusion.Drawing.LineStyle;
	using MindFusion.Text;
	using Keys = System.Windows.Forms.Keys;

	/// <summary>
	/// Defines the presentation and behavior settings of a compact scheduling resource view.
	/// </summary>
	public class ResourceViewSettings : ViewSettings
	{
		internal static TimeSpan DefaultVisibleStartTime = TimeSpans.FromHours(0);
		internal static TimeSpan DefaultVisibleEndTime = TimeSpans.FromHours(24);

		/// <summary>
		/// Every field starts at its own "unspecified" marker (-1, -2, Unspecified, ticks of -1),
		/// and each getter uses that marker to fall back to the theme. HiddenDays and the visible
		/// times have no marker and take fixed defaults instead.
		/// </summary>
		internal ResourceViewSettings(Calendar calendar)
			: base(calendar)
		{
			_viewStyle = ResourceViewStyle.Unspecified;
			_timelines = -1;
			_timelineScale = -1;
			_scrollStep = new TimeSpan(-1);
			// HeaderSpacing uses -2 as its unset marker, because -1 is a value callers may set and
			// the getter's own fallback.
			_headerSpacing = -2; // invalid value
			_laneSize = -1;
			_groupRowHeader = State.Unspecified;
			_rowHeaderSize = -1;
			_expandableRows = State.Unspecified;
			_gridStyle = LineStyle.Unspecified;
			_innerGridStyle = LineStyle.Unspecified;
			_resourceLengthMethod = ResourceLengthMethod.Unspecified;
			_minResourceLength = -1;
			_visibleRows = -1;
			_minRowSize = -1;
			_minItemSize = -1;
			_snapUnit = TimeUnit.Unspecified;
			_snapUnitCount = -1;
			_showSubTicks = State.Unspecified;
			_subTickSize = -1;
			_resourceResizeMethod = ResourceResizeMethod.Unspecified;
			_showResourceDuration = State.Unspecified;
			_showPaddingDates = State.Unspecified;
			_expandActiveItemOn = ItemAction.Unspecified;
			_enableRowTitleFormat = State.Unspecified;
            _hiddenDays = DaysOfWeek.None;
			_visibleStartTime = DefaultVisibleStartTime;
			_visibleEndTime = DefaultVisibleEndTime;

			_bottomTimelineSettings = new TimelineSettings(calendar, ResourceViewTimeline.Bottom);
			_bottomTimelineSettings.Changed += OnTimelineSettingsChanged;
			_middleTimelineSettings = new TimelineSettings(calendar, ResourceViewTimeline.Middle);
			_middleTimelineSettings.Changed += OnTimelineSettingsChanged;
			_topTimelineSettings = new TimelineSettings(calendar, ResourceViewTimeline.Top);
			_topTimelineSettings.Changed += OnTimelineSettingsChanged;

			// Without a calendar there is no theme, so the styles have no cascade and the getters
			// use built-in defaults.
			if (calendar != null)
			{
				_style = new Style(calendar.GetTheme().ResourceViewSettings.Style);
				_style.Changed += OnStyleChanged;
				_weekendStyle = new Style(calendar.GetTheme().ResourceViewSettings.WeekendStyle);
				_weekendStyle.Changed += OnStyleChanged;
				// The theme subscription keeps the styles' cascade and the cached row format
				// current when the theme changes.
				calendar.ThemeChanged += OnThemeChanged;
			}
			else
			{
				_style = new Style();
				_weekendStyle = new Style();
			}
		}

		/// <summary>
		/// True if any setting differs from its unset state; the whole object is skipped from
		/// serialization only when everything is inherited.
		/// </summary>
		internal bool ShouldSerialize()
		{
			return
				ShouldSerializeBottomTimelineSettings() ||
				ShouldSerializeCellOffset() ||
				ShouldSerializeEnableRowTitleFormat() ||
				ShouldSerializeExpandableRows() ||
				ShouldSerializeExpandActiveItemOn() ||
				ShouldSerializeGridStyle() ||
				ShouldSerializeGroupRowHeader() ||
				ShouldSerializeHeaderSpacing() ||
				ShouldSerializeInnerGridStyle() ||
				ShouldSerializeLaneSize() ||
				ShouldSerializeMiddleTimelineSettings() ||
				ShouldSerializeMinItemSize() ||
				ShouldSerializeMinResourceLength() ||
				ShouldSerializeMinRowSize() ||
				ShouldSerializeResourceLengthMethod() ||
				ShouldSerializeResourceResizeMethod() ||
				ShouldSerializeRowHeaderSize() ||
				ShouldSerializeRowTitleFormat() ||
				ShouldSerializeScrollStep() ||
				ShouldSerializeShowPaddingDates() ||
				ShouldSerializeShowResourceDuration() ||
				ShouldSerializeShowSubTicks() ||
				ShouldSerializeSnapUnit() ||
				ShouldSerializeSnapUnitCount() ||
				ShouldSerializeStyle() ||
				ShouldSerializeSubTickSize() ||
				ShouldSerializeTimelines() ||
				ShouldSerializeTimelineScale() ||
				ShouldSerializeTopTimelineSettings() ||
				ShouldSerializeViewStyle() ||
				ShouldSerializeVisibleRows() ||
				ShouldSerializeWeekendStyle() ||
				ShouldSerializeHiddenDays() ||
				ShouldSerializeVisibleStartTime() ||
				ShouldSerializeVisibleEndTime();
		}

		/// <summary>
		/// Each reset goes through its property setter, so every changed value raises its own
		/// change notification.
		/// </summary>
		internal void Reset()
		{
			ResetBottomTimelineSettings();
			ResetCellOffset();
			ResetEnableRowTitleFormat();
			ResetExpandableRows();
			ResetExpandActiveItemOn();
			ResetGridStyle();
			ResetGroupRowHeader();
			ResetHeaderSpacing();
			ResetInnerGridStyle();
			ResetLaneSize();
			ResetMiddleTimelineSettings();
			ResetMinItemSize();
			ResetMinResourceLength();
			ResetMinRowSize();
			ResetResourceLengthMethod();
			ResetResourceResizeMethod();
			ResetRowHeaderSize();
			ResetRowTitleFormat();
			ResetScrollStep();
			ResetShowPaddingDates();
			ResetShowResourceDuration();
			ResetShowSubTicks();
			ResetSnapUnit();
			ResetSnapUnitCount();
			ResetStyle();
			ResetSubTickSize();
			ResetTimelines();
			ResetTimelineScale();
			ResetTopTimelineSettings();
			ResetViewStyle();
			ResetVisibleRows();
			ResetWeekendStyle();
			ResetHiddenDays();
			ResetVisibleStartTime();
			ResetVisibleEndTime();
		}

		void OnTimelineSettingsChanged(object sender, SettingsChangedEventArgs e)
		{
			OnInternalSettingsChanged(e.UpdateType, e.CellTypes);
		}

		void OnStyleChanged(object sender, EventArgs e)
		{
			OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
		}

		internal override void OnInternalSettingsChanged(UpdateType updateType, CellTypes cellTypes)
		{
			UpdateIsHidingFlag();
			base.OnInternalSettingsChanged(updateType, cellTypes);
		}

		/// <summary>
		/// The style cascades are re-pointed at the new theme. The cached row format is dropped,
		/// because RowTitleFormat may come from the theme and RowFormat rebuilds it on next use.
		/// </summary>
		void OnThemeChanged(object sender, EventArgs e)
		{
			if (Calendar != null)
			{
				_style.SetCascadeStyle(Calendar.GetTheme().ResourceViewSettings.Style);
				_weekendStyle.SetCascadeStyle(Calendar.GetTheme().ResourceViewSettings.WeekendStyle);
				_rowFormat = null;
			}
		}

		#region Properties

		/// <summary>
		/// Gets or sets the style settings.
		/// </summary>
		[XmlElement("StyleSettings")]
		public override Style Style
		{
			get { return _style; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value", Resources.GetString("ExNullArgument", "Style"));

				// The old style is detached from this object's change handler and from the theme
				// cascade before it is replaced, so it stops raising redraws here.
				_style.Changed -= OnStyleChanged;
				_style.SetCascadeStyle(null);
				_style = value;
				if (Calendar != null)
					_style.SetCascadeStyle(Calendar.GetTheme().ResourceViewSettings.Style);
				_style.Changed += OnStyleChanged;
				// Replacing the main style requests a Rebound, while replacing only the weekend
				// style repaints.
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		bool ShouldSerializeStyle()
		{
			return _style.ShouldSerialize();
		}

		void ResetStyle()
		{
			_style.Reset();
		}

		/// <summary>
		/// Gets or sets the weekend style.
		/// </summary>
		[XmlElement("WeekendStyleSettings")]
		public Style WeekendStyle
		{
			get
			{
				return _weekendStyle;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("value", Resources.GetString("ExNullArgument", "WeekendStyle"));

				// The old weekend style is detached the same way as in the Style setter before it
				// is replaced.
				_weekendStyle.Changed -= OnStyleChanged;
				_weekendStyle.SetCascadeStyle(null);
				_weekendStyle = value;
				if (Calendar != null)
					_weekendStyle.SetCascadeStyle(Calendar.GetTheme().ResourceViewSettings.WeekendStyle);
				_weekendStyle.Changed += OnStyleChanged;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		bool ShouldSerializeWeekendStyle()
		{
			return _weekendStyle.ShouldSerialize();
		}

		void ResetWeekendStyle()
		{
			_weekendStyle.Reset();
		}
		
		/// <summary>
		/// Gets or sets the way resource views are grouped.
		/// </summary>
		public ResourceViewStyle ViewStyle
		{
			get
			{
				if (_viewStyle != ResourceViewStyle.Unspecified)
					return _viewStyle;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ViewStyle;
				else
					return ResourceViewStyle.General;
			}
			set
			{
				if (_viewStyle == value)
					return;
				
				_viewStyle = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ViewStyle property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeViewStyle()
		{
			return _viewStyle != ResourceViewStyle.Unspecified;
		}

		/// <summary>
		/// Resets the ViewStyle property.
		/// </summary>
		void ResetViewStyle()
		{
			ViewStyle = ResourceViewStyle.Unspecified;
		}

		/// <summary>
		/// Gets or sets the number of timelines displayed using the same scale.
		/// </summary>
		public int Timelines
		{
			get
			{
				if (_timelines != -1)
					return _timelines;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.Timelines;
				else
					return 2;
			}
			set
			{
				// -1 bypasses the 1..3 check and returns the property to the theme value.
				if (value != -1)
				{
					if (value < 1 || value > 3)
						Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", value, "Timelines", 1, 3));
				}

				if (_timelines == value)
					return;

				_timelines = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the Timelines property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeTimelines()
		{
			return _timelines != -1;
		}

		/// <summary>
		/// Resets the Timelines property.
		/// </summary>
		void ResetTimelines()
		{
			Timelines = -1;
		}

		/// <summary>
		/// Gets or sets the horizontal spacing between neighboring timelines.
		/// </summary>
		public int TimelineScale
		{
			get
			{
				if (_timelineScale != -1)
					return _timelineScale;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.TimelineScale;
				else
					return 100;
			}
			set
			{
				// -1 bypasses the 10..1000 check and returns the property to the theme value.
				if (value != -1)
				{
					if (value < 10 || value > 1000)
						Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", value, "TimelineScale", 10, 1000));
				}

				if (_timelineScale == value)
					return;

				_timelineScale = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the TimelineScale property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeTimelineScale()
		{
			return _timelineScale != -1;
		}

		/// <summary>
		/// Resets the TimelineScale property.
		/// </summary>
		void ResetTimelineScale()
		{
			TimelineScale = -1;
		}

		/// <summary>
		/// Gets the bottom timeline settings.
		/// </summary>
		[XmlElement("BottomTimelineSettings")]
		public TimelineSettings BottomTimelineSettings { get { return _bottomTimelineSettings; } }

		/// <summary>
		/// Determines whether the BottomTimelineSettings property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeBottomTimelineSettings()
		{
			return _bottomTimelineSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the BottomTimelineSettings property.
		/// </summary>
		void ResetBottomTimelineSettings()
		{
			_bottomTimelineSettings.Reset();
		}

		/// <summary>
		/// Gets the middle timeline settings.
		/// </summary>
		[XmlElement("MiddleTimelineSettings")]
		public TimelineSettings MiddleTimelineSettings { get { return _middleTimelineSettings; } }

		/// <summary>
		/// Determines whether the MiddleTimelineSettings property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeMiddleTimelineSettings()
		{
			return _middleTimelineSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the MiddleTimelineSettings property.
		/// </summary>
		void ResetMiddleTimelineSettings()
		{
			_middleTimelineSettings.Reset();
		}

		/// <summary>
		/// Gets the top timeline settings.
		/// </summary>
		[XmlElement("TopTimelineSettings")]
		public TimelineSettings TopTimelineSettings { get { return _topTimelineSettings; } }

		/// <summary>
		/// Determines whether the TopTimelineSettings property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeTopTimelineSettings()
		{
			return _topTimelineSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the TopTimelineSettings property.
		/// </summary>
		void ResetTopTimelineSettings()
		{
			_topTimelineSettings.Reset();
		}

		/// <summary>
		/// Gets or sets how much to scroll when navigating with the arrow keys.
		/// </summary>
		public TimeSpan ScrollStep
		{
			get
			{				
				if (_scrollStep.Ticks != -1)
					return _scrollStep;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ScrollStep;
				else return TimeSpans.Day;
			}
			set
			{
				// 10,000,000 ticks is one second, the smallest step allowed. Ticks of -1 is the
				// unset marker and is exempt.
				if (value.Ticks != -1 && value.Ticks < 10000000)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "ScrollStep", "1 second"));

				if (_scrollStep == value)
					return;

				_scrollStep = value;
				// Scrolling step changes need no layout or repaint, so only the notification is
				// raised.
				OnInternalSettingsChanged(UpdateType.None, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ScrollStep property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeScrollStep()
		{
			return _scrollStep.Ticks != -1;
		}

		/// <summary>
		/// Resets the ScrollStep property.
		/// </summary>
		void ResetScrollStep()
		{
			ScrollStep = new TimeSpan(-1);
		}

		/// <summary>
		/// Gets the first date displayed in a resource view.
		/// </summary>
		internal DateTime StartDate
		{
			get { return Calendar.Date; }
		}

		/// <summary>
		/// Gets the last date displayed in a resource view.
		/// </summary>
		internal DateTime EndDate
		{
			get { return Calendar.EndDate; }
		}		

		/// <summary>
		/// Gets or sets the spacing between ticks in a resource view header.
		/// </summary>
		public int HeaderSpacing
		{
			get
			{
				if (_headerSpacing != -2)
					return _headerSpacing;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.HeaderSpacing;
				else
					return -1;
			}
			set
			{
				// -1 is a valid spacing value, and -2 is the unset marker; anything below -1 other
				// than -2 is rejected.
				if (value != -2 && value < -1)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "HeaderSpacing", -1));

				if (_headerSpacing == value)
					return;

				_headerSpacing = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the HeaderSpacing property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeHeaderSpacing()
		{
			return _headerSpacing != -2;
		}

		/// <summary>
		/// Resets the HeaderSpacing property.
		/// </summary>
		void ResetHeaderSpacing()
		{
			HeaderSpacing = -2;
		}

		/// <summary>
		/// Gets or sets the size of lanes in a resource view.
		/// </summary>
		public int LaneSize
		{
			get
			{
				if (_laneSize != -1)
					return _laneSize;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.LaneSize;
				else return 26;
			}
			set
			{
				// -1 resets to the theme value; any other value must be at least 10.
				if (value != -1 && value < 10)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "LaneSize", 10));

				if (_laneSize == value)
					return;

				_laneSize = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the LaneSize property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeLaneSize()
		{
			return _laneSize != -1;
		}

		/// <summary>
		/// Resets the LaneSize property.
		/// </summary>
		void ResetLaneSize()
		{
			LaneSize = -1;
		}

		/// <summary>
		/// Gets or sets whether to display headers for resource groups.
		/// </summary>
		public State GroupRowHeader
		{
			get
			{
				if (_groupRowHeader != State.Unspecified)
					return _groupRowHeader;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.GroupRowHeader;
				else
					return State.Enabled;
			}
			set
			{
				if (_groupRowHeader == value)
					return;

				_groupRowHeader = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the GroupRowHeader property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeGroupRowHeader()
		{
			return _groupRowHeader != State.Unspecified;
		}

		/// <summary>
		/// Resets the GroupRowHeader property.
		/// </summary>
		void ResetGroupRowHeader()
		{
			GroupRowHeader = State.Unspecified;
		}

		/// <summary>
		/// A unified view always shows group headers, whatever GroupRowHeader says.
		/// </summary>
		internal bool RealGroupRowHeader
		{
			get
			{
				if (ViewStyle == ResourceViewStyle.Unified)
					return true;
				else
					return GroupRowHeader == State.Enabled;
			}
		}

		/// <summary>
		/// Gets or sets the size of row headers in a split resource view.
		/// </summary>
		public int RowHeaderSize
		{
			get
			{
				if (_rowHeaderSize != -1)
					return _rowHeaderSize;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.RowHeaderSize;
				else
					return 100;
			}
			// This setter has no range check, so any int is stored; -1 means inherit.
			set
			{
				if (_rowHeaderSize == value)
					return;

				_rowHeaderSize = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the RowHeaderSize property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeRowHeaderSize()
		{
			return _rowHeaderSize != -1;
		}

		/// <summary>
		/// Resets the RowHeaderSize property.
		/// </summary>
		void ResetRowHeaderSize()
		{
			RowHeaderSize = -1;
		}

		/// <summary>
		/// Gets or sets whether the user can resize the row headers by dragging their right edge.
		/// </summary>
		[System.ComponentModel.DefaultValue(State.Disabled)]
		public State AllowResizeRowHeaders
		{
			get { return _allowResizeRowHeaders; }
			set { _allowResizeRowHeaders = value; }
		}
		private State _allowResizeRowHeaders = State.Disabled;

		/// <summary>
		/// Gets or sets whether a row can be resized.
		/// </summary>
		public State ExpandableRows
		{
			get 
			{
				if (_expandableRows != State.Unspecified)
					return _expandableRows;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ExpandableRows;
				else
					return State.Enabled;
			}
			set 
			{
				if (_expandableRows == value)
					return;

				_expandableRows = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ExpandableRows property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeExpandableRows()
		{
			return _expandableRows != State.Unspecified;
		}

		/// <summary>
		/// Resets the ExpandableRows property.
		/// </summary>
		void ResetExpandableRows()
		{
			ExpandableRows = State.Unspecified;
		}

		/// <summary>
		/// A unified view never allows row resizing, whatever ExpandableRows says.
		/// </summary>
		internal bool RealExpandableRows
		{
			get
			{
				if (ViewStyle == ResourceViewStyle.Unified)
					return false;
				else
					return ExpandableRows == State.Enabled;
			}
		}

		/// <summary>
		/// Gets or sets when to expand the active item.
		/// </summary>
		public ItemAction ExpandActiveItemOn
		{
			get 
			{
				if (_expandActiveItemOn != ItemAction.Unspecified)
					return _expandActiveItemOn;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ExpandActiveItemOn;
				else
					return ItemAction.None;
			}
			set 
			{
				if (_expandActiveItemOn == value)
					return;

				_expandActiveItemOn = value;
				OnInternalSettingsChanged(UpdateType.None, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ExpandActiveItemOn property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeExpandActiveItemOn()
		{
			return _expandActiveItemOn != ItemAction.Unspecified;
		}

		/// <summary>
		/// Resets the ExpandActiveItemOn property.
		/// </summary>
		void ResetExpandActiveItemOn()
		{
			ExpandActiveItemOn = ItemAction.Unspecified;
		}
		
		/// <summary>
		/// Gets or sets the style of lines in a resource view.
		/// </summary>
		public LineStyle GridStyle
		{
			get
			{
				if (_gridStyle != LineStyle.Unspecified)
					return _gridStyle;
				if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.GridStyle;
				else
					return LineStyle.Solid;
			}
			set
			{
				if (_gridStyle == value)
					return;

				_gridStyle = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the GridStyle property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeGridStyle()
		{
			return _gridStyle != LineStyle.Unspecified;
		}

		/// <summary>
		/// Resets the GridStyle property.
		/// </summary>
		void ResetGridStyle()
		{
			GridStyle = LineStyle.Unspecified;
		}

		/// <summary>
		/// Gets or sets the style of inner lines in a resource view.
		/// </summary>
		public LineStyle InnerGridStyle
		{
			get
			{
				if (_innerGridStyle != LineStyle.Unspecified)
					return _innerGridStyle;
				if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.InnerGridStyle;
				else
					return LineStyle.Solid;
			}
			set
			{
				if (_innerGridStyle == value)
					return;

				_innerGridStyle = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the InnerGridStyle property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeInnerGridStyle()
		{
			return _innerGridStyle != LineStyle.Unspecified;
		}

		/// <summary>
		/// Resets the InnerGridStyle property.
		/// </summary>
		void ResetInnerGridStyle()
		{
			InnerGridStyle = LineStyle.Unspecified;
		}

		/// <summary>
		/// Gets or sets how items in a resource view determine their vertical offsets.
		/// </summary>
		public ResourceLengthMethod ResourceLengthMethod
		{
			get
			{
				if (_resourceLengthMethod != ResourceLengthMethod.Unspecified)
					return _resourceLengthMethod;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ResourceLengthMethod;
				else
					return ResourceLengthMethod.Exact;
			}
			set
			{
				if (_resourceLengthMethod == value)
					return;

				_resourceLengthMethod = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ResourceLengthMethod property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeResourceLengthMethod()
		{
            return _resourceLengthMethod != ResourceLengthMethod.Unspecified;
		}

		/// <summary>
		/// Resets the ResourceLengthMethod property.
		/// </summary>
		void ResetResourceLengthMethod()
		{
			ResourceLengthMethod = ResourceLengthMethod.Unspecified;
		}

		/// <summary>
		/// Gets or sets the minimal size in pixels that empty resources should occupy.
		/// </summary>
		public int MinResourceLength
		{
			get
			{
				if (_minResourceLength != -1)
					return _minResourceLength;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.MinResourceLength;
				else
					return 50;
			}
			set
			{
				// -1 resets to the theme value; any other value must be at least 5 pixels.
				if (value != -1 &&  value < 5)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "MinResourceLength", 5));

				if (_minResourceLength == value)
					return;

				_minResourceLength = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the MinResourceLength property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeMinResourceLength()
		{
			return _minResourceLength != -1;
		}

		/// <summary>
		/// Resets the MinResourceLength property.
		/// </summary>
		void ResetMinResourceLength()
		{
			MinResourceLength = -1;
		}

		/// <summary>
		/// Gets or sets the maximum number of rows to be displayed at a time.
		/// </summary>
		public int VisibleRows
		{
			get
			{
				if (_visibleRows != -1)
					return _visibleRows;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.VisibleRows;
				else
					return 1;
			}
			set
			{
				if (value != -1 && value < 1)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "VisibleRows", 1));

				if (_visibleRows == value)
					return;

				_visibleRows = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the VisibleRows property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeVisibleRows()
		{
			return _visibleRows != -1;
		}

		/// <summary>
		/// Resets the VisibleRows property.
		/// </summary>
		void ResetVisibleRows()
		{
			VisibleRows = -1;
		}

		/// <summary>
		/// Gets or sets the minimum size of resource rows.
		/// </summary>
		public int MinRowSize
		{
			get
			{
				if (_minRowSize != -1)
					return _minRowSize;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.MinRowSize;
				else
					return 20;
			}
			set
			{
				if (value != -1 && value < 10)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "MinRowSize", 10));

				if (_minRowSize == value)
					return;

				_minRowSize = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the MinRowSize property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeMinRowSize()
		{
			return _minRowSize != -1;
		}

		/// <summary>
		/// Resets the MinRowSize property.
		/// </summary>
		void ResetMinRowSize()
		{
			MinRowSize = -1;
		}

		/// <summary>
		/// Gets or sets the minimum size of items in a resource view.
		/// </summary>
		public int MinItemSize
		{
			get
			{
				if (_minItemSize != -1)
					return _minItemSize;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.MinItemSize;
				else
					return 15;
			}
			set
			{
				if (value != -1 && value < 5)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "MinItemSize", 5));

				if (_minItemSize == value)
					return;

				_minItemSize = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the MinItemSize property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeMinItemSize()
		{
			return _minItemSize != -1;
		}

		/// <summary>
		/// Resets the MinItemSize property.
		/// </summary>
		void ResetMinItemSize()
		{
			MinItemSize = -1;
		}

		/// <summary>
		/// Gets or sets the time to which items are aligned when snapped to a resource view's cell.
		/// </summary>
		public TimeUnit SnapUnit
		{
			get
			{
				if (_snapUnit != TimeUnit.Unspecified)
					return _snapUnit;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.SnapUnit;
				else
					return TimeUnit.Day;
			}
			set
			{
				if (_snapUnit == value)
					return;

				_snapUnit = value;
				OnInternalSettingsChanged(UpdateType.None, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the SnapUnit property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeSnapUnit()
		{
			return _snapUnit != TimeUnit.Unspecified;
		}

		/// <summary>
		/// Resets the SnapUnit property.
		/// </summary>
		void ResetSnapUnit()
		{
			SnapUnit = TimeUnit.Unspecified;
		}

		/// <summary>
		/// Gets or sets the number of times the snap unit is added to an item's start time or subtracted from its end time when the item is snapped to a resource view's cell.
		/// </summary>
		public int SnapUnitCount
		{
			get
			{
				if (_snapUnitCount != -1)
					return _snapUnitCount;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.SnapUnitCount;
				else
					return 1;
			}
			set
			{
				if (value != -1 && value < 1)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "SnapUnitCount", 1));

				if (_snapUnitCount == value)
					return;

				_snapUnitCount = value;
				OnInternalSettingsChanged(UpdateType.None, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the SnapUnitCount property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeSnapUnitCount()
		{
			return _snapUnitCount != -1;
		}

		/// <summary>
		/// Resets the SnapUnitCount property.
		/// </summary>
		void ResetSnapUnitCount()
		{
			SnapUnitCount = -1;
		}

		/// <summary>
		/// Gets or sets whether to show subscale ticks.
		/// </summary>
		public State ShowSubTicks
		{
			get
			{
				if (_showSubTicks != State.Unspecified)
					return _showSubTicks;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ShowSubTicks;
				else
					return State.Disabled;
			}
			set
			{
				if (_showSubTicks == value)
					return;

				_showSubTicks = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ShowSubTicks property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeShowSubTicks()
		{
			return _showSubTicks != State.Unspecified;
		}

		/// <summary>
		/// Resets the ShowSubTicks property.
		/// </summary>
		void ResetShowSubTicks()
		{
			ShowSubTicks = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets the size of neighboring subticks in a resource view.
		/// </summary>
		public int SubTickSize
		{
			get
			{
				if (_subTickSize != -1)
					return _subTickSize;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.SubTickSize;
				else
					return 4;
			}
			set
			{
				// 0 is allowed here, unlike the other sizes; only -1 means inherit.
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "SubTickSize", 0));

				if (_subTickSize == value)
					return;

				_subTickSize = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		bool ShouldSerializeSubTickSize()
		{
			return _subTickSize != -1;
		}

		void ResetSubTickSize()
		{
			SubTickSize = -1;
		}
		
		/// <summary>
		/// Gets or sets whether to display the duration of resources.
		/// </summary>
		public State ShowResourceDuration
		{
			get
			{
				if (_showResourceDuration != State.Unspecified)
					return _showResourceDuration;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ShowResourceDuration;
				else
					return State.Enabled;
			}
			set
			{
				if (_showResourceDuration == value)
					return;

				_showResourceDuration = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ShowResourceDuration property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeShowResourceDuration()
		{
			return _showResourceDuration != State.Unspecified;
		}

		/// <summary>
		/// Resets the ShowResourceDuration property.
		/// </summary>
		void ResetShowResourceDuration()
		{
			ShowResourceDuration = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets the time to which item start times and end times are aligned when interactively resizing resources.
		/// </summary>
		public ResourceResizeMethod ResourceResizeMethod
		{
			get
			{
				if (_resourceResizeMethod != ResourceResizeMethod.Unspecified)
					return _resourceResizeMethod;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ResourceResizeMethod;
				else
					return ResourceResizeMethod.ItemBounds;
			}
			set
			{
				if (_resourceResizeMethod == value)
					return;

				_resourceResizeMethod = value;
				OnInternalSettingsChanged(UpdateType.None, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ResourceResizeMethod property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeResourceResizeMethod()
		{
			return _resourceResizeMethod != ResourceResizeMethod.Unspecified;
		}

		/// <summary>
		/// Resets the ResourceResizeMethod property.
		/// </summary>
		void ResetResourceResizeMethod()
		{
			ResourceResizeMethod = ResourceResizeMethod.Unspecified;
		}

		/// <summary>
		/// Gets or sets whether to display the dates that pad the size of the main calendar's month.
		/// </summary>
		public State ShowPaddingDates
		{
			get
			{
				if (_showPaddingDates != State.Unspecified)
					return _showPaddingDates;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.ShowPaddingDates;
				else
					return State.Enabled;
			}
			set
			{
				if (_showPaddingDates == value)
					return;

				_showPaddingDates = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Determines whether the ShowPaddingDates property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		bool ShouldSerializeShowPaddingDates()
		{
			return _showPaddingDates != State.Unspecified;
		}

		/// <summary>
		/// Resets the ShowPaddingDates property.
		/// </summary>
		void ResetShowPaddingDates()
		{
			ShowPaddingDates = State.Unspecified;
		}

		/// <summary>
		/// Selects which days should be hidden when the resource view has a timeline of hours.
		/// </summary>
		public DaysOfWeek HiddenDays
		{
			// HiddenDays is not inherited from the theme. None is both the default and the
			// serialization baseline.
			get 
			{
                return _hiddenDays; 
			}
			set 
			{
                if (_hiddenDays == value)
                    return;

                _hiddenDays = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.ResourceView);
			}
		}

		bool ShouldSerializeHiddenDays()
		{
            return _hiddenDays != DaysOfWeek.None;
		}

		void ResetHiddenDays()
		{
            HiddenDays = DaysOfWeek.None;
		}

		/// <summary>
		/// Gets or sets the time from the day that is shown when hiding.
		/// </summary>
		public TimeSpan VisibleStartTime
		{
			get
			{
				return _visibleStartTime;
			}
			set
			{
				// The check is against the stored end, so to widen the range past the current end,
				// set VisibleEndTime first.
				if (value >= _visibleEndTime)
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExAboveHighBound", value, "VisibleStartTime", "VisibleEndTime"));
				
				if (_visibleStartTime == value)
					return;

                // The value is truncated to whole hours and clamped to 0..24, so 9:45 is stored as
                // 9:00 and -2h as 0. The range check above runs on the raw value, so the stored
                // start can still equal the end; 9:45 with an end of 10:00 passes and is stored as
                // 9:00.
                int hours = (int)value.TotalHours;

                if (hours < 0)
                    hours = 0;
                if (hours > 24)
                    hours = 24;

                _visibleStartTime = TimeSpans.FromHours(hours);

				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.ResourceView);
			}
		}

		bool ShouldSerializeVisibleStartTime()
		{
			return _visibleStartTime != DefaultVisibleStartTime;
		}

		void ResetVisibleStartTime()
		{
			VisibleStartTime = DefaultVisibleStartTime;
		}

		/// <summary>
		/// VisibleStartTime takes effect only when the bottom timeline counts hours or minutes.
		/// Other units always use the full day from 0h.
		/// </summary>
		internal TimeSpan RealVisibleStartTime
		{
			get
			{
				if (_bottomTimelineSettings.Unit == TimeUnit.Hour ||
					_bottomTimelineSettings.Unit == TimeUnit.Minute)
					return VisibleStartTime;
				
				return DefaultVisibleStartTime;
			}
		}

		/// <summary>
		/// Gets or sets the time from the day that is shown when hiding.
		/// </summary>
		public TimeSpan VisibleEndTime
		{
			get
			{
				return _visibleEndTime;
			}
			set
			{
				// The check is against the stored start, so to move the range earlier than the
				// current start, set VisibleStartTime first.
				if (TimeSpans.FromHours((int)value.TotalHours) <= _visibleStartTime)
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", value, "VisibleEndTime", "VisibleStartTime"));

				if (_visibleEndTime == value)
					return;

                // The value is truncated to whole hours and clamped to 0..24, the same as the
                // start. 25h is stored as 24h, and 17:30 as 17:00.
                int hours = (int)value.TotalHours;

                if (hours < 0)
                    hours = 0;
                if (hours > 24)
                    hours = 24;

                _visibleEndTime = TimeSpans.FromHours(hours);

				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.ResourceView);
			}
		}

		bool ShouldSerializeVisibleEndTime()
		{
			return _visibleEndTime != DefaultVisibleEndTime;
		}

		void ResetVisibleEndTime()
		{
			VisibleEndTime = DefaultVisibleEndTime;
		}

		/// <summary>
		/// VisibleEndTime takes effect only on hour or minute bottom timelines; any other unit gets
		/// 24h.
		/// </summary>
		internal TimeSpan RealVisibleEndTime
		{
			get
			{
				if (_bottomTimelineSettings.Unit == TimeUnit.Hour ||
					_bottomTimelineSettings.Unit == TimeUnit.Minute)
					return VisibleEndTime;

				return DefaultVisibleEndTime;
			}
		}

		/// <summary>
		/// Gets or sets the number of days prior to the current segment to be displayed at the left of the area in pixels.
		/// </summary>
		public float CellOffset
		{
			get 
			{
				return _cellOffset;
			}
			set 
			{
				if (_cellOffset == value)
					return;

				_cellOffset = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		bool ShouldSerializeCellOffset()
		{
			// CellOffset has no theme fallback; 0 is the default and is not serialized.
			return _cellOffset != 0;
		}

		void ResetCellOffset()
		{
			CellOffset = 0;
		}

		/// <summary>
		/// Gets or sets whether the rows should be formatted via RowTitleFormat.
		/// </summary>
		public State EnableRowTitleFormat
		{
			get 
			{
				if (_enableRowTitleFormat != State.Unspecified)
					return _enableRowTitleFormat;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.EnableRowTitleFormat;
				else
					return State.Disabled;
			}
			set 
			{
				if (_enableRowTitleFormat == value)
					return;

				_enableRowTitleFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		bool ShouldSerializeEnableRowTitleFormat()
		{
			return _enableRowTitleFormat != State.Unspecified;
		}

		void ResetEnableRowTitleFormat()
		{
			EnableRowTitleFormat = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets the format in which rows will be displayed.
		/// </summary>
		public string RowTitleFormat
		{
			get 
			{
				// A null local value means inherit. An empty string is still a local value and is
				// kept as is.
				if (_rowTitleFormat != null)
					return _rowTitleFormat;
				else if (Calendar != null)
					return Calendar.GetTheme().ResourceViewSettings.RowTitleFormat;
				else
					return "{Name}";
			}
			set 
			{
				if (_rowTitleFormat == value)
					return;

				_rowTitleFormat = value;
				// The parsed format is kept in step with the string. On null, it is cleared so
				// RowFormat builds lazily from the theme's format.
				if (_rowTitleFormat == null)
					_rowFormat = null;
				else
					_rowFormat = new GeneralFormat(_rowTitleFormat);
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.ResourceView);
			}
		}

		/// <summary>
		/// Parses the effective format on first use and caches it until the format or the theme
		/// changes.
		/// </summary>
		internal GeneralFormat RowFormat
		{
			get 
			{ 
				if (_rowFormat == null)
					_rowFormat = new GeneralFormat(RowTitleFormat);
				return _rowFormat; 
			}
		}

		bool ShouldSerializeRowTitleFormat()
		{
			return _rowTitleFormat != null;
		}

		void ResetRowTitleFormat()
		{
			RowTitleFormat = null;
		}
		#endregion

		#region Privates and Internals

		private Style _style;
		private Style _weekendStyle;
		private ResourceViewStyle _viewStyle;
		private int _timelines;
		private int _timelineScale;
		private TimelineSettings _bottomTimelineSettings;
		private TimelineSettings _middleTimelineSettings;
		private TimelineSettings _topTimelineSettings;
		private TimeSpan _scrollStep;
		private int _headerSpacing;
		private int _laneSize;
		private State _groupRowHeader;
		private int _rowHeaderSize;
		private State _expandableRows;
		private LineStyle _gridStyle;
		private LineStyle _innerGridStyle;
		private ResourceLengthMethod _resourceLengthMethod;
		private int _minResourceLength;
		private int _visibleRows;
		private int _minRowSize;
		private int _minItemSize;
		private TimeUnit _snapUnit;
		private int _snapUnitCount;
		private State _showSubTicks;
		private int _subTickSize;
		private ResourceResizeMethod _resourceResizeMethod;
		private State _showResourceDuration;
		private DaysOfWeek _hiddenDays;
		private TimeSpan _visibleStartTime;
		private TimeSpan _visibleEndTime;
		private State _showPaddingDates;
		private ItemAction _expandActiveItemOn;
		private float _cellOffset;
		private State _enableRowTitleFormat;
		private string _rowTitleFormat;
		private GeneralFormat _rowFormat;

		#endregion

		private bool _isHiding;
		internal bool IsHiding
		{
			get { return _isHiding; }
		}

		/// <summary>
		/// Recomputes the hiding flag from the bottom timeline and the hidden-day and visible-hour
		/// settings. It runs on every settings change, before the base notification, so handlers
		/// already see the updated value.
		/// </summary>
		void UpdateIsHidingFlag()
		{
			TimeUnit unit = _bottomTimelineSettings.Unit;
            int unitCount = _bottomTimelineSettings.UnitCount;

			// Hiding applies only to day, hour or minute bottom timelines; any coarser unit turns
			// it off.
			if (unit != TimeUnit.Day && unit != TimeUnit.Hour && unit != TimeUnit.Minute)
			{
				_isHiding = false;
                return;
			}

            // An hour timeline hides only at a unit count of 1; with a count of 2, for example,
            // hiding is off.
            if (unit == TimeUnit.Hour)
            {
                if (unitCount != 1)
                {
                    _isHiding = false;
                    return;
                }
            }

            // A day timeline hides only at a unit count of 1, the same as an hour timeline. Minute
            // timelines have no unit count limit.
            if (unit == TimeUnit.Day)
            {
                if (unitCount != 1)
                {
                    _isHiding = false;
                    return;
                }
            }

			// With no hidden days and the full 0–24 hour range, there is nothing to hide.
			if (_hiddenDays == DaysOfWeek.None &&
				_visibleStartTime == DefaultVisibleStartTime &&
				_visibleEndTime == DefaultVisibleEndTime)
			{
				_isHiding = false;
				return;
			}

			// Hiding every day would leave no columns, so the flag stays off instead.
			if (_hiddenDays == DaysOfWeek.All)
			{
				_isHiding = false;
				return;
			}

			_isHiding = true;
		}

		internal override Orientation Layout
		{
			get { return Orientation.Horizontal; }
		}

		/// <summary>
		/// Resource views give no offset for key navigation; they always return zero.
		/// </summary>
		internal override TimeSpan GetKeyOffset(DateTime current, Keys key, bool allowTurn, Rectangle contents, RightToLeft rtl)
		{
			return TimeSpan.Zero;
		}

		/// <summary>
		/// Returns null for any value other than Top, Middle or Bottom.
		/// </summary>
		internal TimelineSettings GetTimelineSettings(ResourceViewTimeline timeline)
		{
			switch (timeline)
			{
				case ResourceViewTimeline.Top:
					return _topTimelineSettings;
				case ResourceViewTimeline.Middle:
					return _middleTimelineSettings;
				case ResourceViewTimeline.Bottom:
					return _bottomTimelineSettings;
			}

			return null;
		}
	}
}
