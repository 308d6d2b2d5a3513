/*
 * Writes the engine input file. Export reports start progress, then builds an XDocument whose root
 * is the CoolingNeedExport section, saves it to the export path and passes that path to Engine.Do.
 * When the section cannot be built, nothing is written and false is returned. ResultsFilePath and
 * ErrorFilePath are only filled after a successful build.
 */
using JetBrains.Annotations;
using System;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Path = System.IO.Path;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    internal class ModelExport
    {
        private readonly string _exportFilePath;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ProjectBase _project;
        private readonly GroupBase _buildingGroup;
        private readonly ModuleBase _module;
        private readonly CalculationProgress _calculationProgress;
        private readonly CalculationProcessBase _calculationProcess;
        [NotNull]
        private readonly Func<bool> _checkCancelationFunc;
        private XDocument _xmlDocument;

        public string ResultsFilePath { get; private set; }

        public string ErrorFilePath { get; private set; }

        public ModelExport([NotNull] string exportFilePath, [NotNull] UniqueNumbers uniqueNumbers, [NotNull] ProjectBase project,
            [NotNull] GroupBase buildingGroup, [NotNull] ModuleBase module, [NotNull] CalculationProgress calculationProgress,
            [NotNull] CalculationProcessBase calculationProcess, [NotNull] Func<bool> checkCancelationFunc)
        {
            _exportFilePath = exportFilePath;
            _uniqueNumbers = uniqueNumbers;
            _project = project;
            _buildingGroup = buildingGroup;
            _module = module;
            _calculationProgress = calculationProgress;
            _calculationProcess = calculationProcess;
            _checkCancelationFunc = checkCancelationFunc;
        }

        public bool Export()
        {
            _calculationProgress.ReportProgress(0, string.Join(" ", Resources.CoolingNeedCalculation_ProgressUpdate_ExportBegin, Resources.CoolingNeedCalculation_ProgressUpdate_Export));
            // Child progress handed down to the building export for the XML build.
            var xmlCreationProgress = _calculationProgress.CreateCalculationProgress(1.0);
            if (!BuildXmlStructure(xmlCreationProgress))
            {
                // Nothing has been saved yet on this path, so no partial input file is left
                // behind.
                return false;
            }
            ExportXmlStructure();
            // Runs only after the file has been saved, with the same path.
            Engine.Do(_exportFilePath, false);
            _calculationProgress.ReportProgress(1.0, string.Join(" ", Resources.CoolingNeedCalculation_ProgressUpdate_ExportEnd, Resources.CoolingNeedCalculation_ProgressUpdate_Export));
            return true;
        }

        private bool BuildXmlStructure(CalculationProgress calculationProgress)
        {
            _xmlDocument = new XDocument();
            // UTF-8 declaration with standalone set to "true".
            _xmlDocument.Declaration = new XDeclaration("1.0", "utf-8", "true");

            CoolingNeedExport coolingNeedExport = new CoolingNeedExport(_exportFilePath, _uniqueNumbers, _project, _buildingGroup, _module, calculationProgress, _calculationProcess, _checkCancelationFunc);

            var calculationSection = coolingNeedExport.GetCoolingNeedSection();

            if (calculationSection == null)
            {
                return false;
            }
            _xmlDocument.Add(calculationSection);
            // Taken from the section builder, which got them from the settings section.
            ResultsFilePath = coolingNeedExport.ResultsFilePath;
            ErrorFilePath = coolingNeedExport.ErrorFilePath;

            return true;
        }

        private void ExportXmlStructure()
        {
            _xmlDocument.Save(_exportFilePath);
        }
    }
}
