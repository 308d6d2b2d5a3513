namespace Gardavik.NuoGui.DomainModel.Helpers.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.DomainModel.Helpers.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string FrameLayerName {
            get {
                return ResourceManager.GetString("FrameLayerName", resourceCulture);
            }
        }
        
        internal static string InsideLayerName {
            get {
                return ResourceManager.GetString("InsideLayerName", resourceCulture);
            }
        }
        
        internal static string InsulationLayerName {
            get {
                return ResourceManager.GetString("InsulationLayerName", resourceCulture);
            }
        }
        
        internal static string OutsideLayerName {
            get {
                return ResourceManager.GetString("OutsideLayerName", resourceCulture);
            }
        }
    }
}
