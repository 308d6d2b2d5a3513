namespace Gardavik.Plugin.BuildingSimulation.Model {
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BuildingSimulationSetupResource {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BuildingSimulationSetupResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Aspects.Model.BuildingSimulationSetupResource", typeof(BuildingSimulationSetupResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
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
        
        public static string BiomassPrice {
            get {
                return ResourceManager.GetString("BiomassPrice", resourceCulture);
            }
        }
        
        public static string BiomassPriceForOutput {
            get {
                return ResourceManager.GetString("BiomassPriceForOutput", resourceCulture);
            }
        }
        
        public static string BuildingSimulationSetupPlugin {
            get {
                return ResourceManager.GetString("BuildingSimulationSetupPlugin", resourceCulture);
            }
        }
        
        public static string CalorificvalueBiomassForOutput {
            get {
                return ResourceManager.GetString("CalorificvalueBiomassForOutput", resourceCulture);
            }
        }
        
        public static string CalorificvalueFuelOilForOutput {
            get {
                return ResourceManager.GetString("CalorificvalueFuelOilForOutput", resourceCulture);
            }
        }
        
        public static string CalorificvalueNaturalGasForOutput {
            get {
                return ResourceManager.GetString("CalorificvalueNaturalGasForOutput", resourceCulture);
            }
        }
        
        public static string CalorificValues {
            get {
                return ResourceManager.GetString("CalorificValues", resourceCulture);
            }
        }
        
        public static string Co2EmissionCoefficientBiomassForOutput {
            get {
                return ResourceManager.GetString("Co2EmissionCoefficientBiomassForOutput", resourceCulture);
            }
        }
        
        public static string Co2EmissionCoefficientElectricityForOutput {
            get {
                return ResourceManager.GetString("Co2EmissionCoefficientElectricityForOutput", resourceCulture);
            }
        }
        
        public static string Co2EmissionCoefficientExternalColdSupplyForOutput {
            get {
                return ResourceManager.GetString("Co2EmissionCoefficientExternalColdSupplyForOutput", resourceCulture);
            }
        }
        
        public static string Co2EmissionCoefficientExternalHeatSupplyForOutput {
            get {
                return ResourceManager.GetString("Co2EmissionCoefficientExternalHeatSupplyForOutput", resourceCulture);
            }
        }
        
        public static string Co2EmissionCoefficientFuelOilForOutput {
            get {
                return ResourceManager.GetString("Co2EmissionCoefficientFuelOilForOutput", resourceCulture);
            }
        }
        
        public static string Co2EmissionCoefficientNaturalGasForOutput {
            get {
                return ResourceManager.GetString("Co2EmissionCoefficientNaturalGasForOutput", resourceCulture);
            }
        }
        
        public static string Co2EmissionCoefficients {
            get {
                return ResourceManager.GetString("Co2EmissionCoefficients", resourceCulture);
            }
        }
        
        public static string CustomCalorificValues {
            get {
                return ResourceManager.GetString("CustomCalorificValues", resourceCulture);
            }
        }
        
        public static string CustomCo2EmissionCoefficients {
            get {
                return ResourceManager.GetString("CustomCo2EmissionCoefficients", resourceCulture);
            }
        }
        
        public static string CustomPrimaryEnergyFactors {
            get {
                return ResourceManager.GetString("CustomPrimaryEnergyFactors", resourceCulture);
            }
        }
        
        public static string Electricity {
            get {
                return ResourceManager.GetString("Electricity", resourceCulture);
            }
        }
        
        public static string ElectricityPrice {
            get {
                return ResourceManager.GetString("ElectricityPrice", resourceCulture);
            }
        }
        
        public static string ElectricityPriceForOutput {
            get {
                return ResourceManager.GetString("ElectricityPriceForOutput", resourceCulture);
            }
        }
        
        public static string EnergyCosts {
            get {
                return ResourceManager.GetString("EnergyCosts", resourceCulture);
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
        
        public static string ExternalColdPrice {
            get {
                return ResourceManager.GetString("ExternalColdPrice", resourceCulture);
            }
        }
        
        public static string ExternalColdPriceForOutput {
            get {
                return ResourceManager.GetString("ExternalColdPriceForOutput", resourceCulture);
            }
        }
        
        public static string ExternalColdSupply {
            get {
                return ResourceManager.GetString("ExternalColdSupply", resourceCulture);
            }
        }
        
        public static string ExternalHeatPrice {
            get {
                return ResourceManager.GetString("ExternalHeatPrice", resourceCulture);
            }
        }
        
        public static string ExternalHeatPriceForOutput {
            get {
                return ResourceManager.GetString("ExternalHeatPriceForOutput", resourceCulture);
            }
        }
        
        public static string ExternalHeatSupply {
            get {
                return ResourceManager.GetString("ExternalHeatSupply", resourceCulture);
            }
        }
        
        public static string FuelOil {
            get {
                return ResourceManager.GetString("FuelOil", resourceCulture);
            }
        }
        
        public static string FuelOilPrice {
            get {
                return ResourceManager.GetString("FuelOilPrice", resourceCulture);
            }
        }
        
        public static string FuelOilPriceForOutput {
            get {
                return ResourceManager.GetString("FuelOilPriceForOutput", resourceCulture);
            }
        }

        public static string KgPerGJ
        {
            get
            {
                return ResourceManager.GetString("KgPerGJ", resourceCulture);
            }
        }

        public static string KgPerKg
        {
            get
            {
                return ResourceManager.GetString("KgPerKg", resourceCulture);
            }
        }

        public static string KgPerKWh
        {
            get
            {
                return ResourceManager.GetString("KgPerKWh", resourceCulture);
            }
        }
        
        public static string KgPerL {
            get {
                return ResourceManager.GetString("KgPerL", resourceCulture);
            }
        }
        
        public static string KgPerM3 {
            get {
                return ResourceManager.GetString("KgPerM3", resourceCulture);
            }
        }
        
        public static string KWhPerKg {
            get {
                return ResourceManager.GetString("KWhPerKg", resourceCulture);
            }
        }
        
        public static string KWhPerL {
            get {
                return ResourceManager.GetString("KWhPerL", resourceCulture);
            }
        }
        
        public static string KWhPerM3 {
            get {
                return ResourceManager.GetString("KWhPerM3", resourceCulture);
            }
        }
        
        public static string NaturalGas
        {
            get
            {
                return ResourceManager.GetString("NaturalGas", resourceCulture);
            }
        }
        
        public static string NaturalGasPrice {
            get {
                return ResourceManager.GetString("NaturalGasPrice", resourceCulture);
            }
        }
 
        public static string NaturalGasPriceForOutput {
            get {
                return ResourceManager.GetString("NaturalGasPriceForOutput", resourceCulture);
            }
        }

        public static string PrimaryEnergyFactorBiomassForOutput
        {
            get
            {
                return ResourceManager.GetString("PrimaryEnergyFactorBiomassForOutput", resourceCulture);
            }
        }

        public static string PrimaryEnergyFactorElectricityForOutput
        {
            get
            {
                return ResourceManager.GetString("PrimaryEnergyFactorElectricityForOutput", resourceCulture);
            }
        }

        public static string PrimaryEnergyFactorExternalColdSupplyForOutput
        {
            get
            {
                return ResourceManager.GetString("PrimaryEnergyFactorExternalColdSupplyForOutput", resourceCulture);
            }
        }

        public static string PrimaryEnergyFactorExternalHeatSupplyForOutput
        {
            get
            {
                return ResourceManager.GetString("PrimaryEnergyFactorExternalHeatSupplyForOutput", resourceCulture);
            }
        }

        public static string PrimaryEnergyFactorFuelOilForOutput
        {
            get
            {
                return ResourceManager.GetString("PrimaryEnergyFactorFuelOilForOutput", resourceCulture);
            }
        }

        public static string PrimaryEnergyFactorNaturalGasForOutput
        {
            get
            {
                return ResourceManager.GetString("PrimaryEnergyFactorNaturalGasForOutput", resourceCulture);
            }
        }

        public static string PrimaryEnergyFactors
        {
            get
            {
                return ResourceManager.GetString("PrimaryEnergyFactors", resourceCulture);
            }
        }
    }
}
