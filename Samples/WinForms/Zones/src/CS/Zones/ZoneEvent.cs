/*
 * An Appointment that also carries a boolean zone type, which is false for new items.
 */
namespace MindFusion.Scheduling.WinForms.Samples.CS.Zones
{
	public class ZoneEvent : Appointment
	{
		private bool _zoneType;

		public ZoneEvent() : base()
		{
			_zoneType = false;
		}

		/// <summary>
		/// Builds a new ZoneEvent and copies the listed properties into it. The two styles are
		/// cloned, the same Resource and Contact objects are added to the new collections, and
		/// ZoneType is copied so the copy keeps its zone.
		/// </summary>
		public override object Clone()
		{
			ZoneEvent item = new ZoneEvent();
			item.AllDayEvent = this.AllDayEvent;
			item.AllowChangeEnd = this.AllowChangeEnd;
			item.AllowChangeStart = this.AllowChangeStart;
			item.AllowMove = this.AllowMove;
			item.DescriptionText = this.DescriptionText;
			item.EndTime = this.EndTime;
			item.HeaderText = this.HeaderText;
			item.Location = this.Location;
			item.Locked = this.Locked;
			item.Priority = this.Priority;
			item.Reminder = this.Reminder;
			item.SelectedStyle = this.SelectedStyle.Clone() as Style;
			item.StartTime = this.StartTime;
			item.Style = this.Style.Clone() as Style;
			item.Tag = this.Tag;
			item.Task = this.Task;
			item.Visible = this.Visible;
			foreach (Resource resource in this.Resources)
				item.Resources.Add(resource);
			foreach (Contact contact in this.Contacts)
				item.Contacts.Add(contact);
			item.ZoneType = this.ZoneType;
			return item;
		}

		public bool ZoneType
		{
			get
			{
				return _zoneType;
			}
			set
			{
				_zoneType = value;
			}
		}
	}
}
