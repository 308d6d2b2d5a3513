/*
 * Holds the input for one tap-water pipe section and moves it between the XML parser, validation
 * and two kinds of output. The LeidingType fixed at construction selects which fields LeesXml
 * reads, Controle checks, and SchrijfXml writes: circulation pipes or generation pipes. LeesXml
 * fills fields, Controle then clamps numbers and reports bad enum codes, and the writers emit the
 * result. The gegevensIsolatieBekend flag must be the same on every call so one isolation field is
 * used throughout. All methods share the singletons XmlParser.Parser and
 * FoutAfhandeling.Instantie, and their bool result reflects the global fatal-error state.
 */
using System;
using System.IO;

using IxvoNex;

using Fouten;
using static EPGberekeningModel.TapwaterSysteem;
using System.Globalization;
namespace EPGberekeningModel
{
    class LeidingTapwater
    {
        /// <summary>
        /// Element names shared by LeesXml and SchrijfXml, so renaming a constant changes both the
        /// read and the written XML. The LeidingMateriaal constant maps to "Materiaal". Circulation
        /// pipes store known isolation under "IsolatieDikteBekend", while generation pipes store it
        /// under "IsolatieDikte".
        /// </summary>
        public class EigenschapNamen
        {
            public const string Lengte = "Lengte";
            public const string Aantal = "Aantal";
            public const string IsolatieDikteBekend = "IsolatieDikteBekend";
            public const string MiddellijnUitwendig = "MiddellijnUitwendig";
            public const string IsolatieDikteOnbekend = "IsolatieDikteOnbekend";
            public const string LeidingMateriaal = "Materiaal";
            public const string IsolatieDikte = "IsolatieDikte";
            public const string GegevensBekend = "GegevensBekend";
            public const string TemperatuurWater = "TemperatuurWater";
            public const string TemperatuurOmgeving = "TemperatuurOmgeving";
            public const string CorrectieFactorIsolatie = "CorrectieFactorIsolatie";
            public const string Bedrijfstijd = "Bedrijfstijd";
            public const string TapwaterLeiding = "Leiding";
        }
        // type leiding: tapwatercirculatie of tapwateropwekking
        public enum LeidingType { tapwatercirculatie = 1, tapwateropwekking = 2 };
        // ISOLATIE
        public enum DistributieTapwaterLeidingenIsolatieBekend { ongeisoleerd = 0, isolatie10mm = 1, isolatie15mm = 2, isolatie20mm = 3, isolatie25mm = 4 }
        /// <summary>
        /// Codes 0 to 2, the range Controle accepts when isolation data is not known.
        /// </summary>
        public enum DistributieTapwaterLeidingenIsolatieOnbekend { ongeisoleerd = 0, kleiner10mm = 1, grotergelijk10mm = 2 }
        // MIDDELLIJN UITWENDIG
        public enum LeidingMiddellijnUitwendig { mm10 = 1, mm12 = 2, mm15 = 3, mm22 = 4, mm28 = 5, mm35 = 6, mm42 = 7, mm54 = 8, mm67 = 9, mm80 = 10 }
        // MATERIAAL
        public enum LeidingMateriaal { water = 0, koper = 1, PE = 2, PEX = 3, PEX_Al = 4, PVC_C = 5, PPR = 6, PB = 7 }

        // type leidingen TAPWATER
        private LeidingType type;

        // invoer
        private double lengte;
        // Isolatie
        private DistributieTapwaterLeidingenIsolatieBekend isolatieDikteBekend;
        // middellijn
        private LeidingMiddellijnUitwendig middellijnUitwendig;
        // isolatie onbekend 
        private DistributieTapwaterLeidingenIsolatieOnbekend isolatieDikteOnbekend;
        // Materiaal
        private LeidingMateriaal materiaal;
        /// <summary>
        /// Set only for generation pipes; when true, the four fields below are read, clamped and
        /// written.
        /// </summary>
        private Boolean gegevensBekend;
        private double temperatuurWater;
        private double temperatuurOmgeving;
        /// <summary>
        /// Fraction between 0 and 1 after Controle; it keeps its constructor value of 0.8 when the
        /// input does not supply one.
        /// </summary>
        private double correctieFactorIsolatie;
        private double bedrijfstijd;
        /// <summary>
        /// Number of identical sections; SchrijfInvoerGeneriekeXML multiplies it by lengte.
        /// </summary>
        private int aantal;

        private double middellijnInwendig;

        /// <summary>
        /// Sets defaults that LeesXml overwrites only for elements it finds. middellijnUitwendig
        /// starts at 0, which matches no LeidingMiddellijnUitwendig member, so Controle reports a
        /// fatal error unless the input supplies a diameter. The default material is koper.
        /// </summary>
        public LeidingTapwater(LeidingType ltype)
        {
            type = ltype;
            lengte = 0.0;
            isolatieDikteBekend = DistributieTapwaterLeidingenIsolatieBekend.ongeisoleerd;
            middellijnUitwendig = 0;
            isolatieDikteOnbekend = DistributieTapwaterLeidingenIsolatieOnbekend.ongeisoleerd;
            materiaal = LeidingMateriaal.koper;
            gegevensBekend = false;
            temperatuurWater = 0;
            temperatuurOmgeving = 0;
            correctieFactorIsolatie = 0.8;
            bedrijfstijd = 0;
            aantal = 0;

            middellijnInwendig = 0.0;
        }

        /// <summary>
        /// Each field is assigned only when KindElementWaardeZonderActivatie succeeds for its
        /// element name; otherwise it keeps its current value. Integer codes are cast to the enums
        /// without a range check, so out-of-range codes are left for Controle to reject.
        /// </summary>
        public bool LeesXml(bool gegevensIsolatieBekend)
        {
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Lengte))
                lengte = XmlParser.Parser.LeesRealWaardeActieveElement();
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Aantal))
                aantal = XmlParser.Parser.LeesIntWaardeActieveElement();
            // For circulation pipes, the flag decides which isolation field is read; the other
            // keeps its default.
            if (type == LeidingType.tapwatercirculatie)
            {
                if (gegevensIsolatieBekend)
                { 
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.IsolatieDikteBekend))
                        isolatieDikteBekend = (DistributieTapwaterLeidingenIsolatieBekend)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
                else 
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.IsolatieDikteOnbekend))
                        isolatieDikteOnbekend = (DistributieTapwaterLeidingenIsolatieOnbekend)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.MiddellijnUitwendig))
                        middellijnUitwendig = (LeidingMiddellijnUitwendig)XmlParser.Parser.LeesIntWaardeActieveElement();
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LeidingMateriaal))
                        materiaal = (LeidingMateriaal)XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            // Generation pipes ignore gegevensIsolatieBekend and always read the isolation code
            // into isolatieDikteBekend, using the "IsolatieDikte" element name.
            if (type == LeidingType.tapwateropwekking)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.MiddellijnUitwendig))
                    middellijnUitwendig = (LeidingMiddellijnUitwendig)XmlParser.Parser.LeesIntWaardeActieveElement();
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.IsolatieDikte))
                        isolatieDikteBekend = (DistributieTapwaterLeidingenIsolatieBekend)XmlParser.Parser.LeesIntWaardeActieveElement();
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LeidingMateriaal))
                        materiaal = (LeidingMateriaal)XmlParser.Parser.LeesIntWaardeActieveElement();
                // GegevensBekend must be read before the block below, because the four operating
                // values are read only when it is true.
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GegevensBekend))
                    gegevensBekend = XmlParser.Parser.LeesBoolWaardeActieveElement();
                if (gegevensBekend)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TemperatuurWater))
                        temperatuurWater = XmlParser.Parser.LeesRealWaardeActieveElement();
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TemperatuurOmgeving))
                        temperatuurOmgeving = XmlParser.Parser.LeesRealWaardeActieveElement();
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.CorrectieFactorIsolatie))
                        correctieFactorIsolatie = XmlParser.Parser.LeesRealWaardeActieveElement();
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Bedrijfstijd))
                        bedrijfstijd = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
            }
            // The check covers every fatal error recorded so far, including errors raised outside
            // this object, so false does not necessarily come from this read.
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }

        /// <summary>
        /// Negative lengths and counts are silently set to 0, and operating values are clamped into
        /// range, while an invalid enum code adds a fatal FoutMelding instead. Call it after
        /// LeesXml and before the writers, so they see corrected values.
        /// </summary>
        public bool Controle(bool gegevensIsolatieBekend)
        {
            if (lengte < 0)
                lengte = 0;
            if (aantal < 0)
                aantal = 0;
            if (type == LeidingType.tapwatercirculatie)
            {
                if (gegevensIsolatieBekend)
                {
                    // Only codes 0 to 4 are defined for known isolation. For example, a code of 5
                    // read from XML produces the isolatiecirculatiebekend error.
                    if ((int)isolatieDikteBekend < 0 || (int)isolatieDikteBekend > 4)
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)TapwaterSysteemFoutNummer.isolatiecirculatiebekend, "Tapwater circulatieleidingen: isolatie niet goed opgegeven"));
                }
                else
                {
                    if ((int)isolatieDikteOnbekend < 0 || (int)isolatieDikteOnbekend > 2)
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)TapwaterSysteemFoutNummer.isolatiecirculatieonbekend, "Tapwater circulatieleidingen: isolatie niet goed opgegeven"));
                }
                // The valid range is 1 to 10, so the constructor default of 0 fails here when no
                // diameter was read.
                if ((int)middellijnUitwendig < 1 || (int)middellijnUitwendig > 10)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)TapwaterSysteemFoutNummer.middellijncirculatie, "Tapwater circulatieleidingen: uitwendige middellijn niet goed opgegeven"));
                // Codes 0 to 7 are accepted, including water (0).
                if ((int)materiaal < 0 || (int)materiaal > 7)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)TapwaterSysteemFoutNummer.leidingmateriaal, "Tapwater circulatieleidingen: leidingmateriaal niet goed opgegeven"));
            }
            // Generation pipes report errors under the circulation error numbers
            // middellijncirculatie and isolatiecirculatiebekend, with their own message text.
            if (type == LeidingType.tapwateropwekking)
            {
                if ((int)middellijnUitwendig < 1 || (int)middellijnUitwendig > 10)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)TapwaterSysteemFoutNummer.middellijncirculatie, "Tapwater leidingen opwekking: uitwendige middellijn niet goed opgegeven"));
                if ((int)isolatieDikteBekend < 0 || (int)isolatieDikteBekend > 4)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)TapwaterSysteemFoutNummer.isolatiecirculatiebekend, "Tapwater leidingen opwekking: isolatie leidingen niet goed opgegeven"));
                if ((int)materiaal < 0 || (int)materiaal > 7)
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)TapwaterSysteemFoutNummer.leidingmateriaal, "Tapwater leidingen opwekking: leidingmateriaal niet goed opgegeven"));
                // Clamping applies only when gegevensBekend is true; otherwise the values stay as
                // read and are not written. For example, a water temperature of 35 becomes 40, 120
                // becomes 100, and an ambient temperature of -5 becomes 0.
                if (gegevensBekend)
                {
                    if (temperatuurWater < 40)
                        temperatuurWater = 40;
                    if (temperatuurWater > 100)
                        temperatuurWater = 100;
                    if (temperatuurOmgeving < 0)
                        temperatuurOmgeving = 0;
                    if (temperatuurOmgeving > 30)
                        temperatuurOmgeving = 30;
                    if (correctieFactorIsolatie < 0.0)
                        correctieFactorIsolatie = 0.0;
                    if (correctieFactorIsolatie > 1.0)
                        correctieFactorIsolatie = 1.0;
                    if (bedrijfstijd < 0.0)
                        bedrijfstijd = 0.0;
                    // The upper bound is the number of seconds in 365 days divided by one million:
                    // 24 × 3600 × 365 / 1,000,000 = 31.536. For example, an input of 40 is reduced
                    // to 31.536.
                    if (bedrijfstijd > ((24.0*3600.0*365.0)/ 1000000.0))
                        bedrijfstijd = ((24.0 * 3600.0 * 365.0) / 1000000.0);
                }
            }
            // Returns false if any fatal error exists globally, including the ones added above.
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }

        /// <summary>
        /// Writes a "Leiding" element with children in the same order and under the same conditions
        /// that LeesXml reads them, so the output can be read back. Nothing is written if
        /// SchrijfElement fails.
        /// </summary>
        public bool SchrijfXml(bool gegevensIsolatieBekend)
        {
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterLeiding))
            { 
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Lengte, lengte);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Aantal, aantal);

                if (type == LeidingType.tapwatercirculatie)
                {
                    // Pass the same flag used for LeesXml; otherwise the other isolation field is
                    // written and the value read earlier is lost on the next read.
                    if (gegevensIsolatieBekend)
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.IsolatieDikteBekend, (int)isolatieDikteBekend);
                    else
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.IsolatieDikteOnbekend, (int)isolatieDikteOnbekend);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.MiddellijnUitwendig, (int)middellijnUitwendig);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LeidingMateriaal, (int)materiaal);
                }
                if (type == LeidingType.tapwateropwekking)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.MiddellijnUitwendig, (int)middellijnUitwendig);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.IsolatieDikte, (int)isolatieDikteBekend);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LeidingMateriaal, (int)materiaal);
                    // GegevensBekend is always written, but the four values follow only when it is
                    // true, matching the conditional read in LeesXml.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GegevensBekend, gegevensBekend);
                    if (gegevensBekend)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TemperatuurWater, temperatuurWater);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TemperatuurOmgeving, temperatuurOmgeving);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CorrectieFactorIsolatie, correctieFactorIsolatie);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bedrijfstijd, bedrijfstijd);
                    }
                }
                // Returns the parser to the enclosing element, so the next sibling is written at
                // the same level as this "Leiding".
                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }

        /// <summary>
        /// Only circulation pipes produce output here: a "Distributieleiding" element. For
        /// generation pipes, nothing is written and only the global error state is returned.
        /// Isolation codes are grouped into coarse classes instead of being copied.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML(bool gegevensIsolatieBekend)
        {
            if (type == LeidingType.tapwatercirculatie)
            {
                if (XmlParser.Parser.SchrijfElement("Distributieleiding"))
                {
                    if (gegevensIsolatieBekend)
                    {
                        switch (this.isolatieDikteBekend)
                        {
                            case DistributieTapwaterLeidingenIsolatieBekend.ongeisoleerd:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("IsolatieLeiding", "Ongeïsoleerd");
                                break;
                            // Known isolation of 10 mm and 15 mm are both reported as "≥ 10 mm".
                            case DistributieTapwaterLeidingenIsolatieBekend.isolatie10mm:
                            case DistributieTapwaterLeidingenIsolatieBekend.isolatie15mm:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("IsolatieLeiding", "≥ 10 mm");
                                break;
                            // Known isolation of 20 mm and 25 mm are both reported as "≥ 20 mm".
                            case DistributieTapwaterLeidingenIsolatieBekend.isolatie20mm:
                            case DistributieTapwaterLeidingenIsolatieBekend.isolatie25mm:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("IsolatieLeiding", "≥ 20 mm");
                                break;
                        }
                    }
                    else
                    {
                        switch (this.isolatieDikteOnbekend)
                        {
                            // With unknown isolation data, anything under 10 mm counts as
                            // uninsulated.
                            case DistributieTapwaterLeidingenIsolatieOnbekend.ongeisoleerd:
                            case DistributieTapwaterLeidingenIsolatieOnbekend.kleiner10mm:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("IsolatieLeiding", "Ongeïsoleerd");
                                break;
                            case DistributieTapwaterLeidingenIsolatieOnbekend.grotergelijk10mm:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("IsolatieLeiding", "≥ 10 mm");
                                break;
                        }
                    }
                    // Lj is the total length of all identical sections. For example, lengte 12.5 m
                    // and aantal 4 give Lj = 50.0.
                    double dAantal = aantal;
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Lj", lengte*dAantal);
                    // These elements are written as 0.0 whatever the stored diameter and material
                    // are.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Dinj", 0.0);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Duitj", 0.0);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Tambj", 0.0);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Leidingmateriaal", 0.0);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Middellijn", 0.0);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Uj", 0.0);
                    XmlParser.Parser.MaakOuderActief();
                }
            }
            if(FoutAfhandeling.Instantie.IsFataleFout())
                return false;

            return true;
        }

        /// <summary>
        /// Writes one indented text line per circulation pipe, with length, material, outer
        /// diameter and isolation. Generation pipes write nothing. It always returns true and does
        /// not consult the error state.
        /// </summary>
        public bool SchrijfTekstUitvoer(bool isIsolatieBekend, System.IO.StreamWriter writer, CultureInfo culture)
        {
                if (type == LeidingType.tapwatercirculatie)
                {
                    // The format {0,4:N2} right-aligns to at least four characters with two
                    // decimals in the given culture. For example, 12.5 gives "12,50" under a Dutch
                    // culture and 5 gives "5,00".
                    writer.Write("      lengte {0} m", string.Format(culture, "{0,4:N2}", lengte));
                    // The water code has no case, so nothing is written for it, and the line
                    // continues with the diameter.
                    switch (materiaal)
                    {
                        case LeidingMateriaal.koper:
                            writer.Write(", koper");
                            break;
                        case LeidingMateriaal.PE:
                            writer.Write(", PE polyethyleen");
                            break;
                        case LeidingMateriaal.PEX:
                            writer.Write(", PEX PE met kruisverbindingen polymeerstructuur");
                            break;
                        case LeidingMateriaal.PEX_Al:
                            writer.Write(", PEX met tussenlaag aluminium");
                            break;
                        case LeidingMateriaal.PVC_C:
                            writer.Write(", PVC-C");
                            break;
                        case LeidingMateriaal.PPR:
                            writer.Write(", PPR polypropuleen");
                            break;
                        case LeidingMateriaal.PB:
                            writer.Write(", PB polybutyleen");
                            break;
                    }
                    // Prints the nominal outer diameter in millimetres for codes 1 to 10; an
                    // unmatched code prints nothing.
                    switch (middellijnUitwendig)
                    {
                        case LeidingMiddellijnUitwendig.mm10:
                            writer.Write(", 10 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm12:
                            writer.Write(", 12 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm15:
                            writer.Write(", 15 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm22:
                            writer.Write(", 22 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm28:
                            writer.Write(", 28 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm35:
                            writer.Write(", 35 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm42:
                            writer.Write(", 42 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm54:
                            writer.Write(", 54 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm67:
                            writer.Write(", 67 mm uitwendig");
                            break;
                        case LeidingMiddellijnUitwendig.mm80:
                            writer.Write(", 80 mm uitwendig");
                            break;
                    }
                    // The flag selects which isolation field is described, mirroring the choice
                    // made in LeesXml and SchrijfXml.
                    if (isIsolatieBekend)
                    {
                        switch (isolatieDikteBekend)
                        {
                            case DistributieTapwaterLeidingenIsolatieBekend.ongeisoleerd:
                                writer.Write(", ongeisoleerd");
                                break;
                            case DistributieTapwaterLeidingenIsolatieBekend.isolatie10mm:
                                writer.Write(", 10 mm isolatie");
                                break;
                            case DistributieTapwaterLeidingenIsolatieBekend.isolatie15mm:
                                writer.Write(", 15 mm isolatie");
                                break;
                            case DistributieTapwaterLeidingenIsolatieBekend.isolatie20mm:
                                writer.Write(", 20 mm isolatie");
                                break;
                            case DistributieTapwaterLeidingenIsolatieBekend.isolatie25mm:
                                writer.Write(", 25 mm isolatie");
                                break;
                        }
                    }
                    else
                    {
                        // The onbekend codes give only a class, under or at least 10 mm, not an
                        // exact thickness.
                        switch (isolatieDikteOnbekend)
                        {
                            case DistributieTapwaterLeidingenIsolatieOnbekend.ongeisoleerd:
                                writer.Write(", ongeisoleerd");
                                break;
                            case DistributieTapwaterLeidingenIsolatieOnbekend.kleiner10mm:
                                writer.Write(", minder dan 10 mm isolatie");
                                break;
                            case DistributieTapwaterLeidingenIsolatieOnbekend.grotergelijk10mm:
                                writer.Write(", minimaal 10 mm isolatie");
                                break;
                        }
                    }
                    // Terminates the line started above, so each pipe occupies exactly one line of
                    // the report.
                    writer.WriteLine();
                }
            return true;
        }

        #region Properties
		/// <summary>
		/// Read-only access to the stored input. Values reflect the clamping done by Controle only
		/// after it has run.
		/// </summary>
		public LeidingType Type
		{
			get { return type; }
		}
		public double Lengte
		{
			get { return lengte; }
		}
		public DistributieTapwaterLeidingenIsolatieBekend IsolatieDikteBekend
		{
			get { return isolatieDikteBekend; }
		}
		public LeidingMiddellijnUitwendig MiddellijnUitwendig
		{
			get { return middellijnUitwendig; }
		}
		public DistributieTapwaterLeidingenIsolatieOnbekend IsolatieDikteOnbekend
		{
			get { return isolatieDikteOnbekend; }
		}
		public LeidingMateriaal Materiaal
		{
			get { return materiaal; }
		}
		public bool GegevensBekend
		{
			get { return gegevensBekend; }
		}
		public double TemperatuurWater
		{
			get { return temperatuurWater; }
		}
		public double TemperatuurOmgeving
		{
			get { return temperatuurOmgeving; }
		}
		public double CorrectieFactorIsolatie
		{
			get { return correctieFactorIsolatie; }
		}
		public double Bedrijfstijd
		{
			get { return bedrijfstijd; }
		}
		/// <summary>
		/// Count as read from input; after Controle, negative counts appear as 0.
		/// </summary>
		public int Aantal
		{
			get { return aantal; }
		}
		public double MiddellijnInwendig
		{
			get { return middellijnInwendig; }
		}

        #endregion
    }
}
