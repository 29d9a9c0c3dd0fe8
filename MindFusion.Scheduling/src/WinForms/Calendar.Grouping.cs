using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Secondary and custom grouping. A resource view with a secondary grouping shows, for each
	/// resource of the primary grouping, one row per resource of the secondary grouping; the row
	/// holds the items that have both.
	/// </summary>
	public partial class Calendar
	{
		GroupType _secondaryGroupType = GroupType.None;
		Type _customGroupType;
		Type _customSecondaryGroupType;
		// The primary resource of the secondary-grouping row last seen by a drag.
		Resource _lastSelectedParent;

		/// <summary>
		/// Gets or sets how the rows of each group are grouped again in a resource view.
		/// </summary>
		[Category("Grouping and Filtering"), DefaultValue(GroupType.None),
		 Description("How the rows of each group are grouped again in a resource view.")]
		public GroupType SecondaryGroupType
		{
			get { return _secondaryGroupType; }
			set
			{
				if (_secondaryGroupType == value)
					return;
				_secondaryGroupType = value;
				Update(UpdateType.Rebuild, CellTypes.All);
			}
		}

		/// <summary>
		/// Gets or sets the type of the resources that form the groups when GroupType is Custom;
		/// until it is set, a custom grouping groups nothing.
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public Type CustomGroupType
		{
			get { return _customGroupType; }
			set
			{
				_customGroupType = value;
				Update(UpdateType.Rebuild, CellTypes.All);
			}
		}

		/// <summary>
		/// Gets or sets the type of the resources that form the secondary groups when
		/// SecondaryGroupType is Custom; until it is set, a custom grouping groups nothing.
		/// </summary>
		[Browsable(false), DefaultValue(null)]
		public Type CustomSecondaryGroupType
		{
			get { return _customSecondaryGroupType; }
			set
			{
				_customSecondaryGroupType = value;
				Update(UpdateType.Rebuild, CellTypes.All);
			}
		}

		/// <summary>
		/// Occurs for each primary resource when SecondaryGroupType is Custom; the handler may
		/// change the resources that form the rows under it.
		/// </summary>
		[Category("Behavior"),
		 Description("Lets the secondary resources be chosen for each primary resource.")]
		public event EventHandler<CustomizeGroupingEventArgs> CustomizeGrouping;

		/// <summary>
		/// Raises the CustomizeGrouping event.
		/// </summary>
		protected virtual void OnCustomizeGrouping(CustomizeGroupingEventArgs e)
		{
			if (CustomizeGrouping != null)
				CustomizeGrouping(this, e);
		}

		/// <summary>
		/// The secondary grouping in effect: none without a primary grouping or when its
		/// collection is empty. A custom grouping groups resources, so it reads as GroupByResources.
		/// </summary>
		internal GroupType RealSecondaryGroupType
		{
			get
			{
				if (!IsGrouped)
					return GroupType.None;
				switch (_secondaryGroupType)
				{
					case GroupType.GroupByContacts:
					case GroupType.GroupByResources:
					case GroupType.GroupByLocations:
					case GroupType.GroupByTasks:
					case GroupType.Custom:
						if (GetGroupResources(_secondaryGroupType, _customSecondaryGroupType).Count > 0)
							return _secondaryGroupType == GroupType.Custom ?
								GroupType.GroupByResources : _secondaryGroupType;
						break;
				}
				return GroupType.None;
			}
		}

		/// <summary>
		/// The calendar's resources of a grouping; a custom grouping takes the resources of the
		/// given type, and none without one.
		/// </summary>
		internal List<Resource> GetGroupResources(GroupType groupType, Type customType)
		{
			List<Resource> result = new List<Resource>();
			System.Collections.IEnumerable source = null;
			switch (groupType)
			{
				case GroupType.GroupByContacts:
					source = _contacts;
					break;
				case GroupType.GroupByResources:
					source = _resources;
					break;
				case GroupType.Custom:
					if (customType != null)
						source = _resources;
					break;
				case GroupType.GroupByLocations:
					source = _locations;
					break;
				case GroupType.GroupByTasks:
					source = _tasks;
					break;
			}
			if (source != null)
				foreach (Resource resource in source)
					if (groupType != GroupType.Custom || customType.IsInstanceOfType(resource))
						result.Add(resource);
			return result;
		}

		/// <summary>
		/// The resources of the rows under a primary resource; a custom secondary grouping lets
		/// CustomizeGrouping handlers change them.
		/// </summary>
		internal List<Resource> GetSecondaryResources(Resource parent)
		{
			List<Resource> result = GetGroupResources(_secondaryGroupType, _customSecondaryGroupType);
			if (_secondaryGroupType != GroupType.Custom || CustomizeGrouping == null)
				return result;

			ResourceCollection group = new ResourceCollection();
			foreach (Resource resource in result)
				group.Add(resource);
			OnCustomizeGrouping(new CustomizeGroupingEventArgs(new Resource[] { parent }, group));

			result.Clear();
			foreach (Resource resource in group)
				result.Add(resource);
			return result;
		}

		/// <summary>
		/// The items of a row of a secondary grouping: those of the primary resource that also
		/// have the row's resource.
		/// </summary>
		internal List<CalendarItem> GetItems(DateTime from, DateTime to, Resource resource, Resource parent)
		{
			List<CalendarItem> result = GetItems(from, to, parent);
			GroupType secondary = RealSecondaryGroupType;
			result.RemoveAll(delegate(CalendarItem item)
			{
				return !HasGroupResource(item.Item, resource, secondary);
			});
			return result;
		}

		internal static bool HasGroupResource(Item item, Resource resource, GroupType groupType)
		{
			switch (groupType)
			{
				case GroupType.GroupByContacts:
					return item.Contacts.Contains(resource as Contact);
				case GroupType.GroupByResources:
					return item.Resources.Contains(resource);
				case GroupType.GroupByLocations:
					return item.Location == resource;
				case GroupType.GroupByTasks:
					return item.Task == resource;
			}
			return false;
		}

		/// <summary>
		/// Gives a new item the primary resource of the row its selection was made in.
		/// </summary>
		private void AddSelectionParent(Item item)
		{
			Resource parent = _selection.Parent;
			if (parent == null || HasGroupResource(item, parent, RealGroupType))
				return;
			switch (RealGroupType)
			{
				case GroupType.GroupByContacts:
					item.Contacts.Add(parent as Contact);
					break;
				case GroupType.GroupByResources:
					item.Resources.Add(parent);
					break;
				case GroupType.GroupByLocations:
					item.Location = parent as Location;
					break;
				case GroupType.GroupByTasks:
					item.Task = parent as Task;
					break;
			}
		}

		/// <summary>
		/// Whether the selection was made in the row of the given resource under the given
		/// primary resource (null for rows of a single grouping).
		/// </summary>
		internal bool IsResourceSelected(Resource resource, Resource parent)
		{
			if (parent == null)
				return IsResourceSelected(resource);
			if (_selection.Parent != parent)
				return false;
			switch (RealSecondaryGroupType)
			{
				case GroupType.GroupByContacts:
					return resource == _selection.Contact;
				case GroupType.GroupByResources:
					return resource == _selection.Resource;
				case GroupType.GroupByLocations:
					return resource == _selection.Location;
				case GroupType.GroupByTasks:
					return resource == _selection.Task;
			}
			return false;
		}
	}

	/// <summary>
	/// Provides data for the CustomizeGrouping event.
	/// </summary>
	public class CustomizeGroupingEventArgs : EventArgs
	{
		internal CustomizeGroupingEventArgs(Resource[] parents, ResourceCollection groupByResources)
		{
			_parents = Array.AsReadOnly(parents);
			_groupByResources = groupByResources;
		}

		/// <summary>
		/// Gets the resources of the groups above the rows being formed, the primary one first.
		/// </summary>
		public IList<Resource> Parents
		{
			get { return _parents; }
		}

		/// <summary>
		/// Gets the resources that form the rows; the handler may clear and refill it.
		/// </summary>
		public ResourceCollection GroupByResources
		{
			get { return _groupByResources; }
		}

		private IList<Resource> _parents;
		private ResourceCollection _groupByResources;
	}
}
