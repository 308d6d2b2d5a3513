/*
 * Declares the view contract for picking a group: it receives a bindable group list, toggles an
 * activation option, reports its editing state and adjusts its layout.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IAppliedGroupView : IView
    {
        void SetGroups(BindingList<Group> groups);
        void ShowActivateGroup(bool isVisible);
        bool IsEditingControl { get; }
        void SetLayout(bool groupIsSelected, string textForWidthDetermination);

    }
}
