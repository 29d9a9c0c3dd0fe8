// Stand-in for the outside DDay.iCal assembly (old 0.x API) that the ICalendarFormat sample uses, which is not
// available here: the iCalendar (RFC 5545) value types that sample calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DDay.iCal.DataTypes
{
	/// <summary>
	/// A TEXT value, held unescaped.
	/// </summary>
	public class Text
	{
		public Text(string value)
		{
			Value = value;
		}

		public string Value { get; set; }

		public static implicit operator Text(string value)
		{
			return value == null ? null : new Text(value);
		}
	}

	/// <summary>
	/// A DATE or DATE-TIME value. A UTC ('Z') value is read as local time; a local or UTC
	/// DateTime is written in UTC form, an unspecified one in local (floating) form.
	/// </summary>
	public class Date_Time
	{
		public Date_Time(DateTime value)
		{
			Value = value;
			HasTime = true;
		}

		/// <summary>
		/// Reads the value text, such as 20240108, 20240108T090000 or 20240108T090000Z.
		/// </summary>
		public Date_Time(string value)
		{
			HasTime = value.Length > 8;
			DateTime v = DateTime.ParseExact(value.TrimEnd('Z'), HasTime ? "yyyyMMdd'T'HHmmss" : "yyyyMMdd",
				CultureInfo.InvariantCulture);
			Value = value.EndsWith("Z") ? DateTime.SpecifyKind(v, DateTimeKind.Utc).ToLocalTime() : v;
		}

		public DateTime Value { get; set; }

		/// <summary>
		/// False for a DATE value (VALUE=DATE).
		/// </summary>
		internal bool HasTime;

		public override string ToString()
		{
			if (!HasTime)
				return Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
			if (Value.Kind == DateTimeKind.Unspecified)
				return Value.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
			return Value.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// A DURATION value, such as -PT15M or P1DT2H.
	/// </summary>
	public class Duration
	{
		public Duration(TimeSpan value)
		{
			Value = value;
		}

		internal Duration(string value)
		{
			Match m = Regex.Match(value, @"^([+-]?)P(?:(\d+)W)?(?:(\d+)D)?(?:T(?:(\d+)H)?(?:(\d+)M)?(?:(\d+)S)?)?$");
			if (!m.Success)
				throw new FormatException("Not a duration: " + value);
			Func<int, int> n = i => m.Groups[i].Success ? int.Parse(m.Groups[i].Value) : 0;
			TimeSpan t = new TimeSpan(n(2) * 7 + n(3), n(4), n(5), n(6));
			Value = m.Groups[1].Value == "-" ? -t : t;
		}

		public TimeSpan Value { get; set; }

		public override string ToString()
		{
			TimeSpan t = Value.Duration();
			StringBuilder s = new StringBuilder(Value < TimeSpan.Zero ? "-P" : "P");
			if (t.Days > 0)
				s.Append(t.Days).Append('D');
			if (t.Days == 0 || t.Hours + t.Minutes + t.Seconds > 0)
			{
				s.Append('T');
				if (t.Hours > 0)
					s.Append(t.Hours).Append('H');
				if (t.Minutes > 0)
					s.Append(t.Minutes).Append('M');
				if (t.Seconds > 0 || t == TimeSpan.Zero)
					s.Append(t.Seconds).Append('S');
			}
			return s.ToString();
		}
	}

	/// <summary>
	/// An ATTENDEE: the common name (CN) and the mailto address.
	/// </summary>
	public class Cal_Address
	{
		/// <summary>
		/// The common name, or the address when there is none.
		/// </summary>
		public string Value { get; set; }

		/// <summary>
		/// The address without "mailto:".
		/// </summary>
		public string EmailAddress { get; set; }
	}

	public class Period
	{
		public Date_Time StartTime { get; set; }
	}

	/// <summary>
	/// One EXDATE property; each of its dates is a period start.
	/// </summary>
	public class RDate
	{
		public List<Period> Periods { get; } = new List<Period>();
	}

	/// <summary>
	/// A RECUR value (RRULE).
	/// </summary>
	public class Recur
	{
		static readonly string[] Days = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };

		public enum FrequencyType { Daily, Weekly, Monthly, Yearly }

		/// <summary>
		/// A BYDAY entry: a weekday and its ordinal (2 for 2MO, -1 for -1FR, 0 for every one).
		/// </summary>
		public class DaySpecifier
		{
			public DaySpecifier()
			{
			}

			public DaySpecifier(DayOfWeek day)
			{
				DayOfWeek = day;
			}

			public DayOfWeek DayOfWeek { get; set; }
			public int Num { get; set; }
		}

		public Recur()
		{
		}

		internal Recur(string value)
		{
			foreach (string part in value.Split(';'))
			{
				string[] kv = part.Split('=');
				string v = kv[1];
				switch (kv[0].ToUpperInvariant())
				{
					case "FREQ":
						Frequency = (FrequencyType)Enum.Parse(typeof(FrequencyType), v, true);
						break;
					case "INTERVAL":
						Interval = int.Parse(v);
						break;
					case "COUNT":
						Count = int.Parse(v);
						break;
					case "UNTIL":
						Until = new Date_Time(v);
						break;
					case "BYDAY":
						foreach (string d in v.Split(','))
						{
							DaySpecifier spec = new DaySpecifier((DayOfWeek)Array.IndexOf(Days, d.Substring(d.Length - 2).ToUpperInvariant()));
							spec.Num = d.Length > 2 ? int.Parse(d.Substring(0, d.Length - 2)) : 0;
							ByDay.Add(spec);
						}
						break;
					case "BYMONTHDAY":
						ByMonthDay.AddRange(v.Split(',').Select(int.Parse));
						break;
					case "BYMONTH":
						ByMonth.AddRange(v.Split(',').Select(int.Parse));
						break;
				}
			}
		}

		public FrequencyType Frequency { get; set; }
		public int Interval { get; set; } = 1;

		/// <summary>
		/// The number of occurrences; 0 for none given.
		/// </summary>
		public int Count { get; set; }

		public Date_Time Until { get; set; }
		public List<DaySpecifier> ByDay { get; set; } = new List<DaySpecifier>();
		public List<int> ByMonthDay { get; set; } = new List<int>();
		public List<int> ByMonth { get; set; } = new List<int>();

		public override string ToString()
		{
			StringBuilder s = new StringBuilder("FREQ=" + Frequency.ToString().ToUpperInvariant());
			if (Interval > 1)
				s.Append(";INTERVAL=").Append(Interval);
			if (Count > 0)
				s.Append(";COUNT=").Append(Count);
			if (Until != null)
				s.Append(";UNTIL=").Append(Until);
			if (ByDay.Count > 0)
				s.Append(";BYDAY=").Append(string.Join(",", ByDay.Select(d => (d.Num != 0 ? d.Num.ToString() : "") + Days[(int)d.DayOfWeek])));
			if (ByMonthDay.Count > 0)
				s.Append(";BYMONTHDAY=").Append(string.Join(",", ByMonthDay));
			if (ByMonth.Count > 0)
				s.Append(";BYMONTH=").Append(string.Join(",", ByMonth));
			return s.ToString();
		}
	}

	/// <summary>
	/// An alarm TRIGGER: a Duration from the start or end, or an absolute DateTime.
	/// </summary>
	public class Trigger
	{
		public enum TriggerRelation { Start, End }

		public TriggerRelation Related { get; set; }
		public Duration Duration { get; set; }
		public Date_Time DateTime { get; set; }

		public bool IsRelative
		{
			get { return Duration != null; }
		}
	}
}
