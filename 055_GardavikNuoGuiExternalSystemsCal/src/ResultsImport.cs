/*
 * Reads back what the external cooling need engine produced and stores it in the project.
 * TryImport first logs every entry of the optional error file, then, only when both the XML
 * results file and the text report exist, saves both texts as report results and parses the XML.
 * ImportBuilding stores the first Building element's totals and hands its Rooms to ImportRoom,
 * which finds each room through UniqueNumbers and attaches its results. Error texts come from a
 * lookup table read once from the engine directory and shared by all instances. Progress is
 * reported at 0, 0.01 and 0.99.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    public class ResultsImport
    {
        private readonly CalculationProcessBase _calculationProcess;
        private readonly CalculationProgress _calculationProgress;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly string _mappingDirPath;
        private readonly string _resultsFilePath;
        private readonly string _errorFilePath;
        private readonly string _engineDirectory;
        /// <summary>
        /// A new NumberFormatInfo is culture-independent, so engine values such as "12.5" parse the
        /// same way on any machine culture.
        /// </summary>
        private readonly NumberFormatInfo _nfi = new NumberFormatInfo();
        /// <summary>
        /// Static and filled on first use, so the engine directory of whichever instance first
        /// needs a message decides the table for the whole process.
        /// </summary>
        private static Dictionary<int, string> _errorMessages;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ResultsImport));
        /// <summary>
        /// Written with backslashes; ReadErrorMessages converts them to the platform separator
        /// before use.
        /// </summary>
        private const string ErrorMessagesSubPath = "Documents\\Nl\\HeatloadErrors.txt";


        public ResultsImport(CalculationProcessBase calculationProcess, CalculationProgress calculationProgress, UniqueNumbers uniqueNumbers, string mappingDirPath, string resultsFilePath, string errorFilePath, string engineDirectory)
        {
            _calculationProcess = calculationProcess;
            _calculationProgress = calculationProgress;
            _uniqueNumbers = uniqueNumbers;
            _mappingDirPath = mappingDirPath;
            _resultsFilePath = resultsFilePath;
            _errorFilePath = errorFilePath;
            _engineDirectory = engineDirectory;
        }

        /// <summary>
        /// Returns true only if both output files exist and parsing them throws nothing. When a
        /// file is missing it returns false without logging or calling ReportError. ImportErrors
        /// runs outside the try, so its exceptions reach the caller.
        /// </summary>
        public bool TryImport(ModuleBase module)
        {
            _calculationProgress.ReportProgress(0, Resources.ResultsImport_Results);

            _calculationProgress.ReportProgress(0.01, Resources.ResultsImport_Errors);
            ImportErrors();

            var reportFileName = Path.Combine(_mappingDirPath, "KoellastUitvoer.txt");
            
            var importSucceeded = File.Exists(_resultsFilePath) && File.Exists(reportFileName);
            if (importSucceeded)
            {
                try
                {
                    ImportResults(module, reportFileName);
                }
                catch (Exception exception)
                {
                    Logger.Fatal(string.Format(Resources.CoolingNeedCalculation_CalculationEndedByMappingError, exception.Message));
                    _calculationProcess.ReportError();
                    importSucceeded = false;
                }
            }

            _calculationProgress.ReportProgress(0.99, Resources.ResultsImport_End);

            return importSucceeded;
        }

        private void ImportResults(ModuleBase module, string reportFileName)
        {
            var resultData = new CoolingNeedReportResults();
            module.Host.Project.SetResultData(resultData, _calculationProcess);

            resultData.Report = File.ReadAllText(reportFileName);
            resultData.XmlReport = File.ReadAllText(_resultsFilePath);

            // The XML is parsed from the text just stored, so the saved XmlReport and the imported
            // values come from the same content.
            var xCoolingNeedReturn = XDocument.Parse(resultData.XmlReport);
            ImportBuilding(xCoolingNeedReturn, module);
        }

        private void ImportBuilding(XContainer parentElement, ModuleBase module)
        {
            // Only the first Building element found at any depth is used; any further ones are
            // ignored.
            var buildingElement = parentElement.Descendants("Building").FirstOrDefault();
            if (buildingElement != null)
            {
                var monthElement = buildingElement.Element("BuildingMonthMax");
                // When an element is missing, integers fall back to 0 and doubles to NaN, so the
                // import still goes on. A value that is present but malformed throws
                // FormatException, which TryImport catches.
                var month = monthElement == null ? 0 : Int32.Parse(monthElement.Value, _nfi);

                var totalsElement = buildingElement.Element("BuildingTotals");
                if (totalsElement != null)
                {
                    // The monthElement variable is reused for each totals child, whatever that
                    // child's name is.
                    monthElement = totalsElement.Element("BuildingMaxTime");
                    var hourOfDay = monthElement == null ? 0 : Int32.Parse(monthElement.Value, _nfi);

                    monthElement = totalsElement.Element("BuildingMaxSensible");
                    var maxSensibleCoolingNeed = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    monthElement = totalsElement.Element("BuildingMaxLatent");
                    var maxLatentCoolingNeed = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    monthElement = totalsElement.Element("BuildingMaxTotal");
                    var maxCoolingNeed = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    monthElement = totalsElement.Element("BuildingIndicator1");
                    var maxCoolingNeedPerSquareMeter = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    monthElement = totalsElement.Element("BuildingIndicator2");
                    var maxCoolingNeedPerCubicMeter = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);
                    module.Host.Project.SetResultData(new CoolingNeedBuildingResults
                    {
                        Month = month,
                        HourOfDay = hourOfDay,
                        MaxSensibleCoolingNeed = (PowerInWatt)maxSensibleCoolingNeed,
                        MaxLatentCoolingNeed = (PowerInWatt)maxLatentCoolingNeed,
                        MaxCoolingNeed = (PowerInWatt)maxCoolingNeed,
                        MaxCoolingNeedPerSquareMeter = (PowerInWattPerMeter2)maxCoolingNeedPerSquareMeter,
                        MaxCoolingNeedPerCubicMeter = (PowerInWattPerMeter3)maxCoolingNeedPerCubicMeter
                    }, _calculationProcess);
                }
                else
                {
                    Logger.Warn("The building totals are missing in the calculation output");
                }

                // Rooms are imported even when the building totals are missing, but not when the
                // Building element is missing.
                ImportRooms(buildingElement);
            }
            else
            {
                Logger.Warn("The building results are missing in the calculation output");
            }
        }

        private void ImportRooms(XContainer parentElement)
        {
            var roomsElement = parentElement.Element("Rooms");
            if (roomsElement != null)
            {
                foreach (var roomElement in roomsElement.Elements("Room"))
                {
                    ImportRoom(roomElement);
                }
            }
            else
            {
                Logger.Warn("The room results are missing in the calculation output");
            }
        }

        private void ImportRoom(XElement roomElement)
        {
            var roomNumberElement = roomElement.Attribute("Number");
            // A room without a Number attribute is looked up as number 0.
            var roomNumber = roomNumberElement == null ? 0 : Int32.Parse(roomNumberElement.Value, _nfi);
            var room = _uniqueNumbers.GetRoom(roomNumber);

            // A room with no RoomTotals is skipped without a warning; only a missing ForRoomTotal
            // is logged.
            var totalsElement = roomElement.Element("RoomTotals");
            if (totalsElement != null)
            {
                var monthElement = totalsElement.Element("MonthMax");
                var month = monthElement == null ? 0 : Int32.Parse(monthElement.Value, _nfi);

                var loadElement = totalsElement.Element("ForRoomTotal");
                if (loadElement != null)
                {
                    monthElement = loadElement.Element("TimeMax");
                    var hourOfDay = monthElement == null ? 0 : Int32.Parse(monthElement.Value, _nfi);

                    monthElement = loadElement.Element("SensibleMax");
                    var maxSensibleCoolingNeed = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    monthElement = loadElement.Element("LatentMax");
                    var maxLatentCoolingNeed = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    monthElement = loadElement.Element("CoolingLoadMax");
                    var maxCoolingNeed = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    monthElement = loadElement.Element("RoomIndicator1");
                    var maxCoolingNeedPerSquareMeter = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    monthElement = loadElement.Element("RoomIndicator2");
                    var maxCoolingNeedPerCubicMeter = monthElement == null ? Double.NaN : Double.Parse(monthElement.Value, _nfi);

                    room.SetResultData(new CoolingNeedRoomResults
                    {
                        Month = month,
                        HourOfDay = hourOfDay,
                        MaxSensibleCoolingNeed = (PowerInWatt)maxSensibleCoolingNeed,
                        MaxLatentCoolingNeed = (PowerInWatt)maxLatentCoolingNeed,
                        MaxCoolingNeed = (PowerInWatt)maxCoolingNeed,
                        MaxCoolingNeedPerSquareMeter = (PowerInWattPerMeter2)maxCoolingNeedPerSquareMeter,
                        MaxCoolingNeedPerCubicMeter = (PowerInWattPerMeter3)maxCoolingNeedPerCubicMeter
                    }, _calculationProcess);
                    // The per-square-meter maximum is also stored on its own as a per-area result,
                    // next to the full room results.
                    room.SetResultData(new CoolingNeedPerAreaResults
                    {
                        CoolingNeedPerSquareMeter = (PowerInWattPerMeter2)maxCoolingNeedPerSquareMeter
                    }, _calculationProcess);
                }
                else
                {
                    Logger.Warn("The room totals are missing in the calculation output");
                }
            }
        }

        /// <summary>
        /// The error file is optional; when it is missing nothing is logged and the import goes on.
        /// </summary>
        private void ImportErrors()
        {
            if (File.Exists(_errorFilePath))
            {
                var xDocuments = XDocument.Load(_errorFilePath);
                ImportErrors(xDocuments);
            }
        }

        private void ImportErrors(XContainer parentElement)
        {
            // Error elements are collected at any depth, not only as direct children of the root.
            foreach (var errorElement in parentElement.Descendants().Where(el => el.Name == "Error"))
            {
                var typeElement = errorElement.Element("Type");
                // A missing Type counts as 0, which maps to Error. A missing Number becomes -1,
                // which yields a text only if the messages file lists that code, though looking it
                // up still loads the messages file.
                var typeNumber = typeElement == null ? 0 : Int32.Parse(typeElement.Value, _nfi);

                var numberElement = errorElement.Element("Number");
                var number = numberElement == null ? -1 : Int32.Parse(numberElement.Value, _nfi);
                var errorMessage = GetErrorMessage(number);

                var textElement = errorElement.Element("Txt");
                var textValue = textElement == null ? "" : textElement.Value;

                var roomElement = errorElement.Element("Room_number");
                var roomNumber = roomElement == null ? -1 : Int32.Parse(roomElement.Value, _nfi);
                var room = _uniqueNumbers.GetRoom(roomNumber);

                // The table text and the engine's own text are joined with "; ". For example,
                // table text "A" and Txt "B" give "A; B", and a found room adds its string form,
                // giving "A; B; room". If both texts are empty, the message is empty or holds only
                // the room.
                string message;
                if (errorMessage.Length == 0)
                    message = textValue;
                else if (textValue.Length == 0)
                    message = errorMessage;
                else
                    message = errorMessage + "; " + textValue;
                if (room != null)
                {
                    message = $@"{message}; {room}";
                }

                // A type number outside 0 to 4 throws ArgumentOutOfRangeException here, which ends
                // the error import and leaves TryImport, because that call is not inside its try.
                ErrorType errorType = ConvertErrorTypeNumberToErrorType(typeNumber);
                switch (errorType)
                {
                    case ErrorType.Error:
                        Logger.Fatal(message);
                        break;
                    case ErrorType.Warning:
                        Logger.Warn(message);
                        break;
                    case ErrorType.Info:
                        Logger.Info(message);
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, errorType));
                }
            }
        }

        /// <summary>
        /// Maps 0 and 1 to Error, 2 and 3 to Warning, and 4 to Info.
        /// </summary>
        private static ErrorType ConvertErrorTypeNumberToErrorType(int errorTypeNumber)
        {
            ErrorType errorType;
            switch (errorTypeNumber)
            {
                case 0:
                case 1:
                    errorType = ErrorType.Error;
                    break;
                case 2:
                case 3:
                    errorType = ErrorType.Warning;
                    break;
                case 4:
                    errorType = ErrorType.Info;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(errorTypeNumber), errorTypeNumber, Resources.Exception_ValueNotHandled);
            }
            return errorType;
        }

        /// <summary>
        /// The dictionary is assigned before it is filled, so if ReadErrorMessages throws, later
        /// calls see a non-null, possibly partial table and do not try to read the file again. An
        /// unknown code yields an empty string.
        /// </summary>
        private string GetErrorMessage(int errorNumber)
        {
            if (_errorMessages == null)
            {
                _errorMessages = new Dictionary<int, string>();
                ReadErrorMessages();
            }
            return _errorMessages.TryGetValue(errorNumber, out var errorMessage) ? errorMessage : "";
        }

        private void ReadErrorMessages()
        {
            // A missing messages file throws CoolingNeedCalculationException, which is not caught
            // during error import.
            var filename = Path.Combine(_engineDirectory, ErrorMessagesSubPath.Replace('\\', Path.DirectorySeparatorChar));
            if (!File.Exists(filename))
                throw new CoolingNeedCalculationException("Cannot find the error-messages file '" + filename + "'");

            using (var reader = new StreamReader(filename))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The line is split at the first comma only, so "12,Text, more" gives code 12
                    // and the text "Text, more". Lines without a comma or with a non-integer code
                    // are skipped, and a repeated code makes Dictionary.Add throw.
                    var s = line.Split(new[] { ',' }, 2);
                    if (s.Length == 2 && int.TryParse(s[0], out var code))
                    {
                        _errorMessages.Add(code, s[1]);
                    }
                }
            }
        }
    }
}
