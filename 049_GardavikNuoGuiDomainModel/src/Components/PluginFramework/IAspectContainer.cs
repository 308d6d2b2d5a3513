using System;
using System.Collections.Generic;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    /// <summary>
    /// Defines an object to which a <see cref="ModuleAspect"/> can be applied.
    /// </summary>
    public interface IAspectContainer
    {
        /// <summary>
        /// Gets the level where this aspect container lives in the object hierarchy.
        /// </summary>
        ContainerLevel ContainerLevel { get; }

        /// <summary>
        /// Gets a list of all aspects applied to this container.
        /// </summary>
        /// <returns>A list with all aspects applied to this container.</returns>
        IList<AppliedAspectBase> GetModuleAspects();

        ///<summary>
        /// Returns the default aspect template given the definition for this container.
        ///</summary>
        ///<param name="aspectDefinitionId">The aspect defintion id.</param>
        ///<returns>The default <see cref="AspectTemplate"/> for the given aspect definition id and this container.</returns> 
        AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId);

        /// <summary>
        /// Adds an aspect built from a template, or from custom aspect data in the overload below,
        /// and returns the applied aspect.
        /// </summary>
        AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate);
        AppliedAspectBase AddNewAspect(ModuleAspect customAspectData);

        /// <summary>
        /// Tells whether the given template is currently applied to this container.
        /// </summary>
        bool IsUsed(AspectTemplate aspectTemplate);
    }
}
