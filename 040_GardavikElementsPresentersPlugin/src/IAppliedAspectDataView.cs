using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Shows the data of one applied aspect; the view is initialized per aspect definition before
    /// an applied or module aspect is set on it.
    /// </summary>
    public interface IAppliedAspectDataView : IView
    {
        /// <summary>
        /// Called to initialize the view when applied aspect changes. 
        /// </summary>
        /// <param name="aspectDefinition"></param>
        void InitializeView(AspectDefinitionBase aspectDefinition);
        /// <summary>
        /// Sets the applied aspect whose values the view shows; expected to belong to the
        /// definition passed to InitializeView.
        /// </summary>
        void SetAppliedAspect(AppliedAspectBase appliedAspect);
        /// <summary>
        /// Sets the module aspect whose values the view shows, as the alternative to an applied
        /// aspect.
        /// </summary>
        void SetModuleAspect(ModuleAspect moduleAspect);
    }
}
