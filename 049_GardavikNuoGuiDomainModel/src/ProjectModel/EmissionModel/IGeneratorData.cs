/*
 * Identifies a generator by ID and exposes its type, energy carrier and Generator object.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    public interface IGeneratorData
    {
        long ID { get; set; }
        GeneratorType GeneratorType { get; }
        EnergyCarrier EnergyCarrier { get; }
        Generator Generator { get; }
    }
}
