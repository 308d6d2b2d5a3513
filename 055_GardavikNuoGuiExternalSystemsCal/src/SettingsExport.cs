/*
 * Writes the Settings element of the export and derives, from the export file path, the names of
 * the output and error XML files in the same folder.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    internal class SettingsExport
    {
        private readonly string _exportFilePath;

        public SettingsExport(string exportFilePath)
        {
            if (exportFilePath == null)
            {
                throw new ArgumentNullException(nameof(exportFilePath));
            }

            this._exportFilePath = exportFilePath;
        }

        /// <summary>
        /// Both stay null until GetSettingsSection runs, which sets them as a side effect.
        /// </summary>
        public string ResultsFilePath { get; private set; }
        public string ErrorFilePath { get; private set; }

        public XElement GetSettingsSection()
        {
            var settingsElement = new XElement("Settings");

            settingsElement.Add(new XElement("AllRooms", 1));

            // For example, C:\calc\room.xml gives XmlOutput roomOutput.xml and ResultsFilePath
            // C:\calc\roomOutput.xml. The XML holds only file names, while the full paths are kept
            // in the properties.
            var path = Path.Combine(Path.GetPathRoot(this._exportFilePath), Path.GetDirectoryName(this._exportFilePath));
            var outputFilename = Path.GetFileNameWithoutExtension(this._exportFilePath) + "Output.xml";
            this.ResultsFilePath = Path.Combine(path, outputFilename);
            settingsElement.Add(new XElement("XmlOutput", outputFilename));

            var errorFilename = Path.GetFileNameWithoutExtension(this._exportFilePath) + "Errors.xml";
            this.ErrorFilePath = Path.Combine(path, errorFilename);
            settingsElement.Add(new XElement("XmlErrors", errorFilename));
            return settingsElement;
        }
    }
}
