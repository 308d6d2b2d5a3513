namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView {
    /// <summary>
    /// Typed access to the column captions of the layer grid; each property looks up a key of the
    /// same name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ConstructionLayerGridListUserControlResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConstructionLayerGridListUserControlResources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created lazily and cached. Two threads racing here may each build
                // one, but the last assignment wins and both managers are equivalent.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name, so renaming the class
                    // or namespace breaks every lookup.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.GuiComponents.ConstructionView.ConstructionLayerGridListUserControlResources", typeof(ConstructionLayerGridListUserControlResources).Assembly);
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
            // When this stays null, lookups fall back to the current thread's UI culture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heat Conductivity.
        /// </summary>
        internal static string HeatConductivity {
            get {
                // GetString returns null for a key missing in every culture, which would leave a
                // blank caption.
                return ResourceManager.GetString("HeatConductivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Heat Resistance.
        /// </summary>
        internal static string HeatResistance {
            get {
                return ResourceManager.GetString("HeatResistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is part of plenum.
        /// </summary>
        internal static string IsPartOfPlenum {
            get {
                return ResourceManager.GetString("IsPartOfPlenum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is thermal active.
        /// </summary>
        internal static string IsThermalActive {
            get {
                return ResourceManager.GetString("IsThermalActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material.
        /// </summary>
        internal static string Material {
            get {
                return ResourceManager.GetString("Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specific Heat.
        /// </summary>
        internal static string SpecificHeat {
            get {
                return ResourceManager.GetString("SpecificHeat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specific Mass.
        /// </summary>
        internal static string SpecificMass {
            get {
                return ResourceManager.GetString("SpecificMass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thickness.
        /// </summary>
        internal static string Thickness {
            get {
                return ResourceManager.GetString("Thickness", resourceCulture);
            }
        }
    }
}
