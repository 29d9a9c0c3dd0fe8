// Stand-in for the charts assembly that the DataViews samples reference, which is not available here:
// the interfaces, enums and event arguments that Model and CustomAppearance use, written from their calls.
using System;
using System.Collections.Generic;

namespace MindFusion.DataViews.Wpf
{
	public enum DependencyType
	{
		FinishStart,
		StartStart,
		FinishFinish
	}

	public enum ScheduleMode
	{
		Independent,
		ChildDrivenParent,
		ParentDrivenChildren
	}

	public interface IDependency
	{
		DependencyType DependencyType { get; set; }
		object From { get; set; }
		object To { get; set; }
	}

	public interface IActivityViewModel
	{
		string ActivityName { get; set; }
		DateTime StartTime { get; set; }
		DateTime EndTime { get; set; }
		TimeSpan Duration { get; set; }
		double Progress { get; set; }
		ScheduleMode ScheduleMode { get; set; }
		bool IsMilestone { get; set; }
		IActivityViewModel Parent { get; }
	}

	public interface IResourceViewModel
	{
		string Title { get; set; }
		string Description { get; set; }
	}

	public interface IResourceAllocationViewModel
	{
	}

	public interface IProjectViewModel
	{
		IEnumerable<IActivityViewModel> Activities { get; }
		IEnumerable<IResourceViewModel> Resources { get; }
		IActivityViewModel CreateActivity();
		IActivityViewModel CreateActivity(IActivityViewModel parent);
		IDependency CreateDependency(IActivityViewModel from, IActivityViewModel to);
		IResourceViewModel CreateResource();
		IResourceAllocationViewModel CreateResourceAllocation(IResourceViewModel resource, IActivityViewModel activity);
	}

	public class ProjectEventArgs : EventArgs
	{
		public ProjectEventArgs(object element) { Element = element; }
		public object Element { get; }
	}

	public class ProjectValidationEventArgs : ProjectEventArgs
	{
		public ProjectValidationEventArgs(object element) : base(element) { }
	}

	public class ProjectMouseEventArgs : ProjectEventArgs
	{
		public ProjectMouseEventArgs(object element) : base(element) { }
	}

	public class BasePresenterEventArgs : EventArgs
	{
		public BasePresenterEventArgs(BasePresenter presenter) { Presenter = presenter; }
		public BasePresenter Presenter { get; }
	}

	public class DependencyPresenterEventArgs : EventArgs
	{
		public DependencyPresenterEventArgs(DependencyPresenter presenter) { Presenter = presenter; }
		public DependencyPresenter Presenter { get; }
	}
}
