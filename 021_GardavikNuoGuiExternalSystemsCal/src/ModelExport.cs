/*
 * Drives export of a heat loss model. It reports start progress and builds an XML document whose
 * root is the heat loss section from HeatLossExport2023 for Method2023, or from HeatLossExport for
 * other methods. It saves that document to the export path, hands the same path to Engine.Do, and
 * then reports completion. The results and error file paths come from whichever exporter built the
 * section. They are published only when the build succeeds, so callers should read them after
 * Export returns true.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class ModelExport
    {
        private readonly CalculationProcessBase _calculationProcess;
        private readonly CalculationProgress _calculationProgress;
        private readonly Func<bool> _checkCancelationFunc;
        private readonly HeatLossCalculationMethod _calculationMethod;
        private readonly HeatLossCalculationDetail _calculationDetail;
        private readonly string _exportFilePath;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ProjectBase _project;
        private readonly GroupBase _buildingComplexGroup;
        private readonly ModuleBase _module;

        /// <summary>
        /// Assigned only in TryBuildXmlStructure after a non-null section, so both paths stay null
        /// when Export returns false.
        /// </summary>
        public string ResultsFilePath { get; private set; }
        public string ErrorFilePath { get; private set; }

        public ModelExport(CalculationProcessBase calculationProcess, CalculationProgress calculationProgress, Func<bool> checkCancelationFunc,
            HeatLossCalculationMethod calculationMethod,
            HeatLossCalculationDetail calculationDetail,
            string exportFilePath,
            UniqueNumbers uniqueNumbers, ProjectBase project, GroupBase buildingComplexGroup, ModuleBase module)
        {
            _calculationProgress = calculationProgress;
            _checkCancelationFunc = checkCancelationFunc;
            _exportFilePath = exportFilePath;
            _uniqueNumbers = uniqueNumbers;
            _project = project;
            _buildingComplexGroup = buildingComplexGroup;
            _module = module;
            _calculationMethod = calculationMethod;
            _calculationDetail = calculationDetail;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// When the section is null this returns false before anything is saved or Engine.Do is
        /// called, and no end progress is reported. Otherwise the document is written to
        /// _exportFilePath before that same path is given to Engine.Do.
        /// </summary>
        public bool Export()
        {
            _calculationProgress.ReportProgress(0, $"{Properties.Resources.HeatLossCalculation_ProgressUpdate_ExportBegin} {Properties.Resources.HeatLossCalculation_ProgressUpdate_Export}");

            // The exporters report into this child progress rather than into the outer one.
            var heatLossCalculationProgress = _calculationProgress.CreateCalculationProgress(1);
            if (!TryBuildXmlStructure(heatLossCalculationProgress, out var xmlDocument))
            {
                return false;
            }

            ExportXmlStructure(xmlDocument);

            Engine.Do(_exportFilePath, false);

            _calculationProgress.ReportProgress(1, $"{Properties.Resources.HeatLossCalculation_ProgressUpdate_ExportEnd} {Properties.Resources.HeatLossCalculation_ProgressUpdate_Export}");

            return true;
        }

        private bool TryBuildXmlStructure(CalculationProgress calculationProgress, out XDocument xmlDocument)
        {
            // The section and both paths come back together so that the paths always belong to the
            // exporter that built the section.
            var (heatLossElement, resultsFilePath, errorFilePath) = GetHeatLossElement(calculationProgress);

            if (heatLossElement == null)
            {
                xmlDocument = null;
                return false;
            }

            ResultsFilePath = resultsFilePath;
            ErrorFilePath = errorFilePath;
            
            // The declaration gives XML version 1.0, encoding utf-8 and standalone "true"; Save
            // writes it at the top of the file.
            xmlDocument = new XDocument {Declaration = new XDeclaration("1.0", "utf-8", "true")};
            xmlDocument.Add(heatLossElement);
            return true;
        }

        private (XElement heatLossElement, string resultsFilePath, string errorFilePath) GetHeatLossElement(CalculationProgress calculationProgress)
        {
            // The 2023 exporter receives the whole building-complex group and the detail level.
            // The older path first narrows the group to a single building group and gets no detail
            // level.
            if (_calculationMethod == HeatLossCalculationMethod.Method2023)
            {
                var heatLossExport2023 = new HeatLossExport2023(_calculationProcess, calculationProgress, _checkCancelationFunc, _calculationMethod, _calculationDetail, _exportFilePath, _uniqueNumbers, _project, _buildingComplexGroup, _module);

                return (heatLossExport2023.GetHeatLossSection(), heatLossExport2023.ResultsFilePath, heatLossExport2023.ErrorFilePath);
            }

            // Cast throws if any child container is not a GroupBase. Single throws unless exactly
            // one child group is CalculatedResolved for the module, so precisely one building must
            // qualify.
            var buildingGroup = _buildingComplexGroup.GetDataContainers().Cast<GroupBase>().Single(x => x.CalculatedResolved(_module));

            var heatLossExport = new HeatLossExport(_calculationProcess, calculationProgress, _checkCancelationFunc, _calculationMethod, _exportFilePath, _uniqueNumbers, _project, buildingGroup, _module);

            return (heatLossExport.GetHeatLossSection(), heatLossExport.ResultsFilePath, heatLossExport.ErrorFilePath);
        }

        private void ExportXmlStructure(XDocument xmlDocument)
        {
            // XDocument.Save(string) creates the file or overwrites an existing one at that path.
            xmlDocument.Save(_exportFilePath);
        }
    }
}
