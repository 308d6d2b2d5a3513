/*
 * Accepts a climate file only if its extension is .txt, .epw or .csv, in any letter case, and the
 * file exists on disk. It then stores the name and marks itself verified. ClimateFileImportData
 * bundles that file with the analysis and conversion tools for the wizard.
 */
using Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport
{
    using System.Collections.Generic;
    using System;
    using System.IO;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.Common;

    #region ClimateFile

    internal class ClimateFile : IClimateFile
    {
        private bool _verified;
        private bool Verify(string climateFileName)
        {
            string extension = Path.GetExtension(climateFileName);            
            // The extension is lowercased before comparison, so .EPW matches. A path with no
            // extension gives an empty string, which no entry matches.
            if (extension == null || !_knownExtensions.Exists(e => e == (extension.ToLower())))
            {
                return false;
            }

            if (!Exists(climateFileName))
                return false;            

            return true;
        }

        public string Name { get; private set; }

        /// <summary>
        /// A rejected name leaves Name and the verified flag unchanged, so an object verified once
        /// stays verified.
        /// </summary>
        public bool ChangeFile(string climateFileName)
        {             
            if (!Verify(climateFileName))
                return false;

            Name = climateFileName;
            _verified = true;
            return true;
        }

        public bool Verified() { return _verified; }

        /// <summary>
        /// Virtual, so a subclass can replace the disk check that Verify relies on.
        /// </summary>
        public virtual bool Exists(string climateFileName) { return File.Exists(climateFileName); }
               

        private readonly List<string> _knownExtensions = new List<string> {".txt", ".epw", ".csv"};        
    }

    #endregion

    #region WizardData
    public class ClimateFileImportData : WizardDataObject
    {
        public ClimateFileImportData(IClimateFile climateFile, IAnalysisTool analysisTool, IConversionTool conversionTool)
        {
            AnalysisTool = analysisTool;
            ConversionTool = conversionTool;
            ClimateFile = climateFile;
        }
        public IClimateFile ClimateFile { get; private set; }
        /// <summary>
        /// Settable by callers, unlike the tool and file references fixed in the constructor.
        /// </summary>
        public string Message { get; set; }
        public IAnalysisTool AnalysisTool { get; }
        public IConversionTool ConversionTool { get; }
    }
    #endregion
}
