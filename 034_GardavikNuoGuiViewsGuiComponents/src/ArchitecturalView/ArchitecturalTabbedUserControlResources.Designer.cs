namespace Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ArchitecturalTabbedUserControlResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView.ArchitecturalTabbedUserControlResources", typeof(ArchitecturalTabbedUserControlResources).Assembly);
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

        internal static string Area {
            get {
                return ResourceManager.GetString("Area", resourceCulture);
            }
        }

        internal static string BuildingPart {
            get {
                return ResourceManager.GetString("BuildingPart", resourceCulture);
            }
        }

        internal static string Construction {
            get {
                return ResourceManager.GetString("Construction", resourceCulture);
            }
        }

        internal static string IsVirtual {
            get {
                return ResourceManager.GetString("IsVirtual", resourceCulture);
            }
        }

        internal static string OnlyForBoundaryConditionTypeIsOutsideAirWarning {
            get {
                return ResourceManager.GetString("OnlyForBoundaryConditionTypeIsOutsideAirWarning", resourceCulture);
            }
        }

        internal static string OtherSide {
            get {
                return ResourceManager.GetString("OtherSide", resourceCulture);
            }
        }

        internal static string OverwriteConstruction {
            get {
                return ResourceManager.GetString("OverwriteConstruction", resourceCulture);
            }
        }

        internal static string OverwriteOtherSide {
            get {
                return ResourceManager.GetString("OverwriteOtherSide", resourceCulture);
            }
        }

        internal static string ShadingReductionFactorCooling {
            get {
                return ResourceManager.GetString("ShadingReductionFactorCooling", resourceCulture);
            }
        }

        internal static string ShadingReductionFactorHeating {
            get {
                return ResourceManager.GetString("ShadingReductionFactorHeating", resourceCulture);
            }
        }

        internal static string Surface {
            get {
                return ResourceManager.GetString("Surface", resourceCulture);
            }
        }

        internal static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }

        internal static string WindowDepth {
            get {
                return ResourceManager.GetString("WindowDepth", resourceCulture);
            }
        }
    }
}
