// Stand-in for the WPF list view settings of the MindFusion.Scheduling.Wpf assembly (not in the
// repository): they hand on the list view settings of the hosted WinForms calendar.
using System;

namespace MindFusion.Scheduling.Wpf
{
	/// <summary>
	/// List view settings, with the on/off ones as bool.
	/// </summary>
	public class ListViewSettings
	{
		internal ListViewSettings(WinForms.ListViewSettings settings)
		{
			_settings = settings;
		}

		/// <summary>
		/// Gets or sets whether items can be dragged outside the boundaries of the control.
		/// </summary>
		public bool FreeDrag
		{
			get { return _settings.FreeDrag == WinForms.State.Enabled; }
			set { _settings.FreeDrag = value ? WinForms.State.Enabled : WinForms.State.Disabled; }
		}

		/// <summary>
		/// Gets or sets whether dragged items snap to SnapUnit.
		/// </summary>
		public bool EnableSnapping
		{
			get { return _settings.EnableSnapping == WinForms.State.Enabled; }
			set { _settings.EnableSnapping = value ? WinForms.State.Enabled : WinForms.State.Disabled; }
		}

		public WinForms.TimeUnit SnapUnit
		{
			get { return _settings.SnapUnit; }
			set { _settings.SnapUnit = value; }
		}

		public WinForms.ListViewHeaderStyles HeaderStyles
		{
			get { return _settings.HeaderStyle; }
			set { _settings.HeaderStyle = value; }
		}

		private WinForms.ListViewSettings _settings;
	}
}
