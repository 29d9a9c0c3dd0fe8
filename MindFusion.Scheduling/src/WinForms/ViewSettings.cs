using System;
using System.Drawing;
using System.Xml.Serialization;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Stores view settings.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public abstract class ViewSettings
	{
		/// <summary>
		/// Set only by the constructor.
		/// </summary>
		Calendar _calendar;

		/// <summary>
		/// Gets/sets the style of the view.
		/// </summary>
		public abstract Style Style { get; set; }

		internal abstract Orientation Layout { get; }

		/// <summary>
		/// Returns how far the current date moves for a navigation key; rtl and allowTurn let a
		/// derived view mirror or wrap the step.
		/// </summary>
		internal abstract TimeSpan GetKeyOffset(DateTime current, System.Windows.Forms.Keys key,
			bool allowTurn, Rectangle contents, RightToLeft rtl);

		/// <summary>
		/// Initializes a new instance of the ViewSettings class.
		/// </summary>
		internal ViewSettings(Calendar calendar)
		{
			_calendar = calendar;
		}

		private void OnSettingsChanged()
		{
			// No event args are built when nobody subscribed.
			if (SettingsChanged != null)
				SettingsChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises the public SettingsChanged first, then the internal event with the update scope;
		/// handlers that redraw see public subscribers already notified.
		/// </summary>
		internal virtual void OnInternalSettingsChanged(UpdateType updateType, CellTypes cellTypes)
		{
			OnSettingsChanged();

			if (InternalSettingsChanged != null)
				InternalSettingsChanged(this, new SettingsChangedEventArgs(updateType, cellTypes));
		}

		internal Calendar Calendar
		{
			get { return _calendar; }
		}

		/// <summary>
		/// Occurs when any of the view settings changes.
		/// </summary>
		public event EventHandler SettingsChanged;

		internal event EventHandler<SettingsChangedEventArgs> InternalSettingsChanged;
	}
}
