using System;
using System.Xml;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Notifies the user of an item or task, either some time before it starts or at a fixed time.
	/// </summary>
	public class Reminder
	{
		/// <summary>
		/// The longest lead a leading reminder may have; reminder checks look this far ahead.
		/// </summary>
		public static readonly TimeSpan MaxInterval = TimeSpan.FromDays(14);

		/// <summary>
		/// Initializes a new leading reminder, 15 minutes before its item.
		/// </summary>
		public Reminder()
		{
			_type = ReminderType.Leading;
			_timeInterval = TimeSpan.FromMinutes(15);
			_time = DateTime.MinValue;
			_message = "";
		}

		/// <summary>
		/// Creates a copy of this reminder.
		/// </summary>
		public object Clone()
		{
			Reminder clone = (Reminder)MemberwiseClone();
			clone.Changed = null;
			return clone;
		}

		/// <summary>
		/// Saves the reminder to an XML element.
		/// </summary>
		public void SaveTo(XmlElement element, XmlSerializationContext context)
		{
			context.WriteEnum(_type, "type", element);
			context.WriteString(_timeInterval.ToString(), "timeInterval", element);
			context.WriteDateTime(_time, "time", element);
			context.WriteString(_message, "message", element);
		}

		/// <summary>
		/// Loads the reminder from an XML element.
		/// </summary>
		public void LoadFrom(XmlElement element, XmlSerializationContext context)
		{
			_type = (ReminderType)context.ReadEnum("type", element);
			_timeInterval = TimeSpan.Parse(context.ReadString("timeInterval", element));
			_time = context.ReadDateTime("time", element);
			_message = context.ReadString("message", element);
		}

		/// <summary>
		/// Gets or sets whether the reminder is counted back from its item's time or is at a fixed Time.
		/// </summary>
		public ReminderType Type
		{
			get { return _type; }
			set
			{
				_type = value;
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets how long before its item a leading reminder is triggered; reminder checks look no further ahead than MaxInterval.
		/// </summary>
		public TimeSpan TimeInterval
		{
			get { return _timeInterval; }
			set
			{
				_timeInterval = value;
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets when a reminder that is not leading is triggered.
		/// </summary>
		public DateTime Time
		{
			get { return _time; }
			set
			{
				_time = value;
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the text shown when the reminder is triggered.
		/// </summary>
		public string Message
		{
			get { return _message; }
			set
			{
				_message = value;
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Occurs when a property of the reminder changes.
		/// </summary>
		public event EventHandler Changed;

		private void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		private ReminderType _type;
		private TimeSpan _timeInterval;
		private DateTime _time;
		private string _message;
	}
}
