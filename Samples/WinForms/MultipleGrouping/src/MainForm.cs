/*
 * Fills a resource-view calendar with four resources, four contacts, four locations and four
 * tasks. Two radio-button groups then choose its primary and secondary grouping. Every radio
 * button shares one CheckedChanged handler, which rereads both groups and sets GroupType and
 * SecondaryGroupType from the checked buttons.
 */
using System;
using System.Windows.Forms;

using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.CS.MultipleGrouping
{
	public partial class MainForm : BaseForm
	{		
		public MainForm()
		{			
			// This creates the calendar, so it must run before the collections below are filled.
			InitializeComponent();

			calendar.Resources.Add(this.CreateResource<Resource>("Resource #1"));
			calendar.Resources.Add(this.CreateResource<Resource>("Resource #2"));
			calendar.Resources.Add(this.CreateResource<Resource>("Resource #3"));
			calendar.Resources.Add(this.CreateResource<Resource>("Resource #4"));

			calendar.Contacts.Add(CreateContact("Contact #1", "Contact #1"));
			calendar.Contacts.Add(CreateContact("Contact #2", "Contact #2"));
			calendar.Contacts.Add(CreateContact("Contact #3", "Contact #3"));
			calendar.Contacts.Add(CreateContact("Contact #4", "Contact #4"));

			calendar.Locations.Add(this.CreateResource<Location>("Location #1"));
			calendar.Locations.Add(this.CreateResource<Location>("Location #2"));
			calendar.Locations.Add(this.CreateResource<Location>("Location #3"));
			calendar.Locations.Add(this.CreateResource<Location>("Location #4"));

			calendar.Tasks.Add(CreateTask("Task #1"));
			calendar.Tasks.Add(CreateTask("Task #2"));
			calendar.Tasks.Add(CreateTask("Task #3"));
			calendar.Tasks.Add(CreateTask("Task #4"));
		}

		/// <summary>
		/// The constraint lets Location, Contact and Task share this factory. Each call returns a
		/// new instance with only Name set.
		/// </summary>
		T CreateResource<T>(string name)
			where T : Resource, new()
		{
			T resource = new T();
			resource.Name = name;
			return resource;
		}

		Contact CreateContact(string name, string firstName)
		{			
			Contact c = CreateResource<Contact>(name);
			c.FirstName = firstName;
			return c;
		}

		Task CreateTask(string name)
		{
			Task t = CreateResource<Task>(name);
			t.Subject = name;
			return t;
		}

		/// <summary>
		/// One click fires this twice, once for the button losing its check and once for the button
		/// gaining it. Both groups are reread from scratch each time, so either call leaves the
		/// same result.
		/// </summary>
		private void groupby_CheckedChanged(object sender, EventArgs e)
		{
			// The second group can be used only after a primary grouping is chosen. While that
			// group is disabled, its checked button still sets SecondaryGroupType below.
			groupBox2.Enabled = !groupby1None.Checked;

			if (groupby1None.Checked)
				calendar.GroupType = GroupType.None;
			else if (groupby1Contacts.Checked)
				calendar.GroupType = GroupType.GroupByContacts;
			else if (groupby1Locations.Checked)
				calendar.GroupType = GroupType.GroupByLocations;
			else if (groupby1Tasks.Checked)
				calendar.GroupType = GroupType.GroupByTasks;
			else if (groupby1Resources.Checked)
				calendar.GroupType = GroupType.GroupByResources;

			if (groupby2None.Checked)
				calendar.SecondaryGroupType = GroupType.None;
			else if (groupby2Contacts.Checked)
				calendar.SecondaryGroupType = GroupType.GroupByContacts;
			else if (groupby2Locations.Checked)
				calendar.SecondaryGroupType = GroupType.GroupByLocations;
			else if (groupby2Tasks.Checked)
				calendar.SecondaryGroupType = GroupType.GroupByTasks;
			else if (groupby2Resources.Checked)
				calendar.SecondaryGroupType = GroupType.GroupByResources;
		}
	}
}
