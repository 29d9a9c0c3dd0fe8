// Stand-in for the charts assembly that the DataViews samples reference, which is not available here:
// the presenters that draw the charts' elements, written from CustomAppearance's calls. Each draws itself
// plainly in OnRender and redraws whenever one of its properties changes.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace MindFusion.DataViews.Wpf
{
	// A bar: the fill, the border, the progress along its bottom edge in the accent brush, and a
	// dotted outline in the focus brush while it has the keyboard focus.
	public abstract class BasePresenter : Control
	{
		public static readonly DependencyProperty AccentBrushProperty = DependencyProperty.Register("AccentBrush", typeof(Brush), typeof(BasePresenter));
		public static readonly DependencyProperty FocusBrushProperty = DependencyProperty.Register("FocusBrush", typeof(Brush), typeof(BasePresenter));
		public static readonly DependencyProperty MouseOverBackgroundProperty = DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(BasePresenter));
		public static readonly DependencyProperty MouseOverBorderBrushProperty = DependencyProperty.Register("MouseOverBorderBrush", typeof(Brush), typeof(BasePresenter));
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(double), typeof(BasePresenter));

		internal ProjectChart Chart;

		protected BasePresenter()
		{
			Focusable = true;
		}

		public Brush AccentBrush { get => (Brush)GetValue(AccentBrushProperty); set => SetValue(AccentBrushProperty, value); }
		public Brush FocusBrush { get => (Brush)GetValue(FocusBrushProperty); set => SetValue(FocusBrushProperty, value); }
		public Brush MouseOverBackground { get => (Brush)GetValue(MouseOverBackgroundProperty); set => SetValue(MouseOverBackgroundProperty, value); }
		public Brush MouseOverBorderBrush { get => (Brush)GetValue(MouseOverBorderBrushProperty); set => SetValue(MouseOverBorderBrushProperty, value); }
		public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }

		internal abstract double Progress { get; }

		internal virtual bool IsMilestone => false;

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			InvalidateVisual();
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			Focus();
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			var bounds = new Rect(RenderSize);
			var fill = IsMouseOver ? MouseOverBackground : Background;
			var pen = new Pen(IsMouseOver ? MouseOverBorderBrush : BorderBrush, 1);
			if (IsMilestone)
			{
				var diamond = new StreamGeometry();
				using (var context = diamond.Open())
				{
					context.BeginFigure(new Point(bounds.Width / 2, 0), true, true);
					context.PolyLineTo(new[] { new Point(bounds.Width, bounds.Height / 2), new Point(bounds.Width / 2, bounds.Height), new Point(0, bounds.Height / 2) }, true, false);
				}
				drawingContext.DrawGeometry(fill, pen, diamond);
			}
			else
			{
				drawingContext.DrawRoundedRectangle(fill, pen, bounds, CornerRadius, CornerRadius);
				drawingContext.DrawRectangle(AccentBrush, null, new Rect(0, bounds.Height - 3, bounds.Width * Math.Max(0, Math.Min(1, Progress)), 3));
			}
			if (IsKeyboardFocused)
			{
				bounds.Inflate(2, 2);
				drawingContext.DrawRectangle(null, new Pen(FocusBrush, 1) { DashStyle = DashStyles.Dot }, bounds);
			}
		}
	}

	// An activity's bar, with the titles of the resources allocated to it on its right. Dragging
	// it moves the activity by whole hours; pressing it raises ActivityClicked.
	public class ActivityPresenter : BasePresenter
	{
		public static readonly DependencyProperty ResourcesLabelFontStyleProperty = DependencyProperty.Register("ResourcesLabelFontStyle", typeof(FontStyle), typeof(ActivityPresenter), new PropertyMetadata(FontStyles.Normal));
		public static readonly DependencyProperty ResourcesLabelFontStretchProperty = DependencyProperty.Register("ResourcesLabelFontStretch", typeof(FontStretch), typeof(ActivityPresenter), new PropertyMetadata(FontStretches.Normal));
		public static readonly DependencyProperty ResourcesLabelForegroundProperty = DependencyProperty.Register("ResourcesLabelForeground", typeof(Brush), typeof(ActivityPresenter), new PropertyMetadata(Brushes.Black));

		private double grip;

		public FontStyle ResourcesLabelFontStyle { get => (FontStyle)GetValue(ResourcesLabelFontStyleProperty); set => SetValue(ResourcesLabelFontStyleProperty, value); }
		public FontStretch ResourcesLabelFontStretch { get => (FontStretch)GetValue(ResourcesLabelFontStretchProperty); set => SetValue(ResourcesLabelFontStretchProperty, value); }
		public Brush ResourcesLabelForeground { get => (Brush)GetValue(ResourcesLabelForegroundProperty); set => SetValue(ResourcesLabelForegroundProperty, value); }

		private ActivityViewModel Activity => (ActivityViewModel)DataContext;

		internal override double Progress => Activity.Progress;

		internal override bool IsMilestone => Activity.IsMilestone;

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			((ActivityChart)Chart).OnActivityClicked(this);
			grip = e.GetPosition(Chart).X;
			CaptureMouse();
			e.Handled = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!IsMouseCaptured)
				return;
			double hours = Math.Round((e.GetPosition(Chart).X - grip) * 24 / ProjectChart.DayWidth);
			if (hours == 0)
				return;
			grip += hours * ProjectChart.DayWidth / 24;
			Activity.Move(TimeSpan.FromHours(hours));
		}

		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonUp(e);
			ReleaseMouseCapture();
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			var titles = Activity.Project.Allocations.Where(a => a.Activity == Activity).Select(a => a.Resource.Title).Distinct();
			var text = new FormattedText(string.Join(", ", titles), CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
				new Typeface(FontFamily, ResourcesLabelFontStyle, FontWeight, ResourcesLabelFontStretch), FontSize, ResourcesLabelForeground,
				VisualTreeHelper.GetDpi(this).PixelsPerDip);
			drawingContext.DrawText(text, new Point(RenderSize.Width + 4, (RenderSize.Height - text.Height) / 2));
		}
	}

	// An allocation's bar in its resource's row.
	public class AllocationPresenter : BasePresenter
	{
		private AllocationViewModel Allocation => (AllocationViewModel)DataContext;

		public bool IsInCollision => Allocation.IsInCollision;

		internal override double Progress => Allocation.Progress;
	}

	// A dependency's line from one activity bar to another: drawn in the border brush, with
	// rounded bends and an arrow head filled with the background.
	public class DependencyPresenter : Control
	{
		public static readonly DependencyProperty ArrowSizeProperty = DependencyProperty.Register("ArrowSize", typeof(double), typeof(DependencyPresenter));
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(double), typeof(DependencyPresenter));
		public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(DependencyPresenter));

		internal Point[] Points;
		internal bool EntersFromLeft;

		public double ArrowSize { get => (double)GetValue(ArrowSizeProperty); set => SetValue(ArrowSizeProperty, value); }
		public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
		public double StrokeThickness { get => (double)GetValue(StrokeThicknessProperty); set => SetValue(StrokeThicknessProperty, value); }

		public DependencyType DependencyType => ((IDependency)DataContext).DependencyType;

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			InvalidateVisual();
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			if (Points == null)
				return;
			var pen = new Pen(BorderBrush, StrokeThickness);
			var line = new StreamGeometry();
			using (var context = line.Open())
			{
				context.BeginFigure(Points[0], false, false);
				for (int i = 1; i < Points.Length - 1; i++)
				{
					Vector before = Unit(Points[i] - Points[i - 1]), after = Unit(Points[i + 1] - Points[i]);
					context.LineTo(Points[i] - before * CornerRadius, true, true);
					context.QuadraticBezierTo(Points[i], Points[i] + after * CornerRadius, true, true);
				}
				context.LineTo(Points[Points.Length - 1], true, true);
			}
			drawingContext.DrawGeometry(null, pen, line);

			Point tip = Points[Points.Length - 1];
			double back = EntersFromLeft ? -2 * ArrowSize : 2 * ArrowSize;
			var arrow = new StreamGeometry();
			using (var context = arrow.Open())
			{
				context.BeginFigure(tip, true, true);
				context.PolyLineTo(new[] { new Point(tip.X + back, tip.Y - ArrowSize), new Point(tip.X + back, tip.Y + ArrowSize) }, true, false);
			}
			drawingContext.DrawGeometry(Background, pen, arrow);
		}

		private static Vector Unit(Vector vector) => vector.Length == 0 ? vector : vector / vector.Length;
	}
}
