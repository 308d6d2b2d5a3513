/*
 * Declares a groups property view with a group grid, a bindable group list with name caption and
 * calculated flag, an edit column toggle, and a chooser for an alternative group when one is
 * deleted.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IGroupsPropertiesView : IView
    {
        IGroupGridListView GroupsView { get; }
        void SetGroups(BindingList<Group> groups, string nameCaption, bool calculatedIsRelevant);
        IChooseAlternative<Group, IPartOfGroups> ChooseAlternative { get; }
        void SetEditColumnIsVisible(bool isVisible);
    }
}
