/*
 * Plugs the heat loss calculation into the plugin framework with a fixed type id, a caption and
 * the owning module, and declares that it reports progress and supports cancellation. Calculate
 * creates a new HeatLossCalculation for each run and disposes it afterwards. It keeps the returned
 * directory in MappingDirPath and then writes the stored report text result into that directory as
 * a .docx file.
 */
using System;
using System.IO;
using System.Linq;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class HeatLossCalculationDefinition : CalculationDefinitionBase
    {
        private readonly HeatLossCalculationModule _heatLossCalculationModule;

        public override Guid TypeId { get; } = new Guid("E88C708D-D054-4933-BC43-011F53E153BE");

        public HeatLossCalculationDefinition(HeatLossCalculationModule heatLossCalculationModule)
        {
            _heatLossCalculationModule = heatLossCalculationModule;
        }

        public string MappingDirPath { get; private set; }

        public override string Caption
        {
            get
            {
                return PublicResources.HeatLossCalculation_DisplayName;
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

        public override void Calculate(CalculationProcessBase calculationProcess)
        {
            // Reset first, so a run that throws does not leave a path from an earlier run.
            MappingDirPath = null;
            using (var engine = new HeatLossCalculation(_heatLossCalculationModule))
            {
                MappingDirPath = engine.Calculate(calculationProcess);
                // Runs even when the calculation reported errors, because those are reported
                // through the process rather than thrown.
                SaveRawFormattedReport(calculationProcess, MappingDirPath);
            }
        }

        private void SaveRawFormattedReport(CalculationProcessBase calculationProcess, string mappingDirPath)
        {
            // Find report def
            var resultDef = ContainingModule.ResultDefinitions.OfType<ReportTextResultDefinition>().SingleOrDefault();
            if (resultDef == null)
                return;

            // Retrieve calculated report
            var reportTextDoc = (ReportTextResults)ContainingModule.Host.Project.GetResultData(resultDef.TypeId, calculationProcess);
            // Without a stored report result for this process, no file is written.
            if (reportTextDoc == null)
                return;

            // Write file
            File.WriteAllBytes(Path.Combine(mappingDirPath, @"WarmteverliesUitvoer.docx"), reportTextDoc.Text);
        }

        public override ModuleBase ContainingModule
        {
            get { return _heatLossCalculationModule; }
        }
    }
}
