/*
 * Names three kinds of module child view; the report navigation bar tests for Report.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
	public enum ChildViewType
	{
		AppliedAspect,
		AspectTemplates,
		Report,
	}
}
