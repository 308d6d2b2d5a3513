namespace Gardavik.Elements.Views.Console.Properties {
    using System;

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
                    resourceMan = new global::System.Resources.ResourceManager("Gardavik.Elements.Views.Console.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string Press_Enter_key_to_continue___ {
            get {
                return ResourceManager.GetString("Press_Enter_key_to_continue___", resourceCulture);
            }
        }

        internal static string Exception_EnumNotHandled {
            get {
                return ResourceManager.GetString("Exception_EnumNotHandled", resourceCulture);
            }
        }

        internal static string Importing_project___0 {
            get {
                return ResourceManager.GetString("Importing_project___0", resourceCulture);
            }
        }

        internal static string _succes {
            get {
                return ResourceManager.GetString("_succes", resourceCulture);
            }
        }

        internal static string _failed {
            get {
                return ResourceManager.GetString("_failed", resourceCulture);
            }
        }

        internal static string Warning_layer_0_not_found {
            get {
                return ResourceManager.GetString("Warning_layer_0_not_found", resourceCulture);
            }
        }

        internal static string Exporting_project_0 {
            get {
                return ResourceManager.GetString("Exporting_project_0", resourceCulture);
            }
        }

        internal static string Exporting_to_0_is_not_implemented {
            get {
                return ResourceManager.GetString("Exporting_to_0_is_not_implemented", resourceCulture);
            }
        }
    }
}
