using System;
using System.ComponentModel;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Specifies how the day cells of a view are laid out and drawn. Each unset value is taken
	/// from the calendar's theme.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CellSettings
	{
		internal CellSettings(Calendar calendar, CellSettingsType type)
		{
			_calendar = calendar;
			_type = type;
			_headerPosition = Position.Unspecified;
			_headerSize = -1;
			_margin = -1;
			_showToday = State.Unspecified;
			_todayColor = Color.Empty;

			if (calendar != null)
			{
				_style = new Style(Theme.Style);
				calendar.ThemeChanged += new EventHandler(OnThemeChanged);
			}
			else
				_style = new Style();
			_style.Changed += new EventHandler(OnStyleChanged);
		}

		private CellSettings Theme
		{
			get { return _calendar != null ? _calendar.GetTheme().GetCellSettings(_type) : null; }
		}

		private CellTypes CellTypes
		{
			get
			{
				switch (_type)
				{
					case CellSettingsType.Month: return CellTypes.Month;
					case CellSettingsType.List: return CellTypes.List;
					default: return CellTypes.Calendar;
				}
			}
		}

		private void OnThemeChanged(object sender, EventArgs e)
		{
			_style.SetCascadeStyle(Theme.Style);
		}

		private void OnStyleChanged(object sender, EventArgs e)
		{
			OnInternalSettingsChanged(UpdateType.Repaint);
		}

		private void OnInternalSettingsChanged(UpdateType updateType)
		{
			if (InternalSettingsChanged != null)
				InternalSettingsChanged(this, new SettingsChangedEventArgs(updateType, CellTypes));
		}

		internal event EventHandler<SettingsChangedEventArgs> InternalSettingsChanged;

		/// <summary>
		/// Gets or sets the format of the header of a month's first day.
		/// </summary>
		[Description("The format of the header of a month's first day.")]
		public string FirstDayOfMonthFormat
		{
			get { return _firstDayOfMonthFormat ?? (Theme != null ? Theme.FirstDayOfMonthFormat : "d"); }
			set
			{
				_firstDayOfMonthFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint);
			}
		}

		/// <summary>
		/// Gets or sets the format of the header of a year's first day.
		/// </summary>
		[Description("The format of the header of a year's first day.")]
		public string FirstDayOfYearFormat
		{
			get { return _firstDayOfYearFormat ?? (Theme != null ? Theme.FirstDayOfYearFormat : "d"); }
			set
			{
				_firstDayOfYearFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint);
			}
		}

		/// <summary>
		/// Gets or sets the format of the other days' headers.
		/// </summary>
		[Description("The format of the headers of the days.")]
		public string GeneralFormat
		{
			get { return _generalFormat ?? (Theme != null ? Theme.GeneralFormat : "d"); }
			set
			{
				_generalFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint);
			}
		}

		/// <summary>
		/// Gets or sets the side of the cell its header is on.
		/// </summary>
		[Description("The side of the cell its header is on.")]
		public Position HeaderPosition
		{
			get
			{
				if (_headerPosition != Position.Unspecified)
					return _headerPosition;
				return Theme != null ? Theme.HeaderPosition : Position.Top;
			}
			set
			{
				_headerPosition = value;
				OnInternalSettingsChanged(UpdateType.Rebound);
			}
		}

		/// <summary>
		/// Gets or sets the size of the cell's header.
		/// </summary>
		[Description("The size of the cell's header.")]
		public int HeaderSize
		{
			get
			{
				if (_headerSize != -1)
					return _headerSize;
				return Theme != null ? Theme.HeaderSize : 14;
			}
			set
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "HeaderSize", 0));
				_headerSize = value;
				OnInternalSettingsChanged(UpdateType.Rebound);
			}
		}

		/// <summary>
		/// Gets or sets the space around the contents of the cell.
		/// </summary>
		[Description("The space around the contents of the cell.")]
		public int Margin
		{
			get
			{
				if (_margin != -1)
					return _margin;
				return Theme != null ? Theme.Margin : 0;
			}
			set
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException(
						"value", Resources.GetString(Resources.ExBelowLowBound, value, "Margin", 0));
				_margin = value;
				OnInternalSettingsChanged(UpdateType.Rebound);
			}
		}

		/// <summary>
		/// Gets or sets whether today's cell is marked with TodayColor.
		/// </summary>
		[Description("Whether today's cell is marked.")]
		public State ShowToday
		{
			get
			{
				if (_showToday != State.Unspecified)
					return _showToday;
				return Theme != null ? Theme.ShowToday : State.Disabled;
			}
			set
			{
				_showToday = value;
				OnInternalSettingsChanged(UpdateType.Repaint);
			}
		}

		/// <summary>
		/// Gets or sets the color that marks today's cell.
		/// </summary>
		[Description("The color that marks today's cell.")]
		public Color TodayColor
		{
			get
			{
				if (!_todayColor.IsEmpty)
					return _todayColor;
				return Theme != null ? Theme.TodayColor : Color.Red;
			}
			set
			{
				_todayColor = value;
				OnInternalSettingsChanged(UpdateType.Repaint);
			}
		}

		/// <summary>
		/// Gets or sets the style of the cells.
		/// </summary>
		[Description("The style of the cells.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style Style
		{
			get { return _style; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value",
						Resources.GetString(Resources.ExNullArgument, "Style"));

				_style.Changed -= new EventHandler(OnStyleChanged);
				_style.SetCascadeStyle(null);
				_style = value;
				if (_calendar != null)
					_style.SetCascadeStyle(Theme.Style);
				_style.Changed += new EventHandler(OnStyleChanged);
				OnInternalSettingsChanged(UpdateType.Rebound);
			}
		}

		internal bool ShouldSerialize()
		{
			return _firstDayOfMonthFormat != null || _firstDayOfYearFormat != null ||
				_generalFormat != null || _headerPosition != Position.Unspecified ||
				_headerSize != -1 || _margin != -1 || _showToday != State.Unspecified ||
				!_todayColor.IsEmpty || _style.ShouldSerialize();
		}

		internal void Reset()
		{
			_firstDayOfMonthFormat = null;
			_firstDayOfYearFormat = null;
			_generalFormat = null;
			_headerPosition = Position.Unspecified;
			_headerSize = -1;
			_margin = -1;
			_showToday = State.Unspecified;
			_todayColor = Color.Empty;
			_style.Reset();
			OnInternalSettingsChanged(UpdateType.Rebound);
		}

		private Calendar _calendar;
		private CellSettingsType _type;
		private string _firstDayOfMonthFormat;
		private string _firstDayOfYearFormat;
		private string _generalFormat;
		private Position _headerPosition;
		private int _headerSize;
		private int _margin;
		private State _showToday;
		private Color _todayColor;
		private Style _style;
	}
}
