/*
 * Holds one layer of a construction: either a cavity (spouw) described by a thermal resistance, or
 * a solid material described by its thickness and lambda. LeesXml fills the fields from the active
 * XML element, Controle clamps negative numbers to zero and records a fatal error for an unknown
 * type, and SchrijfXml writes the same elements back. Whether lambda or weerstand is read or
 * written depends on the type, so the type has to be known before either of them. All three
 * methods return false once the shared FoutAfhandeling instance holds a fatal error.
 */
using System;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
	internal class Materiaal
	{
        /// <summary>
        /// Defaults to a solid material with zero thickness, lambda and resistance, so an XML
        /// element that lacks any of these leaves that field at zero.
        /// </summary>
        public Materiaal()
        {
            type = MateriaalType.materiaal;
            dikte = 0;
            lambda = 0;
            weerstand = 0;
        }

        public bool LeesXml()
        {
            // Type is read first because the branch below uses it to choose between Lambda and
            // Resistance; without a Type element the default materiaal is kept. The integer is
            // cast without a range check, and Controle catches values outside the enum.
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
            {
                type = (MateriaalType) XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Dikte))
            {
                dikte = XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            if (type == MateriaalType.materiaal)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Lambda))
                {
                    lambda = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
            }
            else
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Weerstand))
                {
                    weerstand = XmlParser.Parser.LeesRealWaardeActieveElement();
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
            // Only 1 (spouw) and 2 (materiaal) pass; a stored Type of 3, for example, records a
            // fatal error here, which then makes the method return false.
            if (type < MateriaalType.spouw  ||  type > MateriaalType.materiaal)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Constructie.ConstructieFoutNummer.typemateriaal, "Materiaal constructie: type materiaal (materiaal of spouw) niet goed opgegeven"));
            }

            // Negative inputs are clamped instead of rejected, so a thickness of -5 becomes 0.
            if (dikte < 0)
            {
                dikte = 0;
            }

            if (type == MateriaalType.materiaal)
            {
                if (lambda < 0)
                {
                    lambda = 0;
                }
            }
            else
            {
                if (weerstand < 0)
                {
                    weerstand = 0;
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfXml()
        {
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Materiaal))
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Dikte, dikte);
                // Mirrors LeesXml: only the property that matches the type is written, so reading
                // it back gives the same value while the other one stays at its default.
                if (type == MateriaalType.materiaal)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Lambda, lambda);
                }
                else
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Weerstand, weerstand);
                }
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public class EigenschapNamen
        {
            public const String Type = "Type";
            public const String Dikte = "Thickness";
            public const String Lambda = "Lambda";
            public const String Weerstand = "Resistance";
            public const String Materiaal = "Material";
        }

        public enum MateriaalType
        {
            spouw = 1,
            materiaal = 2
        }

        public MateriaalType Type  {get {return type;} set {type = value;}}
        public int Dikte {get {return dikte;} set {dikte = value;}}
        public double Lambda {get { return lambda; } set { lambda = value; }}
        public double Weerstand {get { return weerstand; } set { weerstand = value; }}

        private MateriaalType type;
        private int dikte;
        private double lambda; // uitgedrukt in [W/(m.K)]
        private double weerstand; // uitgedrukt in [(m.K)/W]
	}
}
