/*
 * Read-only data for creating a new project: its name, reference number and description, and which
 * calculation modules are used and highlighted.
 */
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public interface INewProjectData
    {
        string Name { get; }
        string ReferenceNumber { get; }
        string Description { get; }
        CalculationModuleType UsedModules { get; }
        CalculationModuleType HighLightedModules { get; }
    }
}
