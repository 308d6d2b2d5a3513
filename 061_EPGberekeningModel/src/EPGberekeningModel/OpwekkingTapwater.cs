/*
 * Holds the domestic hot water generation settings for one tapwater system and takes them through
 * a fixed cycle. LeesXml and LeesXmlZonneenergieSysteem fill the fields from the shared
 * XmlParser.Parser. Controle validates those fields against the generator list and the building,
 * and may rewrite both that list and the collective type. SchrijfXml, SchrijfResultaten,
 * SchrijfInvoerGeneriekeXML and SchrijfTekstUitvoer then output the result. Most methods take an
 * individueelSysteem flag that selects one of two separate branches, individual or collective, so
 * callers must pass the same value throughout. Errors are not thrown: they are collected in
 * FoutAfhandeling.Instantie, and the bool results report whether that shared collector holds a
 * fatal error.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
    /// <summary>
    /// opwekking tapwater
    /// </summary>
    internal class OpwekkingTapwater
    {
        /// <summary>
        /// eigenschap namen
        /// </summary>
        public class EigenschapNamen
        {
            /// <summary>
            /// These string values are XML element names shared by the reader and the writers, so
            /// reading and writing stay symmetric only while both use these constants. Several
            /// values differ from their constant name, for example NummerVerwarmingsSysteem maps to
            /// "VerwarmingsSysteemNummer" and Nummer to "Number". Changing a value changes the file
            /// format in both directions.
            /// </summary>
            public const string TapwaterOpwekking = "TapwaterOpwekking";
            public const string TypeIndividueel = "TypeIndividueel";
            public const string ZonneEnergieSysteemNummer = "ZonneEnergieSysteemNummer";
            public const string TypeCollectief = "TypeCollectief";
            public const string Afleverset = "Afleverset";
            public const string ZonneEnergieSysteemAanwezig = "ZonneEnergieSysteemAanwezig";
            public const string NummerVerwarmingsSysteem = "VerwarmingsSysteemNummer";
            public const string CollectiefSysteemIndirect = "CollectiefSysteemIndirect";
            public const string VerliezenForfaitair = "VerliezenForfaitair";
            public const string IsolatieDikte = "IsolatieDikte";
            public const string ExterneWarmtewisselaar = "ExterneWarmtewisselaar";
            /// <summary>
            /// ExterneWarmtewisselaarAanwezig and WarmtewisselaarGeisoleerd are short element names
            /// that are only read and written as children of the ExterneWarmtewisselaar element,
            /// never directly under TapwaterOpwekking.
            /// </summary>
            public const string ExterneWarmtewisselaarAanwezig = "Aanwezig";
            public const string GegevensBekend = "GegevensBekend";
            public const string VerliesVermogen = "VerliesVermogen";
            public const string VermogenWarmtewisselaar = "VermogenWarmtewisselaar";
            public const string WarmtewisselaarGeisoleerd = "Geisoleerd";
            public const string Nummer = "Number";
            public const string ZonneEnergieSystemen = "ZonneEnergieSystemen";
            public const string ZonneEnergieSysteem = "ZonneEnergieSysteem";
            /// <summary>
            /// TypeBivalent, ZonneEnergieSystemen and ZonneEnergieSysteem are written by SchrijfXml
            /// but not read by LeesXml. DuurzameEnergie and EnergieDuurzameOpwekking are used only
            /// by SchrijfResultaten.
            /// </summary>
            public const string TypeBivalent = "TypeBivalent";
            public const string DuurzameEnergie = "DuurzameEnergie";
            public const string EnergieDuurzameOpwekking = "EnergieDuurzameOpwekking";
            public const string TapwaterOpwekkers = "TapwaterOpwekkers";
        }

        /// <summary>
        /// type individueel
        /// </summary>
        public enum OpwekkingTapwaterTypeIndividueel
        {
            /// <summary>
            /// These numbers are the integers stored in the TypeIndividueel element. LeesXml casts
            /// any int to this enum without a range check, so a stored 0 or 4 survives reading as
            /// an undefined value and is rejected only by Controle.
            /// </summary>
            individueelcompleet = 1,
            zonneenergiesysteem = 2,
            bivalentewarmtepomp = 3
        }
        /// <summary>
        /// type collectief
        /// </summary>
        public enum OpwekkingTapwaterTypeCollectief
        {
            /// <summary>
            /// Stored as the TypeCollectief integer, 1 to 4. Controle can change blokverwarming
            /// into externelevering after reading, so the value written later may differ from the
            /// value that was read.
            /// </summary>
            directverwarmdevoorraadvaten = 1,
            indirectverwarmdevoorraadvaten = 2,
            blokverwarming = 3,
            externelevering = 4
        }
        /// <summary>
        /// isolatie dikte
        /// </summary>
        public enum OpwekkingTapwaterIsolatieDikte
        {
            /// <summary>
            /// Unlike the type enums, this one starts at 0, so zonder is both the first valid value
            /// and the default. It is only read, checked and written when losses are forfaitair for
            /// indirectly heated storage.
            /// </summary>
            zonder = 0,
            isolatie10mm = 1,
            isolatie20mm = 2
        }

        /// <summary>
        /// typeIndividueel is used only when the caller passes individueelSysteem true, and
        /// typeCollectief only when it is false. Both keep their constructor defaults when the XML
        /// lacks the element.
        /// </summary>
        OpwekkingTapwaterTypeIndividueel typeIndividueel;
        OpwekkingTapwaterTypeCollectief typeCollectief;
        /// <summary>
        /// Forced true for blokverwarming and read from XML only for externelevering. It decides
        /// whether nummerVerwarmingsSysteem is read, checked and written.
        /// </summary>
        bool afleversetAanwezig;
        /// <summary>
        /// Stored and returned only through the SysteemIndeling property; no method of this class
        /// reads it.
        /// </summary>
        OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling systeemIndeling;
        int nummerVerwarmingsSysteem;
        bool verliezenForfaitair;
        OpwekkingTapwaterIsolatieDikte isolatieDikte;
        bool externeWarmtewisselaar;
        /// <summary>
        /// The heat exchanger fields form a chain. externeWarmtewisselaar enables
        /// gegevensWarmtewisselaarBekend, which selects verliesVermogen when true, or
        /// vermogenWarmtewisselaar plus warmtewisselaarGeisoleerd when false. Values not on the
        /// chosen path keep their defaults.
        /// </summary>
        bool gegevensWarmtewisselaarBekend;
        double verliesVermogen;
        double vermogenWarmtewisselaar;
        bool warmtewisselaarGeisoleerd;
        /// <summary>
        /// Controle changes this list: it renumbers entries, removes some and may add an electric
        /// booster, so after Controle the content can differ from what was loaded.
        /// </summary>
        List<OpwekkerTapwater> lijstOpwekkers;
        List<VoorraadVat> lijstVoorraadVaten;
        List<LeidingTapwater> lijstLeidingen;
        /// <summary>
        /// Holds the raw numbers appended by LeesXmlZonneenergieSysteem. lijstZonnesystemen further
        /// down holds the system objects that the writers output, and nothing in this class adds to
        /// that second list.
        /// </summary>
        List<int> lijstZonnesysteemNummers;
        /// <summary>
        /// Derived rather than read: Controle sets it when at least one stored solar number is 1 or
        /// more.
        /// </summary>
        bool zonneEnergieSysteemAanwezig;
        /// <summary>
        /// typeZonneboiler and typeBivalent are also derived in Controle, from the matching
        /// building solar system and from a heat pump generator, and they decide which generator
        /// combinations are accepted.
        /// </summary>
        ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler typeZonneboiler;
        OpwekkerTapwater.OpwekkerTapwaterTypeBivalenteWarmtepomp typeBivalent;
        List<ZonneEnergieSysteem> lijstZonnesystemen;

        /// <summary>
        /// constructor
        /// </summary>
        public OpwekkingTapwater()
        {
            // These defaults matter because LeesXml only overwrites a field when its element
            // exists. For example, a collective system without a TypeCollectief element is treated
            // as indirectly heated storage with forfaitair losses and no insulation.
            typeIndividueel = OpwekkingTapwaterTypeIndividueel.individueelcompleet;
            typeCollectief = OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten;
            afleversetAanwezig = false;
            zonneEnergieSysteemAanwezig = false;
            systeemIndeling = OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT;
            nummerVerwarmingsSysteem = 0;
            verliezenForfaitair = true;
            isolatieDikte = OpwekkingTapwaterIsolatieDikte.zonder;
            externeWarmtewisselaar = false;
            gegevensWarmtewisselaarBekend = false;
            verliesVermogen = 0.0;
            vermogenWarmtewisselaar = 0.0;
            warmtewisselaarGeisoleerd = false;
            // The lists start empty rather than null, so the foreach loops in Controle and the
            // writers run zero times instead of failing when nothing was added.
            lijstOpwekkers = new List<OpwekkerTapwater>();
            lijstVoorraadVaten = new List<VoorraadVat>();
            lijstLeidingen = new List<LeidingTapwater>();
            lijstZonnesysteemNummers = new List<int>();
            typeZonneboiler = ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler;
            typeBivalent = OpwekkerTapwater.OpwekkerTapwaterTypeBivalenteWarmtepomp.ketelserie;
            lijstZonnesystemen = new List<ZonneEnergieSysteem>();
        }

        /// <summary>
        /// lees XML
        /// </summary>
        /// <param name="individueelSysteem"></param>
        /// <returns></returns>
        public bool LeesXml(bool individueelSysteem)
        {
            // Everything is read from children of one TapwaterOpwekking element; if that element
            // is absent, no field changes. Each successful KindElementMetActivatie is matched by
            // one MaakOuderActief at the end of its block, so the parser ends at the same nesting
            // level it started from.
            if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.TapwaterOpwekking))
            {
                // Only one branch is read. Individual systems read just TypeIndividueel and
                // collective systems read the rest, so fields of the other branch keep their
                // defaults or earlier values.
                if (individueelSysteem)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeIndividueel))
                    {
                        // Cast without validation; Controle rejects values outside 1 to 3.
                        typeIndividueel = (OpwekkingTapwaterTypeIndividueel)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                }
                else
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeCollectief))
                    {
                        // TypeCollectief must be read before the steps below, which all branch on
                        // it. If the element is missing, the default
                        // indirectverwarmdevoorraadvaten applies and the heat-exchanger elements
                        // are the ones looked for.
                        typeCollectief = (OpwekkingTapwaterTypeCollectief)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }

                    // Blokverwarming always gets a delivery set, so no Afleverset element is read
                    // for it; for externelevering the stored boolean decides.
                    if (typeCollectief == OpwekkingTapwaterTypeCollectief.blokverwarming)
                        afleversetAanwezig = true;
                    if (typeCollectief == OpwekkingTapwaterTypeCollectief.externelevering)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Afleverset))
                        {
                            afleversetAanwezig = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                    }

                    // The heating system number is read only when a delivery set exists. For
                    // example, externelevering with Afleverset false leaves
                    // nummerVerwarmingsSysteem at 0, and Controle then does not check it.
                    if (typeCollectief == OpwekkingTapwaterTypeCollectief.blokverwarming ||
                        typeCollectief == OpwekkingTapwaterTypeCollectief.externelevering)
                    {
                        if (afleversetAanwezig)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NummerVerwarmingsSysteem))
                            {
                                nummerVerwarmingsSysteem = XmlParser.Parser.LeesIntWaardeActieveElement();
                            }
                        }
                    }

                    // The CollectiefSysteemIndirect child is only looked for with indirectly
                    // heated storage. It is entered with activation so that its own children can
                    // be read by name.
                    if (typeCollectief == OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                    {
                        if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.CollectiefSysteemIndirect))
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VerliezenForfaitair))
                            {
                                verliezenForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
                            }

                            // Forfaitair losses need only the insulation thickness, while detailed
                            // losses need the external heat exchanger description, so exactly one
                            // of the two groups is read.
                            if (verliezenForfaitair)
                            {
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.IsolatieDikte))
                                {
                                    isolatieDikte = (OpwekkingTapwaterIsolatieDikte)XmlParser.Parser.LeesIntWaardeActieveElement();
                                }
                            }
                            else
                            {
                                // ExterneWarmtewisselaar is entered one level deeper, and
                                // Aanwezig, GegevensBekend and the power values are read relative
                                // to it.
                                if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.ExterneWarmtewisselaar))
                                {
                                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ExterneWarmtewisselaarAanwezig))
                                    {
                                        externeWarmtewisselaar = XmlParser.Parser.LeesBoolWaardeActieveElement();
                                    }
                                    if (externeWarmtewisselaar)
                                    {
                                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GegevensBekend))
                                        {
                                            gegevensWarmtewisselaarBekend = XmlParser.Parser.LeesBoolWaardeActieveElement();
                                        }
                                        // With known data only the loss power is read; otherwise
                                        // the exchanger power and its insulation flag are read.
                                        if (gegevensWarmtewisselaarBekend)
                                        {
                                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VerliesVermogen))
                                            {
                                                verliesVermogen = XmlParser.Parser.LeesRealWaardeActieveElement();
                                            }
                                        }
                                        else
                                        {
                                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VermogenWarmtewisselaar))
                                            {
                                                vermogenWarmtewisselaar = XmlParser.Parser.LeesRealWaardeActieveElement();
                                            }
                                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WarmtewisselaarGeisoleerd))
                                            {
                                                warmtewisselaarGeisoleerd = XmlParser.Parser.LeesBoolWaardeActieveElement();
                                            }
                                        }
                                    }
                                    // Steps back from ExterneWarmtewisselaar to
                                    // CollectiefSysteemIndirect; without it the next
                                    // MaakOuderActief would leave the parser one level too deep.
                                    XmlParser.Parser.MaakOuderActief();
                                }
                            }
                            // Steps back from CollectiefSysteemIndirect to TapwaterOpwekking.
                            XmlParser.Parser.MaakOuderActief();
                        }
                    }
                }
                // Steps back from TapwaterOpwekking to the caller's element. It runs only inside
                // the successful branch, matching the activation at the top.
                XmlParser.Parser.MaakOuderActief();
            }
            // The result reflects the shared error collector, so a fatal error already recorded
            // there also makes this return false.
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// lees XML ZonneenergieSysteem
        /// </summary>
        /// <returns></returns>
        public bool LeesXmlZonneenergieSysteem()
        {
            // Each call appends exactly one number, so several solar system elements give several
            // entries in order. A missing Number element appends 0, which Controle later reports
            // as fatal because it is below 1.
            int nummer = 0;
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
            {
                nummer = XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            lijstZonnesysteemNummers.Add(nummer);
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// controle
        /// </summary>
        /// <param name="individueelSysteem"></param>
        /// <param name="gebouw"></param>
        /// <returns></returns>
        public bool Controle(bool individueelSysteem, Gebouw gebouw)
        {
            // Used only when an electric booster has to be created for a solar boiler with
            // integrated electric heating.
            OpwekkerTapwater opwekker;

            // The number list is rechecked from scratch on every call: zonneEnergieSysteemAanwezig
            // is reset first and then set by any number of 1 or more. For example, numbers [0, 3,
            // 5] log one fatal error for the 0, leave aantalZonnesyst at 2 and set the flag true.
            int aantalZonnesyst = 0;
            zonneEnergieSysteemAanwezig = false;
            foreach (int i in lijstZonnesysteemNummers)
            {
                if (i < 1)
                {
                    FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal,
                        TapwaterSysteem.TapwaterSysteemFoutNummer.nummerzonsysteem,
                        "Tapwater: nummer van het zonne-energiesysteem niet goed opgegeven");
                }
                else
                {
                    aantalZonnesyst++;
                    zonneEnergieSysteemAanwezig = true; 
                }
            }

            if (individueelSysteem)
            {
                // Because LeesXml casts raw ints, this catches values such as 0 or 4 that are not
                // members of the enum.
                if (!(typeIndividueel == OpwekkingTapwaterTypeIndividueel.individueelcompleet ||
                      typeIndividueel == OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem ||
                      typeIndividueel == OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp))
                {
                    FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal,
                        TapwaterSysteem.TapwaterSysteemFoutNummer.typeindividueel,
                        "Tapwater: type individueel systeem niet goed opgegeven");
                }
                // An individual system composed with solar energy needs at least one valid number.
                // More than one is only a non-fatal error, and later steps use just the first
                // entry of the list.
                if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                {
                    if (zonneEnergieSysteemAanwezig)
                    {
                        if (aantalZonnesyst > 1)
                        {
                            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fout,
                                TapwaterSysteem.TapwaterSysteemFoutNummer.nummerzonsysteem,
                                "Tapwater: voor een individueel samengesteld systeem zijn meerdere zonne-energiesystemen opgegeven; het eerste systeem wordt in de berekening meegenomen");
                        }
                    }
                    else
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal,
                            TapwaterSysteem.TapwaterSysteemFoutNummer.nummerzonsysteem,
                            "Tapwater: voor een individueel samengesteld systeem is geen zonne-energiesysteem opgegeven");
                    }
                }
            }
            else
            {
                if (!(typeCollectief == OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten ||
                      typeCollectief == OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten ||
                      typeCollectief == OpwekkingTapwaterTypeCollectief.blokverwarming ||
                      typeCollectief == OpwekkingTapwaterTypeCollectief.externelevering))
                {
                    // Same range check for the collective type: values outside 1 to 4 are fatal.
                    // The message goes straight into the Fouten list with its number cast to int.
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)TapwaterSysteem.TapwaterSysteemFoutNummer.typecollectief,
                        "Tapwater: type collectief systeem niet goed opgegeven"));
                }

                // With a delivery set, the building heating system number must be 1 or more, so
                // the default 0 is fatal. Several solar systems again give only a non-fatal error.
                if (typeCollectief == OpwekkingTapwaterTypeCollectief.blokverwarming ||
                        typeCollectief == OpwekkingTapwaterTypeCollectief.externelevering)
                {
                    if (afleversetAanwezig)
                    {
                        if (nummerVerwarmingsSysteem < 1)
                        {
                            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal,
                                TapwaterSysteem.TapwaterSysteemFoutNummer.nummervwsysteem,
                                "Tapwater: nummer verwarmingssysteem (blokverwarming of externe warmtelevering) niet goed opgegeven");
                        }
                        if (zonneEnergieSysteemAanwezig)
                        {
                            if (aantalZonnesyst > 1)
                            {
                                FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fout,
                                    TapwaterSysteem.TapwaterSysteemFoutNummer.nummerzonsysteem,
                                    "Tapwater: voor een collectief systeem met afleverset zijn meerdere zonne-energiesystemen opgegeven; het eerste systeem wordt in de berekening meegenomen");
                            }
                        }
                    }
                }
                if (typeCollectief == OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                {
                    if (verliezenForfaitair)
                    {
                        // This comparison rejects any isolatieDikte outside 0 to 2, such as a
                        // stored 3.
                        if (!((isolatieDikte == OpwekkingTapwaterIsolatieDikte.zonder) ||
                              (isolatieDikte == OpwekkingTapwaterIsolatieDikte.isolatie10mm) ||
                              (isolatieDikte == OpwekkingTapwaterIsolatieDikte.isolatie20mm)))
                        {
                            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal,
                                TapwaterSysteem.TapwaterSysteemFoutNummer.isolatieopwekking,
                                "Tapwater: isolatie opwekking (warmwatervoorraad/leidingen) niet goed opgegeven");
                        }
                    }
                    else
                    {
                        if (externeWarmtewisselaar)
                        {
                            if (externeWarmtewisselaar)
                            {
                                if (gegevensWarmtewisselaarBekend)
                                {
                                    // Negative powers are clamped instead of reported: a stored
                                    // verliesVermogen of -5.0 becomes 0.0 and no error is logged.
                                    // The same applies to vermogenWarmtewisselaar on the other
                                    // branch.
                                    if (verliesVermogen < 0.0)
                                    {
                                        verliesVermogen = 0.0;
                                    }
                                }
                                else
                                {
                                    if (vermogenWarmtewisselaar < 0.0)
                                    {
                                        vermogenWarmtewisselaar = 0.0;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Counts the generators in the list, and after the scan equals the last Nummer handed
            // out. It is declared outside the following block so the rules below can use it.
            int aantal = 0;
            {
                // Any fatal error in the shared collector, including one from the checks above,
                // stops here. The generator list is therefore only inspected and rewritten when
                // the system-level settings passed.
                if (FoutAfhandeling.Instantie.IsFataleFout())
                {
                    return false;
                }

                // These flags record which generator kinds occur in the list. They are filled in
                // one pass and then drive every combination rule, so a new generator kind needs
                // both a flag in the scan and handling in the rules.
                int aantalPreferent = 0;
                bool microwkk = false;
                bool warmtepompAanwezig = false;
                bool wkk = false;
                bool elekBijstook = false;
                bool keukengeiser = false;
                bool ketel = false;
                OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp typeWarmtepomp = OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.warmtepomp;
                bool elekboilergasboiler = false;
                bool externaanwezig = false;
                bool centraleOpwekker = false;
                bool afwijkendrendement = false;

                foreach (OpwekkerTapwater opw in lijstOpwekkers)
                {
                    switch (opw.Type)
                    {
                        case OpwekkerTapwater.OpwekkerTapwaterType.keukengeiser:
                            keukengeiser = true;
                            break;
                        case OpwekkerTapwater.OpwekkerTapwaterType.ketel:
                            ketel = true;
                            break;
                        case OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp:
                            warmtepompAanwezig = true;
                            // For individual systems the heat pump also supplies its combination
                            // details, and with several heat pumps the last one in the list wins.
                            // typeWarmtepomp feeds the voorverwarmerzonneboiler rule, and
                            // typeBivalent feeds the cascade rule and the writers.
                            if (individueelSysteem)
                            {
                                if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                                {
                                    typeWarmtepomp = opw.TypeWarmtepomp;
                                }
                                if (TypeIndividueel == OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp)
                                {
                                    typeBivalent = opw.TypeBivalenteWarmtepomp;
                                }
                            }
                            if (opw.AfwijkendRendement)
                            {
                                afwijkendrendement = true;
                            }
                            break;
                        // A micro CHP also sets keukengeiser, so the collective rule further down
                        // that rejects keukengeiser covers both kinds with one flag.
                        case OpwekkerTapwater.OpwekkerTapwaterType.microwkk:
                            microwkk = true;
                            keukengeiser = true;
                            break;
                        case OpwekkerTapwater.OpwekkerTapwaterType.wkk:
                            wkk = true;
                            break;
                        case OpwekkerTapwater.OpwekkerTapwaterType.elekbijstook:
                            elekBijstook = true;
                            break;
                        // A gas boiler always counts as a boiler, but an electric boiler counts
                        // only in collective systems. In an individual system an elektroboiler
                        // therefore passes the collective-only check further down, while a
                        // gasboiler is rejected.
                        case OpwekkerTapwater.OpwekkerTapwaterType.elektroboiler:
                        case OpwekkerTapwater.OpwekkerTapwaterType.gasboiler:
                            if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.gasboiler)
                            {
                                elekboilergasboiler = true;
                            }
                            else
                            {
                                if (!individueelSysteem)
                                {
                                    elekboilergasboiler = true;
                                }
                            }
                            break;
                        case OpwekkerTapwater.OpwekkerTapwaterType.externelevering:
                            externaanwezig = true;
                            break;
                    }
                    // Ketel, heat pump and CHP count as central generators; the collective rules
                    // use this to tell them apart from boilers and external delivery.
                    if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.ketel ||
                        opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp ||
                        opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.wkk)
                    {
                        centraleOpwekker = true;
                    }

                    // Generators are renumbered 1, 2, 3 in list order on every call. For [ketel,
                    // warmtepomp] the ketel gets Nummer 1, the heat pump gets 2, and aantal ends
                    // at 2. Preferent flags are counted in the same pass.
                    aantal++;
                    opw.Nummer = aantal;
                    if (opw.Preferent)
                    {
                        aantalPreferent++;
                    }
                }

                // Starts true and is cleared only for a solar boiler with integrated electric
                // heating. While it stays true, every elekbijstook generator is removed at the end
                // of the checks.
                bool voldoendeGebouwWarmteweerstand = true;

                // Only the first stored solar number is matched against the building's systems.
                // The matching system decides typeZonneboiler, which the combination rules below
                // read.
                if (individueelSysteem && typeIndividueel == OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                {
                    if (lijstZonnesysteemNummers.Any())
                    {
                        int nummer = lijstZonnesysteemNummers.First();
                        foreach (ZonneEnergieSysteem zS in gebouw.ZonneEnergieSystemen)
                        {
                            if (zS.Nummer == nummer)
                            {
                                typeZonneboiler = zS.TypeZonneboiler;
                                if (zS.TypeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.zonneboilerelek)
                                {
                                    // A solar boiler with integrated electric heating may be
                                    // entered without generators. In that case one electric
                                    // booster is created and added, elekBijstook is set and aantal
                                    // becomes 1, so the no-generators error is not raised and the
                                    // electric-heating rule is met.
                                    if (aantal == 0)
                                    {
                                        opwekker = new OpwekkerTapwater();
                                        opwekker.OpwekkerElektrischeBijstook();
                                        lijstOpwekkers.Add(opwekker);
                                        elekBijstook = true;
                                        aantal = 1;
                                    }
                                    voldoendeGebouwWarmteweerstand = false;
                                }
                            }
                        }
                    }
                }

                // At this point aantal 0 means no generators were given and none were added. That
                // is fatal, and every combination rule in the else branch is skipped.
                if (aantal == 0)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                        (int)TapwaterSysteem.TapwaterSysteemFoutNummer.geenopwekkers,
                        "Tapwater: er zijn geen opwekkers opgegeven"));
                }
                else
                {
                    if (individueelSysteem)
                    {
                        switch (typeIndividueel)
                        {
                            case OpwekkingTapwaterTypeIndividueel.individueelcompleet:
                            case OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem:
                                // Individual complete and solar systems allow one generator. Two
                                // are accepted only in three pairings, and everything else,
                                // including any three, is fatal.
                                if (aantal > 1)
                                {
                                    bool succes = false;
                                    if (aantal == 2)
                                    {
                                        // With microwkk plus ketel, the micro CHP is removed and
                                        // only the boiler remains, so [microwkk, ketel] becomes
                                        // [ketel].
                                        if (microwkk && ketel)
                                        {
                                            OpwekkerTapwater opwek = null;
                                            foreach (OpwekkerTapwater t in lijstOpwekkers)
                                            {
                                                if (t.Type == OpwekkerTapwater.OpwekkerTapwaterType.microwkk)
                                                {
                                                    opwek = t;
                                                }
                                            }
                                            if (opwek != null)
                                            {
                                                lijstOpwekkers.Remove(opwek);
                                                microwkk = false;
                                            }
                                            succes = true;
                                        }
                                        // A heat pump with an electric booster is accepted as it
                                        // is and both entries stay. The booster can still be
                                        // dropped later by the elekbijstook removal if
                                        // voldoendeGebouwWarmteweerstand stays true.
                                        if (warmtepompAanwezig)
                                        {
                                            if (elekBijstook)
                                            {
                                                succes = true;
                                            }
                                        }
                                        // With a heat pump plus a boiler, the heat pump is
                                        // removed: [warmtepomp, ketel] becomes [ketel], and
                                        // warmtepompAanwezig turns false before the solar rules
                                        // read it.
                                        if (warmtepompAanwezig && ketel)
                                        {
                                            OpwekkerTapwater opwek = null;
                                            foreach (OpwekkerTapwater t in lijstOpwekkers)
                                            {
                                                if (t.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
                                                {
                                                    opwek = t;
                                                }
                                            }
                                            if (opwek != null)
                                            {
                                                lijstOpwekkers.Remove(opwek);
                                                warmtepompAanwezig = false;
                                            }
                                            succes = true;
                                        }
                                    }
                                    if (!succes)
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.meeropwekkers,
                                            "Warm tapwater (individueel compleet of samengesteld met zonne-energiesysteem): er zijn meer dan 1 opwekkers opgegeven"));
                                    }
                                }
                                // The solar boiler type taken from the building limits the
                                // remaining generators. Preheater boilers need a boiler or a combi
                                // heat pump, gas-integrated ones need a boiler, and
                                // electric-integrated ones need an electric booster.
                                if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                                {
                                    if (typeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                                    {
                                        if (!ketel)
                                        {
                                            // A heat pump satisfies this rule only if it is still
                                            // present after the pairing step and its captured type
                                            // is combiwarmtepomp. Without a boiler, a plain heat
                                            // pump is fatal.
                                            if (!warmtepompAanwezig || typeWarmtepomp != OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp)
                                            {
                                                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                    (int)TapwaterSysteem.TapwaterSysteemFoutNummer.opwekkerszonneenergie,
                                                    "Warm tapwater (individueel samengesteld met zonne-energiesysteem): bij voorverwarmerzonneboilers alleen ketels of combiwarmtepompen als opwekker"));
                                            }
                                        }
                                    }
                                    if (typeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.zonneboilergas)
                                    {
                                        if (!ketel)
                                        {
                                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                (int)TapwaterSysteem.TapwaterSysteemFoutNummer.opwekkerszonneenergie,
                                                "Warm tapwater (individueel samengesteld met zonne-energiesysteem): bij zonneboilers met geintegreerde gasgestookte naverwarmer alleen ketels als opwekker"));
                                        }
                                    }
                                    if (typeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.zonneboilerelek)
                                    {
                                        if (!elekBijstook)
                                        {
                                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.opwekkerszonneenergie,
                                            "Warm tapwater (individueel samengesteld met zonne-energiesysteem): bij zonneboilers met geintegreerde elektrische naverwarmer alleen elektrische naverwarmer"));
                                        }
                                        // Clearing the flag here keeps the electric booster in the
                                        // list; otherwise it would be removed at the end even
                                        // though this boiler type requires it.
                                        voldoendeGebouwWarmteweerstand = false;
                                    }
                                }
                                break;
                            case OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp:
                                // A bivalent heat pump system needs exactly two generators. Three
                                // or more gives the more-than-two error and one gives the only-one
                                // error, since zero was handled earlier.
                                if (aantal != 2)
                                {
                                    if (aantal > 2)
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.meeropwekkers,
                                            "Warm tapwater (individueel samengesteld): er zijn meer dan 2 opwekkers opgegeven"));
                                    }
                                    else
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.geenopwekkers,
                                            "Warm tapwater (individueel samengesteld): er is maar 1 opwekker opgegeven"));
                                    }
                                }
                                else
                                {
                                    // The two must be a heat pump and a boiler, and the heat pump
                                    // must carry an afwijkend rendement. For example, [warmtepomp,
                                    // warmtepomp] fails because ketel stays false.
                                    if (!warmtepompAanwezig || !ketel)
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.bivalent,
                                            "Warm tapwater (individueel samengesteld): opwekkers niet goed opgegeven (warmtepomp en ketel)"));
                                    }
                                    else
                                    {
                                        if (!afwijkendrendement)
                                        {
                                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                (int)TapwaterSysteem.TapwaterSysteemFoutNummer.bivalent,
                                                "Warm tapwater (individueel samengesteld): warmtepomp opgeven met een kwaliteitsverklaring (bijlage A)"));
                                        }
                                    }
                                }
                                break;
                        }

                        // Cascading is disallowed for gas-integrated solar boilers and for
                        // bivalent heat pumps of type ketelvoorraadvat. typeBivalent here is the
                        // value captured from the heat pump during the scan, or ketelserie by
                        // default.
                        bool cascadetoegestaan = true;
                        if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                        {
                            if (typeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.zonneboilergas)
                            {
                                cascadetoegestaan = false;
                            }
                        }
                        if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp)
                        {
                            if (typeBivalent == OpwekkerTapwater.OpwekkerTapwaterTypeBivalenteWarmtepomp.ketelvoorraadvat)
                            {
                                cascadetoegestaan = false;
                            }
                        }
                        // Every boiler gets KetelVolgensTabel1916 equal to cascadetoegestaan. When
                        // cascading is disallowed, boilers that are not combi units with a given
                        // type also get a warning and a boiler type taken from their gas label:
                        // geen gives conventioneel, CW gives VR, HRCW gives HR100 and HRww gives
                        // HR107, and any other label leaves TypeKetel unchanged.
                        foreach (OpwekkerTapwater opw in lijstOpwekkers)
                        {
                            if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.ketel)
                            {
                                if (opw.CombiKetel && opw.TypeKetelOpgegeven)
                                {
                                    opw.KetelVolgensTabel1916 = cascadetoegestaan;
                                }
                                else
                                {
                                    opw.KetelVolgensTabel1916 = cascadetoegestaan;
                                    if (!cascadetoegestaan)
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.waarschuwing,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.warmwatertoestel,
                                            "Warm tapwater: type ketel (VR, HR-100, etc) niet te bepalen voor warmwatertoestel voor warm tapwater; geef hiervoor een combitoestel op met type ketel"));
                                        if (opw.GaskeurLabel == OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.geen)
                                        {
                                            opw.TypeKetel = OpwekkerTapwater.OpwekkerTapwaterTypeKetel.conventioneel;
                                        }
                                        if (opw.GaskeurLabel == OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.CW)
                                        {
                                            opw.TypeKetel = OpwekkerTapwater.OpwekkerTapwaterTypeKetel.VR;
                                        }
                                        if (opw.GaskeurLabel == OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.HRCW)
                                        {
                                            opw.TypeKetel = OpwekkerTapwater.OpwekkerTapwaterTypeKetel.HR100;
                                        }
                                        if (opw.GaskeurLabel == OpwekkerTapwater.OpwekkerTapwaterGaskeurLabel.HRww)
                                        {
                                            opw.TypeKetel = OpwekkerTapwater.OpwekkerTapwaterTypeKetel.HR107;
                                        }
                                    }
                                }
                            }
                        }

                        // Boilers, CHP and external delivery are collective-only generators. Any
                        // of them in an individual system is fatal, even if the pairing rules
                        // above passed.
                        if (elekboilergasboiler || wkk || externaanwezig)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                (int)TapwaterSysteem.TapwaterSysteemFoutNummer.individueel,
                                "Warm tapwater (individueel): opwekkers opgegeven voor collectieve systemen"));
                        }
                    }
                    else
                    {
                        // More than one preferent generator is not an error: all preferent flags
                        // are cleared, so two preferent entries both become non-preferent, and the
                        // power check below then finds no preferent generator.
                        if (aantalPreferent > 1)
                        {
                            foreach (OpwekkerTapwater temp in lijstOpwekkers)
                            {
                                temp.Preferent = false;
                            }
                        }
                        // With several generators, no generator keeps KetelVolgensTabel1916, and
                        // the single preferent generator needs a nominal power of at least 0.1. A
                        // CHP may meet this with an electrical power of at least 0.1 instead, so
                        // NominaalVermogen 0 with ElektrischVermogen 50 passes. With one
                        // generator, this block is skipped and the flag is left unchanged.
                        if (aantal > 1)
                        {
                            foreach (OpwekkerTapwater opw in lijstOpwekkers)
                            {
                                opw.KetelVolgensTabel1916 = false;
                                if (opw.Preferent && opw.NominaalVermogen < 0.1)
                                {
                                    if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.wkk)
                                    {
                                        if (opw.ElektrischVermogen < 0.1)
                                        {
                                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                (int)TapwaterSysteem.TapwaterSysteemFoutNummer.nominaalvermogen,
                                                "Tapwater: bij meer dan 1 opwekker nominaal vermogen van de preferente opwekker opgeven"));
                                        }
                                    }
                                    else
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.nominaalvermogen,
                                            "Tapwater: bij meer dan 1 opwekker nominaal vermogen van de preferente opwekker opgeven"));
                                    }
                                }
                            }
                        }

                        // Each collective type allows a specific mix of generator kinds, judged
                        // only from the flags set in the scan.
                        switch (typeCollectief)
                        {
                            case OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten:
                                // Direct heating needs at least one boiler, gas or electric, and
                                // neither a central generator nor external delivery.
                                if (!elekboilergasboiler || centraleOpwekker || externaanwezig)
                                {
                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                        (int)TapwaterSysteem.TapwaterSysteemFoutNummer.direct,
                                        "Warm tapwater (collectief direct): er zijn geen of andere dan elektroboilers/gasboilers opgegeven"));
                                }
                                break;
                            case OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten:
                                // Indirect heating rejects boilers and needs a central generator
                                // or external delivery, but not both. A heat pump must also carry
                                // an afwijkend rendement. The checks are chained, so only the
                                // first failing rule is reported.
                                if (elekboilergasboiler)
                                {
                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                        (int)TapwaterSysteem.TapwaterSysteemFoutNummer.indirect,
                                        "Warm tapwater (collectief indirect): niet de juiste opwekkers opgegeven voor een collectief indirect systeem"));
                                }
                                else
                                {
                                    if (!centraleOpwekker && !externaanwezig)
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.indirect,
                                            "Warm tapwater (collectief indirect): er zijn geen opwekkers opgegeven voor een collectief indirect systeem"));
                                    }
                                    else if (centraleOpwekker && externaanwezig == true)
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.indirect,
                                            "Warm tapwater (collectief indirect): er zijn naast externe warmteleveing andere opwekkers opgegeven"));
                                    }
                                    else if (warmtepompAanwezig && !afwijkendrendement)
                                    {
                                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                            (int)TapwaterSysteem.TapwaterSysteemFoutNummer.rendementwarmtepomp,
                                            "Warm tapwater (collectief indirect): geen forfaitaire waarden voor warmtepomp beschikbaar, geef een afwijkend rendement op"));
                                    }
                                }
                                break;
                            case OpwekkingTapwaterTypeCollectief.blokverwarming:
                                // Blokverwarming rejects boilers. With external delivery but no
                                // central generator, the type is switched to externelevering,
                                // which changes what TypeCollectief, SchrijfXml and
                                // SchrijfTekstUitvoer report afterwards. With neither kind
                                // present, no error is logged here.
                                if (elekboilergasboiler)
                                {
                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                        (int)TapwaterSysteem.TapwaterSysteemFoutNummer.blokverwarming,
                                        "Warm tapwater (blokverwarming met afleverset): opwekkers niet correct opgegeven, controleer deze"));
                                }
                                else if (!centraleOpwekker)
                                {
                                    if (externaanwezig)
                                    {
                                        typeCollectief = OpwekkingTapwaterTypeCollectief.externelevering;
                                    }
                                }
                                break;
                            case OpwekkingTapwaterTypeCollectief.externelevering:
                                // External delivery must be the only kind of generator: any boiler
                                // or central generator, or a missing external entry, is fatal.
                                if (elekboilergasboiler || centraleOpwekker || !externaanwezig)
                                {
                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                        (int)TapwaterSysteem.TapwaterSysteemFoutNummer.externelevering,
                                        "Warm tapwater (externe warmtelevering): externe warmtelevering niet goed opgegeven, controleer de opwekkers"));
                                }
                                break;
                        }
                        // keukengeiser is also set by microwkk in the scan, so both a kitchen
                        // geyser and a micro CHP are rejected here for collective systems.
                        if (keukengeiser)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                (int)TapwaterSysteem.TapwaterSysteemFoutNummer.microwkk,
                                "Warm tapwater (collectief): microWKK niet toegestaan"));
                        }
                    }

                    // Unless the flag was cleared, every elekbijstook generator is removed. Each
                    // pass removes the first one found, and the loop ends after a pass finds none,
                    // so [ketel, elekbijstook, elekbijstook] takes three passes and ends as
                    // [ketel]. Removal happens after each foreach finishes, because changing a
                    // List during its enumeration throws.
                    if (voldoendeGebouwWarmteweerstand)
                    {
                        bool gevonden = true;
                        while (gevonden)
                        {
                            OpwekkerTapwater opw = null;
                            foreach (OpwekkerTapwater t in lijstOpwekkers)
                            {
                                if (t.Type == OpwekkerTapwater.OpwekkerTapwaterType.elekbijstook)
                                {
                                    if (opw == null)
                                    {
                                        opw = t;
                                    }
                                }
                            }
                            if (opw != null)
                            {
                                lijstOpwekkers.Remove(opw);
                            }
                            else
                            {
                                gevonden = false;
                            }
                        }
                    }
                }

                // Storage vessels and pipes are checked only for collective indirect storage with
                // detailed losses; in every other configuration these lists are not checked here.
                if (!individueelSysteem)
                {
                    if (typeCollectief == OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                    {
                        if (!verliezenForfaitair)
                        {
                            foreach (VoorraadVat voorraadVat in lijstVoorraadVaten)
                            {
                                voorraadVat.Controle();
                            }
                            foreach (LeidingTapwater leidingTapwater in lijstLeidingen)
                            {
                                leidingTapwater.Controle(false);
                            }
                        }
                    }
                }

                // Every remaining generator checks itself using the building's existing-building
                // flag and the system type. This runs even when the combination rules above logged
                // fatal errors, so both sets of messages are collected.
                foreach (OpwekkerTapwater opw in lijstOpwekkers)
                {
                    opw.Controle(gebouw.BestaandeBouw, individueelSysteem, typeIndividueel);
                }

                // The result covers every error collected so far, including those logged by the
                // generators, vessels and pipes.
                if (FoutAfhandeling.Instantie.IsFataleFout())
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// schrijf XML
        /// </summary>
        /// <param name="bestaandeBouw"></param>
        /// <param name="individueelSysteem"></param>
        /// <returns></returns>
        public bool SchrijfXml(bool bestaandeBouw, bool individueelSysteem)
        {
            // Writes the same layout LeesXml reads, plus TypeBivalent, solar system lists built
            // from lijstZonnesystemen, and the generators. Each successful SchrijfElement is
            // closed by a MaakOuderActief so the nesting stays balanced.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterOpwekking))
            {
                if (individueelSysteem)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeIndividueel, (int)typeIndividueel);
                    // The solar numbers come from the objects in lijstZonnesystemen, not from
                    // lijstZonnesysteemNummers, and the container is written only when that list
                    // is not empty.
                    if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                    {
                        if (lijstZonnesystemen.Any())
                        {
                            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ZonneEnergieSystemen))
                            {
                                foreach (ZonneEnergieSysteem system in lijstZonnesystemen)
                                {
                                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ZonneEnergieSysteem))
                                    {
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, system.Nummer);
                                        XmlParser.Parser.MaakOuderActief();
                                    }
                                }
                                XmlParser.Parser.MaakOuderActief();
                            }
                        }
                    }
                    // This is the value captured from the heat pump in Controle, or ketelserie if
                    // Controle never set it.
                    if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeBivalent, (int)typeBivalent);
                    }
                }
                else
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeCollectief, (int)typeCollectief);
                    if (typeCollectief == OpwekkingTapwaterTypeCollectief.blokverwarming ||
                        typeCollectief == OpwekkingTapwaterTypeCollectief.externelevering)
                    {
                        // The Afleverset flag is written for blokverwarming too, although LeesXml
                        // ignores it there and forces true.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Afleverset, afleversetAanwezig);
                        if (afleversetAanwezig)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerVerwarmingsSysteem, nummerVerwarmingsSysteem);
                            // zonneEnergieSysteemAanwezig is computed by Controle. Before Controle
                            // has run it is false, so no solar systems are written for collective
                            // systems.
                            if (zonneEnergieSysteemAanwezig)
                            {
                                if (lijstZonnesystemen.Any())
                                {
                                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ZonneEnergieSystemen))
                                    {
                                        foreach (ZonneEnergieSysteem system in lijstZonnesystemen)
                                        {
                                            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ZonneEnergieSysteem))
                                            {
                                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, system.Nummer);
                                                XmlParser.Parser.MaakOuderActief();
                                            }
                                        }
                                        XmlParser.Parser.MaakOuderActief();
                                    }
                                }
                            }
                        }
                    }
                    if (typeCollectief == OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                    {
                        if (XmlParser.Parser.SchrijfElement(EigenschapNamen.CollectiefSysteemIndirect))
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VerliezenForfaitair, verliezenForfaitair);
                            if (verliezenForfaitair)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.IsolatieDikte, (int)isolatieDikte);
                            }
                            else
                            {
                                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ExterneWarmtewisselaar))
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ExterneWarmtewisselaarAanwezig, externeWarmtewisselaar);
                                    if (externeWarmtewisselaar)
                                    {
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GegevensBekend, gegevensWarmtewisselaarBekend);
                                        if (gegevensWarmtewisselaarBekend)
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VerliesVermogen, verliesVermogen);
                                        }
                                        else
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VermogenWarmtewisselaar, vermogenWarmtewisselaar);
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WarmtewisselaarGeisoleerd, warmtewisselaarGeisoleerd);
                                        }
                                    }
                                    XmlParser.Parser.MaakOuderActief();
                                }
                            }
                            XmlParser.Parser.MaakOuderActief();
                        }
                    }
                    // Direct and indirect storage write their solar systems under the same
                    // conditions as the delivery-set case above.
                    if (typeCollectief == OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten ||
                        typeCollectief == OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                    {
                        if (zonneEnergieSysteemAanwezig)
                        {
                            if (lijstZonnesystemen.Any())
                            {
                                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ZonneEnergieSystemen))
                                {
                                    foreach (ZonneEnergieSysteem system in lijstZonnesystemen)
                                    {
                                        if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ZonneEnergieSysteem))
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, system.Nummer);
                                            XmlParser.Parser.MaakOuderActief();
                                        }
                                    }
                                    XmlParser.Parser.MaakOuderActief();
                                }
                            }
                        }
                    }
                }
                // Preferent generators are written first, then the rest, each group in list order:
                // [A, B preferent, C] is written as B, A, C. The Nummer values assigned in
                // Controle are not changed by this order.
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterOpwekkers))
                {
                    foreach (OpwekkerTapwater opw in lijstOpwekkers)
                    {
                        if (opw.Preferent)
                        {
                            opw.SchrijfXml(bestaandeBouw, individueelSysteem, typeIndividueel);
                        }
                    }
                    foreach (OpwekkerTapwater opw in lijstOpwekkers)
                    {
                        if (!opw.Preferent)
                        {
                            opw.SchrijfXml(bestaandeBouw, individueelSysteem, typeIndividueel);
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                XmlParser.Parser.MaakOuderActief();
            }
            // False reports a fatal error anywhere in the shared collector, not only one from
            // writing.
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// schrijf resultaten
        /// </summary>
        /// <param name="tapsysteem"></param>
        /// <returns></returns>
        public bool SchrijfResultaten(TapwaterSysteem tapsysteem)
        {
            // Writes the two yearly renewable-energy totals from the given TapwaterSysteem, each
            // passed through Afronding.Afronden with 0. It then writes every generator's results
            // in plain list order, without the preferent-first order of SchrijfXml.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterOpwekking))
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.DuurzameEnergie, Afronding.Afronden(tapsysteem.GetJaarlijkseDuurzameEnergie(), 0));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieDuurzameOpwekking, Afronding.Afronden(tapsysteem.GetJaarlijkseDuurzameTapwaterOpwekking(), 0));
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterOpwekkers))
                {
                    foreach (OpwekkerTapwater opw in lijstOpwekkers)
                    {
                        opw.SchrijfResultaten();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// schrijf invoer generieke XML
        /// </summary>
        /// <param name="individueelSysteem"></param>
        /// <returns></returns>
        public bool SchrijfInvoerGeneriekeXML(bool individueelSysteem)
        {
            // Only the generators contribute here, in list order; the type and heat exchanger
            // settings of this class are not written.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterOpwekking))
            {
                foreach (OpwekkerTapwater opw in lijstOpwekkers)
                {
                    opw.SchrijfInvoerGeneriekeXML(individueelSysteem);
                }
                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// schrijf tekstuitvoer
        /// </summary>
        /// <param name="individueelSysteem"></param>
        /// <param name="writer"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public bool SchrijfTekstUitvoer(bool individueelSysteem, StreamWriter writer, CultureInfo culture)
        {
            // Writes readable text in which leading spaces show the nesting. It never consults the
            // error collector and always returns true, and culture is used only by the generators.
            if (individueelSysteem)
            {
                if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.individueelcompleet)
                {
                    writer.WriteLine("    individueel compleet toestel");
                }
                if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                {
                    writer.WriteLine("    individueel samengesteld met een zonne-energiesysteem");
                    if (lijstZonnesystemen.Any())
                    {
                        foreach (ZonneEnergieSysteem system in lijstZonnesystemen)
                        {
                            writer.WriteLine("        zonne-energiesysteem {0}", system.Nummer);
                        }
                    }
                }
                if (typeIndividueel == OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp)
                {
                    writer.WriteLine("    individueel samengesteld met een bivalente warmtepomp");
                    // Any typeBivalent other than ketelserie prints the storage-vessel line.
                    if (typeBivalent == OpwekkerTapwater.OpwekkerTapwaterTypeBivalenteWarmtepomp.ketelserie)
                    {
                        writer.WriteLine("      de bij- en naverwarmer is in serie opgesteld");
                    }
                    else
                    {
                        writer.WriteLine("      de bij- en naverwarmer draagt warmte over aan het voorraadvat");

                    }
                }
            }
            else
            {
                if (typeCollectief == OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten)
                {
                    writer.WriteLine("    collectief direct verwarmde voorraadvaten");
                }
                if (typeCollectief == OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                {
                    writer.WriteLine("    collectief indirect verwarmde voorraadvaten");
                    if (verliezenForfaitair)
                    {
                        writer.WriteLine("      verliezen warmwatervoorraad, leidingwerk en eventuele externe warmtewisselaar forfaitair");
                        // Exactly one isolation line is printed for the values 0 to 2, and an
                        // out-of-range value prints none.
                        if (isolatieDikte == OpwekkingTapwaterIsolatieDikte.zonder)
                        {
                            writer.WriteLine("      geen isolatie rond de warmwatervoorraad, leidingwerk en eventuele externe warmtewisselaar");
                        }
                        if (isolatieDikte == OpwekkingTapwaterIsolatieDikte.isolatie10mm)
                        {
                            writer.WriteLine("      minimaal 10 mm isolatie rond de warmwatervoorraad, leidingwerk en eventuele externe warmtewisselaar");
                        }
                        if (isolatieDikte == OpwekkingTapwaterIsolatieDikte.isolatie20mm)
                        {
                            writer.WriteLine("      minimaal 20 mm isolatie rond de warmwatervoorraad, leidingwerk en eventuele externe warmtewisselaar");
                        }
                    }
                    else
                    {
                        writer.WriteLine("      verliezen warmwatervoorraad en eventuele externe warmtewisselaar gedetailleerd");
                    }
                }
                // For collective storage, solar systems are listed only when Controle found a
                // valid number and the object list is not empty. Blokverwarming and
                // externelevering print theirs below without a heading.
                if (typeCollectief == OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten ||
                    typeCollectief == OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                {
                    if (zonneEnergieSysteemAanwezig)
                    {
                        if (lijstZonnesystemen.Any())
                        {
                            writer.WriteLine("      Zonne-energiesystemen:");
                            foreach (ZonneEnergieSysteem system in lijstZonnesystemen)
                            {
                                writer.WriteLine("        zonne-energiesysteem {0}", system.Nummer);
                            }
                        }
                    }
                }
                if (typeCollectief == OpwekkingTapwaterTypeCollectief.blokverwarming)
                {
                    writer.WriteLine("    blokverwarming met afleverset");
                    if (zonneEnergieSysteemAanwezig)
                    {
                        if (lijstZonnesystemen.Any())
                        {
                            foreach (ZonneEnergieSysteem system in lijstZonnesystemen)
                            {
                                writer.WriteLine("        zonne-energiesysteem {0}", system.Nummer);
                            }
                        }
                    }
                }
                if (typeCollectief == OpwekkingTapwaterTypeCollectief.externelevering)
                {
                    // externelevering without a delivery set prints no solar systems, even when
                    // some exist.
                    if (afleversetAanwezig)
                    {
                        writer.WriteLine("    collectief externe levering met afleverset");
                        if (zonneEnergieSysteemAanwezig)
                        {
                            if (lijstZonnesystemen.Any())
                            {
                                foreach (ZonneEnergieSysteem system in lijstZonnesystemen)
                                {
                                    writer.WriteLine("        zonne-energiesysteem {0}", system.Nummer);
                                }
                            }
                        }
                    }
                    else
                    {
                        writer.WriteLine("    collectief externe levering");
                    }
                }
            }
            // Generators are printed in the same preferent-first order as SchrijfXml, and each one
            // receives this instance as context.
            writer.WriteLine("    Opwekkers");
            foreach (OpwekkerTapwater opw in lijstOpwekkers)
            {
                if (opw.Preferent)
                {
                    opw.SchrijfTekstUitvoer(writer, culture, individueelSysteem, this);
                }
            }
            foreach (OpwekkerTapwater opw in lijstOpwekkers)
            {
                if (!opw.Preferent)
                {
                    opw.SchrijfTekstUitvoer(writer, culture, individueelSysteem, this);
                }
            }
            return true;
        }

        /// <summary>
        /// get typeIndividueel
        /// </summary>
        public OpwekkingTapwaterTypeIndividueel TypeIndividueel
        {
            get
            {
                return typeIndividueel;
            }
        }

        /// <summary>
        /// get typeCollectief
        /// </summary>
        public OpwekkingTapwaterTypeCollectief TypeCollectief
        {
            get
            {
                // After Controle, this can return externelevering for a system that was read as
                // blokverwarming.
                return typeCollectief;
            }
        }

        /// <summary>
        /// get afleverset
        /// </summary>
        public bool AfleversetAanwezig
        {
            get
            {
                return afleversetAanwezig;
            }
        }

        /// <summary>
        /// get/set systeemIndeling
        /// </summary>
        public  OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling SysteemIndeling
        {
            get
            {
                return systeemIndeling;
            }
            set
            {
                // This setter is the only way systeemIndeling changes after construction; its
                // default is HT.
                systeemIndeling = value;
            }
        }

        /// <summary>
        /// get nummerVerwarmingsSysteem
        /// </summary>
        public int NummerVerwarmingsSysteem
        {
            get
            {
                // Stays 0 unless it was read with a delivery set, in which case Controle requires
                // 1 or more.
                return nummerVerwarmingsSysteem;
            }
        }

        /// <summary>
        /// get verliezenForfaitair
        /// </summary>
        public bool VerliezenForfaitair
        {
            get
            {
                return verliezenForfaitair;
            }
        }

        /// <summary>
        /// get isolatieDikte
        /// </summary>
        public OpwekkingTapwaterIsolatieDikte IsolatieDikte
        {
            get
            {
                return isolatieDikte;
            }
        }

        /// <summary>
        /// get externeWarmtewisselaar
        /// </summary>
        public bool ExterneWarmtewisselaar
        {
            get
            {
                return externeWarmtewisselaar;
            }
        }

        /// <summary>
        /// get gegevensWarmtewisselaarbekend
        /// </summary>
        public bool GegevensWarmtewisselaarBekend
        {
            get
            {
                return gegevensWarmtewisselaarBekend;
            }
        }

        /// <summary>
        /// get verliesVermogen
        /// </summary>
        public double VerliesVermogen
        {
            get
            {
                // After Controle this is never negative on the detailed external-exchanger path,
                // because negative values are clamped to 0.
                return verliesVermogen;
            }
        }

        /// <summary>
        /// get vermogenWarmtewisselaar
        /// </summary>
        public double VermogenWarmtewisselaar
        {
            get
            {
                return vermogenWarmtewisselaar;
            }
        }

        /// <summary>
        /// get warmtewisselaarGeisoleerd
        /// </summary>
        public bool WarmtewisselaarGeisoleerd
        {
            get
            {
                return warmtewisselaarGeisoleerd;
            }
        }

        /// <summary>
        /// get Opwekkers
        /// </summary>
        public List<OpwekkerTapwater> Opwekkers
        {
            get
            {
                // Returns the live list, not a copy, so a caller that adds or removes entries
                // changes what Controle checks and what the writers output.
                return lijstOpwekkers;
            }
        }
        /// <summary>
        /// get VoorraadVaten
        /// </summary>
        public List<VoorraadVat> VoorraadVaten
        {
            get
            {
                return lijstVoorraadVaten;
            }
        }
        /// <summary>
        /// get Leidingen
        /// </summary>
        public List<LeidingTapwater> Leidingen 
        {
            get
            {
                return lijstLeidingen;
            }
        }
        /// <summary>
        /// get ZonnesysteemNummers
        /// </summary>
        public List<int> ZonnesysteemNummers
        {
            get
            {
                // Raw numbers as read, including invalid ones below 1, which only Controle
                // reports.
                return lijstZonnesysteemNummers;
            }
        }
        /// <summary>
        /// get zonneEnergieSysteemAanwezig
        /// </summary>
        public bool ZonneEnergieSysteemAanwezig
        {
            get
            {
                // False until Controle runs; after that, true only if a number of 1 or more was
                // read.
                return zonneEnergieSysteemAanwezig;
            }
        }
        /// <summary>
        /// get typeZonneboiler
        /// </summary>
        public  ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler TypeZonneboiler
        {
            get
            {
                // Keeps the default voorverwarmerzonneboiler unless Controle matched an individual
                // solar system in the building.
                return typeZonneboiler;
            }
        }
        /// <summary>
        /// get Zonnesystemen
        /// </summary>
        public List<ZonneEnergieSysteem> Zonnesystemen
        {
            get
            {
                // A live list that the writers use for solar numbers; nothing in this class fills
                // it.
                return lijstZonnesystemen;
            }
        }
    }
}
