using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Keeps a visible list of aspect definitions in step with the presenter's add and remove
    /// requests.
    /// </summary>
    public interface IAspectListView : IView
    {
        /// <summary>
        /// Is called by AspectListPresenter when it gets a request to add an aspect definition
        /// </summary>
        /// <param name="aspectDefinition"></param>
        void AddAspect(AspectDefinitionBase aspectDefinition);

        /// <summary>
        /// Is called by AspectListPresenter when it gets a request to remove an aspect definition
        /// </summary>
        /// <param name="aspectDefinition"></param>
        void RemoveAspect(AspectDefinitionBase aspectDefinition);
    }
}
