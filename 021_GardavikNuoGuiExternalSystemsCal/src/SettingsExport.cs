namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.IO;
    using System.Xml.Linq;
    using DomainModel.ProjectModel.ProjectSettingsModel;

    /// <summary>
    /// Representation of the settings section in an export file
    /// </summary>
    internal class SettingsExport
    {
        private readonly HeatLossCalculationMethod _calculationMethod;
        private readonly string _exportFilePath;

        public SettingsExport(HeatLossCalculationMethod calculationMethod, string exportFilePath)
        {
            _calculationMethod = calculationMethod;
            // The export path cannot be null because the result and error file names are derived
            // from it.
            _exportFilePath = exportFilePath ?? throw new ArgumentNullException(nameof(exportFilePath));
        }

        /// <summary>
        /// Get the file path for the result file
        /// </summary>
        public string ResultsFilePath { get; private set; }

        public string ErrorFilePath { get; private set; }

        /// <summary>
        /// Get the settings section for the export file
        /// </summary>
        public XElement GetSettingsSection()
        {
            var settings = new XElement("Settings");

            // Type and AllRooms are written for every method.
            {
                settings.Add(new XElement("Type", 2));
                settings.Add(new XElement("AllRooms", 1)); // 1: true
            }

            // The result and error files are placed in the same directory as the export file.
            var baseDirectory = Path.Combine(Path.GetPathRoot(_exportFilePath), Path.GetDirectoryName(_exportFilePath));

            // For an export file "Project.xml", this gives "ProjectOutput.xml". The element holds
            // only the file name, while the property holds the full path.
            var resultsFilename = $"{Path.GetFileNameWithoutExtension(_exportFilePath)}Output.xml";
            ResultsFilePath = Path.Combine(baseDirectory, resultsFilename);
            settings.Add(new XElement("XmlOutput", resultsFilename));

            // For an export file "Project.xml", this gives "ProjectErrors.xml".
            var errorsFilename = $"{Path.GetFileNameWithoutExtension(_exportFilePath)}Errors.xml";
            ErrorFilePath = Path.Combine(baseDirectory, errorsFilename);
            settings.Add(new XElement("XmlErrors", errorsFilename));

            return settings;
        }
    }
}
