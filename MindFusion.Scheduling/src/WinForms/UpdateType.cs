/*
 * Lists five internal update kinds, valued zero through four in declared order.
 */
namespace MindFusion.Scheduling.WinForms
{
	internal enum UpdateType
	{
 		Rebuild = 0,
		ForceRebuild = 1,
		Rebound = 2,
		Repaint = 3,
		None = 4
	}
}
