/*
 * Reads, checks and writes the settings for hot tap water distribution in a shared system,
 * including an optional circulation system. LeesXml fills the fields from the parsed input, and
 * Controle validates them and clamps negative values. SchrijfXml, SchrijfResultaten,
 * SchrijfInvoerGeneriekeXML and SchrijfTekstUitvoer then emit them in different formats. Every
 * step except SchrijfResultaten does nothing when the system is individual, so the fields keep
 * their constructor defaults. Each XML method pairs every parent element it opens with one
 * MaakOuderActief call and returns false when the shared error handler reports a fatal error.
 */
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using EPGberekeningModel;
using Fouten;

namespace EPGberekeningModel
{
    /// <summary>
    /// Holds one distribution configuration whose flags form a tree: circulatieSysteem enables the
    /// rest, forfaitairRendement chooses between the enum choice and the pipe list, and
    /// permanentInBedrijf and vermogenCirculatiePompenBekend decide whether aanTijd and the pump
    /// power matter.
    /// </summary>
    class DistributieTapwater
    {
        /// <summary>
        /// aanwezigheid circulatiesysteem
        /// </summary>
        private bool circulatieSysteem;

        /// <summary>
        /// keuze grof (forfaitair) of nauwkeurig berekenen rendement circulatiesysteem
        /// </summary>
        private bool forfaitairRendement;

        /// <summary>
        /// gegevens isolatie leidingen bekend
        /// </summary>
        private bool gegevensIsolatieBekend;

        /// <summary>
        /// keuze isolatie leidingen bij forfaitair rendement
        /// </summary>
        private DistributieTapwaterLeidingenForfaitair isolatieLeidingenForfaitair;

        /// <summary>
        /// constant of aftakelbaar in bedrijf
        /// </summary>
        private bool permanentInBedrijf;

        /// <summary>
        /// aantijd circulatiepompen bij aftakelbare systemen
        /// </summary>
        private double aanTijd;

        /// <summary>
        /// vermogen circulatiepompen bekend
        /// </summary>
        private bool vermogenCirculatiePompenBekend;

        /// <summary>
        /// vermogen circulatiepompen
        /// </summary>
        private double vermogenCirculatiepompen;

        /// <summary>
        /// lijst met leidingen van het cirulatiesysteem
        /// </summary>
        private List<LeidingTapwater> lijstCirculatieLeidingen;

        /// <summary>
        /// Rendement distributiesysteem
        /// </summary>
        private double nWdis;

        /// <summary>
        /// Interne of externe lucht
        /// </summary>
        private double nWdisintext;

        /// <summary>
        /// Factor op Q voor rendement
        /// </summary>
        private double fon;

        /// <summary>
        /// Factor op riso voor rendement
        /// </summary>
        private double fx;

        /// <summary>
        /// Circulatie temperatuur
        /// </summary>
        private double twcirc;
        /// <summary>
        /// Constructie
        /// </summary>
        public DistributieTapwater()
        {
            // These defaults stay in force for any element that LeesXml does not find, and for
            // every field when the system is individual.
            circulatieSysteem = false;

            // With the defaults no circulation system is present, and the coarse method is the one
            // assumed once it is switched on.
            forfaitairRendement = true;

            gegevensIsolatieBekend = true;

            isolatieLeidingenForfaitair = DistributieTapwaterLeidingenForfaitair.ongeisoleerd;

            permanentInBedrijf = true;

            // aanTijd is only read, written or clamped when permanentInBedrijf is false, so this
            // value of 1 is unused while the default true holds.
            aanTijd = 1;

            vermogenCirculatiePompenBekend = true;

            vermogenCirculatiepompen = 0;

            // The pipe list starts empty and is filled through the CirculatieLeidingen property.
            // Controle reports a fatal error for the detailed method while it stays empty.
            lijstCirculatieLeidingen = new List<LeidingTapwater>();

            // nWdis and nWdisintext start at 1 and are only changed through their setters.
            // SchrijfResultaten and SchrijfInvoerGeneriekeXML write whatever value they hold at
            // that moment.
            nWdis = 1;

            nWdisintext = 1;

            fon = 1;

            // fx starts at 0.8 and twcirc at 70. Nothing in this class changes them, so these
            // values reach the generic XML unless a caller sets Fx or TWcirc.
            fx = 0.8;

            twcirc = 70;
        }

        /// <summary>
        /// Naam van de elementen uit het xml-bestand
        /// </summary>
        public class EigenschapNamen
        {
            /// <summary>
            /// LeesXml and SchrijfXml share these element names, so changing a value changes both
            /// reading and writing. SchrijfInvoerGeneriekeXML uses its own literal names instead.
            /// </summary>
            public const string TapwaterDistributie = "TapwaterDistributie";
            public const string CirculatieSysteem = "CirculatieSysteem";
            public const string CirculatieSysteemAanwezig = "Aanwezig";
            public const string ForfaitairRendement = "ForfaitairRendement";
            public const string GegevensIsolatieBekend = "GegevensIsolatieBekend";
            public const string IsolatieLeidingenForfaitair = "IsolatieLeidingenForfaitair";
            public const string PermanentInBedijf = "PermanentInBedrijf";
            public const string Aantijd = "Aantijd";
            public const string CirculatiePomp = "CirculatiePomp";
            public const string VermogenCirculatiePompenBekend = "VermogenBekend";
            public const string VermogenCirculatiePompen = "Vermogen";
            public const string Leidingen = "Leidingen";
            public const string DistributieRendement = "DistributieRendement";
            public const string EnergieDistributie = "EnergieDistributie";
        }

        /// <summary>
        /// The numeric values are what is read from and written to XML. Controle treats
        /// minimaal20mm as the highest allowed value, so a member added above it would be rejected
        /// as fatal there.
        /// </summary>
        public enum DistributieTapwaterLeidingenForfaitair
        {
            ongeisoleerd = 0,
            minimaal10mm = 1,
            minimaal20mm = 2
        }
        #region xml

        /// <summary>
        /// Lezen uit het xml-bestand
        /// </summary>
        public bool LeesXml(bool individueelSysteem)
        {
            // ALLEEN uitvoeren als gemeenschappelijk systeem !
            if (!individueelSysteem)
            {
                // The TapwaterDistributie element is opened here and closed by the MaakOuderActief
                // at the end of this block. When the element is absent, every field keeps its
                // current value.
                if (IxvoNex.XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.TapwaterDistributie))
                {
                    // circulatiesysteem
                    if (IxvoNex.XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.CirculatieSysteem))
                    {
                        // The Aanwezig flag is read without opening a child level, so no matching
                        // MaakOuderActief is needed.
                        if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.CirculatieSysteemAanwezig))
                        {
                            circulatieSysteem = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                        // The remaining settings are only read when a circulation system is
                        // present. Without one, any such elements in the file are ignored and the
                        // defaults stay.
                        if (circulatieSysteem)
                        {
                            // circulatiesysteem aanwezig
                            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ForfaitairRendement))
                            {
                                forfaitairRendement = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();
                            }
                            // Only the input for the chosen method is read: the enum choice for
                            // the coarse method, or the isolation-known flag for the detailed one.
                            // The other setting keeps its previous value.
                            if (forfaitairRendement)
                            {
                                // rendement forfaitair bepalen
                                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.IsolatieLeidingenForfaitair))
                                {
                                    // The integer is cast to the enum without a range check, so a
                                    // value such as 3 is stored as is. Controle turns it into a
                                    // fatal error later.
                                    isolatieLeidingenForfaitair = (DistributieTapwaterLeidingenForfaitair)IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();
                                }
                            }
                            else
                            {
                                // rendement verfijnd bepalen
                                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GegevensIsolatieBekend))
                                {
                                    gegevensIsolatieBekend = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();
                                }
                            }
                            // permanentInBedrijf has to be read before the next condition, because
                            // aanTijd is only looked up when the system is not permanently on.
                            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PermanentInBedijf))
                            {
                                permanentInBedrijf = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();
                            }
                            // The && stops the lookup of Aantijd when the system runs permanently,
                            // so aanTijd then keeps its default of 1.
                            if (!permanentInBedrijf &&
                                IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Aantijd))
                            {
                                aanTijd = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                            // The CirculatiePomp child is opened here and closed by the
                            // MaakOuderActief just before the end of this block. The power is only
                            // read when the file says it is known.
                            if (IxvoNex.XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.CirculatiePomp))
                            {
                                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VermogenCirculatiePompenBekend))
                                {
                                    vermogenCirculatiePompenBekend = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();
                                }
                                if (vermogenCirculatiePompenBekend &&
                                    IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VermogenCirculatiePompen))
                                {
                                    vermogenCirculatiepompen = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
                                }
                                IxvoNex.XmlParser.Parser.MaakOuderActief();
                            }
                        }
                        // This closes CirculatieSysteem, and the next call closes
                        // TapwaterDistributie. The order mirrors the nesting, so the parser is
                        // back at the level where this method began.
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }
            }

            // The return value comes from the shared error handler, not from anything checked
            // here. The method returns false whenever that handler reports a fatal error.
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }
        #endregion

        #region controle
        /// <summary>
        /// Controle parameters tapwater-distributiesysteem
        /// </summary>
        public bool Controle(bool individueelSysteem)
        {
            // ALLEEN uitvoeren als gemeenschappelijk systeem !
            if (!individueelSysteem)
            {
                // Validation only applies when a circulation system is present. Otherwise the
                // other settings are not checked at all.
                if (circulatieSysteem)
                {
                    // circulatiesysteem aanwezig
                    if (forfaitairRendement)
                    {
                        // grondslag forfaitair rendement bepaling
                        if ((int)isolatieLeidingenForfaitair<0 || (int)isolatieLeidingenForfaitair>
                            (int)DistributieTapwaterLeidingenForfaitair.minimaal20mm)
                        {
                            // The range check catches casts from out-of-range integers read by
                            // LeesXml, for example -1 or 3. Either value adds a fatal error but
                            // leaves the field unchanged.
                            FoutMelding fout = new FoutMelding(FoutMelding.FoutType.fataal, (int)TapwaterSysteem.TapwaterSysteemFoutNummer.isolatieforfaitair,
                                "Tapwater: isolatie leidingen circulatiesysteem (forfaitair) niet goed opgegeven");
                            FoutAfhandeling.Instantie.Fouten.Add(fout);
                        }
                    }
                    else
                    {
                        // grondslag verfijnd rendement bepaling
                        bool aanwezigeLeidingen = false;
                        // For the detailed method there must be pipes with a total length above
                        // 0.1. An empty list skips the loop and leaves aanwezigeLeidingen false,
                        // which gives a fatal error.
                        if (lijstCirculatieLeidingen.Count >= 1)
                        {
                            double lengte = 0;
                            foreach (LeidingTapwater leidingen in lijstCirculatieLeidingen)
                            {
                                // Each pipe validates itself with the isolation-known flag, so
                                // pipe errors land in the same shared handler before the total
                                // length is judged.
                                leidingen.Controle(gegevensIsolatieBekend);
                                var aantal = leidingen.Aantal;
                                // The total length counts every pipe as count times length. For
                                // example, 2 pipes of 0.04 give 0.08, which is not above 0.1 and
                                // is fatal, while 3 pipes of 5 give 15, which passes.
                                lengte = lengte + aantal * leidingen.Lengte;
                            }
                            if (lengte > 0.1)
                            {
                                aanwezigeLeidingen = true;
                            }
                        }
                        if (!aanwezigeLeidingen)
                        {
                            FoutMelding fout = new FoutMelding(FoutMelding.FoutType.fataal,
                              (int)TapwaterSysteem.TapwaterSysteemFoutNummer.geencircleidingen,
                              "Tapwater: geen leidingen van het circulatiesysteem (uitgebreide methode) opgegeven");
                            FoutAfhandeling.Instantie.Fouten.Add(fout);
                        }
                    }
                    // A negative running time is silently clamped to 0 rather than reported. This
                    // also changes the value that SchrijfXml writes afterwards.
                    if (!permanentInBedrijf)
                    {
                        // aantijd
                        if (aanTijd < 0)
                        {
                            aanTijd = 0;
                        }
                    }
                    if (vermogenCirculatiePompenBekend)
                    {
                        // A negative pump power is clamped to 0 in the same way, but only when the
                        // power is marked as known.
                        if (vermogenCirculatiepompen < 0)
                        {
                            vermogenCirculatiepompen = 0;
                        }
                    }
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }
        #endregion

        #region XML/rapportage

           /// <summary>
        /// Schrijven naar het xml-bestand
        /// </summary>
        public bool SchrijfXml(bool individueelSysteem)
        {
            // The writing mirrors LeesXml element for element and branch for branch. That way a
            // file written here contains exactly the elements that LeesXml looks for.
            if (!individueelSysteem)
            {
                if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterDistributie))
                {
                    // circulatiesysteem
                    if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.CirculatieSysteem))
                    {
                        // The Aanwezig flag is always written, even when it is false, so a reread
                        // gives false and skips the rest.
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CirculatieSysteemAanwezig,
                                                                                    circulatieSysteem);
                        if (circulatieSysteem)
                        {
                            // circulatiesysteem aanwezig
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ForfaitairRendement,
                                                                                        forfaitairRendement);
                            // Only the input for the active method is written, matching the branch
                            // that LeesXml takes when reading.
                            if (forfaitairRendement)
                            {
                                // rendement forfaitair bepalen
                                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.IsolatieLeidingenForfaitair,
                                    (int)isolatieLeidingenForfaitair);
                            }
                            else
                            {
                                // rendement verfijnd bepalen
                                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GegevensIsolatieBekend,
                                                                                            gegevensIsolatieBekend);
                            }
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PermanentInBedijf, permanentInBedrijf);
                            if (!permanentInBedrijf)
                            {
                                // Aantijd is only written for a system that is not permanently on,
                                // which matches the condition on the reading side.
                                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Aantijd, aanTijd);
                            }
                            // The pump element gets its own child level, closed by the following
                            // MaakOuderActief. The power is written only when it is marked as
                            // known.
                            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.CirculatiePomp))
                            {
                                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VermogenCirculatiePompenBekend, vermogenCirculatiePompenBekend);
                                if (vermogenCirculatiePompenBekend)
                                {
                                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VermogenCirculatiePompen, vermogenCirculatiepompen);
                                }
                                IxvoNex.XmlParser.Parser.MaakOuderActief();
                            }

                            // The pipe list is written only for the detailed method, with each
                            // pipe writing itself using the isolation-known flag. LeesXml in this
                            // class does not read this element back.
                            if (!forfaitairRendement)
                            {
                                // uitgebreide rapportage alleen bij verfijnd bepalen rendement
                                if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.Leidingen))
                                {
                                    foreach (LeidingTapwater leidingen in lijstCirculatieLeidingen)
                                    {
                                        leidingen.SchrijfXml(gegevensIsolatieBekend);
                                    }

                                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                                }
                            }
                        }
                        // These two calls close CirculatieSysteem and then TapwaterDistributie, in
                        // reverse order of opening.
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resultaten distributie tapwatersysteem schrijven naar het xml-bestand
        /// </summary>
        public bool SchrijfResultaten(TapwaterSysteem tapsysteem)
        {

            // Unlike the other writers, this one does not look at individual or shared and has no
            // guard on circulatieSysteem. It always writes the efficiency and the annual
            // distribution energy.
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterDistributie))
            {
                //  distributierendement
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.DistributieRendement, nWdis);

                // distributie tapwater
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieDistributie,
                                                                Afronding.Afronden(tapsysteem.GetJaarlijkseTapwaterDistributie(), 0));
                // The energy comes from the supplied tap water system rather than from this
                // object, rounded to zero decimals through Afronding.Afronden.
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }
 
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Invoer tapwaterdistributie generiek 
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML(bool individueelSysteem)
        {
            // Nothing is written for an individual system or when no circulation system is
            // present. In those cases no Tapwaterdistributie element appears at all.
            if (!individueelSysteem)
            {
                if (circulatieSysteem)
                {
                    // circulatiesysteem aanwezig
                        if (IxvoNex.XmlParser.Parser.SchrijfElement("Tapwaterdistributie"))
                        {
                            // Fon and Fx only appear for the detailed method, while
                            // CircSysAltijdAan, TWcirc, MethodeDistr and nWdisIntEx are written
                            // for both methods.
                            if (!forfaitairRendement)
                            {
                                // uitgebreide rapportage alleen bij verfijnd bepalen rendement
                                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Fon", fon);
                                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Fx", fx);
                            }
                            // The permanent flag is written through the TrueFalse variant of the
                            // writer, unlike the other booleans in this class.
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("CircSysAltijdAan", permanentInBedrijf);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TWcirc", twcirc);

                        // The method label follows from two flags. Coarse gives Forfaitair,
                        // detailed with known isolation gives Uitgebreid, and detailed without
                        // known isolation gives Eenvoudig.
                        if (forfaitairRendement)
                        {
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("MethodeDistr", "Forfaitair");

                        }
                        else if (gegevensIsolatieBekend)
                        {
                            // rendement verfijnd bepalen
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("MethodeDistr", "Uitgebreid");
                        }
                        else 
                        { 
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("MethodeDistr", "Eenvoudig");
                        }
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nWdisIntEx", nWdisintext);
                        if (!forfaitairRendement)
                        {
                            // uitgebreide rapportage alleen bij verfijnd bepalen rendement
                            if (IxvoNex.XmlParser.Parser.SchrijfElement("Distributieleidingen"))
                            {
                                // Each pipe writes its own generic input using the same
                                // isolation-known flag. The Distributieleidingen element is closed
                                // right after the loop.
                                foreach (LeidingTapwater leidingen in lijstCirculatieLeidingen)
                                {
                                    leidingen.SchrijfInvoerGeneriekeXML(gegevensIsolatieBekend);
                                }

                                IxvoNex.XmlParser.Parser.MaakOuderActief();
                            }
                        }
                    
                        // This closes the Tapwaterdistributie element opened at the start of the
                        // circulation branch.
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }

                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        #endregion
        /// <summary>
        /// Tekstuitvoer
        /// </summary>
        public bool SchrijfTekstUitvoer(bool individueelSysteem, System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
        {
            // The plain text report is written with fixed indentation under a Distributie heading.
            // The method always returns true and does not consult the error handler.
            if (!individueelSysteem)
            {
                writer.WriteLine("  Distributie");
                if (circulatieSysteem)
                {
                    if (forfaitairRendement)
                    {
                        writer.WriteLine("    circulatiesysteem (bepaling rendement forfaitair)");
                        // The three separate comparisons cover the defined enum values. An
                        // out-of-range value that Controle rejected prints only the method line,
                        // without an isolation line.
                        if (isolatieLeidingenForfaitair == DistributieTapwaterLeidingenForfaitair.ongeisoleerd)
                        {
                            writer.WriteLine("      ongeisoleerde leidingen");
                        }
                        if (isolatieLeidingenForfaitair == DistributieTapwaterLeidingenForfaitair.minimaal10mm)
                        {
                            writer.WriteLine("      leidingen met minimaal 10 mm isolatie");
                        }
                        if (isolatieLeidingenForfaitair == DistributieTapwaterLeidingenForfaitair.minimaal20mm)
                        {
                            writer.WriteLine("      leidingen met minimaal 20 mm isolatie");
                        }
                    }
                    else
                    {
                        writer.WriteLine("    circulatiesysteem (bepaling rendement gedetailleerd)");
                        // In the detailed case each pipe writes its own lines with the isolation
                        // flag and the given culture, so number formatting is left to the pipe.
                        foreach (LeidingTapwater leidingen in lijstCirculatieLeidingen)
                        {
                            leidingen.SchrijfTekstUitvoer(gegevensIsolatieBekend, writer, culture);
                        }
                    }
                }
                else
                {
                    writer.WriteLine("    geen circulatiesysteem aanwezig");
                }
            }
            return true;
        }
        #region Properties

        ///<summary>
        /// aanwezigheid circulatiesysteem
        ///</summary>
        public bool CirculatieSysteem
        {
            get { return circulatieSysteem; }
            set { circulatieSysteem = value; }
        }

        /// <summary>
        /// grove bepaling (forfTrue) of verfijnde bepaling (forfFalse) rendement circulatiesysteem
        /// </summary>
        public bool ForfaitairRendement
        {
            get { return forfaitairRendement; }
            set { forfaitairRendement = value; }
        }

        /// <summary>
        /// gegevens isolatie leidingen bekend (TavgTrue) of niet bekend (TavgFalse) bij rendement nauwkeurig bepalen circulatiesysteem
        /// </summary>
        public bool GegevensIsolatieBekend
        {
            get { return gegevensIsolatieBekend; }
            set { gegevensIsolatieBekend = value; }
        }

        /// <summary>
        /// ongeisoleerde leidingen, minimaal 10 mm of minimaal 20 mm isolatie bij forfaitaire rendement bepaling circulatiesysteem
        /// </summary>
        public DistributieTapwaterLeidingenForfaitair IsolatieLeidingenForfaitair
        {
            // This property and the four below it have no setter. Their fields change only through
            // the constructor, LeesXml, and the clamping in Controle.
            get { return isolatieLeidingenForfaitair; }
        }

        /// <summary>
        /// circulatiesysteem is voortdurend in bedijf (TrueOptie) of aftakelbaar in bedrijf (FalseOptie)
        /// </summary>
        public bool PermanentInBedrijf
        {
            get { return permanentInBedrijf; }
        }

        /// <summary>
        /// gemiddelde aanwezigheidstijd van de circulatie van het tapwater binnen de te beschouwen resttijd d.w.z.aanwezigheidstijd in uren per etmaal
        /// </summary>
        public double AanTijd
        {
            get { return aanTijd; }
        }

        /// <summary>
        /// vermogen circulatiepompen bij benadering bekend (AttribTrue) of niet bekend (AttribFalse)
        /// </summary>
        public bool VermogenCirculatiePompenBekend
        {
            get { return vermogenCirculatiePompenBekend; }
        }

        /// <summary>
        /// nominaal vermogen circulatiepompen in W
        /// </summary>
        public double VermogenCirculatiepompen
        {
            get { return vermogenCirculatiepompen; }
        }

        /// <summary>
        /// Lijst met leidingen van het cirulatiesysteem
        /// </summary>
        public List<LeidingTapwater> CirculatieLeidingen
        {
            // The property returns the field itself, not a copy. Pipes that callers add or remove
            // through it are exactly the ones that Controle checks and the writers output.
            get { return lijstCirculatieLeidingen; }
        }

        /// <summary>
        /// Rendement distributiesysteem
        /// </summary>
        public double NWdis
        {
            get { return nWdis; }
            // nWdis can only be set from outside, and its value at call time is what
            // SchrijfResultaten writes as DistributieRendement.
            set { nWdis = value;}
        }

        /// <summary>
        /// Interne of externe lucht
        /// </summary>
        public double NWdisintext
        {
            get { return nWdisintext; }
            // nWdisintext is also set only from outside and is written unconditionally as
            // nWdisIntEx in the generic XML.
            set { nWdisintext = value; }
        }

        /// <summary>
        /// Factor op Q voor rendement
        /// </summary>
        public double Fon
        {
            get { return fon; }
            // Fon and Fx are written to the generic XML only for the detailed method, so values
            // set for the coarse method have no effect there.
            set { fon = value; }
        }

        /// <summary>
        /// Factor op riso voor rendement
        /// </summary>
        public double Fx
        {
            get { return fx; }
            set { fx = value; }
        }

        /// <summary>
        /// Circulatie temperatuur
        /// </summary>
        public double TWcirc
        {
            get { return twcirc; }
            // TWcirc is written to the generic XML for both methods, and its default is 70 unless
            // it is set here.
            set { twcirc = value; }
        }
        #endregion
    }
}
