namespace Gardavik.NuoGui.Views.GuiComponents.BuildingView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BuildingListUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.BuildingView.BuildingListUserControlResources", typeof(BuildingListUserControlResources).Assembly);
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

        internal static string BuildingControl {
            get {
                return ResourceManager.GetString("BuildingControl", resourceCulture);
            }
        }

        internal static string BuildingListUserControl_Buildings {
            get {
                return ResourceManager.GetString("BuildingListUserControl_Buildings", resourceCulture);
            }
        }

        internal static string BuildingRequirements {
            get {
                return ResourceManager.GetString("BuildingRequirements", resourceCulture);
            }
        }

        internal static string Buildings {
            get {
                return ResourceManager.GetString("Buildings", resourceCulture);
            }
        }

        internal static string Calculate {
            get {
                return ResourceManager.GetString("Calculate", resourceCulture);
            }
        }

        internal static string ChangeGridCellFormat {
            get {
                return ResourceManager.GetString("ChangeGridCellFormat", resourceCulture);
            }
        }

        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }

        internal static string DeleteBuilding {
            get {
                return ResourceManager.GetString("DeleteBuilding", resourceCulture);
            }
        }

        internal static string DeleteBuildings {
            get {
                return ResourceManager.GetString("DeleteBuildings", resourceCulture);
            }
        }

        internal static string DeleteQuestion {
            get {
                return ResourceManager.GetString("DeleteQuestion", resourceCulture);
            }
        }

        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        internal static string TemplatesCalculate {
            get {
                return ResourceManager.GetString("TemplatesCalculate", resourceCulture);
            }
        }

        internal static string TemplatesCalculateNo {
            get {
                return ResourceManager.GetString("TemplatesCalculateNo", resourceCulture);
            }
        }

        internal static string TemplatesCalculateYes {
            get {
                return ResourceManager.GetString("TemplatesCalculateYes", resourceCulture);
            }
        }

        internal static string TemplatesControl {
            get {
                return ResourceManager.GetString("TemplatesControl", resourceCulture);
            }
        }

        internal static string TemplatesRequirements {
            get {
                return ResourceManager.GetString("TemplatesRequirements", resourceCulture);
            }
        }
    }
}
