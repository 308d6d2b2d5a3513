namespace Gardavik.Elements.Main.ElementsConsole.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.Elements.Main.ElementsConsole.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string ConsoleController_ShowException_Error {
            get {
                return ResourceManager.GetString("ConsoleController_ShowException_Error", resourceCulture);
            }
        }

        internal static string ConsoleController_ShowException_ViewDetailsFormat {
            get {
                return ResourceManager.GetString("ConsoleController_ShowException_ViewDetailsFormat", resourceCulture);
            }
        }

        internal static string UnknownExceptionWithoutLog {
            get {
                return ResourceManager.GetString("UnknownExceptionWithoutLog", resourceCulture);
            }
        }
    }
}
