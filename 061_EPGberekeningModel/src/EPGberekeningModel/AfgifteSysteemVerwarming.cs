/*
 * Holds one heating emission system: its number and emission type, a radiator position or heated
 * construction, a low-temperature flag, an optional deviating efficiency backed by a quality
 * declaration, and the emission efficiency nHem. LeesXml reads the type first, because the type
 * decides which further elements are read. With a deviating efficiency, LeesXml also creates a
 * KwaliteitsVerklaringOverig and adds it to the shared KwaliteitsVerklaringen list. Controle
 * records fatal errors in FoutAfhandeling.Instantie, while SchrijfXml, SchrijfResultaten and
 * SchrijfInvoerGeneriekeXml write the values through the shared XmlParser.Parser.
 * SchrijfTekstUitvoer writes one descriptive text line. The XML and check methods return false
 * whenever the shared handler reports a fatal error; the text method always returns true.
 */
using System;
using IxvoNex;
using Verklaring;
using Fouten;
using System.Globalization;
using System.IO;

namespace EPGberekeningModel
{
    class AfgifteSysteemVerwarming
    {
        #region Eigenschap namen
        /// <summary>
        /// The Number, Type, AfwijkendRendement, AfgifteLT, PositieRadiatoren and
        /// VerwarmdeConstructie names are shared by LeesXml and SchrijfXml, so renaming one changes
        /// both the read and the written format.
        /// </summary>
        public class EigenschapNamen
        {
            public const string AfgifteSysteemVerwarming = "HeatSupplySystem";
            public const string Nummer = "Number";
            public const string AttNummer = "nummer";
            public const string AfgifteLT = "AfgifteLT";
            public const string MaxHoogte = "MaxRuimteHoogte";
            public const string AfgifteSysteem = "Type";
            public const string AfwijkendRendement = "AfwijkendRendement";
            public const string Rendement = "Rendement";
            public const string PositieRadiatoren = "PositieRadiatoren";
            public const string StralingsScherm = "StralingsScherm";
            public const string VerwarmdeConstructie = "VerwarmdeConstructie";
            public const string AfgifteRendement = "AfgifteRendement";
        }
        #endregion
        #region AfgifteVerwarmingSysteem
        /// <summary>
        /// Starts at 1 with infrarood last. Controle accepts exactly lokaal through infrarood, so a
        /// member added after infrarood would be rejected unless that bound is moved.
        /// </summary>
        public enum AfgifteVerwarmingSysteem
        {
            lokaal = 1,
            radiator,
            vloer,
            wand,
            betonkern,
            lucht,
            singlesplit,
            multisplit,
            ventilatoreenheid,
            inductie4p,
            inductie2p,
            inductie2pW,
            naverwarmer,
            stralingspanelen,
            buisstraler,
            infrarood
        }
        #endregion
        #region AfgifteVerwarmingPositieRadiatoren
        /// <summary>
        /// Used only for radiators. buitenwandRc25 and buitenwand split an outer wall at Rc 2.5
        /// m2.K/W (at least versus below), as the text output shows.
        /// </summary>
        public enum AfgifteVerwarmingPositieRadiatoren
        {
            buitenwandRc25 = 1,
            buitenwand,
            raamscherm,
            raam,
            binnenwand
        }
        #endregion
        #region AfgifteVerwarmingConstructie
        /// <summary>
        /// Used only for vloer, wand and betonkern; it likewise splits an outer construction at Rc
        /// 2.5 m2.K/W and separates it from an inner one.
        /// </summary>
        public enum AfgifteVerwarmingConstructie
        {
            uitwendigRc25 = 1,
            uitwendig,
            inwendig
        }
        #endregion
        #region attributuen
        private int nummer;
        private bool afgifteLT;
        private AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem typeWarmteAfgifte;
        /// <summary>
        /// When true, the quality declaration number replaces the type mapping in
        /// SchrijfInvoerGeneriekeXml, and the efficiency is printed in the text output.
        /// </summary>
        private bool afwijkendRendement;
        private double rendement;
        private AfgifteSysteemVerwarming.AfgifteVerwarmingPositieRadiatoren positieRadiatoren;
        private AfgifteSysteemVerwarming.AfgifteVerwarmingConstructie verwConstructie;
        /// <summary>
        /// Emission efficiency; not computed here, only set through NHem, and 0 until then.
        /// </summary>
        private double nHem;
        #endregion
        #region constructor
        /// <summary>
        /// With these defaults, a missing Type element gives a high-temperature radiator (afgifteLT
        /// false) on an outer wall with Rc &gt;= 2.5; a nummer of 0 fails Controle.
        /// </summary>
        public AfgifteSysteemVerwarming()
        {
            this.nummer = 0;
            this.afgifteLT = false;
            this.typeWarmteAfgifte = AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.radiator;
            this.afwijkendRendement = false;
            this.rendement = 0.0;
            this.NrKwaliteitsverklaringRendement = 0;
            this.positieRadiatoren = AfgifteSysteemVerwarming.AfgifteVerwarmingPositieRadiatoren.buitenwandRc25;
            this.verwConstructie = AfgifteSysteemVerwarming.AfgifteVerwarmingConstructie.uitwendigRc25;
            this.nHem = 0;
        }
        #endregion
        #region Invoerfunctie
        public bool LeesXml(Gebouw.GebouwType typeGebouw)
        {
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
            {
                this.nummer = XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            // The type must be read before the branches below, which use it to decide which
            // optional elements are read; for types outside those branches, the optional elements
            // are ignored.
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfgifteSysteem))
            {
                this.typeWarmteAfgifte = (AfgifteVerwarmingSysteem)(XmlParser.Parser.LeesIntWaardeActieveElement());
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfwijkendRendement))
            {
                this.afwijkendRendement = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }
            // rendement and the declaration number come from the newly created declaration, not
            // from a Rendement element, even though SchrijfXml writes one. The declaration joins
            // the shared list, and its Nummer is kept for SchrijfInvoerGeneriekeXml.
            if (this.afwijkendRendement == true)
            {
                KwaliteitsVerklaringOverig kv = new KwaliteitsVerklaringOverig(KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Afgiftevw);
                this.rendement = kv.Rendement;
                KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kv);
                NrKwaliteitsverklaringRendement = kv.Nummer;
            }
            // AfgifteLT and PositieRadiatoren are read only for radiators; for any other type they
            // keep their defaults even if present in the input.
            if (this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.radiator)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfgifteLT))
                {
                    this.afgifteLT = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PositieRadiatoren))
                {
                    this.positieRadiatoren = (AfgifteVerwarmingPositieRadiatoren)(XmlParser.Parser.LeesIntWaardeActieveElement());
                }
            }
            // Only these three types read the heated construction, matching the conditions in
            // Controle and in both write methods.
            if (this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.vloer ||
                this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.wand ||
                this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.betonkern)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VerwarmdeConstructie))
                {
                    this.verwConstructie = (AfgifteVerwarmingConstructie)(XmlParser.Parser.LeesIntWaardeActieveElement());
                }
            }
            // The test is on the shared handler, so fatal errors recorded earlier elsewhere also
            // make this return false.
            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Controlefunctie
        public bool Controle()
        {
            // All checks run before the single fatal-error test, so one call can record several
            // messages.
            if (this.nummer < 1)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.nummerafgiftesysteem.GetHashCode(), "Verwarming: nummer afgiftesysteem niet goed opgegeven"));
            }

            if ((this.typeWarmteAfgifte < AfgifteVerwarmingSysteem.lokaal) ||
                (this.typeWarmteAfgifte > AfgifteVerwarmingSysteem.infrarood))
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.afgiftesysteem.GetHashCode(), "Verwarming: afgiftesysteem niet goed opgegeven"));
            }
            // The position is validated only for radiators, and the construction only for vloer,
            // wand and betonkern, the same conditions under which LeesXml reads them.
            if (this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.radiator)
            {
                if ((this.positieRadiatoren < AfgifteVerwarmingPositieRadiatoren.buitenwandRc25) || (this.positieRadiatoren > AfgifteVerwarmingPositieRadiatoren.binnenwand))
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.positieradiatoren.GetHashCode(),
                            "Verwarming: positie radiatoren afgiftesysteem niet goed opgegeven"));
                }
            }
            if (this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.vloer ||
                this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.wand ||
                this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.betonkern)
            {
                if ((this.verwConstructie < AfgifteVerwarmingConstructie.uitwendigRc25) ||
                    (this.verwConstructie > AfgifteVerwarmingConstructie.inwendig))
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.positieradiatoren.GetHashCode(),
                            "Verwarming: vloer-/wandverwarming afgiftesysteem niet goed opgegeven"));
                }
            }
            // A negative deviating efficiency is clamped without any message, so -0.2 becomes 0.0;
            // no upper bound is applied here.
            if (this.afwijkendRendement == true && this.rendement < 0.0)
            {
                this.rendement = 0.0;
            }
            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Outputfunctie
        public bool SchrijfXml()
        {
            // Optional elements are written under the same type conditions under which LeesXml
            // reads them, so written input can be read back with the same branches.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSysteemVerwarming))
            {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, this.nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, this.nummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteSysteem, (int)this.typeWarmteAfgifte);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfwijkendRendement, this.afwijkendRendement);
                if (this.afwijkendRendement == true)
                {
                    // Rendement is written only when the efficiency is deviating.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Rendement, this.rendement);
                }
                if (this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.radiator)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteLT, this.afgifteLT);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PositieRadiatoren, (int)this.positieRadiatoren);
                }
                if (this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.vloer ||
                    this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.wand ||
                    this.typeWarmteAfgifte == AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.betonkern)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VerwarmdeConstructie, (int)this.verwConstructie);
                }
                // nHem goes out under the literal element name nHem, which LeesXml does not read
                // back.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nHem", this.nHem);
                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Resultaatfunctie
        public bool SchrijfResultaten()
        {
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSysteemVerwarming))
            {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, this.nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, this.nummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteSysteem, (int)this.typeWarmteAfgifte);
                // Results carry the type as well as nHem, the latter under the AfgifteRendement
                // name.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteRendement, this.nHem);
                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Input Generiek
        /// <summary>
        /// Writes the Warmteafgiftesysteem element; maxHoogte is the only outside input and is used
        /// only for the KleinerDan8m flag.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXml(double maxHoogte)
        {
            if (XmlParser.Parser.SchrijfElement("Warmteafgiftesysteem"))
            {
                // A deviating efficiency takes precedence: Type then carries the declaration
                // number, formatted with InvariantCulture so the digits do not depend on the
                // current culture, and the type mapping below is skipped.
                if (this.AfwijkendRendement)
                {
                    string nr = NrKwaliteitsverklaringRendement.ToString(CultureInfo.InvariantCulture);
                    XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Type", "kwaliteitsverklaring", nr, "Kwaliteitsverklaring");
                }
                else
                {
                    // Only lokaal, radiator, vloer, wand, betonkern and lucht get their own code.
                    // Every other type, such as multisplit, ventilatoreenheid or infrarood, falls
                    // to the default case and is written as Lokaal.
                    switch (typeWarmteAfgifte)
                    {
                        case AfgifteVerwarmingSysteem.lokaal:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Lokaal");
                            break;
                        case AfgifteVerwarmingSysteem.radiator:
                            // The inner switches have no default case, so a position or
                            // construction outside its enum writes no Type element at all.
                            switch (positieRadiatoren)
                            {
                                case AfgifteVerwarmingPositieRadiatoren.buitenwandRc25:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "RadBuitenwGrGelijk25");
                                    break;
                                case AfgifteVerwarmingPositieRadiatoren.buitenwand:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "RadBuitenwKleiner25");
                                    break;
                                case AfgifteVerwarmingPositieRadiatoren.raamscherm:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "RadBuitenrMetScherm");
                                    break;
                                case AfgifteVerwarmingPositieRadiatoren.raam:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "RadBuitenrZonderScherm");
                                    break;
                                case AfgifteVerwarmingPositieRadiatoren.binnenwand:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "RadBinnenWandOfRaam");
                                    break;
                            }
                            break;
                        case AfgifteVerwarmingSysteem.vloer:
                        case AfgifteVerwarmingSysteem.wand:
                        case AfgifteVerwarmingSysteem.betonkern:
                            switch (verwConstructie)
                            {
                                case AfgifteVerwarmingConstructie.uitwendigRc25:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "VloerWandBuitenwGrGelijk25");
                                    break;
                                case AfgifteVerwarmingConstructie.uitwendig:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "VloerWandBuitenwKleiner25");
                                    break;
                                case AfgifteVerwarmingConstructie.inwendig:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "VloerWandBinnenw");
                                    break;
                            }
                            break;
                        case AfgifteVerwarmingSysteem.lucht:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Lucht");
                            break;
                        default:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Lokaal");
                            break;
                    }
                }
                // True only for strictly less than 8.0: 7.99 gives true and 8.0 gives false.
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("KleinerDan8m", (maxHoogte < 8.0));
                // Written for radiators whether or not the efficiency is deviating; a
                // low-temperature radiator (afgifteLT true) gives false.
                if (typeWarmteAfgifte == AfgifteVerwarmingSysteem.radiator)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("TEmAvgGroterDan50", (!afgifteLT));
                }
                // Written in every case, so it is 0 when nothing has set NHem.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nHemAfgSys", this.nHem);
                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Tekstoutput
        public bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture)
        {
            // Each case writes its label with Write, and the line is finished below by either the
            // efficiency or an empty WriteLine; a type outside the enum writes no label but still
            // ends the line.
            switch (typeWarmteAfgifte)
            {
                // naverwarmer, buisstraler and infrarood have no label of their own and share the
                // local heating text.
                case AfgifteVerwarmingSysteem.lokaal:
                case AfgifteVerwarmingSysteem.naverwarmer:
                case AfgifteVerwarmingSysteem.buisstraler:
                case AfgifteVerwarmingSysteem.infrarood:
                    writer.Write("    lokale verwarming");
                    break;
                case AfgifteVerwarmingSysteem.radiator:
                    // The LT or HT prefix follows afgifteLT and comes before the position text.
                    if (afgifteLT)
                    {
                        writer.Write("    LT ");
                    }
                    else
                    {
                        writer.Write("    HT ");
                    }
                    writer.Write("radiatoren ");
                    // Separate checks per position; a position outside its enum leaves the label
                    // without any position text.
                    if (positieRadiatoren == AfgifteVerwarmingPositieRadiatoren.buitenwandRc25)
                    {
                        writer.Write("voor buitenwand met Rc >= 2.5 m2.K/W");
                    }
                    if (positieRadiatoren == AfgifteVerwarmingPositieRadiatoren.buitenwand)
                    {
                        writer.Write("voor buitenwand met Rc < 2.5 m2.K/W");
                    }
                    if (positieRadiatoren == AfgifteVerwarmingPositieRadiatoren.raamscherm)
                    {
                        writer.Write("voor buitenraam met stralingsscherm");
                    }
                    if (positieRadiatoren == AfgifteVerwarmingPositieRadiatoren.raam)
                    {
                        writer.Write("voor buitenraam");
                    }
                    if (positieRadiatoren == AfgifteVerwarmingPositieRadiatoren.binnenwand)
                    {
                        writer.Write("voor binnenwand of binnenraam");
                    }
                    break;
                case AfgifteVerwarmingSysteem.vloer:
                case AfgifteVerwarmingSysteem.wand:
                case AfgifteVerwarmingSysteem.betonkern:
                    writer.Write("    vloer-/wandverwarming/betonkernactivering ");
                    // As with radiator positions, a construction outside its enum leaves the label
                    // without a construction text.
                    if (verwConstructie == AfgifteVerwarmingConstructie.uitwendigRc25)
                    {
                        writer.Write("in uitwendige scheidingsconstructie met Rc >= 2.5 m2.K/W");
                    }
                    if (verwConstructie == AfgifteVerwarmingConstructie.uitwendig)
                    {
                        writer.Write("in uitwendige scheidingsconstructie met Rc < 2.5 m2.K/W");
                    }
                    if (verwConstructie == AfgifteVerwarmingConstructie.inwendig)
                    {
                        writer.Write("in binnenvloer of binnenwand");
                    }
                    break;
                case AfgifteVerwarmingSysteem.lucht:
                    writer.Write("    luchtverwarming");
                    break;
                case AfgifteVerwarmingSysteem.singlesplit:
                    writer.Write("    singlesplit");
                    break;
                case AfgifteVerwarmingSysteem.multisplit:
                    writer.Write("    multisplit");
                    break;
                case AfgifteVerwarmingSysteem.ventilatoreenheid:
                    writer.Write("    fancoil");
                    break;
                case AfgifteVerwarmingSysteem.inductie4p:
                case AfgifteVerwarmingSysteem.inductie2p:
                case AfgifteVerwarmingSysteem.inductie2pW:
                    writer.Write("    inductie-unit");
                    break;
                case AfgifteVerwarmingSysteem.stralingspanelen:
                    writer.Write("    stralingsplafond of -panelen");
                    break;
            }
            if (afwijkendRendement)
            {
                // The value is formatted with the given culture, width 6 and 3 decimals: 0.95
                // becomes " 0.950", or " 0,950" under a culture with a decimal comma.
                writer.WriteLine(", rendement {0}", String.Format(culture, "{0,6:N3}", rendement));
            }
            else
            {
                writer.WriteLine();
            }
            return true;
        }
        #endregion
        #region publieke accessors
        public int Nummer
        {
            get { return this.nummer; }
            set { this.nummer = value; }
        }
        public bool AfgifteLT
        {
            get { return this.afgifteLT; }
            set { this.afgifteLT = value; }
        }
        public AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem TypeWarmteAfgifte
        {
            get { return this.typeWarmteAfgifte; }
            set { this.typeWarmteAfgifte = value; }
        }
        public bool AfwijkendRendement
        {
            get { return this.afwijkendRendement; }
            set { this.afwijkendRendement = value; }
        }
        public double Rendement
        {
            get { return this.rendement; }
            set { this.rendement = value; }
        }
        /// <summary>
        /// Number of the quality declaration created in LeesXml; it is 0 from the constructor until
        /// LeesXml or a caller sets it.
        /// </summary>
        public int NrKwaliteitsverklaringRendement { get; set; }
        public AfgifteSysteemVerwarming.AfgifteVerwarmingPositieRadiatoren PositieRadiatoren
        {
            get { return this.positieRadiatoren; }
            set { this.positieRadiatoren = value; }
        }
        public AfgifteSysteemVerwarming.AfgifteVerwarmingConstructie VerwConstructie
        {
            get { return this.verwConstructie; }
            set { this.verwConstructie = value; }
        }
        public double NHem
        {
            get { return this.nHem; }
            set { this.nHem = value; }
        }
        #endregion
    }
}
