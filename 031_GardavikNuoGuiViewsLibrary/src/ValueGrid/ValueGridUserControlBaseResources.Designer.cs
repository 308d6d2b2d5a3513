namespace Gardavik.NuoGui.Views.Library.ValueGrid {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ValueGridUserControlBaseResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.NuoGui.Views.Library.ValueGrid.ValueGridUserControlBaseResources", typeof(ValueGridUserControlBaseResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        
        internal static string TimeSchedule {
            get {
                return ResourceManager.GetString("TimeSchedule", Culture);
            }
        }
        
        internal static string ThisCommandIsOnlyPossibleWithASingleRectangularBlock {
            get {
                return ResourceManager.GetString("ThisCommandIsOnlyPossibleWithASingleRectangularBlock", Culture);
            }
        }
    }
}
