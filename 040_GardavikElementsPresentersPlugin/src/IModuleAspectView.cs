using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Creates the data view that belongs to an aspect definition for a module.
    /// </summary>
    public interface IModuleAspectView : IView
    {
        /// <summary>
        /// Called by the presenter to request create a IDataView belonging to the definition
        /// </summary>
        /// <param name="aspectDefinition">requested definition may be null meaning the control is generic</param>
        /// <returns></returns>
        IDataView CreateControl(AspectDefinitionBase aspectDefinition);

    }
}
