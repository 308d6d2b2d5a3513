/*
 * Runs an external conversion executable that turns a climate file into a .kln file for a chosen
 * date range, and records the name of the produced file. Run clears the last error and calls
 * LaunchProcess. LaunchProcess builds a command line from the source directory, the file name, the
 * climate-files directory, both dates as yyyyMMdd, the description and the year type, then waits
 * for the tool to exit. Exit code 0 counts as success; other codes are mapped to messages. The
 * engine and temp directories are cached statically, while the climate-files directory is re-read
 * from settings on every access.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport
{
    internal class ConversionTool : IConversionTool
    {
        private static string _engineDirectory;
        private static string _tempDirectory;
        private string _lastErrorMessage;

        private static string EngineDirectory
        {
            get { return _engineDirectory ?? (_engineDirectory = OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().BuildingSimulationEngineFolder)); }
        }
        private static string ClimateFilesDirectory
        {
            // Not cached: each access resolves the setting again, so its three uses in one run
            // each read the current value.
            get { return OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().ClimateFiles); }
        }
        private static string TempDirectory
        {
            get { return _tempDirectory ?? (_tempDirectory = OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().TempLocation)); }
        }
        public bool Run(string climateFileName, DateTime startDate, DateTime endDate, string description, string yearType, StationType stationType)
        {
            bool success = false;

            _lastErrorMessage = string.Empty;

            try
            {
                int exitCode = LaunchProcess(climateFileName, startDate, endDate, description, yearType, stationType);

                success = exitCode == 0;

                // Codes not listed fall to the default branch. This includes -1 from a missing
                // executable, whose message LaunchProcess has already set.
                if (!success)
                {
                    switch (exitCode)
                    {
                        case 1:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode1, climateFileName);
                            break;
                        case 2:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode2, startDate);
                            break;
                        case 3:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode3, endDate);
                            break;
                        case 4:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode4);
                            break;
                        case 5:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode5);
                            break;
                        case 6:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode6);
                            break;
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode7to10, exitCode);
                            break;
                        case 11:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode11, climateFileName);
                            break;
                        case 12:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode12, ClimateFilesDirectory);
                            break;
                        case 13:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode13, startDate, endDate);
                            break;
                        case 14:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode14);
                            break;
                        case 15:
                            _lastErrorMessage = string.Format(Resources.ConversionExitCode15, climateFileName);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // success is still false here, because it only becomes true on exit code 0 and
                // nothing after that assignment is reached on that path.
                _lastErrorMessage = string.Format(Resources.ConversionUnexpectedError, ex.Message);
            }

            return success;
        }

        public string RequestLastErrorMessage()
        {
            return _lastErrorMessage;
        }
        /// <summary>
        /// Set only after a successful conversion, so after a failed run it still holds the
        /// previous run's name.
        /// </summary>
        public string GeneratedClimateFileName { get; private set; }

        /// <summary>
        /// Wraps a value in double quotes using the Windows command-line escaping rules, so the
        /// tool sees it as one argument with its text unchanged. A run of n backslashes before a
        /// quote becomes 2n+1 backslashes followed by the quote. Backslashes elsewhere pass through
        /// as they are. For example, a"b becomes "a\"b". A null value gives "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value ?? string.Empty)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    // The count is held back until the next character shows whether these
                    // backslashes precede a quote.
                    continue;
                }
                // For x\" the count is 1 when the quote arrives, so three backslashes and then the
                // quote are appended. Before any other character the backslashes are written back
                // unchanged.
                builder.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
                builder.Append(ch);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote. For
            // example, C:\dir\ becomes "C:\dir\\".
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        private int LaunchProcess(string climateFileName, DateTime startDate, DateTime endDate, string description, string yearType, StationType stationType)
        {
            int exitCode = -1;

            string execName = Path.Combine(EngineDirectory, "ClimateFileConversion.exe");
            if (!File.Exists(execName))
            {
                _lastErrorMessage = string.Format(Resources.ConversionToolNotFound, execName);
            }
            else
            {
                // For a bare file name this may be empty or null, and QuoteArgument turns either
                // into an empty quoted argument.
                string climateFileDir = Path.GetDirectoryName(climateFileName);
                string fileName = Path.GetFileName(climateFileName);
                var psInfo = new ProcessStartInfo
                {
                    CreateNoWindow = true,
                    FileName = execName,
                    UseShellExecute = false,
                    WorkingDirectory = TempDirectory
                };
                // Eight digits with no separators, year then month then day. The same strings are
                // reused below to build the generated file name.
                string startDateString = startDate.ToString("yyyyMMdd");
                string endDateString = endDate.ToString("yyyyMMdd");
                // The paths and the description go through QuoteArgument, and yearType is passed
                // bare.
                psInfo.Arguments = QuoteArgument(climateFileDir) + " " + QuoteArgument(fileName) + " " + QuoteArgument(ClimateFilesDirectory) + " " + startDateString + " " + endDateString + " " + QuoteArgument(description) + " " + yearType;
                using (Process process = Process.Start(psInfo))
                {
                    if (process != null)
                    {
                        process.WaitForExit();
                        exitCode = process.ExitCode;
                        // For a non-scenario station, station.epw with date strings S and E yields
                        // station_SE.kln. A scenario yields just station.kln.
                        if (exitCode == 0)
                        {
                            // The filename for a scenario contains the name supplied by the user under menu "Scenario".
                            GeneratedClimateFileName = stationType == StationType.SCENARIO ? Path.GetFileNameWithoutExtension(climateFileName) + ".kln" : Path.GetFileNameWithoutExtension(climateFileName) + "_" + startDateString + endDateString + ".kln";
                        }
                    }
                }
            }

            return exitCode;
        }
    }
}
