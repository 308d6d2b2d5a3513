namespace Gardavik.Elements.Presenters.Plugin {
    /// <summary>
    ///   Een sterk getypte bronklasse voor het opzoeken van gelokaliseerde tekenreeksen, enz.
    /// </summary>
    // Door een klasse uit te voeren, zoals ResGen of Visual Studio, wordt deze klasse automatisch gegenereerd.
    // Als u een lid wilt toevoegen of verwijderen, moet u het .ResX-bestand bewerken en vervolgens ResGen
    // opnieuw uitvoeren met de optie /str voor C#-code of de optie /strip voor Visual Basic.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ImageLibraryMetadataResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImageLibraryMetadataResource() {
        }
        
        /// <summary>
        ///   Retourneert de in cache opgeslagen ResourceManager-instantie die deze klasse gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Elements.Presenters.Plugin.ImageLibrary.ImageLibraryMetadataResource", typeof(ImageLibraryMetadataResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resource-opzoekingen die gebruikmaken van deze sterk getypte resourceklasse.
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
        
        internal static string arbeidsproductiviteit {
            get {
                return ResourceManager.GetString("arbeidsproductiviteit", resourceCulture);
            }
        }
        
        internal static string balanswaarde {
            get {
                return ResourceManager.GetString("balanswaarde", resourceCulture);
            }
        }
        
        internal static string business_case {
            get {
                return ResourceManager.GetString("business_case", resourceCulture);
            }
        }
        
        internal static string CO2 {
            get {
                return ResourceManager.GetString("CO2", resourceCulture);
            }
        }
        
        internal static string CO2_concentratie_klasse_A {
            get {
                return ResourceManager.GetString("CO2_concentratie_klasse_A", resourceCulture);
            }
        }
        
        internal static string CO2_concentratie_klasse_B {
            get {
                return ResourceManager.GetString("CO2_concentratie_klasse_B", resourceCulture);
            }
        }
        
        internal static string CO2_concentratie_klasse_C {
            get {
                return ResourceManager.GetString("CO2_concentratie_klasse_C", resourceCulture);
            }
        }
        
        internal static string CO2_emissie {
            get {
                return ResourceManager.GetString("CO2_emissie", resourceCulture);
            }
        }
        
        internal static string comfort {
            get {
                return ResourceManager.GetString("comfort", resourceCulture);
            }
        }
        
        internal static string duurzaamheid {
            get {
                return ResourceManager.GetString("duurzaamheid", resourceCulture);
            }
        }
        
        internal static string elektriciteit {
            get {
                return ResourceManager.GetString("elektriciteit", resourceCulture);
            }
        }
        
        internal static string energie {
            get {
                return ResourceManager.GetString("energie", resourceCulture);
            }
        }
        
        internal static string energiekosten {
            get {
                return ResourceManager.GetString("energiekosten", resourceCulture);
            }
        }
        
        internal static string energielabel {
            get {
                return ResourceManager.GetString("energielabel", resourceCulture);
            }
        }
        
        internal static string esthetica {
            get {
                return ResourceManager.GetString("esthetica", resourceCulture);
            }
        }
        
        internal static string functioneel {
            get {
                return ResourceManager.GetString("functioneel", resourceCulture);
            }
        }
        
        internal static string gas {
            get {
                return ResourceManager.GetString("gas", resourceCulture);
            }
        }
        
        internal static string GTO_overschrijdingen {
            get {
                return ResourceManager.GetString("GTO_overschrijdingen", resourceCulture);
            }
        }
        
        internal static string historische_waarde {
            get {
                return ResourceManager.GetString("historische_waarde", resourceCulture);
            }
        }
        
        internal static string installatie {
            get {
                return ResourceManager.GetString("installatie", resourceCulture);
            }
        }
        
        internal static string investering {
            get {
                return ResourceManager.GetString("investering", resourceCulture);
            }
        }
        
        internal static string koudebehoefte {
            get {
                return ResourceManager.GetString("koudebehoefte", resourceCulture);
            }
        }
        
        internal static string koudelevering_lokale_apparaten {
            get {
                return ResourceManager.GetString("koudelevering_lokale_apparaten", resourceCulture);
            }
        }
        
        internal static string lokaal_koelvermogen {
            get {
                return ResourceManager.GetString("lokaal_koelvermogen", resourceCulture);
            }
        }
        
        internal static string lokaal_verwarmingsvermogen {
            get {
                return ResourceManager.GetString("lokaal_verwarmingsvermogen", resourceCulture);
            }
        }
        
        internal static string Luchtvochtigheid {
            get {
                return ResourceManager.GetString("Luchtvochtigheid", resourceCulture);
            }
        }
        
        internal static string primaire_energiebehoefte {
            get {
                return ResourceManager.GetString("primaire_energiebehoefte", resourceCulture);
            }
        }
        
        internal static string productiviteit {
            get {
                return ResourceManager.GetString("productiviteit", resourceCulture);
            }
        }
        
        internal static string terugverdientijd {
            get {
                return ResourceManager.GetString("terugverdientijd", resourceCulture);
            }
        }
        
        internal static string TO_luchttemperatuur_1 {
            get {
                return ResourceManager.GetString("TO_luchttemperatuur_1", resourceCulture);
            }
        }
        
        internal static string TO_luchttemperatuur_2 {
            get {
                return ResourceManager.GetString("TO_luchttemperatuur_2", resourceCulture);
            }
        }
        
        internal static string toegankelijkheid {
            get {
                return ResourceManager.GetString("toegankelijkheid", resourceCulture);
            }
        }
        
        internal static string veiligheid {
            get {
                return ResourceManager.GetString("veiligheid", resourceCulture);
            }
        }
        
        internal static string warmtebehoefte {
            get {
                return ResourceManager.GetString("warmtebehoefte", resourceCulture);
            }
        }
        
        internal static string warmtelevering_lokale_apparaten {
            get {
                return ResourceManager.GetString("warmtelevering_lokale_apparaten", resourceCulture);
            }
        }
        
        internal static string ziekteverzuim {
            get {
                return ResourceManager.GetString("ziekteverzuim", resourceCulture);
            }
        }
    }
}
