/*
 * Group view interface that adds nothing to IView.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IGroupView : IView
    {
    }
}
