/*
 * Reads back the results of an external calculation from files in a mapping directory and turns
 * its melding file into log entries. Import treats the existence of the control file as its
 * success result. Then, if the melding file exists, Import patches that file on disk into loadable
 * XML, loads it and walks every message element. Each message's text is classified by marker
 * substrings as fatal, warning or ignored, flattened to one line, stripped of the markers and
 * logged. The GetNameOf methods share one pattern for naming the engine's files, either as short
 * names or resolved under the mapping directory, and optionally upper-cased.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using log4net;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    public class ResultsImport
    {
        #region Private properties

        /// <summary>
        /// Directory that every GetNameOf method combines with its short name, through
        /// Path.Combine, when withFullPath is true.
        /// </summary>
        private readonly string _mappingDirPath;
        private const string FileBaseName = "uitvoer";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ResultsImport));
        
        #endregion

        #region Public properties

        /// <summary>
        /// Must be assigned before Import runs, because Import calls it without a null check and an
        /// unset value throws NullReferenceException.
        /// </summary>
        public CalculationProgress CalculationProgress { get; set; }

        #endregion

        #region Constructor

        public ResultsImport(string mappingDirPath)
        {
            _mappingDirPath = mappingDirPath;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns true only when the control file exists. The melding file is processed whether or
        /// not that check passed, and a missing melding file is not treated as an error. The two
        /// progress shares reported here, 0.99 and 0.01, sum to 1.0.
        /// </summary>
        public bool Import()
        {
            var outputControlFilePath = GetNameOfControlFile(true, false);
            var result = File.Exists(outputControlFilePath);
            CalculationProgress.ReportProgress(0.99, Resources.ResultsImport_Errors);
            var outputMessageFilePath = GetNameOfMeldingFile(true, false);
            if (File.Exists(outputMessageFilePath))
            {
                ImportErrors(LoadErrorFile(outputMessageFilePath));    
            }
            
            CalculationProgress.ReportProgress(0.01, Resources.ResultsImport_End);

            return result;
        }

        private static System.Xml.Linq.XDocument LoadErrorFile(string errorFilePath)
        {
            // The repair has to come first because the raw file is not loadable as XML. If the
            // text is still malformed after the repair, Load throws and the exception propagates
            // out of Import.
            RepairErrorFile(errorFilePath);
            return System.Xml.Linq.XDocument.Load(errorFilePath);    
        }

        /// <summary>
        /// Rewrites the file in place. It escapes &lt;, &gt; and &amp; only where they stand alone
        /// between single spaces, so "a &lt; b" becomes "a &amp;lt; b" while "a&lt;b" is left as it
        /// is. It then appends closing tags for an open message element and the root element.
        /// Because the result is saved to disk, every call appends those tags again.
        /// </summary>
        private static void RepairErrorFile(string errorFilePath)
        {
            string xml = File.ReadAllText(errorFilePath);
            xml = Regex.Replace(xml, " < ", " &lt; ");
            xml = Regex.Replace(xml, " > ", " &gt; ");
            xml = Regex.Replace(xml, " & ", " &amp; ");
            xml += "</message></MessagesBuildingSimulation>";
            File.WriteAllText(errorFilePath, xml);            
        }

        private static void ImportErrors(System.Xml.Linq.XContainer parentElement)
        {
            // Element names are matched case-insensitively on the local name, so namespaces are
            // ignored. Descendants searches every depth, not only the direct children.
            var messageElements = parentElement.Descendants().Where(el => el.Name.LocalName.ToLowerInvariant() == "message");
            foreach (var messageElement in messageElements)
            {
                ParseAndImportMessage(messageElement);    
            }
        }

        private static void ParseAndImportMessage(System.Xml.Linq.XElement messageElement)
        {
            string message;
            // A negative type means the text held none of the markers GetErrorType looks for, so
            // the message is dropped without being logged.
            int result = ParseMessage(messageElement.Value, out message);
            if (result >= 0)
            {
                ImportError(message, result);
            }
        }

        private static int ParseMessage(string rawMessage, out string description)
        {
            // The type is taken from the raw text, before CleanErrorLine removes the markers it
            // tests for.
            var errorType = GetErrorType(rawMessage);
            // Removes "\r", turns a period plus newline into a space and turns any other newline
            // into ". ". For example, "Stop.\nCheck input\nEnd" becomes "Stop Check input. End".
            description = rawMessage.Replace ("\r", "").Replace (".\n", " ").Replace ("\n", ". ");
            description = CleanErrorLine(description);
            return errorType;
        }

        /// <summary>
        /// Type 1 is logged as Fatal. The only other value that reaches this method is 0, which is
        /// logged as Warn.
        /// </summary>
        private static void ImportError(string description, int errorType)
        {
            if (errorType == 1)
            {
                Logger.Fatal(description);
                return;
            }
            Logger.Warn(description);
        }

        private static string CleanErrorLine(string errorLine)
        {
                // Strip errorcodes $VET
            var cleanErrorLine = errorLine.Replace("$(VET)","");
            cleanErrorLine = cleanErrorLine.Replace("$(vet)", "");
            
                // Delete these substrings
                cleanErrorLine = cleanErrorLine.Replace("=== fout", "");
                cleanErrorLine = cleanErrorLine.Replace("=== Fout", "");
                cleanErrorLine = cleanErrorLine.Replace("=== FOUT", "");
                cleanErrorLine = cleanErrorLine.Replace("=== waarschuwing", "");
                cleanErrorLine = cleanErrorLine.Replace("=== Waarschuwing", "");
                cleanErrorLine = cleanErrorLine.Replace("=== WAARSCHUWING", "");
                cleanErrorLine = cleanErrorLine.Replace("programma stopt", "");
                cleanErrorLine = cleanErrorLine.Replace("Programma stopt", "");
                cleanErrorLine = cleanErrorLine.Replace("PROGRAMMA STOPT", "");
                // This step must come after the longer "=== ..." removals. Run earlier, it would
                // turn "=== fout" into "= fout", which the later marker removals would no longer
                // match. Only the three listed casings of each marker are removed.
                cleanErrorLine = cleanErrorLine.Replace("==", "");
                cleanErrorLine = cleanErrorLine.Replace("**", "");
                cleanErrorLine = cleanErrorLine.Trim(); // Remove whitespace

                // Delete multiple spaces
                var parts = cleanErrorLine.Split();
                // Split() with no arguments splits on every whitespace character, so runs of
                // spaces or tabs produce empty parts. Those are skipped and the rest are rejoined
                // with single spaces, so "a   b\tc" becomes "a b c". If every part is empty, the
                // trimmed empty string is returned.
                var i = 0;
                foreach (var part in parts)
                {
                    if (string.IsNullOrEmpty(part)){ continue; }
                    if (i++ > 0)
                    {
                        cleanErrorLine = cleanErrorLine + " " + part;
                    }
                    else
                    {
                        cleanErrorLine = part;
                    }
                }
               
            return cleanErrorLine;
        }

        /// <summary>
        /// Returns 1 when the lower-cased text contains "=== fout" or "programma stopt", otherwise
        /// 0 when it contains any "===", and -1 in every other case. The fatal test runs first, so
        /// a text holding both kinds of marker counts as type 1.
        /// </summary>
        private static int GetErrorType(string errorLine)
        {
            var errorType = -1;
            if (errorLine.ToLower().Contains("=== fout") || errorLine.ToLower().Contains("programma stopt"))
            {
                errorType = 1;
            }
            else if (errorLine.ToLower().Contains ("=== waarschuwing") || errorLine.ToLower().Contains ("==="))
            {
                errorType = 0;
            }
            return errorType;
        }

        private string GetFullFileName(string shortFileName)
        {
            return Path.Combine(_mappingDirPath, shortFileName);
        }
        
        private static string AddExtension(string fileName, string extension)
        {
            return fileName + "." + extension;
        }

        /// <summary>
        /// Upper-casing applies to the whole returned string, including the directory when
        /// withFullPath is set. For example, (false, true) gives "UITVOER.A".
        /// </summary>
        public string GetNameOfAFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(FileBaseName, "a");
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        public string GetNameOfBFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(FileBaseName, "b");
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        public string GetNameOfTsaFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(FileBaseName, "tsa");
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        public string GetNameOfTsbFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(FileBaseName, "tsb");
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        public string GetNameOfPmvFile(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(FileBaseName, "pmv");
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        public string GetNameOfQq1File(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(FileBaseName, "qq1");
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        public string GetNameOfQq2File(bool withFullPath, bool capitalized)
        {
            var fileName = AddExtension(FileBaseName, "qq2");
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        public string GetNameOfControlFile(bool withFullPath, bool capitalized)
        {
            // Unlike the per-extension getters, this name is not built from FileBaseName.
            var fileName = "control-gm.114"; 
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        private string GetNameOfMeldingFile(bool withFullPath, bool capitalized)
        {
            var fileName = "melding-gm.xml";
            if (withFullPath)
            {
                fileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fileName;
            }
            return fileName.ToUpper();
        }

        public string GetNameOfProgressFile(bool withFullPath, bool capitalized)
        {
            const string fileName = "progress.tmp";
            
            var fullFileName = fileName;
            
            if (withFullPath)
            {
                fullFileName = GetFullFileName(fileName);
            }

            if (capitalized == false)
            {
                return fullFileName;
            }
            return fullFileName.ToUpper();
        }

       
        #endregion
    }
}
