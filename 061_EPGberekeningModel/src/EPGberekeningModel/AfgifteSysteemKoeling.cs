/*
 * Holds one cooling emission system of the calculation model: its number, its emission type and
 * the emission efficiency nCem. LeesXml fills the number and type from the input through the
 * shared XmlParser.Parser, and Controle checks those values and records fatal FoutMelding entries
 * in the shared FoutAfhandeling.Instantie. SchrijfXml, SchrijfResultaten and SchrijfTekstUitvoer
 * write the input, the result and a text line. Every method except the text output returns false
 * whenever the shared error handler reports a fatal error.
 */
using System;
using IxvoNex;
using Fouten;
using System.IO;
using System.Globalization;

namespace EPGberekeningModel
{
    class AfgifteSysteemKoeling
    {
        #region Eigenschap namen
        /// <summary>
        /// Element and attribute names used in the XML. Nummer and Type are used on input;
        /// AfgifteRendement is used on result output. The outer element name and the nummer
        /// attribute are used by both write methods.
        /// </summary>
        public class EigenschapNamen
        {
            public const string AfgifteSysteemKoeling = "CoolingSupplySystem";
            public const string Nummer = "Number";
            public const string AttNummer = "nummer";
            public const string AfgifteSysteem = "Type";
            public const string AfgifteRendement = "AfgifteRendement";
        }
        #endregion
        #region AfgifteKoelSysteem
        /// <summary>
        /// Numbering starts at 1, so 0, the default of an unset int, is outside what Controle
        /// accepts. Controle uses koelplafond as its upper bound, so a member added after
        /// koelplafond would be rejected unless that bound is moved.
        /// </summary>
        public enum AfgifteKoelSysteem
        {
            ventilatoreenheid = 1,
            singlesplit,
            multisplit,
            vloer,
            betonkern,
            lucht,
            inductie4p,
            inductie2p,
            inductie2pW,
            koelplafond
        }
        #endregion
        #region attributen
        private int nummer;
        private AfgifteSysteemKoeling.AfgifteKoelSysteem afgifteSysteem;
        /// <summary>
        /// Emission efficiency; nothing in this class computes it, it is only set through NCem and
        /// stays 0 until then, which is then what SchrijfResultaten writes.
        /// </summary>
        private double nCem;
        #endregion
        #region constructor
        /// <summary>
        /// A nummer of 0 fails Controle unless LeesXml finds a Number element; the type stays
        /// ventilatoreenheid when no Type element is present.
        /// </summary>
        public AfgifteSysteemKoeling()
        {
            this.nummer = 0;
            this.afgifteSysteem = AfgifteSysteemKoeling.AfgifteKoelSysteem.ventilatoreenheid;
            this.nCem = 0;
        }
        #endregion
        #region Invoerfunctie
        public bool LeesXml()
        {
            // Each value is read only when the parser finds the child element; a missing element
            // leaves the constructor default in place.
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
            {
                this.nummer = XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfgifteSysteem))
            {
                // Casting an int to an enum never fails in C#, so a value such as 12 is stored as
                // is and only the range check in Controle flags it.
                this.afgifteSysteem = (AfgifteKoelSysteem)(XmlParser.Parser.LeesIntWaardeActieveElement());
            }
            // The test is on the shared error handler, not on anything read here, so fatal errors
            // recorded earlier elsewhere also make this return false.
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
            // Both checks run and each can add a message before the single fatal-error test below,
            // so one call can record two errors.
            if (this.nummer <= 0)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, KoelSysteem.KoelSysteemFoutNummer.nummerafgiftesysteem.GetHashCode(), "Koeling: nummer afgiftesysteem niet goed opgegeven"));
            }
            if ((this.afgifteSysteem < AfgifteKoelSysteem.ventilatoreenheid) || (this.afgifteSysteem > AfgifteKoelSysteem.koelplafond))
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, KoelSysteem.KoelSysteemFoutNummer.typeafgiftesysteem.GetHashCode(), "Koeling: type afgiftesysteem niet goed opgegeven"));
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
            // Children are written only when the element could be created, and MaakOuderActief
            // afterwards makes the parent active again for the caller's next writes.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSysteemKoeling))
            {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, this.nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, this.nummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteSysteem, (int)this.afgifteSysteem);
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
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSysteemKoeling))
            {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, this.nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, this.nummer);
                // Unlike SchrijfXml, this writes the efficiency in place of the type.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteRendement, this.nCem);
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
            // Independent checks, one label per type; the three induction variants share one
            // label, and a value outside the enum writes no line at all.
            if (afgifteSysteem == AfgifteKoelSysteem.ventilatoreenheid)
            {
                writer.WriteLine("    fancoil");
            }
            if (afgifteSysteem == AfgifteKoelSysteem.singlesplit)
            {
                writer.WriteLine("    singlesplit");
            }
            if (afgifteSysteem == AfgifteKoelSysteem.multisplit)
            {
                writer.WriteLine("    multisplit");
            }
            if (afgifteSysteem == AfgifteKoelSysteem.vloer)
            {
                writer.WriteLine("    vloerkoeling");
            }
            if (afgifteSysteem == AfgifteKoelSysteem.betonkern)
            {
                writer.WriteLine("    betonkern-activering");
            }
            if (afgifteSysteem == AfgifteKoelSysteem.lucht)
            {
                writer.WriteLine("    luchtkoeling");
            }
            if (afgifteSysteem == AfgifteKoelSysteem.inductie4p ||
                afgifteSysteem == AfgifteKoelSysteem.inductie2p ||
                afgifteSysteem == AfgifteKoelSysteem.inductie2pW)
            {
                writer.WriteLine("    inductie-unit");
            }
            if (afgifteSysteem == AfgifteKoelSysteem.koelplafond)
            {
                writer.WriteLine("    koelplafond");
            }
            return true;
        }
        #endregion
        #region publieke accessors
        /// <summary>
        /// Read-only, so nummer can only come from LeesXml.
        /// </summary>
        public int Nummer
        {
            get { return this.nummer; }
        }
        public AfgifteSysteemKoeling.AfgifteKoelSysteem AfgifteSysteem
        {
            get { return this.afgifteSysteem; }
            set { this.afgifteSysteem = value; }
        }
        public double NCem
        {
            get { return this.nCem; }
            set { this.nCem = value; }
        }
        #endregion
    }
}
