/*
 * Describes an open combustion appliance in a calculation zone: its kind, its nominal load and its
 * fuel. LeesXml reads the type and the load, and reads a fuel only for a kachel. Controle then
 * checks the type and fuel ranges and sets a fixed fuel for every other type. The result can be
 * written in three ways: SchrijfXml writes numeric codes, SchrijfInvoerGeneriekeXML writes Dutch
 * text labels for the type and the energy carrier, and SchrijfTekstUitvoer writes an indented line
 * of plain text. LeesXml, Controle and both XML writers return false once the shared
 * FoutAfhandeling instance holds a fatal error.
 */
using System;
using System.IO;
using System.Globalization;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
	internal class OpenVerbrandingsToestel
	{
        /// <summary>
        /// Defaults are a CV boiler burning natural gas with zero load, so any type whose fuel is
        /// not read keeps aardgas until Controle sets it.
        /// </summary>
        public OpenVerbrandingsToestel()
        {
            type = OpenVerbrandingsToestelType.cvketel;
            nominaleBelasting = 0;
            brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
        }

        public bool LeesXml()
        {
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
            {
                type = (OpenVerbrandingsToestelType)XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NominaleBelasting))
            {
                nominaleBelasting = XmlParser.Parser.LeesRealWaardeActieveElement();
            }
            // Controle sets a fixed fuel for every type except kachel, so the Brandstof element is
            // read only for a kachel; for any other type a stored fuel is ignored here.
            if (type == OpenVerbrandingsToestelType.kachel)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Brandstof))
                {
                    brandstof = (OpenVerbrandingsToestelBrandstof)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool Controle()
        {
            // Valid types run from 1 (geiser) to 10 (kachel). The unchecked cast in LeesXml can
            // leave any other number, which is recorded as a fatal error under the calculation
            // zone's error number.
            if (type < OpenVerbrandingsToestelType.geiser || type > OpenVerbrandingsToestelType.kachel)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Rekenzone.RekenzoneFoutNummer.typeopentoestel, "Open verbrandingstoestel rekenzone: type niet goed opgegeven"));
            }

            // A negative load is clamped to 0 W rather than reported.
            if (nominaleBelasting < 0)
            {
                nominaleBelasting = 0;
            }

            // This check runs before the switch below, so it tests the value as read. For a kachel
            // that value is the one that stays, and a stored Brandstof of 5, for example, is
            // fatal.
            if( brandstof < OpenVerbrandingsToestelBrandstof.aardgas  ||   brandstof > OpenVerbrandingsToestelBrandstof.olie)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Rekenzone.RekenzoneFoutNummer.brandstofopentoestel, "Open verbrandingstoestel rekenzone: soort brandstof niet goed opgegeven"));
            }

            // Each type except kachel gets a fixed fuel: openhaard becomes vastebrandstof and the
            // other eight types become aardgas, so a geiser ends up with aardgas whatever the
            // field held. A kachel keeps the fuel read from XML. A type outside the enum matches
            // no case and leaves the fuel unchanged.
            switch (type)
            {
                case OpenVerbrandingsToestelType.geiser:
                    brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
                    break;
                case OpenVerbrandingsToestelType.sfeertoestel:
                    brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
                    break;
                case OpenVerbrandingsToestelType.badgeiser:
                    brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
                    break;
                case OpenVerbrandingsToestelType.gasboiler:
                    brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
                    break;
                case OpenVerbrandingsToestelType.cvketel:
                    brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
                    break;
                case OpenVerbrandingsToestelType.sfeerhaardnat:
                    brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
                    break;
                case OpenVerbrandingsToestelType.sfeerhaardmech:
                    brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
                    break;
                case OpenVerbrandingsToestelType.sfeerhaardblokken:
                    brandstof = OpenVerbrandingsToestelBrandstof.aardgas;
                    break;
                case OpenVerbrandingsToestelType.openhaard:
                    brandstof = OpenVerbrandingsToestelBrandstof.vastebrandstof;
                    break;
                case OpenVerbrandingsToestelType.kachel:
                    break;
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfXml()
        {
            // Writes numeric codes for type and fuel. Unlike LeesXml, the fuel is written for
            // every type, but on a later read it is used only when the type is kachel.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.OpenVerbrandingsToestel))
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NominaleBelasting, nominaleBelasting);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Brandstof, (int)brandstof);
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfInvoerGeneriekeXML()
        {
            // Writes fixed Dutch labels instead of enum numbers: one text per type, and an
            // Energiedrager of gas, olie or hout, where both kolen and vastebrandstof map to hout.
            // A type or fuel outside its enum writes no element for that field.
            if (XmlParser.Parser.SchrijfElement("Verbrandingstoestel"))
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Verbrandingstoetsel");
                switch (type)
                {
                    case OpenVerbrandingsToestelType.geiser:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "AfvoerlozeGeiser");	
                        break;
                    case OpenVerbrandingsToestelType.sfeertoestel:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "AfvoerloosOpenSfeertoestel");
                        break;
                    case OpenVerbrandingsToestelType.badgeiser:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Badgeiser");
                        break;
                    case OpenVerbrandingsToestelType.gasboiler:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Gasboiler");
                        break;
                    case OpenVerbrandingsToestelType.cvketel:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "CV-ketel");
                        break;
                    case OpenVerbrandingsToestelType.sfeerhaardnat:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "SfeerhaardNatuurlijkeAfvoer");
                        break;
                    case OpenVerbrandingsToestelType.sfeerhaardmech:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "SfeerhaardMechanischeAfvoer");
                        break;
                    case OpenVerbrandingsToestelType.sfeerhaardblokken:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "SfeerhaardBlokkenvuur");
                        break;
                    case OpenVerbrandingsToestelType.openhaard:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "OpenHaard");
                        break;
                    case OpenVerbrandingsToestelType.kachel:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Kachel");
                        break;
                }
                switch (brandstof)
                {
                    case OpenVerbrandingsToestelBrandstof.aardgas:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "gas");
                        break;
                    case OpenVerbrandingsToestelBrandstof.olie:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "olie");
                        break;
                    case OpenVerbrandingsToestelBrandstof.kolen:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "hout");
                        break;
                    case OpenVerbrandingsToestelBrandstof.vastebrandstof:
						XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "hout");
                        break;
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
        /// Writes one line: the type text indented by six spaces, then a comma and the fuel name,
        /// and WriteLine ends the line. If the fuel matches no case, no line break is written, so
        /// the next output continues on the same line. The method returns true without consulting
        /// the error handler.
        /// </summary>
        public bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture)
        {
            switch (type)
            {
                case OpenVerbrandingsToestelType.geiser:
                    writer.Write("      geiser");
                    break;
                case OpenVerbrandingsToestelType.sfeertoestel:
                    writer.Write("      open sfeertoestel");
                    break;
                case OpenVerbrandingsToestelType.badgeiser:
                    writer.Write("      badgeiser");
                    break;
                case OpenVerbrandingsToestelType.gasboiler:
                    writer.Write("      gasboiler");
                    break;
                case OpenVerbrandingsToestelType.cvketel:
                    writer.Write("      cv-ketel");
                    break;
                case OpenVerbrandingsToestelType.sfeerhaardnat:
                    writer.Write("      sfeerhaard, natuurlijke afvoer blokkenvuur, type I");
                    break;
                case OpenVerbrandingsToestelType.sfeerhaardmech:
                    writer.Write("      sfeerhaard, mechanische afvoer blokkenvuur, type II");
                    break;
                case OpenVerbrandingsToestelType.sfeerhaardblokken:
                    writer.Write("      sfeerhaard, blokkenvuur, type II");
                    break;
                case OpenVerbrandingsToestelType.openhaard:
                    writer.Write("      open haard");
                    break;
                case OpenVerbrandingsToestelType.kachel:
                    writer.Write("      kachel");
                    break;
            }
            switch (brandstof)
            {
                case OpenVerbrandingsToestelBrandstof.aardgas:
                    writer.WriteLine(", aardgas");
                    break;
                case OpenVerbrandingsToestelBrandstof.vastebrandstof:
                    writer.WriteLine(", vaste brandstof");
                    break;
                case OpenVerbrandingsToestelBrandstof.olie:
                    writer.WriteLine(", olie");
                    break;
                case OpenVerbrandingsToestelBrandstof.kolen:
                    writer.WriteLine(", kolen");
                    break;
            }
            return true;
        }

        /// <summary>
        /// These names are used both for reading and for writing, so renaming one changes the file
        /// format in both directions.
        /// </summary>
        public class EigenschapNamen
        {
            public const String Type = "Type";
            public const String NominaleBelasting = "NominaleBelasting";
            public const String OpstelPlaats = "GeslotenOpstelPlaats";
            public const String Brandstof = "Brandstof";
            public const String OpenVerbrandingsToestel = "OpenVerbrandingsToestel";
		}

        /// <summary>
        /// LeesXml casts from these numbers and SchrijfXml writes them. Controle's range check uses
        /// geiser and kachel as its lower and upper bounds, so a value added outside 1 to 10 also
        /// needs that check changed.
        /// </summary>
        public enum OpenVerbrandingsToestelType
        {
            geiser = 1,
            sfeertoestel = 2,
            badgeiser = 3,
            gasboiler = 4,
            cvketel = 5,
            sfeerhaardnat = 6,
            sfeerhaardmech = 7,
            sfeerhaardblokken = 8,
            openhaard = 9,
            kachel = 10
        }

        public enum OpenVerbrandingsToestelFoutNummer
        {
		    type = 600
        }

        /// <summary>
        /// Controle uses aardgas and olie as the bounds of its range check, so olie has to stay the
        /// highest value for every fuel to pass.
        /// </summary>
        public enum OpenVerbrandingsToestelBrandstof
        {
            aardgas = 1,
            vastebrandstof = 2,
            kolen = 3,
            olie = 4
        }

		/// <summary>
		/// Read-only from outside: the values come only from the constructor defaults, from LeesXml
		/// and from Controle's corrections.
		/// </summary>
		public OpenVerbrandingsToestelType Type {get {return type;}  }
		public double NominaleBelasting {get {return nominaleBelasting;} }
		public OpenVerbrandingsToestelBrandstof Brandstof {get {return brandstof;} }

        private OpenVerbrandingsToestelType type;
        private double nominaleBelasting; // uitgedrukt in [W]
        private OpenVerbrandingsToestelBrandstof brandstof;
	}
}
