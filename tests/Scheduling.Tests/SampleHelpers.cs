using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace Scheduling.Tests
{
	/// <summary>
	/// Reaches into a sample's form and calendar the way its user would: through its fields,
	/// buttons and mouse.
	/// </summary>
	static class Sample
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public static T Field<T>(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(name, Any);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new ArgumentException(name);
		}

		public static object Call(object owner, string name, params object[] args)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo method = t.GetMethod(name, Any);
				if (method != null)
					return method.Invoke(owner, args);
			}
			throw new ArgumentException(name);
		}

		/// <summary>
		/// Clicks the calendar's navigation button with the given text ("&lt;", "&gt;", ...).
		/// </summary>
		public static void ClickButton(Calendar calendar, string text)
		{
			foreach (Control control in calendar.Controls)
				if (control is Button && control.Text == text)
				{
					((Button)control).PerformClick();
					return;
				}
			throw new ArgumentException(text);
		}

		/// <summary>
		/// Runs what shows a modal dialog (a sample's dialog or a message box), and acts on the dialog
		/// once it is up. The dialog, which the sample leaves to the finalizer, is disposed here.
		/// </summary>
		public static void OnDialog(Action<Form> act, Action show)
		{
			Form dialog = null;
			EventHandler idle = null;
			idle = (s, e) =>
			{
				dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (dialog == null)
					return;
				Application.Idle -= idle;
				act(dialog);
			};
			Application.Idle += idle;
			show();
			dialog.Dispose();
		}

		/// <summary>
		/// Finds a point of the calendar whose date is the given one.
		/// </summary>
		public static Point PointOf(Calendar calendar, DateTime date)
		{
			for (int y = 0; y < calendar.Height; y += 4)
				for (int x = 0; x < calendar.Width; x += 4)
					if (calendar.GetDateAt(x, y) == date)
						return new Point(x, y);
			throw new ArgumentException(date.ToString());
		}

		/// <summary>
		/// Draws a control into a new bitmap, as it shows on screen.
		/// </summary>
		public static Bitmap Render(Control control)
		{
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
			return bitmap;
		}

		/// <summary>
		/// Adds an appointment of the given length, with an optional contact, and lets the calendar
		/// lay it out.
		/// </summary>
		public static Appointment Add(Calendar calendar, DateTime start, double hours, Contact contact = null)
		{
			Appointment item = new Appointment { StartTime = start, EndTime = start.AddHours(hours), HeaderText = "x" };
			if (contact != null)
				item.Contacts.Add(contact);
			calendar.Schedule.Items.Add(item);
			Application.DoEvents();
			return item;
		}

		public static Point Center(Rectangle r)
		{
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		public static void Mouse(Calendar calendar, string what, Point point, MouseButtons button = MouseButtons.Left, int clicks = 1)
		{
			Call(calendar, "OnMouse" + what, new MouseEventArgs(button, clicks, point.X, point.Y, 0));
		}
	}
}
