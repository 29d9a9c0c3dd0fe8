// Stand-in for the charts assembly that the DataViews samples reference, which is not available here:
// the activity (Gantt) chart and the resource chart, written from CustomAppearance's calls. Both show the
// IProjectViewModel in their DataContext as plain bars on a day scale, and raise the
// presenter-created events as they make a presenter for an element.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace MindFusion.DataViews.Wpf
{
	public abstract class ProjectChart : Control
	{
		public static readonly DependencyProperty ItemAccentBrushProperty = DependencyProperty.Register("ItemAccentBrush", typeof(Brush), typeof(ProjectChart));
		public static readonly DependencyProperty ItemBackgroundProperty = DependencyProperty.Register("ItemBackground", typeof(Brush), typeof(ProjectChart));
		public static readonly DependencyProperty ItemBorderBrushProperty = DependencyProperty.Register("ItemBorderBrush", typeof(Brush), typeof(ProjectChart));
		public static readonly DependencyProperty ItemFocusBrushProperty = DependencyProperty.Register("ItemFocusBrush", typeof(Brush), typeof(ProjectChart));
		public static readonly DependencyProperty ItemMouseOverBackgroundProperty = DependencyProperty.Register("ItemMouseOverBackground", typeof(Brush), typeof(ProjectChart));
		public static readonly DependencyProperty ItemMouseOverBorderBrushProperty = DependencyProperty.Register("ItemMouseOverBorderBrush", typeof(Brush), typeof(ProjectChart));

		internal const double RowHeight = 24, DayWidth = 48, LabelWidth = 120;
		private readonly Dictionary<object, FrameworkElement> presenters = new Dictionary<object, FrameworkElement>();
		private readonly Dictionary<object, TextBlock> labels = new Dictionary<object, TextBlock>();
		private Canvas canvas;
		private bool pending;

		protected ProjectChart()
		{
			DataContextChanged += (sender, e) =>
			{
				if (e.OldValue is ProjectViewModel old)
				{
					old.Changing -= OnChanging;
					old.Changed -= OnChanged;
				}
				if (Project != null)
				{
					Project.Changing += OnChanging;
					Project.Changed += OnChanged;
				}
				OnChanged(null);
			};
		}

		public Brush ItemAccentBrush { get => (Brush)GetValue(ItemAccentBrushProperty); set => SetValue(ItemAccentBrushProperty, value); }
		public Brush ItemBackground { get => (Brush)GetValue(ItemBackgroundProperty); set => SetValue(ItemBackgroundProperty, value); }
		public Brush ItemBorderBrush { get => (Brush)GetValue(ItemBorderBrushProperty); set => SetValue(ItemBorderBrushProperty, value); }
		public Brush ItemFocusBrush { get => (Brush)GetValue(ItemFocusBrushProperty); set => SetValue(ItemFocusBrushProperty, value); }
		public Brush ItemMouseOverBackground { get => (Brush)GetValue(ItemMouseOverBackgroundProperty); set => SetValue(ItemMouseOverBackgroundProperty, value); }
		public Brush ItemMouseOverBorderBrush { get => (Brush)GetValue(ItemMouseOverBorderBrushProperty); set => SetValue(ItemMouseOverBorderBrushProperty, value); }

		internal ProjectViewModel Project => DataContext as ProjectViewModel;

		// A new template (the theme was switched) gets new presenters.
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			canvas = GetTemplateChild("PART_Canvas") as Canvas;
			presenters.Clear();
			labels.Clear();
			Refresh();
		}

		internal abstract void Forward(object element, bool done);

		internal abstract double Layout();

		private void OnChanging(object element) => Forward(element, false);

		// Presenters are made and placed once the caller's current changes are done.
		private void OnChanged(object element)
		{
			if (element != null)
				Forward(element, true);
			if (pending)
				return;
			pending = true;
			Dispatcher.BeginInvoke(new Action(Refresh));
		}

		private void Refresh()
		{
			pending = false;
			if (canvas == null || Project == null)
				return;
			canvas.Height = Layout();
			canvas.Width = Project.ActivityList.Select(a => X(a.EndTime)).DefaultIfEmpty(0).Max() + LabelWidth;
		}

		internal double X(DateTime time) => LabelWidth + (time - Project.Origin).TotalDays * DayWidth;

		internal T Presenter<T>(object element, Action<T> created) where T : FrameworkElement, new()
		{
			FrameworkElement presenter;
			if (presenters.TryGetValue(element, out presenter))
			{
				presenter.InvalidateVisual();
				return (T)presenter;
			}
			var result = new T { DataContext = element };
			if (result is BasePresenter item)
			{
				item.Chart = this;
				Bind(item, BackgroundProperty, ItemBackgroundProperty);
				Bind(item, BorderBrushProperty, ItemBorderBrushProperty);
				Bind(item, BasePresenter.AccentBrushProperty, ItemAccentBrushProperty);
				Bind(item, BasePresenter.FocusBrushProperty, ItemFocusBrushProperty);
				Bind(item, BasePresenter.MouseOverBackgroundProperty, ItemMouseOverBackgroundProperty);
				Bind(item, BasePresenter.MouseOverBorderBrushProperty, ItemMouseOverBorderBrushProperty);
			}
			presenters[element] = result;
			canvas.Children.Add(result);
			created(result);
			return result;
		}

		internal void Bind(DependencyObject target, DependencyProperty property, DependencyProperty source)
		{
			BindingOperations.SetBinding(target, property, new Binding { Source = this, Path = new PropertyPath(source) });
		}

		internal void Label(object element, string text, double top)
		{
			TextBlock label;
			if (!labels.TryGetValue(element, out label))
				canvas.Children.Add(labels[element] = label = new TextBlock { Width = LabelWidth - 8, TextTrimming = TextTrimming.CharacterEllipsis });
			label.Text = text;
			Place(label, 4, top + 4, LabelWidth - 8, RowHeight - 8);
		}

		internal static void Place(FrameworkElement element, double left, double top, double width, double height)
		{
			Canvas.SetLeft(element, left);
			Canvas.SetTop(element, top);
			element.Width = Math.Max(width, 1);
			element.Height = height;
		}
	}

	public class ActivityChart : ProjectChart
	{
		public static readonly DependencyProperty DependenciesArrowSizeProperty = DependencyProperty.Register("DependenciesArrowSize", typeof(double), typeof(ActivityChart));
		public static readonly DependencyProperty DependenciesCornerRadiusProperty = DependencyProperty.Register("DependenciesCornerRadius", typeof(double), typeof(ActivityChart));
		public static readonly DependencyProperty DependenciesFillProperty = DependencyProperty.Register("DependenciesFill", typeof(Brush), typeof(ActivityChart));
		public static readonly DependencyProperty DependenciesStrokeProperty = DependencyProperty.Register("DependenciesStroke", typeof(Brush), typeof(ActivityChart));
		public static readonly DependencyProperty DependenciesStrokeThicknessProperty = DependencyProperty.Register("DependenciesStrokeThickness", typeof(double), typeof(ActivityChart));

		static ActivityChart()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ActivityChart), new FrameworkPropertyMetadata(typeof(ActivityChart)));
		}

		public double DependenciesArrowSize { get => (double)GetValue(DependenciesArrowSizeProperty); set => SetValue(DependenciesArrowSizeProperty, value); }
		public double DependenciesCornerRadius { get => (double)GetValue(DependenciesCornerRadiusProperty); set => SetValue(DependenciesCornerRadiusProperty, value); }
		public Brush DependenciesFill { get => (Brush)GetValue(DependenciesFillProperty); set => SetValue(DependenciesFillProperty, value); }
		public Brush DependenciesStroke { get => (Brush)GetValue(DependenciesStrokeProperty); set => SetValue(DependenciesStrokeProperty, value); }
		public double DependenciesStrokeThickness { get => (double)GetValue(DependenciesStrokeThicknessProperty); set => SetValue(DependenciesStrokeThicknessProperty, value); }

		public event EventHandler<BasePresenterEventArgs> ActivityPresenterCreated;
		public event EventHandler<DependencyPresenterEventArgs> DependencyPresenterCreated;
		public event EventHandler<ProjectMouseEventArgs> ActivityClicked;
		public event EventHandler<ProjectEventArgs> ActivityModified;
		public event EventHandler<ProjectValidationEventArgs> ActivityModifying;

		// Builds a project view model that keeps its elements in the given collections, creating
		// model objects of the given types, and shows it in this chart.
		public IProjectViewModel CreateViewModel(System.Collections.IEnumerable activities, System.Collections.IEnumerable dependencies,
			System.Collections.IEnumerable resources, System.Collections.IEnumerable allocations,
			Type activityType, Type dependencyType, Type resourceType, Type allocationType)
		{
			var project = new ProjectViewModel(activities, dependencies, resources, allocations, activityType, dependencyType, resourceType, allocationType);
			DataContext = project;
			return project;
		}

		internal void OnActivityClicked(ActivityPresenter presenter) => ActivityClicked?.Invoke(this, new ProjectMouseEventArgs(presenter));

		internal override void Forward(object element, bool done)
		{
			if (!(element is ActivityViewModel))
				return;
			if (done)
				ActivityModified?.Invoke(this, new ProjectEventArgs(element));
			else
				ActivityModifying?.Invoke(this, new ProjectValidationEventArgs(element));
		}

		// One row per activity, each child under its parent; dependencies run between the bars.
		internal override double Layout()
		{
			var bars = new Dictionary<object, Rect>();
			double top = 0;
			foreach (var activity in Rows(null))
			{
				Label(activity, new string(' ', 2 * Depth(activity)) + activity.ActivityName, top);
				var presenter = Presenter<ActivityPresenter>(activity, p => ActivityPresenterCreated?.Invoke(this, new BasePresenterEventArgs(p)));
				double left = X(activity.StartTime), width = activity.IsMilestone ? RowHeight - 8 : X(activity.EndTime) - left;
				Place(presenter, activity.IsMilestone ? left - width / 2 : left, top + 4, width, RowHeight - 8);
				bars[activity.Model] = new Rect(Canvas.GetLeft(presenter), top + 4, presenter.Width, RowHeight - 8);
				top += RowHeight;
			}
			foreach (var dependency in Project.Dependencies)
			{
				var presenter = Presenter<DependencyPresenter>(dependency, p =>
				{
					Panel.SetZIndex(p, -1);
					Bind(p, BackgroundProperty, DependenciesFillProperty);
					Bind(p, BorderBrushProperty, DependenciesStrokeProperty);
					Bind(p, DependencyPresenter.ArrowSizeProperty, DependenciesArrowSizeProperty);
					Bind(p, DependencyPresenter.CornerRadiusProperty, DependenciesCornerRadiusProperty);
					Bind(p, DependencyPresenter.StrokeThicknessProperty, DependenciesStrokeThicknessProperty);
					DependencyPresenterCreated?.Invoke(this, new DependencyPresenterEventArgs(p));
				});
				Rect from = bars[dependency.From], to = bars[dependency.To];
				bool fromFinish = dependency.DependencyType != DependencyType.StartStart, toStart = dependency.DependencyType != DependencyType.FinishFinish;
				var start = new Point(fromFinish ? from.Right : from.Left, from.Top + from.Height / 2);
				var end = new Point(toStart ? to.Left : to.Right, to.Top + to.Height / 2);
				double bend = start.X + (fromFinish ? 8 : -8);
				presenter.Points = new[] { start, new Point(bend, start.Y), new Point(bend, end.Y), end };
				presenter.EntersFromLeft = toStart;
			}
			return top;
		}

		private IEnumerable<ActivityViewModel> Rows(ActivityViewModel parent) =>
			Project.ActivityList.Where(a => a.ParentActivity == parent).SelectMany(a => new[] { a }.Concat(Rows(a)));

		private static int Depth(ActivityViewModel activity) => activity.ParentActivity == null ? 0 : 1 + Depth(activity.ParentActivity);
	}

	public class ResourceChart : ProjectChart
	{
		static ResourceChart()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ResourceChart), new FrameworkPropertyMetadata(typeof(ResourceChart)));
		}

		public event EventHandler<BasePresenterEventArgs> AllocationPresenterCreated;
		public event EventHandler<ProjectValidationEventArgs> AllocationModifying;
		public event EventHandler<ProjectEventArgs> AllocationModified;

		internal override void Forward(object element, bool done)
		{
			if (!(element is AllocationViewModel))
				return;
			if (done)
				AllocationModified?.Invoke(this, new ProjectEventArgs(element));
			else
				AllocationModifying?.Invoke(this, new ProjectValidationEventArgs(element));
		}

		// One row per resource, holding the bars of its allocations.
		internal override double Layout()
		{
			double top = 0;
			foreach (var resource in Project.ResourceList)
			{
				Label(resource, resource.Title, top);
				foreach (var allocation in Project.Allocations.Where(a => a.Resource == resource))
				{
					var presenter = Presenter<AllocationPresenter>(allocation, p => AllocationPresenterCreated?.Invoke(this, new BasePresenterEventArgs(p)));
					double left = X(allocation.StartTime);
					Place(presenter, left, top + 4, X(allocation.EndTime) - left, RowHeight - 8);
				}
				top += RowHeight;
			}
			return top;
		}
	}
}
