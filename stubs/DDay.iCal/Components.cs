// Stand-in for the outside DDay.iCal assembly (old 0.x API) that the ICalendarFormat sample uses, which is not
// available here: the calendar and the components that sample calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;
using DDay.iCal.Serialization;

namespace DDay.iCal
{
	/// <summary>
	/// A VCALENDAR; its events are the UniqueComponents.
	/// </summary>
	public class iCalendar
	{
		public string ProductID { get; set; }
		public List<UniqueComponent> UniqueComponents { get; } = new List<UniqueComponent>();

		/// <summary>
		/// Adds a new component with a new UID.
		/// </summary>
		public T Create<T>() where T : UniqueComponent, new()
		{
			T component = new T();
			component.UID = new Text(Guid.NewGuid().ToString());
			UniqueComponents.Add(component);
			return component;
		}

		public static iCalendar LoadFromFile(string fileName)
		{
			return ContentLines.Read(File.ReadAllText(fileName));
		}
	}

	/// <summary>
	/// A property kept as its text value, such as RECURRENCE-ID.
	/// </summary>
	public class Property
	{
		/// <summary>
		/// Creates the property and adds it to the component.
		/// </summary>
		public Property(UniqueComponent parent, string name, string value)
		{
			Name = name;
			Value = value;
			parent.Properties[name] = this;
		}

		public string Name { get; private set; }
		public string Value { get; private set; }
	}
}

namespace DDay.iCal.Components
{
	public abstract class UniqueComponent
	{
		public Text UID { get; set; }
		public Dictionary<string, Property> Properties { get; } = new Dictionary<string, Property>();
	}

	/// <summary>
	/// A VEVENT.
	/// </summary>
	public class Event : UniqueComponent
	{
		public Date_Time Start { get; set; }
		public Date_Time End { get; set; }

		public Date_Time DTStart
		{
			get { return Start; }
		}

		/// <summary>
		/// Whether Start and End are dates (VALUE=DATE) rather than times.
		/// </summary>
		public bool IsAllDay
		{
			get { return Start != null && !Start.HasTime; }
			set
			{
				if (Start != null)
					Start.HasTime = !value;
				if (End != null)
					End.HasTime = !value;
			}
		}

		public Text Summary { get; set; }
		public Text Description { get; set; }
		public Text Location { get; set; }
		public Cal_Address[] Attendee { get; set; }
		public List<Alarm> Alarms { get; } = new List<Alarm>();
		public Recur[] RRule { get; set; }
		public List<RDate> ExDate { get; set; }

		public void AddRecurrence(Recur recur)
		{
			RRule = (RRule ?? new Recur[0]).Concat(new[] { recur }).ToArray();
		}

		/// <summary>
		/// Adds an EXDATE with the one date.
		/// </summary>
		public void AddSingleException(Date_Time date)
		{
			RDate exDate = new RDate();
			exDate.Periods.Add(new Period { StartTime = date });
			if (ExDate == null)
				ExDate = new List<RDate>();
			ExDate.Add(exDate);
		}
	}

	/// <summary>
	/// A VALARM, written as a DISPLAY alarm.
	/// </summary>
	public class Alarm
	{
		public Alarm(Event parent)
		{
		}

		public string Description { get; set; }
		public Trigger Trigger { get; set; }
	}
}
