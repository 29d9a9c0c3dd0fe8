using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using DualViewForm = MindFusion.Scheduling.WinForms.Samples.CS.DualView.MainForm;
using ICalendarForm = MindFusion.Scheduling.WinForms.Samples.CS.ICalendarFormat.MainForm;
using LinearMonthForm = MindFusion.Scheduling.WinForms.Samples.CS.LinearMonthView.MainForm;

namespace Scheduling.Tests
{
	public class LibraryJobsTests
	{
		/// <summary>
		/// Sends a key down as the message loop does: a key the control does not take as input is
		/// a dialog key, which moves the focus instead.
		/// </summary>
		static void Press(Control control, Keys key)
		{
			Message m = Message.Create(control.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)key, IntPtr.Zero);
			if (!control.PreProcessMessage(ref m))
				Sample.Call(control, "WndProc", m);
		}

		[Fact]
		public void HelpAbout_ShowsTheLibrarysProductVersionAndCopyright_AndOKClosesIt()
		{
			using (LinearMonthForm form = new LinearMonthForm())
			{
				form.Show();
				string text = null;
				Sample.OnDialog(about =>
				{
					text = string.Join("\n", about.Controls.OfType<Label>().Select(l => l.Text));
					about.Controls.OfType<Button>().Single().PerformClick();
				}, () => Sample.Call(form, "OnAbout", form, EventArgs.Empty));

				Assembly library = typeof(Calendar).Assembly;
				Assert.Contains(library.GetCustomAttribute<AssemblyProductAttribute>().Product, text);
				Assert.Contains(library.GetName().Version.ToString(), text);
				Assert.Contains(library.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright, text);
			}
		}

		[Fact]
		public void AnArrowKey_MovesTheSelectedDayByTheViewsStep_AndDualViewsTimetableFollows()
		{
			using (DualViewForm form = new DualViewForm())
			{
				form.Show();
				Calendar months = Sample.Field<Calendar>(form, "_calendar");
				Calendar timetable = Sample.Field<Calendar>(form, "_schedule");
				Point day = Sample.PointOf(months, new DateTime(2006, 3, 15));
				Sample.Mouse(months, "Down", day);
				Sample.Mouse(months, "Up", day);

				// Windows moves the focus on an arrow key that the control does not take as input;
				// Mono does so only among a form's own children, so Press alone cannot tell.
				Assert.True((bool)Sample.Call(months, "IsInputKey", Keys.Right));
				Press(months, Keys.Right);
				Assert.Equal(new[] { new DateTime(2006, 3, 16) }, timetable.TimetableSettings.Dates.Cast<DateTime>());
				Press(months, Keys.Down);
				Assert.Equal(new[] { new DateTime(2006, 3, 23), new DateTime(2006, 3, 24) }, months.Selection.Ranges);
				Assert.Equal(new[] { new DateTime(2006, 3, 23) }, timetable.TimetableSettings.Dates.Cast<DateTime>());
			}
		}

		[Fact]
		public void SaveToString_LoadsBackWithLoadFromString()
		{
			Schedule schedule = new Schedule();
			schedule.Items.Add(new Appointment { HeaderText = "a", StartTime = new DateTime(2026, 3, 2, 9, 0, 0), EndTime = new DateTime(2026, 3, 2, 10, 0, 0) });

			Schedule copy = new Schedule();
			copy.LoadFromString(schedule.SaveToString());
			Item item = copy.Items.Cast<Item>().Single();
			Assert.Equal("a", item.HeaderText);
			Assert.Equal(new DateTime(2026, 3, 2, 9, 0, 0), item.StartTime);
		}

		[Fact]
		public void TheItemDialog_ShowsTheItemsStartAndEnd_AndAChangedEndMovesTheItemsEnd()
		{
			using (ICalendarForm form = new ICalendarForm())
			{
				form.Show();
				DateTime start = new DateTime(2026, 3, 2, 9, 30, 0), end = start.AddHours(1);
				Appointment item = new Appointment { StartTime = start, EndTime = end };
				string[] shown = null;
				Sample.OnDialog(dialog =>
				{
					DateTimePicker[] pickers = dialog.Controls.OfType<DateTimePicker>().ToArray();
					shown = pickers.Select(p => p.Text).ToArray();
					pickers[1].Value = end.AddMinutes(30);
					dialog.AcceptButton.PerformClick();
				}, () => Sample.Call(form, "EditItem", item));

				Assert.Equal(new[] { start.ToString("g"), end.ToString("g") }, shown);
				Assert.Equal(end.AddMinutes(30), item.EndTime);
			}
		}
	}
}
