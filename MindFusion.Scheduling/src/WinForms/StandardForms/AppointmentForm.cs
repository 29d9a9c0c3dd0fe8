using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.StandardForms
{
	/// <summary>
	/// A dialog that edits an appointment's subject, times, all-day flag, location and details.
	/// OK writes the values back to the appointment; Cancel leaves it as it was.
	/// </summary>
	public class AppointmentForm : Form
	{
		public AppointmentForm(Schedule schedule)
		{
			_schedule = schedule;

			Text = "Appointment";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 280);

			_subject = AddField("Subject:", new TextBox(), 10, 24);
			_start = AddField("Start:", NewPicker(), 40, 24);
			_end = AddField("End:", NewPicker(), 70, 24);
			_allDay = AddField("", new CheckBox { Text = "All day" }, 100, 24);
			_location = AddField("Location:", new ComboBox(), 130, 24);
			_details = AddField("Details:", new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, 160, 70);

			_location.Items.Add("");
			foreach (Location location in schedule.Locations)
				_location.Items.Add(location.Name);

			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 245) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 245) };
			ok.Click += OnOK;
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private static DateTimePicker NewPicker()
		{
			DateTimeFormatInfo format = DateTimeFormatInfo.CurrentInfo;
			return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = format.ShortDatePattern + " " + format.ShortTimePattern };
		}

		private T AddField<T>(string label, T control, int y, int height) where T : Control
		{
			Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), AutoSize = true });
			control.Location = new Point(80, y);
			control.Size = new Size(270, height);
			Controls.Add(control);
			return control;
		}

		/// <summary>
		/// Sets the appointment the dialog edits and shows its values.
		/// </summary>
		public void SetAppointment(Appointment appointment)
		{
			_appointment = appointment;
			_subject.Text = appointment.HeaderText;
			_start.Value = appointment.StartTime;
			_end.Value = appointment.EndTime;
			_allDay.Checked = appointment.AllDayEvent;
			_location.Text = appointment.Location != null ? appointment.Location.Name : "";
			_details.Text = appointment.DescriptionText;
		}

		private void OnOK(object sender, EventArgs e)
		{
			if (_appointment == null)
				return;

			_appointment.HeaderText = _subject.Text;
			_appointment.StartTime = _start.Value;
			_appointment.EndTime = _end.Value;
			_appointment.AllDayEvent = _allDay.Checked;
			_appointment.DescriptionText = _details.Text;

			Location location = null;
			if (_location.Text != "")
			{
				foreach (Location l in _schedule.Locations)
					if (l.Name == _location.Text)
						location = l;
				if (location == null)
				{
					location = new Location();
					location.Name = _location.Text;
					_schedule.Locations.Add(location);
				}
			}
			_appointment.Location = location;
		}

		private Schedule _schedule;
		private Appointment _appointment;
		private TextBox _subject;
		private DateTimePicker _start;
		private DateTimePicker _end;
		private CheckBox _allDay;
		private ComboBox _location;
		private TextBox _details;
	}
}
