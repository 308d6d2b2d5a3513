namespace Gardavik.Plugin.BuildingSimulation.Properties
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Properties.Resources", typeof(Resources).Assembly);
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
		
		public static string AuxiliaryCaption {
			get {
				return ResourceManager.GetString("AuxiliaryCaption", resourceCulture);
			}
		}
		
		public static string BiomassConsumption {
			get {
				return ResourceManager.GetString("BiomassConsumption", resourceCulture);
			}
		}
		
		public static string BiomassConsumptionInKilogram {
			get {
				return ResourceManager.GetString("BiomassConsumptionInKilogram", resourceCulture);
			}
		}
		
		public static string BuildingDataFromHostNotPresent {
			get {
				return ResourceManager.GetString("BuildingDataFromHostNotPresent", resourceCulture);
			}
		}
		
		public static string BuildingEnergy {
			get {
				return ResourceManager.GetString("BuildingEnergy", resourceCulture);
			}
		}
		
		public static string BuildingResultsTableCaption {
			get {
				return ResourceManager.GetString("BuildingResultsTableCaption", resourceCulture);
			}
		}
		
		public static string Calibration {
			get {
				return ResourceManager.GetString("Calibration", resourceCulture);
			}
		}
		
		public static string ColdConsumptionInGigaJoule {
			get {
				return ResourceManager.GetString("ColdConsumptionInGigaJoule", resourceCulture);
			}
		}
		
		public static string ConversionFactorsTableCaption {
			get {
				return ResourceManager.GetString("ConversionFactorsTableCaption", resourceCulture);
			}
		}
		
		public static string CoolingCaption {
			get {
				return ResourceManager.GetString("CoolingCaption", resourceCulture);
			}
		}
		
		public static string DehumidificationCaption {
			get {
				return ResourceManager.GetString("DehumidificationCaption", resourceCulture);
			}
		}
		
		public static string DhwCaption {
			get {
				return ResourceManager.GetString("DhwCaption", resourceCulture);
			}
		}
		
		public static string ElectricalEquipmentCaption {
			get {
				return ResourceManager.GetString("ElectricalEquipmentCaption", resourceCulture);
			}
		}
		
		public static string ElectricityConsumption {
			get {
				return ResourceManager.GetString("ElectricityConsumption", resourceCulture);
			}
		}
		
		public static string ElectricityProductionCaption {
			get {
				return ResourceManager.GetString("ElectricityProductionCaption", resourceCulture);
			}
		}
		
		public static string ElectricityPurchaseInKiloWattHours {
			get {
				return ResourceManager.GetString("ElectricityPurchaseInKiloWattHours", resourceCulture);
			}
		}
		
		public static string ElectricityRefundInKiloWattHours {
			get {
				return ResourceManager.GetString("ElectricityRefundInKiloWattHours", resourceCulture);
			}
		}
		
		public static string ElevatorsAndEscalatorsCaption {
			get {
				return ResourceManager.GetString("ElevatorsAndEscalatorsCaption", resourceCulture);
			}
		}
		
		public static string ErrorBuildingSimulationCsvResultsMissing {
			get {
				return ResourceManager.GetString("ErrorBuildingSimulationCsvResultsMissing", resourceCulture);
			}
		}
		
		public static string ErrorBuildingSimulationResultsMissing {
			get {
				return ResourceManager.GetString("ErrorBuildingSimulationResultsMissing", resourceCulture);
			}
		}
		
		public static string ExternalColdConsumption {
			get {
				return ResourceManager.GetString("ExternalColdConsumption", resourceCulture);
			}
		}
		
		public static string ExternalHeatConsumption {
			get {
				return ResourceManager.GetString("ExternalHeatConsumption", resourceCulture);
			}
		}
		
		public static string ExternalLightingCaption {
			get {
				return ResourceManager.GetString("ExternalLightingCaption", resourceCulture);
			}
		}
		
		public static string GasConsumption {
			get {
				return ResourceManager.GetString("GasConsumption", resourceCulture);
			}
		}
		
		public static string GasConsumptionInCubicMeter {
			get {
				return ResourceManager.GetString("GasConsumptionInCubicMeter", resourceCulture);
			}
		}
		
		public static string HeatConsumptionInGigaJoule {
			get {
				return ResourceManager.GetString("HeatConsumptionInGigaJoule", resourceCulture);
			}
		}
		
		public static string HeatingCaption {
			get {
				return ResourceManager.GetString("HeatingCaption", resourceCulture);
			}
		}
		
		public static string HumidificationCaption {
			get {
				return ResourceManager.GetString("HumidificationCaption", resourceCulture);
			}
		}
		
		public static string InputSummaryClusterCaption {
			get {
				return ResourceManager.GetString("InputSummaryClusterCaption", resourceCulture);
			}
		}
		
		public static string KitchenAndCateringCaption {
			get {
				return ResourceManager.GetString("KitchenAndCateringCaption", resourceCulture);
			}
		}
		
		public static string LightingCaption {
			get {
				return ResourceManager.GetString("LightingCaption", resourceCulture);
			}
		}
		
		public static string ModuleBuildingSimulationNotLicensedOrNotActive {
			get {
				return ResourceManager.GetString("ModuleBuildingSimulationNotLicensedOrNotActive", resourceCulture);
			}
		}
		
		public static string NoCalculatedBuildings {
			get {
				return ResourceManager.GetString("NoCalculatedBuildings", resourceCulture);
			}
		}
		
		public static string NoCalculatedRooms {
			get {
				return ResourceManager.GetString("NoCalculatedRooms", resourceCulture);
			}
		}
		
		public static string OilConsumption {
			get {
				return ResourceManager.GetString("OilConsumption", resourceCulture);
			}
		}
		
		public static string OilConsumptionInLiters {
			get {
				return ResourceManager.GetString("OilConsumptionInLiters", resourceCulture);
			}
		}
		
		public static string OtherEnergyItemsTableCaption {
			get {
				return ResourceManager.GetString("OtherEnergyItemsTableCaption", resourceCulture);
			}
		}
		
		public static string PaybackTime {
			get {
				return ResourceManager.GetString("PaybackTime", resourceCulture);
			}
		}
		
		public static string PhotovoltaicPanelsCaption {
			get {
				return ResourceManager.GetString("PhotovoltaicPanelsCaption", resourceCulture);
			}
		}
		
		public static string RegulatedCaption {
			get {
				return ResourceManager.GetString("RegulatedCaption", resourceCulture);
			}
		}
		
		public static string StatisticsClusterCaption {
			get {
				return ResourceManager.GetString("StatisticsClusterCaption", resourceCulture);
			}
		}
		
		public static string UnregulatedCaption {
			get {
				return ResourceManager.GetString("UnregulatedCaption", resourceCulture);
			}
		}
		
		public static string WindTurbinesCaption {
			get {
				return ResourceManager.GetString("WindTurbinesCaption", resourceCulture);
			}
		}
		
		public static string YearlyResultsTableCaption {
			get {
				return ResourceManager.GetString("YearlyResultsTableCaption", resourceCulture);
			}
		}
	}
}
