namespace Gardavik.Elements.Views.Plugin.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesReportTemplate {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesReportTemplate() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Elements.Views.Plugin.Properties.ResourcesReportTemplate", typeof(ResourcesReportTemplate).Assembly);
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
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] EmptyTemplate {
            get {
                object obj = ResourceManager.GetObject("EmptyTemplate", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] FormattedReportTemplate {
            get {
                object obj = ResourceManager.GetObject("FormattedReportTemplate", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] ImageSectionTemplate {
            get {
                object obj = ResourceManager.GetObject("ImageSectionTemplate", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string StyleHeading1 {
            get {
                return ResourceManager.GetString("StyleHeading1", resourceCulture);
            }
        }
        
        internal static string StyleHeading2 {
            get {
                return ResourceManager.GetString("StyleHeading2", resourceCulture);
            }
        }
        
        internal static string StyleHeading3 {
            get {
                return ResourceManager.GetString("StyleHeading3", resourceCulture);
            }
        }
        
        internal static string StyleHeading4 {
            get {
                return ResourceManager.GetString("StyleHeading4", resourceCulture);
            }
        }
        
        internal static string StyleHeading5 {
            get {
                return ResourceManager.GetString("StyleHeading5", resourceCulture);
            }
        }
        
        internal static string StyleHeading6 {
            get {
                return ResourceManager.GetString("StyleHeading6", resourceCulture);
            }
        }
        
        internal static string StyleHeading7 {
            get {
                return ResourceManager.GetString("StyleHeading7", resourceCulture);
            }
        }
        
        internal static string StyleHeading8 {
            get {
                return ResourceManager.GetString("StyleHeading8", resourceCulture);
            }
        }
        
        internal static string StyleNormal {
            get {
                return ResourceManager.GetString("StyleNormal", resourceCulture);
            }
        }
        
        internal static string StyleTableBody {
            get {
                return ResourceManager.GetString("StyleTableBody", resourceCulture);
            }
        }
        
        internal static string StyleTableHeading {
            get {
                return ResourceManager.GetString("StyleTableHeading", resourceCulture);
            }
        }
        
        internal static string StyleTableHeadingHidden {
            get {
                return ResourceManager.GetString("StyleTableHeadingHidden", resourceCulture);
            }
        }
        
        internal static string StyleTableListHeading {
            get {
                return ResourceManager.GetString("StyleTableListHeading", resourceCulture);
            }
        }
        
        internal static string StyleTableTotals {
            get {
                return ResourceManager.GetString("StyleTableTotals", resourceCulture);
            }
        }
    }
}
