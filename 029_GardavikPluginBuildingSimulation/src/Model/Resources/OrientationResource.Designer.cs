namespace Gardavik.Plugin.BuildingSimulation.Model.Resources
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class OrientationResource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal OrientationResource() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Model.Resources.OrientationResource", typeof(OrientationResource).Assembly);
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
		
		public static string East {
			get {
				return ResourceManager.GetString("East", resourceCulture);
			}
		}
		
		public static string North {
			get {
				return ResourceManager.GetString("North", resourceCulture);
			}
		}
		
		public static string NorthEast {
			get {
				return ResourceManager.GetString("NorthEast", resourceCulture);
			}
		}
		
		public static string NorthWest {
			get {
				return ResourceManager.GetString("NorthWest", resourceCulture);
			}
		}
		
		public static string South {
			get {
				return ResourceManager.GetString("South", resourceCulture);
			}
		}
		
		public static string SouthEast {
			get {
				return ResourceManager.GetString("SouthEast", resourceCulture);
			}
		}
		
		public static string SouthWest {
			get {
				return ResourceManager.GetString("SouthWest", resourceCulture);
			}
		}
		
		public static string West {
			get {
				return ResourceManager.GetString("West", resourceCulture);
			}
		}
	}
}
