using System;
using System.Collections.Generic;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    /// <summary>
    /// Defines an object that holds module results at some level of the object hierarchy.
    /// </summary>
    public interface IResultContainer
    {
        /// <summary>
        /// Gets the level where this result container lives in the object hierarchy.
        /// </summary>
        ContainerLevel ContainerLevel { get; }

        /// <summary>
        /// Gets a list of all results of this container.
        /// </summary>
        /// <returns>A list with all results of this container.</returns>
        IList<ResultBase> GetModuleResults();

        /// <summary>
        /// Creates a result for the given definition id, adds it to this container and returns it.
        /// </summary>
        ResultBase AddNewResult(Guid definitionId);
    }
}
