/*
 * Plain data holder for an IDependency that pairs untyped From and To objects.
 */
namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
	public class Link : IDependency
	{
		public DependencyType DependencyType 
		{ 
			get; 
			set;  
		}
		
		public object From
		{
			get;
			set;
		}

		public object To
		{
			get;
			set;
		}
	}
}
