namespace Gardavik.Plugin.BuildingSimulation.Model
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class EnergyGeneratorsResource {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal EnergyGeneratorsResource() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Aspects.Model.EnergyGeneratorsResource", typeof(EnergyGeneratorsResource).Assembly);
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
		
		public static string AuxiliaryEnergy {
			get {
				return ResourceManager.GetString("AuxiliaryEnergy", resourceCulture);
			}
		}
		
		public static string AuxiliaryEnergyCoolingGeneratorForOutput {
			get {
				return ResourceManager.GetString("AuxiliaryEnergyCoolingGeneratorForOutput", resourceCulture);
			}
		}
		
		public static string AuxiliaryEnergyHeatingGeneratorForOutput {
			get {
				return ResourceManager.GetString("AuxiliaryEnergyHeatingGeneratorForOutput", resourceCulture);
			}
		}
		
		public static string CoolingGenerator {
			get {
				return ResourceManager.GetString("CoolingGenerator", resourceCulture);
			}
		}
		
		public static string ErrorMessage {
			get {
				return ResourceManager.GetString("ErrorMessage", resourceCulture);
			}
		}
		
		public static string HeatAndCold {
			get {
				return ResourceManager.GetString("HeatAndCold", resourceCulture);
			}
		}
		
		public static string HeatingGenerator {
			get {
				return ResourceManager.GetString("HeatingGenerator", resourceCulture);
			}
		}
	}
}
