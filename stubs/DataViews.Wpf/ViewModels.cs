// Stand-in for the charts assembly that the DataViews samples reference, which is not available here:
// the project view model that ActivityChart.CreateViewModel builds over the caller's collections.
// Model objects are read and written by property name (Title, Start, Finish, Progress, SubTasks;
// Title, Description, Allocations; Start, End, Progress, Task, Asset), as Model's types use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MindFusion.DataViews.Wpf
{
	internal abstract class ModelViewModel
	{
		internal readonly ProjectViewModel Project;
		internal readonly object Model;

		protected ModelViewModel(ProjectViewModel project, object model)
		{
			Project = project;
			Model = model;
		}

		internal T Get<T>(string name) => (T)Model.GetType().GetProperty(name).GetValue(Model, null);
		internal void Set(string name, object value) => Model.GetType().GetProperty(name).SetValue(Model, value, null);
	}

	internal class ProjectViewModel : IProjectViewModel
	{
		private readonly IList activityItems, dependencyItems, resourceItems, allocationItems;
		private readonly Type activityType, dependencyType, resourceType, allocationType;
		internal readonly List<ActivityViewModel> ActivityList = new List<ActivityViewModel>();
		internal readonly List<IDependency> Dependencies = new List<IDependency>();
		internal readonly List<ResourceViewModel> ResourceList = new List<ResourceViewModel>();
		internal readonly List<AllocationViewModel> Allocations = new List<AllocationViewModel>();

		// Raised after every change of an element, Changing (the charts' *Modifying) first, so its
		// handlers see the new values; Changed(null) tells that an element was added.
		internal event Action<object> Changing, Changed;

		internal ProjectViewModel(IEnumerable activities, IEnumerable dependencies, IEnumerable resources, IEnumerable allocations,
			Type activityType, Type dependencyType, Type resourceType, Type allocationType)
		{
			activityItems = (IList)activities;
			dependencyItems = (IList)dependencies;
			resourceItems = (IList)resources;
			allocationItems = (IList)allocations;
			this.activityType = activityType;
			this.dependencyType = dependencyType;
			this.resourceType = resourceType;
			this.allocationType = allocationType;
		}

		public IEnumerable<IActivityViewModel> Activities => ActivityList;
		public IEnumerable<IResourceViewModel> Resources => ResourceList;

		// The day on which the charts' time scale begins.
		internal DateTime Origin => ActivityList.Count == 0 ? DateTime.Today : ActivityList.Min(a => a.StartTime).Date;
		public IActivityViewModel CreateActivity() => CreateActivity(null);

		public IActivityViewModel CreateActivity(IActivityViewModel parent)
		{
			var parentActivity = (ActivityViewModel)parent;
			var activity = new ActivityViewModel(this, Activator.CreateInstance(activityType), parentActivity);
			(parentActivity == null ? activityItems : parentActivity.Get<IList>("SubTasks")).Add(activity.Model);
			ActivityList.Add(activity);
			Changed?.Invoke(null);
			return activity;
		}

		public IDependency CreateDependency(IActivityViewModel from, IActivityViewModel to)
		{
			if (from == to)
				return null;
			var dependency = (IDependency)Activator.CreateInstance(dependencyType);
			dependency.From = ((ActivityViewModel)from).Model;
			dependency.To = ((ActivityViewModel)to).Model;
			dependencyItems.Add(dependency);
			Dependencies.Add(dependency);
			Changed?.Invoke(null);
			return dependency;
		}

		public IResourceViewModel CreateResource()
		{
			var resource = new ResourceViewModel(this, Activator.CreateInstance(resourceType));
			resourceItems.Add(resource.Model);
			ResourceList.Add(resource);
			Changed?.Invoke(null);
			return resource;
		}

		public IResourceAllocationViewModel CreateResourceAllocation(IResourceViewModel resource, IActivityViewModel activity)
		{
			var allocation = new AllocationViewModel(this, Activator.CreateInstance(allocationType),
				(ResourceViewModel)resource, (ActivityViewModel)activity);
			allocation.Set("Task", allocation.Activity.Model);
			allocation.Set("Asset", allocation.Resource.Model);
			allocation.Copy();
			allocationItems.Add(allocation.Model);
			allocation.Resource.Get<IList>("Allocations").Add(allocation.Model);
			Allocations.Add(allocation);
			Changed?.Invoke(null);
			return allocation;
		}

		internal void Modify(object element, Action change)
		{
			change();
			Changing?.Invoke(element);
			Changed?.Invoke(element);
		}
	}

	internal class ActivityViewModel : ModelViewModel, IActivityViewModel
	{
		internal readonly ActivityViewModel ParentActivity;
		private ScheduleMode scheduleMode;
		private bool isMilestone;

		internal ActivityViewModel(ProjectViewModel project, object model, ActivityViewModel parent) : base(project, model)
		{
			ParentActivity = parent;
		}

		public IActivityViewModel Parent => ParentActivity;
		public string ActivityName { get => Get<string>("Title"); set => Change(() => Set("Title", value)); }
		public DateTime StartTime { get => Get<DateTime>("Start"); set => SetTimes(value, EndTime); }
		public DateTime EndTime { get => Get<DateTime>("Finish"); set => SetTimes(StartTime, value); }
		public TimeSpan Duration { get => EndTime - StartTime; set => SetTimes(StartTime, StartTime + value); }
		public double Progress { get => Get<double>("Progress"); set => Change(() => Set("Progress", value)); }
		public bool IsMilestone { get => isMilestone; set => Change(() => isMilestone = value); }
		public ScheduleMode ScheduleMode { get => scheduleMode; set => Change(() => scheduleMode = value); }

		// Moves the activity, and its children with it when it drives them.
		internal void Move(TimeSpan delta)
		{
			DateTime start = StartTime + delta, end = EndTime + delta;
			if (scheduleMode == ScheduleMode.ParentDrivenChildren)
				foreach (var child in Project.ActivityList.Where(a => a.ParentActivity == this).ToList())
					child.Move(delta);
			SetTimes(start, end);
		}

		private void SetTimes(DateTime start, DateTime end)
		{
			Change(() =>
			{
				Set("Start", start);
				Set("Finish", end);
			});
		}

		// Allocations follow their activity; a child that drives its parent widens the parent to cover it.
		private void Change(Action change)
		{
			Project.Modify(this, () =>
			{
				change();
				foreach (var allocation in Project.Allocations.Where(a => a.Activity == this).ToList())
					allocation.Follow();
				var parent = ParentActivity;
				if (scheduleMode == ScheduleMode.ChildDrivenParent && parent != null && (StartTime < parent.StartTime || EndTime > parent.EndTime))
					parent.SetTimes(StartTime < parent.StartTime ? StartTime : parent.StartTime, EndTime > parent.EndTime ? EndTime : parent.EndTime);
			});
		}
	}

	internal class ResourceViewModel : ModelViewModel, IResourceViewModel
	{
		internal ResourceViewModel(ProjectViewModel project, object model) : base(project, model) { }
		public string Title { get => Get<string>("Title"); set => Project.Modify(this, () => Set("Title", value)); }
		public string Description { get => Get<string>("Description"); set => Project.Modify(this, () => Set("Description", value)); }
	}

	internal class AllocationViewModel : ModelViewModel, IResourceAllocationViewModel
	{
		internal readonly ResourceViewModel Resource;
		internal readonly ActivityViewModel Activity;

		internal AllocationViewModel(ProjectViewModel project, object model, ResourceViewModel resource, ActivityViewModel activity) : base(project, model)
		{
			Resource = resource;
			Activity = activity;
		}

		internal DateTime StartTime => Get<DateTime>("Start");
		internal DateTime EndTime => Get<DateTime>("End");
		internal double Progress => Get<double>("Progress");

		// Another allocation of the same resource overlaps this one in time.
		internal bool IsInCollision => Project.Allocations.Any(a => a != this && a.Resource == Resource && a.StartTime < EndTime && StartTime < a.EndTime);

		internal void Copy()
		{
			Set("Start", Activity.StartTime);
			Set("End", Activity.EndTime);
			Set("Progress", Activity.Progress);
		}

		internal void Follow() => Project.Modify(this, Copy);
	}
}
