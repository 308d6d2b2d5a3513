/*
 * Writes the generation input file for the building simulation. The file starts with a header
 * naming it, then has one section for the topology's heating generation systems and one for its
 * cooling systems. Each section lists its generation systems with a display number from the
 * topology, an Id from UniqueNumbers, a cleaned description and a fixed setpoint mode. It then
 * hands the same open writer to GeneratorsExport for that generation's generators.
 * GeneratorsExport receives the same UniqueNumbers and topology instances, so both classes work
 * from one numbering.
 */
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class GenerationExport
    {
        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly HvacSystemTopology _systemTopology;

        public GenerationExport(ModelExport modelExport, UniqueNumbers uniqueNumbers, HvacSystemTopology systemTopology)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
            _systemTopology = systemTopology;
        }

        public void Export()
        {
            // The writer opens the path from the (true, false) call, while the header line shows
            // the name from the (false, true) call. All sections are written while this one writer
            // is open.
            using (var fw = new FormattedWriter(_modelExport.GetNameOfGenerationFile(true, false)))
            {
                fw.WriteLine("File " + _modelExport.GetNameOfGenerationFile(false, true) + " met invoer over de opwekking");
                // This order fixes the file layout: the heating section always comes before the
                // cooling section.
                ExportGenerationSystems(fw, true); // first hot-water
                ExportGenerationSystems(fw, false); // second cold-water
            }
        }

        private void ExportGenerators(FormattedWriter fw, Generation generation, bool isHeatingGeneration)
        {
            var generatorsExport = new GeneratorsExport(_uniqueNumbers, _systemTopology, generation);
            generatorsExport.Export(fw, isHeatingGeneration);
        }

        private void ExportGenerationSystems(FormattedWriter fw, bool isHotWaterSystem)
        {
            fw.WriteLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            fw.WriteLine(isHotWaterSystem ? "OpwekkerConfiguraties voor WarmWater" : "OpwekkerConfiguraties voor KoudWater");
            ExportGenerationSystemsData(fw, isHotWaterSystem);
        }

        private void ExportGenerationSystemsData(FormattedWriter fw, bool isHotWaterSystem)
        {
            var generationSystems = isHotWaterSystem ? _systemTopology.GenerationSystemsHeating : _systemTopology.GenerationSystemsCooling;
            foreach (var generation in generationSystems)
            {
                // The heading shows the topology's heating or cooling number for this generation,
                // while the Id line below uses the separate number from UniqueNumbers.
                fw.WriteLine($"=={(">")}OpwekkerConfiguratie {(isHotWaterSystem ? _systemTopology.GetHeatingGenerationNumber(generation) : _systemTopology.GetCoolingGenerationNumber(generation))} - {FormattedWriter.CleanText(generation.ToString())}:");
                var generationNumber = _uniqueNumbers.GetUniqueGenerationNumber(generation);
                fw.WriteCommentAndDataLine(isHotWaterSystem ? "- Id warmwateropwekking" : "- Id koudwateropwekking", generationNumber);
                fw.WriteCommentAndDataLine(isHotWaterSystem ? "- Omschrijving van warmwateropwekking" : "- Omschrijving van koudwateropwekking", FormattedWriter.CleanText(generation.ToString()));
                // Setpoint mode is written as the constant 2 for every generation, whatever that
                // generation's data holds.
                fw.WriteCommentAndDataLine("Setpoints (0=geen setpoint/1=stooklijn/2=max. te maken nettemperaturen)", 2);

                // Generators are written directly under their generation's lines, inside the same
                // section.
                ExportGenerators(fw, generation, isHotWaterSystem);
            }
        }
    }
}
