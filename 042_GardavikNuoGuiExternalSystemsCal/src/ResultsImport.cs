/*
 * Reads the files a building simulation engine leaves in a results directory and stores their
 * contents as result data on the project and the plugin module. TryImport is the entry point. It
 * imports the engine's messages, reports start progress and, when the control file exists, runs
 * ImportResults. ImportResults merges two text reports into one cleaned report, loads the XML
 * report, and passes its OutputOfInput and OutputOfResults sections to specialised importers in a
 * fixed order before the detailed per-file imports. Any exception from that import is logged as
 * fatal, reported on the calculation process and turns the result false. Every file path is built
 * from the results directory given to the constructor plus a fixed file name.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Elements.PluginHost;
using CalculationProgress = Gardavik.Plugin.Framework.CalculationProgress;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Instances are built per results directory. Every importer this class creates receives the
    /// same unique numbers and calculation process, so all results land on one calculation process.
    /// </summary>
    class ResultsImport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ResultsImport));
        /// <summary>
        /// Built once per type, keyed by each logger's EngineErrorId. ToDictionary throws if two
        /// loggers share an id, which would fail type initialisation.
        /// </summary>
        private static readonly Dictionary<int, BuildingSimulationErrorLoggerBase> IdsWithErrorLogger = CreateIdsWithErrorLogger();
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ProjectBase _project;
        private readonly CalculationProgress _calculationProgress;
        private readonly CancelationToken _cancelationToken;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Root folder for every file this class reads; every GetNameOf method combines it with a
        /// fixed name.
        /// </summary>
        private readonly string _resultsDir;
        /// <summary>
        /// Shared base name of the two text reports and the XML report: uitvoer.a, uitvoer.b and
        /// uitvoer.xml.
        /// </summary>
        private const string TextFileBaseName = "uitvoer";

        private static Dictionary<int, BuildingSimulationErrorLoggerBase> CreateIdsWithErrorLogger()
        {
            return new BuildingSimulationErrorLoggersFactory().Create().ToDictionary(x => x.EngineErrorId);
        }

        /// <summary>
        /// Only stores its arguments; nothing is checked or read from disk until TryImport runs.
        /// </summary>
        public ResultsImport(UniqueNumbers uniqueNumbers, ProjectBase project, CalculationProgress calculationProgress,
            CancelationToken cancelationToken, CalculationProcessBase calculationProcess, string resultsDirPath)
        {
            _uniqueNumbers = uniqueNumbers;
            _project = project;
            _resultsDir = resultsDirPath;
            _calculationProgress = calculationProgress;
            _cancelationToken = cancelationToken;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Returns true only if the control file exists, ImportResults throws nothing and no
        /// cancellation is pending at either check. Engine messages are imported before the
        /// control-file check, so they reach the user even when no results exist. Exceptions from
        /// reading the message file are not caught here.
        /// </summary>
        public bool TryImport(ModuleBase module)
        {
            // A cancellation pending on entry skips everything, including the start progress
            // report.
            if (_cancelationToken.IsCancelationPending())
                return false;

            ImportErrors();

            // Progress 0 marks the start; the text joins three resource strings with single
            // spaces.
            _calculationProgress.ReportProgress(0, string.Join(" ", new[] { Resources.BuildingSimulation_ProgressUpdate_Begin, Resources.ResultsImport_Results, Resources.BuildingSimulation_ProgressUpdate_Import }));

            // The control file decides whether a result import is tried at all. Without it,
            // TryImport returns false but still reports the end progress. The path keeps the case
            // the engine writes, so it is found on case-sensitive file systems too.
            var ok = File.Exists(GetNameOfControlFile(true, false));
            if (ok)
            {
                try
                {
                    // The catch below covers every nested importer, so a failure in any one of
                    // them stops the remaining imports.
                    ImportResults(module);
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, inside the resource's format text.
                    Logger.Fatal(string.Format(Resources.BuildingSimulation_CalculationEndedByMappingError, ex.Message));
                    // Marks the calculation process as failed in addition to the log entry.
                    _calculationProcess.ReportError();
                    ok = false;
                }
            }
            // Cancellation during the import returns false even if the import itself succeeded,
            // and the end progress is then not reported.
            if (_cancelationToken.IsCancelationPending())
                return false;


            // Progress 1 marks the end and is reached whether or not the control file was found.
            _calculationProgress.ReportProgress(1, string.Join(" ", new[] { Resources.BuildingSimulation_ProgressUpdate_End, Resources.ResultsImport_Results, Resources.BuildingSimulation_ProgressUpdate_Import }));
            return ok;
        }

        /// <summary>
        /// The order below decides where results come from. Version, project and constructions come
        /// from the OutputOfInput section, and rooms and years from OutputOfResults. Room input
        /// results read OutputOfInput again, and the detailed imports read separate files. The
        /// report object is registered with the project before its Report and XmlReport properties
        /// are filled.
        /// </summary>
        private void ImportResults(ModuleBase module)
        {
            var report = new BuildingSimulationReportResults();
            module.Host.Project.SetResultData(report, _calculationProcess);
           
            var nameOfAFile = GetNameOfAFile(true, false);
            var nameOfBFile = GetNameOfBFile(true, false);
            var contentA = File.Exists(nameOfAFile) ? File.ReadAllText(nameOfAFile) : null;
            var contentB = File.Exists(nameOfBFile) ? File.ReadAllText(nameOfBFile) : null;
            // Both text files must exist for a combined report. With only uitvoer.a present,
            // combined stays null and report.Report is null. With both present, A's text, one
            // blank line, then B's text are joined.
            var combined = contentA != null && contentB != null ? contentA + "\r\n\r\n" + contentB : null;
            
            report.Report = combined != null ? ParseRawContent(combined) : null;

            var xmlReportFileName = GetNameOfXmlFile(true, false);
            // Yields null when uitvoer.xml does not exist in the results directory.
            var xmlDoc = CreateBaseXmlReport(xmlReportFileName);
            // The XPath-style path starts at the document, so the XML root must be
            // BuildingSimulation.
            var outputOfInputElement = xmlDoc.GetChildElement("./BuildingSimulation/OutputOfInput");

            ImportVersion(outputOfInputElement, module, _calculationProcess);

            ImportProject(outputOfInputElement, module);

            ImportConstructions(outputOfInputElement);

            var outputOfResultsElement = xmlDoc.GetChildElement("./BuildingSimulation/OutputOfResults");
            ImportRooms(outputOfResultsElement);
            ImportYears(outputOfResultsElement, module);

            ImportRoomsInputResults(outputOfInputElement, module);

            // This child progress is used only by the comfort transfer at the end of
            // ImportDetailedResults.
            var detailedImportProgress = _calculationProgress.CreateCalculationProgress(1);
            ImportDetailedResults(module, detailedImportProgress);

            // SaveOptions.None writes the XML indented, one element per line.
            report.XmlReport = xmlDoc.ToString(SaveOptions.None);
        }

        /// <summary>
        /// Cleans the engine's paginated text for display. Line endings are made LF and the text is
        /// split into lines. Lines containing "$(FF)" become a dash separator, and lines starting
        /// with "$(", "FILE:" or "-------" are dropped. The rest is joined with CRLF and collapsed
        /// to at most one blank line in a row. The "$(FF)" test runs before the "$(" test, so such
        /// lines turn into separators instead of being dropped.
        /// </summary>
        private static string ParseRawContent(string content)
        {
            content = content.Replace("\r", "");

            var lines = content.Split('\n');
            var purified = new List<string>();
            foreach (var line in lines)
            {
                // The trimmed copy is only tested; kept lines keep their original indentation.
                var trimmedLine = line.Trim(' ', '\t');

                if (trimmedLine.Contains("$(FF)"))
                    purified.Add("------------------------------------------------------------------------------------------------");
                else if (!(trimmedLine.StartsWith("$(") || trimmedLine.StartsWith("FILE:") || trimmedLine.StartsWith("-------")))
                    purified.Add(line);

            }

            // Dropped lines can leave several empty lines in a row, which the loop below
            // collapses.
            content = string.Join("\r\n", purified.ToArray());

            // One Replace pass is not enough for long runs. "a", three empty lines and "b" join to
            // a, four CRLFs, b; the first pass leaves three CRLFs and the second leaves two, one
            // blank line.
            while (content.Contains("\r\n\r\n\r\n"))
                content = content.Replace("\r\n\r\n\r\n", "\r\n\r\n");
            
            // Only "$(PAGE)" markers inside kept lines remain here, since lines starting with "$("
            // were already dropped.
            content = content.Replace("$(PAGE)", "    1");
           
            return content;
        }

        private static XDocument CreateBaseXmlReport(string xmlReportFileName)
        {
            XDocument doc = null;
            if (File.Exists(xmlReportFileName))
                doc = XDocument.Load(xmlReportFileName);
            return doc;
        }

        /// <summary>
        /// Single throws unless the module has exactly one VersionResultDefinition, and that
        /// exception fails the whole import.
        /// </summary>
        private static void ImportVersion(XContainer outputOfInputElement, ModuleBase module, CalculationProcessBase calculationProcess)
        {
            var fullVersion = outputOfInputElement.GetString("./GeneralInformation/ProjectInformation/Calculation");
            var shortVersion = GetShortVersion(fullVersion);
            var definition = module.ResultDefinitions.OfType<VersionResultDefinition>().Single();
            var result = new HostPluginModule.VersionResult() { CalculationVersion = shortVersion };

            module.Host.Project.SetResultData(definition, calculationProcess, result);
        }

        /// <summary>
        /// Keeps the text after the last space. "abc def ghi" gives "ghi", text without a space is
        /// returned whole, and a trailing space gives an empty string. A null argument throws.
        /// </summary>
        private static string GetShortVersion(string longVersion)
        {
            var indexOfSpace = longVersion.LastIndexOf(' ');
            if (indexOfSpace != -1)
                return longVersion.Substring(indexOfSpace + 1);
            return longVersion;
        }

        /// <summary>
        /// The climate and condition values are collected in one object and stored once at the end.
        /// The system importers store their own results through the module.
        /// </summary>
        private void ImportProject(XContainer outputOfInputElement, ModuleBase module)
        {
            var conditionsData = new ProjectConditionsData();

            ImportClimate(outputOfInputElement, conditionsData);
            ImportProjectConditions(outputOfInputElement, conditionsData);
            ImportProjectSystem(outputOfInputElement, module);

            _project.SetResultData(conditionsData, _calculationProcess);
        }

        private static void ImportClimate(XContainer outputOfInputElement, ProjectConditionsData conditionsData)
        {
            var climateElement = outputOfInputElement.GetChildElement("./GeneralInformation/ProjectInformation");

            var description = climateElement.GetString("./DescriptionClimateFile");
            conditionsData.ClimateFileDescription = description;

            var simulationPeriodElement = climateElement.GetChildElement("./SimulationPeriod");
            // Each date is assembled from three separate year, month and day elements.
            conditionsData.ClimateStartDate = simulationPeriodElement.GetDate("./Startdate_Year", "./Startdate_Month", "./Startdate_Day");
            conditionsData.ClimateEndDate = simulationPeriodElement.GetDate("./Enddate_Year", "./Enddate_Month", "./Enddate_Day");
            conditionsData.ClimateDuration = simulationPeriodElement.GetInt("./Duration");

            var overheatingElement = climateElement.GetChildElement("./Overheating");
            conditionsData.IncludeHolidays = overheatingElement.GetBool("./HolidaysIncluded", 1);
            // The holiday counts are nullable and are stored as read, without a default.
            conditionsData.NumberOfHolidays = overheatingElement.GetNullableInt("./NumberOfPrivateHolidays");
            conditionsData.NumberOfNationalHolidays = overheatingElement.GetNullableInt("./NumberOfPublicHolidays");
        }

        private void ImportProjectConditions(XContainer outputOfInputElement, ProjectConditionsData conditionsData)
        {
            var generalInformationElement = outputOfInputElement.GetChildElement("./GeneralInformation");
            conditionsData.GroundReflection = generalInformationElement.GetDouble("./Solar_Groundreflectivity/GroundReflectivity");

            var solarShadingElement = generalInformationElement.GetChildElement("./SolarShading");
            // Shading by the building itself is always set to true and not read from the XML.
            conditionsData.ShadingByOwnBuilding = true;
            conditionsData.ShadingByBuildingParts = solarShadingElement.GetBool("./BySurroundingRooms_NotSimulated", 1);
            conditionsData.ShadingBySunkenWindows = solarShadingElement.GetBool("./ByWindowSetback", 1);
            conditionsData.ShadingBySurroundingBuildings = solarShadingElement.GetBool("./BySurroundingBuildings", 1);
            conditionsData.ShadingByOverhangs = solarShadingElement.GetBool("./ByExternalShadingDevices", 1);

            var hasOpenableWindows = generalInformationElement.GetBool("./NaturalVentilation/ByOpeningWindowParts", 1);
            conditionsData.HasOpenableWindows = hasOpenableWindows;
          
            // Only occupation modes numbered 1 (day) and 2 (night) are used, and any other number
            // is skipped. If a number appears twice, the later element overwrites the earlier
            // values.
            var occupationModeElements = outputOfInputElement.GetChildElements("./AirFlow/Building/SimpleModel/NaturalVentilationbyOpeningWindowParts/occupationmode");
            foreach (var occupationModeElement in occupationModeElements)
            {
                switch (occupationModeElement.GetInt("./Number"))
                {
                    case 1:
                        var (closedDay, temperatureDay) = GetOpenableWindowData(occupationModeElement);
                        conditionsData.ClosedByGeneralRestrictionsDay = closedDay;
                        conditionsData.IndoorTemperatureForOpeningWindowsDay = temperatureDay;
                        break;

                    case 2:
                        var (closedNight, temperatureNight) = GetOpenableWindowData(occupationModeElement);
                        conditionsData.ClosedByGeneralRestrictionsNight = closedNight;
                        conditionsData.IndoorTemperatureForOpeningWindowsNight = temperatureNight;
                        break;
                }
            }

            conditionsData.HasLocalSystem = generalInformationElement.GetBool("./InstallationSystemApplied/SupplyByLocalDevices", 1);
        }

        /// <summary>
        /// Returns the general-restrictions flag and the nullable indoor temperature above which
        /// windows open, for one occupation mode.
        /// </summary>
        private (bool, double?) GetOpenableWindowData(XElement modeElement)
        {
            var textPart = modeElement.GetBool("./GeneralRestrictions", 1);

            var indoorTemperature = modeElement.GetNullableDouble("./OpensAboveIndoorTemperature");

            return (textPart, indoorTemperature);
        }

        /// <summary>
        /// Generations, distribution nets, air handling units and PV panels each read the same
        /// input section through their own importer, in that order.
        /// </summary>
        private void ImportProjectSystem(XContainer outputOfInputElement, ModuleBase module)
        {
            var generationsResult = new GenerationsResultsImport(module, _uniqueNumbers, _calculationProcess);
            generationsResult.ImportResults(outputOfInputElement);

            var distributionNetsResult = new DistributionNetsResultsImport(module, _uniqueNumbers, _calculationProcess);
            distributionNetsResult.ImportResults(outputOfInputElement);

            var ahusResult = new AhusResultsImport(module, _uniqueNumbers, _calculationProcess);
            ahusResult.ImportResults(outputOfInputElement);

            var pvPanelsResult = new PvPanelsResultsImport(module, _uniqueNumbers, _calculationProcess);
            pvPanelsResult.ImportResults(outputOfInputElement);
        }

        private void ImportConstructions(XContainer outputOfInputElement)
        {
            var constructionsResultsImport = new ConstructionsResultsImport(_uniqueNumbers, _calculationProcess);
            constructionsResultsImport.ImportResults(outputOfInputElement);
        }

        private void ImportRooms(XElement outputOfResultsElement)
        {
            var roomsResultsImport = new RoomsResultsImport(_uniqueNumbers, _calculationProcess);

            // The period start comes from the project's native climate data, not from the XML, and
            // is passed so room results can be placed in time.
            var nativeProject = _project.GetAspectData<HostPluginModule.NativeProjectData>(_calculationProcess);
            var periodStart = nativeProject.Environment.Climate.ClimateBuildingSimulation.PeriodStart;
            roomsResultsImport.ImportResults(outputOfResultsElement, periodStart);
        }

        private void ImportYears(XElement outputOfResultsElement, ModuleBase module)
        {
            var yearsResultsImport = new YearsResultsImport(module, _uniqueNumbers, _calculationProcess);
            yearsResultsImport.ImportResults(outputOfResultsElement);
        }

        private void ImportRoomsInputResults(XElement outputOfInputElement, ModuleBase module)
        {
            var roomsInputResultsImport = new RoomsInputResultsImport(module, _uniqueNumbers, _calculationProcess);
            roomsInputResultsImport.ImportResults(outputOfInputElement);
        }

        /// <summary>
        /// Runs the detailed imports in sequence and checks cancellation between steps. A
        /// cancellation returns at once and leaves the results of steps already done in place.
        /// Building results come first because the PV results are handed to the building importer
        /// afterwards, and the KPI transfer reads from building results.
        /// </summary>
        private void ImportDetailedResults(ModuleBase module, CalculationProgress calculationProgress)
        {
            var host = module.Host;

            // Import building Qs
            var nameOfBuildingQqFile = GetNameOfBuildingQqFile(true, false);
            var buildingResultsImport = new BuildingDetailedImport(host, _calculationProcess, nameOfBuildingQqFile);
            
            buildingResultsImport.Import();

            if (_cancelationToken.IsCancelationPending())
                return;

            var nameOfAhuQqFile = GetNameOfAhuQqFile(true, false);
            // A fresh importer instance, separate from the one used in ImportProjectSystem, reads
            // the detailed air handling unit file.
            var ahusResult = new AhusResultsImport(module, _uniqueNumbers, _calculationProcess);
            ahusResult.ImportDetailedResults(nameOfAhuQqFile);

            if (_cancelationToken.IsCancelationPending())
                return;

            var nameOfDistributionQqFile = GetNameOfDistributionQqFile(true, false);
            var distributionNetsResult = new DistributionNetsDetailedImport(module, nameOfDistributionQqFile, _uniqueNumbers, _calculationProcess);
            distributionNetsResult.Import();

            if (_cancelationToken.IsCancelationPending())
                return;

            // import Room Qs
            var nameOfRoomQqFile = GetNameOfRoomQqFile(true, false);
            var roomDetailedImport = new RoomsDetailedImport(nameOfRoomQqFile, _uniqueNumbers, _calculationProcess);
            roomDetailedImport.Import();

            if (_cancelationToken.IsCancelationPending())
                return;

            var nameOfPvQqFile = GetNameOfPvQqFile(true, false);
            var pvDetailedImport = new PvDetailedImport(nameOfPvQqFile);
            pvDetailedImport.Import();
            // The building importer only gets PV results after the PV file has been read, so this
            // must stay after pvDetailedImport.Import.
            buildingResultsImport.SetPvResults(pvDetailedImport.Results);

            if (_cancelationToken.IsCancelationPending())
                return;

            var nameOfRoomTotalsFile = GetNameOfRoomTotalsFile(true, false);
            var aggregatedImport = new RoomsAggregatedImport(nameOfRoomTotalsFile, _uniqueNumbers, _calculationProcess);
            aggregatedImport.Import();

            if (_cancelationToken.IsCancelationPending())
                return;

            // import Central Heating
            var nameOfCentralTotalsFile = GetNameOfCentralTotalsFile(true, false);
            var centralTotalsImport = new CentralTotalsImport(host, _calculationProcess, nameOfCentralTotalsFile);
            // Reads the central totals from a CSV file rather than a qq or res file.
            centralTotalsImport.Import();

            if (_cancelationToken.IsCancelationPending())
                return;

            // Import KPI results from building results
            var kpiResultsTransfer = new KpiResultContent(host, _calculationProcess);
            kpiResultsTransfer.Transfer();

            if (_cancelationToken.IsCancelationPending())
                return;

            // Comfort temperature results
            var comfortResultsTransfer = new ComfortResultContent(host, calculationProgress, _calculationProcess);
            // Only this transfer gets the child progress created in ImportResults.
            comfortResultsTransfer.Transfer();
        }

        /// <summary>
        /// Without a message file nothing is imported and nothing is logged.
        /// </summary>
        private void ImportErrors()
        {
            var errorFilePath = GetNameOfMessageFile(true, false);
            if (File.Exists(errorFilePath))
            {
                var messages = LoadErrorFile(errorFilePath);
                ImportErrors(messages);
            }
        }

        /// <summary>
        /// XmlSerializer throws InvalidOperationException on malformed content; the using block
        /// disposes the reader in either case.
        /// </summary>
        private static MessagesBuildingSimulation LoadErrorFile(string errorFilePath)
        {
            var serializer = new XmlSerializer(typeof(MessagesBuildingSimulation));
            using (var textReader = new StreamReader(errorFilePath))
                return (MessagesBuildingSimulation)serializer.Deserialize(textReader);
        }

        private void ImportErrors(MessagesBuildingSimulation messages)
        {
            // Items is null when the file has no messages, so the loop is skipped.
            if (messages.Items != null)
            {
                foreach (var message in messages.Items)
                    ParseAndImportMessage(message);
            }
        }

        /// <summary>
        /// Messages whose number has a registered logger are handed to that logger with the unique
        /// numbers. Any other message becomes a generic user notification carrying only its number;
        /// for number 5 the text is "Message ID from engine:5" followed by CRLF.
        /// </summary>
        private void ParseAndImportMessage(MessagesBuildingSimulationMessage message)
        {
            var id = message.Number;
            if (IdsWithErrorLogger.TryGetValue(id, out BuildingSimulationErrorLoggerBase logger))
            {
                logger.Log(_uniqueNumbers, message);
                return;
            }
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendFormat("Message ID from engine:{0}\r\n", message.Number);

            var exception = new ElementsException(stringBuilder.ToString());
            Logger.NotifyUser(IdXBuildingSimulation.IdForUnhandledMessageType, exception);
        }

        #region FileNames

        private string GetFullFileName(string shortFileName)
        {
            // Path.Combine returns shortFileName unchanged if it is already rooted.
            return Path.Combine(_resultsDir, shortFileName);
        }

        /// <summary>
        /// AddExtension("Room", "qq") gives "Room.qq"; no check is made for an existing extension.
        /// </summary>
        private static string AddExtension(string fileName, string extension)
        {
            return fileName + "." + extension;
        }

        /// <summary>
        /// Every GetNameOf method follows this shape. withFullPath prefixes the results directory,
        /// and capitalized upper-cases the whole string, directory included. Every call in this
        /// class passes true and false.
        /// </summary>
        private string GetNameOfAFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(TextFileBaseName, "a");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfBFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(TextFileBaseName, "b");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfXmlFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(TextFileBaseName, "xml");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfRoomQqFile(bool withFullPath, bool capitalized)
        {
            // The detailed importers receive these paths without a prior File.Exists check here.
            var fileName = AddExtension("Room", "qq");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfRoomTotalsFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension("RoomTotals", "res");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfAhuQqFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension("Ahu", "qq");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfDistributionQqFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension("Waternet", "qq");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfBuildingQqFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension("Building", "qq");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfPvQqFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension("PV", "qq");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfCentralTotalsFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension("CentralTotals", "csv");

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfControlFile(bool withFullPath, bool capitalized)
        {
            // Unlike the report files, this name does not use TextFileBaseName; TryImport decides
            // with it whether results are imported at all.
            var fileName = "control-nuo.114";

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        private string GetNameOfMessageFile(bool withFullPath, bool capitalized)
        {
            // Read by ImportErrors before the control file is checked.
            var fileName = "BuildingSimulationMessages.xml";

            if (withFullPath)
                fileName = GetFullFileName(fileName);

            return capitalized ? fileName.ToUpper() : fileName;
        }

        #endregion
    }
}
