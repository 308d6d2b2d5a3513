/*
 * Fourteen settable association collections form the item libraries: the three Ihg kinds, state,
 * fraction and operation-mode schedules, materials, constructions, Ahu, distribution nets,
 * DistributionDhw, generation, solar collectors and photovoltaic items. Because each property has
 * a setter, a whole library can be swapped for another collection rather than only edited in
 * place.
 */
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    public interface ILibraries
    {
        IAssociationCollection<IhgPersons> IhgPersonsLibrary { get; set; }
        IAssociationCollection<IhgEquipment> IhgEquipmentLibrary { get; set; }
        IAssociationCollection<IhgLighting> IhgLightingLibrary { get; set; }
        IAssociationCollection<StateSchedule> StateScheduleLibrary { get; set; }
        IAssociationCollection<FractionSchedule> FractionScheduleLibrary { get; set; }
        IAssociationCollection<OperationModeSchedule> OperationModeScheduleLibrary { get; set; }
        IAssociationCollection<Material> MaterialLibrary { get; set; }
        IAssociationCollection<Construction> ConstructionLibrary { get; set; }
        IAssociationCollection<Ahu> AhuLibrary { get; set; }
        IAssociationCollection<DistributionNet> DistributionNetLibrary { get; set; }
        IAssociationCollection<DistributionDhw> DistributionDhwLibrary { get; set; }
        IAssociationCollection<Generation> GenerationLibrary { get; set; }
        IAssociationCollection<SolarCollector> SolarCollectorLibrary { get; set; }
        /// <summary>
        /// The property is named PhotoVoltaicLibrary but holds PhotoVoltaicOnly items.
        /// </summary>
        IAssociationCollection<PhotoVoltaicOnly> PhotoVoltaicLibrary { get; set; }
    }
}
