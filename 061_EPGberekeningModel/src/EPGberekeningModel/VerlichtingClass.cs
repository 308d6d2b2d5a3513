/*
 * Holds the lighting input of one calculation zone, reads it from and writes it to XML through the
 * shared XmlParser, checks it, and keeps the factors derived from it. Input is read only for
 * utility or combined buildings. The building's flat-rate lighting flag picks the switching field
 * that applies: the flat-rate enum when it is set, and otherwise the detailed enum plus daylight
 * sector data. RekenwaardenRegelingen sets the presence and usage factors; the other factors and
 * power totals are held here but arrive through property setters. MaakLijstArmaturenUitvoer merges
 * the input armatures into the output list that SchrijfXml and SchrijfTekstUitvoer print, so that
 * list must be built before those run. The read, check and XML write methods return false when the
 * FoutAfhandeling singleton holds a fatal error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
    /// <summary>
    /// Fields suffixed 70 and the daylight fields are input, while the f-prefixed fields and the
    /// two power totals are calculation results kept for output.
    /// </summary>
    internal class VerlichtingClass
    {
        /// <summary>
        /// XML element names used by LeesXml and SchrijfXml; the generic XML writer uses its own
        /// Dutch literal names instead of these.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Verlichting = "Lighting";
            public const string Afgezogen = "VerlichtingsArmaturenAfgezogen";
            public const string Aansturing = "AansturingRegeling";
            public const string AanwezigheidsDetectie = "AanwezigheidsDetectie";
            public const string SchakelSysteem = "SchakelSysteem";
            public const string SchakelSysteemForfaitair = "SchakelSysteemForfaitair";
            public const string DaglichtSector = "DaglichtSector";
            public const string DaglichtOppervlakte = "DaglichtOppervlakte";
            public const string Armaturen = "Armatures";
        }

        /// <summary>
        /// Detailed switching systems, stored in XML as these integers; values 1, 2 and 5 are the
        /// daylight systems, and only with them is the daylight sector read, checked and written.
        /// </summary>
        public enum VerlichtingSchakelSysteem
        {
            veegpulsEnDaglicht = 1,
            daglicht = 2,
            veegpuls = 3,
            vertrek = 4,
            vertrekgevel = 5,
            centraal = 6
        }

        /// <summary>
        /// Flat-rate switching systems have their own numbering: veegpuls is 1 here but 3 in the
        /// detailed enum, so a value must not be cast from one enum to the other.
        /// </summary>
        public enum VerlichtingSchakelSysteemForfaitair
        {
            veegpuls = 1,
            vertrek = 2,
            centraal = 3
        }

        /// <summary>
        /// Error numbers passed to FoutMelding; Controle uses only the first two.
        /// </summary>
        public enum VerlichtingFoutNummer
        {
            schakelsysteemforfaitair = 550,
            schakelsysteem = 551,
            eenheid = 552,
            vermogen = 553
        }

        /// <summary>
        /// Input flag that RekenwaardenRegelingen turns into foD.
        /// </summary>
        private bool aanwezigheidsDetectie70;                           // aanwezigheid
        private bool aansturing70;                                      // gestuurd met regeling
        /// <summary>
        /// Both switching fields start as centraal, and RekenwaardenRegelingen forces the active
        /// one back to centraal when there is no control.
        /// </summary>
        private VerlichtingSchakelSysteem schakelSysteem;               // als aansturing en niet forfaitair
        private VerlichtingSchakelSysteemForfaitair schakelSysteemForfaitair;
        private bool daglichtSector;                                    // als aansturing en niet forfaitair
        /// <summary>
        /// Read, checked and written only when daglichtSector is true and the detailed system is
        /// one of the daylight systems.
        /// </summary>
        private double daglichtOppervlakte;                             // [m2]
        private bool afgezogen70;                                       // arm.afgezogen en niet forfaitair
        /// <summary>
        /// Input armatures, kept apart from lijstArmaturenUitvoer, which holds merged copies.
        /// </summary>
        private List<Armatuur> lijstArmaturen;                          // invoer armaturen

        /// <summary>
        /// foD and foN are set by RekenwaardenRegelingen; the remaining factors and totals are only
        /// zeroed in this class and get their values through the property setters.
        /// </summary>
        private double foD;
        private double foN;
        private double fD;
        private double fdayl;
        private double fDdayl;
        private double fDart;
        private double pntot;                                           // [W]
        private double pnBijlageJ;                                      // [W]

        /// <summary>
        /// Filled only by MaakLijstArmaturenUitvoer and read by SchrijfXml and SchrijfTekstUitvoer.
        /// </summary>
        private List<Armatuur> lijstArmaturenUitvoer;                   // gegevens armaturen voor uitvoer

        /// <summary>
        /// Constructor die verlichting initialiseert. 
        /// </summary>
        public VerlichtingClass()
        {
            aanwezigheidsDetectie70 = false;
            aansturing70 = false;
            schakelSysteem = VerlichtingSchakelSysteem.centraal;
            schakelSysteemForfaitair = VerlichtingSchakelSysteemForfaitair.centraal;
            daglichtSector = false;
            daglichtOppervlakte = 0.0;
            afgezogen70 = false;
            lijstArmaturen = new List<Armatuur>();

            foD = 0.0;
            foN = 0.0;
            fD = 0.0;
            fdayl = 0.0;
            fDdayl = 0.0;
            fDart = 0.0;
            pntot = 0.0;
            pnBijlageJ = 0.0;

            lijstArmaturenUitvoer = new List<Armatuur>();
        }

        /// <summary>
        /// Lees invoer van Parser Xml-bestand.
        /// </summary>
        /// <param name="gebouw">Het gebouw</param>
        /// <returns><b>true</b> bij goed verlopen, anders <b>false</b></returns>
        public bool LeesXml(Gebouw gebouw)
        {
            // The Lighting element is entered here and left again by MaakOuderActief below
            // whatever the building type, so for other types every field keeps its constructor
            // default.
            if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.Verlichting))
            {
                if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AanwezigheidsDetectie))
                    {
                        aanwezigheidsDetectie70 = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Aansturing))
                    {
                        aansturing70 = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    // Switching data is read only when control is on; otherwise both switching
                    // fields keep their default of centraal.
                    if (aansturing70)
                    {
                        // The building's flat-rate flag decides which enum is read, so only one of
                        // the two switching fields ever comes from input.
                        if (gebouw.VerlichtingForfaitair)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.SchakelSysteemForfaitair))
                            {
                                // The cast accepts any integer, including values outside the enum;
                                // Controle reports those as a warning.
                                schakelSysteemForfaitair = (VerlichtingSchakelSysteemForfaitair)
                                    XmlParser.Parser.LeesIntWaardeActieveElement();
                            }
                        }
                        else
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.SchakelSysteem))
                            {
                                schakelSysteem = (VerlichtingSchakelSysteem)XmlParser.Parser.LeesIntWaardeActieveElement();
                            }

                            // The test uses the value just read, or the default centraal when the
                            // element is absent, in which case no daylight data is read.
                            if (schakelSysteem == VerlichtingSchakelSysteem.veegpulsEnDaglicht ||
                                schakelSysteem == VerlichtingSchakelSysteem.daglicht ||
                                schakelSysteem == VerlichtingSchakelSysteem.vertrekgevel)
                            {
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.DaglichtSector))
                                {
                                    daglichtSector = XmlParser.Parser.LeesBoolWaardeActieveElement();
                                }

                                // Example: with DaglichtSector false, daglichtOppervlakte stays
                                // 0.0 even when the area element is present.
                                if (daglichtSector &&
                                    XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.DaglichtOppervlakte))
                                {
                                    daglichtOppervlakte = XmlParser.Parser.LeesRealWaardeActieveElement();
                                }
                            }
                        }
                    }

                    // Armature extraction is read only for detailed lighting.
                    if (!gebouw.VerlichtingForfaitair)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Afgezogen))
                        {
                            afgezogen70 = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                    }
                }

                // Undoes the activation of the Lighting element, so the parser is back at the
                // parent element for the caller.
                XmlParser.Parser.MaakOuderActief();
            }

            // The check looks at every fatal error the handler holds, including any recorded
            // before this call.
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Controle van invoer. Bij fatale fout wordt 'false' geretourneerd.
        /// </summary>
        /// <param name="gebouw">Het gebouw</param>
        /// <returns><b>true</b> bij goed verlopen, anders <b>false</b></returns>
        public bool Controle(Gebouw gebouw)
        {
            // Nothing is checked for other building types, matching what LeesXml reads.
            if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                if (aansturing70)
                {
                    if (gebouw.VerlichtingForfaitair)
                    {
                        // Catches cast values outside 1 to 3; the message is only a warning, so on
                        // its own it does not make the method return false.
                        if (schakelSysteemForfaitair < VerlichtingSchakelSysteemForfaitair.veegpuls ||
                            schakelSysteemForfaitair > VerlichtingSchakelSysteemForfaitair.centraal)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                FoutMelding.FoutType.waarschuwing, (int)VerlichtingFoutNummer.schakelsysteemforfaitair,
                                "Verlichting rekenzone: schakelsysteem verlichting (forfaitair) niet goed opgegeven"));
                        }
                    }
                    else
                    {
                        // The valid range is 1 to 6. Example: an input of 7 gives this warning,
                        // matches none of the daylight cases below, and leaves the daylight area
                        // as read.
                        if (schakelSysteem < VerlichtingSchakelSysteem.veegpulsEnDaglicht ||
                            schakelSysteem > VerlichtingSchakelSysteem.centraal)
                        {
                            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(
                                FoutMelding.FoutType.waarschuwing, (int)VerlichtingFoutNummer.schakelsysteem,
                                "Verlichting rekenzone: schakelsysteem verlichting (niet forfaitair) niet goed opgegeven"));
                        }

                        if (schakelSysteem == VerlichtingSchakelSysteem.veegpulsEnDaglicht ||
                            schakelSysteem == VerlichtingSchakelSysteem.daglicht ||
                            schakelSysteem == VerlichtingSchakelSysteem.vertrekgevel)
                        {
                            // A negative area is set to zero without any message.
                            if (daglichtSector && daglichtOppervlakte < 0.0)
                            {
                                daglichtOppervlakte = 0.0;
                            }
                        }
                    }
                }

                // Armatures are checked only for detailed lighting; with flat-rate lighting their
                // input is not examined here.
                if (!gebouw.VerlichtingForfaitair)
                {
                    // controle armaturen
                    foreach (Armatuur a in lijstArmaturen)
                    {
                        a.Controle();
                    }
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Schrijven in XML-uitvoerbestand. Bij fatale fout wordt 'false' geretourneerd.
        /// </summary>
        /// <param name="gebouw">Het gebouw</param>
        /// <param name="woonfunctie">Is <b>true</b> als het gebouw een woonfunctie is</param>
        /// <returns><b>true</b> bij goed verlopen, anders <b>false</b></returns>
        public bool SchrijfXml(Gebouw gebouw, bool woonfunctie)
        {
            // Residential use writes nothing, but the fatal-error check below still runs.
            if (!woonfunctie)
            {
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Verlichting))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AanwezigheidsDetectie, aanwezigheidsDetectie70);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Aansturing, aansturing70);
                    // The switching and daylight elements follow the same conditions as in LeesXml
                    // on control, the flat-rate flag and the daylight systems, unlike the two
                    // flags above, which are always written.
                    if (aansturing70)
                    {
                        if (gebouw.VerlichtingForfaitair)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SchakelSysteemForfaitair,
                                (int)schakelSysteemForfaitair);
                        }
                        else
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SchakelSysteem, (int)schakelSysteem);
                            if (schakelSysteem == VerlichtingSchakelSysteem.veegpulsEnDaglicht ||
                                schakelSysteem == VerlichtingSchakelSysteem.daglicht ||
                                schakelSysteem == VerlichtingSchakelSysteem.vertrekgevel)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.DaglichtSector, daglichtSector);
                                if (daglichtSector)
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                        EigenschapNamen.DaglichtOppervlakte, daglichtOppervlakte);
                                }
                            }
                        }
                    }

                    if (!gebouw.VerlichtingForfaitair)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Afgezogen, afgezogen70);
                    }

                    // Writes the merged output list, not the input list, so the loop writes no
                    // armatures unless MaakLijstArmaturenUitvoer ran first.
                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Armaturen))
                    {
                        foreach (Armatuur a in lijstArmaturenUitvoer)
                        {
                            a.SchrijfXml();
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }

                    // These three values use literal names that are not in EigenschapNamen and
                    // come after the armatures.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LightingOnFlatRateBasis", gebouw.VerlichtingForfaitair);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Pntot", pntot);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PnBijlageJ", pnBijlageJ);

                    XmlParser.Parser.MaakOuderActief();
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes lighting in a separate generic format, with Dutch element names and text labels
        /// for the switching system. The sector area and total power come from the caller rather
        /// than from fields.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXml(bool verlichtingForfaitair, double ASector, double Pntot)
        {
            if (XmlParser.Parser.SchrijfElement("Verlichting"))
            {
                if (!verlichtingForfaitair)
                {
                    // True/false values go through a separate parser call, and extraction is again
                    // written only for detailed lighting.
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Armatuurafzuiging", afgezogen70);
                }
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Aanwezigheidsdetectie", aanwezigheidsDetectie70);
                // AdaylForfaitair is written as true whatever daylight data this object holds.
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("AdaylForfaitair", true);

                // A single Sector element is written. The nesting Verlichting, Sectoren, Sector is
                // closed by the three MaakOuderActief calls below, innermost first.
                if (XmlParser.Parser.SchrijfElement("Sectoren"))
                {
                    if (XmlParser.Parser.SchrijfElement("Sector"))
                    {
                        if (verlichtingForfaitair)
                        {
                            // Each enum member has a case, so only a value outside the enum leaves
                            // out the RegelingVerlichting element; the same holds for the detailed
                            // switch below.
                            switch (schakelSysteemForfaitair)
                            {
                                case VerlichtingSchakelSysteemForfaitair.veegpuls:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Veegpulsschakeling");
                                    break;

                                case VerlichtingSchakelSysteemForfaitair.vertrek:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Vertrekschakeling");
                                    break;

                                case VerlichtingSchakelSysteemForfaitair.centraal:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Centraal aan/uit");
                                    break;
                            }
                        }
                        else
                        {
                            switch (schakelSysteem)
                            {
                                case VerlichtingSchakelSysteem.veegpuls:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Veegpulsschakeling");
                                    break;

                                case VerlichtingSchakelSysteem.vertrek:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Vertrekschakeling");
                                    break;

                                case VerlichtingSchakelSysteem.centraal:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Centraal aan/uit");
                                    break;

                                case VerlichtingSchakelSysteem.veegpulsEnDaglicht:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Veegpuls/daglichtschakeling");
                                    break;

                                case VerlichtingSchakelSysteem.daglicht:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Daglichtschakeling");
                                    break;

                                case VerlichtingSchakelSysteem.vertrekgevel:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("RegelingVerlichting", "Vertrekschakeling, gevelzone aan/uit");
                                    break;
                            }
                        }
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ASector", ASector);

                        // Spec geinstalleerd vermogen
                        double pnspec = 0.0;
                        // Guards the division against a zero or tiny area. Example: Pntot 1200 W
                        // over ASector 100 m2 gives Pnspec 12, while ASector 0.05 gives 0.
                        if (ASector > 0.1)
                        {
                            pnspec = Pntot / ASector;
                        }
                        if (verlichtingForfaitair)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Pnspec", pnspec);
                        }
                        else
                        {
                            if (schakelSysteem == VerlichtingSchakelSysteem.veegpulsEnDaglicht ||
                                schakelSysteem == VerlichtingSchakelSysteem.daglicht ||
                                schakelSysteem == VerlichtingSchakelSysteem.vertrekgevel)
                            {
                                // The daylight area is derived from the fraction fdayl and the
                                // caller's area, not from daglichtOppervlakte. Example: fdayl 0.3
                                // and ASector 100 give ADayl 30.
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ADayl", fdayl * ASector);
                            }
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Pnspec", pnspec);
                            // FDart and FDdayl are written only for detailed lighting, with the
                            // values last set through their properties.
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("FDart", fDart);
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("FDdayl", fDdayl);
                        }

                        XmlParser.Parser.MaakOuderActief(); // naar Verlichting/Sectoren
                    }

                    XmlParser.Parser.MaakOuderActief(); // naar Verlichting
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
        /// Schrijven van de verlichting naar een tekstbestand. Bij fatale fout wordt 'false' geretourneerd.
        /// </summary>
        /// <param name="verlichtingForfaitair">Verlichting wordt forfaitair berekend</param>
        /// <param name="writer">Tekstbestand</param>
        /// <param name="culture">Cultuur</param>
        /// <returns><b>true</b>, altijd</returns>
        public bool SchrijfTekstUitvoer(bool verlichtingForfaitair, StreamWriter writer, CultureInfo culture)
        {
            writer.WriteLine();
            writer.WriteLine("    Verlichting");
            // The extraction line appears only for detailed lighting, as in both XML writers.
            if (!verlichtingForfaitair)
            {
                writer.WriteLine("      Armaturen afgezogen            : {0}", afgezogen70 ? "ja" : "nee");
            }
            writer.WriteLine("      Aanwezigheidsdetectie          : {0}", aanwezigheidsDetectie70 ? "ja" : "nee");
            writer.WriteLine("      Aangestuurd door een regeling  : {0}", aansturing70 ? "ja" : "nee");
            // The switching system is printed only when control is on, even though the generic XML
            // writer writes it without that condition.
            if (aansturing70)
            {
                if (verlichtingForfaitair)
                {
                    // A value outside the enum prints no switching line at all.
                    switch (schakelSysteemForfaitair)
                    {
                        case VerlichtingSchakelSysteemForfaitair.veegpuls:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "veegpulsschakeling");
                            break;

                        case VerlichtingSchakelSysteemForfaitair.vertrek:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "vertrekschakeling");
                            break;

                        case VerlichtingSchakelSysteemForfaitair.centraal:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "centraal aan/uit");
                            break;
                    }
                }
                else
                {
                    switch (schakelSysteem)
                    {
                        case VerlichtingSchakelSysteem.veegpulsEnDaglicht:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "veegpulsschakeling in combinatie met daglichtschakeling");
                            break;

                        case VerlichtingSchakelSysteem.daglicht:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "daglichtschakeling");
                            break;

                        case VerlichtingSchakelSysteem.veegpuls:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "veegpulsschakeling");
                            break;

                        case VerlichtingSchakelSysteem.vertrek:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "vertrekschakeling");
                            break;

                        case VerlichtingSchakelSysteem.vertrekgevel:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "vertrekschakeling met schakeling gevelzone");
                            break;

                        case VerlichtingSchakelSysteem.centraal:
                            writer.WriteLine("      Schakel-/regelsysteem          : {0}", "centraal aan/uit");
                            break;
                    }

                    if (schakelSysteem == VerlichtingSchakelSysteem.veegpulsEnDaglicht ||
                        schakelSysteem == VerlichtingSchakelSysteem.daglicht ||
                        schakelSysteem == VerlichtingSchakelSysteem.vertrekgevel)
                    {
                        // The daylight area is printed only under the same conditions under which
                        // it is read and written in XML.
                        if (daglichtSector)
                        {
                            writer.WriteLine("      Oppervlakte daglichtsector     : {0}", daglichtOppervlakte.ToString("#0.#0", culture));
                        }
                    }
                }
            }

            if (verlichtingForfaitair)
            {
                writer.WriteLine();
                writer.WriteLine("      Vermogens verlichtingsarmaturen (forfaitair)");
            }
            else
            {
                writer.WriteLine();
                writer.WriteLine("      Vermogens verlichtingsarmaturen");
            }
            // Counts the printed armatures so that an empty output list prints geen instead of an
            // empty section.
            int nrArm = 0;
            foreach (Armatuur arm in lijstArmaturenUitvoer)
            {
                arm.SchrijfTekstUitvoer(writer, culture);
                ++nrArm;
            }

            if (nrArm == 0)
            {
                writer.WriteLine("        geen");
            }

            return true;
        }

        /// <summary>
        /// Bepaal de gegevens van de lijst met armaturen.
        /// </summary>
        /// <param name="verlichtingForfaitair">Indicator of de verlichting forfaitair wordt berekend</param>
        /// <param name="agRekenzone">Gebruiksoppervlakte van de rekenzone</param>
        public void BepaalGegevens(bool verlichtingForfaitair, double agRekenzone)
        {
            // With flat-rate lighting the armatures get no derived data, and
            // MaakLijstArmaturenUitvoer copies them without merging.
            if (!verlichtingForfaitair)
            {
                foreach (Armatuur a in lijstArmaturen)
                {
                    // Each armature derives its own data from the zone's usable area.
                    a.BepaalGegevens(agRekenzone);
                }
            }
        }

        /// <summary>
        /// Bepaal waarden regelingen gedefinieerd in tabel 16 en 17, aanwezigheidsdetectie (pagina 58),
        /// grootte daglichtsector aanwezig (pagina 59).
        /// </summary>
        /// <param name="verlichtingForfaitair">Berekening verlichting forfaitair</param>
        /// <param name="Ag">Oppervlakte (bijlageJ)</param>
        /// <param name="Aggb">Oppervlakte (EPC)</param>
        public void RekenwaardenRegelingen(bool verlichtingForfaitair, double Ag, double Aggb)
        {
            // Presence detection lowers the factor from 1.0 to 0.8.
            if (aanwezigheidsDetectie70)
            {
                foD = 0.8;
            }
            else
            {
                foD = 1.0;
            }

            // Ratio of the two areas; when Ag is 0.1 or less it stays 0, which selects foN 0.5.
            double ag_ = 0.0;
            if (Ag > 0.1)
            {
                ag_ = Aggb / Ag;
            }

            // The comparison is strict: Aggb 900 over Ag 1000 gives 0.9 and foN 0.8, while 800
            // over 1000 gives exactly 0.8 and foN 0.5.
            if (ag_ > 0.8)
            {
                foN = 0.8;
            }
            else
            {
                foN = 0.5;
            }

            // Without control, the switching field in use is reset to centraal over whatever was
            // read, so the generic XML writer, which writes the system even without control,
            // reports centraal.
            if (!aansturing70)
            {
                if (verlichtingForfaitair)
                {
                    schakelSysteemForfaitair = VerlichtingSchakelSysteemForfaitair.centraal;
                }
                else
                {
                    schakelSysteem = VerlichtingSchakelSysteem.centraal;
                }
            }
        }

        /// <summary>
        /// Maak de lijst <code>lijstArmaturenUitvoer</code>.
        /// </summary>
        /// <param name="verlichtingForfaitair">Berekening verlichting forfaitair</param>
        public void MaakLijstArmaturenUitvoer(bool verlichtingForfaitair)
        {
            // In detailed mode, groups armatures that have equal power and the same power unit and
            // sums their areas; in flat-rate mode it copies each armature as its own entry.
            bool a;
            Armatuur armUitvoer;
            foreach (Armatuur arm in lijstArmaturen)
            {
                a = false;
                if (!verlichtingForfaitair)
                {
                    // Power values are compared through Afronding.WaardeGelijk rather than ==.
                    // Example: powers 10, 10 and 12 in one unit with areas 50, 30 and 20 give two
                    // entries, 10 with area 80 and 12 with area 20.
                    foreach (Armatuur u in lijstArmaturenUitvoer)
                    {
                        if (Afronding.WaardeGelijk(u.Vermogen, arm.Vermogen) && u.EenheidVermogen == arm.EenheidVermogen)
                        {
                            u.Ag = u.Ag + arm.Ag;
                            a = true;
                        }
                    }
                }

                if (!a)
                {
                    // The copy means that summing Ag changes only output entries, never the input
                    // armatures; only Vermogen, EenheidVermogen, Ag and Pn are carried over.
                    armUitvoer = new Armatuur();
                    armUitvoer.Vermogen = arm.Vermogen;
                    armUitvoer.EenheidVermogen = arm.EenheidVermogen;
                    armUitvoer.Ag = arm.Ag;
                    armUitvoer.Pn = arm.Pn;
                    lijstArmaturenUitvoer.Add(armUitvoer);
                }
            }
        }

        /// <summary>
        /// Lees/Schrijf-property van <code>aanwezigheidsDetectie70</code>.
        /// </summary>
        public bool AanwezigheidsDetectie70
        {
            get { return aanwezigheidsDetectie70; }
            set { aanwezigheidsDetectie70 = value; }
        }

        /// <summary>
        /// Lees/Schrijf-property van <code>aansturing70</code>.
        /// </summary>
        public bool Aansturing70
        {
            get { return aansturing70; }
            set { aansturing70 = value; }
        }

        public VerlichtingSchakelSysteem SchakelSysteem
        {
            get { return schakelSysteem; }
            set { schakelSysteem = value; }
        }

        public VerlichtingSchakelSysteemForfaitair SchakelSysteemForfaitair
        {
            get { return schakelSysteemForfaitair; }
            set { schakelSysteemForfaitair = value; }
        }

        public bool DaglichtSector
        {
            get { return daglichtSector; }
            set { daglichtSector = value; }
        }

        public double DaglichtOppervlakte
        {
            get { return daglichtOppervlakte; }
            set { daglichtOppervlakte = value; }
        }

        public bool Afgezogen70
        {
            get { return afgezogen70; }
            set { afgezogen70 = value; }
        }

        /// <summary>
        /// Returns the list object itself, so armatures that callers add to it are the ones
        /// Controle, BepaalGegevens and MaakLijstArmaturenUitvoer process.
        /// </summary>
        public List<Armatuur> Armaturen
        {
            get { return lijstArmaturen; }
        }

        /// <summary>
        /// Set by RekenwaardenRegelingen and also writable from outside.
        /// </summary>
        public double FoD
        {
            get { return foD; }
            set { foD = value; }
        }

        public double FoN
        {
            get { return foN; }
            set { foN = value; }
        }

        public double FD
        {
            get { return fD; }
            set { fD = value; }
        }

        /// <summary>
        /// The generic XML writer multiplies this fraction by the sector area to get ADayl.
        /// </summary>
        public double Fdayl
        {
            get { return fdayl; }
            set { fdayl = value; }
        }

        public double FDdayl
        {
            get { return fDdayl; }
            set { fDdayl = value; }
        }

        public double FDart
        {
            get { return fDart; }
            set { fDart = value; }
        }

        /// <summary>
        /// The XML writer prints this total as it stands; the generic XML writer instead takes its
        /// total power as a parameter.
        /// </summary>
        public double Pntot
        {
            get { return pntot; }
            set { pntot = value; }
        }

        public double PnBijlageJ
        {
            get { return pnBijlageJ; }
            set { pnBijlageJ = value; }
        }

        /// <summary>
        /// Returns the merged output list itself; it stays empty until MaakLijstArmaturenUitvoer
        /// runs.
        /// </summary>
        public List<Armatuur> ArmaturenUitvoer
        {
            get { return lijstArmaturenUitvoer; }
        }
    }
}
