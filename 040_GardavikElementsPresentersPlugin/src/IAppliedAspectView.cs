/*
 * Declares the view contract for picking an aspect template: it receives a bindable template list,
 * toggles an activation option, reports its editing state and adjusts its layout.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IAppliedAspectView : IView
    {
        void SetAspectTemplates(BindingList<AspectTemplate> aspectTemplates);
        void ShowActivateTemplate(bool isVisible);
        bool IsEditingControl { get; }
        void SetLayout(bool aspectFollowsTemplate, string textForWidthDetermination);
    }
}
