/*
 * Lists 25 emission device kinds, numbered 0 to 24 in declaration order. Each member has a Display
 * attribute whose Name is a PublicResources key, which DisplayAttribute.GetName resolves to a
 * localized label. Several members share a key, so some labels appear more than once.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// No values are given explicitly, so inserting or reordering a member shifts every later
    /// number. For example, VariableAirVolume is 24 only while the 24 members before it stay in
    /// place.
    /// </summary>
    public enum ResultsEmissionDeviceType
    {
        [Display(Name = "TwoPipeInductionUnit", ResourceType = typeof(PublicResources))]
        TwoPipeInductionUnit,
        [Display(Name = "FourPipeInductionUnit", ResourceType = typeof(PublicResources))]
        FourPipeInductionUnit,
        [Display(Name = "TwoPipeFancoilUnit", ResourceType = typeof(PublicResources))]
        TwoPipeFancoilUnit,
        [Display(Name = "FourPipeFancoilUnit", ResourceType = typeof(PublicResources))]
        FourPipeFancoilUnit,
        [Display(Name = "FourPipeClimateCeiling", ResourceType = typeof(PublicResources))]
        FourPipeClimateCeiling,
        [Display(Name = "Radiator", ResourceType = typeof(PublicResources))]
        Radiator,
        [Display(Name = "ChilledCeiling", ResourceType = typeof(PublicResources))]
        ChilledCeiling,
        [Display(Name = "SourceInConstructionFloor", ResourceType = typeof(PublicResources))]
        SourceInConstructionFloor,
        [Display(Name = "SourceInConstructionCeiling", ResourceType = typeof(PublicResources))]
        SourceInConstructionCeiling,
        [Display(Name = "SourceInConstructionWall", ResourceType = typeof(PublicResources))]
        SourceInConstructionWall,
        [Display(Name = "ThermalActiveFloor", ResourceType = typeof(PublicResources))]
        ThermalActiveFloor,
        [Display(Name = "DxCooling", ResourceType = typeof(PublicResources))]
        DxCooling,
        /// <summary>
        /// The key here is SingleSplitUnit, not the member name. SingleSplitUnitHeating (19) and
        /// SingleSplitUnitHeatingAndCooling (22) use the same key, so all three show one label, and
        /// mapping a label back to a member cannot tell them apart.
        /// </summary>
        [Display(Name = "SingleSplitUnit", ResourceType = typeof(PublicResources))]
        SingleSplitUnitCooling,
        /// <summary>
        /// The MultiSplitUnit key is likewise shared by MultiSplitUnitCooling (13),
        /// MultiSplitUnitHeating (20) and MultiSplitUnitHeatingAndCooling (23).
        /// </summary>
        [Display(Name = "MultiSplitUnit", ResourceType = typeof(PublicResources))]
        MultiSplitUnitCooling,
        [Display(Name = "LocalElectricHeating", ResourceType = typeof(PublicResources))]
        LocalElectricHeating,
        [Display(Name = "LocalGasHeating", ResourceType = typeof(PublicResources))]
        LocalGasHeating,
        [Display(Name = "LocalOilHeating", ResourceType = typeof(PublicResources))]
        LocalOilHeating,
        [Display(Name = "LocalAirHeating", ResourceType = typeof(PublicResources))]
        LocalAirHeating,
        [Display(Name = "RadiantHeaterForHighSpaces", ResourceType = typeof(PublicResources))]
        RadiantHeaterForHighSpaces,
        /// <summary>
        /// The heating variant, value 19, reuses the SingleSplitUnit key of the cooling variant at
        /// 12.
        /// </summary>
        [Display(Name = "SingleSplitUnit", ResourceType = typeof(PublicResources))]
        SingleSplitUnitHeating,
        [Display(Name = "MultiSplitUnit", ResourceType = typeof(PublicResources))]
        MultiSplitUnitHeating,
        [Display(Name = "LocalBiomassDevice", ResourceType = typeof(PublicResources))]
        LocalBiomassDevice,
        /// <summary>
        /// The combined variant, value 22, is the third member labelled through the SingleSplitUnit
        /// key.
        /// </summary>
        [Display(Name = "SingleSplitUnit", ResourceType = typeof(PublicResources))]
        SingleSplitUnitHeatingAndCooling,
        [Display(Name = "MultiSplitUnit", ResourceType = typeof(PublicResources))]
        MultiSplitUnitHeatingAndCooling,
        /// <summary>
        /// The last member, so its value 24 is one less than the member count.
        /// </summary>
        [Display(Name = "VariableAirVolume", ResourceType = typeof(PublicResources))]
        VariableAirVolume
    }
}
