namespace Gardavik.Plugin.BuildingSimulation.Model.Resources
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class FuelTypeResource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal FuelTypeResource() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Model.Resources.FuelTypeResource", typeof(FuelTypeResource).Assembly);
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
		
		public static string Biomass {
			get {
				return ResourceManager.GetString("Biomass", resourceCulture);
			}
		}
		
		public static string Electricity {
			get {
				return ResourceManager.GetString("Electricity", resourceCulture);
			}
		}
		
		public static string ExternalCold {
			get {
				return ResourceManager.GetString("ExternalCold", resourceCulture);
			}
		}
		
		public static string ExternalHeat {
			get {
				return ResourceManager.GetString("ExternalHeat", resourceCulture);
			}
		}
		
		public static string Gas {
			get {
				return ResourceManager.GetString("Gas", resourceCulture);
			}
		}
		
		public static string Oil {
			get {
				return ResourceManager.GetString("Oil", resourceCulture);
			}
		}
	}
}
