namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView {
    using System;

    internal class TextReportOutputPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.ResultsView.TextReportOutputPresenterResources", typeof(TextReportOutputPresenterResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string BuildingSimulationDocumentName {
            get {
                return ResourceManager.GetString("BuildingSimulationDocumentName", resourceCulture);
            }
        }

        internal static string CoolingNeedDocumentName {
            get {
                return ResourceManager.GetString("CoolingNeedDocumentName", resourceCulture);
            }
        }

        internal static string FileNameFilter {
            get {
                return ResourceManager.GetString("FileNameFilter", resourceCulture);
            }
        }

        internal static string HeatLossDocumentName {
            get {
                return ResourceManager.GetString("HeatLossDocumentName", resourceCulture);
            }
        }

        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }

        internal static string ReportSaveAs {
            get {
                return ResourceManager.GetString("ReportSaveAs", resourceCulture);
            }
        }
    }
}
