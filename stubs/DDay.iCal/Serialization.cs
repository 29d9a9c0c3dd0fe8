// Stand-in for the outside DDay.iCal assembly (old 0.x API) that the ICalendarFormat sample uses, which is not
// available here: reading and writing the iCalendar (RFC 5545) text for what that sample uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;
using ICal = DDay.iCal.iCalendar;

namespace DDay.iCal.Serialization
{
	/// <summary>
	/// Reads and writes content lines: VEVENT with its VALARMs; other components are skipped.
	/// </summary>
	internal static class ContentLines
	{
		internal static ICal Read(string text)
		{
			ICal calendar = new ICal();
			Event ev = null;
			Alarm alarm = null;
			int skip = 0;
			// Unfolding: a line break followed by a space or tab continues the line.
			foreach (string line in Regex.Replace(text, @"\r?\n[ \t]", "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				string value;
				string name = Split(line, parameters, out value);
				if (name == "BEGIN" || name == "END")
				{
					bool begin = name == "BEGIN";
					value = value.ToUpperInvariant();
					if (skip > 0 || (value != "VCALENDAR" && value != "VEVENT" && (value != "VALARM" || ev == null)))
						skip += begin ? 1 : -1;
					else if (value == "VEVENT")
					{
						ev = begin ? new Event() : null;
						if (begin)
							calendar.UniqueComponents.Add(ev);
					}
					else if (value == "VALARM")
					{
						alarm = begin ? new Alarm(ev) : null;
						if (begin)
							ev.Alarms.Add(alarm);
					}
				}
				else if (skip > 0)
				{
					// A line of a component that is not read.
				}
				else if (alarm != null)
				{
					if (name == "DESCRIPTION")
						alarm.Description = Unescape(value);
					else if (name == "TRIGGER")
					{
						alarm.Trigger = new Trigger();
						if (Param(parameters, "VALUE") == "DATE-TIME")
							alarm.Trigger.DateTime = new Date_Time(value);
						else
							alarm.Trigger.Duration = new Duration(value);
						if (Param(parameters, "RELATED") == "END")
							alarm.Trigger.Related = Trigger.TriggerRelation.End;
					}
				}
				else if (ev != null)
				{
					switch (name)
					{
						case "UID":
							ev.UID = new Text(Unescape(value));
							break;
						case "SUMMARY":
							ev.Summary = new Text(Unescape(value));
							break;
						case "DESCRIPTION":
							ev.Description = new Text(Unescape(value));
							break;
						case "LOCATION":
							ev.Location = new Text(Unescape(value));
							break;
						case "DTSTART":
							ev.Start = new Date_Time(value);
							break;
						case "DTEND":
							ev.End = new Date_Time(value);
							break;
						case "ATTENDEE":
							Cal_Address address = new Cal_Address();
							if (value.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
								address.EmailAddress = value.Substring(7);
							address.Value = Param(parameters, "CN") ?? address.EmailAddress ?? value;
							ev.Attendee = (ev.Attendee ?? new Cal_Address[0]).Concat(new[] { address }).ToArray();
							break;
						case "RRULE":
							ev.AddRecurrence(new Recur(value));
							break;
						case "EXDATE":
							RDate exDate = new RDate();
							foreach (string date in value.Split(','))
								exDate.Periods.Add(new Period { StartTime = new Date_Time(date) });
							if (ev.ExDate == null)
								ev.ExDate = new List<RDate>();
							ev.ExDate.Add(exDate);
							break;
						case "RECURRENCE-ID":
							new Property(ev, name, value);
							break;
					}
				}
				else if (name == "PRODID")
					calendar.ProductID = Unescape(value);
			}
			return calendar;
		}

		internal static string Write(ICal calendar)
		{
			StringBuilder s = new StringBuilder();
			Line(s, "BEGIN:VCALENDAR");
			Line(s, "VERSION:2.0");
			if (calendar.ProductID != null)
				Line(s, "PRODID:" + Escape(calendar.ProductID));
			foreach (Event e in calendar.UniqueComponents.OfType<Event>())
			{
				Line(s, "BEGIN:VEVENT");
				if (e.UID != null)
					Line(s, "UID:" + Escape(e.UID.Value));
				Line(s, "DTSTAMP:" + new Date_Time(DateTime.UtcNow));
				if (e.Start != null)
					Line(s, "DTSTART" + (e.Start.HasTime ? ":" : ";VALUE=DATE:") + e.Start);
				if (e.End != null)
					Line(s, "DTEND" + (e.End.HasTime ? ":" : ";VALUE=DATE:") + e.End);
				if (e.Summary != null)
					Line(s, "SUMMARY:" + Escape(e.Summary.Value));
				if (e.Description != null)
					Line(s, "DESCRIPTION:" + Escape(e.Description.Value));
				if (e.Location != null)
					Line(s, "LOCATION:" + Escape(e.Location.Value));
				foreach (Cal_Address a in e.Attendee ?? new Cal_Address[0])
					Line(s, "ATTENDEE" + (a.Value != null ? ";CN=" + Quote(a.Value) : "") + ":mailto:" + a.EmailAddress);
				foreach (Recur r in e.RRule ?? new Recur[0])
					Line(s, "RRULE:" + r);
				foreach (RDate d in e.ExDate ?? new List<RDate>())
					Line(s, "EXDATE" + (d.Periods[0].StartTime.HasTime ? ":" : ";VALUE=DATE:") + string.Join(",", d.Periods.Select(x => x.StartTime)));
				foreach (Property p in e.Properties.Values)
					Line(s, p.Name + ":" + p.Value);
				foreach (Alarm a in e.Alarms)
				{
					Line(s, "BEGIN:VALARM");
					Line(s, "ACTION:DISPLAY");
					Line(s, "DESCRIPTION:" + Escape(a.Description ?? ""));
					if (a.Trigger.IsRelative)
						Line(s, "TRIGGER" + (a.Trigger.Related == Trigger.TriggerRelation.End ? ";RELATED=END:" : ":") + a.Trigger.Duration);
					else
						Line(s, "TRIGGER;VALUE=DATE-TIME:" + new Date_Time(a.Trigger.DateTime.Value.ToUniversalTime()));
					Line(s, "END:VALARM");
				}
				Line(s, "END:VEVENT");
			}
			Line(s, "END:VCALENDAR");
			return s.ToString();
		}

		/// <summary>
		/// Splits NAME;PARAM=x;PARAM="y:z":value into the upper-case name, the parameters and the
		/// value.
		/// </summary>
		static string Split(string line, Dictionary<string, string> parameters, out string value)
		{
			List<string> parts = new List<string>();
			StringBuilder part = new StringBuilder();
			bool quoted = false;
			value = "";
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (c == '"')
					quoted = !quoted;
				else if (quoted || (c != ';' && c != ':'))
					part.Append(c);
				else
				{
					parts.Add(part.ToString());
					part.Clear();
					if (c == ':')
					{
						value = line.Substring(i + 1);
						break;
					}
				}
			}
			foreach (string p in parts.Skip(1))
			{
				int eq = p.IndexOf('=');
				parameters[p.Substring(0, eq).ToUpperInvariant()] = p.Substring(eq + 1);
			}
			return parts[0].ToUpperInvariant();
		}

		static string Param(Dictionary<string, string> parameters, string name)
		{
			string value;
			return parameters.TryGetValue(name, out value) ? value : null;
		}

		static string Quote(string value)
		{
			return value.IndexOfAny(new[] { ':', ';', ',' }) >= 0 ? "\"" + value + "\"" : value;
		}

		static string Escape(string text)
		{
			return text.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\n").Replace("\n", "\\n");
		}

		static string Unescape(string text)
		{
			return Regex.Replace(text, @"\\([\\;,nN])", m => m.Groups[1].Value.ToLowerInvariant() == "n" ? Environment.NewLine : m.Groups[1].Value);
		}

		/// <summary>
		/// Writes a line folded at 75 octets (UTF-8), without splitting a character.
		/// </summary>
		static void Line(StringBuilder s, string line)
		{
			int octets = 0;
			for (int i = 0; i < line.Length; i++)
			{
				int length = char.IsHighSurrogate(line[i]) && i + 1 < line.Length ? 2 : 1;
				int n = Encoding.UTF8.GetByteCount(line.ToCharArray(i, length));
				if (octets + n > 75)
				{
					s.Append("\r\n ");
					octets = 1;
				}
				s.Append(line, i, length);
				octets += n;
				i += length - 1;
			}
			s.Append("\r\n");
		}
	}
}

namespace DDay.iCal.Serialization.iCalendar
{
	public class iCalendarSerializer
	{
		public ICal iCalendar { get; set; }

		public void Serialize(string fileName)
		{
			File.WriteAllText(fileName, ContentLines.Write(iCalendar), new UTF8Encoding(false));
		}
	}
}

namespace DDay.iCal.Serialization.iCalendar.DataTypes
{
	public class Date_TimeSerializer
	{
		Date_Time value;

		public Date_TimeSerializer(Date_Time value)
		{
			this.value = value;
		}

		public string SerializeToString()
		{
			return value.ToString();
		}
	}
}
