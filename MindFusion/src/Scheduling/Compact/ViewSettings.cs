/*
 * Abstract base for view settings; each derived settings class must override the read-write Style
 * property.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.Compact
{
	public abstract class ViewSettings
	{
		public abstract Style Style
		{
			get;set;
		}

		public event System.EventHandler SettingsChanged
		{
			add{}
			remove{}
		}
	}
}
