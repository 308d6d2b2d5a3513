/*
 * Builds the names and paths of the files a geometry export writes, and starts that export while
 * reporting progress. Export reports a start message at 0.0, creates a child progress object and a
 * new GeometryExport that receives this instance plus the stored dependencies, then reports an end
 * message at 1.0. File names take three shapes: project-wide names made from a fixed base and an
 * extension, per-room names with a zero-padded room index, and a few fixed literal names. Every
 * public name getter can prefix the mapping directory and upper-case the result.
 */
using System.IO;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    public class ModelExport
    {
        /// <summary>
        /// All fields are set once in the constructor and never reassigned, so one instance keeps
        /// the same context for the whole export.
        /// </summary>
        private readonly ResultsImport _resultsImport;
        private readonly CalculationModuleType _callingCalculationType;
        private readonly ProjectBase _project;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly string _engineDirectory;
        /// <summary>
        /// Used only to build full file paths. It is not handed to GeometryExport, which gets the
        /// paths through this instance's getters instead.
        /// </summary>
        private readonly string _mappingDirPath;
        private readonly CalculationProgress _calculationProgress;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly CancelationToken _cancelationToken;
        private readonly ModuleBase _module;

        /// <summary>
        /// Stores every argument as given, with no null checks, so a missing dependency only fails
        /// when it is first used. The last parameter, calculationProcess, is assigned before
        /// cancelationToken and module, but the order of assignment has no effect.
        /// </summary>
        public ModelExport(ResultsImport resultsImport, CalculationModuleType callingCalculationType, ProjectBase project, UniqueNumbers uniqueNumbers, string engineDirectory, string mappingDirPath, CalculationProgress calculationProgress, CancelationToken cancelationToken, ModuleBase module, CalculationProcessBase calculationProcess)
        {
            _resultsImport = resultsImport;
            _callingCalculationType = callingCalculationType;
            _project = project;
            _uniqueNumbers = uniqueNumbers;
            _engineDirectory = engineDirectory;
            _mappingDirPath = mappingDirPath;
            _calculationProgress = calculationProgress;
            _calculationProcess = calculationProcess;
            _cancelationToken = cancelationToken;
            _module = module;
        }

        /// <summary>
        /// Shared by the project-wide and per-room names. The pv names and paramall.i use their own
        /// literals, so changing this value does not rename them.
        /// </summary>
        private const string FileBaseName = "va114in";

        public void Export(string cultureName)
        {
            // The message is the two resource strings joined by one space, such as the begin text
            // followed by the export text.
            _calculationProgress.ReportProgress(0.0, string.Join(" ",
                    Properties.Resources.GeometryExportCalculation_CalculationBegin,
                    Properties.Resources.GeometryExportCalculation_ProgressUpdate_Export));

            // The nested export reports through this child object, created from the outer progress
            // with 1.0, rather than through the outer object.
            var exportProgress = _calculationProgress.CreateCalculationProgress(1.0);
            ExportModel(cultureName, exportProgress);

            // Reached only if ExportModel returns normally. An exception thrown during the export
            // skips the end report.
            _calculationProgress.ReportProgress(1.0, string.Join(" ",
                Properties.Resources.GeometryExportCalculation_CalculationEnd,
                Properties.Resources.GeometryExportCalculation_ProgressUpdate_Export));
        }

        private void ExportModel(string cultureName, CalculationProgress calculationProgress)
        {
            // Passing this lets GeometryExport call the name getters below. A new GeometryExport
            // is built on every call, so no export state is kept between calls.
            var geoExport = new GeometryExport(this, _resultsImport, _callingCalculationType, _project, _uniqueNumbers, _engineDirectory, calculationProgress, _cancelationToken, _module, _calculationProcess);
            geoExport.Export(cultureName);
        }

        private string GetFullExportFileName(string shortFileName)
        {
            // The short names passed here are always relative, so Path.Combine appends them to the
            // mapping directory.
            return Path.Combine(_mappingDirPath, shortFileName);
        }

        private static string AddExtension(string fileName, string extension)
        {
            // Plain concatenation with a dot, so "va114in" and "alg" give "va114in.alg".
            return fileName + "." + extension;
        }

        private static string GetShortProjectFileName(string extension)
        {
            return AddExtension(FileBaseName, extension);
        }

        private static string GetShortFileNameOfRoom(int roomIndex, string extension)
        {
            // The "000" format pads the index to at least three digits without cutting it short.
            // Index 7 with "cmf" gives "va114in007.cmf", 1234 gives "va114in1234.cmf", and -5
            // gives "va114in-005.cmf".
            return string.Format("{0}{1:000}.{2}", FileBaseName, roomIndex, extension);
        }

        /// <summary>
        /// Shows the pattern every getter follows: build the short name, optionally prefix the
        /// mapping directory, then optionally upper-case.
        /// </summary>
        public string GetNameOfAlgFile(bool withFullPath, bool capitalized)
        {
            var fileName = GetShortProjectFileName(@"alg");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }

            // ToUpper runs after the directory is added, so a full path comes back entirely
            // upper-cased, directory included. It uses the current thread culture, not the
            // cultureName passed to Export.
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfBfyFile(bool withFullPath, bool capitalized)
        {
            var fileName = GetShortProjectFileName(@"bfy");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }

            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfTchFile(bool withFullPath, bool capitalized)
        {
            // The project-wide tch name has no digits, which keeps it apart from the per-room tch
            // names built by GetNameOfTchRoomFile, such as "va114in003.tch".
            var fileName = GetShortProjectFileName(@"tch");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }

            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfJrdFile(bool withFullPath, bool capitalized)
        {
            var fileName = GetShortProjectFileName(@"jrd");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfBdfFile(bool withFullPath, bool capitalized)
        {
            // Matches the per-room bdf extension as well. Only the three-digit room index tells
            // the project file from a room file.
            var fileName = GetShortProjectFileName(@"bdf");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfGbkFile(bool withFullPath, bool capitalized)
        {
            var fileName = GetShortProjectFileName(@"gbk");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfIzvFile(bool withFullPath, bool capitalized)
        {
            var fileName = GetShortProjectFileName(@"izv");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfRmoFile(bool withFullPath, bool capitalized)
        {
            // Gives "va114in.rmo", while GetNameOfRmoRoomFile with index 12 gives
            // "va114in012.rmo".
            var fileName = GetShortProjectFileName(@"rmo");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfHoeFile(bool withFullPath, bool capitalized)
        {
            var fileName = GetShortProjectFileName(@"hoe");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfUgdFile(bool withFullPath, bool capitalized)
        {
            var fileName = GetShortProjectFileName(@"ugd");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfZpsFile(bool withFullPath, bool capitalized)
        {
            var fileName = GetShortProjectFileName(@"zps");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        /// <summary>
        /// The per-room getters differ from the project-wide ones only in taking roomIndex, which
        /// is formatted by GetShortFileNameOfRoom.
        /// </summary>
        public string GetNameOfCmfRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "cmf");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfRvwRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "rvw");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfTypRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "typ");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfVlkRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "vlk");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfVtrRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "vtr");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfIwpRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "iwp");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfMveRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "mve");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfNatRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            // Index 0 gives "va114in000.nat", so room indices are not shifted to start at one.
            var fileName = GetShortFileNameOfRoom(roomIndex, "nat");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfRmoRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "rmo");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfTchRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "tch");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfTelRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "tel");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfBdfRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var fileName = GetShortFileNameOfRoom(roomIndex, "bdf");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfParamAllFile(bool withFullPath, bool capitalized)
        {
            // A fixed name that does not use FileBaseName. With capitalization and no path it
            // becomes "PARAMALL.I".
            var fileName = "paramall.i";
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        public string GetNameOfKbgRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            // Like the other room files, the index is not range-checked, so any int produces a
            // name.
            var fileName = GetShortFileNameOfRoom(roomIndex, "kbg");
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }

        /// <summary>
        /// Each of the three pv getters passes its extension to GetPvFile and adds no logic of its
        /// own.
        /// </summary>
        public string GetNameOfPvVlkFile(bool withFullPath, bool capitalized)
        {
            return GetPvFile(withFullPath, capitalized, "vlk");
        }

        public string GetNameOfPvTypFile(bool withFullPath, bool capitalized)
        {
            return GetPvFile(withFullPath, capitalized, "typ");
        }

        public string GetNameOfPvProdFile(bool withFullPath, bool capitalized)
        {
            // "prod" is the only four-letter extension here. Nothing in the name building limits
            // extension length.
            return GetPvFile(withFullPath, capitalized, "prod");
        }

        private string GetPvFile(bool withFullPath, bool capitalized, string extension)
        {
            // Uses the literal base "va114inpv" instead of FileBaseName, so "typ" gives
            // "va114inpv.typ". It has no room index, which keeps it apart from the per-room typ
            // and vlk names.
            var fileName = "va114inpv." + extension;
            if (withFullPath)
            {
                fileName = GetFullExportFileName(fileName);
            }
            return capitalized ? fileName.ToUpper() : fileName;
        }
    }
}
