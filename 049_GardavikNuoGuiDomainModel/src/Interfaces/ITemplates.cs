/*
 * Eight settable association collections hold the templates: organisation, ventilation, emission
 * and EmissionDhw, architectural, room requirements, building requirements and building control.
 * Each collection is typed to its own template class from the matching model namespace, which is
 * why the imports list one namespace per template family.
 */
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    public interface ITemplates
    {
        /// <summary>
        /// The property is spelled OrganisationTemplates while its item type is
        /// OrganizationTemplate.
        /// </summary>
        IAssociationCollection<OrganizationTemplate> OrganisationTemplates { get; set; }
        IAssociationCollection<VentilationTemplate> VentilationTemplates { get; set; }
        IAssociationCollection<EmissionTemplate> EmissionTemplates { get; set; }
        IAssociationCollection<ArchitecturalTemplate> ArchitecturalTemplates { get; set; }
        IAssociationCollection<RoomRequirementsTemplate> RoomRequirementsTemplates { get; set; }
        IAssociationCollection<EmissionDhwTemplate> EmissionDhwTemplates { get; set; }
        IAssociationCollection<BuildingRequirementsTemplate> BuildingRequirementsTemplates { get; set; }
        IAssociationCollection<BuildingControlTemplate> BuildingControlTemplates { get; set; }
    }
}
