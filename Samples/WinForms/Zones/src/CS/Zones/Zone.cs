/*
 * An unchangeable span from Start to End with a name and a boolean type, all set once in the
 * constructor and read through getters.
 */
using System;

namespace MindFusion.Scheduling.WinForms.Samples.CS.Zones
{
	public class Zone
	{
		private DateTime _start, _end;
		private string _name;
		private bool _type;

		public Zone(DateTime start, DateTime end, string name, bool type)
		{
			_start = start;
			_end = end;
			_name = name;
			_type = type;
		}

		public DateTime Start
		{
			get
			{
				return _start;
			}
		}

		public DateTime End
		{
			get
			{
				return _end;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public bool Type
		{
			get
			{
				return _type;
			}
		}
	}
}
