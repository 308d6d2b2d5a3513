/*
 * Drives one export run for the calculation. Export first deletes the old export file and every
 * file in the export directory. When shading is included, it copies the shading calculation's
 * files into that directory and reads per-building-part shading factors from FSHEPG.XML into
 * ShadingData. It then builds the XML document through EpgExport, saves it to ExportFilePath and
 * hands that path to Engine.Do, reporting progress at 0 and 1. ShadingData is complete before the
 * document is built.
 */
using System.Globalization;
using System.Xml.Linq;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    internal class ModelExport
    {
        /// <summary>
        /// A freshly constructed NumberFormatInfo has culture-independent settings, so numbers in
        /// the shading file parse the same way whatever the machine's culture is.
        /// </summary>
        private NumberFormatInfo _nfi = new NumberFormatInfo();

        public ModelExport(EpgCalculation calculation, ProcessProgress progress)
        {
            Calculation = calculation;

            ExportFilePath = Calculation.ExportFilePath;
            ExportDir = Calculation.MappingDirPath;

            Progress = progress;

            ShadingData = new Dictionary<BuildingPart, BuildingPartShadingData>();
        }

        public string ExportFilePath { get; private set; }
        public string ResultsFilePath { get; private set; }
        public string ErrorFilePath { get; private set; }
        public EpgCalculation Calculation { get; private set; }
        public ProcessProgress Progress { get; private set; }

        internal Dictionary<BuildingPart, BuildingPartShadingData> ShadingData { get; private set; }

        #region Methods

        /// <summary>
        /// Returns false only when EpgExport yields no section; by then the old export has already
        /// been deleted and no new file is written. File and parse errors propagate as exceptions.
        /// </summary>
        public bool Export()
        {
            Progress.UpdateProgress(0.0, EpgCalculationResources.BeginProgressDescription);

            //Delete old output and results file.
            DeleteOldExport();

	        // This must follow DeleteOldExport, which empties ExportDir; otherwise the import
	        // could read a stale FSHEPG.XML. If the shading directory does not exist, nothing is
	        // copied and the import needs FSHEPG.XML to be present already.
	        if (Calculation.IncludeShadingCalculation)
	        {
				CopyShadingExport();
				ImportShadingdata();
	        }

            if (!BuildXmlStructure())
            {
                return false;
            }

            ExportXmlStructure();

            // Runs only after the document has been saved to ExportFilePath.
            Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.Engine.Do(ExportFilePath, false);

            Progress.UpdateProgress(1.0, EpgCalculationResources.EndProgressDescription);
            return true;
        }

        private void ImportShadingdata()
        {
            var shadingResultFileName = Path.Combine(ExportDir, "FSHEPG.XML");
            var xmlShadingDocument = XDocument.Load(shadingResultFileName);

            ProcessShadingData(xmlShadingDocument);
        }

        private void ProcessShadingData (XContainer xmlShadingDocument)
        {
            // Matches "surface" elements at any depth, not only direct children.
            var surfaceElements = from el in xmlShadingDocument.Descendants()
                                  where el.Name == "surface"
                                  select el;

            foreach (var surfaceElement in surfaceElements)
            {
                ProcessSurfaceShadingData(surfaceElement);
            }
        }

        private void ProcessSurfaceShadingData (XElement surfaceElement)
        {
            var uniqueNumberAtribute = surfaceElement.Attribute("surfaceunr");
            // A missing attribute maps to unique number 0, and a non-numeric value makes int.Parse
            // throw.
            int uniqueNumber = uniqueNumberAtribute == null ? 0 : int.Parse(uniqueNumberAtribute.Value, _nfi);

            var buildingPart = Calculation.UniqueNumbers.GetBuildingPart(uniqueNumber);
            // Surfaces whose number maps to no building part are skipped. Only the first surface
            // seen for a building part is kept, and later duplicates are ignored.
            if (buildingPart != null && !ShadingData.ContainsKey(buildingPart))
            {
                var obstructionTypeElement = surfaceElement.Element("ShadingReductieFactor_TAB1");
                var obstructionType = obstructionTypeElement == null ? 0 : int.Parse(obstructionTypeElement.Value, _nfi);

                // An obstruction type of 0, whether given explicitly or because the element is
                // missing, records no shading data for the part.
                if (obstructionType != 0)
                {
                    var shadingData = new BuildingPartShadingData();
                    shadingData.ObstructionType = obstructionType;

                    var columnIndexElement = surfaceElement.Element("ShadingReductieFactor_TAB2");
                    shadingData.ColumnIndex = columnIndexElement == null ? 0 : int.Parse(columnIndexElement.Value, _nfi);

                    var shadingReductionFactorCoolingElement = surfaceElement.Element("ShadingReductieFactor_Cooling");
                    // A missing reduction factor defaults to 1, here and for heating and solar
                    // energy, while a missing column index defaults to 0.
                    shadingData.ShadingReductionFactorCooling = shadingReductionFactorCoolingElement == null ? 1 : double.Parse(shadingReductionFactorCoolingElement.Value, _nfi);

                    var shadingReductionFactorHeatingElement = surfaceElement.Element("ShadingReductieFactor_Heating");
                    shadingData.ShadingReductionFactorHeating = shadingReductionFactorHeatingElement == null ? 1 : double.Parse(shadingReductionFactorHeatingElement.Value, _nfi);

                    var shadingReductionFactorSolarEnergyElement = surfaceElement.Element("ShadingReductieFactor_SolarEnergy");
                    shadingData.ShadingReductionFactorSolarEnergy = shadingReductionFactorSolarEnergyElement == null ? 1 : double.Parse(shadingReductionFactorSolarEnergyElement.Value, _nfi);

                    ShadingData.Add(buildingPart, shadingData);
                }
            }
        }

        private void DeleteShadingExport()
        {
            // Removes only files, not subdirectories, and throws if ExportDir does not exist.
            string[] filePaths = Directory.GetFiles(ExportDir);
            foreach (string filePath in filePaths)
            {
                File.Delete(filePath);
            }
        }

        private void CopyShadingExport()
        {
            var shadingDirPath = Calculation.MappingDirPathShadingCalculation;

	        if (!Directory.Exists(shadingDirPath)) return;

	        var filePaths = Directory.GetFiles(shadingDirPath);
	        foreach (var filePath in filePaths)
	        {
		        var destinationFilePath = Path.Combine(ExportDir, Path.GetFileName(filePath));
		        // Overwriting lets a rerun replace files with the same names.
		        File.Copy(filePath, destinationFilePath, true);
	        }
        }

        public XDocument XmlDocument { get; private set; }

        private void DeleteOldExport()
        {
            //Delete old export file
            File.Delete(ExportFilePath);

			// Clears ExportDir entirely, including any shading files copied by an earlier run.
			DeleteShadingExport();
        }

        private bool BuildXmlStructure()
        {
            //Create new document.
            XmlDocument = new XDocument();

            //Add declaration
            XmlDocument.Declaration = new XDeclaration("1.0", "utf-8", "true");

            // EpgExport receives this instance and reports the results and error file paths
            // through out parameters; they are stored only when a section is returned.
            var epgExport = new EpgExport(this);
            string innerResultsPath, innerErrorsPath;
            var epgSection = epgExport.GetEpgSection(out innerResultsPath, out innerErrorsPath);
            if (epgSection == null)
            {
                return false;
            }
            else
            {
                XmlDocument.Add(epgSection);
            }

            ResultsFilePath = innerResultsPath;
            ErrorFilePath = innerErrorsPath;

            return true;
        }

        private void ExportXmlStructure()
        {
            XmlDocument.Save(ExportFilePath);
            return;
        }

        public string ExportDir { get; private set; }
        #endregion

        /// <summary>
        /// Holds the values read from one surface element of the shading file for a single building
        /// part.
        /// </summary>
        internal class BuildingPartShadingData
        {
            public int ObstructionType { get; set; }

            public int ColumnIndex { get; set; }
            
            public double ShadingReductionFactorCooling { get; set; }
            
            public double ShadingReductionFactorHeating { get; set; }
            
            public double ShadingReductionFactorSolarEnergy { get; set; }
        }
    }
}
