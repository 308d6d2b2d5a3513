/*
 * Reads the engine's output back into the project after a heat loss calculation. TryImport first
 * handles every Error element in the error file. It then checks that both the XML results file and
 * the plain text report in the mapping directory exist. If they do, it stores both texts as
 * HeatLossReportResults, records the engine version from the Info element, and passes the parsed
 * document to method-specific importers. Each error goes to the logger registered under its engine
 * number, or is reported as an unknown error type listing its fields.
 */
using System;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class ResultsImport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ResultsImport));

        private readonly CalculationProcessBase _calculationProcess;
        private readonly CalculationProgress _calculationProgress;
        private readonly HeatLossCalculationMethod _calculationMethod;
        private readonly HeatLossCalculationDetail _calculationDetail;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly string _mappingDirPath;

        private readonly string _resultsFilePath;
        private readonly string _errorFilePath;
        
        /// <summary>
        /// Keyed by EngineErrorId. ToDictionary throws at construction if the factory yields two
        /// loggers with the same id, so every id must be unique.
        /// </summary>
        private readonly Dictionary<int, HeatLossErrorLoggerBase> _idsWithErrorLogger;

        private static Dictionary<int, HeatLossErrorLoggerBase> CreateIdsWithErrorLogger()
        {
            return new HeatLossErrorLoggersFactory().Create().ToDictionary(x => x.EngineErrorId);
        }

        public ResultsImport(CalculationProcessBase calculationProcess, CalculationProgress calculationProgress,
            HeatLossCalculationMethod calculationMethod,
            HeatLossCalculationDetail calculationDetail,
            UniqueNumbers uniqueNumbers, string mappingDirPath, string resultsFilePath, string errorFilePath)
        {
            _resultsFilePath = resultsFilePath;
            _errorFilePath = errorFilePath;
            _calculationProgress = calculationProgress;
            _calculationMethod = calculationMethod;
            _calculationDetail = calculationDetail;
            _uniqueNumbers = uniqueNumbers;
            _mappingDirPath = mappingDirPath;
            _calculationProcess = calculationProcess;
            _idsWithErrorLogger = CreateIdsWithErrorLogger();
        }

        /// <summary>
        /// Returns true only when both result files exist and importing them raised no exception.
        /// Errors are imported before that check and regardless of its outcome. ImportErrors is not
        /// inside the try, so an unreadable error file throws out of this method. Progress moves
        /// from 0 to 0.01 and then to 0.99.
        /// </summary>
        public bool TryImport(ModuleBase module)
        {
            _calculationProgress.ReportProgress(0, Properties.Resources.ResultsImport_Results);
            
            _calculationProgress.ReportProgress(0.01, Properties.Resources.ResultsImport_Errors);
            ImportErrors();

            // The plain text report has a fixed name and is looked for in the mapping directory,
            // not beside the results file.
            var plainTextReportPath = Path.Combine(_mappingDirPath, "WarmteverliesUitvoer.txt");
            var resultsFilesExist = File.Exists(_resultsFilePath) && File.Exists(plainTextReportPath);

            if (resultsFilesExist)
            {
                try
                {
                    ImportResults(module, plainTextReportPath);
                }
                catch (Exception ex)
                {
                    Logger.NotifyUser(ErrorKey.ImportFailed, ex);
                    _calculationProcess.ReportError();
                    // Resetting the flag makes the caller see failure even though both files were
                    // present.
                    resultsFilesExist = false;
                }
            }

            _calculationProgress.ReportProgress(0.99, Properties.Resources.ResultsImport_End);

            return resultsFilesExist;
        }

        /// <summary>
        /// The XML text is both kept on the results object and parsed here. A parse failure or a
        /// failing importer propagates to the catch in TryImport.
        /// </summary>
        private void ImportResults(ModuleBase module, string plainTextReportPath)
        {
            var project = module.Host.Project;
            var hlReportResults = new HeatLossReportResults();
            project.SetResultData(hlReportResults, _calculationProcess);
            hlReportResults.Report = File.ReadAllText(plainTextReportPath);
            hlReportResults.XmlReport = File.ReadAllText(_resultsFilePath);

            var xmlDocument = XDocument.Parse(hlReportResults.XmlReport);
            ImportInfo(xmlDocument, module, _calculationProcess);

            if (_calculationMethod == HeatLossCalculationMethod.Method2023)
            {
                // XDocument.Element returns null when the root is not named HeatLoss, and that
                // null is what the importers below would receive.
                var heatLossElement = xmlDocument.Element("HeatLoss");

                var projectImport2023 = new ProjectImport2023(module, _calculationProcess);
                projectImport2023.Import(heatLossElement);

                var buildingComplexImport = new BuildingComplexImport(module, _calculationProcess);
                buildingComplexImport.Import(heatLossElement);

                var buildingImport = new BuildingImport(_calculationProcess, module, _calculationDetail, _uniqueNumbers);
                buildingImport.Import(heatLossElement);

                // The importers run in a fixed order: project, building complex, building, then
                // rooms, then air handling units. Rooms are imported only at RoomLevel detail.
                if (_calculationDetail == HeatLossCalculationDetail.RoomLevel)
                {
                    var roomImport = new RoomImport(_calculationProcess, _uniqueNumbers);
                    roomImport.Import(heatLossElement);
                }

                var ahuImport = new AhuImport(module, _calculationProcess, _uniqueNumbers);
                ahuImport.Import(heatLossElement);
            }
            else
            {
                // Older methods pass the whole document to ProjectImport instead of the HeatLoss
                // element.
                var projectImport = new ProjectImport(module, _calculationMethod, _calculationProcess, _uniqueNumbers);
                projectImport.Import(xmlDocument);
            }
        }

        private static void ImportInfo(XContainer parentElement, ModuleBase module, CalculationProcessBase calculationProcess)
        {
            // Single throws unless exactly one Info element exists at any depth in the document.
            var infoElement = parentElement.Descendants("Info").Single();
            var fullVersion = infoElement.GetString("Calculation");
            var shortVersion = GetShortVersion(fullVersion);

            // The module must define exactly one VersionResultDefinition, or Single throws.
            var versionResultDefinition = module.ResultDefinitions.OfType<VersionResultDefinition>().Single();

            var versionResult = new HostPluginModule.VersionResult();
            versionResult.CalculationVersion = shortVersion;

            module.Host.Project.SetResultData(versionResultDefinition, calculationProcess, versionResult);
        }

        /// <summary>
        /// Keeps the text after the last space. For example, "Calc 4.2.1" gives "4.2.1", a string
        /// without spaces is returned whole, and a trailing space gives an empty string. A null
        /// input throws.
        /// </summary>
        private static string GetShortVersion(string longVersion)
        {
            var indexOfLastBlankSpace = longVersion.LastIndexOf(' ');

            if (indexOfLastBlankSpace != -1)
            {
                return longVersion.Substring(indexOfLastBlankSpace + 1);
            }

            return longVersion;
        }

        private void ImportErrors()
        {
            // A missing error file means no errors are imported and nothing is reported.
            if (File.Exists(_errorFilePath))
            {
                var document = XDocument.Load(_errorFilePath);
                // Descendants matches Error elements at any depth, not only direct children of the
                // root.
                var errorElements = document.Descendants().Where(el => el.Name == "Error");
                foreach (var errorElement in errorElements)
                {
                    ImportErrorElement(errorElement);
                }
            }
        }

        private void ImportErrorElement(XElement errorElement)
        {
            // Every number is optional. When one is absent its related room, building part or
            // construction stays null, and only the numbers that are present are resolved through
            // _uniqueNumbers.
            var errorNumber = errorElement.GetNullableInt("./Number");
            var constructionNumber = errorElement.GetNullableInt("./ConstructionNumber");
            var construction = constructionNumber != null ? _uniqueNumbers.GetConstruction(constructionNumber.Value,out _) : null;
            var roomNumber = errorElement.GetNullableInt("./RoomNumber");
            var room = roomNumber != null ? _uniqueNumbers.GetRoom(roomNumber.Value) : null;
            var areaNumber = errorElement.GetNullableInt("./AreaNumber");
            var buildingPart = areaNumber != null ? _uniqueNumbers.GetBuildingPart(areaNumber.Value, out _) : null;
            var value = errorElement.GetStringOrNull("./Value1");

            // A present number with a registered logger gets the resolved objects plus Value1. A
            // missing or unregistered number falls through to the generic report below.
            if (errorNumber != null && _idsWithErrorLogger.TryGetValue(errorNumber.Value, out var errorLogger))
            {
                errorLogger.Log(room, buildingPart, construction, value);
                return;
            }

            // The generic report puts each field on its own CRLF-ended line, and a null value
            // formats as empty text after the colon.
            var builder = new StringBuilder();
            builder.AppendFormat("Room:{0}\r\n", room);
            builder.AppendFormat("BuildingPart:{0}\r\n", buildingPart);
            builder.AppendFormat("Construction:{0}\r\n", construction);
            builder.AppendFormat("Type:{0}\r\n", errorElement.GetStringOrNull("./Type"));
            builder.AppendFormat("Text:{0}\r\n", errorElement.GetStringOrNull("./Txt"));
            builder.AppendFormat("Line:{0}\r\n", errorElement.GetStringOrNull("./Line"));
            builder.AppendFormat("Description:{0}\r\n", errorElement.GetStringOrNull("./Description"));

            var exception = new ElementsException(builder.ToString());
            Logger.NotifyUser(ErrorKey.UnknownErrorType, exception);
        }
    }
}
