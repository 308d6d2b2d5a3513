namespace Gardavik.NuoGui.Views.Library.ValueGrid {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ValueGridUserControlWeekResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.ValueGrid.ValueGridUserControlWeekResources", typeof(ValueGridUserControlWeekResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        
        internal static string On {
            get {
                return ResourceManager.GetString("On", Culture);
            }
        }
        
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", Culture);
            }
        }
        
        internal static string InOperation {
            get {
                return ResourceManager.GetString("InOperation", Culture);
            }
        }
        
        internal static string Standby {
            get {
                return ResourceManager.GetString("Standby", Culture);
            }
        }
    }
}
