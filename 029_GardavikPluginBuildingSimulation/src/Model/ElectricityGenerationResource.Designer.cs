namespace Gardavik.Plugin.BuildingSimulation.Model
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class ElectricityGenerationResource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ElectricityGenerationResource() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Aspects.Model.ElectricityGenerationResource", typeof(ElectricityGenerationResource).Assembly);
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
		
		public static string ElectricityGeneration {
			get {
				return ResourceManager.GetString("ElectricityGeneration", resourceCulture);
			}
		}
		
		public static string ErrorMessage0001 {
			get {
				return ResourceManager.GetString("ErrorMessage0001", resourceCulture);
			}
		}
		
		public static string ErrorMessage0002 {
			get {
				return ResourceManager.GetString("ErrorMessage0002", resourceCulture);
			}
		}
		
		public static string ErrorMessage0003 {
			get {
				return ResourceManager.GetString("ErrorMessage0003", resourceCulture);
			}
		}
		
		public static string ErrorMessage0004 {
			get {
				return ResourceManager.GetString("ErrorMessage0004", resourceCulture);
			}
		}
		
		public static string ErrorMessage0005 {
			get {
				return ResourceManager.GetString("ErrorMessage0005", resourceCulture);
			}
		}
		
		public static string KiloWattHourPerYear {
			get {
				return ResourceManager.GetString("KiloWattHourPerYear", resourceCulture);
			}
		}
		
		public static string NumberOfWindTurbines {
			get {
				return ResourceManager.GetString("NumberOfWindTurbines", resourceCulture);
			}
		}
		
		public static string Type {
			get {
				return ResourceManager.GetString("Type", resourceCulture);
			}
		}
		
		public static string WindTurbines {
			get {
				return ResourceManager.GetString("WindTurbines", resourceCulture);
			}
		}
		
		public static string WindTurbinesPresent {
			get {
				return ResourceManager.GetString("WindTurbinesPresent", resourceCulture);
			}
		}
		
		public static string WpeakM2 {
			get {
				return ResourceManager.GetString("WpeakM2", resourceCulture);
			}
		}
		
		public static string Yield {
			get {
				return ResourceManager.GetString("Yield", resourceCulture);
			}
		}
		
		public static string YieldForOutput {
			get {
				return ResourceManager.GetString("YieldForOutput", resourceCulture);
			}
		}
	}
}
