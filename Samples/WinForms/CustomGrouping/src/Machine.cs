using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms.Samples.CS.CustomGrouping
{
	/// <summary>
	/// A machine, a resource with the workers assigned to it.
	/// </summary>
	public class Machine : Resource
	{
		private List<Worker> _workers = new List<Worker>();

		public List<Worker> Workers
		{
			get { return _workers; }
		}
	}
}
