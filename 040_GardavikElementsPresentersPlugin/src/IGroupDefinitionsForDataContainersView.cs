/*
 * Declares a view to which group definitions are added and removed one at a time.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IGroupDefinitionsForDataContainersView : IView
    {
        void AddGroupDefinition(GroupDefinitionBase groupDefinition);
        void RemoveGroupDefinition(GroupDefinitionBase groupDefinition);
    }
}
