/*
 * View interface for a grid list whose rows are Group objects.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IGroupGridListView : IGridListViewBase<Group>
    {
    }
}
