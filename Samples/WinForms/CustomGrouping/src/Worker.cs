namespace MindFusion.Scheduling.WinForms.Samples.CS.CustomGrouping
{
	/// <summary>
	/// A worker, one of the resources the rows of each machine are formed of.
	/// </summary>
	public class Worker : Resource
	{
	}
}
