/*
 * Defines the group that represents a building complex and decides whether its aspects can be
 * edited. Its coupling specification is built once in the constructor from the supplied building
 * group definition and exposed unchanged. The group always reports itself as relevant. Editability
 * combines a license flag test with the chosen heat-loss method.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using ComponentModel.DataAnnotations;
    using NuoGui.DomainModel.Library.Attributes;
    using NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Plugin.Framework;
    using Plugin.HostModules.HostBuildingModule;
    using Properties;
    using Visibility = ComponentModel.DataAnnotations.VisibleAttribute;

    [Visibility(true, true)]
    public class BuildingComplexGroupDefinition : GroupDefinitionBase, IEditableAspects
    {
        /// <summary>
        /// Public and static so the identifier can be read without an instance; TypeId returns this
        /// same value.
        /// </summary>
        public static readonly Guid BuildingComplexGroupDefinitionId = new Guid("7DEF6CAF-0B7A-4321-A427-0838DA0C5F38");

        public BuildingComplexGroupDefinition(BuildingGroupDefinition buildingGroupDefinition)
        {
            this.DataContainerCouplingSpecification =
                CouplingSpecificationFactory.CreateCouplingSpecification(buildingGroupDefinition);
        }

        public override string Caption => Resources.BuildingComplexCaption;

        public override Guid TypeId { get; } = BuildingComplexGroupDefinitionId;

        public override CouplingSpecification DataContainerCouplingSpecification { get; }

        public override bool CalculatedIsRelevant => true;

        /// <summary>
        /// Editing is offered only when the heat-load module is both licensed and active and losses
        /// are calculated with the 2023 method; any other method returns false.
        /// </summary>
        public bool HasEditableAspects(CalculationModuleType nativeLicensedAndActiveModules,
            HeatLossCalculationMethod heatLossCalculationMethod)
            =>
                NativeModuleIsLicensedAndActive(CalculationModuleType.HeatLossCalculation, nativeLicensedAndActiveModules)
                && heatLossCalculationMethod == HeatLossCalculationMethod.Method2023;

        /// <summary>
        /// Flag test: ANDing the licensed and active modules with the requested module keeps only
        /// that module's bits, so the result equals the module only when all of its bits are
        /// present. A set holding heat loss plus other modules passes; a set without heat loss
        /// fails.
        /// </summary>
        private static bool NativeModuleIsLicensedAndActive(CalculationModuleType nativeModuleType,
            CalculationModuleType nativeLicensedAndActiveModules)
            => (nativeLicensedAndActiveModules & nativeModuleType) == nativeModuleType;
    }
}
