/*
 * Symbol kinds for materials, each tied by its TypeName attribute to a ResourceNameDefinitions key
 * of the same name and converted through LocalizedEnumConverter. None, value 0, is the default and
 * comes before Other; the rest name air, brick, concrete, plaster, screed, sealant, felt, wood,
 * insulation and membrane kinds. Adding a member anywhere but the end shifts the underlying value
 * of every member after it.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum MaterialSymbol
    {
        [TypeName(ResourceNameDefinitions.None)]
        None,
        [TypeName(ResourceNameDefinitions.Other)]
        Other,
        [TypeName(ResourceNameDefinitions.Air)]
        Air,
        [TypeName(ResourceNameDefinitions.Brickwork)]
        Brickwork,
        [TypeName(ResourceNameDefinitions.LightBrick)]
        LightBrick,
        [TypeName(ResourceNameDefinitions.Concrete)]
        Concrete,
        [TypeName(ResourceNameDefinitions.ReinforcedConcrete)]
        ReinforcedConcrete,
        [TypeName(ResourceNameDefinitions.Plaster)]
        Plaster,
        [TypeName(ResourceNameDefinitions.Screed)]
        Screed,
        [TypeName(ResourceNameDefinitions.Sealant)]
        Sealant,
        [TypeName(ResourceNameDefinitions.Felt)]
        Felt,
        [TypeName(ResourceNameDefinitions.CrossSectionWood)]
        CrossSectionWood,
        [TypeName(ResourceNameDefinitions.LongitudinalSectionWood)]
        LongitudinalSectionWood,
        [TypeName(ResourceNameDefinitions.Plywood)]
        Plywood,
        [TypeName(ResourceNameDefinitions.WindowSillBrick)]
        WindowSillBrick,
        [TypeName(ResourceNameDefinitions.RigidFoam)]
        RigidFoam,
        [TypeName(ResourceNameDefinitions.MineralWool)]
        MineralWool,
        [TypeName(ResourceNameDefinitions.WaterProofingMembrane)]
        WaterProofingMembrane,
        [TypeName(ResourceNameDefinitions.VapourBarrierMembrane)]
        VapourBarrierMembrane,
        [TypeName(ResourceNameDefinitions.WaterProofingVapourPermeableMembrane)]
        WaterProofingVapourPermeableMembrane,
        /// <summary>
        /// PlasterReinforcement is the last member, value 20; members appended after it keep all
        /// existing values.
        /// </summary>
        [TypeName(ResourceNameDefinitions.PlasterReinforcement)]
        PlasterReinforcement
    }
}
