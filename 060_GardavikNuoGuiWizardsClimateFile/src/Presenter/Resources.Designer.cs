namespace Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The analysistool has finished with exitcode 1: ERROR.
        /// </summary>
        internal static string AnalysisExitCode1 {
            get {
                return ResourceManager.GetString("AnalysisExitCode1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The export climata file tool has finished with exitcode 10: Operating system error.
        /// </summary>
        internal static string AnalysisExitCode10 {
            get {
                return ResourceManager.GetString("AnalysisExitCode10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The analysistool has finished with exitcode 11: No climate file availabe.
        /// </summary>
        internal static string AnalysisExitCode11 {
            get {
                return ResourceManager.GetString("AnalysisExitCode11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The analysistool has finished with exitcode 14: Same year count error - To many occurences
        ///of a Year.
        /// </summary>
        internal static string AnalysisExitCode14 {
            get {
                return ResourceManager.GetString("AnalysisExitCode14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The analysistool has finished with exitcode 15: Fatal error.
        /// </summary>
        internal static string AnalysisExitCode15 {
            get {
                return ResourceManager.GetString("AnalysisExitCode15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The export climata file tool has finished with exitcode 4: Climate file not found.
        /// </summary>
        internal static string AnalysisExitCode4 {
            get {
                return ResourceManager.GetString("AnalysisExitCode4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The export climata file tool has finished with exitcode 6-9: Scenario error.
        /// </summary>
        internal static string AnalysisExitCode6to9 {
            get {
                return ResourceManager.GetString("AnalysisExitCode6to9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The anaylsis tool is not found.
        /// </summary>
        internal static string AnalysisToolNotFound {
            get {
                return ResourceManager.GetString("AnalysisToolNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An unexpected error has occurred during the analysis operation, please contact the support.
        /// </summary>
        internal static string AnalysisUnexpectedError {
            get {
                return ResourceManager.GetString("AnalysisUnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 1: OK-Created DM3 file.
        /// </summary>
        internal static string ConversionExitCode1 {
            get {
                return ResourceManager.GetString("ConversionExitCode1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 11: Closing Climate file and opening dm3 failed.
        /// </summary>
        internal static string ConversionExitCode11 {
            get {
                return ResourceManager.GetString("ConversionExitCode11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 12: Board-Control: Creation failed.
        /// </summary>
        internal static string ConversionExitCode12 {
            get {
                return ResourceManager.GetString("ConversionExitCode12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 13: Custom Weather file missing.
        /// </summary>
        internal static string ConversionExitCode13 {
            get {
                return ResourceManager.GetString("ConversionExitCode13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 14: FM3 file save error.
        /// </summary>
        internal static string ConversionExitCode14 {
            get {
                return ResourceManager.GetString("ConversionExitCode14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 15: Fatal.
        /// </summary>
        internal static string ConversionExitCode15 {
            get {
                return ResourceManager.GetString("ConversionExitCode15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 2: Param Mismatch.
        /// </summary>
        internal static string ConversionExitCode2 {
            get {
                return ResourceManager.GetString("ConversionExitCode2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 3: No datasets.
        /// </summary>
        internal static string ConversionExitCode3 {
            get {
                return ResourceManager.GetString("ConversionExitCode3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 4: Unknown station type.
        /// </summary>
        internal static string ConversionExitCode4 {
            get {
                return ResourceManager.GetString("ConversionExitCode4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 5: No Data in Climatefile.
        /// </summary>
        internal static string ConversionExitCode5 {
            get {
                return ResourceManager.GetString("ConversionExitCode5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 6: Symphony file is not available.
        /// </summary>
        internal static string ConversionExitCode6 {
            get {
                return ResourceManager.GetString("ConversionExitCode6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool has finished with exitcode 7-10: Scenario error.
        /// </summary>
        internal static string ConversionExitCode7to10 {
            get {
                return ResourceManager.GetString("ConversionExitCode7to10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The conversion tool is not found.
        /// </summary>
        internal static string ConversionToolNotFound {
            get {
                return ResourceManager.GetString("ConversionToolNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An unexpected error has occurred during the conversion operation, please contact the support.
        /// </summary>
        internal static string ConversionUnexpectedError {
            get {
                return ResourceManager.GetString("ConversionUnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPW.
        /// </summary>
        internal static string EPW {
            get {
                return ResourceManager.GetString("EPW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KNMI.
        /// </summary>
        internal static string KNMI {
            get {
                return ResourceManager.GetString("KNMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scenario.
        /// </summary>
        internal static string SCENARIO {
            get {
                return ResourceManager.GetString("SCENARIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The wizard has successfully completed.
        /// </summary>
        internal static string WizardSucces {
            get {
                return ResourceManager.GetString("WizardSucces", resourceCulture);
            }
        }
    }
}
