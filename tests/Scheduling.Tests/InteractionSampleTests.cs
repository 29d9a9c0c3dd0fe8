using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using ListForm = MindFusion.Scheduling.WinForms.Samples.CS.ListView.MainForm;
using TreeAppointment = MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers.TreeAppointment;
using TreeDragData = MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers.TreeDragData;
using ViewersForm = MindFusion.Scheduling.WinForms.Samples.CS.AdvancedViewers.MainForm;
using ZoneEvent = MindFusion.Scheduling.WinForms.Samples.CS.Zones.ZoneEvent;
using ZonesForm = MindFusion.Scheduling.WinForms.Samples.CS.Zones.MainForm;

namespace Scheduling.Tests
{
	public class InteractionSampleTests
	{
		static TreeAppointment AddTree(Calendar calendar, DateTime day)
		{
			TreeAppointment item = new TreeAppointment { StartTime = day.AddHours(10), EndTime = day.AddHours(11) };
			calendar.Schedule.Items.Add(item);
			Application.DoEvents();
			return item;
		}

		static void Drag(Calendar calendar, Point from, Point to)
		{
			Sample.Mouse(calendar, "Down", from);
			Sample.Mouse(calendar, "Move", to);
			Sample.Mouse(calendar, "Up", to);
			Application.DoEvents();
		}

		[Fact]
		public void Zones_AnItemMovesWithinZonesOfItsKind_AndADropElsewhereIsRefused()
		{
			using (ZonesForm form = new ZonesForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "_calendar");
				DateTime day = new DateTime(2006, 10, 9), next = day.AddDays(1);
				calendar.Selection.Set(day.AddHours(9), day.AddHours(12));
				Sample.Field<Button>(form, "_btnDefineZoneA").PerformClick();
				calendar.Selection.Set(next.AddHours(12), next.AddHours(16));
				Sample.Field<Button>(form, "_btnDefineZoneB").PerformClick();

				// A new item typed over a selection in zone A takes the zone's kind.
				calendar.Selection.Set(day.AddHours(10), day.AddHours(11));
				Sample.Call(calendar, "OnKeyPress", new KeyPressEventArgs('x'));
				Sample.Call(calendar, "EndInplaceEdit", true);
				ZoneEvent item = Assert.IsType<ZoneEvent>(Assert.Single(calendar.Schedule.Items));
				Assert.True(item.ZoneType);

				Rectangle bounds = calendar.GetItemBounds(item);
				Point grip = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
				// Refused positions leave the item where the drag last had it: here, where it was.
				Drag(calendar, grip, Sample.PointOf(calendar, next.AddHours(13)));
				Assert.Equal(day.AddHours(10), item.StartTime);
				Drag(calendar, grip, Sample.PointOf(calendar, day.AddHours(9)));
				Assert.Equal(day.AddHours(9), item.StartTime);
				Assert.Equal(day.AddHours(10), item.EndTime);
			}
		}

		[Fact]
		public void AdvancedViewers_ClickOnAnExpanderOpensTheNode_AndANodeDroppedOnAnotherAppointmentMovesThere()
		{
			using (ViewersForm form = new ViewersForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "_calendar");
				TreeAppointment source = AddTree(calendar, new DateTime(2006, 11, 15));
				TreeAppointment target = AddTree(calendar, new DateTime(2006, 11, 16));
				Rectangle bounds = calendar.GetItemBounds(source);
				TreeNode root = source.View.Nodes[0];

				// The expander is where the tree, as drawn in the item, says it is.
				Point expander = Point.Empty;
				for (int x = 0; x < root.Bounds.X; x++)
					if (source.View.HitTest(x, root.Bounds.Y + root.Bounds.Height / 2).Location == TreeViewHitTestLocations.PlusMinus)
						expander = new Point(bounds.X + x, bounds.Y + root.Bounds.Y + root.Bounds.Height / 2);
				Assert.False(root.IsExpanded);
				Sample.Mouse(calendar, "Down", expander);
				Sample.Mouse(calendar, "Up", expander);
				Assert.True(root.IsExpanded);

				TreeNode child = root.Nodes[0];
				Rectangle drop = calendar.GetItemBounds(target);
				Point screen = calendar.PointToScreen(new Point(drop.X + drop.Width / 2, drop.Bottom - 4));
				Sample.Call(calendar, "OnDragDrop", new DragEventArgs(new DataObject(new TreeDragData(source, child)),
					0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));

				Assert.Single(root.Nodes);
				Assert.Same(target.View, child.TreeView);
				Assert.Null(child.Parent);
			}
		}

		/// <summary>
		/// Clicks a Tools menu entry of a new List View sample (none for null), then drags its first
		/// entry by the same distance; returns the entry and where it is drawn after.
		/// </summary>
		static Item DragInList(string entry, out Rectangle after, out int subheaderShift)
		{
			using (ListForm form = new ListForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				Item item = calendar.Schedule.Items[0];
				Rectangle bounds = calendar.GetItemBounds(item);
				Sample.Field<ToolStripMenuItem>(form, "_menuItemToggleSubHeaders").PerformClick();
				Application.DoEvents();
				subheaderShift = calendar.GetItemBounds(item).Y - bounds.Y;
				Sample.Field<ToolStripMenuItem>(form, "_menuItemToggleSubHeaders").PerformClick();
				if (entry != null)
					Sample.Field<ToolStripMenuItem>(form, entry).PerformClick();
				Application.DoEvents();

				Point grip = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
				Drag(calendar, grip, new Point(grip.X + 290, grip.Y + 170));
				after = calendar.GetItemBounds(item);
				return item;
			}
		}

		[Fact]
		public void ListView_EachToolsEntryChangesWhereADraggedEntryLands()
		{
			Rectangle cell, second, hour, day, free;
			int shift;
			// 290 pixels of week cells about 200 wide are 10 days, 2 hours and some minutes.
			DateTime start = DragInList(null, out cell, out shift).StartTime;
			Assert.Equal(new DateTime(2008, 11, 6), start);
			// The sub-header entry adds a band of day names under each week, pushing the entries down.
			Assert.True(shift > 0);
			start = DragInList("_menuItemSnapToSecond", out second, out shift).StartTime;
			Assert.True(start.Minute != 0 && start.Second != 0);
			Assert.Equal(new DateTime(2008, 11, 6, 2, 0, 0), DragInList("_menuItemSnapToHour", out hour, out shift).StartTime);
			Assert.Equal(new DateTime(2008, 11, 6), DragInList("_menuItemSnapToDay", out day, out shift).StartTime);
			// Snapped to cells, the moved week is drawn over the two week cells it touches.
			Assert.True(cell.Width > 1.5 * day.Width);
			// Free dragging also takes the entry down to the lane under the pointer.
			Assert.Equal(new DateTime(2008, 11, 6), DragInList("_menuItemToggleFreeDrag", out free, out shift).StartTime);
			Assert.True(free.Y > cell.Y + 100);
		}
	}
}
