// Stand-in for the cell presenters of the MindFusion.Scheduling.Wpf assembly (not in the
// repository): a presenter carries a day cell's WPF appearance to the hosted WinForms calendar.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MindFusion.Scheduling.Wpf
{
	/// <summary>
	/// The presenter of a day cell; its Background and FontWeight, set directly or through its
	/// Style, are what the calendar draws the cell with.
	/// </summary>
	public class CellPresenter : Control
	{
		internal CellPresenter(DateTime startTime)
		{
			_startTime = startTime;
		}

		/// <summary>
		/// Makes a day style of the cell's date with the presenter's solid background and, when it
		/// is at least semi-bold, a bold header font; null when it has neither.
		/// </summary>
		internal WinForms.DateStyle CreateDateStyle(MindFusion.Scheduling.Style cellStyle)
		{
			MindFusion.Scheduling.Style style = new MindFusion.Scheduling.Style();
			SolidColorBrush brush = Background as SolidColorBrush;
			bool bold = FontWeight.ToOpenTypeWeight() >= FontWeights.SemiBold.ToOpenTypeWeight();
			if (brush == null && !bold)
				return null;

			if (brush != null)
			{
				Color color = brush.Color;
				style.Brush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B));
				style.HeaderBrush = style.Brush;
			}
			if (bold && cellStyle.HeaderFont != null)
				style.HeaderFont = new System.Drawing.Font(cellStyle.HeaderFont, System.Drawing.FontStyle.Bold);

			WinForms.DateStyle dateStyle = new WinForms.DateStyle();
			dateStyle.From = _startTime;
			dateStyle.To = _startTime;
			dateStyle.Style = style;
			return dateStyle;
		}

		public DateTime StartTime
		{
			get { return _startTime; }
		}

		private DateTime _startTime;
	}

	public class CellPresenterEventArgs : EventArgs
	{
		internal CellPresenterEventArgs(CellPresenter cellPresenter)
		{
			_cellPresenter = cellPresenter;
		}

		public CellPresenter CellPresenter
		{
			get { return _cellPresenter; }
		}

		private CellPresenter _cellPresenter;
	}
}
