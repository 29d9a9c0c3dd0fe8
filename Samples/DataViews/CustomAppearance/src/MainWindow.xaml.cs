/*
 * Builds a sample project of random tasks, links, resources and allocations and shows it in an
 * activity chart and a resource chart that share one project view model. The window restyles both
 * charts through theme resources and check boxes. The constructor creates the backing collections,
 * wraps them in a view model, hooks the chart events and then generates data. Presenter-created
 * handlers record each allocation presenter by its view model. UpdateAllocationCollisions walks
 * that map after edits to paint colliding allocations red and reset the others.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MindFusion.DataViews.Wpf.Samples.CS.Model;

namespace MindFusion.DataViews.Wpf.Samples.CS.CustomAppearance
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Captured once at startup; every generated start time is an offset from this moment, and
		/// its millisecond seeds the generator, so each run gets different data.
		/// </summary>
		private static readonly DateTime now = DateTime.Now;
		private static readonly Random rnd = new Random(now.Millisecond);

		/// <summary>
		/// Shared by both charts and used by all Generate methods to create activities, links,
		/// resources and allocations.
		/// </summary>
		private IProjectViewModel project;
		private ObservableCollection<Task> activities;
		private ObservableCollection<Link> dependencies;
		private ObservableCollection<Asset> resources;
		private ObservableCollection<Allocation> allocations;

		// We'll keep track of the created presenters, so we can modify them
		// later, for example if the bound data object was changed
		private Dictionary<IActivityViewModel, ActivityPresenter> activityPresenters;
		/// <summary>
		/// Filled only by the presenter-created handlers, with one entry per view model because
		/// duplicates are skipped. Emptied on a theme change. UpdateAllocationCollisions recolors
		/// exactly the presenters held here.
		/// </summary>
		private Dictionary<IResourceAllocationViewModel, AllocationPresenter> allocationPresenters;

		public MainWindow()
		{
			InitializeComponent();

			// We'll keep the data externally, to make it easier to switch
			// the view between Charts without losing the data.
			activities = new ObservableCollection<Task>();
			// These collections must exist before CreateViewModel below, which builds the project
			// view model over them.
			dependencies = new ObservableCollection<Link>();
			resources = new ObservableCollection<Asset>();
			allocations = new ObservableCollection<Allocation>();

			activityPresenters = new Dictionary<IActivityViewModel, ActivityPresenter>();
			allocationPresenters = new Dictionary<IResourceAllocationViewModel, AllocationPresenter>();

			// Convert the externally contained data to view models
			project = activityView.CreateViewModel(activities, dependencies, resources, allocations, typeof(Task), typeof(Link), typeof(Asset), typeof(Allocation));

			// Put the project view model in the resource view's data context, so it shows the same project
			resourceView.DataContext = project;

			// Attach our own event handlers

			// We are interested if the user clicks on an activity
			activityView.ActivityClicked += activityView_ActivityClicked;

			// We are looking out for changes in the activity view
			activityView.ActivityModified += activityView_ActivityModified;

			// We are validating changing data in the activity view
			activityView.ActivityModifying += activityView_ActivityModifying;

			// We are validating changing data in the resource view
			resourceView.AllocationModifying += resourceView_AllocationModifying;

			// We are looking out for changes in the resource view
			resourceView.AllocationModified += resourceView_AllocationModified;

			// Generate a few pieces of data
			GenerateTasks(20);

			// Setup the default view
			IActivityViewModel childTask = project.CreateActivity(project.Activities.ElementAt(0));
			childTask.ActivityName = "Task 1.1";
			// The child takes its parent's start so it begins inside the parent's span. The two
			// schedule modes below set how the parent and its children drive each other's times.
			childTask.StartTime = childTask.Parent.StartTime;
			childTask.Duration = TimeSpan.FromDays(2);
			childTask.Progress = 0.6;
			childTask.ScheduleMode = ScheduleMode.ChildDrivenParent;
			childTask.Parent.ScheduleMode = ScheduleMode.ParentDrivenChildren;
			
			// Needs at least four activities, which GenerateTasks(20) provides.
			project.Activities.ElementAt(3).IsMilestone = true;

			GenerateLinks(10);
			// Resources must be generated before allocations: with no resources,
			// GenerateAllocations would call rnd.Next(0, -1), which throws
			// ArgumentOutOfRangeException.
			GenerateResources(5);
			GenerateAllocations(10);
		}

		private void resourceView_AllocationModified(object sender, ProjectEventArgs e)
		{

		}

		private void activityView_ActivityModifying(object sender, ProjectValidationEventArgs e)
		{
			// When changing the data in the activity view, the collisions may change.
			UpdateAllocationCollisions();
		}

		private void resourceView_AllocationModifying(object sender, ProjectValidationEventArgs e)
		{
			// Only allocations with a tracked presenter trigger a recolor; any other element being
			// modified is ignored.
			var allocation = e.Element as IResourceAllocationViewModel;
			if (allocation == null)
				return;

			AllocationPresenter presenter;
			if (!allocationPresenters.TryGetValue(allocation, out presenter))
				return;

			UpdateAllocationCollisions();
		}

		/// <summary>
		/// Repaints every tracked allocation presenter. Colliding ones get red border, accent and
		/// mouse-over brushes. The rest get the resource view's item brushes as they stand at the
		/// time of the call, so check-box brush changes reach these presenters only on the next
		/// recolor.
		/// </summary>
		private void UpdateAllocationCollisions()
		{
			foreach (var presenter in allocationPresenters.Values)
			{
				if (presenter.IsInCollision)
				{
					presenter.BorderBrush = Brushes.Red;
					presenter.AccentBrush = Brushes.Red;
					presenter.MouseOverBorderBrush = Brushes.Red;
				}
				else
				{
					presenter.BorderBrush = resourceView.ItemBorderBrush;
					presenter.AccentBrush = resourceView.ItemAccentBrush;
					presenter.MouseOverBorderBrush = resourceView.ItemMouseOverBorderBrush;
				}
			}
		}

		private void activityView_ActivityModified(object sender, ProjectEventArgs e)
		{

		}

		private void activityView_ActivityClicked(object sender, ProjectMouseEventArgs e)
		{
			ActivityPresenter presenter = e.Element as ActivityPresenter;
			if (presenter == null) return;
		}

		private void GenerateTasks(int count)
		{
			for (int i = 0; i < count; i++)
			{
				var newTask = project.CreateActivity();
				newTask.ActivityName = "Task " + (i + 1);
				// Starts fall 0 to 14 days after now. rnd.Next has an exclusive upper bound, so an
				// end of 3 to 71 hours later follows. For example, 5 and 10 give a task from now+5
				// days to 10 hours after that.
				newTask.StartTime = now.AddDays(rnd.Next(0, 15));
				newTask.EndTime = newTask.StartTime.AddHours(rnd.Next(3, 72));
				newTask.Progress = rnd.NextDouble();
			}
		}

		private void GenerateLinks(int count)
		{
			// A snapshot of the activities at this point, so links are made only between
			// activities that already exist.
			var availableTasks = new List<IActivityViewModel>(project.Activities);
			int taskCount = availableTasks.Count - 1;
			for (int i = 0; i < count; i++)
			{
				// Source and target are drawn independently from indices 1 through taskCount-1,
				// which leaves out the first and last entries. For example, 21 activities give
				// taskCount 20 and indices 1 to 19. Both ends may be the same activity, and
				// CreateDependency may return null, which the check below handles.
				var newLink = project.CreateDependency(availableTasks[rnd.Next(1, taskCount)], availableTasks[rnd.Next(1, taskCount)]);
				if (newLink != null)
				{
					// Picks an enum value by its integer, from FinishStart up to but not including
					// FinishFinish.
					newLink.DependencyType = (DependencyType)rnd.Next((int)DependencyType.FinishStart, (int)DependencyType.FinishFinish);
				}
			}
		}

		private void GenerateResources(int count)
		{
			for (int i = 0; i < count; i++)
			{
				var newResource = project.CreateResource();
				newResource.Title = "Resource " + (i + 1);
				newResource.Description = "Description for " + newResource.Title;
			}
		}

		private void GenerateAllocations(int count)
		{
			for (int i = 0; i < count; i++)
			{
				// Both indices use an exclusive upper bound of Count()-1, so the last activity and
				// last resource are never picked. With 5 resources, indices 0 to 3 are possible.
				// The same pair can be allocated more than once.
				var activity = project.Activities.ElementAt(rnd.Next(0, project.Activities.Count() - 1));
				var resource = project.Resources.ElementAt(rnd.Next(0, project.Resources.Count() - 1));
				project.CreateResourceAllocation(resource, activity);
			}
		}

		private void themeBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var box = sender as ComboBox;
			// Selection changes raised before the combo box is loaded are skipped.
			if(box == null || !box.IsLoaded)
				return;

			if (box.SelectedItem == null)
				return;

			string theme = (box.SelectedItem as ComboBoxItem).Content.ToString();

			// Both scopes are cleared, so a theme applied earlier at either level does not linger
			// when the scope check box changes.
			LayoutRoot.Resources.MergedDictionaries.Clear();
			viewContainer.Resources.MergedDictionaries.Clear();

			// Once the maps are emptied, they are filled again only as the PresenterCreated
			// handlers run.
			allocationPresenters.Clear();
			activityPresenters.Clear();

			ResourceDictionary dict = new ResourceDictionary()
			{
				MergedDictionaries = 
				{ 
					new ResourceDictionary() 
					{ 
						// The item's text becomes the theme file name in the library assembly's
						// Themes folder, so combo box items must match those file names exactly.
						Source = new Uri(string.Format(@"/MindFusion.DataViews.Wpf;component/Themes/{0}.xaml", theme), UriKind.RelativeOrAbsolute) 
					}
				}
			};

			// When checked, the theme applies to the whole window layout; otherwise only the chart
			// container gets it.
			if (themingStyle.IsChecked.Value)
				LayoutRoot.Resources = dict;
			else
				viewContainer.Resources = dict;
		}

		private void activityView_ActivityPresenterCreated(object sender, BasePresenterEventArgs e)
		{
			var presenter = e.Presenter as ActivityPresenter;
			if(presenter == null)
                return; // not interested in other types of elements

			var activity = presenter.DataContext as IActivityViewModel;
			// A presenter is recorded only when its DataContext is an activity view model not yet
			// in the map. The styling below is applied either way.
			if (activity != null && !activityPresenters.Keys.Contains(activity))
				activityPresenters.Add(activity, presenter);
				
			presenter.CornerRadius = 2d;

			presenter.ResourcesLabelFontStyle = FontStyles.Italic;
			presenter.ResourcesLabelFontStretch = FontStretches.Condensed;
			presenter.ResourcesLabelForeground = Brushes.DarkGreen;
		}

		private void activityView_DependencyPresenterCreated(object sender, DependencyPresenterEventArgs e)
		{
			var presenter = e.Presenter;
			if(presenter == null)
                return; // not interested in other types of elements

			// Only start-to-start dependencies are recolored; all other types keep their theme
			// look.
			if (presenter.DependencyType == DependencyType.StartStart)
			{
				presenter.Background = Brushes.Red;
				presenter.BorderBrush = Brushes.Red;
			}
		}

		private void resourceView_AllocationPresenterCreated(object sender, BasePresenterEventArgs e)
		{
			var presenter = e.Presenter as AllocationPresenter;
			if (presenter == null)
                return; // not interested in other types of elements

			var allocation = presenter.DataContext as IResourceAllocationViewModel;
			if (allocation != null && !allocationPresenters.Keys.Contains(allocation))
				allocationPresenters.Add(allocation, presenter);

			// Recolors every tracked allocation, so the new presenter shows its collision state
			// right away.
			UpdateAllocationCollisions();
		}

		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			var check = e.Source as CheckBox;
			if(check == null)
				return;

			// The check box's text selects the property, so the case labels must match the XAML
			// content exactly. Text that matches no case does nothing.
			string option = check.Content.ToString();

			switch (option)
			{
				case "ItemAccentBrush":
					activityView.ItemAccentBrush = Brushes.Black;
					resourceView.ItemAccentBrush = Brushes.Black;
					break;
				case "ItemBackground":
					// A vertical gradient from the 90-degree angle: dark green at both edges and
					// light green in the middle. The mouse-over brush below reverses these colors.
					activityView.ItemBackground = new LinearGradientBrush(new GradientStopCollection(3)
					{
						new GradientStop(Color.FromRgb(0, 127, 14), 0),
								new GradientStop(Color.FromRgb(123, 255, 35), 0.5),
								new GradientStop(Color.FromRgb(0, 127, 14), 1)
					}, 90d);

					resourceView.ItemBackground = new LinearGradientBrush(new GradientStopCollection(3)
					{
						new GradientStop(Color.FromRgb(0, 127, 14), 0),
						new GradientStop(Color.FromRgb(123, 255, 35), 0.5),
						new GradientStop(Color.FromRgb(0, 127, 14), 1)
					}, 90d);
					break;
				case "ItemBorderBrush":
					activityView.ItemBorderBrush = Brushes.DarkGreen;
					resourceView.ItemBorderBrush = Brushes.DarkGreen;
					break;
				case "ItemFocusBrush":
					activityView.ItemFocusBrush = Brushes.White;
					resourceView.ItemFocusBrush = Brushes.White;
					break;
				case "ItemMouseOverBackground":
					activityView.ItemMouseOverBackground = new LinearGradientBrush(new GradientStopCollection(3)
					{
						new GradientStop(Color.FromRgb(123, 255, 35), 0),
								new GradientStop(Color.FromRgb(0, 127, 14), 0.5),
								new GradientStop(Color.FromRgb(123, 255, 35), 1)
					}, 90d);

					resourceView.ItemMouseOverBackground = new LinearGradientBrush(new GradientStopCollection(3)
					{
						new GradientStop(Color.FromRgb(123, 255, 35), 0),
								new GradientStop(Color.FromRgb(0, 127, 14), 0.5),
								new GradientStop(Color.FromRgb(123, 255, 35), 1)
					}, 90d);
					break;
				case "ItemMouseOverBorderBrush":
					activityView.ItemMouseOverBorderBrush = Brushes.Green;
					resourceView.ItemMouseOverBorderBrush = Brushes.Green;
					break;

				// The Dependencies options exist only on the activity chart, so the resource view
				// is left alone.
				case "DependenciesArrowSize":
					activityView.DependenciesArrowSize = 3d;
					break;
				case "DependenciesCornerRadius":
					activityView.DependenciesCornerRadius = 6d;
					break;
				case "DependenciesFill":
					activityView.DependenciesFill = Brushes.Orange;
					break;
				case "DependenciesStroke":
					activityView.DependenciesStroke = Brushes.Orange;
					break;
				case "DependenciesStrokeThickness":
					activityView.DependenciesStrokeThickness = 2d;
					break;
			}
		}

		private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			var check = e.Source as CheckBox;
			if (check == null)
				return;

			string option = check.Content.ToString();

			// The labels mirror CheckBox_Checked, so each option can be undone.
			switch (option)
			{
				case "ItemAccentBrush":
					// ClearValue removes the local value set on check, so the property falls back
					// to the theme, style or default value.
					activityView.ClearValue(ActivityChart.ItemAccentBrushProperty);
					resourceView.ClearValue(ResourceChart.ItemAccentBrushProperty);
					break;
				case "ItemBackground":
					activityView.ClearValue(ActivityChart.ItemBackgroundProperty);
					resourceView.ClearValue(ResourceChart.ItemBackgroundProperty);
					break;
				case "ItemBorderBrush":
					activityView.ClearValue(ActivityChart.ItemBorderBrushProperty);
					resourceView.ClearValue(ResourceChart.ItemBorderBrushProperty);
					break;
				case "ItemFocusBrush":
					activityView.ClearValue(ActivityChart.ItemFocusBrushProperty);
					resourceView.ClearValue(ResourceChart.ItemFocusBrushProperty);
					break;
				case "ItemMouseOverBackground":
					activityView.ClearValue(ActivityChart.ItemMouseOverBackgroundProperty);
					resourceView.ClearValue(ResourceChart.ItemMouseOverBackgroundProperty);
					break;
				case "ItemMouseOverBorderBrush":
					activityView.ClearValue(ActivityChart.ItemMouseOverBorderBrushProperty);
					resourceView.ClearValue(ResourceChart.ItemMouseOverBorderBrushProperty);
					break;

				case "DependenciesArrowSize":
					activityView.ClearValue(ActivityChart.DependenciesArrowSizeProperty);
					break;
				case "DependenciesCornerRadius":
					activityView.ClearValue(ActivityChart.DependenciesCornerRadiusProperty);
					break;
				case "DependenciesFill":
					activityView.ClearValue(ActivityChart.DependenciesFillProperty);
					break;
				case "DependenciesStroke":
					activityView.ClearValue(ActivityChart.DependenciesStrokeProperty);
					break;
				case "DependenciesStrokeThickness":
					activityView.ClearValue(ActivityChart.DependenciesStrokeThicknessProperty);
					break;
			}
		}
	}
}
