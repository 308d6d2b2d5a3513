/*
 * Provides static, read-only access to localized display strings for a building-parts grid list.
 * Each string property looks up its own key in one embedded resource set. The lookup goes through
 * a single ResourceManager that is created on first use and then reused. An optional culture
 * override, set through Culture, applies to every later lookup because all state here is static.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BuildingPartsGridListUserControlResources {
        
        /// <summary>
        /// Cached manager shared by every string property. It stays null until the ResourceManager
        /// getter first runs, and from then on every lookup reuses it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture override passed to every GetString call. While it is null, ResourceManager uses
        /// the thread's current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BuildingPartsGridListUserControlResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on the first read of this property, so no resource loading
                // happens before a string is needed.
                if ((resourceMan == null)) {
                    // The base name must match the full name of the embedded resource in this
                    // assembly. The two literals join into one name at compile time. If they do
                    // not match the embedded resource, GetString throws
                    // MissingManifestResourceException on the first lookup.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.BuildingPartView.BuildingPartsGridListUserControlR" +
                            "esources", typeof(BuildingPartsGridListUserControlResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BelongsToTheRight {
            get {
                // Example: with Culture left null under a UI culture that has no satellite
                // resources, the lookup falls back to the neutral resources. If the key is absent
                // there too, GetString returns null rather than throwing.
                return ResourceManager.GetString("BelongsToTheRight", resourceCulture);
            }
        }
        
        internal static string BuildingPart {
            get {
                return ResourceManager.GetString("BuildingPart", resourceCulture);
            }
        }
        
        internal static string BuildingParts {
            get {
                return ResourceManager.GetString("BuildingParts", resourceCulture);
            }
        }
        
        internal static string ChangeColumn {
            get {
                return ResourceManager.GetString("ChangeColumn", resourceCulture);
            }
        }
        
        internal static string Construction {
            get {
                return ResourceManager.GetString("Construction", resourceCulture);
            }
        }
        
        internal static string Fictitious {
            get {
                return ResourceManager.GetString("Fictitious", resourceCulture);
            }
        }
        
        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        internal static string HorizontalOrientation {
            get {
                return ResourceManager.GetString("HorizontalOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter reads the resource table again on every access, so a changed Culture affects
        /// even strings read earlier only when they are read again.
        /// </summary>
        internal static string IsLoadBearingOverridden {
            get {
                return ResourceManager.GetString("IsLoadBearingOverridden", resourceCulture);
            }
        }
        
        internal static string LoadBearing {
            get {
                return ResourceManager.GetString("LoadBearing", resourceCulture);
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
        
        internal static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key text must match the resource entry name exactly, because the property name
        /// itself is never used in the lookup.
        /// </summary>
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
        
        internal static string VerticalOrientation {
            get {
                return ResourceManager.GetString("VerticalOrientation", resourceCulture);
            }
        }
        
        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with the other properties, this returns null rather than an empty string when the
        /// entry is missing.
        /// </summary>
        internal static string WindowDepth {
            get {
                return ResourceManager.GetString("WindowDepth", resourceCulture);
            }
        }
    }
}
