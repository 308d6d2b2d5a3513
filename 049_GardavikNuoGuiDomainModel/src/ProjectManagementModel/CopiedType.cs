using System;
using System.Collections.Generic;

using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    /// <summary>
    /// Plain carrier pairing a type with a list of construction types; both may be null until set.
    /// </summary>
    public class CopiedType
    {
        /// <summary>
        /// Getter and setter of the type.
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// Getter and setter of the construction types.
        /// </summary>
        public List<ConstructionType> ConstructionTypes { get; set; }
    }
}
