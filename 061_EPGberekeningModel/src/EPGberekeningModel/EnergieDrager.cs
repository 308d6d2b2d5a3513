/*
 * Holds one energy carrier's yearly energy amounts, split per energy function and per auxiliary
 * use, converts them to primary energy, and reports the results as XML and as fixed-width text
 * cells. Callers fill the amounts through the Set and Sommeer methods and set the factors for
 * produced and exported electricity. They then call BerekenPrimaireEnergie, which looks up the
 * delivered-energy factor in TabellenNEN7120 and derives the primary figures that
 * SchrijfResultaten, SchrijfResultatenGeneriekeXML and PrimaireEnergieTekstUitvoer read.
 * Electricity is handled apart: produced electricity for the energy functions is taken off the
 * delivered amount, and produced and exported electricity are converted with their own factors.
 * Both XML writers move the shared XmlParser.Parser cursor and report failure through the shared
 * FoutAfhandeling state.
 */
using System;
using IxvoNex;

namespace EPGberekeningModel
{
    /// <summary>
    /// All state is mutable and kept per instance. The constructor makes every carrier electricity,
    /// and the electricity branches read type, so Type must be set before BerekenPrimaireEnergie
    /// when another carrier is meant.
    /// </summary>
    class EnergieDrager
    {
        /// <summary>
        /// The string values are the exact XML element names written by SchrijfResultaten, so
        /// changing one changes the output format.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Energiedrager = "Energiedrager";
            public const string Type = "Type";
            /// <summary>
            /// Written as an attribute on the Energiedrager element, while Type is a separate child
            /// element holding the numeric enum value.
            /// </summary>
            public const string AttType = "type";
            public const string Energie = "Energie";
            public const string EnergieFuncties = "EnergieFuncties";
            public const string Totaal = "Totaal";
            public const string Afgenomen = "AfgenomenEnergie";
            public const string Energiegebruik = "Energiegebruik";
            public const string TotaalHulpEnergie = "TotaalHulpEnergie";
            public const string Geprodcuceerd = "GeproduceerdeEnergie";
            public const string FactorGeprodcuceerd = "GeproduceerdeEnergiefactor";
            public const string Geexporteerd = "GeexporteerdeEnergie";
            public const string FactorGeexporteerd = "GeexporteerdeEnergiefactor";
            public const string Factor = "PrimaireEnergiefactor";
            public const string PrimaireEnergie = "PrimaireEnergie";
            public const string Verwarming = "Verwarming";
            public const string Warmtapwater = "Warmtapwater";
            public const string Bevochtiging = "Bevochtiging";
            public const string Koeling = "Koeling";
            public const string ZomerComfort = "ZomerComfort";
            public const string Ontvochtiging = "Ontvochtiging";
            public const string Ventilatoren = "Ventilatoren";
            public const string Verlichting = "Verlichting";
            public const string HulpEnergie = "Hulpenergie";
            public const string HulpVerwarming = "HulpEnergieVerwarming";
            public const string HulpBevochtiging = "HulpEnergieBevochtiging";
            public const string HulpKoeling = "HulpEnergieKoeling";
            public const string HulpOntvochtiging = "HulpEnergieOntvochtiging";
            public const string HulpTapwater = "HulpEnergieWarmtapwater";
            public const string ElektriciteitEnergiefuncties = "ElektriciteitEnergiefuncties";
            public const string GeexporteerdeWarmte = "GeexporteerdeWarmte";
            public const string GeexporteerdeElektriciteit = "GeexporteerdeElektriciteit";
            public const string GeproduceerdeElektriciteit = "GeproduceerdeElektriciteit";
        }
        /// <summary>
        /// Chooses which per-function accumulator SommeerEnergieFunctie and
        /// SommeerHulpEnergieFunctie add to. The numeric values take no part in this class's
        /// arithmetic.
        /// </summary>
        public enum EnergieFunctie
        {
            verwarming = 1,
            warmtapwater = 2,
            bevochtiging = 3,
            koeling = 4,
            zomercomfort = 5,
            ontvochtiging = 6,
            ventilatoren = 7,
            verlichting = 8
        };
        /// <summary>
        /// Each member is one row of the report tables: energy posts plus a header label row
        /// (deelpost), separator rows (scheiding1 to scheiding3), an empty row (leeg), and the
        /// subtotal and total rows. The text methods return dashes or an empty string for the
        /// non-energy rows.
        /// </summary>
        public enum Deelpost
        {
            deelpost = 1,
            scheiding1 = 2,
            verwarming = 3,
            verwarminghulp = 4,
            warmtapwater = 5,
            warmtapwaterhulp = 6,
            bevochtiging = 7,
            koeling = 8,
            koelinghulp = 9,
            zomercomfort = 10,
            ontvochtiging = 11,
            ventilatoren = 12,
            verlichting = 13,
            geproduceerdeelektriciteitEF = 14,
            scheiding2 = 15,
            subtotaal = 16,
            leeg = 17,
            geexporteerdewarmte = 18,
            geexporteerdeelektriciteit = 19,
            geproduceerdeelektriciteit = 20,
            scheiding3 = 21,
            totaal = 22
        };
        /// <summary>
        /// Selects which factor Tabel5punt4 returns. BerekenPrimaireEnergie only asks for
        /// aangeleverd.
        /// </summary>
        public enum EnergieType
        {
            aangeleverd = 1,
            geproduceerd = 2,
            geexporteerd = 3
        }
        /// <summary>
        /// The numeric value is written as the Type element and the name, or a replacement word, as
        /// the type attribute, so renumbering or renaming members changes the XML.
        /// </summary>
        public enum EnergiedragerBrandstof
        {
            elektriciteit = 1,
            aardgas = 2,
            stookolie = 3,
            hout = 4,
            biomassa = 5,
            externewarmtelevering = 6,
            externekoudelevering = 7,
            afvalverbranding = 8
        };
        private EnergiedragerBrandstof type;        //Welke soort energiedrager

        //Tussenresultaten
        private double eci;          //Energiebehoefte per jaar
        /// <summary>
        /// Electricity produced for the energy functions, set by
        /// SetGeproduceerdeElektrischeEnergieFuncties. For electricity it is subtracted from eci
        /// before conversion, and is converted separately with fprPdelel into ePrelEF.
        /// </summary>
        private double eprelEF;
        /// <summary>
        /// Set only through SetEnergieFactorGeproduceerd and used for both eprelEF and eprel.
        /// BerekenPrimaireEnergie does not look it up.
        /// </summary>
        private double fprPdelel;
        private double ePrelEF;

        /// <summary>
        /// BerekenPrimaireEnergie overwrites it from Tabel5punt4, so a value given to
        /// SetEnergieFactor only lasts until that call.
        /// </summary>
        private double fPdelci;      //Energiefactor
        /// <summary>
        /// For electricity it is derived from eci minus eprelEF. SetPrimaireEnergie can replace it,
        /// but the next BerekenPrimaireEnergie recomputes it.
        /// </summary>
        private double ePci;         //Primaire energie per jaar

        /// <summary>
        /// GetGeproduceerdeElektrischeEnergie returns 0 for every carrier other than electricity,
        /// even when this field is set.
        /// </summary>
        private double eprel;        //Geproduceerde elektrische energie
        private double ePprel;       //Primaire energie van geproduceerde elektrische energie

        /// <summary>
        /// Exported electricity, converted with fprPexpel into ePexpel. Like eprel, it reads back
        /// as 0 for non-electric carriers.
        /// </summary>
        private double eexpel;
        private double fprPexpel;
        private double ePexpel;
        /// <summary>
        /// Net primary electricity: ePci minus ePprel minus ePexpel. It is computed only for
        /// electricity, and for electricity it replaces ePci as Energiegebruik and as the text
        /// total.
        /// </summary>
        private double ePelnd;

        /// <summary>
        /// Delivered energy per function. SommeerEnergieFunctie adds each amount both here and to
        /// eci.
        /// </summary>
        private double eHci;
        private double eWci;
        private double ehumci;
        private double eCci;
        private double eSCci;
        private double edhumci;
        private double eV;
        private double eL;

        /// <summary>
        /// Primary-energy counterparts of the per-function fields above, each converted with the
        /// same fPdelci in BerekenPrimaireEnergie.
        /// </summary>
        private double eHPci;
        private double eWPci;
        private double ehumPci;
        private double eCPci;
        private double eSCPci;
        private double edhumPci;
        private double eVP;
        private double eLP;

        /// <summary>
        /// Total auxiliary energy. Every SommeerHulpEnergieFunctie call adds to it and to eci, but
        /// only heating, tap water, humidification, cooling and dehumidification also have a field
        /// of their own below.
        /// </summary>
        private double waux;
        private double wHaux;
        private double whumaux;
        private double wCaux;
        private double wdhumaux;
        private double wWaux;

        /// <summary>
        /// wauxP is written as TotaalHulpEnergie, while the XML Totaal adds only the five
        /// per-function primary auxiliary figures.
        /// </summary>
        private double wauxP;
        private double wHauxP;
        private double whumauxP;
        private double wCauxP;
        private double wdhumauxP;
        private double wWauxP;

        /// <summary>
        /// Every intermediate result starts at zero, so a carrier that is never filled reports zero
        /// for every post.
        /// </summary>
        public EnergieDrager()
        {
           this.type = EnergiedragerBrandstof.elektriciteit;
           this.InitTussenresultaten();
        }

        /// <summary>
        /// Resets every amount, factor and result, including eci, the produced and exported
        /// electricity and their factors, but not type. SetEnergieFunctie and SetHulpEnergieFunctie
        /// call it, so they discard everything filled in before them.
        /// </summary>
        private void InitTussenresultaten()
        {
            this.eci = 0;
            this.eprelEF = 0;
            this.fprPdelel = 0;
            this.ePrelEF = 0;
            this.fPdelci = 0;
            this.ePci = 0;
            this.eprel = 0;
            this.ePprel = 0;
            this.eexpel = 0;
            this.fprPexpel = 0;
            this.ePexpel = 0;
            this.ePelnd = 0;
            this.eHci = 0;
            this.eWci = 0;
            this.ehumci = 0;
            this.eCci = 0;
            this.eSCci = 0;
            this.edhumci = 0;
            this.eV = 0;
            this.eL = 0;
            this.eHPci = 0;
            this.eWPci = 0;
            this.ehumPci = 0;
            this.eCPci = 0;
            this.eSCPci = 0;
            this.edhumPci = 0;
            this.eVP = 0;
            this.eLP = 0;
            this.waux = 0;
            this.wHaux = 0;
            this.wWaux = 0;
            this.whumaux = 0;
            this.wCaux = 0;
            this.wdhumaux = 0;
            this.wauxP = 0;
            this.wHauxP = 0;
            this.whumauxP = 0;
            this.wCauxP = 0;
            this.wdhumauxP = 0;
            this.wWauxP = 0;
        }

        /// <summary>
        /// Writes Energiedrager, then PrimaireEnergie, then EnergieFuncties as nested elements of
        /// primary values. Each SchrijfElement that succeeds is closed by one MaakOuderActief
        /// inside the same if block, so the cursor ends where it started, and a failed element
        /// skips its children. The false result comes from the shared error state, which can also
        /// reflect errors raised before this call.
        /// </summary>
        public bool SchrijfResultaten()
        {
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Energiedrager))     //Schrijf element
            {
                // The enum name serves as the attribute, except that the two external-supply
                // carriers are written as warmte and koude.
                string StoreString = type.ToString();
                if (type == EnergiedragerBrandstof.externewarmtelevering) StoreString = "warmte";
                if (type == EnergiedragerBrandstof.externekoudelevering) StoreString = "koude";
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, StoreString);	//Schrijf attribuut

                //Scrhijf type energiedrager
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);

                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.PrimaireEnergie))		//Schrijf element van 1ste functie
                {
                    // The factor is written as stored, without going through Afronding.Afronden
                    // like the energy values.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Factor, fPdelci);

                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.EnergieFuncties))
                    {
                        // Each value passes through Afronding.Afronden with 0 as second argument,
                        // whereas StoreTotaal below is summed from the unrounded fields, not from
                        // the written values.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Verwarming, Afronding.Afronden(eHPci,0));
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Warmtapwater, Afronding.Afronden(eWPci,0));
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bevochtiging, Afronding.Afronden(ehumPci,0));
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Koeling, Afronding.Afronden(eCPci,0));
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ZomerComfort,Afronding.Afronden(eSCPci,0));
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Ontvochtiging, Afronding.Afronden(edhumPci,0));
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Ventilatoren, Afronding.Afronden(eVP,0));
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Verlichting, Afronding.Afronden(eLP,0));

                        // Example: heating 100, tap water 50 and all else 0 give 150. For
                        // electricity with auxiliary heating 20 and auxiliary tap water 5 it
                        // becomes 175. wauxP is written separately and is not added.
                        double StoreTotaal = eHPci + eWPci + ehumPci + eCPci + eSCPci + edhumPci + eVP + eLP;

                        // Auxiliary rows appear only for electricity. For other carriers their
                        // auxiliary primary values are neither written nor added to Totaal.
                        if (type == EnergiedragerBrandstof.elektriciteit)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TotaalHulpEnergie, Afronding.Afronden(wauxP,0));
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HulpVerwarming, Afronding.Afronden(wHauxP,0));
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HulpTapwater, Afronding.Afronden(wWauxP,0));
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HulpBevochtiging, Afronding.Afronden(whumauxP,0));
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HulpKoeling, Afronding.Afronden(wCauxP,0));
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HulpOntvochtiging, Afronding.Afronden(wdhumauxP,0));
                            StoreTotaal = StoreTotaal + wHauxP + wWauxP + whumauxP + wCauxP + wdhumauxP;
                        }

                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Totaal, Afronding.Afronden(StoreTotaal,0));

                        // Written after Totaal and not included in it.
                        if (type == EnergiedragerBrandstof.elektriciteit) XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ElektriciteitEnergiefuncties, Afronding.Afronden(ePrelEF,0));

                        XmlParser.Parser.MaakOuderActief();    //Maak parent actief
                    }

                    // ePci is written as Afgenomen for every carrier; for electricity it already
                    // excludes eprelEF.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Afgenomen, Afronding.Afronden(ePci,0));

                    if (type == EnergiedragerBrandstof.externewarmtelevering) XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GeexporteerdeWarmte, Afronding.Afronden(0.0,0));   //Op dit moment nog niet berekend worden

                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GeexporteerdeElektriciteit, Afronding.Afronden(ePexpel,0));
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GeproduceerdeElektriciteit, Afronding.Afronden(ePprel,0));
                    }

                    // For electricity this is ePelnd: for example ePci 2000, ePprel 300 and
                    // ePexpel 100 give 1600. Other carriers repeat ePci.
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Energiegebruik, Afronding.Afronden(ePelnd,0));
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Energiegebruik, Afronding.Afronden(ePci,0));
                    }

                    XmlParser.Parser.MaakOuderActief();    //Maak parent actief
                }

                XmlParser.Parser.MaakOuderActief();    //Maak parent actief
            }
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Writes one Energiedrager element with primary, system and CO2 values for one report row.
        /// Posts without a case (label, separators, subtotal, empty row, exported heat, produced
        /// and exported electricity) leave both values at 0 and so write nothing.
        /// </summary>
        public bool SchrijfResultatenGeneriekeXML(Deelpost post)
        {
            double StoreSysteem=0, StorePrimair=0;
            switch (post)
            {
                case Deelpost.verwarming:
                    StorePrimair = eHPci;
                    StoreSysteem = eHci;
                    break;
                case Deelpost.verwarminghulp:
                    StorePrimair = wHauxP;
                    StoreSysteem = wHaux;
                    break;
                case Deelpost.warmtapwater:
                    StorePrimair = eWPci;
                    StoreSysteem = eWci;
                    break;
                case Deelpost.warmtapwaterhulp:
                    StorePrimair = wWauxP;
                    StoreSysteem = wWaux;
                    break;
                case Deelpost.koeling:
                    StorePrimair = eCPci;
                    StoreSysteem = eCci;
                    break;
                case Deelpost.koelinghulp:
                    StorePrimair = wCauxP;
                    StoreSysteem = wCaux;
                    break;
                case Deelpost.zomercomfort:
                    StorePrimair = eSCPci;
                    StoreSysteem = eSCci;
                    break;
                case Deelpost.bevochtiging:
                    StorePrimair = ehumPci;
                    StoreSysteem = ehumci;
                    break;
                case Deelpost.ontvochtiging:
                    StorePrimair = edhumPci;
                    StoreSysteem = edhumci;
                    break;
                case Deelpost.ventilatoren:
                    StorePrimair = eVP;
                    StoreSysteem = eV;
                    break;
                case Deelpost.verlichting:
                    StorePrimair = eLP;
                    StoreSysteem = eL;
                    break;
                case Deelpost.geproduceerdeelektriciteitEF:
                    StorePrimair = ePrelEF;
                    StoreSysteem = eprelEF;
                    break;
                // The total item uses EPci for the primary column and the energy that ePci is
                // calculated from for the system column.
                case Deelpost.totaal:
                    StorePrimair = EPci;
                    StoreSysteem = GetEnergie();
                    break;


            }

            // A row is skipped when both values are at most 0.01; for example, primary 0.005 and
            // system 0 writes nothing. Negative values are skipped too, and the method still
            // returns true unless a fatal error is set.
            if ((StorePrimair > 0.01) || (StoreSysteem > 0.01))
            {
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Energiedrager))
                {
                    // Short carrier words for the generic format. An out-of-range type value
                    // matches no case and leaves the attribute empty.
                    String StoreString = "";
                    switch (type)
                    {
                        case EnergiedragerBrandstof.elektriciteit:
                            StoreString = "elektriciteit";
                            break;
                        case EnergiedragerBrandstof.aardgas:
                            StoreString = "gas";
                            break;
                        case EnergiedragerBrandstof.stookolie:
                            StoreString = "olie";
                            break;
                        case EnergiedragerBrandstof.hout:
                            StoreString = "hout";
                            break;
                        case EnergiedragerBrandstof.biomassa:
                            StoreString = "biomassa";
                            break;
                        case EnergiedragerBrandstof.externewarmtelevering:
                            StoreString = "warmte";
                            break;
                        case EnergiedragerBrandstof.externekoudelevering:
                            StoreString = "koude";
                            break;
                        case EnergiedragerBrandstof.afvalverbranding:
                            StoreString = "afvalverbranding";
                            break;

                    }
                    XmlParser.Parser.VoegAttribuutToe("type", StoreString);

                    // Values are written unrounded here, unlike in SchrijfResultaten.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair", StorePrimair);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeem", StoreSysteem);

                    // CO2 is computed from the row's primary value and the carrier's Tabel5punt5
                    // value, passed through the same Formule5punt8tm11 used for primary
                    // conversion.
                    double StoreCO2 = Tabellen.TabellenNEN7120.Tabel5punt5(type);
                    StoreCO2 = Formules.NEN7120.Formule5punt8tm11(StorePrimair, StoreCO2);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("CO2", StoreCO2);

                    XmlParser.Parser.MaakOuderActief();    //Maak parent actief
                }
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) return false;
            return true;
        }

        /// <summary>
        /// Right-aligned 13-character carrier name used as a column heading. Its width matches the
        /// {0,13} value cells of PrimaireEnergieTekstUitvoer.
        /// </summary>
        public String EnergiedragerTekstUitvoer()
        {
            String returnString = "";
            switch (type)
            {
                case EnergiedragerBrandstof.elektriciteit://elektriciteit
                    returnString += "Elektriciteit";
                    break;
                case EnergiedragerBrandstof.aardgas://aardgas
                    returnString += "      Aardgas";
                    break;
                case EnergiedragerBrandstof.stookolie://stookolie
                    returnString += "    Stookolie";
                    break;
                case EnergiedragerBrandstof.hout://hout
                    returnString += "         Hout";
                    break;
                case EnergiedragerBrandstof.biomassa://biomassa
                    returnString += "     Biomassa";
                    break;
                case EnergiedragerBrandstof.externewarmtelevering://externe warmte
                    returnString += "       Warmte";
                    break;
                case EnergiedragerBrandstof.externekoudelevering://externe koude
                    returnString += "        Koude";
                    break;
                case EnergiedragerBrandstof.afvalverbranding://afvalverbranding
                    returnString += "        Afval";
                    break;
            }
            return returnString;
        }
        /// <summary>
        /// Fixed-width labels for the first text column. leeg has no case and yields an empty
        /// string. The method is static because the labels do not depend on a carrier.
        /// </summary>
        public static String DeelpostTekstUitvoer(Deelpost post)
        {
            String returnString = "";
            switch (post)
            {
                case Deelpost.deelpost: //Basisposten label
                    returnString += "Deelpost                   ";
                    break;
                case Deelpost.verwarming:
                    returnString += "Verwarming                 ";
                    break;
                case Deelpost.verwarminghulp:
                    returnString += "  hulpenergie              ";
                    break;
                case Deelpost.warmtapwater:
                    returnString += "Warmtapwater               ";
                    break;
                case Deelpost.warmtapwaterhulp:
                    returnString += "  hulpenergie              ";
                    break;
                case Deelpost.bevochtiging:
                    returnString += "Bevochtiging               ";
                    break;
                case Deelpost.koeling:
                    returnString += "Koeling                    ";
                    break;
                case Deelpost.koelinghulp:
                    returnString += "  hulpenergie              ";
                    break;
                case Deelpost.zomercomfort:
                    returnString += "Zomercomfort               ";
                    break;
                case Deelpost.ontvochtiging:
                    returnString += "Ontvochtiging              ";
                    break;
                case Deelpost.ventilatoren:
                    returnString += "Ventilatoren               ";
                    break;
                case Deelpost.verlichting:
                    returnString += "Verlichting                ";
                    break;
                case Deelpost.geproduceerdeelektriciteitEF:
                    returnString += "Productie energieprestatie ";
                    break;
                case Deelpost.scheiding1:
                case Deelpost.scheiding2:
                case Deelpost.scheiding3:
                    returnString += "---------------------------";
                    break;
                case Deelpost.subtotaal:
                    returnString += "Afgenomen energie          ";
                    break;
                case Deelpost.geexporteerdewarmte:
                    returnString += "Geexporteerde warmte       ";
                    break;
                case Deelpost.geproduceerdeelektriciteit:
                    returnString += "Geproduceerde elektriciteit";
                    break;
                case Deelpost.geexporteerdeelektriciteit:
                    returnString += "Geexporteerde elektriciteit";
                    break;
                case Deelpost.totaal:
                    returnString += "Totaal                     ";
                    break;
            }
            return returnString;
        }
        /// <summary>
        /// Returns this carrier's cell for one row. Auxiliary, fan, lighting and
        /// electricity-production rows show a value only for electricity and 13 spaces otherwise,
        /// although SchrijfResultaten writes fans and lighting for every carrier.
        /// </summary>
        public String PrimaireEnergieTekstUitvoer(Deelpost post, System.Globalization.CultureInfo culture)
        {
            string returnString = "";
            switch (post)
            {
                case Deelpost.deelpost: //Basisposten label
                    returnString = EnergiedragerTekstUitvoer();
                    break;
                case Deelpost.verwarming:
                    // "#0" prints at least one digit and no decimals, so 0.4 shows as 0 and 1234.6
                    // as 1235, right-aligned in 13 characters.
                    returnString = string.Format("{0,13}", eHPci.ToString("#0", culture));
                    break;
                case Deelpost.verwarminghulp:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        returnString = string.Format("{0,13}", wHauxP.ToString("#0", culture));
                    }
                    else
                    {
                        // Thirteen spaces keep the column width when a carrier has no value for
                        // the row.
                        returnString = "             ";
                    }
                    break;
                case Deelpost.warmtapwater:
                    returnString = string.Format("{0,13}", eWPci.ToString("#0", culture));
                    break;
                case Deelpost.warmtapwaterhulp:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        returnString = string.Format("{0,13}", wWauxP.ToString("#0", culture));
                    }
                    else
                    {
                        returnString = "             ";
                    }
                    break;
                case Deelpost.bevochtiging:
                    returnString = string.Format("{0,13}", ehumPci.ToString("#0", culture));
                    break;
                case Deelpost.koeling:
                    returnString = string.Format("{0,13}", eCPci.ToString("#0", culture));
                    break;
                case Deelpost.koelinghulp:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        returnString = string.Format("{0,13}", wCauxP.ToString("#0", culture));
                    }
                    else
                    {
                        returnString = "             ";
                    }
                    break;
                case Deelpost.zomercomfort:
                    returnString = string.Format("{0,13}", eSCPci.ToString("#0", culture));
                    break;
                case Deelpost.ontvochtiging:
                    returnString = string.Format("{0,13}", edhumPci.ToString("#0", culture));
                    break;
                case Deelpost.ventilatoren:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        returnString = string.Format("{0,13}", eVP.ToString("#0", culture));
                    }
                    else
                    {
                        returnString = "             ";
                    }
                    break;
                case Deelpost.verlichting:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        returnString = string.Format("{0,13}", eLP.ToString("#0", culture));
                    }
                    else
                    {
                        returnString = "             ";
                    }
                    break;
                case Deelpost.geproduceerdeelektriciteitEF:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        // Produced and exported electricity cells get a trailing " -", making them
                        // two characters wider than the other cells.
                        returnString = string.Format("{0,13} -", ePrelEF.ToString("#0", culture));
                    }
                    else
                    {
                        returnString = "             ";
                    }
                    break;
                case Deelpost.scheiding1:
                case Deelpost.scheiding2:
                case Deelpost.scheiding3:
                    returnString = "-------------";
                    break;
                case Deelpost.subtotaal:
                    // The subtotal row is always ePci, the delivered primary energy.
                    returnString = string.Format("{0,13}", ePci.ToString("#0", culture));
                    break;
                case Deelpost.geexporteerdewarmte:
                    if (type == EnergiedragerBrandstof.externewarmtelevering)
                    {
                        double storePci = 0.0;  //Op dit moment wordt geen export gesimuleerd
                        returnString = string.Format("{0,13}", storePci.ToString("#0", culture));
                    }
                    else if (type == EnergiedragerBrandstof.elektriciteit)
                    {
                        // Electricity shows only a dash here, placed where the " -" suffix of the
                        // electricity rows falls.
                        returnString = "              -";
                    }
                    else
                    {
                        returnString = "             ";
                    }
                    break;
                case Deelpost.geproduceerdeelektriciteit:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        returnString = string.Format("{0,13} -", ePprel.ToString("#0", culture));
                    }
                    else
                    {
                        returnString = "             ";
                    }
                    break;
                case Deelpost.geexporteerdeelektriciteit:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        returnString = string.Format("{0,13} -", ePexpel.ToString("#0", culture));
                    }
                    else
                    {
                        returnString = "             ";
                    }
                    break;
                // Mirrors the Energiegebruik element: ePelnd for electricity, ePci otherwise.
                case Deelpost.totaal:
                    if (type == EnergiedragerBrandstof.elektriciteit)
                    {	//alleen bij elektriciteit
                        returnString = string.Format("{0,13}", ePelnd.ToString("#0", culture));
                    }
                    else
                    {
                        returnString = string.Format("{0,13}", ePci.ToString("#0", culture));
                    }
                    break;
            }
            return returnString;
        }
        /// <summary>
        /// Must run after all amounts and the produced and exported factors are set, since it reads
        /// them once and stores results that the writers and getters read later.
        /// </summary>
        public void BerekenPrimaireEnergie()
        {
            //Bepaal fPdel
            this.fPdelci = Tabellen.TabellenNEN7120.Tabel5punt4(this.type, EnergieType.aangeleverd);

            //Bereken EPci
            if (type == EnergiedragerBrandstof.elektriciteit)
            {
                // Example: eci 1000 and eprelEF 200 convert 800 with fPdelci, and the 200 are
                // converted on their own with fprPdelel into ePrelEF.
                double Energie = this.eci - this.eprelEF;
                this.ePci = Formules.NEN7120.Formule5punt8tm11(Energie, this.fPdelci);

                this.ePrelEF = Formules.NEN7120.Formule5punt8tm11(this.eprelEF, this.fprPdelel);

                this.ePprel = Formules.NEN7120.Formule5punt8tm11(this.eprel, this.fprPdelel);
                this.ePexpel = Formules.NEN7120.Formule5punt8tm11(this.eexpel, this.fprPexpel);
                this.ePelnd = this.ePci - this.ePprel - this.ePexpel;
            }
            else
            {
                // For other carriers, eprelEF, eprel and eexpel are ignored, and ePrelEF, ePprel,
                // ePexpel and ePelnd are not assigned.
                this.ePci = Formules.NEN7120.Formule5punt8tm11(this.eci, this.fPdelci);
            }


            // Function and auxiliary figures use fPdelci for every carrier, including electricity,
            // and are not reduced by eprelEF.
            this.eHPci = Formules.NEN7120.Formule5punt8tm11(this.eHci, this.fPdelci);
            this.eWPci = Formules.NEN7120.Formule5punt8tm11(this.eWci, this.fPdelci);
            this.ehumPci = Formules.NEN7120.Formule5punt8tm11(this.ehumci, this.fPdelci);
            this.eCPci = Formules.NEN7120.Formule5punt8tm11(this.eCci, this.fPdelci);
            this.eSCPci = Formules.NEN7120.Formule5punt8tm11(this.eSCci, this.fPdelci);
            this.edhumPci = Formules.NEN7120.Formule5punt8tm11(this.edhumci, this.fPdelci);
            this.eVP = Formules.NEN7120.Formule5punt8tm11(this.eV, this.fPdelci);
            this.eLP = Formules.NEN7120.Formule5punt8tm11(this.eL, this.fPdelci);

            this.wauxP = Formules.NEN7120.Formule5punt8tm11(this.waux, this.fPdelci);
            this.wHauxP = Formules.NEN7120.Formule5punt8tm11(this.wHaux, this.fPdelci);
            this.whumauxP = Formules.NEN7120.Formule5punt8tm11(this.whumaux, this.fPdelci);
            this.wCauxP = Formules.NEN7120.Formule5punt8tm11(this.wCaux, this.fPdelci);
            this.wdhumauxP = Formules.NEN7120.Formule5punt8tm11(this.wdhumaux, this.fPdelci);
            this.wWauxP = Formules.NEN7120.Formule5punt8tm11(this.wWaux, this.fPdelci);

        }

        /// <summary>
        /// Returns the energy that ePci is computed from. For example, electricity with eci 1000
        /// and eprelEF 200 returns 800; another carrier returns eci unchanged.
        /// </summary>
        public double GetEnergie() //Geeft Energie terug exclusief de productie van elektriciteit die nodig is om de posten te berekenen
        {
            if (type == EnergiedragerBrandstof.elektriciteit)
                return this.eci - this.eprelEF;
            else
                return this.eci;
        }
        public double GetGeproduceerdeElektrischeEnergie()
        {
            if (type == EnergiedragerBrandstof.elektriciteit)
                return this.eprel;
            else
                return 0;
        }
        /// <summary>
        /// Returns the factor as stored, with no carrier check, unlike the two energy getters
        /// around it.
        /// </summary>
        public double GetEnergieFactorGeproduceerd()
        {
            return this.fprPdelel;
        }
        public double GetGeexporteerdeElektrischeEnergie()
        {
            if (type == EnergiedragerBrandstof.elektriciteit)
                return this.eexpel;
            else
                return 0;
        }
        /// <summary>
        /// Overwrites eci but leaves the per-function fields alone, so afterwards eci need not
        /// equal their sum.
        /// </summary>
        public void SetEnergie(double energie)
        {
            this.eci = energie;
        }
        public void SetGeproduceerdeElektrischeEnergieFuncties(double energie)
        {
            this.eprelEF = energie;
        }
        public void SetGeproduceerdeElektrischeEnergie(double energie)
        {
            this.eprel = energie;
        }
        public void SetGeexporteerdeElektrischeEnergie(double energie)
        {
            this.eexpel = energie;
        }

        /// <summary>
        /// Adds to eci only; the per-function fields and the XML function rows are unaffected.
        /// </summary>
        public void SommeerEnergie(double energie)
        {
            this.eci = this.eci + energie;
        }

        /// <summary>
        /// BerekenPrimaireEnergie replaces this value with the table value.
        /// </summary>
        public void SetEnergieFactor(double fpdel)
        {
            this.fPdelci = fpdel;
        }
        public void SetEnergieFactorGeproduceerd(double fpdel)
        {
            this.fprPdelel = fpdel;
        }
        /// <summary>
        /// Read only when converting eexpel in BerekenPrimaireEnergie.
        /// </summary>
        public void SetEnergieFactorGeexporteerd(double fpdel)
        {
            this.fprPexpel = fpdel;
        }
        public double GetPrimaireEnergie()
        {
            return this.ePci;
        }
        /// <summary>
        /// Replaces ePci until the next BerekenPrimaireEnergie. The per-function primary fields are
        /// not changed.
        /// </summary>
        public void SetPrimaireEnergie(double energie)
        {
            this.ePci = energie;
        }

        /// <summary>
        /// Clears every amount and result first, so a second call keeps only its own function.
        /// SommeerEnergieFunctie adds further functions without clearing.
        /// </summary>
        public void SetEnergieFunctie(EnergieFunctie functie, double energie)
        {
            this.InitTussenresultaten();
            this.SommeerEnergieFunctie(functie, energie);
        }
        /// <summary>
        /// Example: heating 500 then cooling 200 leaves eci 700, eHci 500 and eCci 200.
        /// </summary>
        public void SommeerEnergieFunctie(EnergieFunctie functie, double energie)
        {
            this.eci = this.eci + energie;
            switch (functie)
            {
                case EnergieFunctie.verwarming:
                    this.eHci = this.eHci + energie;
                    break;
                case EnergieFunctie.warmtapwater:
                    this.eWci = this.eWci + energie;
                    break;
                case EnergieFunctie.bevochtiging:
                    this.ehumci = this.ehumci + energie;
                    break;
                case EnergieFunctie.koeling:
                    this.eCci = this.eCci + energie;
                    break;
                case EnergieFunctie.zomercomfort:
                    this.eSCci = this.eSCci + energie;
                    break;
                case EnergieFunctie.ontvochtiging:
                    this.edhumci = this.edhumci + energie;
                    break;
                case EnergieFunctie.ventilatoren:
                    this.eV = this.eV + energie;
                    break;
                case EnergieFunctie.verlichting:
                    this.eL = this.eL + energie;
                    break;
            }
        }
        /// <summary>
        /// Like SetEnergieFunctie, it clears all state, including ordinary function energy, before
        /// adding.
        /// </summary>
        public void SetHulpEnergieFunctie(EnergieFunctie functie, double energie)
        {
            this.InitTussenresultaten();
            this.SommeerHulpEnergieFunctie(functie, energie);
        }
        /// <summary>
        /// zomercomfort, ventilatoren and verlichting count only in eci and waux. Example: heating
        /// 30 and ventilatoren 10 give waux 40, wHaux 30 and eci 40.
        /// </summary>
        public void SommeerHulpEnergieFunctie(EnergieFunctie functie, double energie)
        {
            this.eci = this.eci + energie;
            this.waux += energie;
            switch (functie)
            {
                case EnergieFunctie.verwarming:
                    this.wHaux += energie;
                    break;
                case EnergieFunctie.warmtapwater:
                    this.wWaux += energie;
                    break;
                case EnergieFunctie.bevochtiging:
                    this.whumaux += energie;
                    break;
                case EnergieFunctie.koeling:
                    this.wCaux += energie;
                    break;
                case EnergieFunctie.ontvochtiging:
                    this.wdhumaux += energie;
                    break;
                case EnergieFunctie.zomercomfort:
                    break;
            }
        }

        /// <summary>
        /// The wording here differs from the XML type attributes for external heat. Change these
        /// names in step with their users.
        /// </summary>
        public String BrandstofToString()
        {
            // An out-of-range type matches no case and returns an empty string.
            string Brandstof = "";
            switch (type)
            {
                case EnergiedragerBrandstof.elektriciteit://elektriciteit
                    Brandstof = "elektriciteit";
                    break;
                case EnergiedragerBrandstof.aardgas://aardgas
                    Brandstof = "gas";
                    break;
                case EnergiedragerBrandstof.stookolie://stookolie
                    Brandstof = "olie";
                    break;
                case EnergiedragerBrandstof.hout://hout
                    Brandstof = "hout";
                    break;
                case EnergiedragerBrandstof.biomassa://biomassa
                    Brandstof = "biomassa";
                    break;
                case EnergiedragerBrandstof.externewarmtelevering://externe warmte
                    Brandstof = "warme";
                    break;
                case EnergiedragerBrandstof.externekoudelevering://externe koude
                    Brandstof = "koude";
                    break;
                case EnergiedragerBrandstof.afvalverbranding://afvalverbranding
                    Brandstof = "afvalverbranding";
                    break;
            }
            return Brandstof;
        }





        /// <summary>
        /// Setting Type resets and recomputes nothing. BerekenPrimaireEnergie must run afterwards,
        /// since the factor lookup and the electricity handling depend on it.
        /// </summary>
        public EnergiedragerBrandstof Type
        {
            set { this.type = value; }
            get { return this.type; }
        }

        /// <summary>
        /// Read-only views of BerekenPrimaireEnergie results. They hold zero until it runs; EPci
        /// can also come from SetPrimaireEnergie.
        /// </summary>
        public double EPrelEF
        {
            get { return ePrelEF; }
        }
        public double EPci
        {
            get { return ePci; }
        }

        public double EHPci
        {
            get { return eHPci; }
        }

        public double EWPci
        {
            get { return eWPci; }
        }

        public double EhumPci
        {
            get { return ehumPci; }
        }

        public double ECPci
        {
            get { return eCPci; }
        }

        public double ESCPci
        {
            get { return eSCPci; }
        }

        public double EVP
        {
            get { return eVP; }
        }

        public double ELP
        {
            get { return eLP; }
        }

        public double WHauxP
        {
            get { return wHauxP; }
        }

        public double WCauxP
        {
            get { return wCauxP; }
        }

        public double WWauxP
        {
            get { return wWauxP; }
        }
    }
}
