namespace Gardavik.Elements.Operations.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.Elements.Operations.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string BuildingComplex {
            get {
                return ResourceManager.GetString("BuildingComplex", resourceCulture);
            }
        }

        internal static string Exception_ValueNotHandledFormat {
            get {
                return ResourceManager.GetString("Exception_ValueNotHandledFormat", resourceCulture);
            }
        }

        internal static string VariantManager_CannotRemoveCurrentVariantFormat {
            get {
                return ResourceManager.GetString("VariantManager_CannotRemoveCurrentVariantFormat", resourceCulture);
            }
        }

        internal static string VariantManager_Change_active_variant {
            get {
                return ResourceManager.GetString("VariantManager_Change_active_variant", resourceCulture);
            }
        }

        internal static string VariantManager_Copy_variant {
            get {
                return ResourceManager.GetString("VariantManager_Copy_variant", resourceCulture);
            }
        }

        internal static string VariantManager_Remove_variant {
            get {
                return ResourceManager.GetString("VariantManager_Remove_variant", resourceCulture);
            }
        }

        internal static string VariantManager_VariantCopyNameFormat {
            get {
                return ResourceManager.GetString("VariantManager_VariantCopyNameFormat", resourceCulture);
            }
        }

        internal static string VariantsAdded_Exception {
            get {
                return ResourceManager.GetString("VariantsAdded_Exception", resourceCulture);
            }
        }
    }
}
