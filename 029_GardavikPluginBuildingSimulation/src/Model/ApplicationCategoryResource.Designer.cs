namespace Gardavik.Plugin.BuildingSimulation.Model
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class ApplicationCategoryResource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ApplicationCategoryResource() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Aspects.Model.ApplicationCategoryResource", typeof(ApplicationCategoryResource).Assembly);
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
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		public static string Five {
			get {
				return ResourceManager.GetString("Five", resourceCulture);
			}
		}
		
		public static string Four {
			get {
				return ResourceManager.GetString("Four", resourceCulture);
			}
		}
		
		public static string One {
			get {
				return ResourceManager.GetString("One", resourceCulture);
			}
		}
		
		public static string Three {
			get {
				return ResourceManager.GetString("Three", resourceCulture);
			}
		}
		
		public static string Two {
			get {
				return ResourceManager.GetString("Two", resourceCulture);
			}
		}
	}
}
