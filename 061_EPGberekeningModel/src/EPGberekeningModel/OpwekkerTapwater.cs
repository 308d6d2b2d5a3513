/*
 * Holds one generator of the tap-water system. LeesXml fills its fields from the shared XML
 * parser, Controle range-checks and clamps them, the calculation stores results through the Set
 * methods and settable properties, and four writers emit input XML, result XML, generic input XML
 * and a text-report line. LeesXml, Controle and SchrijfXml branch on the same three facts: type,
 * whether the system is individual, and the individual subtype. A field added to one of them
 * usually needs a matching branch in the other two. Quality declarations made while reading join a
 * shared list, and the XML methods return false whenever the shared error singleton holds a fatal
 * error.
 */
using System;
using IxvoNex;

namespace EPGberekeningModel
{
    /// <summary>
    /// Controle only inspects and clamps fields that are already in place. The result fields
    /// reported by SchrijfResultaten, SchrijfInvoerGeneriekeXML, SchrijfTekstUitvoer and the nWgen
    /// entries of SchrijfXml keep their constructor defaults until the calculation has called the
    /// setters. Those writers therefore give meaningful numbers only after that calculation has
    /// run.
    /// </summary>
    internal class OpwekkerTapwater
    {
        /// <summary>
        /// XML element and attribute names shared by LeesXml and SchrijfXml. Several constants hold
        /// text that differs from their own name: MinimaalLuchtvolume is
        /// "MinimaleLuchtvolumestroom", Preferent is "PreferenteOpwekker", Plaatsing is
        /// "PlaatsingOpwekkerBinnen" and Waakvlam is "WaakvlamAanwezig". The string, not the
        /// constant name, is what appears in files, so changing a string stops existing files from
        /// being read by that name.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Type = "Type";
            public const string CombiKetel = "CombiKetel";
            public const string GaskeurLabel = "GaskeurLabel";
            public const string TypeKetel = "TypeKetel";
            /// <summary>
            /// Lower-case attribute name placed on the TapwaterOpwekker element; it carries the
            /// enum member name, while the "Type" child element carries the number.
            /// </summary>
            public const string AttType = "type";

            public const string TypeWarmtepomp = "TypeWarmtepomp";
            public const string LuchtwaterWarmtepomp = "LuchtwaterWarmtepomp";
            public const string SorptieWarmtepomp = "SorptieWarmtepomp";
            public const string BronpompInRendement = "BronpompInRendement";
            public const string OplossingspompInRendement = "OplossingspompInRendement";
            public const string WarmtepompOpgaveFabrikant = "WarmtepompOpgaveFabrikant";
            public const string ThermischVermogen = "ThermischVermogen";
            public const string MinimaalLuchtvolume = "MinimaleLuchtvolumestroom";
            public const string TypeBivalenteWarmtepomp = "TypeBivalenteWarmtepomp";
            public const string Energiedrager = "Energiedrager";
            public const string Preferent = "PreferenteOpwekker";
            public const string NominaalVermogen = "NominaalVermogen";
            public const string Plaatsing = "PlaatsingOpwekkerBinnen";
            public const string CWKlasse = "CWKlasse";
            public const string AfwijkendRendement = "AfwijkendRendement";
            public const string Rendement = "Rendement";
            public const string EnergieFractie = "EnergieFractie";
            public const string Waakvlam = "WaakvlamAanwezig";
            public const string Bouwjaar = "Bouwjaar";
            public const string ElektrischVermogen = "ElektrischVermogen";
            public const string HReLabel = "HReLabel";
            public const string AfwijkendOmzettingsGetal = "AfwijkendOmzettingsGetal";
            public const string ThermischOmzettingsGetal = "ThermischOmzettingsGetal";
            public const string ElektrischOmzettingsGetal = "ElektrischOmzettingsGetal";
            public const string VatVolume = "VatVolume";
            public const string ToestelZonderHulpenergie = "ToestelZonderHulpenergie";
            public const string TapwaterOpwekker = "TapwaterOpwekker";
            /// <summary>
            /// These calculated values and the Tabel1916 flag are written by SchrijfXml; LeesXml
            /// does not read them.
            /// </summary>
            public const string NWgen = "nWgen";
            public const string CWgenVanToepassing = "cWgenVanToepassing";
            public const string NWgen0 = "nWgen0";
            public const string CWgen = "cWgen";
            public const string KetelTabel1916 = "KetelTabel1916";
        }


        /// <summary>
        /// Numbered 1 to 9. LeesXml casts the integer from the XML straight to this enum, and a C#
        /// enum cast accepts any int, so Controle checks the 1..9 range.
        /// BepaalTypeOpwekkerKwaliteitsVerklaring gives every member except elekbijstook its own
        /// declaration type.
        /// </summary>
        public enum OpwekkerTapwaterType
        {
            keukengeiser = 1,
            elektroboiler = 2,
            ketel = 3,
            warmtepomp = 4,
            wkk = 5,
            microwkk = 6,
            gasboiler = 7,
            elekbijstook = 8,
            externelevering = 9
        }

        /// <summary>
        /// Values 1..4. They are checked by Controle only for ketels in individual systems, and
        /// combined with combiKetel to choose the Type text in SchrijfInvoerGeneriekeXML.
        /// </summary>
        public enum OpwekkerTapwaterGaskeurLabel
        {
            geen = 1,
            CW = 2,
            HRCW = 3,
            HRww = 4
        }

        /// <summary>
        /// Values 1..5. For collective systems the value is always checked; for individual systems
        /// it is checked only for a combi ketel.
        /// </summary>
        public enum OpwekkerTapwaterTypeKetel
        {
            conventioneel = 1,
            VR = 2,
            HR100 = 3,
            HR104 = 4,
            HR107 = 5
        }

        /// <summary>
        /// Values 1..3. Only warmtepomp and warmtepompHR take the manufacturer values, and
        /// combiwarmtepomp is the only value Controle accepts with a zonneenergiesysteem.
        /// </summary>
        public enum OpwekkerTapwaterTypeWarmtepomp
        {
            warmtepomp = 1,
            warmtepompHR = 2,
            combiwarmtepomp = 3
        }

        /// <summary>
        /// Values 1..2, read, checked and written only for individual systems of subtype
        /// bivalentewarmtepomp.
        /// </summary>
        public enum OpwekkerTapwaterTypeBivalenteWarmtepomp
        {
            ketelserie = 1,
            ketelvoorraadvat = 2
        }

        /// <summary>
        /// Values 1..7. SchrijfInvoerGeneriekeXML merges CW4, CW5 and CW6 into "Klasse 4", while
        /// SchrijfTekstUitvoer prints each class separately.
        /// </summary>
        public enum OpwekkerTapwaterCWKlasse
        {
            CW1 = 1,
            CW1p = 2,
            CW2 = 3,
            CW3 = 4,
            CW4 = 5,
            CW5 = 6,
            CW6 = 7
        }

        /// <summary>
        /// Values 1..5, whose member names match the "Aanrecht" and "Klasse 1" to "Klasse 4" labels
        /// that SchrijfInvoerGeneriekeXML derives from the CW class.
        /// </summary>
        public enum OpwekkerTapwaterToepassingsKlasse
        {
            aanrecht = 1,
            klasse1 = 2,
            klasse2 = 3,
            klasse3 = 4,
            klasse4 = 5
        }
        #region Private Variables

        /// <summary>
        /// Selects the branches in LeesXml, Controle and all writers; the constructor default is
        /// ketel.
        /// </summary>
        private OpwekkerTapwaterType type;
        /// <summary>
        /// Read only for individual ketels; Controle forces it to false for collective ones.
        /// </summary>
        private bool combiKetel;
        private OpwekkerTapwaterGaskeurLabel gaskeurLabel;
        private OpwekkerTapwaterTypeKetel typeKetel;
        /// <summary>
        /// Defaults to true. It is read for every ketel and written to the generic XML as "Binnen".
        /// </summary>
        private bool plaatsingBinnen;
        private OpwekkerTapwaterTypeBivalenteWarmtepomp typeBivalenteWarmtepomp;

        /// <summary>
        /// Heat-pump details. typeWarmtepomp applies to individual systems and the three pump flags
        /// to collective ones; the manufacturer values are read only when warmtepompOpgaveFabrikant
        /// is true.
        /// </summary>
        private OpwekkerTapwaterTypeWarmtepomp typeWarmtepomp;
        private bool luchtwaterWarmtepomp;
        private bool sorptieWarmtepomp;
        private bool bronpompInRendement;
        private bool oplossingspompInRendement;
        private bool warmtepompOpgaveFabrikant;
        private double thermischVermogen;
        private double minimaleLuchtvolumestroom;
        /// <summary>
        /// Defaults to aardgas. LeesXml overrides it with a fixed value for externelevering and
        /// elekbijstook.
        /// </summary>
        private EnergieDrager.EnergiedragerBrandstof energiedrager;
        /// <summary>
        /// Marks the preferred generator. SchrijfTekstUitvoer prints it only when the system has
        /// more than one generator.
        /// </summary>
        private bool preferent;
        private double nominaalVermogen;
        private OpwekkerTapwaterCWKlasse cwKlasse;
        /// <summary>
        /// When afwijkendRendement is set, rendement and, for a bivalent heat pump, energieFractie
        /// come from quality declaration objects rather than from XML elements.
        /// </summary>
        private bool afwijkendRendement;
        private double rendement;
        private double energieFractie;
        private bool waakvlam;
        /// <summary>
        /// Keeps its constructor default unless a wkk or microwkk in an existing building
        /// (bestaandeBouw) supplies one.
        /// </summary>
        private int bouwjaar;
        private double elektrischVermogen;

        private bool hReLabel;
        /// <summary>
        /// Counterpart of afwijkendRendement for wkk and microwkk. When it is set, both conversion
        /// factors are taken from a declaration.
        /// </summary>
        private bool afwijkendOmzettingsgetal;
        private double thermischOmzettingsGetal;
        private double elektrischOmzettingsGetal;
        /// <summary>
        /// Used only for collective elektroboilers and gasboilers.
        /// </summary>
        private double vatVolume;
        private bool toestelZonderHulpenergie;

        /// <summary>
        /// Supplies the id attribute and the description in the generic XML.
        /// </summary>
        private int nummer;
        /// <summary>
        /// Becomes true when LeesXml creates an efficiency or conversion-factor declaration. It
        /// then replaces the Type mapping in the generic XML and is written as
        /// GelijkwaardigheidsVerklaring.
        /// </summary>
        private bool kwVerklaringToestel;
        private bool hulpenergieInRendement;

        /// <summary>
        /// Set when an individual combi ketel has a TypeKetel element at all.
        /// </summary>
        private bool typeKetelOpgegeven;
        /// <summary>
        /// Changed only through its property. It decides whether SchrijfXml omits TypeKetel and
        /// which ketel description the text report uses.
        /// </summary>
        private bool ketelVolgensTabel1916;

        /// <summary>
        /// Calculation results, 0.0 after construction and filled only through properties. fWgen is
        /// the fraction that is reported, nWgengi the efficiency, and nWgen0gi with cWgen the two
        /// parts shown in the cWgen form of the text line.
        /// </summary>
        private double fWgen;
        private double nWgengi;
        private double nWgen0gi;
        /// <summary>
        /// Becomes true only inside the NWgen0gi setter.
        /// </summary>
        private bool rendementBepaald;
        private bool cwgenVanToepassing;
        private double cWgen;

        private double fPdelci;
        private double EWsigian;
        private double EWPsigian;
        /// <summary>
        /// One slot per month; the index is the month enum's integer value 0..11.
        /// </summary>
        private double[] EWcimi;
        /// <summary>
        /// Annual value returned by GetEnergieWaakvlam and written as ThermischeEnergie.
        /// </summary>
        private double EWauxsi;
        /// <summary>
        /// Combined heat-and-power values, written to the generic XML for microwkk in individual
        /// systems or wkk in collective ones.
        /// </summary>
        private double eWchpelsi;
        private double eWchpthsi;
        /// <summary>
        /// Annual produced electricity, set and read only through the pair of methods below.
        /// </summary>
        private double Eprelgi;
        #endregion

        /// <summary>
        /// Sets each input field to the value LeesXml leaves in place when the parser reports no
        /// element, and sets every result to 0.0, with cWgen at 1.0.
        /// </summary>
        public OpwekkerTapwater()
        {
            type = OpwekkerTapwaterType.ketel;
            combiKetel = false;
            gaskeurLabel = OpwekkerTapwaterGaskeurLabel.geen;
            typeKetel = OpwekkerTapwaterTypeKetel.conventioneel;
            plaatsingBinnen = true;
            typeBivalenteWarmtepomp = OpwekkerTapwaterTypeBivalenteWarmtepomp.ketelserie;
            typeWarmtepomp = OpwekkerTapwaterTypeWarmtepomp.warmtepomp;
            luchtwaterWarmtepomp = false;
            sorptieWarmtepomp = false;
            bronpompInRendement = false;
            oplossingspompInRendement = false;
            warmtepompOpgaveFabrikant = false;
            thermischVermogen = 0.0;
            minimaleLuchtvolumestroom = 0.0;
            typeBivalenteWarmtepomp = OpwekkerTapwaterTypeBivalenteWarmtepomp.ketelserie;
            energiedrager = EnergieDrager.EnergiedragerBrandstof.aardgas;
            preferent = false;
            nominaalVermogen = 0.0;
            cwKlasse = OpwekkerTapwaterCWKlasse.CW1;
            afwijkendRendement = false;
            rendement = 0.0;
            energieFractie = 0.0;
            toestelZonderHulpenergie = false;
            waakvlam = false;
            bouwjaar = 2012;
            elektrischVermogen = 0.0;
            hReLabel = false;
            afwijkendOmzettingsgetal = false;
            thermischOmzettingsGetal = 0.0;
            elektrischOmzettingsGetal = 0.0;
            vatVolume = 0.0;
            toestelZonderHulpenergie = false;

            nummer = 0;
            kwVerklaringToestel = false;
            // A value of 0 means no declaration number. The generic XML uses this number only when
            // kwVerklaringToestel is true.
            NrKwaliteitsverklaringRendement = 0;
            hulpenergieInRendement = false;
            typeKetelOpgegeven = false;
            ketelVolgensTabel1916 = false;

            fWgen = 0.0;
            nWgengi = 0.0;
            rendementBepaald = false;
            fPdelci = 0.0;
            nWgen0gi = 0.0;
            cwgenVanToepassing = false;
            // The only result that does not start at 0.0. It is written out only when
            // cwgenVanToepassing is set.
            cWgen = 1.0;
            // Exactly 12 slots. GetTapwaterOpwekking and SetTapwaterOpwekking rely on this size
            // through their 0..11 guards.
            EWcimi = new double[12];
            EWsigian = 0.0;
            EWPsigian = 0.0;
            EWauxsi = 0.0;
            eWchpelsi = 0.0;
            eWchpthsi = 0.0;
            nWgen0gi = 0.0;
            Eprelgi = 0.0;

            // Walks the month enum from januari while its integer value is at most 11; the guard
            // stops any value outside 0..11 from indexing the array.
            for (Rekenzone.RekenzoneMaand m = Rekenzone.RekenzoneMaand.januari; (int)m <= 11; m++)
            {
                int mi = (int)m;
                if (mi >= 0 && mi < 12)
                {
                    EWcimi[mi] = 0.0;
                }
            }

        }

        /// <summary>
        /// Each optional field follows one pattern: KindElementWaardeZonderActivatie(name) is asked
        /// first, and only when it returns true is the matching Lees...WaardeActieveElement call
        /// made. When it returns false the field keeps its current value. Which names are asked for
        /// depends on type, individueelSysteem and typeIndividueel; bestaandeBouw only decides
        /// whether a wkk or microwkk reads Bouwjaar. Enum values are cast without range checks
        /// here, because Controle does those checks.
        /// </summary>
        public bool LeesXml(bool bestaandeBouw, bool individueelSysteem, OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel typeIndividueel)
        {
            // Type is read before anything else because BepaalTypeOpwekkerKwaliteitsVerklaring and
            // every later branch look at it. Without a Type element the default ketel applies.
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
            {
                type = (OpwekkerTapwaterType)XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            // Computed once from the type just read and passed to each quality declaration created
            // further down; for elekbijstook it is Nvt.
            Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring typeOpwekkerKwaliteitsVerklaring =
                BepaalTypeOpwekkerKwaliteitsVerklaring();

            if (type == OpwekkerTapwaterType.ketel)
            {
                if (individueelSysteem)
                {
                    // For an individual ketel, combiKetel and the gaskeur label are optional and
                    // fall back to false and geen.
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.CombiKetel))
                    {
                        combiKetel = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GaskeurLabel))
                    {
                        gaskeurLabel = (OpwekkerTapwaterGaskeurLabel)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }

                    // TypeKetel counts only for a combi ketel, so combiKetel has to be read first.
                    // BestaatKindElement tests for presence separately from the value check.
                    // typeKetelOpgegeven is therefore set whenever the element exists, even when
                    // no value was read and typeKetel stays conventioneel.
                    if (combiKetel && XmlParser.Parser.BestaatKindElement(EigenschapNamen.TypeKetel))
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeKetel))
                        {
                            typeKetel = (OpwekkerTapwaterTypeKetel)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }

                        typeKetelOpgegeven = true;
                    }
                }
                else //not individueelSysteem
                {
                    // For a collective ketel, TypeKetel and Waakvlam are read regardless of
                    // combiKetel, which stays false here and is forced to false by Controle as
                    // well.
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeKetel))
                    {
                        typeKetel = (OpwekkerTapwaterTypeKetel)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Waakvlam))
                    {
                        waakvlam = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                }

                // Placement is read for individual and collective ketels alike.
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Plaatsing))
                {
                    plaatsingBinnen = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
            }

            if (type == OpwekkerTapwaterType.warmtepomp)
            {
                if (individueelSysteem)
                {
                    // Only individueelcompleet reads the manufacturer data; zonneenergiesysteem
                    // and bivalentewarmtepomp each read a single type field.
                    if (typeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeWarmtepomp))
                        {
                            typeWarmtepomp =
                                (OpwekkerTapwaterTypeWarmtepomp)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }

                        // This tests the value just read, or the default warmtepomp when no
                        // TypeWarmtepomp was given, so a missing type still lets the manufacturer
                        // fields be read.
                        if (typeWarmtepomp == OpwekkerTapwaterTypeWarmtepomp.warmtepomp
                            || typeWarmtepomp == OpwekkerTapwaterTypeWarmtepomp.warmtepompHR)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WarmtepompOpgaveFabrikant))
                            {
                                warmtepompOpgaveFabrikant = XmlParser.Parser.LeesBoolWaardeActieveElement();
                            }

                            // ThermischVermogen and MinimaleLuchtvolumestroom are read only under
                            // this flag; otherwise they stay 0.0.
                            if (warmtepompOpgaveFabrikant)
                            {

                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ThermischVermogen))
                                {
                                    thermischVermogen = XmlParser.Parser.LeesRealWaardeActieveElement();
                                }

                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.MinimaalLuchtvolume))
                                {
                                    minimaleLuchtvolumestroom = XmlParser.Parser.LeesRealWaardeActieveElement();
                                }
                            }
                        }
                    }

                    // With a zonneenergiesysteem only the heat-pump type is read, and Controle
                    // accepts nothing there but combiwarmtepomp.
                    if (typeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeWarmtepomp))
                        {
                            typeWarmtepomp = (OpwekkerTapwaterTypeWarmtepomp)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                    }

                    if (typeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeBivalenteWarmtepomp))
                        {
                            typeBivalenteWarmtepomp = (OpwekkerTapwaterTypeBivalenteWarmtepomp)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                    }

                }
                else
                {
                    // For a collective heat pump the three flags are independent reads, except
                    // that OplossingspompInRendement is asked for only when sorptieWarmtepomp came
                    // out true.
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LuchtwaterWarmtepomp))
                    {
                        luchtwaterWarmtepomp = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BronpompInRendement))
                    {
                        bronpompInRendement = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.SorptieWarmtepomp))
                    {
                        sorptieWarmtepomp = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    if (sorptieWarmtepomp)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OplossingspompInRendement))
                        {
                            oplossingspompInRendement = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                    }
                }
            }

            // externelevering and elekbijstook get a fixed carrier and ignore any Energiedrager
            // element, which keeps them in line with the carrier table in Controle. Every other
            // type reads the element and otherwise keeps aardgas.
            if (type == OpwekkerTapwaterType.externelevering)
            {
                energiedrager = EnergieDrager.EnergiedragerBrandstof.externewarmtelevering;
            }
            else if (type == OpwekkerTapwaterType.elekbijstook)
            {
                energiedrager = EnergieDrager.EnergiedragerBrandstof.elektriciteit;
            }
            else if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Energiedrager))
            {
                energiedrager = (EnergieDrager.EnergiedragerBrandstof)XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            // This is a three-way split. Collective elektroboilers and gasboilers read vessel
            // volume and nominal power. Every other type except elekbijstook reads Preferent and
            // nominal power, plus the CW class when the system is individual. elekbijstook reads
            // none of these, and Controle uses the same split.
            if (!individueelSysteem && (
                type == OpwekkerTapwaterType.elektroboiler || type == OpwekkerTapwaterType.gasboiler))
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VatVolume))
                {
                    vatVolume = XmlParser.Parser.LeesRealWaardeActieveElement();
                }

                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NominaalVermogen))
                {
                    nominaalVermogen = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
            }
            else if (type != OpwekkerTapwaterType.elekbijstook)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Preferent))
                {
                    preferent = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }

                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NominaalVermogen))
                {
                    nominaalVermogen = XmlParser.Parser.LeesRealWaardeActieveElement();
                }

                if (individueelSysteem)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.CWKlasse))
                    {
                        cwKlasse = (OpwekkerTapwaterCWKlasse)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                }
            }

            // Deviating values are not read from this XML. When the flag is set, a quality
            // declaration object supplies the numbers: an Omzgetaltw declaration gives the two
            // conversion factors for wkk and microwkk, and a Rendementtw declaration gives the
            // efficiency for all other types except elekbijstook.
            if (type == OpwekkerTapwaterType.wkk || type == OpwekkerTapwaterType.microwkk)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfwijkendOmzettingsGetal))
                {
                    afwijkendOmzettingsgetal = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }

                if (afwijkendOmzettingsgetal)
                {
                    // The declaration is built from its kind and the generator's declaration type,
                    // and both conversion factors are copied from it. It is appended to the shared
                    // KwaliteitsVerklaringen list, and its Nummer is kept so
                    // SchrijfInvoerGeneriekeXML can refer to it instead of to a generator type.
                    var kwVerklaringTos = new Verklaring.KwaliteitsVerklaringOpwekker(
                        Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Omzgetaltw,
                        typeOpwekkerKwaliteitsVerklaring);

                    thermischOmzettingsGetal = kwVerklaringTos.ThermischOmzettingsGetal;
                    elektrischOmzettingsGetal = kwVerklaringTos.ElektrischOmzettingsGetal;

                    Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwVerklaringTos);
                    kwVerklaringToestel = true;
                    NrKwaliteitsverklaringRendement = kwVerklaringTos.Nummer;
                }
            }
            else if (type != OpwekkerTapwaterType.elekbijstook)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfwijkendRendement))
                {
                    afwijkendRendement = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }

                if (afwijkendRendement)
                {

                    var kwVerklaringTos = new Verklaring.KwaliteitsVerklaringOpwekker(
                        Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Rendementtw,
                        typeOpwekkerKwaliteitsVerklaring);

                    // Only Rendement is taken from this declaration; the same list and number
                    // bookkeeping as for the conversion-factor declaration follows.
                    rendement = kwVerklaringTos.Rendement;

                    Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwVerklaringTos);
                    kwVerklaringToestel = true;
                    NrKwaliteitsverklaringRendement = kwVerklaringTos.Nummer;

                    if (individueelSysteem)
                    {
                        // An individual bivalent heat pump also gets a Fractietw declaration for
                        // energieFractie. That declaration joins the shared list, but its number
                        // is not kept, so NrKwaliteitsverklaringRendement still points to the
                        // efficiency declaration.
                        if (typeIndividueel ==
                            OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp
                            && type == OpwekkerTapwaterType.warmtepomp)
                        {
                            var fractieVerklaringTw =
                                new Verklaring.KwaliteitsVerklaringOpwekker(
                                    Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Fractietw,
                                    typeOpwekkerKwaliteitsVerklaring);

                            energieFractie = fractieVerklaringTw.EnergieFractie;
                            Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(fractieVerklaringTw);
                        }
                    }
                }
            }

            // Extra fields for wkk and microwkk. Bouwjaar is read only for existing buildings,
            // while electric power and the HRe label are read in both cases.
            if (type == OpwekkerTapwaterType.wkk || type == OpwekkerTapwaterType.microwkk)
            {
                if (bestaandeBouw)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Bouwjaar))
                    {
                        bouwjaar = XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                }

                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ElektrischVermogen))
                {
                    elektrischVermogen = XmlParser.Parser.LeesRealWaardeActieveElement();
                }

                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HReLabel))
                {
                    hReLabel = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
            }

            // This element is read only for collective systems.
            if (!individueelSysteem)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ToestelZonderHulpenergie))
                {
                    toestelZonderHulpenergie = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }

            }

            // IsFataleFout looks at the whole shared error list, so a fatal error recorded earlier
            // by any code, not only by this object, also produces false here.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Translates the generator type into the declaration type that
        /// KwaliteitsVerklaringOpwekker receives. elekbijstook and any value outside the enum fall
        /// to the default and stay Nvt. It reads the type field, so it only gives the right answer
        /// after Type has been read.
        /// </summary>
        private Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring BepaalTypeOpwekkerKwaliteitsVerklaring()
        {
            Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring result =
                        Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Nvt;

            switch (type)
            {
                case OpwekkerTapwaterType.ketel:
                    result = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Ketel;
                    break;
                case OpwekkerTapwaterType.warmtepomp:
                    result = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Warmtepomp;
                    break;
                case OpwekkerTapwaterType.wkk:
                    result = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Wkk;
                    break;
                case OpwekkerTapwaterType.microwkk:
                    result = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Microwkk;
                    break;
                case OpwekkerTapwaterType.elektroboiler:
                    result = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Elektroboiler;
                    break;
                case OpwekkerTapwaterType.gasboiler:
                    result = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Gasboiler;
                    break;
                case OpwekkerTapwaterType.externelevering:
                    result = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Externelevering;
                    break;
                case OpwekkerTapwaterType.keukengeiser:
                    result = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Keukengeiser;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Validates what LeesXml or the setters put in place. Enum fields outside their range, and
        /// type-carrier pairs the table below rejects, are recorded as fatal errors on the shared
        /// list. Negative numbers are raised to 0.0 without a message, and energieFractie is
        /// clamped to [0, 1]. Flags that do not apply are cleared, and each check runs even after
        /// an earlier one fails, so one call can record several messages.
        /// </summary>
        public bool Controle(bool bestaandeBouw, bool individueelSysteem, OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel typeIndividueel)
        {
            // Because an enum cast accepts any int, a Type of 12 in the input arrives here
            // unchanged and is reported as fatal.
            if ((int)type < 1 || (int)type > 9)
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                    new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.typeopwekker,
                        "Tapwater: type opwekker niet goed opgegeven"));
            }

            if (type == OpwekkerTapwaterType.ketel)
            {
                if (individueelSysteem)
                {
                    // Individual ketels need a label in 1..4; without a GaskeurLabel element the
                    // default geen (1) passes.
                    if ((int)gaskeurLabel < 1 || (int)gaskeurLabel > 4)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.keurmerk,
                                "Tapwater: keurmerk tapwater voor opwekker niet goed opgegeven"));
                    }

                    // TypeKetel is checked only for combi ketels, just as LeesXml reads it only
                    // for them.
                    if (combiKetel && ((int)typeKetel < 1 || (int)typeKetel > 5))
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.typeketel,
                                "Tapwater: type ketel niet goed opgegeven"));
                    }
                }
                else
                {
                    if ((int)typeKetel < 1 || (int)typeKetel > 5)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.typeketel,
                                "Tapwater: type ketel niet goed opgegeven"));
                    }

                    // Clearing the flag makes every later reader, including SchrijfTekstUitvoer's
                    // combitoestel text, see false for collective ketels.
                    combiKetel = false;
                }
            }

            if (type == OpwekkerTapwaterType.warmtepomp)
            {
                if (individueelSysteem)
                {
                    if (typeIndividueel ==
                        OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet)
                    {
                        if ((int)typeWarmtepomp < 1
                            || (int)typeWarmtepomp > 3)
                        {
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.typewarmtepomp,
                                    "Tapwater: type warmtepomp niet goed opgegeven"));
                        }

                        if (typeWarmtepomp == OpwekkerTapwaterTypeWarmtepomp.warmtepomp
                            || typeWarmtepomp == OpwekkerTapwaterTypeWarmtepomp.warmtepompHR)
                        {
                            if (warmtepompOpgaveFabrikant)
                            {

                                // Negative manufacturer values become 0.0 without an error; only
                                // enum and carrier problems are reported.
                                if (thermischVermogen < 0.0)
                                {
                                    thermischVermogen = 0.0;
                                }

                                if (minimaleLuchtvolumestroom < 0.0)
                                {
                                    minimaleLuchtvolumestroom = 0.0;
                                }
                            }
                        }
                    }

                    // With a zonneenergiesysteem only a combiwarmtepomp is allowed. Because
                    // typeWarmtepomp defaults to warmtepomp, input without TypeWarmtepomp fails
                    // this check.
                    if (typeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem
                        && typeWarmtepomp != OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.typewarmtepomp,
                                "Tapwater: alleen combiwarmtepomp kan worden opgegeven met een zonne-energiesysteem"));
                    }

                    if (typeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp)
                    {
                        if ((int)typeBivalenteWarmtepomp < 1
                            || (int)typeBivalenteWarmtepomp > 2)
                        {
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.typebivalentewarmtepomp,
                                    "Tapwater: type bivalente warmtepomp niet goed opgegeven"));
                        }
                    }

                    // luchtwaterWarmtepomp is cleared for individual heat pumps. LeesXml reads it
                    // only in the collective branch, while SchrijfXml writes it in both.
                    luchtwaterWarmtepomp = false;
                }
            }

            // The carrier has to lie in 1..8 before the per-type table is consulted, so an
            // out-of-range value yields one message rather than two.
            if ((int)energiedrager < 1 || (int)energiedrager > 8)
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                    new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.energiedrager,
                        "Tapwater: energiedrager opwekker niet goed opgegeven"));
            }
            else
            {
                bool isFout = false;
                // Allowed carriers per type: keukengeiser, wkk, microwkk and gasboiler accept only
                // aardgas; elektroboiler and elekbijstook only elektriciteit; ketel aardgas or
                // stookolie; warmtepomp elektriciteit or aardgas; externelevering only
                // externewarmtelevering. A gasboiler with stookolie, for example, sets isFout. A
                // type outside the enum matches no case and adds nothing here, since its own error
                // was recorded above.
                switch (type)
                {
                    case OpwekkerTapwaterType.keukengeiser:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas)
                        {
                            isFout = true;
                        }
                        break;
                    case OpwekkerTapwaterType.elektroboiler:
                    case OpwekkerTapwaterType.elekbijstook:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                        {
                            isFout = true;
                        }
                        break;
                    case OpwekkerTapwaterType.ketel:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas
                            && energiedrager != EnergieDrager.EnergiedragerBrandstof.stookolie)
                        {
                            isFout = true;
                        }
                        break;
                    case OpwekkerTapwaterType.warmtepomp:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.elektriciteit
                            && energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas)
                        {
                            isFout = true;
                        }
                        break;
                    case OpwekkerTapwaterType.wkk:
                    case OpwekkerTapwaterType.microwkk:
                    case OpwekkerTapwaterType.gasboiler:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas)
                        {
                            isFout = true;
                        }
                        break;
                    case OpwekkerTapwaterType.externelevering:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
                        {
                            isFout = true;
                        }
                        break;
                }

                if (isFout)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                        new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.energiedrager,
                            "Tapwater: energiedrager voor de opwekker niet goed opgegeven"));
                }

            }

            // Same three-way split as in LeesXml. Negative sizes are clamped to 0.0, and the CW
            // class range 1..7 is checked only for individual systems.
            if (!individueelSysteem && (
                type == OpwekkerTapwaterType.elektroboiler || type == OpwekkerTapwaterType.gasboiler))
            {
                if (vatVolume < 0.0)
                {
                    vatVolume = 0.0;
                }

                if (nominaalVermogen < 0.0)
                {
                    nominaalVermogen = 0.0;
                }
            }
            else if (type != OpwekkerTapwaterType.elekbijstook)
            {
                if (nominaalVermogen < 0.0)
                {
                    nominaalVermogen = 0.0;
                }

                if (individueelSysteem)
                {
                    if ((int)cwKlasse < 1 || (int)cwKlasse > 7)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.comfortklasse,
                                "Tapwater: gaskeur comfortklasse voor opwekker niet goed opgegeven"));
                    }
                }
            }

            // The deviating numbers are clamped only while their flag is set; values held while
            // the flag is false are not inspected.
            if (type == OpwekkerTapwaterType.wkk || type == OpwekkerTapwaterType.microwkk)
            {
                if (afwijkendOmzettingsgetal)
                {
                    if (thermischOmzettingsGetal < 0.0)
                    {
                        thermischOmzettingsGetal = 0.0;
                    }

                    if (elektrischOmzettingsGetal < 0.0)
                    {
                        elektrischOmzettingsGetal = 0.0;
                    }
                }
            }
            else if (type != OpwekkerTapwaterType.elekbijstook && afwijkendRendement)
            {
                if (rendement < 0.0)
                {
                    rendement = 0.0;
                }

                if (individueelSysteem)
                {
                    if (typeIndividueel ==
                        OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp
                        && type == OpwekkerTapwaterType.warmtepomp)
                    {
                        // For a bivalent heat pump the fraction is clamped into [0, 1]: -0.1
                        // becomes 0.0 and 1.2 becomes 1.0.
                        if (energieFractie < 0.0)
                        {
                            energieFractie = 0.0;
                        }

                        if (energieFractie > 1.0)
                        {
                            energieFractie = 1.0;
                        }
                    }
                }
            }

            // The electric power of wkk and microwkk is clamped regardless of the deviation flag.
            if (type == OpwekkerTapwaterType.wkk || type == OpwekkerTapwaterType.microwkk)
            {
                if (elektrischVermogen < 0.0)
                {
                    elektrischVermogen = 0.0;
                }
            }
            // The result reflects every fatal error on the shared list, including the ones just
            // added above.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the generator as a TapwaterOpwekker element for saving, branching like LeesXml.
        /// It then appends calculated values (nWgen, cWgenVanToepassing and, for individual
        /// systems, nWgen0 and cWgen) and the declaration flag. Preferent and NominaalVermogen are
        /// written for every type, whereas LeesXml reads them only in some branches. Nothing is
        /// written when SchrijfElement returns false; otherwise MaakOuderActief at the end returns
        /// the parser to the parent, so every child write has to come before it.
        /// </summary>
        public bool SchrijfXml(bool bestaandeBouw, bool individueelSysteem, OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel typeIndividueel)
        {
            if (XmlParser.Parser.SchrijfElement("TapwaterOpwekker"))
            {
                // The attribute holds the enum member name and the Type child its number: a heat
                // pump gives type "warmtepomp" and Type 4.
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, type.ToString());

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
                if (type == OpwekkerTapwaterType.ketel)
                {
                    if (individueelSysteem)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CombiKetel, combiKetel);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GaskeurLabel, (int)gaskeurLabel);
                        // For an individual ketel described by Tabel1916, TypeKetel is left out.
                        if (!ketelVolgensTabel1916)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeKetel, (int)typeKetel);
                        }
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeKetel, (int)typeKetel);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Waakvlam, waakvlam);
                    }

                    // KetelTabel1916 is written for every ketel, individual or collective.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.KetelTabel1916, ketelVolgensTabel1916);

                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Plaatsing, plaatsingBinnen);

                }

                if (type == OpwekkerTapwaterType.warmtepomp)
                {
                    if (individueelSysteem)
                    {
                        if (typeIndividueel ==
                            OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeWarmtepomp, (int)typeWarmtepomp);
                            if (typeWarmtepomp == OpwekkerTapwaterTypeWarmtepomp.warmtepomp
                                || typeWarmtepomp == OpwekkerTapwaterTypeWarmtepomp.warmtepompHR)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                    EigenschapNamen.WarmtepompOpgaveFabrikant, warmtepompOpgaveFabrikant);

                                if (warmtepompOpgaveFabrikant)
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                        EigenschapNamen.ThermischVermogen, thermischVermogen);

                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                        EigenschapNamen.MinimaalLuchtvolume, minimaleLuchtvolumestroom);
                                }
                            }
                        }

                        if (typeIndividueel ==
                            OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeWarmtepomp, (int)typeWarmtepomp);
                        }

                        if (typeIndividueel ==
                            OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                EigenschapNamen.TypeBivalenteWarmtepomp, (int)typeBivalenteWarmtepomp);
                        }
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                            EigenschapNamen.BronpompInRendement, bronpompInRendement);

                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                            EigenschapNamen.SorptieWarmtepomp, sorptieWarmtepomp);

                        if (sorptieWarmtepomp)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                EigenschapNamen.OplossingspompInRendement, oplossingspompInRendement);
                        }

                    }

                    // Written for collective and individual heat pumps alike; after Controle it is
                    // false for individual ones.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                        EigenschapNamen.LuchtwaterWarmtepomp, luchtwaterWarmtepomp);
                }

                // The carrier is written as its number for every type, including the fixed values
                // LeesXml assigns to externelevering and elekbijstook.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Energiedrager, (int)energiedrager);

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Preferent, preferent);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NominaalVermogen, nominaalVermogen);

                // Vessel volume is written only for collective elektroboilers and gasboilers, and
                // the CW class only for individual systems other than elekbijstook, as in LeesXml.
                if (!individueelSysteem && (type == OpwekkerTapwaterType.elektroboiler
                    || type == OpwekkerTapwaterType.gasboiler))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VatVolume, vatVolume);
                }
                else if (type != OpwekkerTapwaterType.elekbijstook)
                {
                    if (individueelSysteem)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CWKlasse, (int)cwKlasse);
                    }
                }

                // The deviating values are written only while their flag is set. The declaration
                // behind them appears only through the GelijkwaardigheidsVerklaring flag below.
                if (type == OpwekkerTapwaterType.wkk || type == OpwekkerTapwaterType.microwkk)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfwijkendOmzettingsGetal, afwijkendOmzettingsgetal);

                    if (afwijkendOmzettingsgetal)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ThermischOmzettingsGetal, thermischOmzettingsGetal);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ElektrischOmzettingsGetal, elektrischOmzettingsGetal);
                    }
                }
                else if (type != OpwekkerTapwaterType.elekbijstook)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfwijkendRendement, afwijkendRendement);

                    if (afwijkendRendement)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Rendement, rendement);

                        if (individueelSysteem)
                        {
                            if (typeIndividueel ==
                                OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp
                                && type == OpwekkerTapwaterType.warmtepomp)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieFractie, energieFractie);
                            }
                        }
                    }
                }

                if (type == OpwekkerTapwaterType.wkk || type == OpwekkerTapwaterType.microwkk)
                {
                    if (bestaandeBouw)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bouwjaar, bouwjaar);
                    }

                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ElektrischVermogen, elektrischVermogen);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HReLabel, hReLabel);
                }

                if (!individueelSysteem)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ToestelZonderHulpenergie, toestelZonderHulpenergie);
                }

                // The calculated efficiency and the cWgen flag come from setters, so before the
                // calculation they are written as 0.0 and false.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NWgen, nWgengi);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CWgenVanToepassing, cwgenVanToepassing);

                // nWgen0 and cWgen appear only for individual systems where the cWgen form
                // applies.
                if (individueelSysteem)
                {
                    if (cwgenVanToepassing)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NWgen0, nWgen0gi);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CWgen, cWgen);
                    }
                }


                // Literal element name that is not in EigenschapNamen; it records whether LeesXml
                // created a quality declaration.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GelijkwaardigheidsVerklaring", kwVerklaringToestel);

                // Returns the parser to the parent element, closing the TapwaterOpwekker element
                // opened above.
                XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the calculated outcome under a TapwaterOpwekker element: type, carrier,
        /// preference, fWgen, nWgengi, the annual energy and the value from GetEnergieWaakvlam. The
        /// last two pass through Afronding.Afronden with 0 decimals.
        /// </summary>
        public bool SchrijfResultaten()
        {
            if (XmlParser.Parser.SchrijfElement("TapwaterOpwekker"))
            {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, type.ToString());

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
                // These element names are literals separate from EigenschapNamen (EnergieDrager
                // here, Energiedrager there), so changing EigenschapNamen does not affect this
                // output.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieDrager", (int)energiedrager);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Preferent", preferent);
                // This is the calculated fraction set through FWgen, not the energieFractie taken
                // from a quality declaration.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieFractie", fWgen);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OpwekkingsRendement", nWgengi);
                // Rounding applies only to the written value; the stored results keep their
                // precision because only the return values are rounded.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieOpwekking", Afronding.Afronden(GetJaarlijkseEnergie(), 0));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ThermischeEnergie", Afronding.Afronden(GetEnergieWaakvlam(), 0));

                XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a Tapwatertoestel element in a generic input layout. It contains id and
        /// description from nummer, a Type text chosen from type and its ketel or heat-pump details
        /// (or a declaration reference), a carrier word and nWGen. It adds the CW class label for
        /// individual systems, the combined heat-and-power values and the ketel placement. Text
        /// values are fixed strings, so an enum value outside the switches simply produces no Type
        /// or CWklasse element.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML(bool individueelSysteem)
        {
            if (XmlParser.Parser.SchrijfElement("Tapwatertoestel"))
            {
                // nummer is formatted with the invariant culture so the id does not depend on
                // regional settings; the description reads, for example, "Tapwatertoestel 2".
                XmlParser.Parser.VoegAttribuutToe("id", nummer.ToString(System.Globalization.CultureInfo.InvariantCulture));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Tapwatertoestel " + nummer);

                // A generator with a quality declaration is identified only by the declaration
                // number, and none of the type mappings below are written.
                if (kwVerklaringToestel)
                {
                    string nr = NrKwaliteitsverklaringRendement.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // Writes a Type element carrying the text "kwaliteitsverklaring" and the
                    // declaration number instead of a generator type name.
                    XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Type", "kwaliteitsverklaring", nr, "Kwaliteitsverklaring");
                }
                else
                {
                    switch (type)
                    {
                        case OpwekkerTapwaterType.ketel:
                            if (individueelSysteem)
                            {
                                // For an individual ketel the label and combiKetel pick the text
                                // together. HRww gives CombiHRww with combiKetel true and
                                // WarmWaterHRww with false; geen gives the KleinerDan70 variants.
                                switch (gaskeurLabel)
                                {
                                    case OpwekkerTapwaterGaskeurLabel.geen:
                                        if (combiKetel)
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "CombitoestelKleinerDan70");
                                        }
                                        else
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmwatertoestelKleinerDan70");
                                        }
                                        break;
                                    case OpwekkerTapwaterGaskeurLabel.CW:
                                        if (combiKetel)
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "CombiCW");
                                        }
                                        else
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmWaterCW");
                                        }
                                        break;
                                    case OpwekkerTapwaterGaskeurLabel.HRCW:
                                        if (combiKetel)
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "CombiHRCW");
                                        }
                                        else
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmWaterCW");
                                        }
                                        break;
                                    case OpwekkerTapwaterGaskeurLabel.HRww:
                                        if (combiKetel)
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "CombiHRww");
                                        }
                                        else
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmWaterHRww");
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // A collective ketel uses typeKetel instead: conventioneel gives
                                // KleinerDan70, VR gives WarmWaterCW, and all three HR kinds give
                                // WarmWaterHRww.
                                switch (typeKetel)
                                {
                                    case OpwekkerTapwaterTypeKetel.conventioneel:
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "KleinerDan70");
                                        break;
                                    case OpwekkerTapwaterTypeKetel.VR:
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmWaterCW");
                                        break;
                                    case OpwekkerTapwaterTypeKetel.HR100:
                                    case OpwekkerTapwaterTypeKetel.HR104:
                                    case OpwekkerTapwaterTypeKetel.HR107:
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmWaterHRww");
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        case OpwekkerTapwaterType.keukengeiser:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Keukengeiser");
                            break;
                        case OpwekkerTapwaterType.wkk:
                        case OpwekkerTapwaterType.microwkk:
                            // wkk and microwkk share the text MicroWKK here, although the text
                            // report prints them differently.
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "MicroWKK");
                            break;
                        case OpwekkerTapwaterType.elektroboiler:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Elektroboiler");
                            break;
                        case OpwekkerTapwaterType.gasboiler:
                            // A gasboiler is written with the same text as a VR ketel.
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmWaterCW");
                            break;
                        case OpwekkerTapwaterType.warmtepomp:

                            // Individual heat pumps map typeWarmtepomp to one of three texts;
                            // collective heat pumps are always written as CombiWarmtepomp.
                            if (individueelSysteem)
                            {
                                switch (typeWarmtepomp)
                                {
                                    case OpwekkerTapwaterTypeWarmtepomp.warmtepomp:
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmtepompRetourlucht");
                                        break;
                                    case OpwekkerTapwaterTypeWarmtepomp.warmtepompHR:
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "WarmtepompRetourluchtBijlageA");
                                        break;
                                    case OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp:
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "CombiWarmtepomp");
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "CombiWarmtepomp");
                            }
                            break;
                        case OpwekkerTapwaterType.elekbijstook:
                            // elekbijstook has its own fixed Type text.
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "ZonneboilerHottop");
                            break;
                        case OpwekkerTapwaterType.externelevering:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "ExterneWarmtelevering");
                            break;
                        default:
                            break;
                    }
                }

                // Seven separate tests map the carrier to a short word, and at most one can match.
                // A carrier that none of them names writes no Energiedrager element.
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "elektriciteit");
                }

                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.aardgas)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "gas");
                }

                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.stookolie)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "olie");
                }

                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.hout)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "hout");
                }

                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.biomassa)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "biomassa");
                }

                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "warme");
                }

                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externekoudelevering)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "koude");
                }

                // The element name here is nWGen with a capital G, and UitvoerClass.Maandwaarden
                // receives nWgengi for both of its arguments.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                    "nWGen", UitvoerClass.Maandwaarden(nWgengi, nWgengi));

                if (individueelSysteem)
                {
                    // CW class labels: CW1 gives Aanrecht, CW1p Klasse 1, CW2 Klasse 2, CW3 Klasse
                    // 3, and CW4, CW5 and CW6 all give Klasse 4. A value outside the enum writes
                    // nothing.
                    switch (cwKlasse)
                    {
                        case OpwekkerTapwaterCWKlasse.CW1:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("CWklasse", "Aanrecht");
                            break;
                        case OpwekkerTapwaterCWKlasse.CW1p:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("CWklasse", "Klasse 1");
                            break;
                        case OpwekkerTapwaterCWKlasse.CW2:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("CWklasse", "Klasse 2");
                            break;
                        case OpwekkerTapwaterCWKlasse.CW3:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("CWklasse", "Klasse 3");
                            break;
                        case OpwekkerTapwaterCWKlasse.CW4:
                        case OpwekkerTapwaterCWKlasse.CW5:
                        case OpwekkerTapwaterCWKlasse.CW6:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("CWklasse", "Klasse 4");
                            break;
                    }
                }

                // The combined heat-and-power values are written for microwkk in individual
                // systems and for wkk in collective ones; any other pairing writes neither.
                if (individueelSysteem)
                {
                    if (type == OpwekkerTapwaterType.microwkk)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("eWchpTh", eWchpthsi);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("eWchpEl", eWchpelsi);
                    }
                }
                else
                {
                    if (type == OpwekkerTapwaterType.wkk)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("eWchpTh", eWchpthsi);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("eWchpEl", eWchpelsi);
                    }
                }

                if (type == OpwekkerTapwaterType.ketel)
                {
                    // Placement is written through the true/false variant of the writer, and only
                    // for ketels.
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Binnen", plaatsingBinnen);
                }

                XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends one indented line about the generator to the report: a type text, the carrier,
        /// the energy fraction for a bivalent heat pump, the efficiency, and a preference mark when
        /// there are several generators. Numbers use the supplied culture, and opwekking supplies
        /// the individual subtype and the generator count. Unlike the XML writers it does not
        /// consult the error list and always returns true.
        /// </summary>
        public bool SchrijfTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture, bool individueelSysteem, OpwekkingTapwater opwekking)
        {
            string tekstEnergiedrager;

            if (type == OpwekkerTapwaterType.ketel)
            {
                // A Tabel1916 ketel is described by combi or warmwater, the gaskeur label and the
                // CW class; any other ketel is described by typeKetel alone.
                if (ketelVolgensTabel1916)
                {
                    if (combiKetel)
                    {
                        writer.Write("      combitoestel ");
                    }
                    else
                    {
                        writer.Write("      warmwatertoestel ");
                    }

                    // The label follows the trailing space directly, so geen adds nothing: a combi
                    // with geen and CW2 prints "      combitoestel , CW-2".
                    if (gaskeurLabel == OpwekkerTapwaterGaskeurLabel.geen)
                    {
                        writer.Write("");
                    }
                    if (gaskeurLabel == OpwekkerTapwaterGaskeurLabel.CW)
                    {
                        writer.Write("CW");
                    }
                    if (gaskeurLabel == OpwekkerTapwaterGaskeurLabel.HRCW)
                    {
                        writer.Write("HR/CW");
                    }
                    if (gaskeurLabel == OpwekkerTapwaterGaskeurLabel.HRww)
                    {
                        writer.Write("HRww");
                    }

                    // Each CW class prints on its own here, CW-4, CW-5 and CW-6 included, whereas
                    // the generic XML merges them.
                    if (cwKlasse == OpwekkerTapwaterCWKlasse.CW1)
                    {
                        writer.Write(", CW-1");
                    }
                    if (cwKlasse == OpwekkerTapwaterCWKlasse.CW1p)
                    {
                        writer.Write(", CW-1+");
                    }
                    if (cwKlasse == OpwekkerTapwaterCWKlasse.CW2)
                    {
                        writer.Write(", CW-2");
                    }
                    if (cwKlasse == OpwekkerTapwaterCWKlasse.CW3)
                    {
                        writer.Write(", CW-3");
                    }
                    if (cwKlasse == OpwekkerTapwaterCWKlasse.CW4)
                    {
                        writer.Write(", CW-4");
                    }
                    if (cwKlasse == OpwekkerTapwaterCWKlasse.CW5)
                    {
                        writer.Write(", CW-5");
                    }
                    if (cwKlasse == OpwekkerTapwaterCWKlasse.CW6)
                    {
                        writer.Write(", CW-6");
                    }
                }
                else
                {
                    // Six spaces, then the typeKetel text; HR107, for example, prints
                    // "HR-107-ketel", and a value outside the enum prints only the spaces.
                    writer.Write("      ");
                    if (typeKetel == OpwekkerTapwaterTypeKetel.conventioneel)
                    {
                        writer.Write("conventionele ketel");
                    }
                    if (typeKetel == OpwekkerTapwaterTypeKetel.VR)
                    {
                        writer.Write("VR-ketel");
                    }
                    if (typeKetel == OpwekkerTapwaterTypeKetel.HR100)
                    {
                        writer.Write("HR-100-ketel");
                    }
                    if (typeKetel == OpwekkerTapwaterTypeKetel.HR104)
                    {
                        writer.Write("HR-104-ketel");
                    }
                    if (typeKetel == OpwekkerTapwaterTypeKetel.HR107)
                    {
                        writer.Write("HR-107-ketel");
                    }
                }
            }
            // Each remaining type prints one fixed text. wkk and microwkk get different texts
            // here, although the generic XML uses MicroWKK for both.
            if (type == OpwekkerTapwaterType.elektroboiler)
            {
                writer.Write("      elektroboiler");
            }
            if (type == OpwekkerTapwaterType.gasboiler)
            {
                writer.Write("      gasboiler");
            }
            if (type == OpwekkerTapwaterType.externelevering)
            {
                writer.Write("      externe levering");
            }
            if (type == OpwekkerTapwaterType.keukengeiser)
            {
                writer.Write("      keukengeiser");
            }
            if (type == OpwekkerTapwaterType.microwkk)
            {
                writer.Write("      (combi)toestel met microWKK t.b.v de tapfunctie");
            }
            if (type == OpwekkerTapwaterType.warmtepomp)
            {
                // Individual heat pumps of subtype individueelcompleet or zonneenergiesysteem
                // print combiwarmtepomp or warmtepompboiler depending on typeWarmtepomp, and a
                // bivalent one prints plain warmtepomp. Collective ones choose by
                // luchtwaterWarmtepomp.
                if (individueelSysteem)
                {
                    if (opwekking.TypeIndividueel ==
                        OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet
                        || opwekking.TypeIndividueel ==
                        OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                    {
                        if (typeWarmtepomp == OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp)
                        {
                            writer.Write("      combiwarmtepomp");
                        }
                        else
                        {
                            writer.Write("      warmtepompboiler");
                        }
                    }
                    else
                    {
                        writer.Write("      warmtepomp");
                    }
                }
                else
                {
                    if (luchtwaterWarmtepomp)
                    {
                        writer.Write("      lucht-waterwarmtepomp");
                    }
                    else
                    {
                        writer.Write("      warmtepomp");
                    }
                }
            }
            if (type == OpwekkerTapwaterType.wkk)
            {
                writer.Write("      WKK");
            }
            if (type == OpwekkerTapwaterType.elekbijstook)
            {
                writer.Write("      elektrische naverwarming");
            }

            // The carrier prints as its enum member name, for example aardgas;
            // externewarmtelevering is the one exception and prints as warmte.
            tekstEnergiedrager = energiedrager.ToString();
            if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
            {
                tekstEnergiedrager = "warmte";
            }

            // Only an individual bivalent heat pump adds fWgen, formatted {0,6:N3}. For 0.25 that
            // gives " 0.250", six wide with three decimals, using a point or a comma as the
            // culture dictates.
            if (individueelSysteem
                && type == OpwekkerTapwaterType.warmtepomp
                && opwekking.TypeIndividueel ==
                OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp)
            {
                writer.Write(", {0}, energiefractie {1}", tekstEnergiedrager,
                    String.Format(culture, "{0,6:N3}", fWgen));
            }
            else
            {
                writer.Write(", {0}", tekstEnergiedrager);
            }

            // For an individual system with cwgenVanToepassing set, the efficiency is followed by
            // cWgen and nWgen0gi, each {0,5:N3}, for example ", rendement 0.855 (0.900 x 0.950)".
            // Otherwise only nWgengi is printed.
            if (individueelSysteem && cwgenVanToepassing)
            {
                writer.Write(", rendement {0} ({1} x {2})",
                    String.Format(culture, "{0,5:N3}", nWgengi),
                    String.Format(culture, "{0,5:N3}", cWgen),
                    String.Format(culture, "{0,5:N3}", nWgen0gi)
                    );
            }
            else
            {
                writer.Write(", rendement {0}", String.Format(culture, "{0,5:N3}", nWgengi));
            }

            // The (pref) mark depends on the number of generators in opwekking and appears only
            // when there is more than one.
            if (opwekking.Opwekkers.Count > 1)
            {
                if (preferent)
                {
                    writer.Write(" (pref)");
                }
            }

            // Ends the line; flushing and closing the writer are left to the caller.
            writer.WriteLine();

            return true;
        }

        /// <summary>
        /// Turns this object into an elekbijstook generator: carrier elektriciteit, not preferent
        /// and nominal power 0.0. These values satisfy Controle's checks for elekbijstook, and all
        /// other fields keep what they held.
        /// </summary>
        public void OpwekkerElektrischeBijstook()
        {
            type = OpwekkerTapwaterType.elekbijstook;
            energiedrager = EnergieDrager.EnergiedragerBrandstof.elektriciteit;
            preferent = false;
            nominaalVermogen = 0.0;
        }

        /// <summary>
        /// Returns EWauxsi, which only SetEnergieWaakvlam changes; SchrijfResultaten writes it as
        /// ThermischeEnergie.
        /// </summary>
        public double GetEnergieWaakvlam()
        {
            return EWauxsi;
        }

        /// <summary>
        /// The month's integer value indexes EWcimi; any value outside 0..11 returns 0.0 instead of
        /// throwing.
        /// </summary>
        public double GetTapwaterOpwekking(Rekenzone.RekenzoneMaand rmaand)
        {
            double result = 0.0;
            int mi = (int)rmaand;
            if (mi >= 0 && mi < 12)
            {
                result = EWcimi[mi];
            }
            return result;
        }

        /// <summary>
        /// Annual energy as last stored by SetJaarlijkseEnergie, 0.0 until then; SchrijfResultaten
        /// writes it rounded.
        /// </summary>
        public double GetJaarlijkseEnergie()
        {
            return EWsigian;
        }

        /// <summary>
        /// Returns EWPsigian, 0.0 until SetJaarlijksePrimaireEnergie has been called.
        /// </summary>
        public double GetJaarlijksePrimaireEnergie()
        {
            return EWPsigian;
        }

        public double GetJaarlijksGeproduceerdeElektriciteit()
        {
            return Eprelgi;
        }

        /// <summary>
        /// Replaces the stored value rather than adding to it.
        /// </summary>
        public void SetEnergieWaakvlam(double EWauxsitot)
        {
            EWauxsi = EWauxsitot;
        }

        /// <summary>
        /// A month outside 0..11 is ignored without an error, leaving the array unchanged.
        /// </summary>
        public void SetTapwaterOpwekking(Rekenzone.RekenzoneMaand rmaand, double ECsigicimi)
        {
            int mi = (int)rmaand;
            if (mi >= 0 && mi < 12)
            {
                EWcimi[mi] = ECsigicimi;
            }
        }

        /// <summary>
        /// Overwrites EWsigian, which GetJaarlijkseEnergie and SchrijfResultaten then read.
        /// </summary>
        public void SetJaarlijkseEnergie(double EWsigici)
        {
            EWsigian = EWsigici;
        }

        public void SetJaarlijksePrimaireEnergie(double EWPsigi)
        {
            EWPsigian = EWPsigi;
        }

        public void SetJaarlijksGeproduceerdeElektriciteit(double Eprelgian)
        {
            Eprelgi = Eprelgian;
        }

        #region Properties

        /// <summary>
        /// Changing the type later does not re-read or re-check the fields that depend on it; only
        /// a new Controle call validates the combination.
        /// </summary>
        public OpwekkerTapwaterType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Read-only; combiKetel changes only in LeesXml and Controle.
        /// </summary>
        public bool CombiKetel
        {
            get { return combiKetel; }
        }

        public OpwekkerTapwaterGaskeurLabel GaskeurLabel
        {
            get { return gaskeurLabel; }
        }

        /// <summary>
        /// This setter bypasses the 1..5 range check until Controle runs again.
        /// </summary>
        public OpwekkerTapwaterTypeKetel TypeKetel
        {
            get { return typeKetel; }
            set { typeKetel = value; }
        }

        public bool PlaatsingBinnen
        {
            get { return plaatsingBinnen; }
            set { plaatsingBinnen = value; }
        }

        public OpwekkerTapwaterTypeBivalenteWarmtepomp TypeBivalenteWarmtepomp
        {
            get { return typeBivalenteWarmtepomp; }
        }

        public OpwekkerTapwaterTypeWarmtepomp TypeWarmtepomp
        {
            get { return typeWarmtepomp; }
        }

        public bool LuchtwaterWarmtepomp
        {
            get { return luchtwaterWarmtepomp; }
        }

        public bool SorptieWarmtepomp
        {
            get { return sorptieWarmtepomp; }
        }

        public bool BronpompInRendement
        {
            get { return bronpompInRendement; }
        }

        public bool OplossingspompInRendement
        {
            get { return oplossingspompInRendement; }
        }

        public bool WarmtepompOpgaveFabrikant
        {
            get { return warmtepompOpgaveFabrikant; }
        }

        public double ThermischVermogen
        {
            get { return thermischVermogen; }
        }

        public double MinimaleLuchtvolumestroom
        {
            get { return minimaleLuchtvolumestroom; }
        }

        /// <summary>
        /// This setter bypasses the carrier table until Controle runs again.
        /// </summary>
        public EnergieDrager.EnergiedragerBrandstof Energiedrager
        {
            get { return energiedrager; }
            set { energiedrager = value; }
        }

        public bool Preferent
        {
            get { return preferent; }
            set { preferent = value; }
        }

        public double NominaalVermogen
        {
            get { return nominaalVermogen; }
        }

        public OpwekkerTapwaterCWKlasse CWKlasse
        {
            get { return cwKlasse; }
        }

        public bool AfwijkendRendement
        {
            get { return afwijkendRendement; }
            set { afwijkendRendement = value; }
        }

        public double Rendement
        {
            get { return rendement; }
            set { rendement = value; }
        }

        /// <summary>
        /// Value taken from a Fractietw declaration; the calculated fraction that gets reported is
        /// FWgen.
        /// </summary>
        public double EnergieFractie
        {
            get { return energieFractie; }
        }

        public bool Waakvlam
        {
            get
            {
                return waakvlam;
            }
            set
            {
                waakvlam = value;
            }
        }

        public int Bouwjaar
        {
            get { return bouwjaar; }
            set { bouwjaar = value; }
        }

        public double ElektrischVermogen
        {
            get { return elektrischVermogen; }
            set { elektrischVermogen = value; }
        }

        public bool HReLabel
        {
            get { return hReLabel; }
            set { hReLabel = value; }
        }

        public bool AfwijkendOmzettingsgetal
        {
            get { return afwijkendOmzettingsgetal; }
            set { afwijkendOmzettingsgetal = value; }
        }

        public double ThermischOmzettingsGetal
        {
            get { return thermischOmzettingsGetal; }
            set { thermischOmzettingsGetal = value; }
        }

        public double ElektrischOmzettingsGetal
        {
            get { return elektrischOmzettingsGetal; }
            set { elektrischOmzettingsGetal = value; }
        }

        public double VatVolume
        {
            get { return vatVolume; }
        }

        public bool ToestelZonderHulpenergie
        {
            get { return toestelZonderHulpenergie; }
        }

        public int Nummer
        {
            get { return nummer; }
            set { nummer = value; }
        }

        /// <summary>
        /// True once LeesXml has created an efficiency or conversion-factor declaration; there is
        /// no setter.
        /// </summary>
        public bool KwVerklaringToestel
        {
            get
            {
                return kwVerklaringToestel;
            }
        }

        /// <summary>
        /// Number of the efficiency or conversion-factor declaration. It is 0 from the constructor
        /// and meaningful only while KwVerklaringToestel is true.
        /// </summary>
        public int NrKwaliteitsverklaringRendement { get; set; }

        public bool HulpenergieInRendement
        {
            get
            {
                return hulpenergieInRendement;
            }
            set
            {
                hulpenergieInRendement = value;
            }
        }

        /// <summary>
        /// Reports that an individual combi ketel had a TypeKetel element, whether or not its value
        /// was read.
        /// </summary>
        public bool TypeKetelOpgegeven
        {
            get { return typeKetelOpgegeven; }
        }

        /// <summary>
        /// Only this setter changes the flag. It controls whether SchrijfXml writes TypeKetel for
        /// individual ketels and which description SchrijfTekstUitvoer prints.
        /// </summary>
        public bool KetelVolgensTabel1916
        {
            get { return ketelVolgensTabel1916; }
            set { ketelVolgensTabel1916 = value; }
        }

        /// <summary>
        /// The calculated fraction, reported as EnergieFractie in the results and as energiefractie
        /// in the text line.
        /// </summary>
        public double FWgen
        {
            get { return fWgen; }
            set { fWgen = value; }
        }

        public double NWgengi
        {
            get { return nWgengi; }
            set { nWgengi = value; }
        }

        /// <summary>
        /// Assigning nWgen0gi also sets RendementBepaald, even when the value assigned is 0.0.
        /// </summary>
        public double NWgen0gi
        {
            get
            {
                return nWgen0gi;
            }
            set
            {
                nWgen0gi = value;
                rendementBepaald = true;
            }
        }

        /// <summary>
        /// False until NWgen0gi has been assigned; assigning NWgengi does not change it.
        /// </summary>
        public bool RendementBepaald
        {
            get { return rendementBepaald; }
        }

        /// <summary>
        /// When true for an individual system, nWgen0gi and cWgen are written to XML and shown in
        /// the text line.
        /// </summary>
        public bool CWgenVanToepassing
        {
            get
            {
                return cwgenVanToepassing;
            }
            set
            {
                cwgenVanToepassing = value;
            }
        }

        public double CWgen
        {
            get { return cWgen; }
            set { cWgen = value; }
        }

        public double FPdelci
        {
            get { return fPdelci; }
            set { fPdelci = value; }
        }

        /// <summary>
        /// Written by SchrijfInvoerGeneriekeXML for microwkk in individual systems or wkk in
        /// collective ones, together with EWchpthsi.
        /// </summary>
        public double EWchpelsi
        {
            get { return eWchpelsi; }
            set { eWchpelsi = value; }
        }

        public double EWchpthsi
        {
            get { return eWchpthsi; }
            set { eWchpthsi = value; }
        }
        
        #endregion
    }
}
