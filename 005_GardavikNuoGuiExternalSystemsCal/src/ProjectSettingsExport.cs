/*
 * Writes the general settings file for the geometry calculation engine, at the path given by
 * ModelExport.GetNameOfAlgFile(true, false). Export opens one FormattedWriter and fills it in a
 * fixed sequence: project and product header lines, the calculation settings with their Dutch
 * labels, input file names at building and room level, output file names, output check flags,
 * language-specific text file paths and a closing data line. File names come from ModelExport and
 * ResultsImport, and room numbers come from UniqueNumbers. Project values come from the
 * NativeProjectData aspect, which the constructor reads once. Where a value is not known here, the
 * token from FormattedReplacer.GetMacro is written instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using Environment = Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    internal class ProjectSettingsExport
    {
        /// <summary>
        /// Shared by all instances; supplies the company, product name and version written in the
        /// header.
        /// </summary>
        private static readonly ProductInfo ProductInfo = new ProductInfo();
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProjectSettingsExport));
        private readonly VerticesExport _verticesExport;
        private readonly ModelExport _modelExport;
        private readonly ResultsImport _resultsImport;
        private readonly CalculationModuleType _callingCalculationType;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ProjectBase _project;
        /// <summary>
        /// Read once at construction. Settings and Environment are null-checked before use, but the
        /// other members read from it are dereferenced directly.
        /// </summary>
        private readonly NativeProjectData _projectData;
        private readonly IEnumerable<RoomBase> _calculatedRooms;
        private readonly string _engineDirectory;

        /// <summary>
        /// The calculationProcess argument only selects which NativeProjectData aspect is fetched
        /// and is not kept.
        /// </summary>
        public ProjectSettingsExport(VerticesExport verticesExport, ModelExport modelExport, ResultsImport resultsImport, CalculationModuleType callingCalculationType, UniqueNumbers uniqueNumbers, ProjectBase project, IEnumerable<RoomBase> calculatedRooms, string engineDirectory, CalculationProcessBase calculationProcess)
        {
            _verticesExport = verticesExport;
            _modelExport = modelExport;
            _resultsImport = resultsImport;
            _callingCalculationType = callingCalculationType;
            _uniqueNumbers = uniqueNumbers;
            _project = project;
            _projectData = project.GetAspectData<NativeProjectData>(calculationProcess);
            _calculatedRooms = calculatedRooms;
            _engineDirectory = engineDirectory;
        }

        public void Export(string cultureName)
        {
            // The using block closes the writer even when a later step throws, for example
            // GetCallingCalculationType for an unsupported calculation type.
            using (FormattedWriter fw = new FormattedWriter(_modelExport.GetNameOfAlgFile(true, false)))
            {
                // All steps write one after another into the same stream, so changing their order
                // changes the line layout of the file.
                ExportGeneralSettings(fw);
                ExportInputFileNames(fw);
                ExportOutputFileNames(fw);
                ExportOutputChecks(fw);
                ExportTextFileNames(fw, cultureName);

                // The value of _verticesExport.Cs is taken only after every other section is
                // written, and goes out as the last line together with the token for macro C.
                int numberOfVertices = _verticesExport.Cs;
                fw.WriteDataLine(numberOfVertices, FormattedReplacer.GetMacro("C"));
            }
        }

        private void ExportGeneralSettings(FormattedWriter fw)
        {
            string version = ProductInfo.ProductName + " " + ProductInfo.ProductVersion;
            // Captured once so that the date line and the time line below describe the same
            // instant. Both use the current culture's short date and long time patterns.
            DateTime now = DateTime.Now;
            // Free-text fields pass through FormattedWriter.CleanText before they are written.
            string projectName = FormattedWriter.CleanText(_project.Name);
            string description = FormattedWriter.CleanText(_project.Description);

            string referenceNumber = FormattedWriter.CleanText(_projectData.ProjectData.ReferenceNumber);
            // The reference line carries the contact person's Name, and the address line carries
            // the consultant's own Name.
            string consultantsReference = FormattedWriter.CleanText(_projectData.ProjectData.Consultant.ContactPerson.Name);
            string consultantsAddress = FormattedWriter.CleanText(_projectData.ProjectData.Consultant.Name);

            fw.WriteLine("{0}", projectName);
            fw.WriteLine("{0}", description);
            fw.WriteLine("{0}", ProductInfo.ProductCompany);
            fw.WriteLine("{0}", version);
            fw.WriteLine("{0}", now.ToShortDateString());
            fw.WriteLine("{0}", now.ToLongTimeString());
            fw.WriteLine("{0}", referenceNumber);
            fw.WriteLine("{0}", consultantsReference);
            fw.WriteLine("{0}", consultantsAddress);
            // An empty line separates the consultant block from the product version, which is
            // written a second time on its own line.
            fw.WriteLine(string.Empty);
            fw.WriteLine("{0}", ProductInfo.ProductVersion);
            // This call throws for any calculation type other than ExceedanceFrequency or
            // BuildingSimulation, so the rest of the file is not written in that case.
            int applicationType = GetCallingCalculationType(_callingCalculationType);
            fw.WriteCommentAndDataLine("Type applicatie (IFNUO=1 Koellast; =2 Gebouwsimulatie; =5 EPG; ...", applicationType);
            // Counts the same enumerable that ExportInputFileNames walks later, so this room count
            // matches the number of room file lines written there.
            int numberOfRooms = _calculatedRooms.Count();
            fw.WriteCommentAndDataLine("Aantal vertrekken", numberOfRooms);
            fw.WriteCommentAndDataLine("Klimaatfile", FormattedReplacer.GetMacro("ClimateFile"));
            fw.WriteCommentAndDataLine("Omschrijving klimaatfile", FormattedReplacer.GetMacro("ClimateFileDescription"));
            // GetLatitude returns 0 for ExceedanceFrequency and whenever no climate summary
            // exists. The label marks 0.0 as unknown.
            fw.WriteCommentAndDataLine(" RLAT - Breedtegraad lokatie weerfile (0.0=onbekend)", GetLatitude());
            fw.WriteCommentAndDataLine("Startdatum, aantal rekendagen en zomertijd (ja,nieuw=2,ja,oud=1,nee=0)", FormattedReplacer.GetMacro("StartDate"), FormattedReplacer.GetMacro("NumDays"), FormattedReplacer.GetMacro("DayLightSaving"));
            fw.WriteCommentAndDataLine("Einddatum", FormattedReplacer.GetMacro("EndDate"));
            fw.WriteCommentAndDataLine("Periode overschrijdingsuren tellen", 1);
            fw.WriteCommentAndDataLine("Overschrijdingstemperatuur 1", FormattedReplacer.GetMacro("OverrunTemperature1"));
            fw.WriteCommentAndDataLine("Overschrijdingstemperatuur 2", FormattedReplacer.GetMacro("OverrunTemperature2"));
            fw.WriteCommentAndDataLine("Hoek gebouw tov Zuid", 0.0);
            double groundReflection = GetGroundReflection();
            fw.WriteCommentAndDataLine("Grondreflectie omgeving gebouw", groundReflection);
            bool useDetailedHeatRadiationCalculation;
            GetProjectSettings(out useDetailedHeatRadiationCalculation);
            // Maps the flag to the codes in the label: true becomes 2 and false becomes 0. When
            // the project has no settings, GetProjectSettings leaves the flag true, so 2 is
            // written.
            fw.WriteCommentAndDataLine("Warmtestralingsber.: zichtfactoren eenvoudig(0) of gedetailleerd(2)", useDetailedHeatRadiationCalculation ? 2 : 0);
            // The label carries a second, tab-separated header row after the line break. The eight
            // values follow in that column order, mixing macro tokens with fixed numbers.
            fw.WriteCommentAndDataLine("Natuurlijke vent.: ventilatiestromen worden opgegeven(0) of berekend(1)\r\nINATVT0\tIWVELD\tIWBOUW\tIWBSCH\tGEBBDT\tGEBDPT\tGEBHGT\tDAKHK", FormattedReplacer.GetMacro("NaturalVentilationCalculationType"), FormattedReplacer.GetMacro("EnvironmentType"), 2, FormattedReplacer.GetMacro("ShelterLevel"), 10.0, 10.0, FormattedReplacer.GetMacro("BuildingHeight"), 0);
            fw.WriteCommentAndDataLine("Berekening volgens TOjuli: nee (0) of ja (1)\r\nITOJULI", FormattedReplacer.GetMacro("HasFlushVentilation"));
            fw.WriteCommentAndDataLine("Windgegevensfile", FormattedReplacer.GetMacro("WindCoeffsFile"));
            // Only the first two system flags come from macros; the remaining five columns are
            // always written as 0.
            fw.WriteCommentAndDataLine("Informatie over soort systeem, dat doorberekend wordt\r\nIBVAV\tIBMONB\tIEA43MZ\tIEA43GC\tIEA43ME\tIEA43ME2\tIEA43DSF", FormattedReplacer.GetMacro("HasVav"), FormattedReplacer.GetMacro("HasMechanicalUnbalance"), 0, 0, 0, 0, 0);
            fw.WriteCommentAndDataLine("Storingsgegevens\r\nstoring\tstartdag\tmaand\tjaar\tuur\taantal\tpercentage", 1, 1, 1964, 1, 0, 0);
        }

        /// <summary>
        /// Maps the calling module to the application type code: ExceedanceFrequency gives 1 and
        /// BuildingSimulation gives 2. The four other named types raise
        /// GeometryExportCalculationException, and any unlisted value raises
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static int GetCallingCalculationType(CalculationModuleType callingCalculationType)
        {
            int actualCalculationType;
            switch(callingCalculationType)
            {
                case CalculationModuleType.ExceedanceFrequency:
                    actualCalculationType = 1;
                    break;
                case CalculationModuleType.BuildingSimulation:
                    actualCalculationType = 2;
                    break;
                case CalculationModuleType.CoolingSupply:
                case CalculationModuleType.AirTemperature:
                case CalculationModuleType.BuildingSimulationForOpticalComfort:
                case CalculationModuleType.SolarSimulation:
                    throw new GeometryExportCalculationException("Calling calculation type is not supported by the geometry calculation");
                default:
                    throw new ArgumentOutOfRangeException("callingCalculationType");
            }
            return actualCalculationType;
        }

        /// <summary>
        /// Sets the flag to true first and overwrites it only when the project has settings. A null
        /// Settings object therefore selects the detailed calculation.
        /// </summary>
        private void GetProjectSettings(out bool useDetailedHeatRadiationCalculation)
        {
            useDetailedHeatRadiationCalculation = true;
            ProjectSettings settings = _projectData.Settings;
            if (settings == null)
                return;
            useDetailedHeatRadiationCalculation = settings.UseDetailedHeatRadiationCalculation;
        }

        /// <summary>
        /// Starts from Environment.DefaultGroundReflection and uses the project's own value only
        /// when an environment is defined. Otherwise it logs a warning and returns the default.
        /// Either value is cast to double.
        /// </summary>
        private double GetGroundReflection()
        {
            double rhoGrnd = (double)Environment.DefaultGroundReflection;
            Environment environment = _projectData.Environment;
            if (environment == null)
                Logger.Warn("Environment is not defined");
            else
                rhoGrnd = (double)environment.GroundReflection;
            return rhoGrnd;
        }

        /// <summary>
        /// Chooses the latitude by calling type: ExceedanceFrequency uses a fixed 0, and
        /// BuildingSimulation reads the building simulation climate summary. Every other type
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private double GetLatitude()
        {
            double latitude;
            switch (_callingCalculationType)
            {
                case CalculationModuleType.ExceedanceFrequency:
                    latitude = LatitudeForCoolingNeed;
                    break;
                case CalculationModuleType.BuildingSimulation:
                    latitude = LatitudeForBuildingSimulation;
                    break;
                case CalculationModuleType.CoolingSupply:
                case CalculationModuleType.AirTemperature:
                case CalculationModuleType.BuildingSimulationForOpticalComfort:
                case CalculationModuleType.SolarSimulation:
                    throw new ArgumentOutOfRangeException();
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return latitude;
        }

        private static double LatitudeForCoolingNeed
        {
            get { return 0; }
        }

        /// <summary>
        /// Reads Environment, Climate and ClimateBuildingSimulation without null checks. Only a
        /// missing Summary is tolerated, and it yields 0.
        /// </summary>
        private double LatitudeForBuildingSimulation
        {
            get
            {
                double latitude = 0;
                ClimateSummary climateSummary = _projectData.Environment.Climate.ClimateBuildingSimulation.Summary;
                if (climateSummary != null)
                    latitude = climateSummary.Latitude;
                return latitude;
            }
        }

        /// <summary>
        /// Each name is requested with flags (false, true), unlike the (true, false) used to open
        /// the settings file itself. The obstruction vertex line makes the same GetNameOfHoeFile
        /// call as the building vertex line, so both lines carry the same name.
        /// </summary>
        private void ExportInputFileNames(FormattedWriter fw)
        {
            fw.WriteLine("==> Overzicht invoerfiles op gebouwniveau");
            fw.WriteCommentAndDataLine("Filenaam uitstekende geveldelen", _modelExport.GetNameOfUgdFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam bouwfysische gegevens constructies", _modelExport.GetNameOfBfyFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam technische installatie", _modelExport.GetNameOfTchFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam met dagnummers van jaar", _modelExport.GetNameOfJrdFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam bedrijfsvoering", _modelExport.GetNameOfBdfFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam bedrijfsgebruik", _modelExport.GetNameOfGbkFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam interzonale ventilatie", _modelExport.GetNameOfIzvFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam te openen ramen", _modelExport.GetNameOfRmoFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam hoekpunten gebouw", _modelExport.GetNameOfHoeFile(false, true));
            fw.WriteCommentAndDataLine("Filenaam hoekpunten belemmeringen", _modelExport.GetNameOfHoeFile(false, true));
            fw.WriteLine("==> Overzicht invoerfiles op vertrekniveau");
            // Writes one unlabelled line per calculated room, in enumeration order. Each line
            // names the room file by the number UniqueNumbers assigns to that room.
            foreach (RoomBase calculatedRoom in _calculatedRooms)
            {
                int vertexRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(calculatedRoom);
                fw.WriteLine(_modelExport.GetNameOfVtrRoomFile(vertexRoomNumber, false, true));
            }
        }

        /// <summary>
        /// Writes the names of the files handled by ResultsImport, requested with the same (false,
        /// true) flags as the input names.
        /// </summary>
        private void ExportOutputFileNames(FormattedWriter fw)
        {
            fw.WriteLine("==> Overzicht uitvoerfiles");
            fw.WriteCommentAndDataLine("Uitvoerfile voor invoer", _resultsImport.GetNameOfAFile(false, true));
            fw.WriteCommentAndDataLine("Uitvoerfile voor rekenresultaten", _resultsImport.GetNameOfBFile(false, true));
            fw.WriteCommentAndDataLine("Testuitvoer deel A", _resultsImport.GetNameOfTsaFile(false, true));
            fw.WriteCommentAndDataLine("Testuitvoer deel B", _resultsImport.GetNameOfTsbFile(false, true));
            fw.WriteCommentAndDataLine("Uitvoer opp.temperaturen", _resultsImport.GetNameOfPmvFile(false, true));
            fw.WriteCommentAndDataLine("Uitvoer dagoverzichten-gegevens", _resultsImport.GetNameOfQq1File(false, true));
            fw.WriteCommentAndDataLine("Uitvoer centrale luchtbehandelingsinstallatie-gegevens", _resultsImport.GetNameOfQq2File(false, true));
        }

        /// <summary>
        /// Writes fixed flags that do not depend on the project: the seven check outputs are set to
        /// 0, and the two outputs to the QQ1 and QQ2 files are set to 1.
        /// </summary>
        private static void ExportOutputChecks(FormattedWriter fw)
        {
            fw.WriteLine("==> Overzicht controles tussenuitvoer");
            fw.WriteCommentAndDataLine("Controle uitvoer van ventilatiestromen van/naar vertrek", 0);
            fw.WriteCommentAndDataLine("Matrix voor/na ventilatie(1:TSA), Knooppunten, Alg. gegevens(2:TSB)", 0);
            fw.WriteCommentAndDataLine("Controle uitvoer van zicht- en uitwisselingsfactoren(1:A)", 0);
            fw.WriteCommentAndDataLine("Controle uitvoer van zongegevens op diverse orientaties(1/2:TSB)", 0);
            fw.WriteCommentAndDataLine("Controle uitvoer ventilatiegegevens(0=geen,1=dag,2=alles in TSB)", 0);
            fw.WriteCommentAndDataLine("Controle uitvoer vertrektemperaturen bij iteratie(1:TSB)", 0);
            fw.WriteCommentAndDataLine("Controle uitvoer oppervlaktetemperaturen in PMV-file", 0);
            fw.WriteCommentAndDataLine("Uitvoer dagoverzichten-gegevens in QQ1-file", 1);
            fw.WriteCommentAndDataLine("Uitvoer centrale installatie-gegevens in QQ2-file", 1);
        }

        /// <summary>
        /// The header announces 18 text files, and exactly 18 ids follow. Their order decides which
        /// line holds which file, so reordering the calls changes the layout.
        /// </summary>
        private void ExportTextFileNames(FormattedWriter fw, string cultureName)
        {
            fw.WriteLine("==> Overzicht *.ned-files");
            fw.WriteLine("Namen van de 18 verschillende tekstfiles");
            fw.WriteLine(GetTextFilePathCapitalized("t", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("v", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("f", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("b", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("r", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("i1", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("i2", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("i3", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("d1", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("p", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("j1", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("o1", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("o2", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("n", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("d2", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("o", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("j2", cultureName));
            fw.WriteLine(GetTextFilePathCapitalized("uit", cultureName));
        }

        /// <summary>
        /// Builds the path of one text file. A cultureName starting with "en" selects the "eng"
        /// extension; anything else, including null, selects "ned". The relative part is combined
        /// with the engine directory, and the whole result is upper-cased. For example, engine
        /// directory "calc", id "i1" and culture "en-GB" give "CALC\FORMW\VA114I1.ENG" on Windows.
        /// </summary>
        private string GetTextFilePathCapitalized(string id, string cultureName)
        {
            string languageConstant = cultureName != null && cultureName.StartsWith("en") ? "eng" : "ned";
            string formWPath = @"formw\va114" + id + "." + languageConstant;
            return System.IO.Path.Combine(_engineDirectory, formWPath).ToUpper();
        }
    }
}
