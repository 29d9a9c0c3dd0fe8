using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using CustomGroupingForm = MindFusion.Scheduling.WinForms.Samples.CS.CustomGrouping.MainForm;
using MultipleGroupingForm = MindFusion.Scheduling.WinForms.Samples.CS.MultipleGrouping.MainForm;
using ResourceScheduleForm = MindFusion.Scheduling.WinForms.Samples.CS.ResourceSchedule.MainForm;
using ResourceTableForm = MindFusion.Scheduling.WinForms.Samples.CS.ResourceTable.MainForm;
using SelectionForm = MindFusion.Scheduling.WinForms.Samples.CS.MultipleResourceSelection.MainForm;

namespace Scheduling.Tests
{
	/// <summary>
	/// The resource view samples, driven through their forms with the mouse and keys.
	/// </summary>
	public class ResourceSampleTests
	{
		/// <summary>
		/// A point near the top left of each row of the given resource (top down), in the cell of
		/// the given day.
		/// </summary>
		internal static Point[] RowsOf(Calendar calendar, Resource resource, DateTime day)
		{
			int x = -1, inRow = 0;
			while (At(calendar, new Point(calendar.Width / 2, inRow), resource) != resource)
				inRow += 4;
			for (int xx = 0; x < 0; xx += 2)
				if (calendar.GetDateAt(xx, inRow).Date == day)
					x = xx + 6;

			System.Collections.Generic.List<Point> rows = new System.Collections.Generic.List<Point>();
			bool inside = false;
			for (int y = 0; y < calendar.Height; y += 4)
			{
				bool hit = At(calendar, new Point(x, y), resource) == resource;
				if (hit && !inside)
					rows.Add(new Point(x, y + 4));
				inside = hit;
			}
			return rows.ToArray();
		}

		/// <summary>
		/// The contact, location or resource at a point, of the kind of the given resource.
		/// </summary>
		static Resource At(Calendar calendar, Point point, Resource kind)
		{
			if (point.Y >= calendar.Height)
				throw new ArgumentException(kind.Name);
			if (kind is Contact)
				return calendar.GetContactAt(point);
			if (kind is Location)
				return calendar.GetLocationAt(point);
			return calendar.GetResourceAt(point);
		}

		/// <summary>
		/// The x of the right edge of the row headers at the given height: the last x left of the
		/// first cell that has a date.
		/// </summary>
		static int HeaderEdge(Calendar calendar, int y)
		{
			for (int x = 0; x < calendar.Width; x++)
				if (calendar.GetDateAt(x, y) != DateTime.MinValue)
					return x - 1;
			throw new ArgumentException(y.ToString());
		}

		static void Select(Calendar calendar, Point from, Point to)
		{
			Sample.Mouse(calendar, "Down", from);
			Sample.Mouse(calendar, "Move", to);
			Sample.Mouse(calendar, "Up", to);
		}

		/// <summary>
		/// Types a letter over the selection and accepts the text, as a user creates an item;
		/// returns the new item.
		/// </summary>
		static Item Type(Calendar calendar)
		{
			int count = calendar.Schedule.Items.Count;
			Sample.Call(calendar, "OnKeyPress", new KeyPressEventArgs('a'));
			Sample.Call(calendar, "OnInplaceKeyPress", null, new KeyPressEventArgs('\r'));
			Assert.Equal(count + 1, calendar.Schedule.Items.Count);
			return calendar.Schedule.Items[count];
		}

		/// <summary>
		/// Selects from a point to another by dragging and creates an item there.
		/// </summary>
		static Item Create(Calendar calendar, Point from, Point to)
		{
			Select(calendar, from, to);
			return Type(calendar);
		}

		internal static Color PixelAt(Calendar calendar, Point point)
		{
			using (Bitmap bitmap = Sample.Render(calendar))
				return bitmap.GetPixel(point.X, point.Y);
		}

		[Fact]
		public void CustomGrouping_AWorkerBookedOnTwoMachinesAtOnce_IsDrawnRedUnderBoth()
		{
			using (CustomGroupingForm form = new CustomGroupingForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				Resource kim = calendar.Resources[2];
				Point[] kimRows = RowsOf(calendar, kim, new DateTime(2012, 3, 1));
				Assert.Equal(2, kimRows.Length);

				Item first = Create(calendar, kimRows[0], kimRows[0] + new Size(60, 0));
				Assert.True(first.Resources.Contains(calendar.Resources[6]));
				Assert.NotEqual(Color.Red.ToArgb(), PixelAt(calendar, Sample.Center(calendar.GetItemBounds(first))).ToArgb());

				Item second = Create(calendar, kimRows[1], kimRows[1] + new Size(60, 0));
				Assert.True(second.Resources.Contains(calendar.Resources[8]));
				Assert.Equal(Color.Red.ToArgb(), PixelAt(calendar, Sample.Center(calendar.GetItemBounds(first))).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), PixelAt(calendar, Sample.Center(calendar.GetItemBounds(second))).ToArgb());
			}
		}

		[Fact]
		public void MultipleGrouping_ContactsThenLocations_ShowsARowPerLocationUnderEachContact()
		{
			using (MultipleGroupingForm form = new MultipleGroupingForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				Sample.Field<RadioButton>(form, "groupby1Contacts").PerformClick();
				Sample.Field<RadioButton>(form, "groupby2Locations").PerformClick();
				Application.DoEvents();

				DateTime day = new DateTime(2012, 3, 2);
				Location location3 = calendar.Locations[2];
				Point[] rows = RowsOf(calendar, location3, day);
				Assert.True(rows.Length >= 2);
				Assert.Same(calendar.Contacts[1], calendar.GetContactAt(rows[1]));

				Item item = Create(calendar, rows[1], rows[1] + new Size(30, 0));
				Assert.Same(calendar.Contacts[1], item.Contacts[0]);
				Assert.Same(location3, item.Location);
				Assert.Single(calendar.GetVisibleItems());
				Point center = Sample.Center(calendar.GetItemBounds(item));
				Assert.Same(location3, calendar.GetLocationAt(center));
				Assert.Same(calendar.Contacts[1], calendar.GetContactAt(center));

				// Dragged to the row of another location under another contact, it takes both.
				Point target = RowsOf(calendar, calendar.Locations[0], day)[2];
				Sample.Mouse(calendar, "Down", center);
				Sample.Mouse(calendar, "Move", new Point(center.X, target.Y));
				Sample.Mouse(calendar, "Up", new Point(center.X, target.Y));
				Assert.Same(calendar.Contacts[2], item.Contacts[0]);
				Assert.Single(item.Contacts);
				Assert.Same(calendar.Locations[0], item.Location);
			}
		}

		[Fact]
		public void MultipleGrouping_DraggingTheEdgeOfTheRowHeaders_ResizesThem()
		{
			using (MultipleGroupingForm form = new MultipleGroupingForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				Sample.Field<RadioButton>(form, "groupby1Resources").PerformClick();
				Application.DoEvents();

				Point row = RowsOf(calendar, calendar.Resources[0], new DateTime(2012, 3, 1))[0];
				Point edge = new Point(HeaderEdge(calendar, row.Y), row.Y);
				Sample.Mouse(calendar, "Down", edge);
				Sample.Mouse(calendar, "Move", edge - new Size(40, 0));
				Sample.Mouse(calendar, "Up", edge - new Size(40, 0));
				Assert.Equal(140, calendar.ResourceViewSettings.RowHeaderSize);
			}
		}

		[Fact]
		public void ResourceSchedule_PaintsTheHeaderBandsOfEachResourceAndTellsItsTooltip()
		{
			using (ResourceScheduleForm form = new ResourceScheduleForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				Resource helpdesk = calendar.Resources[0];
				Item job = calendar.Schedule.Items[0];
				Rectangle jobBounds = calendar.GetItemBounds(job);

				// The first row's header, left of its text: its top band silver, its bottom half
				// yellow.
				Point row = RowsOf(calendar, helpdesk, job.StartTime.Date)[0];
				Point header = new Point(HeaderEdge(calendar, row.Y) - calendar.ResourceViewSettings.RowHeaderSize + 4, row.Y - 2);
				Assert.Same(helpdesk, calendar.GetResourceAt(header));
				Assert.Equal(Color.FromArgb(192, 192, 192).ToArgb(), PixelAt(calendar, header).ToArgb());
				Assert.Equal(Color.Yellow.ToArgb(),
					PixelAt(calendar, header + new Size(0, calendar.ResourceViewSettings.LaneSize - 10)).ToArgb());

				Sample.Mouse(calendar, "Move", Sample.Center(jobBounds));
				ToolTip tip = Sample.Field<ToolTip>(calendar, "_toolTip");
				Assert.Equal("This is a custom tooltip for item TN014201", tip.GetToolTip(calendar));
			}
		}

		[Fact]
		public void ResourceTable_PaintsTheFreeDaysOfEachContact()
		{
			using (ResourceTableForm form = new ResourceTableForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "_calendar");
				Point frank = RowsOf(calendar, calendar.Schedule.Contacts["IdFrank"], new DateTime(2006, 3, 28))[0];
				Point adam = RowsOf(calendar, calendar.Schedule.Contacts["IdAdam"], new DateTime(2006, 3, 29))[0];

				Assert.Equal(Color.FromArgb(254, 192, 203).ToArgb(), PixelAt(calendar, frank).ToArgb());
				Assert.Equal(Color.FromArgb(254, 249, 207).ToArgb(), PixelAt(calendar, adam).ToArgb());
				Assert.Equal(Color.FromArgb(254, 249, 207).ToArgb(),
					PixelAt(calendar, RowsOf(calendar, calendar.Schedule.Contacts["IdFrank"], new DateTime(2006, 3, 31))[0]).ToArgb());
			}
		}

		[Fact]
		public void MultipleResourceSelection_TickedResourcesAreShadedAndGivenToNewItems()
		{
			using (SelectionForm form = new SelectionForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				Resource first = calendar.Resources[0], second = calendar.Resources[1];
				DateTime day = new DateTime(2007, 9, 28);
				Point inFirst = RowsOf(calendar, first, day)[0], inSecond = RowsOf(calendar, second, day)[0];

				// The sample reads the pointer's position: its tick box is 20 pixels into the row
				// header and 4 below its top.
				Rectangle secondHeader = Rectangle.Empty;
				calendar.ResourceViewRowHeaderClick += delegate(object sender, ResourceDateEventArgs e)
				{
					if (e.Resource == second) secondHeader = e.Bounds;
				};
				Point header = new Point(HeaderEdge(calendar, inSecond.Y) - 3, inSecond.Y);
				Cursor.Position = calendar.PointToScreen(header);
				Sample.Mouse(calendar, "Down", header);
				Sample.Mouse(calendar, "Up", header);
				Point box = secondHeader.Location + new Size(24, 8);
				Cursor.Position = calendar.PointToScreen(box);
				Sample.Mouse(calendar, "Down", box);
				Sample.Mouse(calendar, "Up", box);

				// A selection in the first row shades the ticked second row too.
				Color before = PixelAt(calendar, inSecond);
				Select(calendar, inFirst, inFirst + new Size(60, 0));
				Color shaded = PixelAt(calendar, inSecond);
				Assert.True(shaded.B > shaded.R + 40 && shaded.ToArgb() != before.ToArgb(), shaded.ToString());

				Item item = Type(calendar);
				Assert.Equal(new[] { first, second }, new[] { item.Resources[0], item.Resources[1] });
			}
		}
	}
}
