/*
 * Builds the Settings element that names the engine's output and error files and returns their
 * full paths through out parameters, all derived from the parent export's file path.
 */
using System.IO;
using System.Xml.Linq;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    internal class SettingsExport
    {
        #region Constructors

        public SettingsExport(EpgExport parentExport)
        {
            ParentExport = parentExport;

            ExportFilePath = parentExport.ParentExport.ExportFilePath;
        }

        #endregion

        public EpgExport ParentExport { get; private set; }
        public string ExportFilePath { get; private set; }

        public XElement GetSettingsSection(out string resultsFilePath, out string errorFilePath)
        {
            var element = new XElement("Settings");

            // For example, "C:\data\Proj.xml" gives XmlOutput "ProjOutput.xml" and resultsFilePath
            // "C:\data\ProjOutput.xml", because Path.Combine returns its second argument when that
            // argument is rooted.
            var root = Path.Combine(Path.GetPathRoot(ExportFilePath), Path.GetDirectoryName(ExportFilePath));
            var outputFileName = Path.GetFileNameWithoutExtension(ExportFilePath) + "Output.xml";
            resultsFilePath = Path.Combine(root, outputFileName);
            element.Add(new XElement("XmlOutput", outputFileName));

            var errorFileName = Path.GetFileNameWithoutExtension(ExportFilePath) + "Errors.xml";
            errorFilePath = Path.Combine(root, errorFileName);
            element.Add(new XElement("XmlErrors", errorFileName));

            return element;
        }
    }
}
