namespace Gardavik.Plugin.BuildingSimulation.Model {
    using System;
    
    
    /// <summary>
    ///   Een sterk getypte bronklasse, bedoeld voor het opzoeken van gelokaliseerde tekenreeksen, enz.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door de klasse StronglyTypedResourceBuilder
    // via een tool als ResGen of Visual Studio.
    // Als u een lid wilt toevoegen of verwijderen, bewerkt u het .ResX-bestand en voert u ResGen
    // opnieuw uit met de optie /str, of u herbouwt uw VS-project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DomesticHotWaterResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DomesticHotWaterResource() {
        }
        
        /// <summary>
        ///   Retourneert de in de cache opgeslagen ResourceManager voor deze klasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Plugin.BuildingSimulation.Aspects.Model.DomesticHotWaterResource", typeof(DomesticHotWaterResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resource lookups waarbij deze sterk getypte resourceklasse wordt gebruikt.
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
        
        /// <summary>
        ///   Vergelijkbaar met Warmtebron (niet-hoofd) in het Nederlands.
        /// </summary>
        public static string AdditionalGenerator {
            get {
                return ResourceManager.GetString("AdditionalGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Warmtevraag relatief in het Nederlands.
        /// </summary>
        public static string AnnualDemandHeating {
            get {
                return ResourceManager.GetString("AnnualDemandHeating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Gebruikstijd in het Nederlands.
        /// </summary>
        public static string BuildingInUse {
            get {
                return ResourceManager.GetString("BuildingInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Gebouwtype in het Nederlands.
        /// </summary>
        public static string BuildingType {
            get {
                return ResourceManager.GetString("BuildingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Distributie in het Nederlands.
        /// </summary>
        public static string CirculationPresent {
            get {
                return ResourceManager.GetString("CirculationPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Koudwatervraag in het Nederlands.
        /// </summary>
        public static string ColdWaterDemand {
            get {
                return ResourceManager.GetString("ColdWaterDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met dag/jaar in het Nederlands.
        /// </summary>
        public static string DayPerYear {
            get {
                return ResourceManager.GetString("DayPerYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Tapwater in het Nederlands.
        /// </summary>
        public static string DomesticHotWater {
            get {
                return ResourceManager.GetString("DomesticHotWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Distributie in het Nederlands.
        /// </summary>
        public static string DomesticHotWaterDistribution {
            get {
                return ResourceManager.GetString("DomesticHotWaterDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Warmwatervoorziening in het Nederlands.
        /// </summary>
        public static string DomesticHotWaterGeneration {
            get {
                return ResourceManager.GetString("DomesticHotWaterGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Warmwatervraag in het Nederlands.
        /// </summary>
        public static string DomesticWaterDemand {
            get {
                return ResourceManager.GetString("DomesticWaterDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met De waarde moet een getal tussen 0 en 9999 zijn (4 decimaalposities en 1 decimaalpositie). in het Nederlands.
        /// </summary>
        public static string ErrorMessage0001 {
            get {
                return ResourceManager.GetString("ErrorMessage0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met De waarde moet een getal tussen 0 en 9.999 zijn (1 decimaalpositie en 3 decimaalposities). in het Nederlands.
        /// </summary>
        public static string ErrorMessage0002 {
            get {
                return ResourceManager.GetString("ErrorMessage0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met De waarde moet een getal tussen 0 en 999 zijn (3 decimaalposities). in het Nederlands.
        /// </summary>
        public static string ErrorMessage0003 {
            get {
                return ResourceManager.GetString("ErrorMessage0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met De waarde moet een getal tussen 0 en 366 zijn (3 decimaalposities). in het Nederlands.
        /// </summary>
        public static string ErrorMessage0004 {
            get {
                return ResourceManager.GetString("ErrorMessage0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met De waarde moet een getal tussen 0 en 100 zijn (3 decimaalposities en 1 decimaalpositie). in het Nederlands.
        /// </summary>
        public static string ErrorMessage0005 {
            get {
                return ResourceManager.GetString("ErrorMessage0005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met De waarde moet een getal tussen 0 en 40 zijn (3 decimaalposities en 3 decimaalposities). in het Nederlands.
        /// </summary>
        public static string ErrorMessage0006 {
            get {
                return ResourceManager.GetString("ErrorMessage0006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Type in het Nederlands.
        /// </summary>
        public static string FuelType {
            get {
                return ResourceManager.GetString("FuelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Isolatie in het Nederlands.
        /// </summary>
        public static string IsolationPresent {
            get {
                return ResourceManager.GetString("IsolationPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Lengte distributieleiding in het Nederlands.
        /// </summary>
        public static string LengthCirculation {
            get {
                return ResourceManager.GetString("LengthCirculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met L / persoon / dag in het Nederlands.
        /// </summary>
        public static string LiterPerPersonPerDay {
            get {
                return ResourceManager.GetString("LiterPerPersonPerDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Hoofdwarmtebron in het Nederlands.
        /// </summary>
        public static string MainGenerator {
            get {
                return ResourceManager.GetString("MainGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Rendement in het Nederlands.
        /// </summary>
        public static string MeanEfficiency {
            get {
                return ResourceManager.GetString("MeanEfficiency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Aantal personen in het Nederlands.
        /// </summary>
        public static string NumberOfPersons {
            get {
                return ResourceManager.GetString("NumberOfPersons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Aantal personen in het Nederlands.
        /// </summary>
        public static string NumberOfPersonsUnit {
            get {
                return ResourceManager.GetString("NumberOfPersonsUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Warmwatervoorzieningssysteem in het Nederlands.
        /// </summary>
        public static string Setup {
            get {
                return ResourceManager.GetString("Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Warmwatervraag in het Nederlands.
        /// </summary>
        public static string WarmWaterDemand {
            get {
                return ResourceManager.GetString("WarmWaterDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vergelijkbaar met Warmwatervraag normair in het Nederlands.
        /// </summary>
        public static string WarmWaterDemandForOutput {
            get {
                return ResourceManager.GetString("WarmWaterDemandForOutput", resourceCulture);
            }
        }
    }
}
