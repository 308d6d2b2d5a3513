#pragma warning disable 1591

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation" +
                            ".Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string Caption_CoolingNeedBuildingLevel {
            get {
                return ResourceManager.GetString("Caption_CoolingNeedBuildingLevel", resourceCulture);
            }
        }
        
        internal static string Caption_CoolingNeedGeometryCalculationResults {
            get {
                return ResourceManager.GetString("Caption_CoolingNeedGeometryCalculationResults", resourceCulture);
            }
        }
        
        internal static string Caption_CoolingNeedReports {
            get {
                return ResourceManager.GetString("Caption_CoolingNeedReports", resourceCulture);
            }
        }
        
        internal static string Caption_CoolingNeedRoomLevel {
            get {
                return ResourceManager.GetString("Caption_CoolingNeedRoomLevel", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_BuildingResults {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_BuildingResults", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CalculationCompletedWithErrors {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CalculationCompletedWithErrors", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CalculationEndedByDomainModelError {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CalculationEndedByDomainModelError", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CalculationEndedByMappingError {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CalculationEndedByMappingError", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CalculationStoppedByUser {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CalculationStoppedByUser", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CalculationSuccessfullyCompleted {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CalculationSuccessfullyCompleted", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CannotCreateMappingDirectory {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CannotCreateMappingDirectory", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CannotDeleteMappingDirectories {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CannotDeleteMappingDirectories", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CannotFindCalculationEngine {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CannotFindCalculationEngine", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_CannotFindExportFile {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_CannotFindExportFile", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_PlainTextReport {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_PlainTextReport", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate__Calculation {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate__Calculation", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate_CalculationBegin {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate_CalculationBegin", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate_CalculationEnd {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate_CalculationEnd", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate_CoolingNeed {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate_CoolingNeed", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate_Export {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate_Export", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate_ExportBegin {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate_ExportBegin", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate_ExportEnd {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate_ExportEnd", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate_ExportRoom {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate_ExportRoom", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_ProgressUpdate_Import {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_ProgressUpdate_Import", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_RichTextReport {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_RichTextReport", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_RoomResults {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_RoomResults", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_Statistics {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_Statistics", resourceCulture);
            }
        }
        
        internal static string CoolingNeedCalculation_UndoRedo_StoreResults {
            get {
                return ResourceManager.GetString("CoolingNeedCalculation_UndoRedo_StoreResults", resourceCulture);
            }
        }
        
        internal static string CoolingNeedPerArea {
            get {
                return ResourceManager.GetString("CoolingNeedPerArea", resourceCulture);
            }
        }
        
        internal static string Exception_ValueNotHandled {
            get {
                return ResourceManager.GetString("Exception_ValueNotHandled", resourceCulture);
            }
        }
        
        internal static string Installation {
            get {
                return ResourceManager.GetString("Installation", resourceCulture);
            }
        }
        
        internal static string ResultsImport_End {
            get {
                return ResourceManager.GetString("ResultsImport_End", resourceCulture);
            }
        }
        
        internal static string ResultsImport_Errors {
            get {
                return ResourceManager.GetString("ResultsImport_Errors", resourceCulture);
            }
        }
        
        internal static string ResultsImport_Results {
            get {
                return ResourceManager.GetString("ResultsImport_Results", resourceCulture);
            }
        }
        
        internal static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        internal static string WPerM2Unit {
            get {
                return ResourceManager.GetString("WPerM2Unit", resourceCulture);
            }
        }
    }
}
