/*
 * Reads the EPG engine's output back into the project's results after a run.
 * ImportResultsAndErrors drives two passes with progress updates. The result pass marks success
 * only when the XML results file exists, stores the raw XML and an optional tabular report, then
 * checks for building and zone sections and logs warnings when they are absent. The error pass
 * loads the error XML and adds one entry per Error element to the results' error manager. Error
 * texts come from a static table of numbered messages, filled from a text file under the engine
 * directory on the first lookup and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.ResultsModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.ErrorResultsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using EpgResources = Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.Properties.Resources;

using ErrorType = Gardavik.NuoGui.DomainModel.ResultsModel.ErrorResultsModel.ErrorType;
namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    public class ResultsImport
    {
        /// <summary>
        /// Combined with Calculation.EngineDirectory in ReadErrorMessages; each usable line of that
        /// file has the form "number,message".
        /// </summary>
        internal const string ErrorMessagesSubPath = @"Documents\Nl\EpgErrors.txt";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ResultsImport));
        /// <summary>
        /// Static, so the table is shared by every ResultsImport; it stays null until
        /// GetErrorMessage first runs.
        /// </summary>
        private static Dictionary<int, string> _errorMessages;
        /// <summary>
        /// A new NumberFormatInfo carries invariant settings, so integers in the engine files parse
        /// the same whatever the current culture is.
        /// </summary>
        private readonly NumberFormatInfo _nfi = new NumberFormatInfo();

        public ResultsImport(EpgCalculation calculation, ProcessProgress progress)
        {
            Calculation = calculation;
            ResultsFilePath = Calculation.ResultsFilePath;
            ErrorFilePath = Calculation.ErrorFilePath;
            Project = Calculation.CurrentProject;
            Building = Calculation.CalculatedBuilding;
            Progress = progress;
            // The import writes straight into this object, so the calculation's results must be an
            // EpgResults.
            Results = Calculation.Results as EpgResults;
        }

        public EpgCalculation Calculation { get; private set; }

        /// <summary>
        /// Gets the project.
        /// </summary>
        public ProjectVersion Project { get; private set; }

        public EpgResults Results { get; private set; }

        public string ResultsFilePath { get; private set; }

        public string ErrorFilePath { get; private set; }

        public Building Building { get; private set; }

        public ProcessProgress Progress { get; private set; }

        /// <summary>
        /// Holds the results document after ImportResults and is replaced by the error document
        /// when ImportErrors finds an error file.
        /// </summary>
        public XDocument XmlDocument { get; private set; }

        public void ImportResultsAndErrors()
        {
            // Progress runs 0, then 0.9, then 1; because results run before errors, XmlDocument
            // ends up as the error document whenever one exists.
            Progress.UpdateProgress(0, EpgResources.ResultsImport_Results);
            ImportResults();

            Progress.UpdateProgress(0.9, EpgResources.ResultsImport_Errors);
            ImportErrors();

            Progress.UpdateProgress(1, EpgResources.ResultsImport_End);
        }

        private void ImportResults()
        {
            if (File.Exists(ResultsFilePath))
            {
                //Parse the Epg XML result file
                Results.HasSucceeded = true;

                // Epg may write the tabular report even if the calculation fails
                string excelFile = Calculation.MappingDirPath + "EPGUitvoer.txt";
                Results.Report = File.Exists(excelFile) ? File.ReadAllText(excelFile) : null;
                Results.XmlReport = File.ReadAllText(ResultsFilePath);
                XmlDocument = XDocument.Parse(Results.XmlReport);

                // Process EPG XML result file
                ImportBuilding(XmlDocument, Results);
            }
            else
            {
                // With no results file the run counts as failed, and both reports are cleared so
                // nothing from an earlier import stays on the same results object.
                Results.HasSucceeded = false;
                Results.Report = null;
                Results.XmlReport = null;
            }
        }

        private void ImportBuilding(XContainer parentElement, EpgResults results)
        {
            // Only the first EnergyBuilding found anywhere in the document is used.
            XElement buildingElement = parentElement.Descendants("EnergyBuilding").FirstOrDefault();
            if (buildingElement != null)
            {
                // Gebouw totalen
                XElement summaryElement = buildingElement.Element("Samenvatting");
                // The summary totals are only checked for presence; none of their values are read.
                if (summaryElement != null)
                {
                    XElement buildingTotals = summaryElement.Element("Totalen");
                    if (buildingTotals == null)
                    {
                        Logger.Warn("The building totals are missing in the calculation output");
                    }
                }

                ImportZones(buildingElement, results);
            }
            else
            {
                Logger.Warn("The building results are missing in the calculation output");
            }
        }

        internal void ImportZones(XContainer parentElement, EpgResults results)
        {
            XElement calculationElement = parentElement.Descendants("CalculationZones").FirstOrDefault();
            // When the zone section exists the method returns without reading it; only its absence
            // has an effect, a logged warning.
            if (calculationElement != null)
            {
                return;
            }
            
            Logger.Warn("The zone results are missing in the calculation output");
        }


        #region Import error messages
        public void ImportErrors()
        {
            if (File.Exists(ErrorFilePath))
            {
                XmlDocument = XDocument.Load(ErrorFilePath);
                ImportErrors(XmlDocument);
            }
        }

        internal void ImportErrors(XContainer parentElement)
        {
            // Descendants collects Error elements at any depth, not just direct children.
            var errors = from error in parentElement.Descendants()
                         where (error.Name == "Error")
                         select error;

            foreach (XElement error in errors)
            {
                XElement xel;

                xel = error.Element("Type");
                // A missing Type gives 0; only a Type of 1 sets the boolean passed to
                // ErrorManager.Add.
                int type = xel == null ? 0 : int.Parse(xel.Value, _nfi);

                xel = error.Element("Number");
                // A missing Number gives -1, which is looked up in the message table like any
                // other number.
                int number = xel == null ? -1 : int.Parse(xel.Value, _nfi);

                string message1 = GetErrorMessage(number);

                xel = error.Element("Txt");
                string message2 = xel == null ? "" : xel.Value;

                xel = error.Element("ZoneNumber");
                int zoneNum = xel == null ? -1 : int.Parse(xel.Value, _nfi);

                xel = error.Element("Text");
                string text = xel == null ? "" : xel.Value;
                string description;
                // A Text element overrides everything; otherwise the catalogue text and Txt are
                // combined, e.g. "A" and "B" become "A; B", and if either is empty the other is
                // used alone.
                if (!String.IsNullOrEmpty(text))
                {
                    description = text;
                }
                else
                {
                    if (message1.Length == 0)
                    {
                        description = message2;
                    }
                    else if (message2.Length == 0)
                    {
                        description = message1;
                    }
                    else
                    {
                        description = String.Format("{0}; {1}", message1, message2);
                    }
                }

                ResultsError resultsError = Results.ErrorManager.Add(description,
                    ErrorType.Error, type == 1, number);
                // A missing ZoneNumber passes -1 to GetRoom unchanged.
                resultsError.Room = Calculation.UniqueNumbers.GetRoom(zoneNum);
            }
        }

        public string GetErrorMessage(int errorNumber)
        {
            // The table is created before it is filled, so it is no longer null even if reading
            // then throws.
            if (_errorMessages == null)
            {
                _errorMessages = new Dictionary<int, string>();
                ReadErrorMessages();
            }

            // Unknown numbers return an empty string, which ImportErrors reads as having no
            // catalogue message.
            if (!_errorMessages.ContainsKey(errorNumber))
            {
                return "";
            }

            return _errorMessages[errorNumber];
        }

        private void ReadErrorMessages()
        {
            string filePath = Path.Combine(Calculation.EngineDirectory, ErrorMessagesSubPath);
            if (!File.Exists(filePath))
            {
                throw new EpgCalculationException(
                    string.Format("Cannot find the error-messages file '{0}'", filePath), null);
            }

            using (StreamReader reader = new StreamReader(filePath))
            {
                string line;

                while ((line = reader.ReadLine()) != null)
                {
                    // A split limit of 2 keeps commas inside the message: "12,a, b" gives key 12
                    // and text "a, b"; lines with no comma or a non-integer prefix are skipped.
                    string[] parts = line.Split(new[] { ',' }, 2);
                    int errorCode;
                    if (parts.Length == 2 && int.TryParse(parts[0], out errorCode))
                    {
                        // Dictionary.Add throws on a repeated code, so each number may appear only
                        // once in the file.
                        _errorMessages.Add(errorCode, parts[1]);
                    }
                }
            }
        }

        #endregion
    }
}
