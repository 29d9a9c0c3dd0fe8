/*
 * Holds the settings of one resource-view timeline (top, middle or bottom) for the WinForms
 * calendar. Each scalar field starts at a marker (-1, Unspecified, null or Color.Empty) meaning
 * unset. Each getter falls back first to the same timeline's settings in the calendar's current
 * theme, then to a fixed default. The owned Style is cascaded onto the theme timeline's style. Its
 * Changed events, like every property assignment, are forwarded through Changed with an UpdateType
 * and the ResourceView cell type, and a theme change re-points the style at the new theme's style.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class TimelineSettings
	{
		/// <summary>
		/// calendar may be null; then Theme is null, the style has no fallback and every getter
		/// uses its fixed default.
		/// </summary>
		internal TimelineSettings(Calendar calendar, ResourceViewTimeline timeline)
		{
			_calendar = calendar;
			_timeline = timeline;
			_unit = TimeUnit.Unspecified;
			_unitCount = -1;
			_format = null;
			_size = -1;
			_showTicks = State.Unspecified;
			_tickSize = -1;
			_spanTexts = State.Unspecified;
			_spanCellCount = -1;
			_showCurrentTime = State.Unspecified;
			_nowColor = Color.Empty;
			// Theme reads _calendar and _timeline, so both must be assigned before this line.
			_style = Theme != null ? new Style(Theme.Style) : new Style();
			_style.Changed += OnStyleChanged;
			// Subscribing only when there is a calendar lets OnThemeChanged use Theme without a
			// null check, because Theme is null only when _calendar is.
			if (calendar != null)
				calendar.ThemeChanged += OnThemeChanged;
		}

		/// <summary>
		/// The settings of the same timeline in the calendar's theme, where unset values come from.
		/// </summary>
		private TimelineSettings Theme
		{
			get
			{
				if (_calendar == null)
					return null;
				// The theme is fetched again on every access, so each fallback reflects whichever
				// theme is current at that moment.
				ResourceViewSettings settings = _calendar.GetTheme().ResourceViewSettings;
				// Any value other than Top or Middle, Bottom included, selects the bottom
				// timeline's settings.
				switch (_timeline)
				{
					case ResourceViewTimeline.Top: return settings.TopTimelineSettings;
					case ResourceViewTimeline.Middle: return settings.MiddleTimelineSettings;
					default: return settings.BottomTimelineSettings;
				}
			}
		}

		private void OnThemeChanged(object sender, EventArgs e)
		{
			// Style.SetCascadeStyle raises Changed only when the reference differs, and
			// OnStyleChanged turns that into a repaint request.
			_style.SetCascadeStyle(Theme.Style);
		}

		private void OnStyleChanged(object sender, EventArgs e)
		{
			// Every style change, whatever the property, is reported as a repaint.
			OnChanged(UpdateType.Repaint);
		}

		private void OnChanged(UpdateType updateType)
		{
			if (Changed != null)
				Changed(this, new SettingsChangedEventArgs(updateType, CellTypes.ResourceView));
		}

		internal event EventHandler<SettingsChangedEventArgs> Changed;

		/// <summary>
		/// True when any field differs from its marker or the style has values of its own; values
		/// inherited from the theme do not count.
		/// </summary>
		internal bool ShouldSerialize()
		{
			return _unit != TimeUnit.Unspecified ||
				_unitCount != -1 ||
				_format != null ||
				_size != -1 ||
				_showTicks != State.Unspecified ||
				_tickSize != -1 ||
				_spanTexts != State.Unspecified ||
				_spanCellCount != -1 ||
				_showCurrentTime != State.Unspecified ||
				!_nowColor.IsEmpty || _style.ShouldSerialize();
		}

		internal void Reset()
		{
			_unit = TimeUnit.Unspecified;
			_unitCount = -1;
			_format = null;
			_size = -1;
			_showTicks = State.Unspecified;
			_tickSize = -1;
			_spanTexts = State.Unspecified;
			_spanCellCount = -1;
			_showCurrentTime = State.Unspecified;
			_nowColor = Color.Empty;
			// _style.Reset raises its own Changed first when it held values, so listeners may get
			// a Repaint before the Rebuild below.
			_style.Reset();
			OnChanged(UpdateType.Rebuild);
		}

		[Description("The style of the timeline.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style Style
		{
			get { return _style; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value",
						Resources.GetString(Resources.ExNullArgument, "Style"));

				// The old style is unhooked and its cascade cleared, so it stops notifying this
				// object and no longer inherits from the theme.
				_style.Changed -= OnStyleChanged;
				_style.SetCascadeStyle(null);
				_style = value;
				// This overwrites whatever cascade the assigned style had. Its Changed handler is
				// not attached yet, so the event from SetCascadeStyle is not forwarded, and only
				// the Rebound below reaches listeners.
				if (Theme != null)
					_style.SetCascadeStyle(Theme.Style);
				_style.Changed += OnStyleChanged;
				OnChanged(UpdateType.Rebound);
			}
		}

		[Description("The time unit of the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public TimeUnit Unit
		{
			get
			{
				if (_unit != TimeUnit.Unspecified)
					return _unit;
				return Theme != null ? Theme.Unit : TimeUnit.Day;
			}
			set
			{
				// There is no equality check, so each assignment raises Changed; assigning
				// Unspecified restores the fallback.
				_unit = value;
				OnChanged(UpdateType.Rebuild);
			}
		}
		
		[Description("The number of units between adjacent ticks in "+
			"the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int UnitCount
		{
			get
			{
				if (_unitCount != -1)
					return _unitCount;
				// Example: with _unitCount at -1 and a theme count of 2 this returns 2. After
				// assigning 3 it returns 3, and assigning -1 brings back 2.
				return Theme != null ? Theme.UnitCount : 1;
			}
			set
			{
				_unitCount = value;
				OnChanged(UpdateType.Rebuild);
			}
		}

		[Description("The format of the displayed dates in the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string Format
		{
			get
			{
				if (_format != null)
					return _format;
				return Theme != null ? Theme.Format : "d";
			}
			set
			{
				// Assigning null restores the fallback to the theme's format or to "d".
				_format = value;
				OnChanged(UpdateType.Repaint);
			}
		}

		[Description("The size of the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Size
		{
			get
			{
				if (_size != -1)
					return _size;
				return Theme != null ? Theme.Size : 20;
			}
			set
			{
				_size = value;
				// Size changes raise Rebound, unlike the repaint-only settings such as Format or
				// TickSize.
				OnChanged(UpdateType.Rebound);
			}
		}

		[Description("Specifies whether the timeline displays tick lines.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowTicks
		{
			get
			{
				if (_showTicks != State.Unspecified)
					return _showTicks;
				return Theme != null ? Theme.ShowTicks : State.Enabled;
			}
			set
			{
				_showTicks = value;
				OnChanged(UpdateType.Repaint);
			}
		}

		[Description("The size of the ticks displayed in the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TickSize
		{
			get
			{
				if (_tickSize != -1)
					return _tickSize;
				return Theme != null ? Theme.TickSize : 4;
			}
			set
			{
				_tickSize = value;
				OnChanged(UpdateType.Repaint);
			}
		}

		[Description("Specifies whether some cell texts will span more "+
			"than one cell.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State SpanTexts
		{
			get
			{
				if (_spanTexts != State.Unspecified)
					return _spanTexts;
				return Theme != null ? Theme.SpanTexts : State.Disabled;
			}
			set
			{
				_spanTexts = value;
				OnChanged(UpdateType.Repaint);
			}
		}
		
		[Description("The number of cells to span.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int SpanCellCount
		{
			get
			{
				if (_spanCellCount != -1)
					return _spanCellCount;
				return Theme != null ? Theme.SpanCellCount : 1;
			}
			set
			{
				_spanCellCount = value;
				OnChanged(UpdateType.Repaint);
			}
		}

		[Description("Specifies whether to indicate the current time in "+
			"the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State ShowCurrentTime
		{
			get
			{
				if (_showCurrentTime != State.Unspecified)
					return _showCurrentTime;
				return Theme != null ? Theme.ShowCurrentTime : State.Disabled;
			}
			set
			{
				_showCurrentTime = value;
				OnChanged(UpdateType.Repaint);
			}
		}
		
		[Description("The color used to mark the current time in the timeline.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color NowColor
		{
			get
			{
				if (!_nowColor.IsEmpty)
					return _nowColor;
				// Color.Empty is the marker, so an empty color cannot be kept as an explicit
				// value; assigning it restores the fallback.
				return Theme != null ? Theme.NowColor : Color.Red;
			}
			set
			{
				_nowColor = value;
				OnChanged(UpdateType.Repaint);
			}
		}

		private Calendar _calendar;
		private ResourceViewTimeline _timeline;
		private Style _style;
		/// <summary>
		/// Each setting field holds its marker until assigned. The getters compare against exactly
		/// these markers, so the constructor and Reset have to use the same ones.
		/// </summary>
		private TimeUnit _unit;
		private int _unitCount;
		private string _format;
		private int _size;
		private State _showTicks;
		private int _tickSize;
		private State _spanTexts;
		private int _spanCellCount;
		private State _showCurrentTime;
		private Color _nowColor;
	}
}
