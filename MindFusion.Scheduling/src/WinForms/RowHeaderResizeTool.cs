using System;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Resizes the row headers of a resource view while the user drags their right edge: the
	/// header size follows the horizontal distance from the press.
	/// </summary>
	internal sealed class RowHeaderResizeTool : ITool
	{
		public event EventHandler Canceled;

		public event EventHandler Completed;

		private Calendar _calendar;

		private int _initialSize;

		private int _initialX;

		public RowHeaderResizeTool(Calendar calendar)
		{
			_calendar = calendar;
			_initialSize = -1;
		}

		public void Update(ToolInfo info)
		{
			// The first update is the press: it records the anchor.
			if (_initialSize < 0)
			{
				_initialSize = _calendar.ResourceViewSettings.RowHeaderSize;
				_initialX = info.Mouse.X;
				return;
			}

			Resize(info.Mouse.X);
		}

		private void Resize(int x)
		{
			// The header keeps at least 10 pixels and leaves at least 10 for the cells.
			int max = Math.Max(10, _calendar.Root.ClientBounds.Width - 10);
			_calendar.ResourceViewSettings.RowHeaderSize =
				Math.Max(10, Math.Min(max, _initialSize + x - _initialX));
		}

		public void Cancel()
		{
			if (_initialSize >= 0)
				_calendar.ResourceViewSettings.RowHeaderSize = _initialSize;

			if (Canceled != null)
				Canceled(this, EventArgs.Empty);
		}

		public void Complete(System.Drawing.Point mouse)
		{
			if (_initialSize >= 0)
				Resize(mouse.X);

			if (Completed != null)
				Completed(this, EventArgs.Empty);
		}

		public void Draw(MindFusion.Drawing.GraphicsEx graphics)
		{
		}

		public bool RequiresRedraw
		{
			get { return false; }
		}
	}
}
