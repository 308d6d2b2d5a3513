/*
 * Exposes the building simulation as a calculation that reports progress and supports
 * cancellation. Each Calculate creates and disposes a new BuildingSimulation for the module, keeps
 * its mapping directory in MappingDirPath, and writes the stored report text into that directory.
 */
using System;
using System.IO;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.Plugin.HostModules.HostCalculations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class BuildingSimulationCalculationDefinition : BuildingSimulationCalculationDefinitionBase
    {
        private readonly BuildingSimulationModule _buildingSimulationModule;

        public BuildingSimulationCalculationDefinition(BuildingSimulationModule buildingSimulationModule)
        {
            _buildingSimulationModule = buildingSimulationModule;
        }

        public string MappingDirPath { get; private set; }

        /// <summary>
        /// Fixed identifier; each read returns an equal Guid.
        /// </summary>
        public override Guid TypeId
        {
            get
            {
                return new Guid( "F5AC8E12-5048-4523-9BCA-EE6BB48FC927" );
            }
        }

        public override string Caption
        {
            get
            {
                return Properties.PublicResources.BuildingSimulation_DisplayName;
            }
        }
        public override bool ReportsProgress
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsCancellation
        {
            get
            {
                return true;
            }
        }

        public override void Calculate( CalculationProcessBase calculationProcess )
        {
            // Cleared first, so it stays null if the simulation throws.
            MappingDirPath = null;
            using( var sim = new BuildingSimulation( _buildingSimulationModule ) )
            {
                MappingDirPath = sim.Calculate( calculationProcess );

                SaveRawFormattedReport( calculationProcess, MappingDirPath );
            }
        }

        /// <summary>
        /// Returns without writing when the module has no report text definition or no result data
        /// for the process. SingleOrDefault throws if more than one definition exists.
        /// File.WriteAllBytes overwrites an existing file of that name.
        /// </summary>
        private void SaveRawFormattedReport(CalculationProcessBase calculationProcess, string mappingDirPath)
        {
            ReportTextResultDefinition resultDefinition = ContainingModule.ResultDefinitions
                .OfType<ReportTextResultDefinition>()
                .SingleOrDefault();
            if (resultDefinition == null)
            {
                return;
            }

            ReportTextResults docxReport = (ReportTextResults)ContainingModule.Host.Project
                .GetResultData(resultDefinition.TypeId, calculationProcess);
            if (docxReport == null)
            {
                return;
            }

            string outputFilePath = Path.Combine(mappingDirPath, "UITVOER.DOCX");
            File.WriteAllBytes(outputFilePath, docxReport.Text);
        }

        public override ModuleBase ContainingModule
        {
            get
            {
                return _buildingSimulationModule;
            }
        }
    }
}
