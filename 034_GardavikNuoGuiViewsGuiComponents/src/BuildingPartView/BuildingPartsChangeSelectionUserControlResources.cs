/*
 * Gives typed, read-only access to localized strings for the building parts change selection
 * control, each property looking up one resource key through a shared ResourceManager. The manager
 * is created on first use from the embedded resource whose name matches this class. The Culture
 * setting applies to every later lookup, and leaving it null makes lookups use the current UI
 * culture.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BuildingPartsChangeSelectionUserControlResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty; all members are static, so nothing needs an
        /// instance.
        /// </summary>
        internal BuildingPartsChangeSelectionUserControlResources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on the first request and reused afterwards; the base name must match the
                // embedded resources name, or GetString throws MissingManifestResourceException.
                if ((resourceMan == null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.BuildingPartView.BuildingPartsChangeSelectionUserControlResources", typeof(BuildingPartsChangeSelectionUserControlResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Setting this changes the culture for all properties of the class at once, since they
        /// share one static field.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// GetString returns null when a key is absent from every culture in the fallback chain, so
        /// each property can yield null.
        /// </summary>
        internal static string Construction {
            get {
                return ResourceManager.GetString("Construction", resourceCulture);
            }
        }

        internal static string OtherSide {
            get {
                return ResourceManager.GetString("OtherSide", resourceCulture);
            }
        }

        internal static string LoadBearing {
            get {
                return ResourceManager.GetString("LoadBearing", resourceCulture);
            }
        }

        /// <summary>
        /// The singular and plural Format texts are stored under separate keys, so each can be
        /// translated on its own.
        /// </summary>
        internal static string StatusChangeBuildingPartFormat {
            get {
                return ResourceManager.GetString("StatusChangeBuildingPartFormat", resourceCulture);
            }
        }

        internal static string StatusChangeBuildingPartsFormat {
            get {
                return ResourceManager.GetString("StatusChangeBuildingPartsFormat", resourceCulture);
            }
        }

        internal static string StatusChangeBuildingPartAccordingToGeometryFormat {
            get {
                return ResourceManager.GetString("StatusChangeBuildingPartAccordingToGeometryFormat", resourceCulture);
            }
        }

        internal static string StatusChangeBuildingPartsAccordingToGeometryFormat {
            get {
                return ResourceManager.GetString("StatusChangeBuildingPartsAccordingToGeometryFormat", resourceCulture);
            }
        }

        internal static string HelpKeywordBuildingPartsConstruction {
            get {
                return ResourceManager.GetString("HelpKeywordBuildingPartsConstruction", resourceCulture);
            }
        }

        internal static string HelpKeywordBuildingPartsOtherSide {
            get {
                return ResourceManager.GetString("HelpKeywordBuildingPartsOtherSide", resourceCulture);
            }
        }
    }
}
