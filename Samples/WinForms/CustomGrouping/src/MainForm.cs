using System.Drawing;
using System.Windows.Forms;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.CustomGrouping
{
	/// <summary>
	/// Main form that holds the calendar displayed when the sample is started.
	/// </summary>
	public partial class MainForm : BaseForm
	{
		/// <summary>
		/// Initializes a new instance of the derived class.
		/// </summary>
		public MainForm()
		{
            InitializeComponent();
            InitializeScheduler();         
        }

		/// <summary>
		/// Fills the list of machines and their associated workers and enables custom grouping.
		/// </summary>
        private void InitializeScheduler()
        {
            // Create worker resources
            Worker worker1 = new Worker();
            worker1.Name = "Jim";

            Worker worker2 = new Worker();
            worker2.Name = "Paul";

            Worker worker3 = new Worker();
            worker3.Name = "Kim";

            Worker worker4 = new Worker();
            worker4.Name = "Kate";

            Worker worker5 = new Worker();
            worker5.Name = "Chris";

            Worker worker6 = new Worker();
            worker6.Name = "Oliver";

            // Create machine resources
            Machine machine1 = new Machine();
            machine1.Name = "Machine #1";
            machine1.Workers.Add(worker1);
            machine1.Workers.Add(worker3);

            Machine machine2 = new Machine();
            machine2.Name = "Machine #2";
            machine2.Workers.Add(worker2);
            machine2.Workers.Add(worker5);
            machine2.Workers.Add(worker6);

            Machine machine3 = new Machine();
            machine3.Name = "Machine #3";
            machine3.Workers.Add(worker3);
            machine3.Workers.Add(worker4);
            machine3.Workers.Add(worker5);

            calendar.Resources.Add(worker1);
            calendar.Resources.Add(worker2);
            calendar.Resources.Add(worker3);
            calendar.Resources.Add(worker4);
            calendar.Resources.Add(worker5);
            calendar.Resources.Add(worker6);
            calendar.Resources.Add(machine1);
            calendar.Resources.Add(machine2);
            calendar.Resources.Add(machine3);

            calendar.CustomizeGrouping += OnCustomizeGrouping;
            calendar.GroupType = GroupType.Custom;
            calendar.SecondaryGroupType = GroupType.Custom;
            // Machines form the rows and workers the subrows, picked by type from the same
            // Resources collection.
            calendar.CustomGroupType = typeof(Machine);
            calendar.CustomSecondaryGroupType = typeof(Worker);

            // Only calendar items are custom drawn, matching the element check in OnDraw.
            calendar.CustomDraw = CustomDrawElements.ResourceViewItem;
            calendar.Draw += OnDraw;
        }

		/// <summary>
		/// Specifies how custom grouping should work. The primary and secondary resources won't
        /// be grouped in their default order. For each machine the assigned workers will be
        /// 'matched' with this machine
		/// </summary>
        void OnCustomizeGrouping(object sender, CustomizeGroupingEventArgs e)
        {
            // parents always contain a parent called GroupByResources.
            // all custom parent groups that match the supplied type interface will be
            // present in the internal collection and should be initialized by the user
            Machine m = e.Parents[0] as Machine;

            // The default secondary resources are replaced by this machine's own workers only, so
            // a worker assigned to two machines (Kim, Chris) shows up under each of them.
            e.GroupByResources.Clear();
            foreach (Worker w in m.Workers)
                e.GroupByResources.Add(w);
        }

		/// <summary>
		/// Colors in red all items displayed by the calendar which have a conflicting worker. 
		/// </summary>
        void OnDraw(object sender, DrawEventArgs e)
        {
            if (e.Element == CustomDrawElements.ResourceViewItem)
            {
                // Only the first Worker among the item's resources is checked; further workers on
                // the same item are ignored.
                Worker worker = null;
                foreach (Resource r in e.Item.Resources)
                {
                    worker = r as Worker;
                    if (worker != null)
                        break;
                }

                // The query covers exactly this item's time span and the chosen worker, so any
                // other booking of that worker overlapping the span is returned too.
                ItemCollection found = this.calendar.Schedule.GetAllItems(e.Item.StartTime, e.Item.EndTime, worker);
                // The item matches its own query, so only a count above one means a second
                // overlapping booking.
                if (found.Count > 1)
                {
                    Rectangle r = e.Bounds;
                    // Shifting X and Y by one while shrinking by one leaves the left and top pixel
                    // line unpainted and keeps the right and bottom edges in place.
                    r.X += 1;
                    r.Y += 1;
                    r.Width -= 1;
                    r.Height -= 1;

                    e.Graphics.FillRectangle(Brushes.Red, r);
                }
            }
        }
    }
}
