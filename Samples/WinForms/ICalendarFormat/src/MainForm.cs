/*
 * Loads and saves the calendar's schedule as iCalendar (.ics) files through the DDay.iCal library,
 * and lets the user open, save, clear and double-click-edit appointments. Loading makes two
 * passes: first it turns each VEVENT into one or more appointments, grouped by UID in
 * recurrentItems, and then it applies changed occurrences (RECURRENCE-ID) and removed dates
 * (EXDATE) to those groups. Saving walks the schedule items the other way, writing each recurrence
 * as an RRULE with EXDATE entries and extra VEVENTs for changed occurrences. The two
 * CopyPropertiesNoRec overloads carry the fields that don't involve recurrence in each direction,
 * and the day-of-week helpers map between the scheduling and System enums.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.IO;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms.Samples.CS;
using MindFusion.Scheduling.WinForms.StandardForms;
using mshtml;

using DDay.iCal;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;
using DDay.iCal.Serialization;
using DDay.iCal.Serialization.iCalendar;
using DDay.iCal.Serialization.iCalendar.DataTypes;

namespace MindFusion.Scheduling.WinForms.Samples.CS.ICalendarFormat
{
	public class MainForm : BaseForm
	{
		#region Designer Code

		/// <summary>
		/// Maps an iCalendar UID to every appointment built from that event, because one event may
		/// be split into several appointments. It is created anew at the start of each load and
		/// read back when exceptions are applied.
		/// </summary>
		Hashtable recurrentItems;
		
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			// Frees designer components only on an explicit dispose, not when called from the
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		/// <summary>
		/// Builds the calendar control, which fills the main panel, and a bottom panel holding the
		/// Clear, Save and Load buttons, and wires their handlers. The calendar starts on a fixed
		/// date in week-range view.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.line = new System.Windows.Forms.Label();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calendar)).BeginInit();
			this.pnlOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this.calendar);
			this._pnlMain.Controls.Add(this.line);
			this._pnlMain.Controls.Add(this.pnlOptions);
			// 
			// calendar
			// 
			this.calendar.CurrentTime = new System.DateTime(2008, 1, 28, 14, 7, 14, 187);
			this.calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.WeekRange;
			this.calendar.Date = new System.DateTime(2008, 1, 28, 0, 0, 0, 0);
			this.calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("calendar.DateTimeFormat")));
			this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendar.EndDate = new System.DateTime(2009, 4, 27, 0, 0, 0, 0);
			this.calendar.Location = new System.Drawing.Point(0, 0);
			this.calendar.MonthSettings.DaySettings.HeaderSize = 20;
			this.calendar.Name = "calendar";
			this.calendar.Size = new System.Drawing.Size(628, 489);
			this.calendar.TabIndex = 0;
			this.calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBlue;
			this.calendar.WeekRangeSettings.GroupWeekends = MindFusion.Scheduling.WinForms.State.Disabled;
			this.calendar.ItemClick += new System.EventHandler<MindFusion.Scheduling.WinForms.ItemMouseEventArgs>(this.calendar_ItemClick);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(429, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(97, 23);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLoad.Location = new System.Drawing.Point(532, 3);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(93, 23);
			this.btnLoad.TabIndex = 3;
			this.btnLoad.Text = "Load";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.Location = new System.Drawing.Point(330, 3);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(93, 23);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// pnlOptions
			// 
			this.pnlOptions.Controls.Add(this.btnLoad);
			this.pnlOptions.Controls.Add(this.btnSave);
			this.pnlOptions.Controls.Add(this.btnClear);
			this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlOptions.Location = new System.Drawing.Point(0, 490);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Size = new System.Drawing.Size(628, 29);
			this.pnlOptions.TabIndex = 6;
			// 
			// line
			// 
			this.line.BackColor = System.Drawing.SystemColors.ControlDark;
			this.line.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.line.Location = new System.Drawing.Point(0, 489);
			this.line.Name = "line";
			this.line.Size = new System.Drawing.Size(628, 1);
			this.line.TabIndex = 7;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(632, 613);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Info = resources.GetString("$this.Info");
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: ICalendar Format";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
			this.pnlOptions.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		/// <summary>
		/// Control fields created in InitializeComponent; they are null until it runs.
		/// </summary>
		private Calendar calendar;
		private Button btnSave;
		private Button btnLoad;
		private Button btnClear;
		private Label line;
		private Panel pnlOptions;

		#endregion
		
		public MainForm()
		{
			InitializeComponent();
			// The click handler is hooked only if the info browser already has a document at
			// construction time.
			if (this._lbInfo.Document != null)
				this._lbInfo.Document.Click += new HtmlElementEventHandler(Document_Click);
		}

		private void Document_Click(object sender, HtmlElementEventArgs e)
		{
			// Lets the click go ahead by default; it is set to false only when the license link is
			// handled here.
			e.ReturnValue = true;
			// Finds the element under the mouse, converted from screen to browser coordinates,
			// since the event is raised on the whole document.
			HtmlElement element = _lbInfo.Document.GetElementFromPoint(_lbInfo.PointToClient(Control.MousePosition));
			if (element == null)
				return;
			
			if (element.TagName.ToLower() == "a")
			{
				HTMLAnchorElementClass a = element.DomElement as HTMLAnchorElementClass;
				// Only an anchor whose href is about:license opens the license dialog, compared
				// case-insensitively; any other link navigates as usual.
				if (a != null && a.href.ToLower() == "about:license")
				{
					LicenseForm frm = new LicenseForm();
					frm.ShowDialog(this);
					// Cancels the browser's own navigation so the about:license address is not
					// loaded.
					e.ReturnValue = false;
				}
			}
		}
		
		private void btnLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog diag = new OpenFileDialog();
			diag.Filter = "ICalendar files (*.ics)|*.ics|All files|*.*||";
			if (diag.ShowDialog(this) == DialogResult.OK)
			{
				// Loading replaces the current schedule, because LoadICalendar clears it first.
				LoadICalendar(diag.FileName);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog diag = new SaveFileDialog();
			diag.Filter = "ICalendar files (*.ics)|*.ics|All files|*.*||";
			if (diag.ShowDialog(this) == DialogResult.OK)
			{
				SaveICalendar(diag.FileName);
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			calendar.Schedule.Clear();
		}

		private void calendar_ItemClick(object sender, ItemMouseEventArgs e)
		{
			// Only a double-click opens the editor; single clicks are left to the calendar.
			if (e.Clicks == 2)
			{
				// Ends any drag the first click began before the modal dialog takes the mouse.
				calendar.ResetDrag();
				EditItem(e.Item as Appointment);
			}
		}
		
		/// <summary>
		/// Opens the appointment dialog modally on the given appointment, editing it against the
		/// calendar's schedule.
		/// </summary>
		private void EditItem(Appointment app)
		{
			AppointmentForm frm = new AppointmentForm(calendar.Schedule);
			frm.SetAppointment(app);
			frm.ShowDialog(this);
		}
		
		/// <summary>
		/// Maps one System.DayOfWeek to the matching flag value; a value outside the seven days
		/// gives DaysOfWeek.None.
		/// </summary>
		private DaysOfWeek ToDaysOfWeek(System.DayOfWeek d)
		{
			switch (d)
			{
				case System.DayOfWeek.Monday:
					return DaysOfWeek.Monday;
				case System.DayOfWeek.Tuesday:
					return DaysOfWeek.Tuesday;
				case System.DayOfWeek.Friday:
					return DaysOfWeek.Friday;
				case System.DayOfWeek.Saturday:
					return DaysOfWeek.Saturday;
				case System.DayOfWeek.Sunday:
					return DaysOfWeek.Sunday;
				case System.DayOfWeek.Wednesday:
					return DaysOfWeek.Wednesday;
				case System.DayOfWeek.Thursday:
					return DaysOfWeek.Thursday;
			}
			return DaysOfWeek.None;
		}

		/// <summary>
		/// Reverse of ToDaysOfWeek for a single flag. None or a combination of several days matches
		/// no case and returns Monday.
		/// </summary>
		private System.DayOfWeek FromDaysOfWeek(DaysOfWeek d)
		{
			switch (d)
			{
				case DaysOfWeek.Monday:
					return System.DayOfWeek.Monday;
				case DaysOfWeek.Tuesday:
					return System.DayOfWeek.Tuesday;
				case DaysOfWeek.Friday:
					return System.DayOfWeek.Friday;
				case DaysOfWeek.Saturday:
					return System.DayOfWeek.Saturday;
				case DaysOfWeek.Sunday:
					return System.DayOfWeek.Sunday;
				case DaysOfWeek.Wednesday:
					return System.DayOfWeek.Wednesday;
				case DaysOfWeek.Thursday:
					return System.DayOfWeek.Thursday;
			}
			return System.DayOfWeek.Monday;
		}

		/// <summary>
		/// Used when reading monthly BYDAY entries; a value outside the seven days returns Monday.
		/// </summary>
		private DayOfWeekType ToDayOfWeekType(System.DayOfWeek d)
		{
			switch (d)
			{
				case System.DayOfWeek.Monday:
					return DayOfWeekType.Monday;
				case System.DayOfWeek.Tuesday:
					return DayOfWeekType.Tuesday;
				case System.DayOfWeek.Friday:
					return DayOfWeekType.Friday;
				case System.DayOfWeek.Saturday:
					return DayOfWeekType.Saturday;
				case System.DayOfWeek.Sunday:
					return DayOfWeekType.Sunday;
				case System.DayOfWeek.Wednesday:
					return DayOfWeekType.Wednesday;
				case System.DayOfWeek.Thursday:
					return DayOfWeekType.Thursday;
			}
			return DayOfWeekType.Monday;
		}

		/// <summary>
		/// Used when writing monthly by-weekday rules; an unmatched value returns Monday.
		/// </summary>
		private System.DayOfWeek FromDayOfWeekType(DayOfWeekType d)
		{
			switch (d)
			{
				case DayOfWeekType.Monday:
					return System.DayOfWeek.Monday;
				case DayOfWeekType.Tuesday:
					return System.DayOfWeek.Tuesday;
				case DayOfWeekType.Friday:
					return System.DayOfWeek.Friday;
				case DayOfWeekType.Saturday:
					return System.DayOfWeek.Saturday;
				case DayOfWeekType.Sunday:
					return System.DayOfWeek.Sunday;
				case DayOfWeekType.Wednesday:
					return System.DayOfWeek.Wednesday;
				case DayOfWeekType.Thursday:
					return System.DayOfWeek.Thursday;
			}
			return System.DayOfWeek.Monday;
		}

		/// <summary>
		/// Linear search by exact, case-sensitive name; returns the first match or null, letting
		/// callers reuse one Location per name.
		/// </summary>
		private Location GetLocation(string name)
		{
			foreach (Location l in calendar.Schedule.Locations)
			{
				if (l.Name == name)
				{
					return l;
				}
			}
			return null;
		}

		/// <summary>
		/// Same lookup for contacts, so that attendees with the same name across events share one
		/// Contact.
		/// </summary>
		private Contact GetContact(string name)
		{
			foreach (Contact c in calendar.Schedule.Contacts)
			{
				if (c.Name == name)
				{
					return c;
				}
			}
			return null;
		}

		/// <summary>
		/// Appends the item to the list kept for this UID and creates the list the first time the
		/// UID is seen. recurrentItems must already be created, which LoadICalendar does before any
		/// call.
		/// </summary>
		private void RegisterRecurrenceMaster(string id, Item item)
		{
			List<Item> items = null;
			if (recurrentItems.ContainsKey(id))
			{
				items = recurrentItems[id] as List<Item>;
			}
			else
			{
				items = new List<Item>();
				recurrentItems[id] = items;
			}
		
			items.Add(item);
		}

		/// <summary>
		/// Copies times, text, attendees, location and the first alarm from an iCalendar event onto
		/// an item; recurrence rules are left to the caller. It is also used to apply a changed
		/// occurrence onto a generated item.
		/// </summary>
		private void CopyPropertiesNoRec(Item item, Event ievent)
		{
			item.StartTime = ievent.Start.Value;
			item.EndTime = ievent.End.Value;
			item.AllDayEvent = ievent.IsAllDay;
			// Summary and description are optional in the event, so null leaves the item's text
			// unchanged.
			if (ievent.Summary != null)
			{
				item.HeaderText = ievent.Summary.Value;
			}
			if (ievent.Description != null)
			{
				item.DescriptionText = ievent.Description.Value;
			}
			if (ievent.Attendee != null)
			{
				foreach (Cal_Address p in ievent.Attendee)
				{
					string name = p.Value;
					Contact att = GetContact(name);
					// A new Contact is created and added to the schedule only when no contact has
					// this exact name.
					if (att == null)
					{
						att = new Contact();
						att.Name = name;
						// With a comma the name is read as last-then-first: "Smith, John" gives
						// first name John and last name Smith.
						if (name.IndexOf(",") != -1)
						{
							string[] values = name.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
							if (values.Length > 1)
							{
								att.FirstName = values[1].Trim();
								att.LastName = values[0].Trim();
							}
							else if (values.Length > 0)
							{
								att.FirstName = values[0].Trim();
							}
						}
						else
						{
							// Without a comma it is read as first-then-last: "John Smith" gives
							// John and Smith, and a single word such as "Cher" sets only the first
							// name.
							string[] values = name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
							if (values.Length > 1)
							{
								att.FirstName = values[0].Trim();
								att.LastName = values[1].Trim();
							}
							else if (values.Length > 0)
							{
								att.FirstName = values[0].Trim();
							}
						}
						if (p.EmailAddress != null)
						{
							att.Email = p.EmailAddress;
						}
						calendar.Schedule.Contacts.Add(att);
					}

					item.Contacts.Add(att);
				}
			}

			if (ievent.Location != null)
			{
				string name = ievent.Location.Value;
				Location loc = GetLocation(name);
				if (loc == null)
				{
					loc = new Location();
					loc.Name = name;
					calendar.Schedule.Locations.Add(loc);
				}
				item.Location = loc;
			}

			// Only the first alarm is imported; the item holds a single reminder.
			if (ievent.Alarms.Count > 0)
			{
				Alarm a = ievent.Alarms[0];
				Reminder r = new Reminder();
				// Reading the description can fail, and a failure leaves the message unset instead
				// of aborting the load.
				try
				{
					r.Message = (string)a.Description;
				}
				catch
				{
				}
				if (a.Trigger.IsRelative)
				{
					if (a.Trigger.Related == Trigger.TriggerRelation.Start)
					{
						r.Type = ReminderType.Leading;
						// A start-relative trigger of -15 minutes becomes a TimeInterval of +15
						// minutes, since the reminder stores the lead time as a positive span.
						r.TimeInterval = -a.Trigger.Duration.Value;
					}
					else
					{
						r.Type = ReminderType.Leading;
						// An end-relative trigger is moved to the start by adding the item's
						// length. Trace: a trigger of -0:15 on a 1:00 item gives -(-0:15 + 1:00) =
						// -0:45.
						r.TimeInterval = -(a.Trigger.Duration.Value + (item.EndTime - item.StartTime));
					}
				}
				else
				{
					r.Type = ReminderType.Absolute;
					r.Time = a.Trigger.DateTime.Value;
				}
				item.Reminder = r;
			}
		}

		/// <summary>
		/// Writes an item's non-recurrence fields onto an iCalendar event; the reverse of the
		/// overload above.
		/// </summary>
		private void CopyPropertiesNoRec(Event ievent, Item item)
		{
			ievent.Start = new Date_Time(item.StartTime);
			ievent.End = new Date_Time(item.EndTime);
			ievent.IsAllDay = item.AllDayEvent;
			// Empty header or description text writes no SUMMARY or DESCRIPTION property.
			if (item.HeaderText != "")
			{
				ievent.Summary = new DDay.iCal.DataTypes.Text(item.HeaderText);
			}
			if (item.DescriptionText != "")
			{
				ievent.Description = new DDay.iCal.DataTypes.Text(item.DescriptionText);
			}
			if (item.Contacts.Count > 0)
			{
				ievent.Attendee = new Cal_Address[item.Contacts.Count];
				for (int i = 0; i < item.Contacts.Count; i++)
				{
					Cal_Address addr = new Cal_Address();
					// Only the contact's Name is written as the attendee value; on load that name
					// is split back into first and last name.
					addr.Value = item.Contacts[i].Name;
					ievent.Attendee[i] = addr;
				}
			}
			if (item.Location != null)
			{
				ievent.Location = item.Location.Name;
			}
			if (item.Reminder != null)
			{
				Alarm a = new Alarm(ievent);
				a.Trigger = new Trigger();
				// A leading reminder is saved as a duration relative to start, negated back so
				// that +15 minutes becomes -15 minutes; any other type is saved as an absolute
				// trigger time.
				if (item.Reminder.Type == ReminderType.Leading)
				{
					a.Trigger.Related = Trigger.TriggerRelation.Start;
					a.Trigger.Duration = new DDay.iCal.DataTypes.Duration(-item.Reminder.TimeInterval);
					a.Trigger.DateTime = null;
				}
				else
				{
					a.Trigger.DateTime = new Date_Time(item.Reminder.Time);
					a.Trigger.Duration = null;
				}
				ievent.Alarms.Add(a);
			}
		}

		/// <summary>
		/// Clears the schedule and rebuilds it from the file. Events carrying RECURRENCE-ID are
		/// held back until every master has been built, because a master may appear later in the
		/// file.
		/// </summary>
		private void LoadICalendar(string fileName)
		{
			calendar.Schedule.Clear();
			recurrentItems = new Hashtable();

			List<Event> recurrenceExceptions = new List<Event>();
			// UID to list of excluded start times, taken from EXDATE and applied after the changed
			// occurrences.
			Hashtable itemExceptions = new Hashtable();

			iCalendar iCal = iCalendar.LoadFromFile(fileName);
			foreach (UniqueComponent comp in iCal.UniqueComponents)
			{
				if (comp is Event)
				{
					Event ievent = comp as Event;
					// A RECURRENCE-ID marks a changed single occurrence of another event, not an
					// appointment of its own.
					if (ievent.Properties != null && ievent.Properties.Count > 0 && ievent.Properties.ContainsKey("RECURRENCE-ID"))
					{
						recurrenceExceptions.Add(ievent);
						continue;
					}

					Appointment app = new Appointment();
					CopyPropertiesNoRec(app, ievent);

					if (ievent.ExDate != null)
					{
						List<DateTime> exDates = new List<DateTime>();
						foreach (RDate date in ievent.ExDate)
						{
							// Only the start of the first period in each EXDATE entry is kept.
							if (date.Periods != null && date.Periods.Count > 0)
							{
								exDates.Add(date.Periods[0].StartTime.Value);
							}
						}
						itemExceptions[ievent.UID.Value] = exDates;
					}

					if (ievent.RRule != null)
					{
						// Counts the RRULEs handled by the shared code at the end of the loop; the
						// first one uses app itself, and each later one gets a clone.
						int nrUnique = 0;
						foreach (DDay.iCal.DataTypes.Recur rrule in ievent.RRule)
						{
							Recurrence rec = new Recurrence();
							rec.StartDate = ievent.DTStart.Value;
							if (rrule.Count > 0)
							{
								rec.NumOccurrences = rrule.Count;
								rec.RecurrenceEnd = RecurrenceEnd.NumOccurrences;
							}
							else if (rrule.Until != null)
							{
								rec.EndDate = rrule.Until.Value;
								rec.RecurrenceEnd = RecurrenceEnd.EndDate;
							}
							else
							{
								rec.RecurrenceEnd = RecurrenceEnd.Never;
							}

							if (rrule.Frequency == DDay.iCal.DataTypes.Recur.FrequencyType.Daily)
							{
								// A daily rule without BYDAY is a plain every-N-days pattern.
								if (rrule.ByDay == null || rrule.ByDay.Count == 0)
								{
									rec.Pattern = RecurrencePattern.Daily;
									rec.DailyRecurrence = DailyRecurrence.ByDayInterval;
									rec.Days = rrule.Interval;
								}
								else
								{
									// A daily rule with BYDAY becomes weekly with one appointment
									// per listed day: BYDAY=MO,WE gives two appointments, each
									// with Weeks = 1 and a single day flag.
									rec.Pattern = RecurrencePattern.Weekly;
									rec.Weeks = 1;
									for (int i = 0; i < rrule.ByDay.Count; i++)
									{
										rec.DaysOfWeek = ToDaysOfWeek(rrule.ByDay[i].DayOfWeek);
										if (i == 0)
										{
											// The recurrence is cloned because rec keeps being
											// changed for the next day in the loop.
											app.Recurrence = rec.Clone() as Recurrence;
											calendar.Schedule.Items.Add(app);
											RegisterRecurrenceMaster(ievent.UID.Value, app);
										}
										else
										{
											Appointment another = app.Clone() as Appointment;
											another.Recurrence = rec.Clone() as Recurrence;
											calendar.Schedule.Items.Add(another);
											RegisterRecurrenceMaster(ievent.UID.Value, another);
										}
									}
									continue; // We need unique recurrence for each weekday in this case.
								}
							}
							else if (rrule.Frequency == DDay.iCal.DataTypes.Recur.FrequencyType.Weekly)
							{
								rec.Pattern = RecurrencePattern.Weekly;
								rec.Weeks = rrule.Interval;
								DaysOfWeek daysOfWeek = DaysOfWeek.None;
								// Weekly BYDAY days are OR-ed into one flag set, so a single
								// appointment covers them all.
								foreach (DDay.iCal.DataTypes.Recur.DaySpecifier d in rrule.ByDay)
								{
									daysOfWeek = ToDaysOfWeek(d.DayOfWeek) | daysOfWeek;
								}
								rec.DaysOfWeek = daysOfWeek;
							}
							else if (rrule.Frequency == DDay.iCal.DataTypes.Recur.FrequencyType.Monthly)
							{
								rec.Pattern = RecurrencePattern.Monthly;
								rec.Months = rrule.Interval;
								if (rrule.ByDay != null && rrule.ByDay.Count > 0)
								{
									// Each BYDAY entry becomes its own appointment: 2TU,-1FR gives
									// the second Tuesday and the last Friday. Num -1 maps to Last
									// and 1 through 4 to First through Fourth.
									rec.MonthlyRecurrence = MonthlyRecurrence.ByDayType;
									for (int i = 0; i < rrule.ByDay.Count; i++)
									{
										rec.Day = ToDayOfWeekType(rrule.ByDay[i].DayOfWeek);
										switch (rrule.ByDay[i].Num)
										{
											case -1:
												rec.Occurrence = Occurrence.Last;
												break;
											case 1:
												rec.Occurrence = Occurrence.First;
												break;
											case 2:
												rec.Occurrence = Occurrence.Second;
												break;
											case 3:
												rec.Occurrence = Occurrence.Third;
												break;
											case 4:
												rec.Occurrence = Occurrence.Fourth;
												break;
										}
										if (i == 0)
										{
											app.Recurrence = rec.Clone() as Recurrence;
											calendar.Schedule.Items.Add(app);
											RegisterRecurrenceMaster(ievent.UID.Value, app);
										}
										else
										{
											Appointment another = app.Clone() as Appointment;
											another.Recurrence = rec.Clone() as Recurrence;
											calendar.Schedule.Items.Add(another);
											RegisterRecurrenceMaster(ievent.UID.Value, another);
										}
									}
									continue; // We need unique recurrence for each day in this case.
								}
								else if (rrule.ByMonthDay != null && rrule.ByMonthDay.Count > 0)
								{
									// Each BYMONTHDAY value becomes its own appointment with that
									// day of the month.
									rec.MonthlyRecurrence = MonthlyRecurrence.ByDayNumber;
									for (int i = 0; i < rrule.ByMonthDay.Count; i++)
									{
										rec.DayOfMonth = rrule.ByMonthDay[i];
										if (i == 0)
										{
											app.Recurrence = rec.Clone() as Recurrence;
											calendar.Schedule.Items.Add(app);
											RegisterRecurrenceMaster(ievent.UID.Value, app);
										}
										else
										{
											Appointment another = app.Clone() as Appointment;
											another.Recurrence = rec.Clone() as Recurrence;
											calendar.Schedule.Items.Add(another);
											RegisterRecurrenceMaster(ievent.UID.Value, another);
										}
									}
									continue; // We need unique recurrence for each day in this case.
								}
							}
							else if (rrule.Frequency == DDay.iCal.DataTypes.Recur.FrequencyType.Yearly)
							{
								// Yearly rules carry only the pattern and start date; no BYMONTH
								// or BYMONTHDAY is read.
								rec.Pattern = RecurrencePattern.Yearly;
							}

							if (nrUnique == 0)
							{
								app.Recurrence = rec;
								calendar.Schedule.Items.Add(app);
								if (ievent.RRule != null && ievent.RRule.Length > 0 && ievent.UID != null)
								{
									RegisterRecurrenceMaster(ievent.UID.Value, app);
								}
							}
							else
							{
								Appointment another = app.Clone() as Appointment;
								another.Recurrence = rec.Clone() as Recurrence;
								calendar.Schedule.Items.Add(another);
								RegisterRecurrenceMaster(ievent.UID.Value, another);
							}
							nrUnique++;
						}
						// Recurring appointments have already been added above, so the plain add
						// below is skipped.
						continue;
					}

					// Reached only by events without RRULE, which become single appointments.
					calendar.Schedule.Items.Add(app);
				}
			}
			
			foreach (Event e in recurrenceExceptions)
			{
				// The RECURRENCE-ID value names the original start of the occurrence being
				// changed.
				Property recId = e.Properties["RECURRENCE-ID"] as Property;
				Date_Time dateTime = new Date_Time(recId.Value);

				// Changes whose UID matches no registered master are skipped.
				List<Item> items = recurrentItems[e.UID.Value] as List<Item>;
				if (items == null || items.Count == 0)
				{
					continue;
				}

				foreach (Item item in items)
				{
					if (item.Recurrence != null)
					{
						// Generating over a range that starts and ends at that instant finds the
						// occurrence starting then; the first master that yields one gets the
						// changes, and the break stops it there, which matters when one UID was
						// split into several appointments.
						ItemCollection occ = item.Recurrence.GenerateItems(dateTime.Value, dateTime.Value);
						if (occ.Count > 0)
						{
							CopyPropertiesNoRec(occ[0], e);
							break;
						}
					}
				}
			}

			// Excluded dates are handled after the changed occurrences, using the same zero-width
			// lookup for each date across the UID's appointments.
			foreach (string key in itemExceptions.Keys)
			{
				List<Item> items = recurrentItems[key] as List<Item>;
				if (items == null || items.Count == 0)
				{
					continue;
				}

				List<DateTime> dates = itemExceptions[key] as List<DateTime>;
				foreach (DateTime dt in dates)
				{
					foreach (Item item in items)
					{
						if (item.Recurrence != null)
						{
							ItemCollection occ = item.Recurrence.GenerateItems(dt, dt);
							if (occ.Count > 0)
							{
								// Marks the found occurrence as an exception with the flag set to
								// true; the break stops further appointments of the same UID from
								// being marked for this date.
								item.Recurrence.MarkException(occ[0], true);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a new iCalendar with one VEVENT per schedule item, adds RRULE, EXDATE and
		/// changed-occurrence events for recurring items, and writes it to the file.
		/// </summary>
		private void SaveICalendar(string fileName)
		{
			iCalendar iCal = new iCalendar();
			iCal.ProductID = "MindFusion.Scheduling Control";

			foreach (Item item in calendar.Schedule.Items)
			{
				Event ievent = iCal.Create<Event>();
				CopyPropertiesNoRec(ievent, item);

				if (item.Recurrence != null)
				{
					Recur r = new Recur();
					// Exactly one end condition is written: COUNT, UNTIL, or neither for an
					// endless rule.
					switch (item.Recurrence.RecurrenceEnd)
					{
						case RecurrenceEnd.EndDate:
							r.Count = 0;
							r.Until = new Date_Time(item.Recurrence.EndDate);
							break;
						case RecurrenceEnd.Never:
							r.Count = 0;
							r.Until = null;
							break;
						case RecurrenceEnd.NumOccurrences:
							r.Count = item.Recurrence.NumOccurrences;
							r.Until = null;
							break;
					}
					switch (item.Recurrence.Pattern)
					{
						case RecurrencePattern.Daily:
							r.Frequency = Recur.FrequencyType.Daily;
							switch (item.Recurrence.DailyRecurrence)
							{
								case DailyRecurrence.ByDayInterval:
									r.Interval = item.Recurrence.Days;
									break;
								// Weekend and workday daily patterns are written as daily rules
								// limited by BYDAY with no interval; on load these come back as
								// weekly appointments, one per day.
								case DailyRecurrence.EveryWeekend:
									r.ByDay = new List<Recur.DaySpecifier>();
									r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Saturday));
									r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Sunday));
									break;
								case DailyRecurrence.EveryWorkday:
									r.ByDay = new List<Recur.DaySpecifier>();
									r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Monday));
									r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Tuesday));
									r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Wednesday));
									r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Thursday));
									r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Friday));
									break;
							}
							break;
						case RecurrencePattern.Weekly:
							r.Frequency = Recur.FrequencyType.Weekly;
							r.Interval = item.Recurrence.Weeks;
							// Each day flag is tested bit by bit, so a set of Monday and Thursday
							// writes BYDAY=MO,TH.
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Monday) > 0)
							{
								r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Monday));
							}
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Tuesday) > 0)
							{
								r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Tuesday));
							}
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Wednesday) > 0)
							{
								r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Wednesday));
							}
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Thursday) > 0)
							{
								r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Thursday));
							}
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Friday) > 0)
							{
								r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Friday));
							}
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Saturday) > 0)
							{
								r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Saturday));
							}
							if ((item.Recurrence.DaysOfWeek & DaysOfWeek.Sunday) > 0)
							{
								r.ByDay.Add(new Recur.DaySpecifier(System.DayOfWeek.Sunday));
							}
							break;
						case RecurrencePattern.Monthly:
							r.Frequency = Recur.FrequencyType.Monthly;
							r.Interval = item.Recurrence.Months;
							switch (item.Recurrence.MonthlyRecurrence)
							{
								case MonthlyRecurrence.ByDayType:
									Recur.DaySpecifier spec = new Recur.DaySpecifier();
									spec.DayOfWeek = FromDayOfWeekType(item.Recurrence.Day);
									// The inverse of the load mapping: Last is -1 and First
									// through Fourth are 1 through 4.
									switch (item.Recurrence.Occurrence)
									{
										case Occurrence.Last:
											spec.Num = -1;
											break;
										case Occurrence.First:
											spec.Num = 1;
											break;
										case Occurrence.Second:
											spec.Num = 2;
											break;
										case Occurrence.Third:
											spec.Num = 3;
											break;
										case Occurrence.Fourth:
											spec.Num = 4;
											break;
									}
									r.ByDay.Add(spec);
									break;
								case MonthlyRecurrence.ByDayNumber:
									r.ByMonthDay.Add(item.Recurrence.DayOfMonth);
									break;
							}
							break;
						case RecurrencePattern.Yearly:
							r.Frequency = Recur.FrequencyType.Yearly;
							break;
					}

					// Removed occurrences are collected first and written as EXDATE at their start
					// times.
					List<RecurrenceException> deleted = new List<RecurrenceException>();
					foreach (RecurrenceException ex in item.Recurrence.Exceptions)
					{
						if (ex.IsDeleted)
						{
							deleted.Add(ex);
						}
					}

					// Save deleted occurences as exceptions to RRULE
					if (deleted.Count > 0)
					{
						for (int j = 0; j < deleted.Count; j++)
						{
							ievent.AddSingleException(new Date_Time(deleted[j].Item.StartTime));
						}
					}

					// Save modified occurences.
					foreach (RecurrenceException ex in item.Recurrence.Exceptions)
					{
						if (ex.IsDeleted)
						{
							continue;
						}
						// Each changed occurrence becomes its own VEVENT carrying the changed
						// fields.
						Event modified = iCal.Create<Event>();
						CopyPropertiesNoRec(modified, ex.Item);

						bool canceled = false;
						// The RECURRENCE-ID is taken from the occurrence's original start, found
						// by its index, not from its changed start, so that on load it matches the
						// generated occurrence.
						Item occ = item.Recurrence.GetOccurrence(ex.Item.OccurrenceIndex, ref canceled, true);
						Date_TimeSerializer ser = new Date_TimeSerializer(new Date_Time(occ.StartTime));
						string utcTime = ser.SerializeToString();
						Property pRecId = new Property(modified, "RECURRENCE-ID", utcTime);

						// Shares the master's UID so that on load it is grouped with the master in
						// recurrentItems.
						modified.UID = new DDay.iCal.DataTypes.Text(ievent.UID.Value);
					}
					
					// The rule is attached after the exceptions have been added.
					ievent.AddRecurrence(r);
				}
			}
			
			// Writes the whole calendar to the chosen path in iCalendar text form.
			iCalendarSerializer serializer = new iCalendarSerializer();
			serializer.iCalendar = iCal;
			serializer.Serialize(fileName);
		}
	}
}
