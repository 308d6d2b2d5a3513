/*
 * Runs an external climate-file analysis executable and loads the values it reports into this
 * object's properties. Run deletes any earlier result XML in the temp directory, starts the
 * executable with the climate file and the temp directory as arguments, and waits for it to
 * finish. On exit code 0 it parses the XML; any other code becomes a message that
 * RequestLastErrorMessage returns. The engine and temp directories are read from application
 * settings on first use and cached in static fields shared by every instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport
{
    internal class AnalysisTool : IAnalysisTool
    {
        /// <summary>
        /// Static caches, filled on first access; later changes to the settings are not seen by any
        /// instance.
        /// </summary>
        private static string _engineDirectory;
        private static string _tempDirectory;
        private string _lastErrorMessage;

        private static string EngineDirectory
        {
            get { return _engineDirectory ?? (_engineDirectory = OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().BuildingSimulationEngineFolder)); }
        }
        private static string TempDirectory
        {
            get { return _tempDirectory ?? (_tempDirectory = OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().TempLocation)); }
        }
        /// <summary>
        /// Enum.Parse throws on an undefined name, so it is only called after IsEnumDefined has
        /// accepted the string.
        /// </summary>
        private static T ToEnum<T>(string str) { return (T)Enum.Parse(typeof(T), str); }
        /// <summary>
        /// The null check is needed because Enum.IsDefined throws on a null value instead of
        /// returning false.
        /// </summary>
        private static bool IsEnumDefined<T>(string str) { return str != null && Enum.IsDefined(typeof(T), str); }

        public StationType TypeOfStation { get; private set; }
        public string StationName { get; private set; }
        public string StationScenario { get; private set; }
        public DateTime StartPeriod { get; private set; }
        public DateTime EndPeriod { get; private set; }
        public string YearType { get; private set; }

        public bool Run(string climateFileName)
        {
            bool success = false;
            // Cleared on each run so an earlier failure's text is not reported for this one.
            _lastErrorMessage = string.Empty;
            try
            {
                string xmlFileName = Path.Combine(TempDirectory, "climatefiledata.xml");
                // Removing the old output means a run that writes no XML makes XDocument.Load
                // throw, which is caught below, instead of parsing stale data.
                if (File.Exists(xmlFileName))
                {
                    File.Delete(xmlFileName);
                }
                int exitCode = LaunchProcess(climateFileName);
                success = exitCode == 0;

                if (success)
                {
                    // Any parse failure throws here and ends up in the catch block, which turns
                    // success back to false.
                    ProcessAnalysisResult(XDocument.Load(xmlFileName));
                }
                else
                {
                    switch (exitCode)
                    {
                        case 1:
                            _lastErrorMessage = string.Format(Resources.AnalysisExitCode1, climateFileName);
                            break;
                        case 4:
                            _lastErrorMessage = string.Format(Resources.AnalysisExitCode4, xmlFileName);
                            break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            _lastErrorMessage = string.Format(Resources.AnalysisExitCode6to9, exitCode);
                            break;
                        case 10:
                            _lastErrorMessage = string.Format(Resources.AnalysisExitCode10, climateFileName);
                            break;
                        case 11:
                            _lastErrorMessage = string.Format(Resources.AnalysisExitCode11, TempDirectory);
                            break;
                        case 14:
                            _lastErrorMessage = string.Format(Resources.AnalysisExitCode14);
                            break;
                        case 15:
                            _lastErrorMessage = string.Format(Resources.AnalysisExitCode15, climateFileName);
                            break;
                        // Unlisted codes leave the message as it is. For -1, this keeps the
                        // not-found text LaunchProcess may have set; otherwise the message stays
                        // empty.
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Also covers exceptions after success was set true, such as a missing or
                // malformed XML, so success is reset.
                _lastErrorMessage = string.Format(Resources.AnalysisUnexpectedError, ex.Message);
                success = false;
            }

            return success;
        }
        public string RequestLastErrorMessage()
        {
            return _lastErrorMessage;
        }

        /// <summary>
        /// Returns -1 when the executable is missing or Process.Start yields no process, otherwise
        /// the tool's exit code.
        /// </summary>
        private int LaunchProcess(string climateFileName)
        {
            int exitCode = -1;

            string execName = Path.Combine(EngineDirectory, "ClimateFileAnalysis.exe");
            if (!File.Exists(execName))
            {
                _lastErrorMessage = string.Format(Resources.AnalysisToolNotFound, execName);
            }
            else
            {
                // Both paths are wrapped in double quotes so paths with spaces reach the tool as
                // single arguments.
                var psInfo = new ProcessStartInfo
                {
                    CreateNoWindow = true,
                    FileName = execName,
                    UseShellExecute = false,
                    WorkingDirectory = TempDirectory,
                    Arguments = "\"" + climateFileName + "\" \"" + TempDirectory + "\""
                };
                using (Process process = Process.Start(psInfo))
                {
                    if (process != null)
                    {
                        // Waits with no timeout, so the caller blocks until the tool exits.
                        process.WaitForExit();
                        exitCode = process.ExitCode;
                    }
                }
            }

            return exitCode;
        }

        private void ProcessAnalysisResult(XDocument xmlDoc)
        {
            // Takes the first ClimateFileData element at any depth. First throws if there is none,
            // and Run reports that as an unexpected error.
            XElement climateFileData = xmlDoc.Descendants("ClimateFileData").Distinct().ToList().First();

            string strType = climateFileData.Element("StationType")?.Value;
            // A missing or unknown station type becomes Unknown instead of throwing. The match is
            // case-sensitive.
            TypeOfStation = IsEnumDefined<StationType>(strType) ? ToEnum<StationType>(strType) : StationType.Unknown;

            // A missing element leaves the property null.
            StationName = climateFileData.Element("Station")?.Value;
            StationScenario = climateFileData.Element("StationScenario")?.Value;

            XElement periodStartElement = climateFileData.Element("PeriodStart");
            // Each period is set only when its element exists, so an absent one keeps its previous
            // value or the DateTime default. DateTime.Parse uses the current culture and throws on
            // text it cannot read.
            if (periodStartElement != null)
            {
                StartPeriod = DateTime.Parse(periodStartElement.Value);
            }
            XElement periodEndElement = climateFileData.Element("PeriodEnd");
            if (periodEndElement != null)
            {
                EndPeriod = DateTime.Parse(periodEndElement.Value);
            }

            YearType = climateFileData.Element("YearType")?.Value;
        }
    }
}
