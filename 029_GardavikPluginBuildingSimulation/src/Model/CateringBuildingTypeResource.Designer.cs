namespace Gardavik.Plugin.BuildingSimulation.Model
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class CateringBuildingTypeResource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal CateringBuildingTypeResource() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Aspects.Model.CateringBuildingTypeResource", typeof(CateringBuildingTypeResource).Assembly);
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
		
		public static string Café {
			get {
				return ResourceManager.GetString("Café", resourceCulture);
			}
		}
		
		public static string ElementarySchool {
			get {
				return ResourceManager.GetString("ElementarySchool", resourceCulture);
			}
		}
		
		public static string HighSchool {
			get {
				return ResourceManager.GetString("HighSchool", resourceCulture);
			}
		}
		
		public static string HolidayHotel {
			get {
				return ResourceManager.GetString("HolidayHotel", resourceCulture);
			}
		}
		
		public static string Hospital {
			get {
				return ResourceManager.GetString("Hospital", resourceCulture);
			}
		}
		
		public static string LuxeHotel {
			get {
				return ResourceManager.GetString("LuxeHotel", resourceCulture);
			}
		}
		
		public static string LuxeRestaurant {
			get {
				return ResourceManager.GetString("LuxeRestaurant", resourceCulture);
			}
		}
		
		public static string Office {
			get {
				return ResourceManager.GetString("Office", resourceCulture);
			}
		}
		
		public static string SmallHotel {
			get {
				return ResourceManager.GetString("SmallHotel", resourceCulture);
			}
		}
		
		public static string SnackBar {
			get {
				return ResourceManager.GetString("SnackBar", resourceCulture);
			}
		}
		
		public static string TraditionalRestaurant {
			get {
				return ResourceManager.GetString("TraditionalRestaurant", resourceCulture);
			}
		}
	}
}
