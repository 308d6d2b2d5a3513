using System;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    /// <summary>
    /// Data applied by a plug-in definition.
    /// </summary>
    public interface IAppliedData : IVariantsEventHandler
    {
        /// <summary>Gets the id of the definition.</summary>
        Guid DefinitionId { get; }

        /// <summary>Gets the data.</summary>
        object Data { get; }

        /// <summary>Gets the data for the given variant.</summary>
        object GetData(Variant variant);
    }
}
