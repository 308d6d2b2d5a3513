/*
 * Declares a view to which aspect definition types are added and removed one at a time.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface ICouplingSpecificationAspectsView : IView
    {
        void AddAspectType(AspectDefinitionBase aspectDefinition);
        void RemoveAspectType(AspectDefinitionBase aspectDefinition);
    }
}
