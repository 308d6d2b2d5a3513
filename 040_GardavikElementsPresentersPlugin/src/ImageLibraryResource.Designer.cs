namespace Gardavik.Elements.Presenters.Plugin {
    /// <summary>
    ///   Een sterk getypte bronklasse voor het opzoeken van gelokaliseerde tekenreeksen, enz.
    /// </summary>
    // Door een klasse uit te voeren, zoals ResGen of Visual Studio, wordt deze klasse automatisch gegenereerd.
    // Als u een lid wilt toevoegen of verwijderen, moet u het .ResX-bestand bewerken en vervolgens ResGen
    // opnieuw uitvoeren met de optie /str voor C#-code of de optie /strip voor Visual Basic.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ImageLibraryResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImageLibraryResource() {
        }
        
        /// <summary>
        ///   Retourneert de in cache opgeslagen ResourceManager-instantie die deze klasse gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.Elements.Presenters.Plugin.ImageLibrary.ImageLibraryResource", typeof(ImageLibraryResource).Assembly);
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
        
        internal static global::System.Drawing.Icon arbeidsproductiviteit {
            get {
                object obj = ResourceManager.GetObject("arbeidsproductiviteit", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon balanswaarde {
            get {
                object obj = ResourceManager.GetObject("balanswaarde", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon business_case {
            get {
                object obj = ResourceManager.GetObject("business_case", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon CO2 {
            get {
                object obj = ResourceManager.GetObject("CO2", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon CO2_concentratie_klasse_A {
            get {
                object obj = ResourceManager.GetObject("CO2_concentratie_klasse_A", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon CO2_concentratie_klasse_B {
            get {
                object obj = ResourceManager.GetObject("CO2_concentratie_klasse_B", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon CO2_concentratie_klasse_C {
            get {
                object obj = ResourceManager.GetObject("CO2_concentratie_klasse_C", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon CO2_emissie {
            get {
                object obj = ResourceManager.GetObject("CO2_emissie", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon comfort {
            get {
                object obj = ResourceManager.GetObject("comfort", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon duurzaamheid {
            get {
                object obj = ResourceManager.GetObject("duurzaamheid", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon elektriciteit {
            get {
                object obj = ResourceManager.GetObject("elektriciteit", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon energie {
            get {
                object obj = ResourceManager.GetObject("energie", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon energiekosten {
            get {
                object obj = ResourceManager.GetObject("energiekosten", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon energielabel {
            get {
                object obj = ResourceManager.GetObject("energielabel", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon esthetica {
            get {
                object obj = ResourceManager.GetObject("esthetica", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon functioneel {
            get {
                object obj = ResourceManager.GetObject("functioneel", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon gas {
            get {
                object obj = ResourceManager.GetObject("gas", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon GTO_overschrijdingen {
            get {
                object obj = ResourceManager.GetObject("GTO_overschrijdingen", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon historische_waarde {
            get {
                object obj = ResourceManager.GetObject("historische_waarde", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon installatie {
            get {
                object obj = ResourceManager.GetObject("installatie", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon investering {
            get {
                object obj = ResourceManager.GetObject("investering", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon koudebehoefte {
            get {
                object obj = ResourceManager.GetObject("koudebehoefte", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon koudelevering_lokale_apparaten {
            get {
                object obj = ResourceManager.GetObject("koudelevering_lokale_apparaten", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon lokaal_koelvermogen {
            get {
                object obj = ResourceManager.GetObject("lokaal_koelvermogen", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon lokaal_verwarmingsvermogen {
            get {
                object obj = ResourceManager.GetObject("lokaal_verwarmingsvermogen", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon Luchtvochtigheid {
            get {
                object obj = ResourceManager.GetObject("Luchtvochtigheid", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon primaire_energiebehoefte {
            get {
                object obj = ResourceManager.GetObject("primaire_energiebehoefte", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon productiviteit {
            get {
                object obj = ResourceManager.GetObject("productiviteit", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon terugverdientijd {
            get {
                object obj = ResourceManager.GetObject("terugverdientijd", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon TO_luchttemperatuur_1 {
            get {
                object obj = ResourceManager.GetObject("TO_luchttemperatuur_1", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon TO_luchttemperatuur_2 {
            get {
                object obj = ResourceManager.GetObject("TO_luchttemperatuur_2", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon toegankelijkheid {
            get {
                object obj = ResourceManager.GetObject("toegankelijkheid", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon veiligheid {
            get {
                object obj = ResourceManager.GetObject("veiligheid", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon warmtebehoefte {
            get {
                object obj = ResourceManager.GetObject("warmtebehoefte", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon warmtelevering_lokale_apparaten {
            get {
                object obj = ResourceManager.GetObject("warmtelevering_lokale_apparaten", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon ziekteverzuim {
            get {
                object obj = ResourceManager.GetObject("ziekteverzuim", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
