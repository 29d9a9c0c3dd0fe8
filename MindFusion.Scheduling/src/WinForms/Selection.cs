using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Selection is shown as an expandable node in the property grid; only SelectedElementsStyle is
	/// serialized as content, while the range and entity properties are hidden from the designer
	/// and exist only at run time.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class Selection
	{
		internal Selection(Calendar calendar)
		{
			_calendar = calendar;
			_ranges = new System.Collections.Generic.List<DateTime>();
			_allowMultiple = State.Unspecified;
			_continuous = State.Unspecified;
			_enabled = State.Unspecified;
			_style = SelectionStyle.Unspecified;
			_selectedElementsStyle = new Style(calendar.GetTheme().SelectionSelectedElementsStyle);
			_selectedElementsStyle.Changed += OnSelectedElementsStyleChanged;
			calendar.ThemeChanged += OnThemeChanged;
			_pen = new Pen(Color.Black);
			_pen.DashStyle = DashStyle.Dot;
		}

		[Description("The visualization style to apply to selected elements.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style SelectedElementsStyle
		{
			get { return _selectedElementsStyle; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value",
						Resources.GetString(Resources.ExNullArgument, "SelectedElementsStyle"));

				_selectedElementsStyle.Changed -= OnSelectedElementsStyleChanged;
				_selectedElementsStyle.SetCascadeStyle(null);
				_selectedElementsStyle = value;
				_selectedElementsStyle.SetCascadeStyle(_calendar.GetTheme().SelectionSelectedElementsStyle);
				_selectedElementsStyle.Changed += OnSelectedElementsStyleChanged;
				OnSelectedElementsStyleChanged(this, EventArgs.Empty);
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool IsEmpty { get { return _ranges.Count == 0; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Collections.Generic.IList<System.DateTime> Ranges { get { return _ranges.AsReadOnly(); } }
		
		[Description("Specifies whether multiple elements can be selected at a time.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public State AllowMultiple
		{
			get { return _allowMultiple != State.Unspecified ? _allowMultiple : _calendar.GetTheme().SelectionAllowMultiple; }
			set { _allowMultiple = value; }
		}
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Specifies whether users can select only one range of dates in the calendar.")]
		public State Continuous
		{
			get { return _continuous != State.Unspecified ? _continuous : _calendar.GetTheme().SelectionContinuous; }
			set { _continuous = value; }
		}
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Specifies whether the selection is enabled.")]
		public State Enabled
		{
			get { return _enabled != State.Unspecified ? _enabled : _calendar.GetTheme().SelectionEnabled; }
			set { _enabled = value; }
		}
		
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("The style of the frame drawn around selected elements.")]
		public SelectionStyle Style
		{
			get { return _style != SelectionStyle.Unspecified ? _style : _calendar.GetTheme().SelectionStyle; }
			set
			{
				_style = value;
				OnChanged();
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Contact Contact { get { return _contact; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Resource Resource { get { return _resource; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Location Location { get { return _location; } }
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Task Task { get { return _task; } }

		/// <summary>
		/// The primary resource of the resource view row the selection was made in, when that row
		/// belongs to a secondary grouping; the calendar sets it when a selection starts.
		/// </summary>
		internal Resource Parent { get; set; }
		
		[Description("Occurs when the selection has changed.")]
		public event System.EventHandler Changed;

		[Description("Occurs when the SelectedElementsStyle property has changed.")]
		public event System.EventHandler SelectedElementsStyleChanged;

		/// <summary>
		/// Occurs when the selection is set through Set or Add with dates alone, as client code does.
		/// </summary>
		internal event EventHandler<TimeRangeEventArgs> ChangedFromClient;

		public void Dispose()
		{
			_pen.Dispose();
		}

		/// <summary>
		/// Restore takes a SelectionState captured earlier, so undo steps can put back a whole
		/// selection without rebuilding it range by range.
		/// </summary>
		public void Restore(SelectionState state)
		{
			state.ApplyOn(this);
			OnChanged();
		}

		/// <summary>
		/// Captures the selection so that Restore can put it back.
		/// </summary>
		public SelectionState Save()
		{
			return new SelectionState(this);
		}

		/// <summary>
		/// Selects the day that starts at the specified date.
		/// </summary>
		public void Set(System.DateTime date)
		{
			Set(date, date + TimeSpans.Day);
		}

		/// <summary>
		/// The start and end overloads describe a single range; Set replaces the current selection
		/// while Add extends it, which matters when Continuous or AllowMultiple restrict what may
		/// be kept.
		/// </summary>
		public void Set(System.DateTime start, System.DateTime end)
		{
			Set(start, end, null, null, null, null);
			OnChangedFromClient(start, end);
		}

		public void Set(System.DateTime start, System.DateTime end, Contact contact, 
			Resource resource, Location location, Task task)
		{
			if (Enabled != State.Enabled)
				return;
			_ranges.Clear();
			Add(start, end, contact, resource, location, task);
		}

		public void Add(System.DateTime start, System.DateTime end)
		{
			Add(start, end, _contact, _resource, _location, _task);
			OnChangedFromClient(start, end);
		}

		/// <summary>
		/// Adds a range, joining it with the ranges it overlaps or touches; with Continuous
		/// enabled the selection stays one range, from the earliest start to the latest end.
		/// </summary>
		public void Add(System.DateTime start, System.DateTime end, Contact contact, 
			Resource resource, Location location, Task task)
		{
			if (Enabled != State.Enabled)
				return;
			if (end < start)
			{
				DateTime t = start;
				start = end;
				end = t;
			}

			int i = 0;
			while (i < _ranges.Count)
			{
				DateTime rangeStart = _ranges[i], rangeEnd = _ranges[i + 1];
				if (Continuous == State.Enabled || (rangeStart <= end && start <= rangeEnd))
				{
					if (rangeStart < start) start = rangeStart;
					if (rangeEnd > end) end = rangeEnd;
					_ranges.RemoveRange(i, 2);
				}
				else if (rangeStart > end)
					break;
				else
					i += 2;
			}
			_ranges.InsertRange(i, new DateTime[] { start, end });

			_contact = contact;
			_resource = resource;
			_location = location;
			_task = task;
			OnChanged();
		}

		public void Reset()
		{
			_ranges.Clear();
			_contact = null;
			_resource = null;
			_location = null;
			_task = null;
			Parent = null;
			OnChanged();
		}

		/// <summary>
		/// Checks whether a selected range holds the specified moment; a range holds its start
		/// and not its end.
		/// </summary>
		public bool Contains(DateTime date)
		{
			for (int i = 0; i < _ranges.Count; i += 2)
				if (_ranges[i] <= date && date < _ranges[i + 1])
					return true;
			return false;
		}

		/// <summary>
		/// Checks whether any selected range overlaps the range from start to end.
		/// </summary>
		public bool ContainsAny(DateTime start, DateTime end)
		{
			for (int i = 0; i < _ranges.Count; i += 2)
				if (_ranges[i] < end && start < _ranges[i + 1])
					return true;
			return false;
		}

		/// <summary>
		/// Checks whether any selected range overlaps the day of the specified date.
		/// </summary>
		public bool ContainsDay(DateTime date)
		{
			return ContainsAny(date.Date, date.Date + TimeSpans.Day);
		}

		internal DateTime FirstRangeStart
		{
			get { return _ranges.Count > 0 ? _ranges[0] : DateTime.MinValue; }
		}

		internal DateTime FirstRangeEnd
		{
			get { return _ranges.Count > 0 ? _ranges[1] : DateTime.MinValue; }
		}

		internal Calendar Calendar
		{
			get { return _calendar; }
		}

		/// <summary>
		/// The pen of the focus frame drawn around the selection.
		/// </summary>
		internal Pen Pen
		{
			get { return _pen; }
		}

		/// <summary>
		/// While set, changes raise no Changed event.
		/// </summary>
		internal bool SilenceChangedEvent
		{
			get { return _silenceChangedEvent; }
			set { _silenceChangedEvent = value; }
		}

		internal bool ShouldSerialize()
		{
			return _allowMultiple != State.Unspecified || _continuous != State.Unspecified ||
				_enabled != State.Unspecified || _style != SelectionStyle.Unspecified || _selectedElementsStyle.ShouldSerialize();
		}

		internal void ResetProperties()
		{
			_allowMultiple = State.Unspecified;
			_continuous = State.Unspecified;
			_enabled = State.Unspecified;
			_style = SelectionStyle.Unspecified;
			_selectedElementsStyle.Reset();
		}

		private void OnChanged()
		{
			if (!_silenceChangedEvent && Changed != null)
				Changed(this, EventArgs.Empty);
		}

		private void OnChangedFromClient(DateTime start, DateTime end)
		{
			if (ChangedFromClient != null)
				ChangedFromClient(this, new TimeRangeEventArgs(start, end));
		}

		private void OnThemeChanged(object sender, EventArgs e)
		{
			_selectedElementsStyle.SetCascadeStyle(_calendar.GetTheme().SelectionSelectedElementsStyle);
		}

		private void OnSelectedElementsStyleChanged(object sender, EventArgs e)
		{
			if (SelectedElementsStyleChanged != null)
				SelectedElementsStyleChanged(this, EventArgs.Empty);
		}

		private Calendar _calendar;
		private System.Collections.Generic.List<DateTime> _ranges;
		private Contact _contact;
		private Resource _resource;
		private Location _location;
		private Task _task;
		private State _allowMultiple;
		private State _continuous;
		private State _enabled;
		private SelectionStyle _style;
		private Style _selectedElementsStyle;
		private Pen _pen;
		private bool _silenceChangedEvent;
	}
}
