/*
 * Rekenzone holds one calculation zone of a building energy calculation: its input, its links to
 * heating, cooling and ventilation systems, and monthly results kept in a ResultatenRekenzone
 * object. Input arrives through the shared XmlParser cursor in LeesXml and the delivery-system
 * readers. Controle then clamps or rejects it, and several writers emit input, results,
 * generic-model XML and text reports. BepaalGegevens, SetpointTemperaturen and
 * KlimatiseringsSysteem prepare fields that the monthly steps read, and those steps pass values to
 * each other through rekenResultaten, so their call order matters. Errors go to the global
 * FoutAfhandeling list, whose fatal state decides most boolean return values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Fouten;
using Formules;
using Tabellen;
using XmlParser = IxvoNex.XmlParser;

namespace EPGberekeningModel
{

    /// <summary>
    /// Rekenzone kent 2 benaderingswijzen:
    /// 1) forfaitair bepaald vanuit de ingevoerde functies (aantleen functies)
    /// 2) berekend (variabele functies)
    /// </summary>
    internal class Rekenzone : Gebouwdeel
    {
        // eigenschappen

        private String snummer;
        /// <summary>
        /// naam and omschrijving start empty and are only read and written as text. They appear
        /// with snummer in the text reports and are joined with spaces into the generic-model
        /// description.
        /// </summary>
        private String naam;
        private String omschrijving;

        /// <summary>
        /// References to the building's heating, cooling and ventilation systems, where 0 means not
        /// given. Controle makes a heating or ventilation number of 0 or less fatal, but silently
        /// turns any cooling number below 1 into 0, which later code treats as no cooling system.
        /// </summary>
        private int nummerVerwarmingsSysteem;
        private int nummerKoelSysteem;
        private int nummerVentilatieSysteem;

        /// <summary>
        /// Element and attribute names for reading and writing. Some constants share a text:
        /// Nummer, NummerVerwarmingsSysteem and NummerKoelingSysteem are all "Number", and Omtrek
        /// and Perimeter are both "Perimeter". Which element is meant therefore depends only on
        /// which parent element is active when the name is used.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Nummer = "Number";
            public const string SNummer = "SNumber";
            public const string Naam = "Name";
            public const string Omschrijving = "Description";
            public const string AttNummer = "nummer";
            public const string Klimaat = "ClimatSystem";
            public const string VerwarmingsSysteem = "HeatingSystem";
            public const string NummerVerwarmingsSysteem = "Number";
            public const string KoelSysteem = "CoolingSystem";
            public const string NummerKoelingSysteem = "Number";
            public const string NummerVentilatieSysteem = "VentilationSystemNumber";
            public const string TypeGebouwMeerlaags = "TypeGebouwMeerlaags";
            public const string EigenPerimeter = "EigenPerimeter";
            public const string Omtrek = "Perimeter";
            public const string MaxHoogte = "MaxRuimteHoogte";
            public const string Qv10Beschikbaar = "Qv10Beschikbaar";
            public const string Qv10 = "Qv10";
            public const string Qvinst = "Qvinst";
            public const string ExtraCirculatie = "ExtraCirculatie";
            public const string OpgaveAandeelWTW = "OpgaveAandeelWTW";
            public const string OppervlakteWTW = "OppervlakteWTW";
            public const string FractieWTW = "FractieWTW";
            public const string Rekenzone = "CalculationZone";
            public const string AfgifteSystemenVerwarming = "HeatSupplySystems";
            public const string AfgifteSysteemVerwarming = "HeatSupplySystem";
            public const string TapwaterSystemen = "TapwaterSystemen";
            public const string TapwaterSysteem = "TapwaterSysteem";
            public const string AfgifteSystemenKoeling = "CoolingSupplySystems";
            public const string AfgifteSysteemKoeling = "CoolingSupplySystem";

            public const string GebruiksFuncties = "BuildingFunctions";
            public const string OpenVerbrandingsToestellen = "OpenVerbrandingsToestellen";
            public const string Bouwdelen = "BuildingParts";
            public const string ThermischeBruggen = "HeatBridges";

            /// <summary>
            /// Dutch-named variants of SNummer, Name and Description. SchrijfResultaten uses them,
            /// and the generic-model input uses OmschrijvingNl, instead of the English names.
            /// </summary>
            public const string SNummerNl = "SNummer";
            public const string NaamNl = "Naam";
            public const string OmschrijvingNl = "Omschrijving";

            // van generieke uitvoer rekenzone
            public const string Perimeter = "Perimeter";
            /// <summary>
            /// Name for the integer code that SchrijfXml derives from building parts facing a crawl
            /// space or the ground. It is written only when psi values are forfaitair.
            /// </summary>
            public const string Begrenzing = "Begrenzing";
        }

        // meerlaags gebouw
        public enum GebouwTypeMeerlaags
        {
            /// <summary>
            /// Values run from 1 to 8, and for multi-storey buildings Controle reports anything
            /// read outside that range as fatal. The constructor default is gebouw, and
            /// SchrijfGebouwGeveltypeGeneriekeXml maps each value to its own generic-model building
            /// type text.
            /// </summary>
            tussenonder = 1,
            koponder = 2,
            tussenboven = 3,
            kopboven = 4,
            gebouw = 5,
            bouwlaagboven = 6,
            bouwlaagtussen = 7,
            bouwlaagonder = 8
        }

        /// <summary>
        /// Selects heating (warmte) or cooling (koude). Several loops step from warmte while the
        /// integer value is at most 2, so they visit exactly these two members. Results and factors
        /// are stored per month and per member.
        /// </summary>
        public enum RekenzoneBehoefte
        {
            warmte = 1,
            koude = 2
        }

        /// <summary>
        /// Month index from 0 to 11. Loops either increment the enum from januari to december or
        /// iterate Enum.GetValues, and WeegfactorVloer compares the integer value to separate mei
        /// to september from the other months.
        /// </summary>
        public enum RekenzoneMaand
        {
            januari = 0,
            februari = 1,
            maart = 2,
            april = 3,
            mei = 4,
            juni = 5,
            juli = 6,
            augustus = 7,
            september = 8,
            oktober = 9,
            november = 10,
            december = 11
        }

        /// <summary>
        /// Codes 400 to 440 attached to the FoutMelding entries this class raises. One code can
        /// carry more than one message: gebouwfuncties is used for all three forbidden mixes of use
        /// functions in Controle.
        /// </summary>
        public enum RekenzoneFoutNummer
        {
            nummer = 400,
            verwarmingssysteem = 401,
            nummerverwarming = 402,
            afgifteverwarming = 403,
            nummerafgifteverwarming = 404,
            geenafgifteverw = 405,
            koelsysteem = 406,
            nummerkoeling = 407,
            nummerafgiftekoeling = 408,
            geenafgiftekoel = 409,
            koelinglucht = 410,
            tapwatersysteem = 411,
            nummertapwater = 412,
            geentapwatersysteem = 413,
            meertapwatersystemen = 414,
            geentapkeuken = 415,
            meertapkeuken = 416,
            geentapbad = 417,
            meertapbad = 418,
            ventilatiesysteem = 419,
            aandeelWTW = 420,
            oppervlakteWTW = 421,
            nummerventilatie = 422,
            meerlaags = 423,
            geenfuncties = 424,
            zonsysteem = 425,
            constructie = 426,
            aor = 427,
            aos = 428,
            aantalaos = 429,
            rekenaos = 430,
            gebruiksfunctie = 431,
            functiewoning = 432,
            gebouwfuncties = 433,
            typeopentoestel = 434,
            brandstofopentoestel = 435,
            zitin = 436,
            zitinopp = 437,
            rekenzonenr = 438,
            vermogenverlichting = 439,
            Capaciteit = 440
        }

        private GebouwTypeMeerlaags typeGebouwMeerlaags;

        // afmetingen rekenzone
        private double maxHoogte;

        // luchtdoorlatendheid specifiek
        private Boolean qv10Beschikbaar;
        /// <summary>
        /// qv10 is only read when qv10Beschikbaar is set. Controle treats a value below 0.05 as not
        /// given and clears both.
        /// </summary>
        private double qv10;
        /// <summary>
        /// Entered ventilation capacity. _capaciteitOpgegeven records that the Qvinst element was
        /// present, and AandeelVentilatieVoorziening uses this value when the ventilation system
        /// asks for the real capacity.
        /// </summary>
        private double qvInstInvoer;

        // circulatie in bijlage K
        private Boolean extraCirculatie;

        // ventilatie
        public enum KeuzeAandeelWTW
        {
            /// <summary>
            /// How the heat-recovery share of a dwelling zone is given: as an area in
            /// oppervlakteWTW or as a fraction in fractieWTW. ToevoerluchtVolumeStroom converts
            /// either form for systeemX, dividing the area by ag or multiplying the fraction by ag
            /// where it needs the other form.
            /// </summary>
            gebruiksoppervlakte = 1,
            aandeel = 2
        }

        /// <summary>
        /// Controle clamps fractieWTW into 0..1 and oppervlakteWTW to at least 0, but only when the
        /// ventilation system number is valid.
        /// </summary>
        private KeuzeAandeelWTW opgaveAandeelWTW;
        private double oppervlakteWTW;
        private double fractieWTW;

        /// <summary>
        /// The mix of function types here steers much of the class. IsWoonLogiesfunctie chooses
        /// dwelling or utility formulas, BepaalGegevens clears epceis for industrie or overig, and
        /// Controle forbids certain combinations.
        /// </summary>
        private List<GebruiksFunctie> lijstFuncties; // kunnen meerdere zijn.
        private InterneWarmteProductie iwp;
        /// <summary>
        /// Delivery-system numbers collected by the two LeesXmlAfgifte readers, one entry per call
        /// and in read order. The heating list is only checked in Controle. The cooling list is
        /// also written by SchrijfXml and resolved through koelsysteem in KlimatiseringsSysteem.
        /// </summary>
        private List<int> lijstAfgifteVerwarmingNummers;
        private List<int> lijstAfgifteKoelingNummers;
        /// <summary>
        /// Tap water links of the zone. Controle requires at least one for utility and combination
        /// buildings, and SchrijfXml writes only each entry's Nummer.
        /// </summary>
        private List<RekenzoneTapwater> lijstTapwaterSysteemNummers;
        private List<OpenVerbrandingsToestel> lijstToestellen;

        /// <summary>
        /// Starts as null and is set through the Verwarmingssysteem property. KlimatiseringsSysteem
        /// and SchrijfInvoerGeneriekeXML dereference it without a check, so it has to be assigned
        /// before those run.
        /// </summary>
        private VerwarmingsSysteem verwarmingssysteem;
        /// <summary>
        /// Heating delivery objects, separate from the bare numbers in
        /// lijstAfgifteVerwarmingNummers. KlimatiseringsSysteem derives the heat transport from
        /// them, and SchrijfXml and the generic-model writer emit them.
        /// </summary>
        private List<AfgifteSysteemVerwarming> lijstAfgifteSystemenVerwarming;

        /// <summary>
        /// Whether the zone has cooling. KlimatiseringsSysteem only consults koelsysteem's delivery
        /// systems when this is true, and reports a fatal error when the ventilation system cools
        /// by air but this is false.
        /// </summary>
        private Boolean koeling;
        private KoelSysteem koelsysteem;

        /// <summary>
        /// Also null until set through its property. Nearly every calculation step and the
        /// generic-model writer read it without a null check.
        /// </summary>
        private VentilatieSysteem ventilatiesysteem;
        /// <summary>
        /// True only when LeesXml found an OpgaveAandeelWTW element holding one of the two known
        /// choices. SchrijfXml writes the share elements only when it is set.
        /// </summary>
        private Boolean aandeelWTWopgegeven;



        // resultaten rekenen
        private Boolean epceis;
        private double ht;
        /// <summary>
        /// ag is the usable floor area computed in BepaalGegevens. als and atot are area sums over
        /// the building parts from the same method: als is weighted by the Keerzijde factor, and
        /// atot counts only parts whose factor is above 0.1.
        /// </summary>
        private double ag;
        private double als;
        private double atot;
        /// <summary>
        /// Specific air permeability used for infiltration. AandeelInfiltratie sets it either from
        /// the ventilation system's own value or from tables.
        /// </summary>
        private double qv10spec;
        /// <summary>
        /// Heat capacity of the zone. It is set in CorrectiesNietContinuVerwarmenOfKoelen and used
        /// there for the time constants TH and TC.
        /// </summary>
        private double cm;
        /// <summary>
        /// waterenlucht arises by combination: when water is added to lucht, or lucht to water, the
        /// value is upgraded rather than overwritten.
        /// </summary>
        public enum Transport { nvt = 1, water = 2, lucht = 3, waterenlucht = 4 }
        private Transport warmteTransport;
        private Transport koelTransport;
        /// <summary>
        /// Number 0 to 8 chosen in KlimatiseringsSysteem from the heat and cold transport. It is
        /// also an input for Tabel17punt2 in the cooling air-handling calculation.
        /// </summary>
        private int klimatiseringsSysteemnr;
        /// <summary>
        /// Heating and cooling setpoints set by SetpointTemperaturen. They feed the floor weighting
        /// factor, monthly losses, supply temperatures and serre factors, so SetpointTemperaturen
        /// must run before those steps.
        /// </summary>
        private double TintsetH; // wordt berekend
        private double TintsetC; // wordt berekend
        /// <summary>
        /// Time constants from CorrectiesNietContinuVerwarmenOfKoelen, read by the utilisation
        /// factors for gains and losses. WarmteKoudeBehoefteRekenzone runs that step in a first
        /// loop so they are set before any monthly demand is computed.
        /// </summary>
        private double TH; // resultaten kan bouwblok en warmteopwekker blijvend gebruiken
        private double TC; // resultaten kan bouwblok en warmteopwekker blijvend gebruiken
        /// <summary>
        /// Share of mechanical supply, recalculated per month in ToevoerluchtVolumeStroom. It is
        /// used in the correction of the supply air flow and in the split into qveInst1a to
        /// qveInst1d.
        /// </summary>
        private double fpremech;
        public enum RekenzoneSetpoint { geen = 0, setpoint13 = 1, setpoint20 = 2, setpoint22 = 3 }
        /// <summary>
        /// QHeman, EL, Qhuman and Ehumci are only changed through the setter methods near the end
        /// of the class. EL is read by InterneWarmteProductie for the heat gain from lighting.
        /// </summary>
        private double QHeman; // jaarlijkse energieafgifte aan rekenzone door verwarmingssysteem generiek model
        private double EL; // energiegebruik verlichting generiek model
        private double Qhuman; // energiebehoefte voor bevochtigen generiek model.
        private double Ehumci; // energiegebruik wordt berekend met behulp van rendement distributie verwarming en opwekker Qhuman

        /// <summary>
        /// Lighting power in W: the table value in the forfaitair case, otherwise the unrounded sum
        /// of fixture powers. It is passed to the generic-model lighting output.
        /// </summary>
        private double vermogenVerlichting; // in W
        /// <summary>
        /// Share of natural supply air, set on each call of ToevoerluchtVolumeStroom from the
        /// ventilation system type and, for systeemX, the heat-recovery share.
        /// </summary>
        private double fnat;

        /// <summary>
        /// _capaciteitOpgegeven marks an entered ventilation capacity. _rekenenMetMinimaleEis is
        /// set when, in some month, the required flow exceeded what that capacity supplies, and
        /// AandeelVentilatieVoorzieningRekenzone then logs a message.
        /// </summary>
        private Boolean _capaciteitOpgegeven;
        private Boolean _rekenenMetMinimaleEis;
        /// <summary>
        /// qvInstreken is the capacity used in the calculation and qveinfzone the infiltration
        /// flow. Both are overwritten month by month, so the values left after a calculation are
        /// those of the last month processed.
        /// </summary>
        private double qvInstreken;
        private double qveinfzone;
        /// <summary>
        /// Split of the actual ventilation capacity into four parts, computed for heating in
        /// ToevoerluchtVolumeStroom. fnat and fpremech make the four parts add up to the capacity.
        /// </summary>
        private double qveInst1a;
        private double qveInst1b;
        private double qveInst1c;
        private double qveInst1d;

        /// <summary>
        /// Adjacent unheated rooms (AOR) and unheated serres (AOS) of this zone. The matching
        /// RekenzoneAO entries carry their monthly factors.
        /// </summary>
        private List<AORenAOS> lijstAOR;
        private List<AORenAOS> lijstAOS;
        /// <summary>
        /// One RekenzoneAO per distinct number and type found on building parts, created in
        /// BepaalGegevens. GetRekenOA finds entries here by number and type.
        /// </summary>
        private List<RekenzoneAO> lijstRekenAO;

        // resultaten
        private ResultatenRekenzone rekenResultaten;

        // resultaten verschillende orientaties
        private List<RisicoOrientatie> lijstOrientaties;

        /// <summary>
        /// Equivalent setpoint difference, computed in CorrectieFactorNivelleringWoning for
        /// dwelling zones.
        /// </summary>
        private double dTintsetHequiv;

        /// <summary>
        /// The constructor starts with no system references, empty lists, zero numbers and the
        /// default choices gebouw and gebruiksoppervlakte. LeesXml therefore only needs to
        /// overwrite what the XML contains.
        /// </summary>
        public Rekenzone()
        {
            Type = GebouwdeelType.rekenzone;
            nummer = 0;
            snummer = "";
            naam = "";
            omschrijving = "";
            nummerVerwarmingsSysteem = 0;
            nummerKoelSysteem = 0;
            nummerVentilatieSysteem = 0;
            typeGebouwMeerlaags = GebouwTypeMeerlaags.gebouw;
            maxHoogte = 0.0;
            qv10Beschikbaar = false;
            qv10 = 0.0;
            qvInstInvoer = 0.0;
            extraCirculatie = false;
            opgaveAandeelWTW = KeuzeAandeelWTW.gebruiksoppervlakte;
            oppervlakteWTW = 0.0;
            fractieWTW = 0.0;
            iwp = new InterneWarmteProductie();
            lijstAfgifteVerwarmingNummers = new List<int>();
            lijstAfgifteKoelingNummers = new List<int>();
            lijstTapwaterSysteemNummers = new List<RekenzoneTapwater>();
            lijstFuncties = new List<GebruiksFunctie>();
            lijstToestellen = new List<OpenVerbrandingsToestel>();
            verwarmingssysteem = null;
            lijstAfgifteSystemenVerwarming = new List<AfgifteSysteemVerwarming>();
            koeling = false;
            koelsysteem = null;
            ventilatiesysteem = null;
            aandeelWTWopgegeven = false;
            vloerenGrond = false;

            // resultaten
            epceis = false;
            ht = 0.0;
            ag = 0.0;
            als = 0.0;
            atot = 0.0;
            warmteTransport = Transport.nvt;
            koelTransport = Transport.nvt;
            klimatiseringsSysteemnr = 0;
            TintsetH = 0.0;
            TintsetC = 0.0;
            TH = 0.0;
            TC = 0.0;
            fpremech = 0.0;
            QHeman = 0.0;
            EL = 0.0;
            Qhuman = 0.0;
            Ehumci = 0.0;
            vermogenVerlichting = 0.0;

            _capaciteitOpgegeven = false;
            _rekenenMetMinimaleEis = false;
            fnat = 0.0;
            qvInstreken = 0.0;
            qveinfzone = 0.0;
            qveInst1a = 0.0;
            qveInst1b = 0.0;
            qveInst1c = 0.0;
            qveInst1d = 0.0;
            lijstAOR = new List<AORenAOS>();
            lijstAOS = new List<AORenAOS>();
            lijstRekenAO = new List<RekenzoneAO>();

            rekenResultaten = new ResultatenRekenzone();

            lijstOrientaties = new List<RisicoOrientatie>();
            InitReken();
        }

        /// <summary>
        /// Clears the result fields the calculation steps fill, including qv10spec, cm and
        /// dTintsetHequiv, which the constructor body does not set. In this class it is called only
        /// from the constructor.
        /// </summary>
        private void InitReken()
        {
            epceis = false;
            klimatiseringsSysteemnr = 0;
            ht = 0.0;
            TintsetH = 0.0;
            TintsetC = 0.0;
            TH = 0.0;
            TC = 0.0;
            ag = 0.0;
            als = 0.0;
            qv10spec = 0.0;
            cm = 0.0;
            fpremech = 0.0;
            QHeman = 0.0;
            dTintsetHequiv = 0.0;
        }

        /// <summary>
        /// Reads the zone from the element the shared XmlParser is on, and absent elements leave
        /// the constructor defaults. Every KindElementMetActivatie that succeeds is paired with
        /// MaakOuderActief, so the cursor is back on the zone element before the next read. Which
        /// optional elements are read depends on gebouw: multi-storey type, own perimeter, extra
        /// circulation, heat-recovery share and internal heat production each need matching
        /// building settings. The result is false when the global error list holds a fatal error,
        /// whether or not this read caused it.
        /// </summary>
        public bool LeesXml(Gebouw gebouw)
        {
            // Rekenzone

            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
            {
                nummer = XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.SNummer))
            {
                snummer = XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Naam))
            {
                naam = XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Omschrijving))
            {
                omschrijving = XmlParser.Parser.LeesStringWaardeActieveElement();
            }

            if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.VerwarmingsSysteem))
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NummerVerwarmingsSysteem))
                {
                    nummerVerwarmingsSysteem =
                        XmlParser.Parser.LeesIntWaardeActieveElement();
                }
                XmlParser.Parser.MaakOuderActief();
            }

            // BestaatKindElement is tested first so that a missing CoolingSystem element
            // explicitly resets nummerKoelSysteem to 0 instead of keeping an earlier value.
            if (XmlParser.Parser.BestaatKindElement(EigenschapNamen.KoelSysteem))
            {
                if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.KoelSysteem))
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NummerKoelingSysteem))
                    {
                        nummerKoelSysteem =
                            XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
            }
            else
            {
                nummerKoelSysteem = 0;
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NummerVentilatieSysteem))
            {
                nummerVentilatieSysteem = XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            if (gebouw.Gebouwtype == Gebouw.GebouwTypeTabel9.meerlaags)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeGebouwMeerlaags))
                {
                    // The integer is cast to the enum without a range check. Controle later
                    // reports values outside 1 to 8 as fatal.
                    typeGebouwMeerlaags = (GebouwTypeMeerlaags)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
            }
            // A perimeter is only read when psi values are forfaitair and EigenPerimeter is true.
            if (gebouw.PsiwaardenForfaitair)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.EigenPerimeter))
                {
                    EigenPerimeter = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
                if (EigenPerimeter)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Omtrek))
                    {
                        Perimeter =
                            XmlParser.Parser.LeesRealWaardeActieveElement();
                    }
                }
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.MaxHoogte))
            {
                maxHoogte = XmlParser.Parser.LeesRealWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Qv10Beschikbaar))
            {
                qv10Beschikbaar = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }
            if (qv10Beschikbaar)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Qv10))
                {
                    qv10 = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
            }
            // Unlike the other values, Qvinst is read by name with LeesDouble. Its presence alone
            // marks the capacity as entered, even if Controle later finds the value negative and
            // clears that mark.
            if (XmlParser.Parser.BestaatKindElement(EigenschapNamen.Qvinst))
            {
                _capaciteitOpgegeven = true;
                qvInstInvoer = XmlParser.Parser.LeesDouble(EigenschapNamen.Qvinst);
            }

            // Extra circulation is read only for utility or combination buildings whose ventilator
            // data is forfaitair. SchrijfXml writes it under the same condition.
            if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                if (gebouw.VentilatorForfaitair)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ExtraCirculatie))
                    {
                        extraCirculatie = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                }
            }

            // The flag is reset first and set only when the stored choice is gebruiksoppervlakte
            // or aandeel, so an unknown integer leaves the share marked as not given. Only the
            // value matching the chosen form is read.
            if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                aandeelWTWopgegeven = false;

                if (XmlParser.Parser.BestaatKindElement(EigenschapNamen.OpgaveAandeelWTW))
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OpgaveAandeelWTW))
                    {
                        opgaveAandeelWTW = (KeuzeAandeelWTW)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                    if (opgaveAandeelWTW == KeuzeAandeelWTW.gebruiksoppervlakte)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OppervlakteWTW))
                        {
                            oppervlakteWTW = XmlParser.Parser.LeesRealWaardeActieveElement();
                        }
                        aandeelWTWopgegeven = true;
                    }
                    if (opgaveAandeelWTW == KeuzeAandeelWTW.aandeel)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.FractieWTW))
                        {
                            fractieWTW = XmlParser.Parser.LeesRealWaardeActieveElement();
                        }
                        aandeelWTWopgegeven = true;
                    }
                }
            }
            // Internal heat production input is read for utility and combination buildings only,
            // while Controle calls iwp.Controle for every building.
            if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
            {   
                iwp.LeesXml(gebouw);
            }
            if (FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Lees de rekenzone gegevens van een afgift verwarming systeem.
        /// LET OP: afgiftesystemen hebben in verschillende rekenobjecten hetzelfde nummer, maar verschillende waarden.
        /// Deze methode verzamelt alleen de gegevens.
        /// </summary>
        /// <returns></returns>
        public bool LeesXmlAfgifteVerwarmingsSysteem()
        {
            // Stays 0 when the element has no Nummer child. That 0 is still appended, so Controle
            // can report the delivery system as wrongly numbered.
            int nrafgiftesysteem = 0;
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
            {
                nrafgiftesysteem =
                    XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            // Only the number is kept and nothing is deduplicated: reading the same number twice
            // gives two entries.
            lijstAfgifteVerwarmingNummers.Add(nrafgiftesysteem);

            if (FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Lees de rekenzone gegevens van een afgift koeling systeem.
        /// LET OP: afgiftesystemen hebben in verschillende rekenobjecten hetzelfde nummer, maar verschillende waarden.
        /// Deze methode verzamelt alleen de gegevens.
        /// </summary>
        /// <returns></returns>
        public bool LeesXmlAfgifteKoelSysteem()
        {
            // Same pattern as the heating reader: a missing Nummer gives 0, which Controle reports
            // as fatal when the zone has a cooling system.
            int nrafgiftesysteem = 0;
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
            {
                nrafgiftesysteem =
                    XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            lijstAfgifteKoelingNummers.Add(nrafgiftesysteem);

            if (FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Checks the input after reading. Wrong numbers and missing or mixed functions become
        /// fatal FoutMelding entries, while some values are clamped in place: negative perimeter,
        /// height and WTW area, a fraction outside 0..1, qv10 below 0.05 and a negative capacity.
        /// It then runs Controle on each use function, the internal heat production, the combustion
        /// devices, the building parts and, with detailed psi values, the thermal bridges. It
        /// returns false when the global list holds any fatal error.
        /// </summary>
        public bool Controle(Gebouw gebouw)
        {
            if (nummer <= 0)
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.nummer, "Rekenzone: nummer niet goed opgegeven"));
            if (nummerVerwarmingsSysteem <= 0)
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.nummerverwarming, "Rekenzone: nummer verwarmingssysteem niet goed opgegeven"));
            // A cooling number below 1 is not an error. It is normalised to 0, meaning no cooling
            // system, and then skips the delivery-system check further down.
            if (nummerKoelSysteem < 1)
                nummerKoelSysteem = 0;
            // The WTW share values are clamped only when the ventilation number is valid; with an
            // invalid number they stay as read, next to the fatal error. Example: fractieWTW 1.4
            // becomes 1.
            if (nummerVentilatieSysteem <= 0)
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.nummerventilatie, "Rekenzone: nummer ventilatiesysteem niet goed opgegeven"));
            else
            {
                if (fractieWTW < 0)
                    fractieWTW = 0;
                if (fractieWTW > 1)
                    fractieWTW = 1;
                if (oppervlakteWTW < 0)
                    oppervlakteWTW = 0;
            }
            if (gebouw.Gebouwtype == Gebouw.GebouwTypeTabel9.meerlaags)
            {
                if (typeGebouwMeerlaags < GebouwTypeMeerlaags.tussenonder || typeGebouwMeerlaags > GebouwTypeMeerlaags.bouwlaagonder)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.meerlaags, "Rekenzone: etage meerlaags gebouw bij de rekenzone niet goed opgegeven"));
            }
            if ((gebouw.PsiwaardenForfaitair) && (EigenPerimeter) && (Perimeter < 0)) Perimeter = 0;
            if (maxHoogte < 0) maxHoogte = 0;
            // A qv10 below 0.05 counts as not given. With 0.03 entered, the flag becomes false and
            // the value 0, so later steps use table values instead.
            if ((qv10Beschikbaar) && (qv10 < 0.05))
            {
                qv10Beschikbaar = false;
                qv10 = 0.0;
            }
            // A negative entered capacity is treated as if no capacity had been entered at all.
            if ((_capaciteitOpgegeven) && (qvInstInvoer < 0))
            {
                qvInstInvoer = 0.0;
                _capaciteitOpgegeven = false;
            }

            // A heating system needs at least one delivery system, and every listed number must be
            // positive. Each bad number adds its own message.
            if (nummerVerwarmingsSysteem > 0) // is er een verwarmingssysteem aanwezig?
            {
                if (lijstAfgifteVerwarmingNummers.Count() > 0)
                {
                    foreach (int nrafgiftesystemen in lijstAfgifteVerwarmingNummers)
                    {
                        if (nrafgiftesystemen <= 0)
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.nummerafgifteverwarming, "Rekenzone: nummer afgiftesysteem verwarming niet goed opgegeven"));
                    }
                }
                else
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.geenafgifteverw, "Rekenzone: geen afgiftesystemen opgegeven voor verwarmingssysteem rekenzone"));
            }
            // Same rule for cooling, but only when a cooling number of at least 1 remains after
            // the normalisation above.
            if (nummerKoelSysteem > 0) // is er een koelsysteem aanwezig?
            {
                if (lijstAfgifteKoelingNummers.Count() > 0)
                {
                    foreach (int nrafgiftesystemen in lijstAfgifteKoelingNummers)
                    {
                        if (nrafgiftesystemen <= 0) 
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.nummerafgiftekoeling, "Rekenzone: nummer afgiftesysteem koeling niet goed opgegeven"));
                    }
                }
                else
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.geenafgiftekoel, "Rekenzone: geen afgiftesystemen opgegeven voor koelsysteem rekenzone"));
            }
            // Tap water is required for utility and combination buildings only, and each linked
            // system runs its own check.
            if ((gebouw.Type == Gebouw.GebouwType.utiliteit) || (gebouw.Type == Gebouw.GebouwType.combinatie))
            {
                if (lijstTapwaterSysteemNummers.Any()) // is er een tapwatersysteem aanwezig?
                {
                    foreach (RekenzoneTapwater rztapsys in lijstTapwaterSysteemNummers)
                    {
                        rztapsys.Controle();
                    }
                }
                else
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)RekenzoneFoutNummer.geentapwatersysteem, "Rekenzone: geen tapwatersysteem opgegeven voor rekenzone"));
            }

            // Functions fall into three groups: woon/nlogies, industrie/overig, and all other
            // types. Three mixes are forbidden: woon or nlogies with another type, woon together
            // with nlogies, and industrie or overig with any function of the other groups. For
            // example, woon plus an office type hits the first rule, while industrie plus overig
            // alone passes. Each function also runs its own Controle with the building type.
            if (lijstFuncties.Count() > 0) // zijn er gebruiksfuncties aanwezig (min. 1 verplicht)?
            {
                Boolean woon = false; Boolean nlogies = false; Boolean andere = false;
                Boolean overig = false; Boolean industrie = false;
                foreach (GebruiksFunctie gf in lijstFuncties)
                {
                    gf.Controle(gebouw.Type);
                    if ((gf.Type == GebruiksFunctie.GebruiksfunctieType.industrie) || (gf.Type == GebruiksFunctie.GebruiksfunctieType.overig))
                    {
                        if (gf.Type == GebruiksFunctie.GebruiksfunctieType.overig)
                            overig = true;
                        else
                            industrie = true;
                    }
                    else if ((gf.Type == GebruiksFunctie.GebruiksfunctieType.woon) || (gf.Type == GebruiksFunctie.GebruiksfunctieType.nlogies))
                    {
                        if (gf.Type == GebruiksFunctie.GebruiksfunctieType.woon)
                            woon = true;
                        else
                            nlogies = true;
                    }
                    else
                        andere = true;
                }
                // Because of the else-if chain, only the first matching rule is reported, even
                // when a zone breaks more than one.
                if ((woon || nlogies) && andere)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.gebouwfuncties, "Rekenzone: gebruiksfunctie woning en utiliteit binnen de rekenzone"));
                else if (woon && nlogies)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.gebouwfuncties, "Rekenzone: woonfunctie en logiesfunctie binnen de rekenzone"));
                else if ((industrie || overig) && (woon || nlogies || andere))
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.gebouwfuncties, "Rekenzone: overige-/industriefunctie en andere functie binnen de rekenzone"));
                }
            }
            else
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)RekenzoneFoutNummer.geenfuncties, "Rekenzone: geen gebruiksfuncties opgegeven voor rekenzone"));

            // Runs for every building type, although the internal heat production input is only
            // read for utility and combination buildings.
            iwp.Controle(gebouw);

            foreach (OpenVerbrandingsToestel ovtstl in lijstToestellen)
            {
                ovtstl.Controle();
            }

            foreach (Bouwdeel bd in lijstBouwdelen)
            {
                bd.Controle(gebouw.BeschaduwingsreductieFactoren);
            }

            // Thermal bridges are checked, written and used only in the detailed psi mode. In the
            // forfaitair mode the perimeter takes their place.
            if (!gebouw.PsiwaardenForfaitair)
            {
                foreach (ThermischeBrug tbrug in lijstBruggen)
                {
                    tbrug.Controle();
                }
            }

            // More than one serre is a non-fatal error. AandeelTemperatuurcorrectieLuchtSerre only
            // uses the first serre in lijstAOS.
            if (lijstAOS.Count() > 1)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fout, (int)RekenzoneFoutNummer.aantalaos, "Rekenzone: meerdere aangrenzende onverwarmde serres AOS opgegeven grenzend aan de rekenzone; er kan maar 1 aangrenzende AOS per rekenzone worden berekend"));
            }

            if (FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Writes the zone as a CalculationZone element with the same names LeesXml reads, followed
        /// by calculated values such as qvInst, qveinf, Atot, Als, Qv10spec and Cm. Each successful
        /// SchrijfElement opens a child that MaakOuderActief closes before its sibling is written.
        /// If this runs before the calculation, the calculated values still hold their initial
        /// zeros.
        /// </summary>
        public bool SchrijfXml(Gebouw gebouw)
        {

            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzone))
            {
                // The number goes both into the nummer attribute and into a Number child element.
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer,
                    nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer,
                    nummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SNummer,
                    snummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Naam,
                    naam);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Omschrijving,
                    omschrijving);

                // Writes the delivery objects in lijstAfgifteSystemenVerwarming, not the bare
                // numbers read by LeesXmlAfgifteVerwarmingsSysteem.
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.VerwarmingsSysteem))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerVerwarmingsSysteem,
                        nummerVerwarmingsSysteem);
                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSystemenVerwarming))
                    {
                        foreach (AfgifteSysteemVerwarming asv in lijstAfgifteSystemenVerwarming)
                        {
                            asv.SchrijfXml();
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterSystemen))
                {
                    foreach (RekenzoneTapwater rztapsys in lijstTapwaterSysteemNummers)
                    {
                        if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterSysteem))
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer,
                                rztapsys.Nummer);
                            XmlParser.Parser.MaakOuderActief();
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // The CoolingSystem element is always written, with number 0 when there is no
                // cooling, and LeesXml reads that 0 back. The delivery list is written only for a
                // positive number.
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.KoelSysteem))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerKoelingSysteem,
                        nummerKoelSysteem);
                    if (nummerKoelSysteem > 0)
                    {
                        if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSystemenKoeling))
                        {
                            foreach (int nrafgiftesystemen in lijstAfgifteKoelingNummers)
                            {
                                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSysteemKoeling))
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer,
                                        nrafgiftesystemen);
                                    XmlParser.Parser.MaakOuderActief();
                                }
                            }
                            XmlParser.Parser.MaakOuderActief();
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerVentilatieSysteem,
                    nummerVentilatieSysteem);

                if (gebouw.Gebouwtype == Gebouw.GebouwTypeTabel9.meerlaags)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeGebouwMeerlaags,
                        (int)typeGebouwMeerlaags);
                }

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.MaxHoogte,
                    maxHoogte);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Qv10Beschikbaar,
                    qv10Beschikbaar);
                // Qv10 and Qvinst are written only under the flags that made LeesXml read them, so
                // writing and reading again keeps the flags.
                if (qv10Beschikbaar)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Qv10,
                        qv10);
                }
                if (_capaciteitOpgegeven)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Qvinst, qvInstInvoer);
                }
                if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    if (gebouw.VentilatorForfaitair)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                            EigenschapNamen.ExtraCirculatie, extraCirculatie);
                    }
                }

                // alleen bij woon/logiesfucnties
                if (IsWoonLogiesfunctie()) 
                {
                    // Written only when a share was given, and only for zones with a dwelling or
                    // lodging function. LeesXml instead decides on the building type.
                    if (aandeelWTWopgegeven)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OpgaveAandeelWTW,
                            (int)opgaveAandeelWTW);
                        if (opgaveAandeelWTW == KeuzeAandeelWTW.gebruiksoppervlakte)
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OppervlakteWTW,
                                oppervlakteWTW);
                        if (opgaveAandeelWTW == KeuzeAandeelWTW.aandeel)
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.FractieWTW,
                                fractieWTW);
                    }
                }

                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.GebruiksFuncties))
                {
                    foreach (GebruiksFunctie gf in lijstFuncties)
                    {
                        gf.SchrijfXml();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.OpenVerbrandingsToestellen))
                {
                    foreach (OpenVerbrandingsToestel ovtstl in lijstToestellen)
                    {
                        ovtstl.SchrijfXml();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // iwp writes its own part, receiving the building and whether this zone has a
                // dwelling or lodging function.
                iwp.SchrijfXml(gebouw, IsWoonLogiesfunctie());

                // Ground contact code built over the parts: 0 none, 1 only crawl space, 2 only
                // ground, 3 both. Parts in the order kruipruimte, grond go 0 to 1 to 3, and in the
                // order grond, kruipruimte they go 0 to 2 to 3, so the result does not depend on
                // order.
                int begrenzing = 0;
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Bouwdelen))
                {
                    // Uses BouwdelenGesommeerd, while SchrijfResultaten, the text report and the
                    // calculation walk lijstBouwdelen.
                    foreach (Bouwdeel bd in BouwdelenGesommeerd)
                    {
                        bd.SchrijfXml(gebouw.BeschaduwingsreductieFactoren);
                        if (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte)
                        {
                            if (begrenzing == 0) begrenzing = 1;
                            if (begrenzing == 2) begrenzing = 3;
                        }
                        if (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.grond)
                        {
                            if (begrenzing == 0) begrenzing = 2;
                            if (begrenzing == 1) begrenzing = 3;
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // With forfaitair psi values, the thermal bridge list is replaced by the
                // calculated perimeter and the boundary code.
                if (gebouw.PsiwaardenForfaitair)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Perimeter,
                        PerimeterBerekening);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Begrenzing,
                        begrenzing);
                }
                else
                {
                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ThermischeBruggen))
                    {
                        foreach (ThermischeBrug tbrug in lijstBruggen)
                        {
                            tbrug.SchrijfXml();
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }
                }
                // Calculated values with literal element names. They hold whatever the last
                // calculation left in the fields.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qvInst", qvInstreken);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qveinf", qveinfzone);

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Atot", atot);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Als", als);

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BijlageH", gebouw.BijlageH);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Qv10spec", qv10spec);

                // Dwelling zones write the building type, others the floor mass and open ceiling.
                // These are the inputs CorrectiesNietContinuVerwarmenOfKoelen passes to
                // Tabel12punt1 or Tabel12punt2 to obtain cm.
                if (IsWoonLogiesfunctie())
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BouwType", (int)gebouw.BouwType);
                }
                else
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("MassaVloerConstructie", (int)gebouw.MassaVloer);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OpenPlafond", gebouw.OpenPlafond);
                }
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Cm", cm);

                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Writes the result summary: identification with Dutch element names, ag, als and the
        /// climate system number. Then each function, each building part and, in detailed psi mode,
        /// each thermal bridge writes its own results.
        /// </summary>
        public bool SchrijfResultaten(Gebouw gebouw)
        {
            if (XmlParser.Parser.SchrijfElement("Rekenzone"))
            {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SNummerNl, snummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NaamNl, naam);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OmschrijvingNl, omschrijving);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ag", ag);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Als", als);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("KlimaatSysteem", klimatiseringsSysteemnr);

                if (XmlParser.Parser.SchrijfElement("Gebruiksfuncties"))
                {
                    foreach (GebruiksFunctie gf in lijstFuncties)
                    {
                        gf.SchrijfResultatenRekenzone();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                if (XmlParser.Parser.SchrijfElement("Bouwdelen"))
                {
                    // Building parts come from lijstBouwdelen here, unlike SchrijfXml, which uses
                    // BouwdelenGesommeerd.
                    foreach (Bouwdeel bd in lijstBouwdelen)
                    {
                        bd.SchrijfResultaten();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                if (!gebouw.PsiwaardenForfaitair)
                {
                    if (XmlParser.Parser.SchrijfElement("ThermischeBruggen"))
                    {
                        foreach (ThermischeBrug tbrug in lijstBruggen)
                        {
                            tbrug.SchrijfResultaten();
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }
                }
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Writes the zone for the generic model, only when epceis is set. Zones with industrie or
        /// overig functions produce nothing, but the method still returns the global fatal state.
        /// It reads ventilatiesysteem and verwarmingssysteem without null checks.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML(Gebouw gebouw)
        {
            if (epceis)
            {
                if (XmlParser.Parser.SchrijfElement("Rekenzone"))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OmschrijvingNl,
                        snummer + " " + naam + " " + omschrijving);

                    if (IsWoonLogiesfunctie())
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Woningbouw", true);
                        // Dwelling units of this zone in proportion to its area. With 10
                        // dwellings, AgWoon 1000 and ag 250, the result is 10 × 250 / 1000 = 2.5.
                        // With AgWoon of 0.1 or less, 0 is written instead of dividing.
                        double aantalWoningen = gebouw.AantalWoningen;
                        double agWoon = gebouw.EnergieGebouw.AgWoon;
                        double wooneenheden = 0;
                        if (agWoon > 0.1) wooneenheden = aantalWoningen * (ag / agWoon);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Wooneenheden", wooneenheden);
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Woningbouw", false);
                    }

                    if (XmlParser.Parser.SchrijfElement("Gebruiksfuncties"))
                    {
                        foreach (GebruiksFunctie gf in lijstFuncties)
                        {
                            gf.SchrijfInvoerGeneriekeXML(gebouw);
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }

                    // The main circulation pump is always written as used, while the additional
                    // pump flag comes from the heating distribution.
                    if (XmlParser.Parser.SchrijfElement("Verwarming"))
                    {
                        if (XmlParser.Parser.SchrijfElement("Verwarmingssysteem"))
                        {
                            XmlParser.Parser.VoegAttribuutToe("ref", nummerVerwarmingsSysteem.ToString());
                            XmlParser.Parser.MaakOuderActief();
                        }
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("LBKVoorVerwInGebruik",
                            ventilatiesysteem.CentraleLuchtbehandeling(RekenzoneBehoefte.warmte));
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("MaaktGebruikVanHoofdCircPomp", true);
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("MaaktGebruikVanAanvCircPomp",
                            verwarmingssysteem.Distributie.AanvullendePompen);
                        if (XmlParser.Parser.SchrijfElement("Warmteafgiftesystemen"))
                        {
                            foreach (AfgifteSysteemVerwarming asv in lijstAfgifteSystemenVerwarming)
                            {
                                // Each delivery system receives the maximum room height of the
                                // zone.
                                asv.SchrijfInvoerGeneriekeXml(maxHoogte);
                            }
                            XmlParser.Parser.MaakOuderActief();
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }

                    if (XmlParser.Parser.SchrijfElement("Tapwater"))
                    {
                        foreach (RekenzoneTapwater rztapsys in lijstTapwaterSysteemNummers)
                        {
                            if (XmlParser.Parser.SchrijfElement("TapwatersysteemInZone"))
                            {
                                if (XmlParser.Parser.SchrijfElement("Tapwatersysteem"))
                                {
                                    XmlParser.Parser.VoegAttribuutToe("ref", rztapsys.Nummer.ToString());
                                    XmlParser.Parser.MaakOuderActief();
                                }
                                // The share of the tap water system is looked up by number in the
                                // building's list. If several match the last one wins, and with no
                                // match the share stays 0. Example: share 0.5 and ag 200 give
                                // AgZone 100.
                                double aandeel = 0;
                                foreach (TapwaterSysteem tapsys in gebouw.EnergieGebouw.TapwaterSystemen)
                                {
                                    if (tapsys.Nummer == rztapsys.Nummer) aandeel = tapsys.Aandeel;
                                }
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AgZone", aandeel * ag);
                                XmlParser.Parser.MaakOuderActief();
                            }
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }

                    // The building-part input is written by the shared routine, which receives
                    // atot from BepaalGegevens.
                    SchrijfGebouwdeelInvoerGeneriekeXML(gebouw, atot);

                    // Lighting data is written only for non-dwelling zones, using
                    // vermogenVerlichting as set by EnergiegebruikVerlichting.
                    if (!IsWoonLogiesfunctie())
                    {
                        iwp.Verlichting.SchrijfInvoerGeneriekeXml(gebouw.VerlichtingForfaitair, ag, vermogenVerlichting);
                    }

                    if (XmlParser.Parser.SchrijfElement("Ventilatie"))
                    {
                        if (XmlParser.Parser.SchrijfElement("Ventilatiesysteem"))
                        {
                            XmlParser.Parser.VoegAttribuutToe("ref", nummerVentilatieSysteem.ToString());
                            XmlParser.Parser.MaakOuderActief();
                        }
                        // The flag is the zone's own qv10 choice, but the value is the one
                        // AandeelInfiltratie last stored on the ventilation system object.
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("EigenWaardeqv10Spec", qv10Beschikbaar);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qv10Spec", ventilatiesysteem.Qv10spec);
                        SchrijfGebouwGeveltypeGeneriekeXml(gebouw);
                        XmlParser.Parser.MaakOuderActief();
                    }

                    if (XmlParser.Parser.SchrijfElement("Koeling"))
                    {
                        // The aanwezig attribute is written in both cases. The cooling system
                        // reference and the air-handling flag are written only when koeling is
                        // set.
                        XmlParser.Parser.VoegAttribuutToe("aanwezig", koeling ? "true" : "false");
                        if (koeling)
                        {
                            if (XmlParser.Parser.SchrijfElement("Koelsysteem"))
                            {
                                XmlParser.Parser.VoegAttribuutToe("ref", nummerKoelSysteem.ToString());
                                XmlParser.Parser.MaakOuderActief();
                            }
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("LBKVoorKoelingInGebruik",
                                ventilatiesysteem.CentraleLuchtbehandeling(RekenzoneBehoefte.koude));
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }

                    if (XmlParser.Parser.SchrijfElement("Bevochtiging"))
                    {
                        // The Bevochtiging element is always written, but it holds a reference and
                        // an area only when the ventilation system humidifies. The reference is
                        // the ventilation system number.
                        if (ventilatiesysteem.Bevochtiging)
                        {
                            if (XmlParser.Parser.SchrijfElement("Bevochtigingssysteem"))
                            {
                                XmlParser.Parser.VoegAttribuutToe("ref", nummerVentilatieSysteem.ToString());
                                XmlParser.Parser.MaakOuderActief();
                            }
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AgHum", ag);
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }

                    XmlParser.Parser.MaakOuderActief();
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Writes the generic-model building type chosen by the building's Tabel9 type and subtype.
        /// Multi-storey buildings use this zone's own storey position and also get a facade type. A
        /// Gebouwtype or subtype not listed writes no element. Returns the negated global fatal
        /// state.
        /// </summary>
        private Boolean SchrijfGebouwGeveltypeGeneriekeXml(Gebouw gebouw)
        {
            switch (gebouw.Gebouwtype)
            {
                case Gebouw.GebouwTypeTabel9.gebouwkap:
                    switch (gebouw.TypeGebouwMetKap)
                    {
                        case Gebouw.GebouwTypeKap.tussen:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "TussenKap");
                            break;
                        case Gebouw.GebouwTypeKap.kop:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "HoekKap");
                            break;
                        case Gebouw.GebouwTypeKap.vrijstaandpunt:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "VrijKap");
                            break;
                        case Gebouw.GebouwTypeKap.vrijstaandhalfplat:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "VrijHalfKap");
                            break;
                    }
                    break;
                case Gebouw.GebouwTypeTabel9.gebouwplatdak:
                    switch (gebouw.TypeGebouwPlat)
                    {
                        case Gebouw.GebouwTypePlat.tussen:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "TussenPlat");
                            break;
                        case Gebouw.GebouwTypePlat.kop:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "HoekPlat");
                            break;
                        case Gebouw.GebouwTypePlat.vrijstaand:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "Vrij_Plat");
                            break;
                    }
                    break;
                case Gebouw.GebouwTypeTabel9.meerlaags:
                    switch (typeGebouwMeerlaags)
                    {
                        case GebouwTypeMeerlaags.tussenonder:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppStand");
                            break;
                        case GebouwTypeMeerlaags.koponder:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppStandHoek");
                            break;
                        case GebouwTypeMeerlaags.tussenboven:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppTop");
                            break;
                        case GebouwTypeMeerlaags.kopboven:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppTopHoek");
                            break;
                        case GebouwTypeMeerlaags.bouwlaagboven:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppBovLaag");
                            break;
                        case GebouwTypeMeerlaags.bouwlaagonder:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppOnderstLaag");
                            break;
                        case GebouwTypeMeerlaags.bouwlaagtussen:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppTussenLaag");
                            break;
                        case GebouwTypeMeerlaags.gebouw:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppGeheel");
                            break;
                    }
                    switch (gebouw.GevelType)
                    {
                        case Gebouw.GebouwGevelType.standaard:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Geveltype", "Standaard");
                            break;
                        case Gebouw.GebouwGevelType.huidgevelonderbroken:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Geveltype", "VoorzetOpen");
                            break;
                        case Gebouw.GebouwGevelType.huidgeveldoorlopend:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Geveltype", "VoorzetDicht");
                            break;
                        case Gebouw.GebouwGevelType.volgevel:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Geveltype", "Volgevel");
                            break;
                    }
                    break;
            }
            return !FoutAfhandeling.Instantie.IsFataleFout();
        }

        /// <summary>
        /// Writes a Rekenzone element for every zone, even when epceis is false, with one child per
        /// orientation collected by SommeerOrientatie. An empty list gives an empty element.
        /// </summary>
        public bool SchrijfResultatenGeneriekeXML()
        {
            if (XmlParser.Parser.SchrijfElement("Rekenzone"))
            {
                foreach (RisicoOrientatie ro in lijstOrientaties)
                {
                    ro.SchrijfResultatenGeneriekeXML();
                }
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Human-readable report of one zone, written only when epceis is set; it always returns
        /// true. Numbers use the given culture, so the decimal separator follows it.
        /// </summary>
        public bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture, Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren,
            Boolean psiwaardenForfaitair, Boolean verlichtingForfaitair)
        {
            if (epceis)
            {
                writer.WriteLine("  Rekenzone {0} {1} {2}", snummer, naam, omschrijving);
                if (!IsWoonLogiesfunctie())
                {
                    // Only utility zones show the climate system number and the transports from
                    // KlimatiseringsSysteem.
                    writer.Write("    Systeemnummer {0}  (warmtetransport ", klimatiseringsSysteemnr);
                    if (warmteTransport == Transport.nvt)
                        writer.Write("nvt");
                    else
                    {
                        writer.Write("door ");
                        if (warmteTransport == Transport.water) writer.Write("water");
                        if (warmteTransport == Transport.waterenlucht) writer.Write("water en lucht");
                        if (warmteTransport == Transport.lucht) writer.Write("lucht");
                    }
                    writer.Write(", koeltransport ");
                    if (koelTransport == Transport.nvt)
                        writer.Write("nvt");
                    else
                    {
                        writer.Write("door ");
                        if (koelTransport == Transport.water) writer.Write("water");
                        if (koelTransport == Transport.waterenlucht) writer.Write("water en lucht");
                        if (koelTransport == Transport.lucht) writer.Write("lucht");
                    }
                    writer.WriteLine(")");
                }

                writer.WriteLine("    Gebruiksfuncties:");
                foreach (GebruiksFunctie gf in lijstFuncties)
                {
                    gf.SchrijfRekenzoneTekstUitvoer(writer, culture);
                }
                if (!IsWoonLogiesfunctie())
                {
                    iwp.Verlichting.SchrijfTekstUitvoer(verlichtingForfaitair, writer, culture);
                }
                writer.WriteLine();

                // Each value is formatted with two decimals and right-aligned in 9 characters. For
                // example, 12.5 prints as "    12.50", with a point or a comma depending on
                // culture.
                writer.WriteLine("    Ventilatiecapaciteit : {0,9} dm3/s", qvInstreken.ToString("#0.00", culture));
                writer.WriteLine("    Infiltratie          : {0,9} dm3/s", qveinfzone.ToString("#0.00", culture));
                writer.WriteLine("    qv10;spec            : {0,9} dm3/(s.m2)", qv10spec.ToString("#0.00", culture));
                writer.WriteLine("    Als                  : {0,9} m2", als.ToString("#0.00", culture));
                // Only the class of room height is reported, with 8 m as the boundary: a height of
                // exactly 8 prints as "8 m en meer".
                writer.WriteLine("    Hoogte ruimte        : {0}", maxHoogte < 8 ? "tot 8 m" : "8 m en meer");
                writer.WriteLine();

                // Fixed column headers; the rows below come from each building part's own text
                // output.
                writer.WriteLine("    Num Omschrijving              Type        Keerzijde     Opp Orien  Con    Uwrd   Glas    ggl  Fsh;H Fsh;C");
                writer.WriteLine("                                                             m2  gr    num  W/m2.K     m2");
                writer.WriteLine("    ---------------------------------------------------------------------------------------------------------");
                foreach (Bouwdeel bd in lijstBouwdelen)
                {
                    bd.SchrijfTekstUitvoer(writer, culture, beschaduwingsreductieFactoren);
                }
                writer.WriteLine();

                if (psiwaardenForfaitair)
                {
                    // Perimeter printed with N2 formatting (two decimals with group separators) in
                    // a field at least 3 characters wide, using the culture's separators.
                    writer.WriteLine("    Perimeter   : {0} m", string.Format(culture, "{0,3:N2}", PerimeterBerekening));
                }
                else
                {
                    writer.WriteLine("    Thermische bruggen:");
                    writer.WriteLine("    Type                      Lengte       Psi             P     Psi;e    Psi;gr        Eps");
                    writer.WriteLine("                                 [m]    [W/mK]           [m]    [W/mK]    [W/mK]     [m2/m]");
                    writer.WriteLine("    ---------------------------------------------------------------------------------------");
                    // With an empty bridge list, the line "geen" is printed under the headers.
                    if (lijstBruggen.Count() > 0)
                    {
                        foreach (ThermischeBrug tbrug in lijstBruggen)
                        {
                            tbrug.SchrijfTekstUitvoer(writer, culture);
                        }
                    }
                    else
                        writer.WriteLine("    geen");
                }
                writer.WriteLine();

                // The combustion device section and the orientation risk section are printed only
                // when their lists are non-empty.
                if (lijstToestellen.Count > 0)
                {
                    writer.WriteLine("    Open verbrandingstoestellen:");
                    foreach (OpenVerbrandingsToestel ovtstl in lijstToestellen)
                    {
                        ovtstl.SchrijfTekstUitvoer(writer, culture);
                    }
                    writer.WriteLine();
                }

                if (lijstOrientaties.Count > 0)
                {
                    writer.WriteLine("    Risico van te hoge temperaturen:");
                    foreach (RisicoOrientatie ro in lijstOrientaties)
                    {
                        ro.SchrijfTekstUitvoer(writer, culture);
                    }
                    writer.WriteLine();
                }
            }
            return true;
        }

        /// <summary>
        /// One line per zone: identification followed by its functions. teller puts ", " before
        /// every function except the first. It writes only when epceis is set and always returns
        /// true.
        /// </summary>
        public bool SchrijfSysteemTekstUitvoer(StreamWriter writer, CultureInfo culture)
        {
            if (epceis)
            {
                writer.Write("    {0} {1} {2}, ", snummer, naam, omschrijving);
                int teller = 1;
                foreach (GebruiksFunctie gf in lijstFuncties)
                {
                    if (teller > 1) writer.Write(", ");
                    gf.SchrijfSysteemTekstUitvoer(writer, culture);
                    teller++;
                }
                writer.WriteLine();
            }
            return true;
        }

        /// <summary>
        /// True when any function is woon or nlogies, and false for an empty list. Many methods
        /// call it to choose between dwelling and utility formulas, and it walks the whole list on
        /// each call.
        /// </summary>
        public Boolean IsWoonLogiesfunctie()
        {
            Boolean woonlogies = false;
            foreach (GebruiksFunctie gf in lijstFuncties)
            {
                if ((gf.Type == GebruiksFunctie.GebruiksfunctieType.woon) || (gf.Type == GebruiksFunctie.GebruiksfunctieType.nlogies)) woonlogies = true;
            }
            return woonlogies;
        }

        /// <summary>
        /// True when any function is nlogies. Within dwelling zones it selects the lodging variants
        /// of the formulas.
        /// </summary>
        public Boolean IsLogiesfunctie()
        {
            Boolean logies = false;
            foreach (GebruiksFunctie gf in lijstFuncties)
            {
                if (gf.Type == GebruiksFunctie.GebruiksfunctieType.nlogies) logies = true;
            }
            return logies;
        }

        #region bepaal gegevens
        /// <summary>
        /// bepaal gegevens
        /// </summary>
        /// <param name="gebouw"></param>
        public void BepaalGegevens(Gebouw gebouw)
        {
            // Clears epceis when any function is industrie or overig. The other functions run
            // NEN8088Tabel1 and their Ag values are summed: an office of 300 and a meeting
            // function of 100 send 400 to Formule1c4 to give ag. With epceis set, als and atot are
            // rebuilt from the building parts, RekenzoneAO entries are created for adjacent
            // unheated rooms and serres, and the lighting data is prepared with ag.
            double agBijlageC = 0;
            epceis = true;
            foreach (GebruiksFunctie gf in lijstFuncties)
            {
                if ((gf.Type == GebruiksFunctie.GebruiksfunctieType.industrie) || (gf.Type == GebruiksFunctie.GebruiksfunctieType.overig))
                {
                    epceis = false; // op industrie en overige functies niet van toepassing
                }
                else
                {
                    // NEN8088Tabel1 runs on each function before its Ag is read and added.
                    gf.NEN8088Tabel1(gebouw);
                    agBijlageC += gf.Ag;
                }
            }
            if (epceis)
            {
                ag = NEN8088.Formule1c4(agBijlageC);
                als = 0.0;
                atot = 0.0;
                foreach (Bouwdeel bd in lijstBouwdelen)
                {
                    // Factor per Keerzijde: 1 for outside, adjacent unheated rooms or serres,
                    // strongly ventilated spaces and water; 0.7 for ground and crawl space; 0 for
                    // any other side. Example: a 30 m2 wall to outside and a 50 m2 floor on the
                    // ground add Formule6punt3(1, 30) and Formule6punt3(0.7, 50) to als, and 80 m2
                    // to atot.
                    double fk = 0;
                    if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten)
                        || (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aor)
                        || (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos)
                        || (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.sterkgeventileerd)
                        || (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.water)) fk = 1;
                    if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.grond)
                        || (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte)) fk = 0.7;
                    // A RekenzoneAO is made once per distinct number and type. BestaatRekenAO
                    // prevents duplicates, also when BepaalGegevens runs again, and GetRekenOA
                    // later depends on these entries existing.
                    if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aor)
                            || (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos))
                    {
                        if (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aor)
                        {
                            if (!BestaatRekenAO(bd.OnverwarmdeRuimtenr, Gebouwdeel.GebouwdeelType.AOR))
                            {
                                RekenzoneAO rekenao = new RekenzoneAO(bd.OnverwarmdeRuimtenr, Gebouwdeel.GebouwdeelType.AOR);
                                lijstRekenAO.Add(rekenao);
                            }
                        }
                        else
                        {
                            if (!BestaatRekenAO(bd.OnverwarmdeSerrenr, Gebouwdeel.GebouwdeelType.AOS))
                            {
                                RekenzoneAO rekenao = new RekenzoneAO(bd.OnverwarmdeSerrenr, Gebouwdeel.GebouwdeelType.AOS);
                                lijstRekenAO.Add(rekenao);
                            }
                        }
                    }
                    als += NEN7120.Formule6punt3(fk, bd.AT);
                    // Parts with factor 0 are left out of atot while still being passed to
                    // Formule6punt3 for als.
                    if (fk > 0.1)
                        atot += bd.AT;
                }
                iwp.Verlichting.BepaalGegevens(gebouw.VerlichtingForfaitair, ag);
            }
            else
            {
                // Without epceis, ag is still computed from the functions outside industrie and
                // overig. als is set to 0 and atot keeps its previous value.
                ag = NEN8088.Formule1c4(agBijlageC);
                als = 0.0;
            }

        }

        /// <summary>
        /// Number of dwelling units attributed to this zone, 0 for non-dwelling zones. For a
        /// woongebouw, the building's dwelling count enters Formule6punt2c2 with ag and AgWoon;
        /// other dwelling types use Formule6punt2c with the two areas only.
        /// </summary>
        public double AantalWoningbouwEenheden(Gebouw gebouw)
        {
            double Nwoningbouw = 0;
            if (IsWoonLogiesfunctie())
            {
                if (gebouw.TypeWoning == Gebouw.GebouwTypeWoning.woongebouw)
                {
                    double Nwonen = (double)gebouw.AantalWoningen;
                    Nwoningbouw = NEN7120.Formule6punt2c2(ag, gebouw.EnergieGebouw.AgWoon, Nwonen);
                }
                else
                {
                    Nwoningbouw = NEN7120.Formule6punt2c(ag, gebouw.EnergieGebouw.AgWoon);
                }
            }
            return Nwoningbouw;
        }
        #endregion

        #region klimatiseringssysteem

        /// <summary>
        /// Derives how heat and cold reach the zone, and the climate system number. An air-handling
        /// unit of a B or D system adds air transport, and every delivery system with transport
        /// adds water; the same upgrades are applied to the heating and cooling distribution
        /// objects. The number is 0 without heat transport, 5 to 8 for air-only heating and 1 to 4
        /// otherwise, counting cooling as none, water, air, or water and air. Example: air heating
        /// with water cooling gives 6.
        /// </summary>
        public void KlimatiseringsSysteem()
        {
            warmteTransport = Transport.nvt;
            koelTransport = Transport.nvt;
            klimatiseringsSysteemnr = 0;

            // Air transport from the ventilation system only counts for systems B and D.
            if ((ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemB) ||
                (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD))
            {
                if (ventilatiesysteem.VerwarmingLBK)
                {
                    warmteTransport = Transport.lucht;
                    if (verwarmingssysteem.Distributie.WarmteTransport == Transport.nvt)
                        verwarmingssysteem.Distributie.WarmteTransport = Transport.lucht;
                    if (verwarmingssysteem.Distributie.WarmteTransport == Transport.water)
                        verwarmingssysteem.Distributie.WarmteTransport = Transport.waterenlucht;
                }
                if (ventilatiesysteem.KoelingLBK)
                {
                    koelTransport = Transport.lucht;
                    // An air-handling unit that cools while the zone has no cooling is reported as
                    // fatal, and the transport still becomes lucht.
                    if (koeling)
                    {
                        if (koelsysteem.Distributie.KoelTransport == Transport.nvt)
                            koelsysteem.Distributie.KoelTransport = Transport.lucht;
                        if (koelsysteem.Distributie.KoelTransport == Transport.water)
                            koelsysteem.Distributie.KoelTransport = Transport.waterenlucht;
                    }
                    else
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                            (int)RekenzoneFoutNummer.koelinglucht, "geen koeling in de rekenzone maar wel opgegeven bij het ventilatiesysteem"));
                }
            }

            // afgiftesystemen verwarming
            Boolean inductie = true;
            // inductie remains true only if every heating delivery system is of type inductie2pW
            // and, with cooling present, every cooling delivery system too. Without cooling it is
            // cleared.
            foreach (AfgifteSysteemVerwarming asv in lijstAfgifteSystemenVerwarming)
            {
                if (asv.TypeWarmteAfgifte != AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.inductie2pW)
                    inductie = false;
                // BepaalWarmteTransport answers per delivery system, and any answer other than nvt
                // counts as water transport for the zone.
                Transport tr = verwarmingssysteem.BepaalWarmteTransport(asv);
                if (tr != Transport.nvt)
                {
                    // The order of the two checks matters: nvt becomes water, and an earlier lucht
                    // becomes waterenlucht. After the first check has set water the value is not
                    // lucht, so the second cannot also fire.
                    if (warmteTransport == Transport.nvt) warmteTransport = Transport.water;
                    if (warmteTransport == Transport.lucht) warmteTransport = Transport.waterenlucht;
                    if (verwarmingssysteem.Distributie.WarmteTransport == Transport.nvt) verwarmingssysteem.Distributie.WarmteTransport = Transport.water;
                    if (verwarmingssysteem.Distributie.WarmteTransport == Transport.lucht) verwarmingssysteem.Distributie.WarmteTransport = Transport.waterenlucht;
                }
            }

            // afgiftesystemen koeling
            if (koeling)
            {
                foreach (int afnummer in lijstAfgifteKoelingNummers)
                {
                    AfgifteSysteemKoeling.AfgifteKoelSysteem ssys = koelsysteem.GeefAfgifteSysteem(afnummer);
                    if (ssys != AfgifteSysteemKoeling.AfgifteKoelSysteem.inductie2pW)
                        inductie = false;
                    // Cooling delivery systems are resolved by number through koelsysteem; again,
                    // any transport other than nvt counts as water.
                    Transport tr = koelsysteem.BepaalKoelTransport(afnummer);
                    if (tr != Transport.nvt)
                    {
                        if (koelTransport == Transport.nvt) koelTransport = Transport.water;
                        if (koelTransport == Transport.lucht) koelTransport = Transport.waterenlucht;
                        if (koelsysteem.Distributie.KoelTransport == Transport.nvt) koelsysteem.Distributie.KoelTransport = Transport.water;
                        if (koelsysteem.Distributie.KoelTransport == Transport.lucht) koelsysteem.Distributie.KoelTransport = Transport.waterenlucht;
                    }
                }
            }
            else
                inductie = false; // als er geen koeling aanwezig is dan niet door inductie bepaald.

            // Induction systems with both transports mixed count cooling as air only. Without
            // this, the number would be 4; with it, 3.
            if (warmteTransport == Transport.waterenlucht && koelTransport == Transport.waterenlucht)
            {
                if (inductie) koelTransport = Transport.lucht;
            }

            // Without heat transport the number stays 0 and no input check is done.
            if (warmteTransport == Transport.nvt)
            {
                klimatiseringsSysteemnr = 0;
                return;
            }
            if (warmteTransport == Transport.lucht)
            {
                if (koelTransport == Transport.nvt) klimatiseringsSysteemnr = 5;
                if (koelTransport == Transport.water) klimatiseringsSysteemnr = 6;
                if (koelTransport == Transport.lucht) klimatiseringsSysteemnr = 7;
                if (koelTransport == Transport.waterenlucht) klimatiseringsSysteemnr = 8;
                // With air heating, the heating system's distribution input must itself be lucht
                // or waterenlucht, otherwise a fatal error is logged. The other branch checks
                // water heating against water or waterenlucht input.
                if (verwarmingssysteem.Distributie.WarmteTransportInvoer != DistributieVerwarming.DistributieVerwarmingTransport.lucht &&
                         verwarmingssysteem.Distributie.WarmteTransportInvoer != DistributieVerwarming.DistributieVerwarmingTransport.waterenlucht)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.transportopgave, "ontbrekende invoer distributie verwarmingssysteem (water/lucht)"));
                }
            }
            else
            {
                if (koelTransport == Transport.nvt) klimatiseringsSysteemnr = 1;
                if (koelTransport == Transport.water) klimatiseringsSysteemnr = 2;
                if (koelTransport == Transport.lucht) klimatiseringsSysteemnr = 3;
                if (koelTransport == Transport.waterenlucht) klimatiseringsSysteemnr = 4;
                if (warmteTransport == Transport.water &&
                    verwarmingssysteem.Distributie.WarmteTransportInvoer != DistributieVerwarming.DistributieVerwarmingTransport.water &&
                         verwarmingssysteem.Distributie.WarmteTransportInvoer != DistributieVerwarming.DistributieVerwarmingTransport.waterenlucht)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.transportopgave,"ontbrekende invoer distributie verwarmingssysteem (water/lucht)"));
                }
            }
        }

        #endregion

        #region berekeningen maandelijks mechanische systemen

        /// <summary>
        /// Berekeningen van de maandelijkse behoefte van de centrale luchtbehandeling
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        public void BehoefteCentraleLuchtbehandelingVerwarming(RekenzoneMaand rmaand, Gebouw gebouw, Klimaat klimaat)
        {
            // rho·cp and the fixed factor go into Formule14punt19 with the month's LBK volume
            // flow, inlet and outlet temperatures and fan dissipation. ToevoerluchtVolumeStroom
            // and TemperatuurCorrectieFactorMechanischeVentilatie store those flows and
            // temperatures, so this must run after them for the same month. A negative demand is
            // stored as 0, and nothing is stored without a central unit for heating.
            double rcprime = 1.205; // rho*cp algemeen
            double BGGverliesgetal = 1008.0; // Bij QM

            if (ventilatiesysteem.CentraleLuchtbehandeling(RekenzoneBehoefte.warmte))
            {
                double ql = rekenResultaten.GetLuchtvolumestroomLBK(rmaand, RekenzoneBehoefte.warmte);
                double Tuit = rekenResultaten.GetLuchttemperatuurUitLBK(rmaand, RekenzoneBehoefte.warmte);
                double vd = ventilatiesysteem.VentilatorDissipatie(RekenzoneBehoefte.warmte);
                double Tin = rekenResultaten.GetLuchttemperatuurInLBK(rmaand, RekenzoneBehoefte.warmte);
                double Lm = klimaat.LengteMaand(rmaand);
                double QLBK = NEN7120.Formule14punt19(rcprime, BGGverliesgetal, ql, Tuit, vd, Tin, Lm);
                if (QLBK < 0)
                    QLBK = 0;
                rekenResultaten.SetBehoefteCentraleLuchtbehandeling(rmaand, RekenzoneBehoefte.warmte, QLBK);
            }
        }

        /// <summary>
        /// Berekeningen van het maandelijkse energiegebruik van de centrale luchtbehandeling
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        public double EnergiegebruikCentraleLuchtbehandelingVerwarming(RekenzoneMaand rmaand, Gebouw gebouw, Klimaat klimaat)
        {
            // Turns the stored demand into energy use with the season fraction and a fixed
            // full-load factor of 1. It always stores a value, 0 without a central heating air
            // unit, and returns it.
            double ENLBK = 0;
            if (ventilatiesysteem.CentraleLuchtbehandeling(RekenzoneBehoefte.warmte))
            {
                double QLBK = rekenResultaten.GetBehoefteCentraleLuchtbehandeling(rmaand, RekenzoneBehoefte.warmte);
                double seizoengem = rekenResultaten.GetFractieSeizoen(rmaand, RekenzoneBehoefte.warmte);
                double vollasturen = 1; // bij QM
                ENLBK = NEN7120.Formule14punt18(seizoengem, QLBK, vollasturen);
                if (ENLBK < 0) ENLBK = 0;
            }
            rekenResultaten.SetEnergieCentraleLuchtbehandeling(rmaand, RekenzoneBehoefte.warmte, ENLBK);
            return ENLBK;
        }

        /// <summary>
        /// Berekeningen van de maandelijkse behoefte van de centrale luchtbehandeling
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        public void BehoefteCentraleLuchtbehandelingKoeling(RekenzoneMaand rmaand, Gebouw gebouw, Klimaat klimaat)
        {
            // Sensible cooling demand of the air unit comes from Formule17punt10. A latent part
            // comes from the month's cooling demand, with Tabel17punt2 taking the climate system
            // number and a flag from koelsysteem. The latent part needs the cooling demand from
            // WarmteKoudeBehoefteRekenzoneMaand, so that must run first. Only the sensible part is
            // clamped at 0.
            double rcprime = 1.205; // bij QM
            double BGGverliesgetal = 1008.0;
            double QLBKkoeling = 0;
            double QLBKlatentkoeling = 0;

            if (ventilatiesysteem.CentraleLuchtbehandeling(RekenzoneBehoefte.koude))
            {
                double ql = rekenResultaten.GetLuchtvolumestroomLBK(rmaand, RekenzoneBehoefte.koude);
                double Tuit = rekenResultaten.GetLuchttemperatuurUitLBK(rmaand, RekenzoneBehoefte.koude);
                double vd = ventilatiesysteem.VentilatorDissipatie(RekenzoneBehoefte.koude);
                double Tin = rekenResultaten.GetLuchttemperatuurInLBK(rmaand, RekenzoneBehoefte.koude);
                double Lm = klimaat.LengteMaand(rmaand);
                QLBKkoeling = NEN7120.Formule17punt10(rcprime, BGGverliesgetal, ql, Tin, Tuit, vd, Lm); 

                // koelsysteem is dereferenced here whenever the ventilation system has central
                // cooling.
                Boolean koelplafond = koelsysteem.HTkoelingTabel17p2();
                double koelgetal = TabellenNEN7120.Tabel17punt2(klimatiseringsSysteemnr, koelplafond);
                double QL = rekenResultaten.GetWarmteKoudebehoefteMaand(rmaand, RekenzoneBehoefte.koude);
                QLBKlatentkoeling = NEN7120.Formule17punt13(koelgetal, QL); 
                
                if (QLBKkoeling < 0)
                    QLBKkoeling = 0;
                rekenResultaten.SetBehoefteCentraleLuchtbehandeling(rmaand, RekenzoneBehoefte.koude, QLBKkoeling); 

                rekenResultaten.SetBehoefteCentraleLuchtbehandelingLatent(rmaand,QLBKlatentkoeling);
            }
        }

        /// <summary>
        /// Berekeningen van het maandelijkse energiegebruik van de centrale luchtbehandeling
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        public void EnergiegebruikCentraleLuchtbehandelingKoeling(RekenzoneMaand rmaand, Gebouw gebouw, Klimaat klimaat)
        {
            // Stores the cooling energy of the air unit for each month, 0 without central cooling.
            // The sensible demand, the season fraction and a full-load factor of 1 go into
            // Formule17punt9.
            double EL1k = 0;
            if (ventilatiesysteem.CentraleLuchtbehandeling(RekenzoneBehoefte.koude))
            {
                double QLBKkoeling = rekenResultaten.GetBehoefteCentraleLuchtbehandeling(rmaand, RekenzoneBehoefte.koude);
                double QLBKlatentkoeling = rekenResultaten.GetBehoefteCentraleLuchtbehandelingLatent(rmaand);
                double seizoengem = rekenResultaten.GetFractieSeizoen(rmaand, RekenzoneBehoefte.koude);
                double vollasturen = 1; // bij QM
                EL1k = NEN7120.Formule17punt9(seizoengem, QLBKkoeling, vollasturen);
                if (EL1k < 0) EL1k = 0;
            }
            rekenResultaten.SetEnergieCentraleLuchtbehandeling(rmaand, RekenzoneBehoefte.koude, EL1k);
        }
        

        #endregion

        #region Berekeningen passieve systemen warmtebehoefte. 

        /// <summary>
        /// Bepaal de reductie- en correctiefactoren voor aangrenzende onverwarmde ruimten en serres per maand.
        /// </summary>
        public void TemperatuurCorrectieFactorenAORAOS(Gebouw gebouw, Klimaat klimaat)
        {
            // For every month and both demands, computes a floor weighting factor and then the
            // factors of each adjacent unheated room and serre. These end up in the RekenzoneAO
            // entries, which WarmteverliesCoefficientOnverwarmdeRuimten reads during
            // WarmteoverdrachtCoefficientenRekenzone, so this must run first.
            for (RekenzoneMaand rmaand = RekenzoneMaand.januari; (int)rmaand <= (int)RekenzoneMaand.december; rmaand++)
            {
                for (RekenzoneBehoefte behoefte = RekenzoneBehoefte.warmte; (int)behoefte <= 2; behoefte++)
                {
                    Boolean vm = false;
                    // vm stays false, so the floor factor here is the one for an unheated space.
                    // It is shared by all rooms and serres of that month and demand.
                    double Fvloeradd = WeegfactorVloer(rmaand, behoefte, gebouw.BestaandeBouw, klimaat.Buitentemperatuur(rmaand), vm);
                    TemperatuurReductiefactorAOR(rmaand, behoefte, gebouw.PsiwaardenForfaitair, Fvloeradd);
                    TemperatuurCorrectiefactorAOS(rmaand, behoefte, gebouw, klimaat, Fvloeradd);
                }
            }
        }

        /// <summary>
        /// Warmteoverdrachtcoefficienten transmissie en ventilatie per maand.
        /// </summary>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        public void WarmteoverdrachtCoefficientenRekenzone(Gebouw gebouw, Klimaat klimaat)
        {
            // For every month and both demands, computes the transmission and ventilation heat
            // transfer coefficients, this time weighting the floor as a heated space. Transmission
            // reads the factors stored by TemperatuurCorrectieFactorenAORAOS, and ventilation
            // reads the corrected supply flow from ToevoerluchtVolumeStroom.
            foreach (RekenzoneMaand rmaand in (RekenzoneMaand[])Enum.GetValues(typeof(RekenzoneMaand)))
            {
                for (RekenzoneBehoefte behoefte = RekenzoneBehoefte.warmte; (int)behoefte <= 2; behoefte++)
                {
                    double Fvloeradd = WeegfactorVloer(rmaand, behoefte, gebouw.BestaandeBouw, klimaat.Buitentemperatuur(rmaand), true);
                    WarmteoverdrachtCoefficientTransmissiePerMaand(rmaand, behoefte, gebouw, klimaat, Fvloeradd);
                    WarmteoverdrachtCoefficientVentilatiePerMaand(rmaand, behoefte, gebouw, klimaat);
                }
            }
        }

        /// <summary>
        /// Berekeing van de warmte en koudebehoefte vanuit verliestermen en winstpostermen.
        /// </summary>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        public void WarmteKoudeBehoefteRekenzone(Gebouw gebouw, Klimaat klimaat)
        {
            // The first loop stores the levelling and non-continuous factors for all months and
            // sets TH and TC. Only then does the second loop compute monthly losses and demands,
            // which read those factors and time constants. CorrectieFactorNivelleringWoning reads
            // the February coefficients of all dwelling zones with epceis, so every zone needs its
            // coefficients before any zone runs this.
            foreach (RekenzoneMaand rmaand in (RekenzoneMaand[])Enum.GetValues(typeof(RekenzoneMaand)))
            {
                CorrectieFactorNivelleringWoning(rmaand, gebouw);
                CorrectiesNietContinuVerwarmenOfKoelen(rmaand, gebouw);
            }
            foreach (RekenzoneMaand rmaand in (RekenzoneMaand[])Enum.GetValues(typeof(RekenzoneMaand)))
            {
                WarmteoverdrachtPerMaand(rmaand, RekenzoneBehoefte.warmte, gebouw, klimaat);
                WarmteoverdrachtPerMaand(rmaand, RekenzoneBehoefte.koude, gebouw, klimaat);

                WarmteKoudeBehoefteRekenzoneMaand(rmaand);
            }
        }

        /// <summary>
        /// Heating demand comes from losses, gains and the heating utilisation factor. Cooling
        /// demand comes from gains, losses, the cooling utilisation factor and the non-continuous
        /// cooling factor. Both are rounded with 0 decimals and stored with the two utilisation
        /// factors. The losses come from WarmteoverdrachtPerMaand and the gains from
        /// InterneWarmteProductie and WarmtewinstOpvallendeZonnestraling, which must have stored
        /// them for this month.
        /// </summary>
        private void WarmteKoudeBehoefteRekenzoneMaand(RekenzoneMaand rmaand)
        {
            double Ninstr = BenuttingsfactorWarmtewinstWarmtebehoefte(rmaand);
            double QHtwrz1 = rekenResultaten.GetWarmteverliesTransmissie(rmaand, RekenzoneBehoefte.warmte);
            double QHvrz1 = rekenResultaten.GetWarmteverliesVentilatie(rmaand, RekenzoneBehoefte.warmte);

            double _QHrz1 = NEN7120.Formule7punt3(QHtwrz1, QHvrz1);

            double QHIrz1 = rekenResultaten.GetInterneWarmteproductieMaand(rmaand, RekenzoneBehoefte.warmte);
            double QHsolrz1 = rekenResultaten.GetZonnewarmtewinstMaand(rmaand, RekenzoneBehoefte.warmte);
            double _QHgains = NEN7120.Formule7punt4(QHIrz1, QHsolrz1);

            double QH = NEN7120.Formule7punt1(_QHrz1, Ninstr, _QHgains);

            double Ninstl = BenuttingsfactorWarmteverliesKoudebehoefte(rmaand);
            double QCtwrz1 = rekenResultaten.GetWarmteverliesTransmissie(rmaand, RekenzoneBehoefte.koude);
            double QCvrz1 = rekenResultaten.GetWarmteverliesVentilatie(rmaand, RekenzoneBehoefte.koude);
            double _QCrz1 = NEN7120.Formule7punt3(QCtwrz1, QCvrz1);

            double QCIrz1 = rekenResultaten.GetInterneWarmteproductieMaand(rmaand, RekenzoneBehoefte.koude);

            double QCsolrz1 = rekenResultaten.GetZonnewarmtewinstMaand(rmaand, RekenzoneBehoefte.koude);
            double _QCgains = NEN7120.Formule7punt4(QCIrz1, QCsolrz1);

            // The non-continuous cooling factor stored by CorrectiesNietContinuVerwarmenOfKoelen
            // enters only the cooling demand.
            double rzNCOOLslr1 = rekenResultaten.GetReductiefactorNietContinuKoelen(rmaand);
            double QC = NEN7120.Formule7punt2(rzNCOOLslr1, _QCgains, Ninstl, _QCrz1);

            QH = Afronding.Afronden(QH, 0);
            QC = Afronding.Afronden(QC, 0);

            rekenResultaten.SetBenuttingsfactorWarmtewinst(rmaand, RekenzoneBehoefte.warmte, Ninstr);
            rekenResultaten.SetBenuttingsfactorWarmtewinst(rmaand, RekenzoneBehoefte.koude, Ninstl);

            rekenResultaten.SetWarmteKoudebehoefteMaand(rmaand, RekenzoneBehoefte.warmte, QH);
            rekenResultaten.SetWarmteKoudebehoefteMaand(rmaand, RekenzoneBehoefte.koude, QC);
        }

        #region berekening warmteoverdrachtcoefficienten per maand

        /// <summary>
        /// Specifiek warmteverlies door transmissie en ventilatie tijdens de stookperiode in kWh per maand
        /// Specifiek warmteverlies door transmissie en ventilatie tijdens de koelperiode in kWh per maand
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        private void WarmteoverdrachtPerMaand(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Gebouw gebouw,
            Klimaat klimaat)
        {
            // Turns the month's coefficients into losses using the setpoint, outside temperature
            // and month length. For heating, transmission also gets the levelling, night and
            // weekend factors. Ventilation gets all three only for woon, cel or
            // gezondheidzorgmetbed zones, and otherwise only the levelling factor. For cooling,
            // only TintsetC is applied.
            double QHtCH_CC = 0; // Transmissie specifiek per maand

            double Hmaand = rekenResultaten.GetWarmteOverdrachtCoefficientTransmissie(rmaand, behoefte);
            double Buitentemperatuur = klimaat.Buitentemperatuur(rmaand);
            double Lmaand = klimaat.LengteMaand(rmaand);

            if (behoefte == RekenzoneBehoefte.warmte)
            {
                double epsilonmaand = rekenResultaten.GetCorrectiefactorNivellering(rmaand);
                double nfnmaand = rekenResultaten.GetReductiefactorNachtverlaging(rmaand);
                double fwemaand = rekenResultaten.GetReductiefactorWeekendverlaging(rmaand);
                QHtCH_CC = NEN7120.Formule8punt1(Hmaand, epsilonmaand, nfnmaand, fwemaand, TintsetH, Buitentemperatuur, Lmaand);
            }
            else
            {
                QHtCH_CC = NEN7120.Formule8punt2(Hmaand, TintsetC, Buitentemperatuur, Lmaand);
            }
            rekenResultaten.SetWarmteverliesTransmissie(rmaand, behoefte, QHtCH_CC);

            double QHvCH_CC = 0; // Ventilatie specifiek per maand

            double Hmaand_v = rekenResultaten.GetWarmteOverdrachtCoefficientVentilatie(rmaand, behoefte);
            if (behoefte == RekenzoneBehoefte.warmte)
            {
                double epsilonmaand_v = rekenResultaten.GetCorrectiefactorNivellering(rmaand);
                double nfvmaand = rekenResultaten.GetReductiefactorNachtverlaging(rmaand);
                double fwemaand_v = rekenResultaten.GetReductiefactorWeekendverlaging(rmaand);
                if (RekenzoneWoonCelGezondheidszorg())
                {
                    QHvCH_CC = NEN7120.Formule9punt1a(Hmaand_v, epsilonmaand_v, nfvmaand, fwemaand_v, TintsetH,
                    klimaat.Buitentemperatuur(rmaand), klimaat.LengteMaand(rmaand));
                }
                else
                {
                    QHvCH_CC = NEN7120.Formule9punt1b(Hmaand_v, epsilonmaand_v, TintsetH, klimaat.Buitentemperatuur(rmaand), klimaat.LengteMaand(rmaand));
                }
            }
            else
            {
                QHvCH_CC = NEN7120.Formule9punt2(Hmaand_v, TintsetC, klimaat.Buitentemperatuur(rmaand),
                    klimaat.LengteMaand(rmaand));
            }
            rekenResultaten.SetWarmteverliesVentilatie(rmaand, behoefte, QHvCH_CC);
        }

        /// <summary>
        /// Rekenzone met woonfunctie, celfunctie of gezondheidszorg met bed
        /// </summary>
        /// <returns></returns>
        private Boolean RekenzoneWoonCelGezondheidszorg()
        {
            // True when any function is woon, cel or gezondheidzorgmetbed. Unlike
            // IsWoonLogiesfunctie, nlogies does not count.
            Boolean woongrel = false;
            foreach (GebruiksFunctie gf in lijstFuncties)
            {
                if ((gf.Type == GebruiksFunctie.GebruiksfunctieType.woon) || (gf.Type == GebruiksFunctie.GebruiksfunctieType.cel)) woongrel = true;
                if (gf.Type == GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed) woongrel = true;
            }
            return woongrel;
        }

        /// <summary>
        /// Bereken de interne warmteproductie door gebruiksfuncties rekenzone - maandbasis:
        /// </summary>
        /// <param name="behoefte"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat">'klimaatdata</param>
        public void InterneWarmteProductie(RekenzoneBehoefte behoefte, Gebouw gebouw, Klimaat klimaat)
        {
            // QHgain rekenzone jaarlijks en per maand
            for (RekenzoneMaand mnd = RekenzoneMaand.januari; (int)mnd <= (int)RekenzoneMaand.december; mnd++)
            {
                // For dwelling zones, the gain comes from the dwelling units and ag, with a
                // lodging variant. For other zones, persons and appliances are added per function
                // from tables and area, then lighting from EL and ventilator heat, and each part
                // is stored. The monthly total is stored through Formule10punt1 with the month
                // length. EL, which only its setter changes, and the monthly ventilator energy
                // must be set before this runs.
                double QHgrzm1 = 0;
                double lengtemaand = klimaat.LengteMaand(mnd);

                if (IsWoonLogiesfunctie())
                {
                    double Nwoningbouw = AantalWoningbouwEenheden(gebouw);
                    if (IsLogiesfunctie())
                        QHgrzm1 = NEN7120.Formule10punt2b(Nwoningbouw, ag);
                    else
                        QHgrzm1 = NEN7120.Formule10punt2a(Nwoningbouw, ag);
                }
                else
                {
                    double _QHgainp = 0;
                    double _QHgaina = 0;
                    foreach (GebruiksFunctie gfwrz1 in lijstFuncties)
                    {
                        double geldigf = TabellenNEN7120.Tabel10punt1(gfwrz1, 1);
                        double meergeldigf = TabellenNEN7120.Tabel10punt1(gfwrz1, 2);
                        _QHgainp += NEN7120.Formule10punt5(geldigf, meergeldigf, gfwrz1.Ag);
                        double waardef = TabellenNEN7120.Tabel10punt2(gfwrz1);
                        _QHgaina += NEN7120.Formule10punt6(waardef, gfwrz1.Ag);
                    }
                    rekenResultaten.SetInterneWarmteproductiePersonen(mnd, behoefte, _QHgainp);
                    rekenResultaten.SetInterneWarmteproductieApparatuur(mnd, behoefte, _QHgaina);

                    // Share of lighting heat that counts: 0.3 with forfaitair lighting, 0.5 when
                    // iwp.Verlichting.Afgezogen70 is set, otherwise 1.
                    double FoDrz1 = 1;

                    if (gebouw.VerlichtingForfaitair)
                        FoDrz1 = 0.3;
                    else
                    {
                        if (iwp.Verlichting.Afgezogen70) FoDrz1 = 0.5;
                    }

                    double lengtejaar = klimaat.LengteJaar();
                    double _QHgainl = NEN7120.Formule10punt7(FoDrz1, EL, lengtejaar);
                    rekenResultaten.SetInterneWarmteproductieVerlichting(mnd, behoefte, _QHgainl);

                    // Share of ventilator energy counted as gain. System D: 0 with heat recovery
                    // or a central unit for this demand, otherwise 0.8 with recirculation and 0.6
                    // without. System B: 0 with a central unit, otherwise 0.3 with forfaitair
                    // ventilators and 0.5 without. Other systems keep 0.
                    double fm = 0;
                    if (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD)
                    {
                        if (ventilatiesysteem.Wtw || ventilatiesysteem.CentraleLuchtbehandeling(behoefte))
                        {
                            fm = 0.0;
                        }
                        else
                        {
                            if (ventilatiesysteem.Recirculatie)
                            {
                                fm = 0.8;
                            }
                            else
                            {
                                fm = 0.6;
                            }
                        }
                    }
                    if (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemB)
                    {
                        if (ventilatiesysteem.CentraleLuchtbehandeling(behoefte))
                        {
                            fm = 0.0;
                        }
                        else
                        {
                            if (gebouw.VentilatorForfaitair)
                            {
                                fm = 0.3;
                            }
                            else
                            {
                                fm = 0.5;
                            }
                        }
                    }
                    double eventrzmm = rekenResultaten.GetEnergiegebruikVentilatoren(mnd);
                    double _QHgainv = NEN7120.Formule10punt8(fm, eventrzmm, lengtemaand);
                    rekenResultaten.SetInterneWarmteproductieVentilatoren(mnd, behoefte, _QHgainv);

                    // Cooling gains are not added at zone level, so this term is always 0 here.
                    double _QHgainrtotalk = 0; // koeling niet op rekenzone-niveau bepaald.
                    QHgrzm1 = NEN7120.Formule10punt3(_QHgainp, _QHgaina, _QHgainl, _QHgainv, _QHgainrtotalk);
                }
                double _QHIm = NEN7120.Formule10punt1(QHgrzm1, lengtemaand);
                rekenResultaten.SetInterneWarmteproductieMaand(mnd, behoefte, _QHIm);
            }
        }

        #endregion

        /// <summary>
        /// Bereken warmtewinst opvallende zonnestraling rekenzone (per maand)
        /// </summary>
        /// <param name="behoefte"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        public void WarmtewinstOpvallendeZonnestraling(RekenzoneBehoefte behoefte, Gebouw gebouw, Klimaat klimaat)
        {
            // Solar gain per month, summed over parts facing outside or a serre. Windows and
            // passive solar systems use the daylight opening's solar factor, sunshading and frame
            // fraction. Opaque parts use absorption 0.8 and SCF 0.04 with their U value. In the
            // heating pass, windows to a serre also pass their gain to that serre; in the cooling
            // pass, each part stores its July gain in QsolCjuli.
            for (RekenzoneMaand rmaand = RekenzoneMaand.januari; (int)rmaand <= (int)RekenzoneMaand.december; rmaand++)
            {
                double _QHfm = 0;
                double lengtemaand = klimaat.LengteMaand(rmaand);
                // Per oppervlak bepalen
                foreach (Bouwdeel bd in lijstBouwdelen)
                {
                    if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten) || (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos))
                    {
                        // Serre parts keep factor 1 unless a window's serre overwrites it with the
                        // serre's average shading factor.
                        double BSRF = 1;
                        if (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten) BSRF = bd.BeschaduwingsReductieFactor(gebouw.BeschaduwingsreductieFactoren, behoefte);
                        double Ztonder = 0;
                        double SCF = 0.04; // rekenregel
                        if ((bd.Type == Constructie.ConstructieType.raam) || (bd.Type == Constructie.ConstructieType.passiefzes))
                        {
                            double Zd = bd.ZontoetredingsFactorDaglichtopening();
                            double Fc = TabellenNEN7120.Tabel11punt4(bd.ConstructieEl.Zonwering, Zd);
                            double BSRFZ = bd.BeschaduwingsReductieFactorZonwering(gebouw.BestaandeBouw,
                                IsWoonLogiesfunctie(), Zd, Fc, bd, behoefte);
                            double FkFr = bd.KozijnFractieDaglichtopening();
                            if (bd.Type == Constructie.ConstructieType.raam)
                            {
                                if (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos)
                                {
                                    // serrefactoren verrekenen
                                    double aserre = 1;
                                    // The matching serre scales the solar factor and supplies its
                                    // area share and shading. If no serre matches, aserre stays 1
                                    // and Zd is unchanged; with several matches, the last one
                                    // wins.
                                    foreach (AORenAOS aaos in AOSs)
                                    {
                                        if (aaos.Nummer == bd.OnverwarmdeSerrenr)
                                        {
                                            aserre = aaos.AandeelTransparanteOppervlakte(bd);
                                            double faserre = aaos.GemiddeldeZontoetredingsfactorAOS();
                                            Zd *= faserre;
                                            BSRF = aaos.GemiddeldeBeschaduwingsreductiefactorAOS(gebouw.BeschaduwingsreductieFactoren, behoefte);
                                        }
                                    }
                                    Ztonder = NEN7120.Formule11punt3AOS(BSRFZ, Zd, aserre, bd.AT);
                                }
                                else
                                {
                                    Ztonder = NEN7120.Formule11punt3(BSRFZ, Zd, FkFr, bd.AT);
                                }
                            }
                            else
                            {
                                double Zpces = bd.ZontoetredingPassiefZonneenergieSysteem(SCF, Zd);
                                Ztonder = NEN7120.Formule11punt3(BSRFZ, Zpces, FkFr, bd.AT);
                            }
                        }
                        else
                        {
                            double ae = 0.8;
                            Ztonder = NEN7120.Formule11punt4(ae, SCF, bd.U, bd.AT);
                        }
                        double Irms = klimaat.MaandGemiddeldeZonnestraling(rmaand, bd.Helling, bd.Orientatie);

                        double Phih = bd.VormfactorConstructieHemel();
                        double Phirh = bd.WarmtestralingHemel(SCF);
                        double _QHforientedm = NEN7120.Formule11punt2(BSRF, Ztonder, Irms, Phih, Phirh);
                        if (behoefte == RekenzoneBehoefte.warmte)
                        {
                            if ((bd.Type == Constructie.ConstructieType.raam) && (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos))
                            {
                                ZonnewarmtewinstUitAOS(bd, rmaand, _QHforientedm);
                            }
                        }
                        else
                        {
                            // Only July of the cooling pass is stored on the part, in QsolCjuli.
                            if (rmaand == RekenzoneMaand.juli) bd.QsolCjuli = NEN7120.Formule11punt1(_QHforientedm, lengtemaand);
                        }
                        _QHfm += _QHforientedm;
                    }
                }
                // The sum over all parts is converted to the monthly gain with the month length
                // and stored per demand.
                double _QHsolm = NEN7120.Formule11punt1(_QHfm, lengtemaand);
                rekenResultaten.SetWarmtewinstZonnestralingMaand(rmaand, behoefte, _QHsolm);
            }
        }

        /// <summary>
        /// Bereken het energiegebruik verlichting rekenzone
        /// </summary>
        /// <param name="verlichtingForfaitair"></param>
        /// <returns></returns>
        public double EnergiegebruikVerlichting(Boolean verlichtingForfaitair)
        {
            // Returns the lighting energy without storing it in EL. Dwelling zones use fixed
            // formulas on ag, with lodging variants. Utility zones take the installed power from a
            // table or from the fixtures, combine it with table and control factors in
            // Formule16punt2 to reach PBH1, and combine that with PH from the area. Power and
            // daylight factors are also written into iwp.Verlichting.
            double EL1;
            double PBH1 = 0;
            double PH = 0;
            if (IsWoonLogiesfunctie())
            {
                if (IsLogiesfunctie())
                {
                    PBH1 = NEN7120.Formule16punt4b(ag);
                    PH = NEN7120.Formule16punt5b();
                }
                else
                {
                    PBH1 = NEN7120.Formule16punt4a(ag);
                    PH = NEN7120.Formule16punt5a();
                }
            }
            else
            {
                double Pn = 0;
                if (verlichtingForfaitair)
                {
                    Pn = TabellenNEN7120.Tabel16punt2(this);
                    vermogenVerlichting = Pn;

                }
                else
                {
                    foreach (Armatuur armatuur in iwp.Verlichting.Armaturen)
                    {
                        double Pnarmatuur = 0;
                        // Power given in watts is used as it is. Otherwise it is a value per area
                        // and is multiplied by the fixture's Ag: 10 per m2 over 50 m2 passes 500
                        // to Formule16punt6.
                        if (armatuur.EenheidVermogen == Armatuur.ArmatuurEenheidVermogen.watt)
                            Pnarmatuur = NEN7120.Formule16punt6(armatuur.Vermogen);
                        else
                        {
                            double Ptotaal = armatuur.Vermogen * armatuur.Ag;
                            Pnarmatuur = NEN7120.Formule16punt6(Ptotaal);
                        }
                        armatuur.Pn = Pnarmatuur;
                        Pn += Pnarmatuur;
                    }
                    // A total below 0.1 only gives a warning, and the calculation continues with
                    // that power.
                    if (Pn < 0.1)
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.waarschuwing,(int)RekenzoneFoutNummer.vermogenverlichting, "Rekenzone " + nummer.ToString() + ": er is geen vermogen opgegeven voor de verlichting"));
                    // vermogenVerlichting keeps the unrounded sum, while Pn is rounded up in
                    // significant digits for the calculation and PnBijlageJ.
                    vermogenVerlichting = Pn;
                    Pn = Afronding.SignificanteCijfersNaarBoven(Pn);
                }

                iwp.Verlichting.Pntot = vermogenVerlichting;
                iwp.Verlichting.PnBijlageJ = Pn;

                double FOL = 1;
                double Pbijz = TabellenNEN7120.Tabel16punt1(this, 1);
                double Ag1 = GebruiksoppervlakteGezondheidzorgBijeenkomst();
                // Runs before FoD and FoN are read from iwp.Verlichting. It receives the
                // forfaitair flag, Ag and the area from
                // GebruiksoppervlakteGezondheidzorgBijeenkomst.
                iwp.Verlichting.RekenwaardenRegelingen(verlichtingForfaitair, Ag, Ag1);
                double FoDrz1 = iwp.Verlichting.FoD;
                double Pu0 = 0;

                if (verlichtingForfaitair)
                {
                    double faromwForfaitair = TabellenNEN7120.Tabel16punt3(iwp.Verlichting.SchakelSysteemForfaitair);
                    Pu0 = NEN7120.Formule16punt8(faromwForfaitair);
                }
                else
                {
                    double fDd, fdayRG;

                    double Fdaylightings = 0;
                    // A daylight factor is used only for the switching systems veegpulsEnDaglicht,
                    // daglicht and vertrekgevel. It comes from the entered daylight area relative
                    // to Ag when DaglichtSector is set, otherwise from a table, and stays 0 for
                    // other systems.
                    if ((iwp.Verlichting.SchakelSysteem == VerlichtingClass.VerlichtingSchakelSysteem.veegpulsEnDaglicht) ||
                        (iwp.Verlichting.SchakelSysteem == VerlichtingClass.VerlichtingSchakelSysteem.daglicht) ||
                        (iwp.Verlichting.SchakelSysteem == VerlichtingClass.VerlichtingSchakelSysteem.vertrekgevel))
                    {
                        if (iwp.Verlichting.DaglichtSector)
                        {
                            Fdaylightings = NEN7120.Formule16punt10(iwp.Verlichting.DaglichtOppervlakte, Ag); 
                        }
                        else
                        {
                            Fdaylightings = TabellenNEN7120.Tabel16punt5(this);
                        }
                    }

                    fDd = TabellenNEN7120.Tabel16punt4(iwp.Verlichting.SchakelSysteem, 1);
                    fdayRG = TabellenNEN7120.Tabel16punt4(iwp.Verlichting.SchakelSysteem, 2);
                    Pu0 = NEN7120.Formule16punt9(fDd, Fdaylightings, fdayRG);
                    iwp.Verlichting.Fdayl = Fdaylightings;
                    iwp.Verlichting.FDdayl = fDd;
                    iwp.Verlichting.FDart = fdayRG;
                }

                double Fonderh = TabellenNEN7120.Tabel16punt1(this, 2);
                double FoNrz1 = iwp.Verlichting.FoN;
                PBH1 = NEN7120.Formule16punt2(Pn, FOL, Pbijz, FoDrz1, Pu0, Fonderh, FoNrz1);
                // Fixed presence value, passed with Ag to Formule16punt3.
                double fpresence = 3;
                PH = NEN7120.Formule16punt3(fpresence, Ag);
            }
            double _QHgainl = NEN7120.Formule16punt1(PBH1, PH);
            EL1 = _QHgainl;
            return EL1;
        }

        /// <summary>
        /// warmteoverdrachtscoefficient transmissie per maand
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        /// <param name="Fvloeradd"></param>
        private void WarmteoverdrachtCoefficientTransmissiePerMaand(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Gebouw gebouw, Klimaat klimaat, double Fvloeradd)
        {
            // Direct, stationary and unheated-space coefficients are computed per month, stored
            // separately and combined with NEN1068.Formule1 into the transmission coefficient.
            // With forfaitair psi values, the stationary part uses the perimeter and psi values;
            // otherwise it uses the detailed thermal bridges. HU is computed the same way in both
            // branches.
            double LD = 0;
            double LS = 0;
            double HU = 0;

            if (gebouw.PsiwaardenForfaitair)
            {
                LD = DirecteKoppelingsCoefficientForfaitair();
                LS = StationaireWarmteverliesCoefficientForfaitair(Fvloeradd, PerimeterBerekening, psiGrond, psiBuiten);
                HU = WarmteverliesCoefficientOnverwarmdeRuimten(rmaand, behoefte, gebouw.PsiwaardenForfaitair, Fvloeradd);
            }
            else
            {
                LD = DirecteKoppelingsCoefficient();
                LS = StationaireWarmteverliesCoefficient(Fvloeradd);
                HU = WarmteverliesCoefficientOnverwarmdeRuimten(rmaand, behoefte, gebouw.PsiwaardenForfaitair, Fvloeradd);
            }
            rekenResultaten.SetLD(rmaand, behoefte, LD);
            rekenResultaten.SetLS(rmaand, behoefte, LS);
            rekenResultaten.SetHU(rmaand, behoefte, HU);
            double Hm = NEN1068.Formule1(LD, LS, HU);
            rekenResultaten.SetWarmteOverdrachtCoefficientTransmissie(rmaand, behoefte, Hm);
        }

        /// <summary>
        /// warmteoverdrachtscoefficient ventilatie per maand
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <param name="gebouw"></param>
        /// <param name="klimaat"></param>
        private void WarmteoverdrachtCoefficientVentilatiePerMaand(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Gebouw gebouw, Klimaat klimaat)
        {
            // rho·cp and the air heat capacity, together with the corrected supply flow of this
            // month and demand, give the ventilation coefficient. The flow comes from
            // ToevoerluchtVolumeStroom.
            double rcprime = 1.205;
            double cair = 1008; 
            double V = rekenResultaten.GetGecorrigeerdeToevoerluchtvolumestroom(rmaand, behoefte);
            double Hv = NEN7120.Formule9punt3(rcprime, cair, V);
            rekenResultaten.SetWarmteOverdrachtCoefficientVentilatie(rmaand, behoefte, Hv);
        }

        /// <summary>
        /// Bepaal de koppelingscoefficienten en reductiefactoren voor aangrenzende onverwarmde ruimten en serres
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <param name="psiwaardenForfaitair"></param>
        /// <param name="Fvloeradd"></param>
        private void TemperatuurReductiefactorAOR(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Boolean psiwaardenForfaitair, double Fvloeradd)
        {
            // For every adjacent unheated room and serre: the coupling DK from the direct and
            // stationary coefficients, and in detailed psi mode also the loss to outside LSB and
            // the reduction factor. In forfaitair mode, LSB stays 0 and the factor 1. Serres are
            // handled here as well, and TemperatuurCorrectiefactorAOS then overwrites their
            // coupling values.
            double DK = 0;
            double LSB = 0;
            double fbu = 1;
            double LD;
            double LS;

            foreach (AORenAOS aor in lijstAOR)
            {
                // Reset for each space, so values of the previous one cannot carry over.
                DK = 0;
                LSB = 0;
                fbu = 1;
                LD = DirecteKoppelingsCoefficientRekenzoneAORAOS(psiwaardenForfaitair, aor);
                LS = StationaireWarmteverliesCoefficientRekenzoneAORAOS(psiwaardenForfaitair, aor);

                DK = NEN1068.Formule20(LD, LS);
                if (!psiwaardenForfaitair)
                {
                    LSB = aor.WarmteverliesCoefficientAORAOS(psiwaardenForfaitair, Fvloeradd, aor.PerimeterBerekening, aor.PsiGrond, aor.PsiBuiten);
                    fbu = NEN1068.Formule19(LSB, DK);
                }
                // gekoppeld via type en nummer. AORenAOS is speciaal object, niet het type 'bouwdeel'.
                RekenzoneAO rzao = GetRekenOA(aor);
                // A null entry means no building part faces this space, so BepaalGegevens made no
                // RekenzoneAO. GetRekenOA has already logged a fatal error, and the values are
                // dropped.
                if (rzao != null)
                {
                    rzao.SetHiu(rmaand, DK);
                    rzao.SetHue(rmaand, LSB);
                    rzao.SetReductiefactorB(rmaand, behoefte, fbu);
                }
            }

            foreach (AORenAOS aos in lijstAOS)
            {
                DK = 0;
                LSB = 0;
                fbu = 1;
                LD = DirecteKoppelingsCoefficientRekenzoneAORAOS(psiwaardenForfaitair, aos);
                LS = StationaireWarmteverliesCoefficientRekenzoneAORAOS(psiwaardenForfaitair, aos);

                DK = NEN1068.Formule20(LD, LS);
                if (!psiwaardenForfaitair)
                {
                    LSB = aos.WarmteverliesCoefficientAORAOS(psiwaardenForfaitair, Fvloeradd, aos.PerimeterBerekening, aos.PsiGrond, aos.PsiBuiten);
                    fbu = NEN1068.Formule19(LSB, DK);
                }
                // gekoppeld via type en nummer. AORenAOS is speciaal object, niet het type 'bouwdeel'.
                RekenzoneAO rzao = GetRekenOA(aos);
                if (rzao != null)
                {
                    rzao.SetHiu(rmaand, DK);
                    rzao.SetHue(rmaand, LSB);
                    rzao.SetReductiefactorB(rmaand, behoefte, fbu);
                }
            }
        }

        /// <summary>
        /// For each serre, stores the coupling to the zone, the loss to outside and a correction
        /// factor that stays 1 in forfaitair mode. In detailed mode, heating uses the serre's solar
        /// gain on a reference part, a fixed SF from three constants and the setpoint; cooling uses
        /// only the two coefficients. The reference part is the largest window facing the serre or,
        /// without one, the largest part: a 12 m2 wall and an 8 m2 window give the window. Without
        /// any facing part, null is passed.
        /// </summary>
        private void TemperatuurCorrectiefactorAOS(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Gebouw gebouw, Klimaat klimaat, double Fvloeradd)
        {
            double DK = 0, LExt = 0;
            double epsilonbss = 1;
            foreach (AORenAOS aos in lijstAOS)
            {
                epsilonbss = 1;
                double LD = DirecteKoppelingsCoefficientRekenzoneAORAOS(gebouw.PsiwaardenForfaitair, aos); // directe koppeling
                double LStot = StationaireWarmteverliesCoefficientRekenzoneAORAOS(gebouw.PsiwaardenForfaitair, aos);
                DK = NEN1068.Formule20(LD, LStot);
                LExt = aos.WarmteverliesCoefficientAORAOS(gebouw.PsiwaardenForfaitair, Fvloeradd, 
                    aos.PerimeterBerekening, aos.PsiGrond, aos.PsiBuiten);
                if (!gebouw.PsiwaardenForfaitair)
                {
                    if (behoefte == RekenzoneBehoefte.warmte)
                    {
                        // grootste bouwdeel, bij voorkeur het grootste raam
                        Bouwdeel bdgrootste = null;
                        Bouwdeel bdframe = null;
                        double maxat = 0;
                        double maxrat = 0;
                        foreach (Bouwdeel bd in lijstBouwdelen)
                        {
                            if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos) && (bd.OnverwarmdeSerrenr == aos.Nummer))
                            {
                                if (bd.AT > maxat)
                                {
                                    bdgrootste = bd;
                                    maxat = bd.AT;
                                }
                                if ((bd.Type == Constructie.ConstructieType.raam) && (bd.AT > maxrat))
                                {
                                    bdframe = bd;
                                    maxrat = bd.AT;
                                }
                            }
                        }
                        // A window is preferred even when a larger opaque part faces the same
                        // serre.
                        Bouwdeel bdSerre = bdgrootste;
                        if (bdframe != null) bdSerre = bdframe;

                        double Qsolw = aos.WarmtewinstOpvallendeZonnestralingSerre(rmaand, bdSerre, 
                            gebouw.BeschaduwingsreductieFactoren, klimaat);
                        double lm = klimaat.LengteMaand(rmaand);
                        double Phisolw = NEN7120.Formule11punt15(Qsolw, LExt, TintsetH, klimaat.Buitentemperatuur(rmaand), lm);
                        // Fixed inputs to Formule12punt6, the formula the heating utilisation
                        // factor uses with 1, TH and 15.
                        double SFconstr = 1.0;
                        double SFcontr = 15.0;
                        double SFstor = 8.0; 
                        double SF = NEN7120.Formule12punt6(SFconstr, SFstor, SFcontr);
                        double Phiintw = NEN7120.Formule11punt13en14(Phisolw, SF);
                        epsilonbss = NEN7120.Formule11punt6(LExt, DK, Phiintw, Qsolw, TintsetH, 
                            klimaat.Buitentemperatuur(rmaand),
                            klimaat.LengteMaand(rmaand));
                    }
                    else
                    {
                        epsilonbss = NEN7120.Formule11punt7(LExt, DK);
                    }
                }
                // gekoppeld via type en nummer. AORenAOS is speciaal object, niet het type 'bouwdeel'.
                RekenzoneAO rzao = GetRekenOA(aos);
                if (rzao != null)
                {
                    rzao.SetHiu(rmaand, DK);
                    rzao.SetHue(rmaand, LExt);
                    rzao.SetCorrectiefactorBss(rmaand, behoefte, epsilonbss);
                }
            }
        }
        

        /// <summary>
        /// Sums Formule18 over every adjacent room and serre, each with its stored coupling and the
        /// factor stored under GetReductiefactorB for the month and demand. Spaces without a
        /// RekenzoneAO add nothing.
        /// </summary>
        private double WarmteverliesCoefficientOnverwarmdeRuimten(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Boolean psiwaardenForfaitair, double Fvloeradd)
        {
            double HU = 0;
            // aangrenzende onverwarmde ruimten

            foreach (AORenAOS aor in lijstAOR)
            {
                double Hiu = 0;
                double fbu = 1;
                // gekoppeld via type en nummer. AORenAOS is speciaal object, niet het type 'bouwdeel'.
                RekenzoneAO rzao = GetRekenOA(aor);
                if (rzao != null)
                {
                    Hiu = rzao.GetHiu(rmaand);
                    fbu = rzao.GetReductiefactorB(rmaand, behoefte);
                    double HUln = Hiu;
                    HU += NEN1068.Formule18(HUln, fbu);
                }
            }

            // aangrenzende onverwarmde serres
            foreach (AORenAOS aos in lijstAOS)
            {
                double Hiu = 0;
                double epsilBSS = 1;
                // gekoppeld via type en nummer. AORenAOS is speciaal object, niet het type 'bouwdeel'.
                RekenzoneAO rzao = GetRekenOA(aos);
                if (rzao != null)
                {
                    Hiu = rzao.GetHiu(rmaand);
                    epsilBSS = rzao.GetReductiefactorB(rmaand, behoefte);
                    double HUln = Hiu;
                    HU += NEN1068.Formule18(HUln, epsilBSS);
                }
            }
            return HU;
        }

        /// <summary>
        /// Linear scan of lijstRekenAO for an entry with the same type and number.
        /// </summary>
        private Boolean BestaatRekenAO(int nummer, Gebouwdeel.GebouwdeelType type)
        {
            Boolean bestaat = false;
            foreach (RekenzoneAO rzao in lijstRekenAO)
            {
                if ((rzao.Type == type) && (rzao.AoNummer == nummer)) bestaat = true;
            }
            return bestaat;
        }

        /// <summary>
        /// Returns the last entry with the same number and type, or null after logging a fatal
        /// internal error.
        /// </summary>
        private RekenzoneAO GetRekenOA(AORenAOS ao)
        {
            RekenzoneAO gevonden = null;
            foreach (RekenzoneAO rzao in lijstRekenAO)
            {
                if ((rzao.AoNummer == ao.Nummer) && (rzao.Type == ao.Type)) gevonden = rzao;
            }
            if (gevonden == null)
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                    (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: geen rekenresultaten AOR/AOS"));
            return gevonden;
        }

        /// <summary>
        /// Adds up the direct coupling of all building parts facing this room or serre, using
        /// Formule37 in forfaitair mode and Formule11a otherwise. In detailed mode, the matching
        /// thermal bridges of type aor or aos are added too.
        /// </summary>
        private double DirecteKoppelingsCoefficientRekenzoneAORAOS(Boolean psiwaardenForfaitair, AORenAOS ao)
        {
            double LD = 0;
            foreach (Bouwdeel bd in lijstBouwdelen)
            {
                if ((ao.Type == Gebouwdeel.GebouwdeelType.AOR) && (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aor) && (ao.Nummer == bd.OnverwarmdeRuimtenr))
                {
                    if (psiwaardenForfaitair)
                        LD += NEN1068.Formule37(bd.AT, bd.U);
                    else
                        LD += NEN1068.Formule11a(bd.AT, bd.U);
                }
                if ((ao.Type == Gebouwdeel.GebouwdeelType.AOS) && (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos) && (ao.Nummer == bd.OnverwarmdeSerrenr))
                {
                    if (psiwaardenForfaitair)
                        LD += NEN1068.Formule37(bd.AT, bd.U);
                    else
                        LD += NEN1068.Formule11a(bd.AT, bd.U);
                }
            }
            if (!psiwaardenForfaitair)
            {
                foreach (ThermischeBrug tbrug in lijstBruggen)
                {
                    if ((ao.Type == Gebouwdeel.GebouwdeelType.AOR) && (tbrug.Type == ThermischeBrug.ThermischeBrugType.aor) && (ao.Nummer == tbrug.AoNummer))
                        LD += NEN1068.Formule11b(tbrug.Lengte, tbrug.PsiBuiten);
                    if ((ao.Type == Gebouwdeel.GebouwdeelType.AOS) && (tbrug.Type == ThermischeBrug.ThermischeBrugType.aos) && (ao.Nummer == tbrug.AoNummer))
                        LD += NEN1068.Formule11b(tbrug.Lengte, tbrug.PsiBuiten);
                }
            }
            return LD;
        }

        /// <summary>
        /// Only in detailed mode: the sum of length times psi over floor bridges (vloeraor or
        /// vloeraos) of this space, passed as the last Formule13 argument with the others 0. Two
        /// bridges of 5 m × 0.2 and 3 m × 0.1 give 1.3. Forfaitair mode returns 0.
        /// </summary>
        private double StationaireWarmteverliesCoefficientRekenzoneAORAOS(Boolean psiwaardenForfaitair, AORenAOS ao)
        {
            double LS = 0;
            if (!psiwaardenForfaitair)
            {
                double somPsiL = 0;
                foreach (ThermischeBrug tbrug in lijstBruggen)
                {
                    if ((ao.Type == Gebouwdeel.GebouwdeelType.AOR) && (tbrug.Type == ThermischeBrug.ThermischeBrugType.vloeraor) && (tbrug.AoNummer == ao.Nummer))
                        somPsiL += tbrug.Lengte * tbrug.PsiBuiten;
                    if ((ao.Type == Gebouwdeel.GebouwdeelType.AOS) && (tbrug.Type == ThermischeBrug.ThermischeBrugType.vloeraos) && (tbrug.AoNummer == ao.Nummer))
                        somPsiL += tbrug.Lengte * tbrug.PsiBuiten;
                }
                LS = NEN1068.Formule13(0, 0, 0, 0, somPsiL);
            }
            return LS;
        }

        /// <summary>
        /// Utilisation factor for heating: a gain-to-loss ratio from Formule12punt5 and a parameter
        /// from TH with the fixed values 1 and 15, combined by Formule12punt1tm4. TH must be set
        /// first.
        /// </summary>
        private double BenuttingsfactorWarmtewinstWarmtebehoefte(RekenzoneMaand rmaand)
        {
            double Ninstr = 0;
            double QHtr = rekenResultaten.GetWarmteverliesTransmissie(rmaand, RekenzoneBehoefte.warmte);
            double QHve = rekenResultaten.GetWarmteverliesVentilatie(rmaand, RekenzoneBehoefte.warmte);
            double QHht = NEN7120.Formule7punt3(QHtr, QHve);
            double QHint = rekenResultaten.GetInterneWarmteproductieMaand(rmaand, RekenzoneBehoefte.warmte);
            double QHsol = rekenResultaten.GetZonnewarmtewinstMaand(rmaand, RekenzoneBehoefte.warmte);
            double QHgn = NEN7120.Formule7punt4(QHint, QHsol);
            double gammaH = NEN7120.Formule12punt5(QHgn, QHht);
            double aH0 = 1;
            double tauH0 = 15;
            double aH = NEN7120.Formule12punt6(aH0, TH, tauH0);
            Ninstr = NEN7120.Formule12punt1tm4(gammaH, aH);
            return Ninstr;
        }

        /// <summary>
        /// Cooling counterpart, using Formule12punt10 on gains and losses and TC.
        /// </summary>
        private double BenuttingsfactorWarmteverliesKoudebehoefte(RekenzoneMaand rmaand)
        {
            double Ninstl = 0;
            double QCtr = rekenResultaten.GetWarmteverliesTransmissie(rmaand, RekenzoneBehoefte.koude);
            double QCve = rekenResultaten.GetWarmteverliesVentilatie(rmaand, RekenzoneBehoefte.koude);
            double QCht = NEN7120.Formule7punt3(QCtr, QCve);
            double QCint = rekenResultaten.GetInterneWarmteproductieMaand(rmaand, RekenzoneBehoefte.koude);
            double QCsol = rekenResultaten.GetZonnewarmtewinstMaand(rmaand, RekenzoneBehoefte.koude);
            double QCgn = NEN7120.Formule7punt4(QCint, QCsol);
            double lambdaC = NEN7120.Formule12punt10(QCgn, QCht);
            double aC0 = 1;
            double tauC0 = 15;
            double aC = NEN7120.Formule12punt11(aC0, TC, tauC0);
            Ninstl = NEN7120.Formule12punt7tm9(lambdaC, aC);
            return Ninstl;
        }

        /// <summary>
        /// Stel de setpointtemperaturen vast.
        /// </summary>
        public void SetpointTemperaturen()
        {
            // Dwelling zones get 20 and 24. Other zones start the same and take the heating
            // setpoint from Tabel13punt1: 13, 20 or 22, while geen leaves 20. The cooling setpoint
            // is 24 in every case.
            if (IsWoonLogiesfunctie())
            {
                TintsetH = 20.0;
                TintsetC = 24.0;
                return;
            }

            TintsetH = 20.0;
            TintsetC = 24.0;

            RekenzoneSetpoint setpointtemp = TabellenNEN7120.Tabel13punt1(this);
            if (setpointtemp == RekenzoneSetpoint.setpoint13) TintsetH = 13.0;
            if (setpointtemp == RekenzoneSetpoint.setpoint20) TintsetH = 20.0;
            if (setpointtemp == RekenzoneSetpoint.setpoint22) TintsetH = 22.0;
        }

        /// <summary>
        /// Nivelleringsfactoren
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="gebouw"></param>
        private void CorrectieFactorNivelleringWoning(RekenzoneMaand rmaand, Gebouw gebouw)
        {
            // Levelling factor for dwelling zones. It sums the February heating coefficients over
            // every zone of the building with epceis and a dwelling function, this zone included,
            // and passes the sums with AgWoon to Formule13punt3. The inputs do not depend on
            // rmaand, so every month gets the same factor. Other zones use 1, and dTintsetHequiv
            // is set as a side result.
            double epsilon = 0;
            if (IsWoonLogiesfunctie())
            {
                // som waarden van woonfuncties rekenzones
                double HvrzgiksomP = 0;
                double HtrzgiksomP = 0;

                foreach (Rekenzone rz in gebouw.EnergieGebouw.Rekenzones)
                {
                    if ((rz.Epceis) && (rz.IsWoonLogiesfunctie()))
                    {
                        HtrzgiksomP += rz.Resultaten.GetWarmteOverdrachtCoefficientTransmissie(RekenzoneMaand.februari, RekenzoneBehoefte.warmte);
                        HvrzgiksomP += rz.Resultaten.GetWarmteOverdrachtCoefficientVentilatie(RekenzoneMaand.februari, RekenzoneBehoefte.warmte);
                    }
                }

                double Hgkimin = NEN7120.Formule13punt3(HtrzgiksomP, HvrzgiksomP, gebouw.EnergieGebouw.AgWoon);

                // Both formulas take the fixed values 0.8, 0.5 and 2 with Hgkimin; the setpoint
                // formula also uses TintsetH and 5, so TintsetH must already be set.
                dTintsetHequiv = NEN7120.Formule13punt2(0.8, 0.5, Hgkimin, TintsetH, 5, 2);
                epsilon = NEN7120.Formule13punt1(0.8, 0.5, Hgkimin, 2);
            }
            else
            {
                epsilon = 1;
            }
            rekenResultaten.SetCorrectiefactorNivellering(rmaand, epsilon);
        }

        /// <summary>
        /// Niet continu verwarmen en koelen
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="gebouw"></param>
        private void CorrectiesNietContinuVerwarmenOfKoelen(RekenzoneMaand rmaand, Gebouw gebouw)
        {
            // Uses fixed factors and the three counts nHk, nHe and nHtw: 10, 0, 0 for dwellings,
            // 13, 1, 1 for lodging, and Tabel13punt2 for utility. cm comes from a table value and
            // Ag. TH comes from the February heating coefficients and TC from the July cooling
            // coefficients. The inputs are the same for each month, so the monthly results are
            // equal.
            double FnfndnHk = 1;
            double FfwekHk = 0.5;
            double FNCOOLkHk = 0.075;
            double tsetnc = 0.3;

            double nHk = 10;
            double nHe = 0;
            double nHtw = 0;

            if (IsWoonLogiesfunctie())
            {
                if (IsLogiesfunctie())
                {
                    nHk = 13;
                    nHe = 1;
                    nHtw = 1;
                }
            }
            else
            {
                nHk = TabellenNEN7120.Tabel13punt2(this, 1);
                nHe = TabellenNEN7120.Tabel13punt2(this, 2);
                nHtw = TabellenNEN7120.Tabel13punt2(this, 3);
            }

            double CmM = 0;
            if (IsWoonLogiesfunctie())
            {
                CmM = TabellenNEN7120.Tabel12punt1(gebouw.BouwType);
            }
            else
            {
                CmM = TabellenNEN7120.Tabel12punt2(gebouw.OpenPlafond, gebouw.MassaVloer);
            }

            // cm is a field written on each call; SchrijfXml and the Cm property read it.
            cm = NEN7120.Formule12punt13en14(CmM, Ag);

            double Htrzm1 = rekenResultaten.GetWarmteOverdrachtCoefficientTransmissie(RekenzoneMaand.februari, RekenzoneBehoefte.warmte);
            double Hvrzm1 = rekenResultaten.GetWarmteOverdrachtCoefficientVentilatie(RekenzoneMaand.februari, RekenzoneBehoefte.warmte);
            double Htrzm1koeling = rekenResultaten.GetWarmteOverdrachtCoefficientTransmissie(RekenzoneMaand.juli, RekenzoneBehoefte.koude);
            double Hvrzm1koeling = rekenResultaten.GetWarmteOverdrachtCoefficientVentilatie(RekenzoneMaand.juli, RekenzoneBehoefte.koude);

            TH = NEN7120.Formule12punt12(cm, Htrzm1, Hvrzm1);
            TC = NEN7120.Formule12punt12(cm, Htrzm1koeling, Hvrzm1koeling);

            double tintabh = NEN7120.Formule13punt7a(TH);
            
				// Only zones with woon, cel or gezondheidzorgmetbed keep the value derived from
				// TH; others use cm and the February transmission coefficient.
				if (!RekenzoneWoonCelGezondheidszorg())
					tintabh = NEN7120.Formule13punt7b(cm, Htrzm1);

            double FnfnwnrzmHk = NEN7120.Formule13punt4en5(nHk, tintabh, FnfndnHk, FfwekHk, FNCOOLkHk);

            double fwepnrzmHk = NEN7120.Formule13punt6en7(nHe, tintabh, FnfndnHk, FfwekHk, FNCOOLkHk);

            double FNCOOLnrzmHk = NEN7120.Formule13punt8(nHtw, tsetnc);

            rekenResultaten.SetReductiefactorNachtverlaging(rmaand,FnfnwnrzmHk);
            rekenResultaten.SetReductiefactorWeekendverlaging(rmaand, fwepnrzmHk); 
            rekenResultaten.SetReductiefactorNietContinuKoelen(rmaand, FNCOOLnrzmHk); 
        }

        /// <summary>
        /// Adds the solar gain through a window to every serre whose number matches the window's
        /// serre number.
        /// </summary>
        private void ZonnewarmtewinstUitAOS(Bouwdeel bouwdeel, RekenzoneMaand rmaand, double phisolw)
        {
            // gekoppeld via nummer (en aos)
            foreach (AORenAOS aos in lijstAOS)
            {
                if (bouwdeel.OnverwarmdeSerrenr == aos.Nummer) aos.SommeerWarmtewinstNaarRekenzone(rmaand, phisolw);
            }
        }

        /// <summary>
        /// Weegfactor voor de vloer op grond per maand
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <param name="bestaandeBouw"></param>
        /// <param name="Temi"></param>
        /// <param name="verwamdeRuimte"></param>
        /// <returns></returns>
        private double WeegfactorVloer(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Boolean bestaandeBouw, double Temi,
            Boolean verwamdeRuimte)
        {
            // Weighting factor for a floor on the ground. New buildings use Formule8punt2ab for a
            // heated space, with TintsetC in mei to september and TintsetH otherwise, and 8punt2c
            // or 8punt2d for an unheated space. Existing dwellings use 0.6 or 2; other existing
            // zones use a ratio per setpoint class. Example: setpoint20 with Temi 5 in January
            // gives 9 / 15 = 0.6, and in June with Temi 15 it gives 14 / 9 ≈ 1.56. With setpoint
            // geen it stays 0.
            double Fvloeradd = 0;
            if (!bestaandeBouw)
            {
                if (verwamdeRuimte)
                {
                    if (((int)rmaand >= (int)RekenzoneMaand.mei) && (rmaand <= RekenzoneMaand.september))
                    {
                        Fvloeradd = NEN7120.Formule8punt2ab(TintsetC, Temi);
                    }
                    else
                    {
                        Fvloeradd = NEN7120.Formule8punt2ab(TintsetH, Temi);
                    }
                }
                else
                {
                    if (((int)rmaand >= (int)RekenzoneMaand.mei) && (rmaand <= RekenzoneMaand.september))
                    {
                        Fvloeradd = NEN7120.Formule8punt2c(Temi);
                    }
                    else
                    {
                        Fvloeradd = NEN7120.Formule8punt2d(Temi);
                    }
                }
            }
            else
            {
                // hoger covers januari to april (0 to 3) and oktober to december (9 to 11); mei to
                // september take the other branch.
                Boolean hoger = (((int)rmaand <= 3) || ((int)rmaand >= 9));
                

                if (IsWoonLogiesfunctie())
                {
                    if (hoger)
                        Fvloeradd = 0.6;
                    else
                        Fvloeradd = 2;
                    return Fvloeradd;
                }

                RekenzoneSetpoint setpointtemp = TabellenNEN7120.Tabel13punt1(this);
                if (hoger)
                {
                    if (setpointtemp == RekenzoneSetpoint.setpoint13)
                        Fvloeradd = 3 / (13 - Temi);
                    if (setpointtemp == RekenzoneSetpoint.setpoint20)
                        Fvloeradd = 9 / (20 - Temi);
                    if (setpointtemp == RekenzoneSetpoint.setpoint22)
                        Fvloeradd = 12 / (22 - Temi);
                }
                else
                {
                    if (setpointtemp == RekenzoneSetpoint.setpoint13)
                        Fvloeradd = 9 / (19 - Temi);
                    if (setpointtemp == RekenzoneSetpoint.setpoint20)
                        Fvloeradd = 14 / (24 - Temi);
                    if (setpointtemp == RekenzoneSetpoint.setpoint22)
                        Fvloeradd = 14 / (24 - Temi);
                }
            }
            return Fvloeradd;
        }

        /// <summary>
        /// Berekening van de gecorrigeerde toevoerluchtvolumestroom per maand.
        /// Deze wordt gebruikt in de berekening van de warmteoverdrachtscoefficiënt voor ventilatie.
        /// </summary>
        public void ToevoerluchtVolumeStroom(RekenzoneBehoefte behoefte, Gebouw gebouw, Klimaat klimaat)
        {
            // Corrected supply air flow per month. fnat is 1 for A and C, 0 for B and D, and for X
            // one minus the heat-recovery share: 60 m2 of 120 m2 gives fnat 0.5. Each month, spui,
            // combustion devices and infiltration are stored first, then fpremech, the temperature
            // correction and the LBK flow, and finally the corrected flow. It reads qvInstreken
            // and the ventilation provision flows, so AandeelVentilatieVoorzieningRekenzone must
            // run first.
            fnat = 1;
            

            // eerst natuurlijke toevoer op basis van het systeem bepalen.
            switch (ventilatiesysteem.TypeSysteem)
            {
                case VentilatieSysteem.TypeVentilatieSysteem.systeemA:
                case VentilatieSysteem.TypeVentilatieSysteem.systeemC:
                    fnat = 1.0;
                    break;
                case VentilatieSysteem.TypeVentilatieSysteem.systeemB:
                case VentilatieSysteem.TypeVentilatieSysteem.systeemD:
                    fnat = 0.0;
                    break;
                case VentilatieSysteem.TypeVentilatieSysteem.systeemX:
                    double aandeelWTW = 0;
                    if (opgaveAandeelWTW == KeuzeAandeelWTW.gebruiksoppervlakte)
                    {
                        // The area share is only computed when ag exceeds 0.1 and is clamped to
                        // 0..1. The fraction form is taken as stored.
                        if (ag > 0.1) aandeelWTW = oppervlakteWTW / ag;
                        if (aandeelWTW < 0) aandeelWTW = 0;
                        if (aandeelWTW > 1) aandeelWTW = 1;
                    }
                    else
                    {
                        aandeelWTW = fractieWTW;
                    }
                    fnat = 1 - aandeelWTW;
                    if (fnat < 0) fnat = 0;
                    if (fnat > 1) fnat = 1;
                    break;
            }

            // neem de aandeel vanuit AOS mee.
		    double QV0inf = AandeelTemperatuurcorrectieLuchtSerre(WaardeLuchtUitSerre.AandeelInfiltratie, RekenzoneMaand.januari, behoefte);
		    double QV0ven = AandeelTemperatuurcorrectieLuchtSerre(WaardeLuchtUitSerre.AandeelVentilatie, RekenzoneMaand.januari, behoefte);

            for (RekenzoneMaand rmaand = RekenzoneMaand.januari; (int)rmaand <= (int)RekenzoneMaand.december; rmaand++)
            {
                // These three store the flows that are read right after, so they must stay before
                // the reads.
                AandeelSpuiVentilatie(rmaand, behoefte);
                AandeelOpenVerbrandingsToestellen(rmaand, behoefte);
                AandeelInfiltratie(rmaand, behoefte, gebouw);

                double qvmven = rekenResultaten.GetLuchtvolumestroomVentilatievoorziening(rmaand, behoefte);
                double qvmspu = rekenResultaten.GetLuchtvolumestroomSpuivoorziening(rmaand, behoefte);
                double qvmvb = rekenResultaten.GetLuchtvolumestroomVerbrandingstoestellen(rmaand, behoefte);
                double qvmL = rekenResultaten.GetLuchtvolumestroomInfiltratie(rmaand, behoefte);

                double Frzom = AandeelTemperatuurcorrectieLuchtSerre(WaardeLuchtUitSerre.TemperatuurCorrectiefactor, rmaand, behoefte);

                // fpremech is a field reset each month. B and D systems use 1, while X uses 0.36
                // times the WTW area divided by qvInstreken, clamped to 0..1: 60 m2 and
                // qvInstreken 43.2 give 0.5. The fraction form first multiplies by ag.
                fpremech = 0;
                double FTC = 1;
                double QB1 = 0;
                double CF;

                if ((ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemB) ||
                 (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD) ||
                 (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemX))
                {
                    if (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemX)
                    {
                        fpremech = 0;
                        // qvInstreken is whatever AandeelVentilatieVoorziening left after its last
                        // pass, so every month gets the same fpremech. At 0.1 or less, fpremech
                        // stays 0.
                        if (qvInstreken > 0.1)
                        {
                            double aandeelWTW = 0;
                            if (opgaveAandeelWTW == KeuzeAandeelWTW.gebruiksoppervlakte)
                            {
                                aandeelWTW = oppervlakteWTW;
                            }
                            else
                            {
                                aandeelWTW = fractieWTW * ag;
                            }
                            fpremech = 0.36 * aandeelWTW / qvInstreken;
                            if (fpremech < 0) fpremech = 0;
                            if (fpremech > 1) fpremech = 1;
                        }
                    }
                    else
                    {
                        fpremech = 1;
                    }

                    // When there is a central unit, this also stores the air unit's inlet and
                    // outlet temperatures for this month.
                    FTC = TemperatuurCorrectieFactorMechanischeVentilatie(rmaand, behoefte, klimaat);
                    Boolean lbk = (behoefte == RekenzoneBehoefte.warmte) ? ventilatiesysteem.VerwarmingLBK :
                        ventilatiesysteem.KoelingLBK;

                    // An LBK flow exists only when the air unit heats or cools for this demand.
                    // Recirculation counts only without heat recovery.
                    if (lbk)
                    {
                        double fmech = 0;
                        if (!ventilatiesysteem.Wtw && ventilatiesysteem.Recirculatie)
                        {
                            fmech = ventilatiesysteem.GeefAandeelRecirculatieLucht();
                        }
                        QB1 = NEN8088.Formule19b(fmech, fpremech, qvmven);
                    }
                }
                // gecorrigeerd volume
                double CF1 = NEN8088.Formule12a(fnat, QV0ven, Frzom);
                double CF2 = NEN8088.Formule12b(fnat, fpremech, FTC);
                double CF3 = NEN8088.Formule12c(QV0inf, Frzom);
                CF = NEN8088.Formule11(CF1, CF2, qvmven, qvmspu, qvmvb, CF3, qvmL);
                rekenResultaten.SetTemperatuurCorrectiefactorVentilatie(rmaand, behoefte, FTC);
                rekenResultaten.SetGecorrigeerdeToevoerluchtvolumestroom(rmaand, behoefte, CF);
                rekenResultaten.SetLuchtvolumestroomLBK(rmaand, behoefte, QB1);

                // Split of the actual capacity, done only in the heating pass and recomputed each
                // month, so December's values remain. The four parts always add up to qinveen:
                // fnat 0.5, QV0ven 0, fpremech 0.5 and a capacity of 40 give 20, 0, 10 and 10.
                if (behoefte == RekenzoneBehoefte.warmte)
                {
                    // schrijf resultaten voor weergave op doelgebouw;
                    double qinveen = rekenResultaten.GetDaadwerkelijkeVentilatiecapaciteit(rmaand, behoefte);

                    qveInst1a = fnat * (1.0 - QV0ven) * qinveen;
                    qveInst1b = fnat * QV0ven * qinveen;
                    qveInst1c = (1.0 - fnat) * (1.0 - fpremech) * qinveen;
                    qveInst1d = (1.0 - fnat) * fpremech * qinveen;
                }
            }
        }

        /// <summary>
        /// Berekening van het aandeel uit serre van infiltratieluchtvolumestroom, ventilatieluchtvolumestroom of de maandelijkse correctiefactor
        /// </summary>
        /// <param name="keuzeLucht"></param>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <returns></returns>
		private double AandeelTemperatuurcorrectieLuchtSerre(WaardeLuchtUitSerre keuzeLucht, RekenzoneMaand rmaand, RekenzoneBehoefte behoefte)
        {
            // Uses only the first serre. The infiltration share is always its area share, the
            // ventilation share is used only for A and C systems, and the correction factor comes
            // from its RekenzoneAO for the month and demand. Without serres the results are 0, 0
            // and 1. keuzeLucht picks which value is returned; the final return 0 is reached only
            // for a value outside the enum.
            double AV0inf = 0;
            double AV0ven = 0;
            double epsilonbss = 1;

            if (lijstAOS.Any())
            {
                AORenAOS aos = lijstAOS.First();
                if (aos != null)
                {
                    AV0inf = AandeelLuchtvolumestroomSerre(aos);

                    switch (ventilatiesysteem.TypeSysteem)
                    {
                        case VentilatieSysteem.TypeVentilatieSysteem.systeemA:
                        case VentilatieSysteem.TypeVentilatieSysteem.systeemC:
                            AV0ven = AandeelLuchtvolumestroomSerre(aos);
                            break;
                    }

                    // rekenzone is gekoppeld aan serre op basis van type en nummer.
                    RekenzoneAO rzao = GetRekenOA(aos);
                    if (rzao != null)
                    {
                        epsilonbss = rzao.GetCorrectiefactorBss(rmaand, behoefte);
                    }
                }
            }
            switch (keuzeLucht)
            {
                case WaardeLuchtUitSerre.AandeelInfiltratie: { return AV0inf; }
                case WaardeLuchtUitSerre.AandeelVentilatie: { return AV0ven; }
                case WaardeLuchtUitSerre.TemperatuurCorrectiefactor: { return epsilonbss; }
            }
            return 0;
        }

        /// <summary>
        /// Selects which value AandeelTemperatuurcorrectieLuchtSerre returns.
        /// </summary>
        public enum WaardeLuchtUitSerre { AandeelInfiltratie = 1, AandeelVentilatie, TemperatuurCorrectiefactor}

        /// <summary>
        /// Een routine met 2 blokken, 1 voor verwarming, 1 voor koeling.
        /// De berekende capaciteit kan al aanwezig zijn, maar wordt ook berekend. De minimale eis is daarbij leidend.
        /// Bij ontbreken van een opgave wordt er minimale ventilatie verondersteld. Er volgt een foutmelding,
        /// bij expliciete invoer van capaciteit wordt het niet gesignaleerd bij onvoldoende capaciteit.
        /// </summary>
        /// <param name="gebouw"></param>
        public void AandeelVentilatieVoorzieningRekenzone(Gebouw gebouw)
        {
            // Only for zones with epceis. It clears the flag, runs heating and then cooling, and
            // logs a single non-fatal message when either pass had to fall back on the minimum
            // capacity. The cooling pass runs last, so fields such as qvInstreken keep its
            // December values.
            if (epceis)
            {
                _rekenenMetMinimaleEis = false;
                AandeelVentilatieVoorziening(RekenzoneBehoefte.warmte, gebouw);
                AandeelVentilatieVoorziening(RekenzoneBehoefte.koude, gebouw);
                if (_rekenenMetMinimaleEis)
                {
                    string bericht = "Voor rekenzone " + snummer + " is geen of onvoldoende ventilatiecapaciteit (eventueel inclusief terugregeling) opgegeven; deze wordt nu forfaitair bepaald. Geef bij terugregeling voldoende ventilatiecapaciteit op";
                    FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fout, RekenzoneFoutNummer.Capaciteit, bericht);
                }
            }
        }

        private void AandeelVentilatieVoorziening(RekenzoneBehoefte behoefte, Gebouw gebouw)
        {
            // For each month, combines the base flow per area, the function factor (adjusted for
            // dwelling units), min and max factors from tables, and a monthly table value. For
            // heating, def2Rekenzone is always zeroed. For cooling it stays for A, B and C
            // systems, and for D and X only with MaxBenuttingVentilatie. From these come the
            // required flow qvreq and the effective flow qveff, which are stored with the
            // capacity.
            for (RekenzoneMaand rmaand = RekenzoneMaand.januari; (int)rmaand <= (int)RekenzoneMaand.december; rmaand++)
            {
                double qmvr1 = TabellenNEN8088.Tabel4(ventilatiesysteem.MetLuchtkanalen, ventilatiesysteem.Klasse);

                double f13 = TabellenNEN8088.Tabel1(this, 1);
                if (IsWoonLogiesfunctie())
                {
                    f13 = OndergrensVentilatieCapaciteitWoningen(f13, ag, 
                        gebouw.EnergieGebouw.AgWoon, gebouw.AantalWoningen);
                }
                // def1min1
                double def1min1 = TabellenNEN8088.Tabel2(ventilatiesysteem, IsWoonLogiesfunctie(), 1);

                // def1max1
                double def1max1 = TabellenNEN8088.Tabel3(ventilatiesysteem, IsWoonLogiesfunctie(), 1);

                // def2Rekenzone_rmaand_i
                double def2Rekenzone = TabellenNEN8088.Tabel14(rmaand, 1);

                // AirSupplyRate_smax1function
                Boolean toepass = false;
                if (behoefte == RekenzoneBehoefte.koude)
                {
                    if ((ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD) ||
                        (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemX))
                        toepass = ventilatiesysteem.MaxBenuttingVentilatie;
                    else
                        toepass = true;
                }
                if (!toepass) def2Rekenzone = 0;
                double AirSupplyRate_smax1function = 0;
                // When the table maximum is below the minimum, only the minimum enters, through
                // Formule5a2.
                if (def1max1 >= def1min1)
                {
                    AirSupplyRate_smax1function = NEN8088.Formule5a1(def2Rekenzone, def1min1, def1max1);
                }
                else
                {
                    AirSupplyRate_smax1function = NEN8088.Formule5a2(def1min1);
                }

                // def1min2
                double def1min2 = TabellenNEN8088.Tabel2(ventilatiesysteem, IsWoonLogiesfunctie(), 2);

                // def1max2
                double def1max2 = TabellenNEN8088.Tabel3(ventilatiesysteem, IsWoonLogiesfunctie(), 2);

                double f13min2 = 0;
                if (def1max2 >= def1min2)
                {
                    f13min2 = NEN8088.Formule5b1(def2Rekenzone, def1min2, def1max2);
                }
                else
                {
                    f13min2 = NEN8088.Formule5b2(def1min2);
                }

                double f13f2 = TabellenNEN8088.Tabel1(this, 2);
                // qvreq, the required flow, is built from the base flow, the two control factors,
                // the function factors and ag.
                double qvreq = NEN8088.Formule3a2(qmvr1, f13min2, AirSupplyRate_smax1function, f13f2, f13, ag);
                
                double AirSupplyRateAct_smax1function = 0;

                // minimum ventilatiecapaciteit
                qvInstreken = 0;

                // With a real capacity, qvInstreken starts at the entered value. If the
                // requirement exceeds what that capacity supplies, qvInstreken is raised to at
                // least the minimum qvref and the flag is set: entered 30 with a minimum of 40
                // gives 40. Without a real capacity, the minimum is used directly.
                if (ventilatiesysteem.RekenenMetWerkelijkeVentilatieCapaciteit(behoefte))
                {
                    double cr = ventilatiesysteem.CorrectiefactorTerugregelingVerseLucht(behoefte);
                    double qvinst = qvInstInvoer;
                    qvInstreken = qvinst;
                    AirSupplyRateAct_smax1function = NEN8088.Formule3a1(f13min2, AirSupplyRate_smax1function, f13f2, cr, qvinst);
                }

                double qveff = NEN8088.Formule3a3a(qvreq);
                if (ventilatiesysteem.RekenenMetWerkelijkeVentilatieCapaciteit(behoefte))
                {
                    qveff = NEN8088.Formule3a3b(qvreq, AirSupplyRateAct_smax1function);
                    if (qvreq > AirSupplyRateAct_smax1function)
                    {
                        // in dat geval minimale ventilatiecapaciteit berekenen
                        double qvref = NEN8088.Formule3a4(qmvr1, f13, ag);
                        if (qvref > qvInstreken) qvInstreken = qvref;
                        _rekenenMetMinimaleEis = true;
                    }
                }
                else
                {
                    // minimale ventilatiecapaciteit
                    qvInstreken = NEN8088.Formule3a4(qmvr1, f13, ag);
                }
                // The two factors are stored on the shared ventilation system object per month and
                // demand, next to the zone's own results.
                ventilatiesysteem.SetLuchtvolumestroomfactor(rmaand, behoefte, AirSupplyRate_smax1function);
                ventilatiesysteem.SetCorrectiefactorRegelsysteem(rmaand, behoefte, f13min2);
                rekenResultaten.SetLuchtvolumestroomVentilatievoorziening(rmaand, behoefte, qveff);
                rekenResultaten.SetDaadwerkelijkeVentilatiecapaciteit(rmaand, behoefte, qvInstreken);
            }
        }

        /// <summary>
        /// Ondergrenswaarde minimum ventilatiewoning (qg;i;spec;..)
        /// </summary>
        /// <returns></returns>
        private double OndergrensVentilatieCapaciteitWoningen(double qgspecfunctieg, double Agzone, double Agwoning, int Nwoon)
        {
            // A single dwelling uses Formule4d2, and any other count, 0 included, uses Formule4d3
            // with the count. The first assignment is always replaced.
            double qgspec = qgspecfunctieg; // algemeen
            if (Nwoon == 1)
                qgspec = NEN8088.Formule4d2(qgspecfunctieg, Agzone, Agwoning);
            else
                qgspec = NEN8088.Formule4d3(qgspecfunctieg, Agzone, Agwoning, Nwoon);
            return qgspec;
        }

        private void AandeelSpuiVentilatie(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte)
        {
            // Spui flow per month. For heating D2 is always 0; for cooling it stays for A, B and
            // C, and for D and X only with VolledigeBenuttingSpuiVentilatie. Dwelling zones take
            // the need from Tabel5 by type and control; other zones take it from Tabel6 by type
            // and spui provision.
            double D2spuijrm = TabellenNEN8088.Tabel14(rmaand, 2);
            Boolean toepass = false;
            if (behoefte == RekenzoneBehoefte.koude)
            {
                if ((ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD) ||
                    (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemX))
                    toepass = ventilatiesysteem.VolledigeBenuttingSpuiVentilatie;
                else
                    toepass = true;
            }
            if (!toepass) D2spuijrm = 0;

            double D1spui1new = 0;
            if (IsWoonLogiesfunctie())
            {
                double AirSupplyRate_jnewwoning = TabellenNEN8088.Tabel5(ventilatiesysteem.TypeSysteem, ventilatiesysteem.RegelSysteem);
                D1spui1new = NEN8088.Formule6b(D2spuijrm, AirSupplyRate_jnewwoning);
            }
            else
            {
                double AirSupplyRate_spuineed = TabellenNEN8088.Tabel6(ventilatiesysteem.TypeSysteem, ventilatiesysteem.SpuiVoorziening);
                D1spui1new = NEN8088.Formule6c(D2spuijrm, AirSupplyRate_spuineed);
            }
            // The same Tabel1 column-2 factor that AandeelVentilatieVoorziening uses as f13f2 sets
            // the scale of the spui flow with ag.
            double acoefD1 = TabellenNEN8088.Tabel1(this, 2);
            double qvspu1 = NEN8088.Formule6a(acoefD1, D1spui1new, ag);
            rekenResultaten.SetLuchtvolumestroomSpuivoorziening(rmaand, behoefte, qvspu1);
        }

        /// <summary>
        /// Berekening volumestroom toestellen
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        private void AandeelOpenVerbrandingsToestellen(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte)
        {
            // Sum over the devices. Each device's nominal load is raised to at least the table
            // minimum for the demand, while D2 is always taken with warmte. No devices gives 0.
            double qvsys2D2 = 0;
            foreach (OpenVerbrandingsToestel ovt in lijstToestellen) 
            {

                double def3hekruovs1 = 1;
                double AirSupplyRateD3 = TabellenNEN8088.Tabel8(ovt, behoefte,2);
                double D2opentoestBv = TabellenNEN8088.Tabel8(ovt, RekenzoneBehoefte.warmte, 3);
                double def2needBv = TabellenNEN8088.Tabel8(ovt, behoefte, 1);
                double nomibebvberekken = ovt.NominaleBelasting;
                if (nomibebvberekken < def2needBv) nomibebvberekken = def2needBv;
                qvsys2D2 += NEN8088.Formule7(def3hekruovs1, AirSupplyRateD3, D2opentoestBv, nomibebvberekken);
            }
            rekenResultaten.SetLuchtvolumestroomVerbrandingstoestellen(rmaand, behoefte, qvsys2D2);
        }
        /// <summary>
        /// berekening qinfm
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <param name="gebouw"></param>
        private void AandeelInfiltratie(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Gebouw gebouw)
        {
            // Infiltration from the building volume L × B × H, table factors and qv10spec.
            // qv10spec is the ventilation system's own qv10 when it has one, otherwise it comes
            // from tables by building type and this zone's storey position. None of the inputs
            // depend on rmaand, so each month stores the same flow, and qv10spec is also written
            // onto the ventilation system.
            double Velumegebouw = NEN8088.Formule8a(gebouw.LengteGebouw, gebouw.BreedteGebouw, gebouw.HoogteGebouw);

            double Spercntbepalen = TabellenNEN8088.Tabel9(gebouw.Gebouwtype, gebouw.GevelType);

            double Consspecificheden = TabellenNEN8088.Tabel10(ventilatiesysteem.TypeSysteem);

            if (ventilatiesysteem.Qv10Beschikbaar)
            {
                qv10spec = ventilatiesysteem.Qv10;
            }
            else
            {
                double HAptotaal = TabellenNEN8088.Tabel11(gebouw);
                double ClaagBV = TabellenNEN8088.Tabel12(gebouw.Gebouwtype, gebouw.TypeGebouwMetKap, 
                    gebouw.TypeGebouwPlat, typeGebouwMeerlaags, 2);
                double ChoogBv = TabellenNEN8088.Tabel12(gebouw.Gebouwtype, gebouw.TypeGebouwMetKap, 
                    gebouw.TypeGebouwPlat, typeGebouwMeerlaags, 1);

                qv10spec = NEN8088.Formule9(ClaagBV, HAptotaal, ChoogBv);
            }
            ventilatiesysteem.Qv10spec = qv10spec;
            double _qvinf = NEN8088.Formule8(Velumegebouw, Spercntbepalen, Consspecificheden, qv10spec, Ag);
            qveinfzone = _qvinf;

            rekenResultaten.SetLuchtvolumestroomInfiltratie(rmaand, behoefte, _qvinf);
        }

        /// <summary>
        /// Bepaal de temperatuurcorrectiefactor voor mechanische toevoer op basis van
        /// de LBK, het aandeel recirculatie en het WTW rendement
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <param name="klimaat"></param>
        /// <returns></returns>

        private double TemperatuurCorrectieFactorMechanischeVentilatie(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Klimaat klimaat)
        {
            // Returns 1 for A and C. For B, D and X with heat recovery, it sets Frend (0.8 unless
            // overridden), nHRU (own value or table) and, for cooling, a bypass on the ventilation
            // system, and passes them through Formule20 and Formule9punt6. Without heat recovery,
            // recirculation gives 1 minus its share. With a central unit, the factor is recomputed
            // from the supply temperature, and the inlet and outlet temperatures are stored.
            double frentot = 1;
            double tsup = TintsetH;
            if (behoefte == RekenzoneBehoefte.koude)
                tsup = TintsetC;

            if ((ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemB) ||
                (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD) ||
                (ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemX))
            {

                // Frend and nHRU are written onto the ventilation system object on each call, so
                // they reflect the last month and demand computed.
                if (ventilatiesysteem.Wtw)
                {
                    ventilatiesysteem.Frend = 0.8;
                    if (ventilatiesysteem.AfwijkendeCorrectiefactorWtw)
                    {
                        ventilatiesysteem.Frend = ventilatiesysteem.CorrectiefactorWTW;
                    }
                    ventilatiesysteem.nHRU = 0;
                    if (ventilatiesysteem.AfwijkendRendementWtw)
                    {
                        ventilatiesysteem.nHRU = ventilatiesysteem.RendementWTW;
                    }
                    else
                    {
                        ventilatiesysteem.nHRU = TabellenNEN8088.Tabel15(ventilatiesysteem.WtwSysteem);
                    }
                    // For cooling, the bypass reduces the recovery: a monthly R of 0.5 with full
                    // bypass gives FBal 0.5. A partial bypass uses BypassFactor, and none keeps 1.
                    double FBal = 1;
                    if (behoefte == RekenzoneBehoefte.koude)
                    {
                        double FBalRFactor = TabellenNEN8088.Tabel14(rmaand, 3);
                        double FBCool = 0;
                        if (ventilatiesysteem.Bypass == VentilatieSysteem.LuchtbehandelingBypass.gedeeltelijk)
                        {
                            FBCool = ventilatiesysteem.BypassFactor;
                        }
                        if(ventilatiesysteem.Bypass == VentilatieSysteem.LuchtbehandelingBypass.volledig)
                        {
                            FBCool = 1;
                        }
                        FBal = 1 - FBalRFactor * FBCool;
                        ventilatiesysteem.Fbypass = FBCool;
                    }
                    double _QB1Col = NEN8088.Formule20(ventilatiesysteem.Frend, ventilatiesysteem.nHRU, FBal);
                    double vd = ventilatiesysteem.VentilatorDissipatie(behoefte);
                    frentot = NEN7120.Formule9punt6(_QB1Col, vd, tsup, klimaat.Buitentemperatuur(rmaand));
                }
                else
                {
                    if (ventilatiesysteem.Recirculatie)
                    {
                        frentot =  1 - ventilatiesysteem.GeefAandeelRecirculatieLucht();
                    }
                }
                
                // fgebrekrec is 1 - frentot with heat recovery and the recirculation share without
                // it. The mixed temperature then goes through ToevoertemperatuurAHU, and the
                // factor is replaced by the formula on setpoint, supply temperature and outside
                // temperature.
                if (ventilatiesysteem.CentraleLuchtbehandeling(behoefte))
                {
                    double fgebrekrec = 0;
                    if (ventilatiesysteem.Wtw)
                    {
                        fgebrekrec = 1 - frentot;
                    }
                    else
                    {
                        if (ventilatiesysteem.Recirculatie)
                        {
                            fgebrekrec = ventilatiesysteem.GeefAandeelRecirculatieLucht();
                        }
                    }
                    double rzql1k = tsup;
                    double Tsupply1lbk = klimaat.Buitentemperatuur(rmaand);
                    double Tsupply2lbk = klimaat.Buitentemperatuur(rmaand);
                    if (behoefte == RekenzoneBehoefte.warmte)
                    {
                        Tsupply1lbk = NEN7120.Formule14punt20(fgebrekrec, rzql1k, klimaat.Buitentemperatuur(rmaand));
                    }
                    else
                    {
                        Tsupply1lbk = NEN7120.Formule17punt11( fgebrekrec, rzql1k, klimaat.Buitentemperatuur(rmaand));
                    }
                    Tsupply2lbk = ToevoertemperatuurAHU(rmaand, behoefte, klimaat, Tsupply1lbk);
                    // resultaat schrijven
                    if (behoefte == RekenzoneBehoefte.warmte)
                    {
                        frentot = NEN7120.Formule14punt22(tsup, Tsupply2lbk, klimaat.Buitentemperatuur(rmaand));
                    }
                    else
                    {
                        frentot = NEN7120.Formule17punt14(tsup, Tsupply2lbk, klimaat.Buitentemperatuur(rmaand));
                    }
                    rekenResultaten.SetLuchttemperatuurInLBK(rmaand, behoefte, Tsupply1lbk);
                    rekenResultaten.SetLuchttemperatuurUitLBK(rmaand, behoefte, Tsupply2lbk);
                }
            }
            return frentot;
        }
        /// <summary>
        /// Bereken de toevoertemperatuur.
        /// </summary>
        /// <param name="rmaand"></param>
        /// <param name="behoefte"></param>
        /// <param name="klimaat"></param>
        /// <param name="Tmix"></param>
        /// <returns></returns>
        public double ToevoertemperatuurAHU(RekenzoneMaand rmaand, RekenzoneBehoefte behoefte, Klimaat klimaat, double Tmix)
        {
            // Outlet temperature of the air unit. When the unit heats, it is the table value or
            // Tmix + vd if that is higher; when it cools, the table value or Tmix + vd if lower;
            // otherwise simply Tmix + vd. Example for heating with table value 18: Tmix 12 and vd
            // 1 give 18, and Tmix 17.5 gives 18.5.
            double Tsupply2lbk1 = klimaat.Buitentemperatuur(rmaand);
            int systeem = 2;
            if (behoefte == RekenzoneBehoefte.warmte)
            {
                if (ventilatiesysteem.VerwarmingLBK)
                    systeem = 1;
            }
            else
            {
                if (ventilatiesysteem.KoelingLBK)
                    systeem = 1;
            }
            double vd = ventilatiesysteem.VentilatorDissipatie(behoefte);
            // min5 is the mixed air temperature raised by the fan dissipation.
            double min5 = Tmix + vd;
            if (systeem == 1)
            {
                double Tlbk = 0;
                if (behoefte == RekenzoneBehoefte.warmte)
                {
                    Tlbk = TabellenNEN7120.Tabel14punt8(rmaand);
                    Tsupply2lbk1 = Tlbk;
                    if (min5 > Tlbk) Tsupply2lbk1 = min5;
                }
                else
                {
                    Tlbk = TabellenNEN7120.Tabel17punt4(rmaand);
                    Tsupply2lbk1 = Tlbk;
                    if (min5 < Tlbk) Tsupply2lbk1 = min5;
                }
            }
            else
            {
                Tsupply2lbk1 = min5; // direct
            }
            return Tsupply2lbk1;
        }

        #endregion

        #region rekenresultaten rekenzone

        /// <summary>
        /// Bepaling aandeel lucht vanuit AOS naar de binnenruimte
        /// </summary>
        /// <param name="aos"></param>
        /// <returns></returns>
        private double AandeelLuchtvolumestroomSerre(AORenAOS aos)
        {
            // Area share of the serre. ArealQtot sums the parts facing this serre, and ATOTrz1
            // adds those to the parts facing outside: 80 m2 outside and 20 m2 to the serre pass 20
            // and 100 to Formule15b.
            double aandeel = 0;
            // rekenzone totaal oppervlak
            double ATOTrz1 = 0;
            double ArealQtot = 0;
            foreach (Bouwdeel bouwdeel in lijstBouwdelen)
            {
                if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten)
                {
                    ATOTrz1 += bouwdeel.AT;
                }
                if ((bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos) &&
                    (bouwdeel.OnverwarmdeSerrenr == aos.Nummer))
                {
                    ATOTrz1 += bouwdeel.AT;
                    ArealQtot += bouwdeel.AT;
                }
            }
            aandeel = NEN8088.Formule15b(ArealQtot, ATOTrz1);
            return aandeel;
        }
        /// <summary>
        /// Berekening van de gebruiksoppervlakte bij gezondheidszorg met bed en bijeenkomstfuncties binnen een rekenzone.
        /// Deze oppervlakte wordt gebruikt in de verlichtingberekening.
        /// </summary>
        /// <returns>de oppervlakte</returns>
        private double GebruiksoppervlakteGezondheidzorgBijeenkomst()
        {
            // Sum of Ag over the bijeenkomst, bijeenkomstkinderopvang and gezondheidzorgmetbed
            // functions. EnergiegebruikVerlichting uses it.
            double gebrAg = 0;
            foreach (GebruiksFunctie gf in lijstFuncties)
            {
                switch (gf.Type)
                {
                    case GebruiksFunctie.GebruiksfunctieType.bijeenkomst:
                    case GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang:
                    case GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed:
                        gebrAg += gf.Ag;
                        break;
                }
            }
            return gebrAg;
        }

        #endregion


        #region Orientatie

        /// <summary>
        /// Adds a part's area, July transmission and July solar gain to the entry for its
        /// orientation, creating the entry the first time an orientation is seen, so each
        /// orientation has a single entry.
        /// </summary>
        public void SommeerOrientatie(Bouwdeel.BouwdeelOrientatie bouwdeelor, double bouwdeelat, double Htradjjulizi, 
            double Qsoljulikzi)
        {
            Boolean gevonden = false;
            foreach (RisicoOrientatie ro in lijstOrientaties)
            {
                if (ro.Bdo == bouwdeelor)
                {
                    ro.SommeerOppervlakte(bouwdeelat);
                    ro.SommeerWarmteoverdrachtTrans(Htradjjulizi);
                    ro.SommeerZonnewarmte(Qsoljulikzi);
                    gevonden = true;
                }
            }
            if (!gevonden)
            {
                RisicoOrientatie ro = new RisicoOrientatie(bouwdeelor, bouwdeelat, Htradjjulizi, Qsoljulikzi);
                lijstOrientaties.Add(ro);
            }
        }

        #endregion

        #region result read functions

        public double GetSetpointTemperatuur(RekenzoneBehoefte behoefte)
        {
            // warmte gives TintsetH, and any other value gives TintsetC.
            double setpoint = 0;
            if (behoefte == RekenzoneBehoefte.warmte)
                setpoint = TintsetH;
            else
                setpoint = TintsetC;
            return setpoint;
        }

        /// <summary>
        /// Geef de jaarlijkse energieafgifte aan rekenzone door verwarmingssysteem generiek model
        /// </summary>
        /// <returns></returns>
        public double GetJaarlijkseEnergieAfgifte()
        {
            // These getters return values set only through the setters below; they start at 0.
            return QHeman;
        }
        public double GetEnergiegebruikVerlichting()
        {
            return EL;
        }
        public double GetEnergiebehoefteBevochtiging()
        {
            return Qhuman;
        }

        /// <summary>
        /// Jaarlijkse energiegebruik voor bevochtiging 
        /// </summary>
        /// <returns></returns>
        public double GetEnergiegebruikBevochtiging()
        {
            return Ehumci;
        }

        public void SetJaarlijkseEnergieAfgifte(double QHemzian)
        {
            QHeman = QHemzian;
        }
        public void SetEnergiegebruikVerlichting(double ELan)
        {
            EL = ELan;
        }
        public void SetEnergiebehoefteBevochtiging(double Qhumanzi)
        {
            Qhuman = Qhumanzi;
        }
        public void SetEnergiegebruikBevochtiging(double Ehuman)
        {
            Ehumci = Ehuman;
        }

        #endregion

        // accessoren
        public String Snummer { get { return snummer; } }
        public String Naam { get { return naam; } }
        public String Omschrijving { get { return omschrijving; } }
        public int NummerVerwarmingsSysteem { get { return nummerVerwarmingsSysteem; } }
        public int NummerKoelSysteem { get { return nummerKoelSysteem; } }
        public int NummerVentilatieSysteem { get { return nummerVentilatieSysteem; } }
        public GebouwTypeMeerlaags TypeGebouwMeerlaags { get { return typeGebouwMeerlaags; } }
        public double MaxHoogte { get { return maxHoogte; } set { maxHoogte = value; } }
        /// <summary>
        /// Auto-properties read in LeesXml and Controle. Perimeter is only read and checked with
        /// EigenPerimeter and forfaitair psi values.
        /// </summary>
        public Boolean EigenPerimeter { get; set; }
        public double Perimeter { get; set; }
        public Boolean Qv10Beschikbaar { get { return qv10Beschikbaar; } set { qv10Beschikbaar = value; } }
        public double Qv10 { get { return qv10; } }
        public double QvInstInvoer { get { return qvInstInvoer; } set { qvInstInvoer = value; } }
        public Boolean ExtraCirculatie { get { return extraCirculatie; } }
        public KeuzeAandeelWTW OpgaveAandeelWTW { get { return opgaveAandeelWTW; } }
        public double OppervlakteWTW { get { return oppervlakteWTW; } }
        public double FractieWTW { get { return fractieWTW; } }
        /// <summary>
        /// The lists are handed out as the zone's own instances, so callers that fill or change
        /// them change this zone directly.
        /// </summary>
        public List<GebruiksFunctie> GebruiksFuncties { get { return lijstFuncties; } }
        public InterneWarmteProductie IWP { get { return iwp; } }
        public List<int> AfgifteVerwarmingNummers { get { return lijstAfgifteVerwarmingNummers; } }
        public List<int> AfgifteKoelingNummers { get { return lijstAfgifteKoelingNummers; } }
        public List<RekenzoneTapwater> TapwaterSysteemNummers { get { return lijstTapwaterSysteemNummers; } }
        public List<OpenVerbrandingsToestel> Toestellen { get { return lijstToestellen; } }
        /// <summary>
        /// The system references must be set before KlimatiseringsSysteem and the monthly steps,
        /// which use them without null checks.
        /// </summary>
        public VerwarmingsSysteem Verwarmingssysteem { get { return verwarmingssysteem; } set { verwarmingssysteem = value; } }
        public List<AfgifteSysteemVerwarming> AfgifteSystemenVerwarming { get { return lijstAfgifteSystemenVerwarming; } }
        public Boolean Koeling { get { return koeling; } set { koeling = value; } }
        public KoelSysteem Koelsysteem { get { return koelsysteem; } set { koelsysteem = value; } }
        public VentilatieSysteem Ventilatiesysteem { get { return ventilatiesysteem; } set { ventilatiesysteem = value; } }
        public Boolean AandeelWTWopgegeven { get { return aandeelWTWopgegeven; } set { aandeelWTWopgegeven = value; } }
        public Boolean Epceis { get { return epceis; } }
        public double Ht { get { return ht; } }
        /// <summary>
        /// Ag can be overwritten from outside after BepaalGegevens has computed it.
        /// </summary>
        public double Ag { get { return ag; } set { ag = value; } }
        public double Als { get { return als; } set { als = value; } }
        public double Atot { get { return atot; } set { atot = value; } }
        public double Qv10spec { get { return qv10spec; } set { qv10spec = value; } }
        public double Cm { get { return cm; } }
        public int KlimatiseringsSysteemnr { get { return klimatiseringsSysteemnr; } }
        public double Fnat { get { return fnat; } set { fnat = value; } }
        /// <summary>
        /// Lets other code mark an entered capacity or the minimum-capacity fallback without
        /// reading XML.
        /// </summary>
        public Boolean WerkelijkeCapaciteitOpgegeven { get { return _capaciteitOpgegeven; } set { _capaciteitOpgegeven = value; } }
        public Boolean RekenenMetMinimaleEis { get { return _rekenenMetMinimaleEis; } set { _rekenenMetMinimaleEis = value; } }
        public double QvInstreken { get { return qvInstreken; } set {qvInstreken = value; } }
        public double Qveinfzone { get { return qveinfzone; } set {  qveinfzone = value; } }
        public double QveInst1a { get { return qveInst1a; } }
        public double QveInst1b { get { return qveInst1b; } }
        public double QveInst1c { get { return qveInst1c; } }
        public double QveInst1d { get { return qveInst1d; } }
        public List<AORenAOS> AORs { get { return lijstAOR; } }
        public List<AORenAOS> AOSs { get { return lijstAOS; } }
        public List<RekenzoneAO> Rekenaos { get { return lijstRekenAO; } }
        /// <summary>
        /// Replacing the results object also changes what CorrectieFactorNivelleringWoning of other
        /// dwelling zones reads from this zone.
        /// </summary>
        public ResultatenRekenzone Resultaten { get { return rekenResultaten; } set { rekenResultaten = value; } }
        public List<RisicoOrientatie> RisicoOrientaties { get { return lijstOrientaties; } }
    }
}
