/*
 * View contract for the tree's root, which shows a nullable mark.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IKpiRootResultView : IView
	{
		#region Methods

		void SetMark(double? value);
		#endregion
	}
}
