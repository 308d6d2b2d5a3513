using System;

using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Interface for child module windows (eg diagrams, graphs, reports, etc).
    /// </summary>
    public interface IModuleChildForm
    {
        /// <summary>
        /// Kind of child view, used to tell diagrams, graphs and reports apart.
        /// </summary>
        ChildViewType ChildViewType { get; }

        /// <summary>
        /// Type of the shown content; Guid.Empty when nothing is shown.
        /// </summary>
        Guid TypeId { get; }
    }
}
