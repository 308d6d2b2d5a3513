/*
 * Builds the input file set for the building simulation engine. Export reports a begin message and
 * hands a child progress object, along with the captured project, building group, numbering,
 * process, module and cancellation check, to a new BuildingSimulationExport. It reports the end
 * message only when that export returns true. The instance passes itself to
 * BuildingSimulationExport, and the schedule and settings exporters call its name getters. Every
 * name getter follows one scheme: a short name from the va114in base or a fixed stem, optionally
 * joined to the export directory, then optionally upper-cased as a whole.
 */
using System;
using System.IO;
using System.Linq;

using Gardavik.Plugin.Framework;


using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Exports the rooms to the building simulation model files
    /// </summary>
    internal class ModelExport
    {
        #region Fields

        /// <summary>
        /// Numbering service forwarded unchanged to BuildingSimulationExport; within this class
        /// only ExportModel touches it.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        private readonly ProjectBase _project;
        private readonly GroupBase _buildingGroup;
        private readonly CalculationProgress _calculationProgress;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly ModuleBase _module;
        /// <summary>
        /// Directory that every withFullPath name is combined with through Path.Combine. It is
        /// neither checked nor created here, and a null value makes Path.Combine throw as soon as a
        /// full path is requested.
        /// </summary>
        private readonly string _exportDir;

        /// <summary>
        /// Cancellation check forwarded to BuildingSimulationExport. Export itself never calls it,
        /// so cancellation is only observed inside that export.
        /// </summary>
        private readonly Func<bool> _checkCancelationFunc;

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new <see cref="ModelExport"/>
        /// </summary>
        public ModelExport(ProjectBase project, GroupBase buildingGroup, CalculationProgress calculationProgress,
                           UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess, ModuleBase module, string exportDir, Func<bool> checkCancelationFunc)
        {
            // Arguments are stored as given without null checks, so a missing dependency surfaces
            // only when Export or a name getter first uses it.
            _project = project;
            _buildingGroup = buildingGroup;
            _calculationProgress = calculationProgress;
            _calculationProcess = calculationProcess;
            _module = module;
            _exportDir = exportDir;

            _checkCancelationFunc = checkCancelationFunc;
            this._uniqueNumbers = uniqueNumbers;
        }

        #endregion

        #region ExportModel

        /// <summary>
        /// Creates the input files for the building simulation calculation
        /// </summary>
        public void Export()
        {
            // Reports 0.0 with the begin and export resource texts joined by a single space,
            // before any file is produced.
            _calculationProgress.ReportProgress(0.0, string.Join(" ", Properties.Resources.BuildingSimulation_ProgressUpdate_Begin, Properties.Resources.BuildingSimulation_ProgressUpdate_Export));

            // Progress during the actual export goes through this child object rather than the
            // outer one.
            var calculationProgress = _calculationProgress.CreateCalculationProgress(1.0);
            // A false result skips the final 1.0 report, so the end message appears only after the
            // export returns true.
            if (!ExportModel(calculationProgress))
            {
                return;
            }

            _calculationProgress.ReportProgress(1.0, string.Join(" ", Properties.Resources.BuildingSimulation_ProgressUpdate_End, Properties.Resources.BuildingSimulation_ProgressUpdate_Export));
        }

        private bool ExportModel(CalculationProgress calculationProgress)
        {
            // A fresh BuildingSimulationExport is created on each call and receives this instance
            // together with the captured state; its boolean result is returned unchanged.
            var buildingSimulationExport = new BuildingSimulationExport(this, _project, _buildingGroup, _uniqueNumbers, calculationProgress, 
                                                                        _calculationProcess, _module, _checkCancelationFunc);
            return buildingSimulationExport.Export();
        }

        #endregion

        #region Navik
        /// <summary>
        /// Shared stem of the project-wide and per-room file names. The dat files and paramall.i
        /// use their own fixed stems instead.
        /// </summary>
        private const string FileBaseName = "va114in";

        /// <summary>
        /// Only the withFullPath branches of the getters call this, after the short name is
        /// complete.
        /// </summary>
        private string GetFullExportFileName(string shortFileName)
        {
            return Path.Combine(_exportDir, shortFileName);
        }

        private static string AddExtension(string fileName, string extension)
        {
            // Nothing checks for an existing dot, so AddExtension("altrnac", "dat") simply gives
            // "altrnac.dat".
            return fileName + "." + extension;
        }

        private static string GetShortProjectFileName(string extension)
        {
            return AddExtension(FileBaseName, extension);
        }

        /// <summary>
        /// The room index is zero-padded to at least three digits: index 7 with "vtr" gives
        /// "va114in007.vtr". Index 1234 gives "va114in1234.vtr", because the format widens rather
        /// than truncates.
        /// </summary>
        private static string GetShortFileNameOfRoom(int roomIndex, string extension)
        {
            return string.Format("{0}{1:000}.{2}", FileBaseName, roomIndex, extension);
        }

        /// <summary>
        /// Example: GetNameOfAlgFile(false, true) gives "VA114IN.ALG". With withFullPath true, the
        /// export directory is prepended first, so upper-casing also changes the directory part;
        /// ToUpper uses the current culture.
        /// </summary>
        public string GetNameOfAlgFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("alg");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Same scheme with extension prj, giving "va114in.prj".
        /// </summary>
        public string GetNameOfPrjFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("prj");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Same scheme with extension bfy, giving "va114in.bfy".
        /// </summary>
        public string GetNameOfBfyFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("bfy");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Project-wide "va114in.tch". GetNameOfTchRoomFile uses the same extension but inserts a
        /// room number, so the two names differ.
        /// </summary>
        public string GetNameOfTchFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("tch");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Uses a fixed stem instead of FileBaseName: "altrnac.dat", or "ALTRNAC.DAT" when
        /// capitalized.
        /// </summary>
        public string GetNameOfAltAcFile(bool withFullPath, bool capitalized)
        {
            var result = AddExtension("altrnac", "dat");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Fixed stem again, giving "altrnca.dat".
        /// </summary>
        public string GetNameOfAltCaFile(bool withFullPath, bool capitalized)
        {
            var result = AddExtension("altrnca", "dat");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Fixed stem again, giving "distinv.dat".
        /// </summary>
        public string GetNameOfDistFile(bool withFullPath, bool capitalized)
        {
            var result = AddExtension("distinv", "dat");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Fixed stem again, giving "opwek.dat".
        /// </summary>
        public string GetNameOfGenerationFile(bool withFullPath, bool capitalized)
        {
            var result = AddExtension("opwek", "dat");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Same scheme with extension jrd, giving "va114in.jrd".
        /// </summary>
        public string GetNameOfJrdFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("jrd");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// OperationScheduleExport writes this file using the full, non-capitalized path and prints
        /// the capitalized short name "VA114IN.BDF" in its header.
        /// </summary>
        public string GetNameOfBdfFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("bdf");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Same scheme with extension gbk, giving "va114in.gbk".
        /// </summary>
        public string GetNameOfGbkFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("gbk");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Same scheme with extension izv, giving "va114in.izv".
        /// </summary>
        public string GetNameOfIzvFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("izv");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Project-level "va114in.rmo", distinct from the per-room names such as "va114in003.rmo".
        /// </summary>
        public string GetNameOfRmoFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("rmo");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Same scheme with extension woc, giving "va114in.woc".
        /// </summary>
        public string GetNameOfWocFile(bool withFullPath, bool capitalized)
        {
            var result = GetShortProjectFileName("woc");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// Per-room variant: room index 12 gives "va114in012.vtr". The withFullPath and capitalized
        /// flags work as in the project-wide getters.
        /// </summary>
        public string GetNameOfVtrRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "vtr");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Per-room iwp name, e.g. "va114in012.iwp".
        /// </summary>
        public string GetNameOfIwpRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "iwp");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Per-room mve name, e.g. "va114in012.mve".
        /// </summary>
        public string GetNameOfMveRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "mve");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Per-room nat name, e.g. "va114in012.nat".
        /// </summary>
        public string GetNameOfNatRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "nat");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Per-room rmo name, which differs from the project-level "va114in.rmo" by the padded
        /// index.
        /// </summary>
        public string GetNameOfRmoRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "rmo");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Per-room tch name, e.g. "va114in012.tch".
        /// </summary>
        public string GetNameOfTchRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "tch");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Per-room tel name, e.g. "va114in012.tel".
        /// </summary>
        public string GetNameOfTelRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "tel");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Per-room bdf name, e.g. "va114in012.bdf", which is separate from the project-wide bdf
        /// schedule file.
        /// </summary>
        public string GetNameOfBdfRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "bdf");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        /// <summary>
        /// Per-room kbg name, e.g. "va114in012.kbg".
        /// </summary>
        public string GetNameOfKbgRoomFile(int roomIndex, bool withFullPath, bool capitalized)
        {
            var result = GetShortFileNameOfRoom(roomIndex, "kbg");
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }

        /// <summary>
        /// This is the only name built without any helper: the literal "paramall.i", which becomes
        /// "PARAMALL.I" when capitalized.
        /// </summary>
        public string GetNameOfParamAllFile(bool withFullPath, bool capitalized)
        {
            var result = "paramall.i";
            if (withFullPath)
            {
                result = GetFullExportFileName(result);
            }
            if (!capitalized)
            {
                return result;
            }
            return result.ToUpper();
        }
        #endregion
    }
}
