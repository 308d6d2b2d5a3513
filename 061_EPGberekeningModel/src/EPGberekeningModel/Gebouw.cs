/*
 * Holds the building-level input of an energy performance calculation, together with the lists of
 * heating, cooling, hot-water, ventilation and solar systems, unheated spaces, sun spaces and
 * constructions that belong to it. LeesXml fills the scalar fields from the shared XmlParser.
 * Controle range-checks and clamps them, runs each subsystem's own check and adds default
 * hot-water numbers to zones. ControleVerwijzingen resolves the numbers that zones and systems use
 * to point at each other into object references, and links solar systems to heat generators, so it
 * must run before anything uses those references. Bereken drives the construction, U-value and
 * energieGebouw steps, and the Schrijf methods write the project XML, the generic XML and a text
 * report. Every step records problems in the shared FoutAfhandeling instance, and most steps
 * return false whenever that instance holds any fatal error, including errors logged by earlier
 * steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XmlParser = IxvoNex.XmlParser;
using Fouten;

namespace EPGberekeningModel
{
    /// <summary>
    /// klasse voor de gebouwgegevens
    /// </summary>
    class Gebouw
    {
        #region enums en klassen

        /// <summary>
        /// naam en code van de eigenschappen
        /// </summary>
        public class EigenschapNamen
        {
            /// type woning, utiliteit etc
            public const string Type = "Type";

            /// bestaande woning of utiliteit
            public const string Bestaand = "ExistingBuilding";

            /// bouwjaar bij de bestaande bouw
            public const string Bouwjaar = "YearManufacture";

            /// type woning, eengezins, appartement, woongebouw
            public const string TypeWoning = "TypeWoning";

            /// aantal woningen bij woongebouw
            public const string Aantal = "NumberOfResidence";

            /// met bijlage H
            public const string BijlageH = "BijlageH";

            /// bouwtype: zwaar, gemengd-zwaar, licht-gemengd of houtskelet
            public const string Bouwtype = "BouwType";

            /// gebouwtype tabel 9 NEN8088, met/zonder kap en/of meerlaags
            public const string GebouwTypeTabel9 = "Gebouwtype";

            /// gebouwtype met kap tabel 9 NEN8088
            public const string TypeGebouwKap = "TypeGebouwKap";

            /// gebouwtype met plat dak tabel 9 NEN8088
            public const string TypeGebouwPlat = "TypeGebouwPlat";

            /// geveltype tabel 9 NEN8088
            public const string GevelType = "GevelType";

            /// lengte van het gebouw voor de bepaling van de geveltypen
            public const string LengteGebouw = "LengteGebouw";

            /// breedte van het gebouw voor de bepaling van de geveltypen
            public const string BreedteGebouw = "BreedteGebouw";

            /// hoogte van het gebouw voor de bepaling van de geveltypen
            public const string HoogteGebouw = "HoogteGebouw";

            /// u-waarden forfaitair volgens NEN 5128
            public const string Uwaarden = "UValueOnFlatRateBasis";

            /// psi-waarden forfaitair volgens NEN 5128
            public const string Psiwaarden = "PsiValueOnFlatRateBasis";

            /// U-waarde bij raam volgens NEN 1068
            public const string UraamForfaitair = "UraamForfaitair";

            /// kunstlicht forfaitair
            public const string VerlichtingForfaitair = "LightingOnFlatRateBasis";

            /// ventilatorvermogens forfaitair
            public const string VentilatorForfaitair = "VentilatorVermogenForfaitair";

            /// zonwering en beschaduwing beperkend
            public const string OpgaveBeschaduwing = "OpgaveBeschaduwing";

            /// massa van de vloer
            public const string Massa = "MassaVloerConstructie";

            /// open plafond
            public const string Plafond = "OpenPlafond";

            /// aanwezigheid bronsysteem ivm regeneratie
            public const string BronSysteem = "Bron";

            /// regeneratie
            public const string Regeneratie = "Regeneratie";

            /// type regeneratiesysteem (collectief of individueel)
            public const string TypeBron = "Type";

            /// type collectief regeneratiesysteem (recirculatie of doublet)
            public const string TypeCollectiefBron = "TypeCollectief";

            /// hoofditem
            public const string Gebouw = "Building";
            // extra voor generieke XML
            /// uitvoeringsvariant (GO 0.1.11)
            public const string UitvoeringsVariant = "UitvoeringsVariant";
        }

        /// soort gebouw
        public enum GebouwType
        {
            /// enkel woning
            woning = 1,
            /// enkel utiliteitsbouw
            utiliteit = 2,
            /// combinatie woning en utiliteit
            combinatie = 3
        }

        /// soort woning
        public enum GebouwTypeWoning
        {
            /// eengezinswoning
            eengezins = 1,
            /// appartement
            appartement = 2,
            /// woongebouw met meerdere woningen
            woongebouw = 3,
            /// woonwagen
            woonwagen = 4
        }

        /// bouwtype; gemengd zwaar, gemengd licht of houtskelet
        /// overgenomen uit gebouw.xml
        public enum GebouwBouwType
        {
            /// bouwtype gemengd zwaar
            gemengdzwaar = 1,
            /// bouwtype gemengd licht
            gemengdlicht = 2,
            /// bouwtype houtskeletbouw
            houtskelet = 3,
            /// bouwtype staalskelet
            staalskelet = 4
        }

        /// type gebouw volgens tabel 9 uit NEN08088
        public enum GebouwTypeTabel9
        {
            /// gebouwtype met kap
            gebouwkap = 1,
            /// gebouwtype met plat dak
            gebouwplatdak = 2,
            /// gebouwtype meerlaags
            meerlaags = 3
        }

        /// type met kap, tussenligging etc volgens tabel 9 uit NEN08088
        public enum GebouwTypeKap
        {
            /// gebouw met kap, tussenligging
            tussen = 1,
            /// gebouw met kap, kop-, eind- of hoekligging
            kop = 2,
            /// gebouw met kap, vrijstaand, puntdak
            vrijstaandpunt = 3,
            /// gebouw met kap, vrijstaand, half plat dak
            vrijstaandhalfplat = 4
        }

        /// type met kap, tussenligging etc volgens tabel 9 uit NEN08088
        public enum GebouwTypePlat
        {
            /// gebouw met plat dak, tussenligging
            tussen = 1,
            /// gebouw met plat dak, kop-, eind- of hoekligging
            kop = 2,
            /// gebouw met plat dak, vrijstaand
            vrijstaand = 3
        }

        /// type geveltypen volgens tabel 9 uit NEN08088
        public enum GebouwGevelType
        {
            /// geveltype standaard
            standaard = 1,
            /// geveltype volgevel
            volgevel = 2,
            /// geveltype onderbroken huidgevel
            huidgevelonderbroken = 3,
            /// geveltype doorlopende huidgevel
            huidgeveldoorlopend = 4
        }

        /// de vloermassa, zie G.1. en G.2.1.3 in NEN 5128
        public enum GebouwMassaVloer
        {
            /// bouwdeelmassa ligt tussen 0 en 100 kJ/m2.K
            minder100 = 1,
            /// bouwdeelmassa ligt tussen 100 en 400 kJ/m2.K (gemiddelde van beide grenzen)
            tussen100tot400 = 2,
            /// bouwdeelmassa ligt boven de 400 kJ/m2.K
            meer400 = 3,
            /// betonkernactivering, geeft een specifieke warmtecapaciteit van 250 kJ/m2.K
            betonkernactivering = 4
        }

        /// optie bepaling belemmering bij forfaitaire beschaduwing; 
        /// alternatief handmatige invoer en automatische berekening op basis van horizonlijn en overstek
        public enum OpgaveBeschaduwing
        {
            /// minimale belemmering
            minimaal = 1,
            /// volledige belemmering
            volledig = 2,
            /// conservatieve is minimale belemmering
            conservatief = 3,
            /// belemmering naar gedetailleerde methode
            automatisch = 4,
            /// handmatige belemmering gedetailleerde methode
            uitgebreid = 5,
            /// eigen opgave
            eigenopgave = 6
        }

        /// foutnummers bij de gebouwgegevens
        public enum GebouwFoutNummer
        {
            /// fout in de berekening
            berekening = 99,
            /// type gebouw
            typegebouw = 100,
            /// combinatie woning en utiliteit
            combinatie = 101,
            /// bestaande bouw
            bestaand = 102,
            /// type woning
            typewoning = 103,
            /// woonwagen
            woonwagen = 104,
            /// bouwtype
            bouwtype = 105,
            /// gebouwtype tabel 9
            gebouwtype = 106,
            /// gebouwtype met kap
            gebouwtypekap = 107,
            /// gebouwtype met plat dak
            gebouwtypeplat = 108,
            /// geveltype
            geveltype = 109,
            /// vloermassa
            vloermassa = 110,
            /// forfaitaire u-waarden
            uwaarden = 111,
            /// zonne-energiesysteem
            zonsysteem = 112,
            /// forfaitair ventilatorvermogen
            ventforfaitair = 113,
            /// open plafond
            openplafond = 114,
            /// beschaduwing
            beschaduwing = 115,
            /// geen tapwatersysteem
            geentapwatersysteem = 116,
            /// meerdere tapwatersystemen
            meertapwatersysteem = 117,
            /// bronsysteem
            bronsysteem = 118,
            /// type bron
            typebron = 119,
            /// type collectief bronsysteem
            typecollectiefbron = 120,
            /// regeneratie
            regeneratie = 121
        }

        /// waarvoor een zonne-energiesysteem wordt opgegeven
        public enum OpgaveZonneEnergieSysteem
        {
            /// bij tapwater
            tapwater = 1,
            /// bij verwarming
            verwarming = 2,
            /// bij regeneratie
            regeneratie = 3,
            /// bij het gebouw
            gebouw = 4
        }

        /// type bronsysteem voor regeneratie
        public enum TypeBronsysteem
        {
            /// individuele bodemwarmtewisselaar
            individuelebodemwarmtewisselaar = 1,
            /// collectieve warmtebron
            collectievewarmtebron = 2
        }

        /// type collectief bronsysteem
        public enum TypeCollectiefBronsysteem
        {
            /// recirculatietype
            recirculatietype = 1,
            /// doublettype
            doublettype = 2
        }
        #endregion

        // membervariabelen
        #region membervariabelen

        private GebouwType type;
        /// <summary>
        /// True for an existing building. Controle logs a fatal error for it, so only new
        /// construction passes the check. This flag also decides whether bouwjaar is read, written
        /// and clamped, and whether flat-rate U-values may be used.
        /// </summary>
        private bool bestaandeBouw;
        /// <summary>
        /// Overwritten by Controle in every case. New construction gets the current calendar year.
        /// An existing building has its year clamped to the range 1900 to 2012.
        /// </summary>
        private int bouwjaar;
        /// <summary>
        /// Only read, checked and written when type is woning or combinatie. A woongebouw value is
        /// the only one that allows aantalWoningen to differ from 1.
        /// </summary>
        private GebouwTypeWoning typeWoning;
        /// <summary>
        /// Number of dwellings. LeesXml and Controle force it to 1 unless typeWoning is woongebouw.
        /// Controle raises a woongebouw count below 1 to 1.
        /// </summary>
        private int aantalWoningen;
        private GebouwBouwType bouwType;
        /// <summary>
        /// LeesXml resets this to false before reading and never reads it from the XML, so every
        /// !bijlageH branch in LeesXml runs. SchrijfXml still writes whatever value the property
        /// holds.
        /// </summary>
        private bool bijlageH;
        /// <summary>
        /// Floor mass class. It is only read, range-checked (1 to 4) and written for utiliteit or
        /// combinatie buildings.
        /// </summary>
        private GebouwMassaVloer massaVloer;
        private bool openPlafond;
        /// <summary>
        /// Selects which of the next three fields is meaningful. gebouwkap uses typeGebouwMetKap,
        /// gebouwplatdak uses typeGebouwPlat and meerlaags uses gevelType. The other two fields are
        /// neither read, checked nor written.
        /// </summary>
        private GebouwTypeTabel9 gebouwtype;
        private GebouwTypeKap typeGebouwMetKap;
        private GebouwTypePlat typeGebouwPlat;
        private GebouwGevelType gevelType;
        /// <summary>
        /// The dimensions are read as real values for every building type. Absent elements leave
        /// them at 0.0, and Controle turns negative values into 0.0 instead of reporting them.
        /// </summary>
        private double lengteGebouw;
        private double breedteGebouw;
        private double hoogteGebouw;
        /// <summary>
        /// Only honoured for existing buildings. LeesXml forces it to false for new construction.
        /// Controle logs a fatal error if it is still true for new construction, which can only
        /// happen through the property setter.
        /// </summary>
        private bool uwaardenForfaitair;
        private bool psiwaardenForfaitair;
        private bool uraamForfaitair;
        private bool verlichtingForfaitair;
        private bool ventilatorForfaitair;
        /// <summary>
        /// Method for the shading reduction factors. The value is passed unchanged to the solar
        /// systems and to the AOR and AOS objects in Controle, SchrijfXml and the text report, so
        /// those objects interpret it themselves.
        /// </summary>
        private OpgaveBeschaduwing beschaduwingsreductieFactoren;

        /// <summary>
        /// True when a Bron element exists in the input, even if activating it fails and nothing
        /// inside is read. It decides whether the regeneration fields are checked in Controle and
        /// written in SchrijfXml.
        /// </summary>
        private bool bronOpgegeven;
        /// <summary>
        /// Only read when a Bron element is present. The two type fields below are only read,
        /// checked and written while this is true.
        /// </summary>
        private bool regeneratie;
        /// <summary>
        /// typeCollectiefBron only matters when this is collectievewarmtebron. Both fields are cast
        /// from integers and range-checked in Controle.
        /// </summary>
        private TypeBronsysteem typeBron;
        private TypeCollectiefBronsysteem typeCollectiefBron;


        /// <summary>
        /// Owns the calculation zones (Rekenzones) that ControleVerwijzingen links to the systems
        /// in the lists below. It also performs the energy calculation that Bereken starts.
        /// </summary>
        private EnergieGebouwClass energieGebouw;
        /// <summary>
        /// Systems are matched to zones and to each other by their Nummer, not by position in the
        /// list. The property getters at the end hand out these same list objects, so items added
        /// through them are what Controle and the Schrijf methods iterate.
        /// </summary>
        List<VerwarmingsSysteem> lijstVerwarmingsSystemen;
        List<KoelSysteem> lijstKoelSystemen;
        List<TapwaterSysteem> lijstTapwaterSystemen;
        List<VentilatieSysteem> lijstVentilatieSystemen;
        List<ZonneEnergieSysteem> lijstZonneEnergieSystemen;
        /// <summary>
        /// Unheated spaces (AOR) and sun spaces (AOS) share the AORenAOS type. They go through the
        /// same checks, U-value steps, summation and output, each kept in its own list.
        /// </summary>
        List<AORenAOS> lijstAOR;
        List<AORenAOS> lijstAOS;
        /// <summary>
        /// Constructions. NummeringConstructiesUitvoer gives the ones marked InProject consecutive
        /// output numbers, and the text report prints all of them in list order.
        /// </summary>
        List<Constructie> lijstConstructies;
        #endregion

        /// <summary>
        /// klasse voor gebouwgegevens
        /// </summary>
        public Gebouw()
        {
            // The default is a utility building. Every field below keeps its default when LeesXml
            // finds no matching element, so these values are the effective input for anything the
            // XML omits.
            type = GebouwType.utiliteit;
            bestaandeBouw = false;
            // Starting value only. Controle replaces it with the current year for new
            // construction, and for existing buildings it lies inside the 1900 to 2012 range that
            // Controle enforces.
            bouwjaar = 2012;
            typeWoning = GebouwTypeWoning.eengezins;
            aantalWoningen = 1;
            bijlageH = false;
            bouwType = GebouwBouwType.gemengdzwaar;
            // The middle floor mass class is the default, so a utility building without a Massa
            // element still passes the 1 to 4 range check in Controle.
            massaVloer = GebouwMassaVloer.tussen100tot400;
            openPlafond = false;
            // The default is a flat roof in the free-standing variant. The kap and facade defaults
            // only take effect if the input switches gebouwtype to gebouwkap or meerlaags.
            gebouwtype = GebouwTypeTabel9.gebouwplatdak;
            typeGebouwMetKap = GebouwTypeKap.vrijstaandpunt;
            typeGebouwPlat = GebouwTypePlat.vrijstaand;
            gevelType = GebouwGevelType.standaard;
            lengteGebouw = 0.0;
            breedteGebouw = 0.0;
            hoogteGebouw = 0.0;
            uwaardenForfaitair = false;
            // Flat-rate defaults: psi-values, the window U-value formula, lighting and fan power
            // start as flat-rate, while U-values start as detailed. Detailed U-values match the
            // rule that new construction may not use flat-rate U-values.
            psiwaardenForfaitair = true;
            uraamForfaitair = true;
            verlichtingForfaitair = true;
            ventilatorForfaitair = true;
            beschaduwingsreductieFactoren = OpgaveBeschaduwing.minimaal;

            bronOpgegeven = false;
            regeneratie = false;
            typeBron = TypeBronsysteem.individuelebodemwarmtewisselaar;
            typeCollectiefBron = TypeCollectiefBronsysteem.recirculatietype;

            // All collections start empty rather than null, so the foreach loops in Controle,
            // ControleVerwijzingen, the Schrijf methods and Bereken run even when the input
            // defines no systems or spaces.
            energieGebouw = new EnergieGebouwClass();
            lijstVerwarmingsSystemen = new List<VerwarmingsSysteem>();
            lijstKoelSystemen = new List<KoelSysteem>();
            lijstTapwaterSystemen = new List<TapwaterSysteem>();
            lijstVentilatieSystemen = new List<VentilatieSysteem>();
            lijstZonneEnergieSystemen = new List<ZonneEnergieSysteem>();
            lijstAOR = new List<AORenAOS>();
            lijstAOS = new List<AORenAOS>();
            lijstConstructies = new List<Constructie>();
        }

        /// <summary>
        /// lees de gebouwgegevens uit XML
        /// </summary>
        /// <returns>true als lezen van de XML goed is gegaan</returns>
        /// code van de identifier is automatisch aanwezig omdat de identifier bekend was in AlgemYS.cs
        public bool LeesXml()
        {
            // type gebouw
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
            {
                // The integer is cast straight to the enum. C# accepts any integer in such a cast,
                // so out-of-range values survive reading and are only caught by the range checks
                // in Controle.
                type = (GebouwType)XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            // bestaande bouw
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Bestaand))
            {
                // Bestaand has to be read before Bouwjaar and before the U-value flag, because
                // both of those reads test this value.
                bestaandeBouw = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }

            // bouwjaar bij bestaande bouw
            if (bestaandeBouw && XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Bouwjaar))
            {
                // The year is only read for an existing building. For new construction a Bouwjaar
                // element is ignored even when present, and Controle later sets the current year.
                bouwjaar = XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            // type woning
            bijlageH = false;
            // Dwelling data is read for woning and combinatie. For a pure utility building,
            // typeWoning, aantalWoningen and bouwType keep their previous values.
            if ((type == GebouwType.woning) || (type == GebouwType.combinatie))
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeWoning))
                {
                    typeWoning = (GebouwTypeWoning)XmlParser.Parser.LeesIntWaardeActieveElement();
                }

                // aantal appartementen bij woongebouw
                if (typeWoning == GebouwTypeWoning.woongebouw)
                {
                    // Only a woongebouw reads a count. A missing Aantal element leaves the earlier
                    // value, which is 1 unless something set it before.
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Aantal))
                    {
                        aantalWoningen = XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                }
                else
                {
                    // Every other dwelling type stands for exactly one dwelling, whatever the XML
                    // says.
                    aantalWoningen = 1;
                }

                // BijlageH wordt in versie 1.1 opgekomen, is nog niet live. Hoeft nog niet gecontroleerd te worden op geldige waardes.

                // bouwtype
                if (!bijlageH && XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Bouwtype))
                {
                    // Because bijlageH was set to false above, this reads BouwType whenever the
                    // element is present. Values outside 1 to 3 are rejected later for dwellings.
                    bouwType = (GebouwBouwType)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
            }

            // massa vloer
            if ((type == GebouwType.utiliteit) || (type == GebouwType.combinatie))
            {
                // bouwtype vloer en dubbele vloer
                if (!bijlageH)
                {
                    // Floor mass and open ceiling are only read for buildings with utility use,
                    // and only when bijlageH is false, which it always is at this point.
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Massa))
                    {
                        massaVloer = (GebouwMassaVloer)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                    // An absent OpenPlafond element leaves the constructor default of false.
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Plafond))
                    {
                        openPlafond = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                }
            }

            // inlezen afmetingen
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LengteGebouw))
            {
                // Dimensions are read for all building types, independent of gebouwtype.
                lengteGebouw = XmlParser.Parser.LeesRealWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BreedteGebouw))
            {
                breedteGebouw = XmlParser.Parser.LeesRealWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HoogteGebouw))
            {
                hoogteGebouw = XmlParser.Parser.LeesRealWaardeActieveElement();
            }

            // gebouwtype bepaling NEN 8088, tabel 9
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GebouwTypeTabel9))
            {
                // Gebouwtype is read first because it decides which one of the three sub-elements
                // below is read. The other two keep their defaults.
                gebouwtype = (GebouwTypeTabel9)XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            if (gebouwtype == GebouwTypeTabel9.gebouwkap)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeGebouwKap))
                {
                    // With a pitched roof, only the kap variant (1 to 4) is read.
                    typeGebouwMetKap = (GebouwTypeKap)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
            }
            if (gebouwtype == GebouwTypeTabel9.gebouwplatdak)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeGebouwPlat))
                {
                    // With a flat roof, only the flat-roof variant (1 to 3) is read.
                    typeGebouwPlat = (GebouwTypePlat)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
            }
            if (gebouwtype == GebouwTypeTabel9.meerlaags)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GevelType))
                {
                    // For a multi-storey building, only the facade type (1 to 4) is read.
                    gevelType = (GebouwGevelType)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
            }

            // forfaitaire u-waarden
            if (bestaandeBouw)
            {
                // For an existing building, flat-rate U-values come from the input if the element
                // is present. Otherwise the previous value stays.
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Uwaarden))
                {
                    uwaardenForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
            }
            else
            {
                // altijd gedetailleerd bij nieuwbouw
                uwaardenForfaitair = false;
            }

            // forfaitaire psi-waarden
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Psiwaarden))
            {
                // The psi flag is read for every building. It drives the U-value step for AOR and
                // AOS parts in Bereken and is written as KoudebruggenForfaitair in the generic
                // XML.
                psiwaardenForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }

            // u-waarde raam volgens voorschrift 4A (of 4B)
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.UraamForfaitair))
            {
                // True selects formula 4b of NEN 1068 in the text report, and false selects
                // formula 4a. The flag is also passed to the U-value step for AOR and AOS parts.
                uraamForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }

            // forfaitaire verlichting
            if ((type == GebouwType.utiliteit) || (type == GebouwType.combinatie))
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VerlichtingForfaitair))
                {
                    // Flat-rate lighting is only read for buildings with utility use. Pure
                    // dwellings keep the default of true, which the generic XML still writes.
                    verlichtingForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
            }

            // forfaitair ventilatorvermogen
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VentilatorForfaitair))
            {
                // Flat-rate fan power is read for every building type.
                ventilatorForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }

            // belemmering bij beschaduwing
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OpgaveBeschaduwing))
            {
                // Cast without checking. Controle accepts values 1 to 6 and logs a fatal error for
                // anything else.
                beschaduwingsreductieFactoren = (OpgaveBeschaduwing)XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            // elementen voor de bron bij regeneratie, invoer toegevoegd aan RVOR

            if (XmlParser.Parser.BestaatKindElement(EigenschapNamen.BronSysteem))
            {
                // The values inside Bron are read between KindElementMetActivatie and
                // MaakOuderActief, and the code pairs the two so that the parser is back on the
                // outer element for the reads after this block. When activation fails, nothing
                // inside is read and MaakOuderActief is not called.
                if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.BronSysteem))
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Regeneratie))
                    {
                        // A missing Regeneratie element leaves the previous value, false by
                        // default. In that case neither source type is read.
                        regeneratie = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                    // is bronsysteem individueel of collectief
                    if (regeneratie)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeBron))
                        {
                            // The TypeBron key has the same text as the building's Type key. It is
                            // looked up here while the Bron element is active, so it is taken from
                            // inside Bron.
                            typeBron = (TypeBronsysteem)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }

                        if (typeBron == TypeBronsysteem.collectievewarmtebron)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeCollectiefBron))
                            {
                                // The collective subtype is only read when the source was read as
                                // collectievewarmtebron.
                                typeCollectiefBron = (TypeCollectiefBronsysteem)XmlParser.Parser.LeesIntWaardeActieveElement();
                            }
                        }
                    }
                    // Closes the activation made by KindElementMetActivatie above.
                    XmlParser.Parser.MaakOuderActief();                  
                }
                // Set whenever the element exists, even when activation fails, so Controle and
                // SchrijfXml then treat the previous or default regeneration values as given.
                bronOpgegeven = true;
            }
            else
            {
                // Without a Bron element the flag is cleared, so a second read without Bron leaves
                // no source behind.
                bronOpgegeven = false;
            }

            // The result reflects the shared FoutAfhandeling instance. A fatal error logged
            // anywhere before this call also makes LeesXml return false, and LeesXml itself logs
            // nothing.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// controlleer de Gebouw-data
        /// </summary>
        /// <returns>true als geen fouten</returns>
        public bool Controle()
        {
            // type gebouw (woning, utiliteit, combinatie)
            if ((type < GebouwType.woning) || (type > GebouwType.combinatie))
            {
                // GetHashCode on an int-based enum yields its numeric value, so the stored error
                // number is 100. The same pattern supplies every error number in this class.
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.typegebouw.GetHashCode(),
                                                        "Gebouw: type (woning en/of utiliteit) niet goed opgegeven"));
            }

            // bestaande bouw?
            if (bestaandeBouw)
            {
                // Any existing building is a fatal error here. The year is still clamped, so 1850
                // becomes 1900 and 2020 becomes 2012.
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.bestaand.GetHashCode(),
                                                        "EPG berekening voorlopig alleen voor nieuwbouw"));
                if (bouwjaar < 1900)
                {
                    bouwjaar = 1900;
                }

                if (bouwjaar > 2012)
                {
                    bouwjaar = 2012;
                }
            }
            else
            {
                // is nieuwbouw, bouwjaar is altijd huidige jaar
                bouwjaar = DateTime.Today.Year;

                // For new construction the year has just been replaced by the current year, and
                // flat-rate U-values are refused. LeesXml already forces that flag to false, so
                // only the setter can trigger this error.
                if (uwaardenForfaitair)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.uwaarden.GetHashCode(),
                                                        "Voor nieuwbouw geen forfaitaire U-waarden aanhouden"));
                }
            }

            // controles type woning, woongebouw en woonwagen
            if ((type == GebouwType.woning) || (type == GebouwType.combinatie))
            {
                // Valid dwelling types are 1 to 4. Only dwelling and combination buildings are
                // checked, so a utility building may hold any value.
                if ((typeWoning < GebouwTypeWoning.eengezins) || (typeWoning > GebouwTypeWoning.woonwagen))
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.typewoning.GetHashCode(),
                                                        "Woning: type (eengezins, woongebouw etc) niet goed opgegeven"));
                }

                // aantal woningen
                if (typeWoning == GebouwTypeWoning.woongebouw)
                {
                    // A woongebouw with a count of 0 or below is raised to 1, for example -3
                    // becomes 1. Every other dwelling type is forced to 1, as in LeesXml.
                    if (aantalWoningen < 1)
                    {
                        aantalWoningen = 1;
                    }
                }
                else
                {
                    aantalWoningen = 1;
                }

                if ((typeWoning == GebouwTypeWoning.woonwagen) && (type == GebouwType.combinatie))
                {
                    // A caravan cannot be combined with utility use. A caravan on its own (type
                    // woning) passes.
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.woonwagen.GetHashCode(),
                                                        "Gebouw: woonwagen samen met utiliteit opgegeven"));
                }

                // bouwtype zwaar, gemengd, licht
                if (!((bouwType >= GebouwBouwType.gemengdzwaar) && (bouwType <= GebouwBouwType.houtskelet)))
                {
                    // Only values 1 to 3 pass, so staalskelet (4), although present in the enum,
                    // gives a fatal error for a dwelling.
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.bouwtype.GetHashCode(),
                                                        "Gebouw: bouwtype woning (licht, zwaar etc) niet goed opgegeven"));
                }
            }

            if ((type == GebouwType.utiliteit) || (type == GebouwType.combinatie))
            {
                // All four floor mass classes, 1 to 4, are accepted for buildings with utility
                // use.
                if (!((massaVloer >= GebouwMassaVloer.minder100) && (massaVloer <= GebouwMassaVloer.betonkernactivering)))
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.vloermassa.GetHashCode(),
                                                        "Gebouw: vloermassa utiliteit niet goed opgegeven"));
                }
            }

            // lengte, breedte en hoogte gebouw
            if (lengteGebouw < 0.0)
            {
                // Negative dimensions are silently clamped to 0.0, for example -5.2 becomes 0.0.
                // No error is logged.
                lengteGebouw = 0.0;
            }
            if (breedteGebouw < 0.0)
            {
                breedteGebouw = 0.0;
            }
            if (hoogteGebouw < 0.0)
            {
                hoogteGebouw = 0.0;
            }

            // gebouwtype tabel 9 NEN 8088
            if ((gebouwtype < GebouwTypeTabel9.gebouwkap) || (gebouwtype > GebouwTypeTabel9.meerlaags))
            {
                // The table 9 building type must be 1 to 3. An invalid value also skips all three
                // sub-type checks below, because none of them matches.
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                    FoutMelding.FoutType.fataal,
                                                    GebouwFoutNummer.gebouwtype.GetHashCode(),
                                                    "Gebouw: gebouwtype tabel 9 NEN 8088 (met/zonder kap en/of meerlaags) niet goed opgegeven"));
            }

            if (gebouwtype == GebouwTypeTabel9.gebouwkap)
            {
                if ((typeGebouwMetKap < GebouwTypeKap.tussen) || (typeGebouwMetKap > GebouwTypeKap.vrijstaandhalfplat))
                {
                    // Only the sub-type belonging to the chosen gebouwtype is checked. The others
                    // may hold any value because they are neither used nor written.
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                    FoutMelding.FoutType.fataal,
                                                    GebouwFoutNummer.gebouwtypekap.GetHashCode(),
                                                    "Gebouw: gebouwtype met kap tabel 9 NEN 8088 niet goed opgegeven"));
                }
            }

            if (gebouwtype == GebouwTypeTabel9.gebouwplatdak)
            {
                if ((typeGebouwPlat < GebouwTypePlat.tussen) || (typeGebouwPlat > GebouwTypePlat.vrijstaand))
                {
                    // A flat-roof variant must be 1 to 3.
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                    FoutMelding.FoutType.fataal,
                                                    GebouwFoutNummer.gebouwtypeplat.GetHashCode(),
                                                    "Gebouw: gebouwtype met plat dak tabel 9 NEN 8088niet goed opgegeven"));
                }
            }

            if (gebouwtype == GebouwTypeTabel9.meerlaags)
            {
                if ((gevelType < GebouwGevelType.standaard) || (gevelType > GebouwGevelType.huidgeveldoorlopend))
                {
                    // A facade type must be 1 to 4.
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                    FoutMelding.FoutType.fataal,
                                                    GebouwFoutNummer.geveltype.GetHashCode(),
                                                    "Gebouw: geveltype tabel 9 NEN 8088niet goed opgegeven"));
                }
            }

            if ((beschaduwingsreductieFactoren < OpgaveBeschaduwing.minimaal) || (beschaduwingsreductieFactoren > OpgaveBeschaduwing.eigenopgave))
            {
                // The shading method must be 1 to 6. Out-of-range values would otherwise reach the
                // solar, AOR and AOS checks that receive this value next.
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                    FoutMelding.FoutType.fataal,
                                                    GebouwFoutNummer.beschaduwing.GetHashCode(),
                                                    "Gebouw: bepalingsmethode beschaduwingsreductiefactoren niet goed opgegeven"));
            }

            // bij bodemwarmtebron
            if (bronOpgegeven)
            {

                // The source types are only checked when a Bron element was read and regeneration
                // is on, matching the conditions under which LeesXml reads them.
                if (regeneratie)
                {
                    if ((typeBron < TypeBronsysteem.individuelebodemwarmtewisselaar) || (typeBron > TypeBronsysteem.collectievewarmtebron))
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            GebouwFoutNummer.typebron.GetHashCode(),
                                                            "Regeneratie: type bron voor regeneratie (individueel/collectief) niet goed opgegeven"));
                    }

                    if (typeBron == TypeBronsysteem.collectievewarmtebron)
                    {
                        if ((typeCollectiefBron < TypeCollectiefBronsysteem.recirculatietype) || (typeCollectiefBron > TypeCollectiefBronsysteem.doublettype))
                        {
                            // The collective subtype is checked only for a collective source and
                            // must be recirculatietype (1) or doublettype (2).
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                                FoutMelding.FoutType.fataal,
                                                                GebouwFoutNummer.typecollectiefbron.GetHashCode(),
                                                                "Regeneratie: type collectief bronsysteem voor regeneratie (recirculatie of doublet) niet goed opgegeven"));
                        }
                    }
                }
            }

            foreach (VerwarmingsSysteem systeem in lijstVerwarmingsSystemen)
            {
                // Each subsystem checks itself with different input. Heating gets only the
                // building type. Solar systems and AOR/AOS get only the shading method. Cooling,
                // hot water, ventilation and energieGebouw get the whole Gebouw.
                systeem.Controle(this.type);
            }

            foreach (KoelSysteem systeem in lijstKoelSystemen)
            {
                systeem.Controle(this);
            }

            foreach (TapwaterSysteem systeem in lijstTapwaterSystemen)
            {
                systeem.Controle(this);
            }

            // in tapwatersysteem wordt gecontroleerd op de aanwezigheid van WTW

            foreach (VentilatieSysteem ventilatiesysteem in lijstVentilatieSystemen)
            {
                ventilatiesysteem.Controle(this);
            }

            foreach (ZonneEnergieSysteem systeem in lijstZonneEnergieSystemen)
            {
                systeem.Controle(beschaduwingsreductieFactoren);
            }

            // energieGebouw.Controle runs before the hot-water defaults below, so it sees each
            // zone's hot-water numbers exactly as given in the input.
            energieGebouw.Controle(this);


            foreach (AORenAOS aor in lijstAOR)
            {
                aor.Controle(beschaduwingsreductieFactoren);
            }
            foreach (AORenAOS aos in lijstAOS)
            {
                aos.Controle(beschaduwingsreductieFactoren);
            }

            foreach (Constructie construct in lijstConstructies)
            {
                // Constructions check themselves without building data.
                construct.Controle();
            }

            // indien tapwatersysteem in een woning of woongebouw één keukentap en één douche/bad dan mogen alle rekenzones dit hebben
            if (type == GebouwType.woning)
            {
                // The dwelling-wide hot-water rule applies only to type woning. Combination
                // buildings skip it, and their zones are checked one by one in
                // BepaalTapwaterSystemenRekenzone.
                int aantalkeuken = 0;
                int aantalbad = 0;
                int tapkeuken = 0;
                int tapbad = 0;
                // tapkeuken and tapbad keep the Nummer of the first system with a Nummer above 0
                // that serves the kitchen or the bathroom. A keukenbadruimte system counts for
                // both. Systems 3 (keuken) and 5 (badruimte) give tapkeuken 3 and tapbad 5, while
                // a single keukenbadruimte system 7 gives 7 for both.
                foreach (TapwaterSysteem systeem in lijstTapwaterSystemen)
                {
                    if (systeem.Nummer > 0)
                    {
                        if ((systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keuken) ||
                            (systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte))
                        {
                            aantalkeuken++;
                            if (tapkeuken == 0)
                            {
                                tapkeuken = systeem.Nummer;
                            }
                        }
                        if ((systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.badruimte) ||
                            (systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte))
                        {
                            aantalbad++;
                            if (tapbad == 0)
                            {
                                tapbad = systeem.Nummer;
                            }
                        }
                    }
                }
                // If no kitchen or no bathroom system exists anywhere in the dwelling, fatal
                // errors are logged and no zone receives default numbers.
                if ((tapkeuken == 0) || (tapbad == 0))
                {
                    if (tapkeuken == 0)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.geentapwatersysteem.GetHashCode(),
                                                        "Tapwater woning/woongebouw: geen tapwatersysteem opgegeven voor de keuken in de woning/woongebouw"));
                    }
                    if (tapbad == 0)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.geentapwatersysteem.GetHashCode(),
                                                        "Tapwater woning/woongebouw: geen tapwatersysteem opgegeven voor badruimte in de woning/woongebouw"));
                    }
                }
                else
                {
                    // Each zone is handled on its own. aantalkeuken1 and aantalbad1 hold the first
                    // kitchen and bathroom system numbers found in that zone. A second, different
                    // number for the same use is a fatal error, while the same number listed twice
                    // is accepted.
                    foreach (Rekenzone rekenzone in energieGebouw.Rekenzones)
                    {
                        int aantalkeuken1 = 0;
                        int aantalbad1 = 0;
                        if (rekenzone.TapwaterSysteemNummers.Count() > 0)
                        {
                            foreach (RekenzoneTapwater zoneTap in rekenzone.TapwaterSysteemNummers)
                            {
                                foreach (TapwaterSysteem systeem in lijstTapwaterSystemen)
                                {
                                    // Zone numbers are matched against the system list. Zone
                                    // numbers with no matching system, or matching systems
                                    // numbered 0 or below, are skipped here.
                                    if ((systeem.Nummer > 0) && (zoneTap.Nummer == systeem.Nummer))
                                    {
                                        if ((systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keuken) ||
                                            (systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte))
                                        {
                                            if (aantalkeuken1 == 0)
                                            {
                                                aantalkeuken1 = systeem.Nummer;
                                            }
                                            else
                                            {
                                                if (aantalkeuken1 != systeem.Nummer)
                                                {
                                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.meertapwatersysteem.GetHashCode(),
                                                        "Tapwater woning/woongebouw: meerdere tapwatersystemen opgegeven voor de keuken in de woning"));
                                                }
                                            }
                                        }
                                        if ((systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.badruimte) ||
                                            (systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte))
                                        {
                                            if (aantalbad1 == 0)
                                            {
                                                aantalbad1 = systeem.Nummer;
                                            }
                                            else
                                            {
                                                if (aantalbad1 != systeem.Nummer)
                                                {
                                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        GebouwFoutNummer.meertapwatersysteem.GetHashCode(),
                                                        "Tapwater woning/woongebouw: meerdere tapwatersystemen opgegeven voor de badruimte in de woning"));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // A zone that lacks a kitchen or a bathroom system gets the dwelling-wide
                        // one added. With tapkeuken 3 and tapbad 5, a zone listing only 5 gets 3
                        // added, and an empty zone gets 3 and 5. When one keukenbadruimte system 7
                        // serves both, an empty zone gets 7 only once, because the bathroom entry
                        // is skipped when tapkeuken equals tapbad.
                        if ((aantalkeuken1 == 0) || (aantalbad1 == 0))
                        {
                            // toegevoegde zones hebben hetzelfde tapwatersysteem voor de keuken en de badruimte
                            if (aantalkeuken1 == 0)
                            {
                                // A new entry is appended to the zone's own list, so this check
                                // changes the input. ControleVerwijzingen and SchrijfXml later see
                                // the added numbers as if they had been given.
                                RekenzoneTapwater rt1 = new RekenzoneTapwater();
                                rt1.Nummer = tapkeuken;
                                rekenzone.TapwaterSysteemNummers.Add(rt1);
                            }
                            if ((aantalbad1 == 0) && (tapkeuken != tapbad))
                            {
                                RekenzoneTapwater rt1 = new RekenzoneTapwater();
                                rt1.Nummer = tapbad;
                                rekenzone.TapwaterSysteemNummers.Add(rt1);
                            }
                        }
                    }
                }
            }

            // Returns false if any fatal error exists in the shared list, including those logged
            // by the subsystem checks above.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// controlleer de gekoppelde nummers
        /// </summary>
        /// <returns>true als geen fouten</returns>
        public bool ControleVerwijzingen()
        {
            // de koppeling tussen de Rekenzone en bepaald systeem is gebeurd in AlgemYS.ControleerVerwijzingen
            foreach (Rekenzone rekenzone in energieGebouw.Rekenzones)
            {
                // For each zone, the heating, cooling, hot-water and ventilation references are
                // resolved by number first. The zone then checks its construction parts and
                // computes its deduction areas.
                BepaalVerwarmingsSysteemRekenzone(rekenzone);
                BepaalKoelSysteemRekenzone(rekenzone);

                // tapwatersystemen mogen meerdere keren gebruikt worden in een rekenzone
                BepaalTapwaterSystemenRekenzone(rekenzone);

                // Ventilation is resolved after hot water. The heat-pump boiler check further down
                // reads the zone's ventilation number directly rather than this reference.
                BepaalVentilatieSysteemRekenzone(rekenzone);

                // controle bouwdelen bij een rekenzone, dit controleert verwijzingen
                rekenzone.ControleerBouwdelen(this, rekenzone);

                // bepalen orientatie en helling
                rekenzone.BepaalAftrekOppervlakken();
            }

            // koppeling zonne-energie om tegengaan van dubbele uitvoer
            // eerst de aanwezige nummers bekijken en in de befaamde Lists zetten
            foreach (VerwarmingsSysteem systeem in lijstVerwarmingsSystemen)
            {
                // For heating, only the first listed solar number is used, and only after Any
                // confirms that one exists.
                if (systeem.Opwekking.ZonneEnergieSysteemAanwezig)
                {
                    if (systeem.Opwekking.ZonnesysteemNummers.Any())
                    {
                        int opwnr = systeem.Opwekking.ZonnesysteemNummers.First();
                        // A number that is not in the solar list logs a fatal error inside
                        // BepaalZonneEnergieSysteemOpwekking and returns null, so nothing is
                        // linked.
                        ZonneEnergieSysteem zonsysteem = BepaalZonneEnergieSysteemOpwekking(opwnr, OpgaveZonneEnergieSysteem.verwarming);
                        if (zonsysteem != null)
                        {
                            // controle type geschikt voor verwarming
                            if ((zonsysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi) ||
                                (zonsysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneenergie))
                            {
                                // A combined solar system (zonnecombi) marks energieGebouw for a
                                // recalculation. A plain zonneenergie system is linked without
                                // setting that flag.
                                if (zonsysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
                                {
                                    this.energieGebouw.HerberekeningNoodzakelijk = true;
                                }
                                systeem.Opwekking.Zonnesystemen.Add(zonsysteem);
                            }
                            else
                            {
                                // Any other solar type is refused for heating with a fatal error
                                // and is not linked.
                                FoutAfhandeling.Instantie.LogFout<VerwarmingsSysteem.VerwarmingsSysteemFoutNummer>(
                                    FoutMelding.FoutType.fataal,
                                    VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.typezonsysteem,
                                    "zonne-energiesysteem niet geschikt voor verwarming");
                            }
                        }
                    }
                }
            }

            foreach (TapwaterSysteem systeem in lijstTapwaterSystemen)
            {
                // twee opties: individueel of collectief
                // individueel
                if (systeem.IndividueelSysteem)
                {
                    // Individual hot water with a solar generator uses the first solar number.
                    // First throws when the list is empty, so this step assumes at least one
                    // number is present.
                    if (systeem.Opwekking.TypeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                    {
                        int opwnr = systeem.Opwekking.ZonnesysteemNummers.First();
                        ZonneEnergieSysteem zonsysteem = BepaalZonneEnergieSysteemOpwekking(opwnr, Gebouw.OpgaveZonneEnergieSysteem.tapwater);
                        if (zonsysteem != null)
                        {
                            // controle zonsysteem type zonneboiler
                            if ((zonsysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneboiler) ||
                                (zonsysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi))
                            {
                                // As with heating, a zonnecombi sets the recalculation flag.
                                // zonneboiler and zonnecombi are the only types linked for
                                // individual hot water.
                                if (zonsysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
                                {
                                    this.energieGebouw.HerberekeningNoodzakelijk = true;
                                }
                                systeem.Opwekking.Zonnesystemen.Add(zonsysteem);
                            }
                            else
                            {
                                FoutAfhandeling.Instantie.LogFout<TapwaterSysteem.TapwaterSysteemFoutNummer>(
                                    FoutMelding.FoutType.fataal,
                                    TapwaterSysteem.TapwaterSysteemFoutNummer.typezonsysteem,
                                    "zonne-energiesysteem niet geschikt voor tapwater");
                            }
                        }
                    }
                }
                else
                {
                    // collectief warmtapwatersysteem met voorraadvat is zonneboiler alleen als voorverwarmerzonneboiler
                    if ((systeem.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten) ||
                        (systeem.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten))
                    {
                        // A collective system with storage vessels may link several solar systems,
                        // and each one that is a zonneboiler must be the pre-heater kind. Solar
                        // systems of other types are passed over here without a message.
                        foreach (int opw in systeem.Opwekking.ZonnesysteemNummers)
                        {
                            ZonneEnergieSysteem zs1 = BepaalZonneEnergieSysteemOpwekking(opw, Gebouw.OpgaveZonneEnergieSysteem.tapwater);
                            if (zs1 != null)
                            {
                                if (zs1.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneboiler)
                                {
                                    if (zs1.TypeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                                    {
                                        // A solar number already in Zonnesystemen logs a fatal
                                        // duplicate error. The system is still appended after the
                                        // loop.
                                        foreach (ZonneEnergieSysteem typezs1 in systeem.Opwekking.Zonnesystemen)
                                        {
                                            if (typezs1.Nummer == zs1.Nummer)
                                            {
                                                FoutAfhandeling.Instantie.LogFout<ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer>(
                                                    FoutMelding.FoutType.fataal,
                                                    ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.tapwatersysteem,
                                                    "zonne-energiesysteem meerdere keren opgegeven bij warmtapwatersysteem");
                                            }
                                        }
                                        systeem.Opwekking.Zonnesystemen.Add(zs1);
                                    }
                                    else
                                    {
                                        // A zonneboiler that is not a pre-heater is refused for
                                        // collective hot water and is not linked.
                                        FoutAfhandeling.Instantie.LogFout<ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer>(
                                            FoutMelding.FoutType.fataal,
                                            ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.geenvoorverwarmer,
                                            "zonne-energiesysteem voor collectief warm tapwatersysteem kan alleen een voorverwarmerzonneboiler zijn");
                                    }
                                }
                            }
                        }
                    }

                    // collectief warmtapwatersysteem met blokverwarming en externe levering is altijd een voorverwarmerzonneboiler
                    if ((systeem.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming) ||
                        (systeem.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.externelevering))
                    {
                        // Block heating and external delivery only link solar when both a delivery
                        // set and a solar system are present. Only the first number is used, and
                        // only a zonneboiler is accepted.
                        if ((systeem.Opwekking.AfleversetAanwezig) && (systeem.Opwekking.ZonneEnergieSysteemAanwezig))
                        {
                            int opwnr = systeem.Opwekking.ZonnesysteemNummers.First();
                            ZonneEnergieSysteem zonsysteem = BepaalZonneEnergieSysteemOpwekking(opwnr, Gebouw.OpgaveZonneEnergieSysteem.tapwater);
                            if (zonsysteem != null)
                            {
                                // controle zonsysteem type zonneboiler
                                if (zonsysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneboiler)
                                {
                                    systeem.Opwekking.Zonnesystemen.Add(zonsysteem);
                                }
                                else
                                {
                                    FoutAfhandeling.Instantie.LogFout<TapwaterSysteem.TapwaterSysteemFoutNummer>(
                                        FoutMelding.FoutType.fataal,
                                        TapwaterSysteem.TapwaterSysteemFoutNummer.typezonsysteem,
                                        "zonne-energiesysteem niet geschikt voor tapwater");
                                }
                            }
                        }
                    }

                }

                // bij individuele systemen waterkeringssysteem met warmtepomp-boiler moet ervoor zijn gezorgd dat er een correct
                // ventilatiesysteem is opgegeven. Dat is systeem c of systeem d zonder WTW.
                // bij opwekking en rendement wordt de warme lucht meegenomen
                if (systeem.IndividueelSysteem && (systeem.Opwekking.TypeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet))
                {
                    // eerst voor alle opwekkersystemen kijken of het een warmtepomp is
                    bool opwekkerWarmtepomp = false;
                    // A complete individual system counts as heat-pump based if any of its
                    // generators is a heat pump of subtype warmtepomp or warmtepompHR.
                    foreach (OpwekkerTapwater opwekker in systeem.Opwekking.Opwekkers)
                    {
                        if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
                        {
                            if ((opwekker.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.warmtepomp) ||
                                (opwekker.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.warmtepompHR))
                            {
                                opwekkerWarmtepomp = true;
                            }
                        }
                    }

                    // indien een warmtepomp dan kijken naar het ventilatiesysteem
                    if (opwekkerWarmtepomp)
                    {
                        // gebruiktnummer records whether any zone uses this hot-water system.
                        // correctvent records whether at least one such zone has systeemC, or
                        // systeemD without Wtw. If the system is used in two zones, one with C and
                        // one with D plus Wtw, correctvent becomes true and no warning follows.
                        bool gebruiktnummer = false;
                        bool correctvent = false;
                        // is tapwatersysteem opgegeven bij een rekenzone
                        foreach (Rekenzone rz in energieGebouw.Rekenzones)
                        {
                            foreach (RekenzoneTapwater rzts in rz.TapwaterSysteemNummers)
                            {
                                if (rzts.Nummer == systeem.Nummer)
                                {
                                    gebruiktnummer = true;
                                    // kijk nu naar het ventilatiesysteem
                                    foreach (VentilatieSysteem ventsys in lijstVentilatieSystemen)
                                    {
                                        // The zone's ventilation number is compared directly with
                                        // the list, independent of the reference set by
                                        // BepaalVentilatieSysteemRekenzone.
                                        if (ventsys.Nummer == rz.NummerVentilatieSysteem)
                                        {
                                            if (ventsys.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemC)
                                            {
                                                correctvent = true;
                                            }
                                            if ((ventsys.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD) && (ventsys.Wtw == false))
                                            {
                                                correctvent = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // geen correct systeem, dan waarschuwing
                        if (gebruiktnummer && (!correctvent))
                        {
                            // This is only a warning, so it does not change the return value. A
                            // hot-water system that no zone uses gets no warning at all.
                            FoutAfhandeling.Instantie.LogFout<TapwaterSysteem.TapwaterSysteemFoutNummer>(
                                FoutMelding.FoutType.waarschuwing,
                                TapwaterSysteem.TapwaterSysteemFoutNummer.ventilatiesysteem,
                                "Tapwater: voor de warmtepompboiler is geen correct ventilatiesysteem opgegeven; lucht moet worden afgezogen en er mag geen WTW zijn opgegeven");
                        }

                    }

                }
            }

            foreach (AORenAOS aor in lijstAOR)
            {
                // AOR and AOS objects belong to no zone, so null is passed where a zone would
                // otherwise go. Their deduction areas are computed right after the check.
                aor.ControleerBouwdelen(this, null);
                aor.BepaalAftrekOppervlakken();
            }
            foreach (AORenAOS aos in lijstAOS)
            {
                aos.ControleerBouwdelen(this, null);
                aos.BepaalAftrekOppervlakken();
            }

            // Output numbers are assigned here, after all references are checked, so the text
            // report and other output see them.
            NummeringConstructiesUitvoer();

            // Returns false if any fatal error exists in the shared list.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// schrijf de gebouwgegevens naar de XML
        /// </summary>
        /// <returns></returns>
        public bool SchrijfXml()
        {
            // Everything is written inside the Building element. The code pairs every successful
            // SchrijfElement with a MaakOuderActief further down, and later elements are written
            // relative to that pairing.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Gebouw))
            {
                // Enums are written as their integer values, matching the integer casts in
                // LeesXml.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bestaand, bestaandeBouw);
                if (bestaandeBouw)
                {
                    // The year is only written for existing buildings, mirroring the condition
                    // under which LeesXml reads it.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bouwjaar, bouwjaar);
                }
                // BijlageH is written for every building, although LeesXml does not read it back.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BijlageH, bijlageH);

                if ((type == GebouwType.woning) || (type == GebouwType.combinatie))
                {
                    // The dwelling elements follow the same conditions as in LeesXml: type, a
                    // count only for a woongebouw, and the bouwtype.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeWoning, (int)typeWoning);
                    if (typeWoning == GebouwTypeWoning.woongebouw)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Aantal, aantalWoningen);
                    }
                    if (!bijlageH)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bouwtype, (int)bouwType);
                    }

                }
                if ((type == GebouwType.utiliteit) || (type == GebouwType.combinatie))
                {
                    if (!bijlageH)
                    {
                        // Floor mass and open ceiling are written only for buildings with utility
                        // use.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Massa, (int)massaVloer);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Plafond, openPlafond);
                    }
                }

                // Dimensions are written as stored, so after Controle they are never negative.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LengteGebouw, lengteGebouw);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BreedteGebouw, breedteGebouw);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HoogteGebouw, hoogteGebouw);

                // gebouwtype bepaling NEN 8088, tabel 9
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GebouwTypeTabel9, (int)gebouwtype);
                if (gebouwtype == GebouwTypeTabel9.gebouwkap)
                {
                    // Gebouwtype decides which sub-type is written, together with a
                    // UitvoeringsVariant number for the generic reader.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeGebouwKap, (int)typeGebouwMetKap);
                    // For a pitched roof the variant repeats the kap sub-type, 1 to 4.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.UitvoeringsVariant, (int)typeGebouwMetKap);
                }
                if (gebouwtype == GebouwTypeTabel9.gebouwplatdak)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeGebouwPlat, (int)typeGebouwPlat);
                    // For a flat roof the variant is 1 to 3, which overlaps the kap numbers.
                    // Telling them apart requires the Gebouwtype element written above.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.UitvoeringsVariant, (int)typeGebouwPlat);
                }
                if (gebouwtype == GebouwTypeTabel9.meerlaags)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GevelType, (int)gevelType);
                    // Multi-storey variants continue after the four kap variants. standaard 1
                    // gives 5, volgevel 2 gives 6, huidgevelonderbroken 3 gives 7 and
                    // huidgeveldoorlopend 4 gives 8.
                    int uitvariant = 4 + (int)gevelType;
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.UitvoeringsVariant, uitvariant);
                }

                // The U-value, psi and window flags are written for every building, even though
                // LeesXml reads Uwaarden only for existing buildings.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Uwaarden, uwaardenForfaitair);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Psiwaarden, psiwaardenForfaitair);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.UraamForfaitair, uraamForfaitair);
                if ((type == GebouwType.utiliteit) || (type == GebouwType.combinatie))
                {
                    // Flat-rate lighting is written only where LeesXml reads it: buildings with
                    // utility use.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VerlichtingForfaitair, verlichtingForfaitair);
                }
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VentilatorForfaitair, ventilatorForfaitair);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OpgaveBeschaduwing, (int)beschaduwingsreductieFactoren);
                // The Bron block is written only when one was read, with the same nesting and
                // conditions as in LeesXml.
                if (bronOpgegeven)
                {
                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.BronSysteem))
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Regeneratie, regeneratie);
                        if (regeneratie)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeBron, (int)typeBron);
                            if (typeBron == TypeBronsysteem.collectievewarmtebron)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeCollectiefBron, (int)typeCollectiefBron);
                            }
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }

                }
                // This value is read from energieGebouw at the time of writing and has no
                // counterpart in LeesXml.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Cmtot", energieGebouw.Cmtot);

				// verwarmingssystemen
                if (XmlParser.Parser.SchrijfElement("HeatingSystems"))
                {
                    foreach (VerwarmingsSysteem systeem in lijstVerwarmingsSystemen)
                    {
                        // Each subsystem receives this Gebouw so it can consult building data
                        // while writing itself.
                        systeem.SchrijfXml(this);
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // tapwatersystemen
				if (XmlParser.Parser.SchrijfElement("TapwaterSystemen"))
                {
                    foreach (TapwaterSysteem systeem in lijstTapwaterSystemen)
                    {
                        systeem.SchrijfXml(this);
                    }
                    XmlParser.Parser.MaakOuderActief();
                }


                // koelsystemen
                if (XmlParser.Parser.SchrijfElement("CoolingSystems"))
                {
                    foreach (KoelSysteem systeem in lijstKoelSystemen)
                    {
                        systeem.SchrijfXml(this);
                    }
                    XmlParser.Parser.MaakOuderActief();
                }


                // ventilatiesystemen
                if (XmlParser.Parser.SchrijfElement("VentilationSystems"))
                {
                    foreach (VentilatieSysteem ventilatiesysteem in lijstVentilatieSystemen)
                    {
                        ventilatiesysteem.SchrijfXml(this);
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // zonne-energiesystemen
                if (XmlParser.Parser.SchrijfElement("ZonneEnergieSystemen"))
                {
                    // A solar system may be both a panel and a collector, and each flag is counted
                    // on its own. Three systems flagged panel, collector and both give 2 panels
                    // and 2 collectors.
                    int aantalzpanelen = 0;
                    int aantalzcollectors = 0;
                    foreach (ZonneEnergieSysteem systeem in lijstZonneEnergieSystemen)
                    {
                        if (systeem.Zonnepaneel)
                        {
                            aantalzpanelen++;
                        }
                        if (systeem.Zonnecollector)
                        {
                            aantalzcollectors++;
                        }
                    }
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AantalZonnepanelen", aantalzpanelen);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AantalZonnecollectoren", aantalzcollectors);
                    foreach (ZonneEnergieSysteem systeem in lijstZonneEnergieSystemen)
                    {
                        // The shading method is passed so that each solar system can write the
                        // data that belongs to it.
                        systeem.SchrijfXml(beschaduwingsreductieFactoren);
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // energieGebouw
                energieGebouw.SchrijfXml(this);

                // AOR's
                if (XmlParser.Parser.SchrijfElement("UnheatedSpaces"))
                {
                    foreach (AORenAOS aor in lijstAOR)
                    {
                        aor.SchrijfXml();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                // AOS'
                if (XmlParser.Parser.SchrijfElement("SunSpaces"))
                {
                    foreach (AORenAOS aos in lijstAOS)
                    {
                        aos.SchrijfXml();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // constructies
                if (XmlParser.Parser.SchrijfElement("Constructions"))
                {
                    foreach (Constructie construct in lijstConstructies)
                    {
                        // Each construction gets the utility flag and the existing-building flag
                        // for its own output.
                        construct.SchrijfXml(IsUtiliteit(), bestaandeBouw);
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                // Closes the Building element opened at the start.
                XmlParser.Parser.MaakOuderActief();
            }

            // Returns false if any fatal error exists in the shared list.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// schrijf de resultaten van de gebouwberekening naar XML
        /// </summary>
        /// <returns></returns>
        public bool SchrijfResultaten()
        {
            // energieGebouw writes the results. This method only adds the shared fatal-error state
            // as its return value.
            energieGebouw.SchrijfResultaten(this);

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// schrijf de gebouwgegevens naar de generieke XML
        /// </summary>
        /// <returns>true als geen fouten</returns>
        public bool SchrijfGeneriekeXML(Info projectinfo, ProjectGegevens project)
        {

            // schrijf alle generieke elementen voor de deelbestanden die voor de applicaties
            if (XmlParser.Parser.SchrijfElement("Gebouw"))
            {
                // The element order is Gebouw, then Invoer with Projectgegevens and the
                // energieGebouw input, then Resultaten. Kwaliteitsverklaringen is written after
                // Gebouw is closed.
                if (XmlParser.Parser.SchrijfElement("Invoer"))
                {
                    if (XmlParser.Parser.SchrijfElement("Projectgegevens"))
                    {
                        // opdrachtgever
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Opdrachtgever", project.Opdrachtgever.Naam);
                        // Architect and Volgnr are written as the fixed text "-".
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Architect", "-");
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Werknummer", project.ProjectNummer);
                        // Both the date and the modification date carry projectinfo.Datum.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Datum", projectinfo.Datum);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Wijzigingsdatum", projectinfo.Datum);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", project.Omschrijving);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Projectinformatie", project.ProjectNaam);

                        // The label for the kind of calculation comes from type and typeWoning.
                        string soortgebouw = "";
                        if (type == GebouwType.woning)
                        {
                            if (typeWoning == GebouwTypeWoning.woongebouw)
                            {
                                soortgebouw = "Woongebouw";
                            }
                            else if (typeWoning == GebouwTypeWoning.woonwagen)
                            {
                                soortgebouw = "Woonwagen";
                            }
                            else
                            {
                                // For eengezins and appartement dwellings, the label depends on
                                // the zones. Any usage function of type woon gives Woning, and
                                // none gives WoonLogies.
                                bool woonlogies = false;
                                foreach (Rekenzone rz in energieGebouw.Rekenzones)
                                {
                                    foreach (GebruiksFunctie gf in rz.GebruiksFuncties)
                                    {
                                        if (gf.Type == GebruiksFunctie.GebruiksfunctieType.woon)
                                        {
                                            woonlogies = true;
                                        }
                                    }
                                }
                                if (woonlogies)
                                {
                                    soortgebouw = "Woning";
                                }
                                else
                                {
                                    soortgebouw = "WoonLogies";
                                }
                            }
                        }
                        else if (type == GebouwType.utiliteit)
                        {
                            // A pure utility building is labelled Utiliteit.
                            soortgebouw = "Utiliteit";
                        }
                        else
                        {
                            // Every type other than woning and utiliteit, including out-of-range
                            // values, falls into Combinatie.
                            soortgebouw = "Combinatie";
                        }
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Berekeningstype", soortgebouw);
                        // Nieuwbouw is written as the inverse of bestaandeBouw.
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Nieuwbouw", !bestaandeBouw);

                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Adres", project.AdresGebouw.Adres);
                        // House number and suffix are joined with a space, so 12 and A give "12
                        // A". An empty suffix leaves a trailing space.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Huisnr", project.AdresGebouw.Nummer + " " + project.AdresGebouw.Toevoeging);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Postcode", project.AdresGebouw.Postcode);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Plaatsnaam", project.AdresGebouw.Plaats);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Volgnr", "-");

                        // Bouwjaar is written as Controle left it: the current year for new
                        // construction.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Bouwjaar", bouwjaar);

                        // voorlopige waarde uit Epg GUI 0.1
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("VerlichtingForfaitair", verlichtingForfaitair);
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("VentilatorenForfaitair", ventilatorForfaitair);
                        // KoudebruggenForfaitair carries the psi flag.
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("KoudebruggenForfaitair", psiwaardenForfaitair);


                        // Closes Projectgegevens before energieGebouw writes, so its input
                        // elements sit directly under Invoer.
                        XmlParser.Parser.MaakOuderActief();
                    } // projectgegevens

                    energieGebouw.SchrijfInvoerGeneriekeXML(this);

                    XmlParser.Parser.MaakOuderActief();
                } // invoer


                if (XmlParser.Parser.SchrijfElement("Resultaten"))
                {
                    // The results are written by energieGebouw under their own element, after the
                    // input.
                    energieGebouw.SchrijfResultatenGeneriekeXML(this);
                    XmlParser.Parser.MaakOuderActief();
                } // Resultaten

                XmlParser.Parser.MaakOuderActief();
            }


            if (XmlParser.Parser.SchrijfElement("Kwaliteitsverklaringen"))
            {
                // The quality declarations come from the static KwaliteitsVerklaringen list, not
                // from this building, and each one writes itself.
                foreach (Verklaring.KwaliteitsVerklaring kv in Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen)
                {
                    kv.SchrijfGeneriekeXml();
                }
                XmlParser.Parser.MaakOuderActief();
            }

            // This gives the same result as the if/else returns in the other methods.
            return !Fouten.FoutAfhandeling.Instantie.IsFataleFout();
        }



        /// <summary>
        /// schrijft gebouwgegevens naar tekstbestand met de gebruikte rekengegevens
        /// </summary>
        /// <returns></returns>
        public bool SchrijfTekstUitvoer(StreamWriter writer, System.Globalization.CultureInfo culture)
        {
            writer.WriteLine();
            writer.WriteLine("Gebouwgegevens:");

            // Labels are chosen with separate if statements. A type outside 1 to 3 leaves the
            // label empty.
            string soortgebouw = "";
            if (type == GebouwType.woning)
            {
                soortgebouw = "woning";
            }
            if (type == GebouwType.utiliteit)
            {
                soortgebouw = "utiliteit";
            }
            if (type == GebouwType.combinatie)
            {
                soortgebouw = "combinatie woning en utiliteit";
            }

            string soortwoning = "";
            if (typeWoning == GebouwTypeWoning.appartement)
            {
                soortwoning = "appartement";
            }
            if (typeWoning == GebouwTypeWoning.eengezins)
            {
                soortwoning = "eengezinswoning";
            }
            if (typeWoning == GebouwTypeWoning.woongebouw)
            {
                // Only the woongebouw text uses the culture, to format the number of dwellings.
                soortwoning = string.Format(culture, "woongebouw met {0} wooneenheden", aantalWoningen);
            }
            if (typeWoning == GebouwTypeWoning.woonwagen)
            {
                soortwoning = "woonwagen";
            }

            if (type == GebouwType.woning)
            {
                // A pure dwelling prints only the dwelling kind. Other types print the building
                // kind, and the inner test then holds only for combinatie.
                writer.WriteLine("  Soort woning" + "                                  : " + soortwoning);
            }
            else
            {
                writer.WriteLine("  Soort gebouw" + "                                  : " + soortgebouw);
                if ((type == GebouwType.woning) || (type == GebouwType.combinatie))
                {
                    writer.WriteLine("  Soort woning" + "                                  : " + soortwoning);
                }
            }

            writer.WriteLine();

            // Gebouwtype selects which sub-type line is printed. Values outside the three cases
            // print nothing.
            switch (gebouwtype)
            {
                case GebouwTypeTabel9.gebouwkap:
                    // The padding after each label lines the colons up in one column. The {0}
                    // placeholder is filled by the format overload of WriteLine.
                    writer.WriteLine("  Gebouwtype" + "                                    : {0}", "gebouw met kap");
                    switch (typeGebouwMetKap)
                    {
                        case GebouwTypeKap.tussen:
                            writer.WriteLine("  Uitvoeringsvariant" + "                            : {0}", "tussenligging");
                            break;
                        case GebouwTypeKap.kop:
                            writer.WriteLine("  Uitvoeringsvariant" + "                            : {0}", "kop-, eind- of hoekligging");
                            break;
                        case GebouwTypeKap.vrijstaandpunt:
                            writer.WriteLine("  Uitvoeringsvariant" + "                            : {0}", "vrijstaand, puntdak");
                            break;
                        case GebouwTypeKap.vrijstaandhalfplat:
                            writer.WriteLine("  Uitvoeringsvariant" + "                            : {0}", "vrijstaand, half plat dak");
                            break;
                    }
                    break;
                case GebouwTypeTabel9.gebouwplatdak:
                    writer.WriteLine("  Gebouwtype" + "                                    : {0}", "gebouw met plat dak");
                    switch (typeGebouwPlat)
                    {
                        case GebouwTypePlat.tussen:
                            writer.WriteLine("  Uitvoeringsvariant" + "                            : {0}", "tussenligging");
                            break;
                        case GebouwTypePlat.kop:
                            writer.WriteLine("  Uitvoeringsvariant" + "                            : {0}", "kop-, eind- of hoekligging");
                            break;
                        case GebouwTypePlat.vrijstaand:
                            writer.WriteLine("  Uitvoeringsvariant" + "                            : {0}", "vrijstaand, plat dak");
                            break;
                    }
                    break;
                case GebouwTypeTabel9.meerlaags:
                    writer.WriteLine("  Gebouwtype" + "                                    : {0}", "meerlaags gebouw");
                    switch (gevelType)
                    {
                        case GebouwGevelType.standaard:
                            writer.WriteLine("  Geveltype" + "                                     : {0}", "standaard");
                            break;
                        case GebouwGevelType.volgevel:
                            writer.WriteLine("  Geveltype" + "                                     : {0}", "volgevel binnengalerij aan een zijde");
                            break;
                        case GebouwGevelType.huidgevelonderbroken:
                            writer.WriteLine("  Geveltype" + "                                     : {0}", "dubbele huidgevel met onderbroken tussenruimte");
                            break;
                        case GebouwGevelType.huidgeveldoorlopend:
                            writer.WriteLine("  Geveltype" + "                                     : {0}", "dubbele huidgevel met doorlopende tussenruimte");
                            break;
                    }
                    break;
            }

            writer.WriteLine();

            // Write leaves the line open. For values 1 to 6, which Controle enforces, exactly one
            // of the branches below completes it.
            writer.Write("  Beschaduwingsreductiefactoren" + "                 : ");
            if (beschaduwingsreductieFactoren == OpgaveBeschaduwing.minimaal)
            {
                writer.WriteLine("minimale belemmering");
            }
            if (beschaduwingsreductieFactoren == OpgaveBeschaduwing.volledig)
            {
                writer.WriteLine("volledige belemmering");
            }
            if (beschaduwingsreductieFactoren == OpgaveBeschaduwing.conservatief)
            {
                writer.WriteLine("conservatief");
            }
            if (beschaduwingsreductieFactoren == OpgaveBeschaduwing.automatisch)
            {
                writer.WriteLine("forfaitair volgens geometrie");
            }
            if (beschaduwingsreductieFactoren == OpgaveBeschaduwing.uitgebreid)
            {
                writer.WriteLine("gedetailleerd");
            }
            if (beschaduwingsreductieFactoren == OpgaveBeschaduwing.eigenopgave)
            {
                writer.WriteLine("eigen opgave");
            }

            // Flags are printed as ja or nee.
            writer.WriteLine("  Psi waarden forfaitair" + "                        : " + (psiwaardenForfaitair ? "ja" : "nee"));
            writer.WriteLine("  Ventilatorvermogen forfaitair" + "                 : " + (ventilatorForfaitair ? "ja" : "nee"));
            if (type != GebouwType.woning)
            {
                // Flat-rate lighting is printed for all types except a pure dwelling, matching
                // where it is read and written.
                writer.WriteLine("  Verlichting forfaitair" + "                        : " + (verlichtingForfaitair ? "ja" : "nee"));
            }
            // True prints formula 4b, and false prints formula 4a.
            writer.WriteLine("  U-waarde raam volgens" + "                         : " + (uraamForfaitair ? "formule 4b" : "formule 4a") + " NEN 1068");


            // energieGebouw prints its zones and systems with the same writer and culture.
            energieGebouw.SchrijfTekstUitvoer(writer, culture, this);


            // The AOR and AOS blocks are printed only when the lists are non-empty. Each space is
            // followed by a blank line, and the block by one more.
            if (lijstAOR.Count > 0)
            {
                foreach (AORenAOS aor in lijstAOR)
                {
                    aor.SchrijfTekstUitvoer(writer, culture, beschaduwingsreductieFactoren, psiwaardenForfaitair);
                    writer.WriteLine();
                }
                writer.WriteLine();
            }
            if (lijstAOS.Count > 0)
            {
                foreach (AORenAOS aos in lijstAOS)
                {
                    aos.SchrijfTekstUitvoer(writer, culture, beschaduwingsreductieFactoren, psiwaardenForfaitair);
                    writer.WriteLine();
                }
                writer.WriteLine();
            }

            writer.WriteLine("Constructies:");
            // Each construction prints its row under this fixed-width header.
            writer.WriteLine("    Num Omschrijving              Type         Rc wrd   U wrd   U wrd   Psi   ggln    beweeg");
            writer.WriteLine("                                                         glas  kozijn  glas             bare");
            writer.WriteLine("                                               m2.K/W  W/m2.K  W/m2.K              zonwering");
            writer.WriteLine("    ----------------------------------------------------------------------------------------");
            foreach (Constructie construct in lijstConstructies)
            {
                construct.SchrijfTekstUitvoer(writer, culture);
            }


            writer.WriteLine();
            writer.WriteLine();

            // Always returns true. Write failures surface as exceptions from the StreamWriter
            // rather than through the return value.
            return true;
        }



        /// <summary>
        /// true als gebouw een woning bevat
        /// </summary>
        /// <returns> als gebouw een woning bevat</returns>
        public bool IsWoning()
        {
            // Combinatie counts as both dwelling and utility, so IsWoning and IsUtiliteit are both
            // true for it.
            if (type == GebouwType.woning)
            {
                return true;
            }
            if (type == GebouwType.combinatie)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// true als gebouw een utiliteit bevat
        /// </summary>
        /// <returns> als gebouw een utiliteit bevat</returns>
        public bool IsUtiliteit()
        {
            // True for utiliteit and combinatie. SchrijfXml passes this value to the
            // constructions.
            if (type == GebouwType.utiliteit)
            {
                return true;
            }
            if (type == GebouwType.combinatie)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// bouwdeeltype uitvoernr nummer instellen voor de uitvoerlijst
        /// </summary>
        /// <returns>-</returns>
        private void NummeringConstructiesUitvoer()
        {
            // Only constructions marked InProject are numbered, consecutively from 1. Three
            // constructions flagged true, false and true get 1, an unchanged number, and 2.
            int nr = 0;
            foreach (Constructie construct in lijstConstructies)
            {
                if (construct.InProject)
                {
                    nr++;
                    construct.NummerUitvoer = nr;
                }
            }
        }

        /// <summary>
        /// geef een verwijzing naar het verwarmingssysteem in een rekenzone
        /// </summary>
        /// <param name="rekenzone">een rekenzone</param>
        /// <returns></returns>
        public void BepaalVerwarmingsSysteemRekenzone(Rekenzone rekenzone)
        {
            // Finds the heating system whose Nummer equals the zone's heating number and sets it
            // on the zone.
            VerwarmingsSysteem systeem = null;
            bool gevonden = false;

            foreach (VerwarmingsSysteem ver in lijstVerwarmingsSystemen)
            {
                // If two systems share the number, the last one becomes the zone's system, and
                // emission copies are added for each match.
                if (ver.Nummer == rekenzone.NummerVerwarmingsSysteem)
                {
                    systeem = ver;

                    // 21-2-2011 extra controle op afgiftesystemen in de Rekenzone
                    // omdat meerdere rekenzones niet dezelde eigenschappen hebben te laten refereren naar Verwarmingssysteem
                    // en omdat dan de afgiftesystemen niet meer gelezen worden later in VerwarmingsSysteem.LeesXML
                    // worden in de Rekenzone kopieen overgezet
                    foreach (int afgifte in rekenzone.AfgifteVerwarmingNummers)
                    {
                        
                        // For each emission number the zone lists, the matching entries of the
                        // heating system are copied field by field into new objects. Each zone
                        // therefore works on its own objects instead of sharing those of the
                        // heating system.
                        bool gevondenafgifte=false;
                        foreach (AfgifteSysteemVerwarming afverwarm in ver.Afgifte.AfgifteSystemen)
                        {
                            if (afverwarm.Nummer == afgifte)
                            {
                                AfgifteSysteemVerwarming afverwarmcopie = new AfgifteSysteemVerwarming();
                                afverwarmcopie.Nummer = afverwarm.Nummer;
                                afverwarmcopie.TypeWarmteAfgifte = afverwarm.TypeWarmteAfgifte;
                                afverwarmcopie.AfwijkendRendement = afverwarm.AfwijkendRendement;
                                afverwarmcopie.Rendement = afverwarm.Rendement;
                                afverwarmcopie.AfgifteLT = afverwarm.AfgifteLT;
                                afverwarmcopie.PositieRadiatoren = afverwarm.PositieRadiatoren; 
                                afverwarmcopie.VerwConstructie = afverwarm.VerwConstructie;
                                rekenzone.AfgifteSystemenVerwarming.Add(afverwarmcopie);
                                gevondenafgifte = true;
                            }
                        }
                        // An emission number that the heating system lacks is a fatal error,
                        // logged once per missing number.
                        if (!gevondenafgifte)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        Rekenzone.RekenzoneFoutNummer.afgifteverwarming.GetHashCode(),
                                                        "afgiftesysteem niet gevonden in verwarmingssysteem"));
                        }
                    }
                    gevonden = true;
                }
            }

            // When no system matches, a fatal error is logged and the zone's heating reference is
            // set to null.
            if (!gevonden)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        Rekenzone.RekenzoneFoutNummer.verwarmingssysteem.GetHashCode(),
                                                        "verwarmingssysteem niet in de lijst"));
            }

            rekenzone.Verwarmingssysteem = systeem;
        }

        /// <summary>
        /// geef een verwijzing naar het koelsysteem in een rekenzone
        /// </summary>
        /// <param name="rekenzone">een rekenzone</param>
        /// <returns></returns>
        public void BepaalKoelSysteemRekenzone(Rekenzone rekenzone)
        {
            KoelSysteem systeem = null;
            bool gevonden = false;

            // A number of 0 or below means no cooling. There is no lookup and no error,
            // Koelsysteem becomes null and Koeling becomes false.
            if (rekenzone.NummerKoelSysteem > 0)
            {
                foreach (KoelSysteem koel in lijstKoelSystemen)
                {
                    if (koel.Nummer == rekenzone.NummerKoelSysteem)
                    {
                        systeem = koel;
                        gevonden = true;
                    }
                }

                if (!gevonden)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            Rekenzone.RekenzoneFoutNummer.koelsysteem.GetHashCode(),
                                                            "koelsysteem niet in de lijst"));
                }
            }

            // Koeling mirrors whether a matching system was found, so an unmatched positive number
            // also leaves the zone without cooling.
            rekenzone.Koelsysteem = systeem;
            rekenzone.Koeling = gevonden;
        }

        /// <summary>
        /// geef een verwijzing naar het tapwatersystem in een rekenzone
        /// </summary>
        /// <param name="rekenzone">een rekenzone</param>
        /// <returns></returns>
        public void BepaalTapwaterSystemenRekenzone(Rekenzone rekenzone)
        {
            // Counts the hot-water systems a zone refers to, split by use for residential zones,
            // and validates the counts.
            bool fout = false;
            int aantalsys = 0;

            int aantalwoonkeuken = 0;
            int aantalwoonbad = 0;

            foreach (RekenzoneTapwater rtap in rekenzone.TapwaterSysteemNummers)
            {
                bool gevonden = false;
                foreach (TapwaterSysteem systeem in lijstTapwaterSystemen)
                {
                    if (systeem.Nummer == rtap.Nummer)
                    {
                        gevonden = true;
                        // In a residential zone, kitchen and bathroom uses are counted separately,
                        // with keukenbadruimte counting for both. Other zones simply count the
                        // matched systems.
                        if (rekenzone.IsWoonLogiesfunctie())
                        {
                            if ((systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keuken)
                                || (systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte))
                            {
                                aantalwoonkeuken++;
                            }
                            if ((systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.badruimte)
                                || (systeem.Afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte))
                            {
                                aantalwoonbad++;
                            }
                        }
                        else
                        {
                            aantalsys++;
                        }
                    }
                }
                // A number with no matching system is a fatal error, and it suppresses the count
                // checks below for this zone.
                if (!gevonden)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                        FoutMelding.FoutType.fataal,
                                                        Rekenzone.RekenzoneFoutNummer.tapwatersysteem.GetHashCode(),
                                                        "tapwatersystem niet in de lijst"));
                    fout = true;
                }
            }
            // The counts are judged only if every number was found. A residential zone with keuken
            // 1 and keukenbadruimte 2 has two kitchens, which gives a fatal meertapkeuken error,
            // and one bathroom, which passes.
            if (!fout)
            {
                if (rekenzone.IsWoonLogiesfunctie())
                {
                    if (aantalwoonkeuken != 1)
                    {
                        if (aantalwoonkeuken == 0)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            Rekenzone.RekenzoneFoutNummer.geentapkeuken.GetHashCode(),
                                                            "geen tapwatersysteem opgegeven voor de keuken in de rekenzone"));
                        }
                        else
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            Rekenzone.RekenzoneFoutNummer.meertapkeuken.GetHashCode(),
                                                            "meer dan 1 tapwatersysteem opgegeven voor de keuken in de rekenzone"));
                        }
                    }
                    if (aantalwoonbad != 1)
                    {
                        if (aantalwoonbad == 0)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            Rekenzone.RekenzoneFoutNummer.geentapbad.GetHashCode(),
                                                            "geen tapwatersysteem opgegeven voor de badruimte in de rekenzone"));
                        }
                        else
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            Rekenzone.RekenzoneFoutNummer.meertapbad.GetHashCode(),
                                                            "meer dan 1 tapwatersysteem opgegeven voor de badruimte in de rekenzone"));
                        }
                    }
                }
                else
                {
                    // Non-residential zones may have zero or one hot-water system.
                    if (aantalsys > 1)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            Rekenzone.RekenzoneFoutNummer.meertapwatersystemen.GetHashCode(),
                                                            "meer dan 1 tapwatersysteem opgegeven in de rekenzone"));
                    }
                }
            }
        }
        /// <summary>
        /// geef een verwijzing naar het ventilatiesysteem in een rekenzone
        /// </summary>
        /// <param name="rekenzone">een rekenzone</param>
        /// <returns></returns>
        public void BepaalVentilatieSysteemRekenzone(Rekenzone rekenzone)
        {
            // Reset first, so null after the loop means that no system matched. With duplicate
            // numbers, the last match wins.
            rekenzone.Ventilatiesysteem = null;

            foreach (VentilatieSysteem systeem in lijstVentilatieSystemen)
            {
                if (systeem.Nummer == rekenzone.NummerVentilatieSysteem)
                {
                    rekenzone.Ventilatiesysteem = systeem;
                }
            }
            if (rekenzone.Ventilatiesysteem == null)
            {
                // A missing ventilation system is a fatal error, logged through the generic
                // LogFout.
                FoutAfhandeling.Instantie.LogFout<Rekenzone.RekenzoneFoutNummer>(
                    FoutMelding.FoutType.fataal,
                    Rekenzone.RekenzoneFoutNummer.ventilatiesysteem,
                    "ventilatiesysteem niet in de lijst");
            }
            else
            {
                // The zone flag is only cleared here, never set, when the linked ventilation
                // system has no real capacity given.
                if (rekenzone.Ventilatiesysteem.WerkelijkeVentilatieCapaciteit == false)
                {
                    rekenzone.WerkelijkeCapaciteitOpgegeven = false;
                }
            }
        }

        /// <summary>
        /// geef een verwijzing naar het zonne-energie systeem bij opwekking en de plaats van het zonnesysteem
        /// </summary>
        /// <param name="systeemnr">nummer van het systeem</param>
        /// <returns></returns>
        public ZonneEnergieSysteem BepaalZonneEnergieSysteemOpwekking(int systeemnr, OpgaveZonneEnergieSysteem opgaveSysteem)
        {
            // Returns the solar system with this number, the last one if several match, or null
            // after logging a fatal error.
            ZonneEnergieSysteem zonsysteem = null;
            bool gevonden = false;

            foreach (ZonneEnergieSysteem zon in lijstZonneEnergieSystemen)
            {
                if (zon.Nummer == systeemnr)
                {
                    zonsysteem = zon;
                    gevonden = true;
                }
            }

            // The error message and number depend on the purpose. Regeneratie reuses the heating
            // error number, and gebouw uses the building's own zonsysteem number.
            if (!gevonden)
            {
                if (opgaveSysteem == OpgaveZonneEnergieSysteem.tapwater)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            TapwaterSysteem.TapwaterSysteemFoutNummer.zonsysteem.GetHashCode(),
                                                            "Warmtapwater: opgegeven zonne-energiesysteem komt niet voor in de lijst"));
                }
                if (opgaveSysteem == OpgaveZonneEnergieSysteem.verwarming)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.zonsysteem.GetHashCode(),
                                                            "Verwarming: opgegeven zonne-energiesysteem komt niet voor in de lijst"));
                }
                if (opgaveSysteem == OpgaveZonneEnergieSysteem.regeneratie)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.zonsysteem.GetHashCode(),
                                                            "Regeneratie met zonne-energiesysteem: opgegeven zonne-energiesysteem komt niet voor in de lijst"));
                }
                if (opgaveSysteem == OpgaveZonneEnergieSysteem.gebouw)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                                            FoutMelding.FoutType.fataal,
                                                            GebouwFoutNummer.zonsysteem.GetHashCode(),
                                                            "Zonnestroomsysteem gebouw: opgegeven zonne-energiesysteem komt niet voor in de lijst"));
                }
            }

            return zonsysteem;
        }

        /// <summary>
        /// bereken de gebouwgegevens
        /// </summary>
        public void Bereken(Klimaat klimaat)
        {
            // Runs in a fixed order. First the construction data, then the U-values and
            // orientation of AOR/AOS parts using the building-wide flags, then the energieGebouw
            // calculation with the climate, and finally the summation of parts per zone and space.
            GegevensConstructies();
            BerekenUwaardenAOs();
            energieGebouw.Bereken(this, klimaat);
            SommeerBouwdelen();
        }

        /// <summary>
        /// bepaal de gegevens van de constructies
        /// </summary>
        private void GegevensConstructies()
        {
            foreach (Constructie construct in lijstConstructies)
            {
                // Each construction derives its own data.
                construct.GegevensConstructie();
            }
        }

        /// <summary>
        /// bereken de u-waarden voor de AOR en AOS
        /// </summary>
        private void BerekenUwaardenAOs()
        {
            // AOR's
            foreach (AORenAOS aor in lijstAOR)
            {
                foreach (Bouwdeel aorbouw in aor.Bouwdelen)
                {
                    // Every part of every AOR and AOS uses the building-wide psi and
                    // window-formula flags, followed by its orientation and slope.
                    aorbouw.BepaalUwaarde(psiwaardenForfaitair, uraamForfaitair);
                    aorbouw.BepaalOrientatieHelling();
                }
            }

            foreach (AORenAOS aos in lijstAOS)
            {
                foreach (Bouwdeel aosbouw in aos.Bouwdelen)
                {
                    aosbouw.BepaalUwaarde(psiwaardenForfaitair, uraamForfaitair);
                    aosbouw.BepaalOrientatieHelling();
                }
            }
        }

        /// <summary>
        /// sommeer de bouwdelen
        /// </summary>
        private void SommeerBouwdelen()
        {
            foreach (Rekenzone rekenzone in energieGebouw.Rekenzones)
            {
                // The construction parts are summed per zone, then per unheated space and per sun
                // space.
                rekenzone.SommeerBouwdelen();
            }

            foreach (AORenAOS aor in this.lijstAOR)
            {
                aor.SommeerBouwdelen();
            }

            foreach (AORenAOS aos in this.lijstAOS)
            {
                aos.SommeerBouwdelen();
            }

        }
        // lees en schrijf functies
        #region lezen en schrijven

        /// <summary>
        /// Type
        /// </summary>
        public GebouwType Type
        {
            // The setter does no checking. Only Controle range-checks the value.
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// bestaande bouw
        /// </summary>
        public bool BestaandeBouw
        {
            // Setting this changes which elements LeesXml reads next and which checks Controle
            // applies.
            get { return bestaandeBouw; }
            set { bestaandeBouw = value; }
        }

        /// <summary>
        /// Bouwjaar
        /// </summary>
        public int Bouwjaar
        {
            // Controle overwrites any value set here: with the current year for new construction,
            // or clamped to 1900 to 2012 otherwise.
            get { return bouwjaar; }
            set { bouwjaar = value; }
        }

        /// <summary>
        /// Type woning
        /// </summary>
        public GebouwTypeWoning TypeWoning
        {
            // Read-only. Inside this class only LeesXml assigns the value.
            get { return typeWoning; }
        }

        /// <summary>
        /// aantal woningen
        /// </summary>
        public int AantalWoningen
        {
            get { return aantalWoningen; }
            // The setter does not clamp. Controle later forces 1 unless the dwelling type is
            // woongebouw.
            set { aantalWoningen = value; }
        }

        /// <summary>
        /// Bouwtype
        /// </summary>
        public GebouwBouwType BouwType
        {
            // Values outside 1 to 3 set here lead to a fatal error in Controle for dwellings.
            get { return bouwType; }
            set { bouwType = value; }
        }

        /// <summary>
        /// bijlageH
        /// </summary>
        public bool BijlageH
        {
            // LeesXml resets this to false, so a value set here only lasts until the next read.
            get { return bijlageH; }
            set { bijlageH = value; }
        }

        /// <summary>
        /// MassaVloer
        /// </summary>
        public GebouwMassaVloer MassaVloer
        {
            get { return massaVloer; }
            set { massaVloer = value; }
        }

        /// <summary>
        /// OpenPlafond
        /// </summary>
        public bool OpenPlafond
        {
            get { return openPlafond; }
            set { openPlafond = value; }
        }

        /// <summary>
        /// gebouwtype
        /// </summary>
        public GebouwTypeTabel9 Gebouwtype
        {
            // Read-only. The value comes from LeesXml.
            get { return gebouwtype; }
        }

        /// <summary>
        /// typegebouw met kap
        /// </summary>
        public GebouwTypeKap TypeGebouwMetKap
        {
            get { return typeGebouwMetKap; }
        }

        /// <summary>
        /// type gebouw met plat dak
        /// </summary>
        public GebouwTypePlat TypeGebouwPlat
        {
            get { return typeGebouwPlat; }
        }

        /// <summary>
        /// type geveltype
        /// </summary>
        public GebouwGevelType GevelType
        {
            get { return gevelType; }
        }

        /// <summary>
        /// lengte gebouw
        /// </summary>
        public double LengteGebouw
        {
            // The dimensions are read-only and are never negative after Controle.
            get { return lengteGebouw; }
        }

        /// <summary>
        /// breedte gebouw
        /// </summary>
        public double BreedteGebouw
        {
            get { return breedteGebouw; }
        }

        /// <summary>
        /// hoogte gebouw
        /// </summary>
        public double HoogteGebouw
        {
            get { return hoogteGebouw; }
        }

        /// <summary>
        /// uwaarden forfaitaire waarde volgens NEN 5128
        /// </summary>
        public bool UwaardenForfaitair
        {
            // True is only valid for existing buildings. Controle reports it as fatal for new
            // construction.
            get { return uwaardenForfaitair; }
            set { uwaardenForfaitair = value; }
        }

        /// <summary>
        /// psiwaarden forfaitaire waarde NEN 5128
        /// </summary>
        public bool PsiwaardenForfaitair
        {
            get { return psiwaardenForfaitair; }
            set { psiwaardenForfaitair = value; }
        }

        /// <summary>
        /// uraam forfaitair volgens NEN 1068
        /// </summary>
        public bool UraamForfaitair
        {
            get { return uraamForfaitair; }
            set { uraamForfaitair = value; }
        }

        /// <summary>
        /// verlichting forfaitair
        /// </summary>
        public bool VerlichtingForfaitair
        {
            get { return verlichtingForfaitair; }
            set { verlichtingForfaitair = value; }
        }

        /// <summary>
        /// ventilatorvermogens forfaitair
        /// </summary>
        public bool VentilatorForfaitair
        {
            get { return ventilatorForfaitair; }
            set { ventilatorForfaitair = value; }
        }

        /// <summary>
        /// bepaalmethode beschaduwingsreductiefactoren
        /// </summary>
        public OpgaveBeschaduwing BeschaduwingsreductieFactoren
        {
            // Read-only. The shading method is passed to solar systems, AOR and AOS objects.
            get { return beschaduwingsreductieFactoren; }
        }

        /// <summary>
        /// bronsysteem gekozen
        /// </summary>
        public bool BronOpgegeven
        {
            // Read-only. It is true whenever the input had a Bron element.
            get { return bronOpgegeven; }
        }

        /// <summary>
        /// regeneratie toegepast
        /// </summary>
        public bool Regeneratie
        {
            get { return regeneratie; }
        }

        /// <summary>
        /// type bronsysteem, individueel als collectief
        /// </summary>
        public TypeBronsysteem TypeBron
        {
            get { return typeBron; }
        }

        /// <summary>
        /// type collectief bronsysteem, recirculatie of doublet
        /// </summary>
        public TypeCollectiefBronsysteem TypeCollectiefBron
        {
            get { return typeCollectiefBron; }
        }

        /// <summary>
        /// accesfunctie EnergieGebouw
        /// </summary>
        public EnergieGebouwClass EnergieGebouw
        {
            // Gives access to the zones that ControleVerwijzingen links and Bereken calculates.
            get { return energieGebouw; }
        }

        /// <summary>
        /// accesfunctie Verwarmingssystemmen
        /// </summary>
        public List<VerwarmingsSysteem> VerwarmingsSystemen
        {
            // Returns the list itself, so callers fill it in place. The same applies to the other
            // list getters below.
            get { return lijstVerwarmingsSystemen; }
        }

        /// <summary>
        /// accesfunctie Koelsystemen
        /// </summary>
        public List<KoelSysteem> KoelSystemen
        {
            get { return lijstKoelSystemen; }
        }

        /// <summary>
        /// accesfunctie Tapwatersystemen
        /// </summary>
        public List<TapwaterSysteem> TapwaterSystemen
        {
            get { return lijstTapwaterSystemen; }
        }

        /// <summary>
        /// accesfunctie Ventilatiesystemen
        /// </summary>
        public List<VentilatieSysteem> VentilatieSystemen
        {
            get { return lijstVentilatieSystemen; }
        }

        /// <summary>
        /// accesfunctie ZonneEnergieSystemen
        /// </summary>
        public List<ZonneEnergieSysteem> ZonneEnergieSystemen
        {
            get { return lijstZonneEnergieSystemen; }
        }

        /// <summary>
        /// accesfunctie AORs
        /// </summary>
        public List<AORenAOS> AORs
        {
            get { return lijstAOR; }
            // The setter replaces the whole list. Later checks, calculations and output use the
            // new list.
            set { lijstAOR = value; }
        }

        /// <summary>
        /// accesfunctie AOS
        /// </summary>
        public List<AORenAOS> AOSs
        {
            get { return lijstAOS; }
            set { lijstAOS = value; }
        }

        /// <summary>
        /// accesfunctie Constructies
        /// </summary>
        public List<Constructie> Constructies
        {
            // No setter, but the returned list can be changed in place.
            get { return lijstConstructies; }
        }

        #endregion lezen en schrijven
    }
}
