namespace Gardavik.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string ArgumentEmptyCollectionException {
            get {
                return ResourceManager.GetString("ArgumentEmptyCollectionException", resourceCulture);
            }
        }

        internal static string CollectionModifiedException {
            get {
                return ResourceManager.GetString("CollectionModifiedException", resourceCulture);
            }
        }

        internal static string MinAttribute_GreaterFormat {
            get {
                return ResourceManager.GetString("MinAttribute_GreaterFormat", resourceCulture);
            }
        }

        internal static string MinAttribute_GreaterOrEqualFormat {
            get {
                return ResourceManager.GetString("MinAttribute_GreaterOrEqualFormat", resourceCulture);
            }
        }
    }
}
