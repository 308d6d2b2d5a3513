/*
 * Declares a view to which tool definitions are added and removed in batches.
 */
using System.Collections.Generic;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IModuleToolsView : IView
    {
        void AddTools(ICollection<ToolDefinition> toolDefinitions);
        void RemoveTools(ICollection<ToolDefinition> toolDefinitions);

    }
}
