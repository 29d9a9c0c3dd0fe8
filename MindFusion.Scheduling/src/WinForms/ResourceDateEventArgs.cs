using Resource = MindFusion.Scheduling.Resource;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Provides data for events that provide information about
	/// resource and date cells in the TimeTable or ResourceView.
	/// </summary>
	public class ResourceDateEventArgs : DateEventArgs
	{
        /// <summary>
        /// Set once in the constructor; it is read-only afterwards.
        /// </summary>
        private Resource _resource;

        internal ResourceDateEventArgs(Resource resource, DateTime date, int index, MouseButtons button, Rectangle bounds)
            : base(date, button, bounds, index)
        {
            _resource = resource;
        }

        /// <summary>
        /// Gets the resource from the cell where the event was generated.
        /// </summary>
        public Resource Resource
        {
            get { return this._resource; }
        }
	}
}
