/*
 * Models one linear thermal bridge of a calculation zone: type, length, outside psi and, by type,
 * ground psi, crawl-space vent area or the number of an adjacent unheated space. The type decides
 * which extra fields count. The same type tests recur in LeesXml, Controle, SchrijfXml and the
 * result writers so that reading and writing stay in step. LeesXml reads through the shared parser
 * and Controle clamps or reports bad values. The write methods produce the generic input XML, a
 * short results element, calculation-zone LD/LS elements and a text report row.
 */
using System;
using System.IO;
using System.Globalization;
using IxvoNex;

namespace EPGberekeningModel
{
    class ThermischeBrug
    {
        /// <summary>
        /// Type and AttType differ only in case: the first names the child element, the second the
        /// attribute SchrijfResultaten adds.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Type = "Type";
            public const string AttType = "type";
            public const string LengteBrug = "Length";
            public const string LineaireBrug = "LinearHeatBridge";
            public const string LineaireBrugGrond = "LinearHeatBridgeGround";
            public const string Openingen = "ApertureVentilation";
            public const string Onverwarmd = "UnheatedSpaceNumber";
            public const string ThermischeBrug = "HeatBridge";
        }
        /// <summary>
        /// Values run from 1 (buiten) to 7 (vloeraos); Controle's bounds check relies on this
        /// contiguous range.
        /// </summary>
        public enum ThermischeBrugType { buiten = 1, vloergrond, vloerkruip, aor, vloeraor, aos, vloeraos }; 
        /// <summary>
        /// Error numbers start at 700, so nummerao is 701.
        /// </summary>
        public enum ThermischeBrugFoutNummer { type = 700, nummerao};

        private ThermischeBrug.ThermischeBrugType type;     // type thermische brug
        private double lengte;                  // totale lengte van de thermische brug [m]
        private double psiBuiten;               // lineaire warmtedoorgangscoefficient aan buiten
        private double psiGrond;                // lineaire warmtedoorgangscoefficient aan grond
        private double ventilatieOpeningen;     // oppervlakte ventilatieopening in de funderingring
        /// <summary>
        /// Only used for aor, aos, vloeraor and vloeraos; Controle requires at least 1 for those
        /// types.
        /// </summary>
        private int aonummer;                   // nummer van de aangrenzend onverwarmde ruimte of overstek
        // bereken elementen
        private double ld;                      // berekende waarde voor LD/AU
        private double ls2;                       // berekende waarde voor LS2/AU
        private double ls4;                       // berekende waarde voor LS4/AK

        /// <summary>
        /// Defaults to an outside bridge with zero length, psi values and vent area.
        /// </summary>
        public ThermischeBrug() 
        {
            this.type = ThermischeBrugType.buiten;
            this.lengte = 0.0;
            this.psiBuiten = 0.0;
            this.psiGrond = 0.0;
            this.ventilatieOpeningen = 0.0;
            this.aonummer = 0;
            InitBerekening();
        }
        /// <summary>
        /// Zeroes the computed values exposed by Ld, Ls2 and Ls4; the constructor calls it last.
        /// </summary>
        private void InitBerekening()
        {
            ld = 0.0;
            ls2 = 0.0;
            ls4 = 0.0;
        }

        /// <summary>
        /// Type is read first because it decides which later elements are looked for. Ground psi is
        /// read for vloergrond and vloerkruip, vent area only for vloerkruip, and the
        /// unheated-space number for the four aor/aos types. Elements belonging to other types are
        /// not read even when present.
        /// </summary>
        public bool LeesXml()
        {
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
            {
                // The integer is cast without a range check, so a value such as 9 is stored and
                // only reported by Controle.
                this.type = (ThermischeBrugType) IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LengteBrug))
            {
                this.lengte = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
            }

            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LineaireBrug))
            {
                this.psiBuiten =IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
            }

            if ((type == ThermischeBrugType.vloergrond) ||
                (type == ThermischeBrugType.vloerkruip))
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LineaireBrugGrond))
                {
                    this.psiGrond = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
                }

                if (type == ThermischeBrugType.vloerkruip)
                {
                    if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Openingen))
                    {
                        this.ventilatieOpeningen = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
                    }
                }
            }

            if ((type == ThermischeBrugType.aor) ||
                (type == ThermischeBrugType.aos) ||
                (type == ThermischeBrugType.vloeraor) ||
                (type == ThermischeBrugType.vloeraos))
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Onverwarmd))
                {
                    this.aonummer = IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();
                }
            }

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Reports an out-of-range type, and a missing unheated-space number for the aor/aos types,
        /// as messages of type fout. Negative length, outside psi and crawl-space vent area are
        /// replaced by zero without a message. The return value only reflects whether the shared
        /// handler holds a fatal error.
        /// </summary>
        public bool Controle()
        {
            // type thermische brug
            if ((type < ThermischeBrugType.buiten) ||
                (type > ThermischeBrugType.vloeraos))
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(
                    Fouten.FoutMelding.FoutType.fout,
                    (int)ThermischeBrugFoutNummer.type,
                    "Thermische brug: type thermische brug rekenzone niet goed opgegeven"
                    ));
            }
            // lengte
            if (lengte < 0.0)
            {
                // For example a length of -2.5 becomes 0.0.
                lengte = 0.0;
            }
            // psi buiten
            if (psiBuiten < 0.0)
            {
                psiBuiten = 0.0;
            }
            // vloer variabelen
            if ((type == ThermischeBrugType.vloergrond) ||
                (type == ThermischeBrugType.vloerkruip))
            {
                // ventilatieopeningen
                if ((type == ThermischeBrugType.vloerkruip) &&
                    (ventilatieOpeningen < 0.0))
                {
                    ventilatieOpeningen = 0.0;
                }
            }

            // controle aangrenzende AOR of AOS
            if ((type == ThermischeBrugType.aor) ||
                (type == ThermischeBrugType.aos) ||
                (type == ThermischeBrugType.vloeraor) ||
                (type == ThermischeBrugType.vloeraos))
            {
                // Zero, the default when the element was absent, also triggers this message.
                if (aonummer < 1)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(
                        Fouten.FoutMelding.FoutType.fout,
                        (int)ThermischeBrugFoutNummer.type,
                        "Thermische brug: thermische brug naar AOR/AOS, nummer aangrenzende AOR/AOS niet opgegeven"
                        ));
                }
            }

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Mirrors LeesXml. Type, Length and LinearHeatBridge are always written; the ground, vent
        /// and unheated-space elements are written only for the types whose reads look for them.
        /// </summary>
        public bool SchrijfXml()
        {
            // voor de Generieke EPG-XML uitvoer is thermische brug data
            //<HeatBridge>
            //    <Type />       
            //    <Length />      –   in m        [opt indien toegestaan]
            //    <LinearHeatBridge /> – in W/(Mk)    [opt indien toegestaan]
            //    <LinearHeatBridgeGround /> – in W/(Mk)     [opt indien toegestaan]
            //    <ApertureVentilation />               [opt indien toegestaan]
            //    <UnheatedSpaceNumber />               [opt indien toegestaan] 
            //</HeatBridge>
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.ThermischeBrug)) 
            {
                // schrijf de eigenschappen en waarden niet actief
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)this.type);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LengteBrug, this.lengte);

                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LineaireBrug, this.psiBuiten);
                
                // grondlaag variabelen
                if (((int)this.type == (int)ThermischeBrugType.vloergrond) ||
                    ((int)this.type == (int)ThermischeBrugType.vloerkruip))
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LineaireBrugGrond, this.psiGrond);
                        
                    if ((int)this.type == (int)ThermischeBrugType.vloerkruip)
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Openingen, this.ventilatieOpeningen);
                    }
                }

                // naar onverwarmde ruimte variabelen
                if ((type == ThermischeBrugType.aor) ||
                    (type == ThermischeBrugType.aos) ||
                    (type == ThermischeBrugType.vloeraor) ||
                    (type == ThermischeBrugType.vloeraos))
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Onverwarmd, this.aonummer);
                }
                
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }

            return (true);
        }
        /// <summary>
        /// The type attribute is the enum name from ToString, e.g. "vloerkruip"; an out-of-range
        /// value such as 9 appears as "9".
        /// </summary>
        public bool SchrijfResultaten()
        {
            // XML uitvoer voor generieke rekentool
            //<ThermischeBrug type="buiten">
            //    <Type>1</Type>
            //</ThermischeBrug>

            if (IxvoNex.XmlParser.Parser.SchrijfElement("ThermischeBrug"))
            {
                // schrijf de eigenschappen en waarden niet actief
                IxvoNex.XmlParser.Parser.VoegAttribuutToe(ThermischeBrug.EigenschapNamen.AttType, this.type.ToString());
                // The type appears twice: as the name in the attribute and as the integer in this
                // child.
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", (int)this.type);
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }
            return (true);
        }
        /// <summary>
        /// Only buiten produces an LD element and only vloergrond or vloerkruip an LS element; the
        /// aor/aos types write nothing here.
        /// </summary>
        public bool SchrijfRekenzoneInvoerGeneriekeXML()
        {
            // LD naar buiten <LD> elementen
            //<rz:LD>
            //    <rz:Omschrijving>LD naar buiten</rz:Omschrijving>
            //    <rz:LengteThermischeBrug UnitOfMeasure="m">
            //        <r:Value>3.351</r:Value>
            //    </rz:LengteThermischeBrug>
            //    <rz:LineaireWarmtedoorgangscoefficient UnitOfMeasure="W/{K.m}">
            //        <r:Value>0.18</r:Value>
            //    </rz:LineaireWarmtedoorgangscoefficient>
            //</rz:LD>
            if ((this.type == ThermischeBrugType.buiten) && 
                IxvoNex.XmlParser.Parser.SchrijfElement( "LD"))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "LD naar buiten");
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LengteThermischeBrug", this.lengte);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LineaireWarmtedoorgangscoefficient", this.psiBuiten);
                // Closes LD before the LS check so an LS element is not opened inside it.
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }
            
            // LS naar buiten en LS naar grond <LS> elementen
            //<rz:LS>
            //    <rz:Omschrijving>LS naar buiten</rz:Omschrijving>
            //    <rz:LengteThermischeBrug UnitOfMeasure="m">
            //        <r:Value>37.1</r:Value>
            //    </rz:LengteThermischeBrug>
            //    <rz:LineaireWarmtedoorgangscoefficientBuiten UnitOfMeasure="W/{K.m}">
            //        <r:Value>0.35</r:Value>
            //    </rz:LineaireWarmtedoorgangscoefficientBuiten>
            //    <rz:LineaireWarmtedoorgangscoefficientGrond UnitOfMeasure="W/{K.m}">
            //        <r:Value>0.35</r:Value>
            //    </rz:LineaireWarmtedoorgangscoefficientGrond>
            //    <rz:OppervlakteVentilatieopeningen UnitOfMeasure="m2">
            //        <r:Value>6.4</r:Value>                         alleen bij kruipruimte
            //    </rz:OppervlakteVentilatieopeningen>
            //</rz:LS>
            if (((this.type == ThermischeBrugType.vloergrond) ||
                 (this.type == ThermischeBrugType.vloerkruip)) && 
                IxvoNex.XmlParser.Parser.SchrijfElement( "LS") )
            {
                // Both floor types use the description "LS naar buiten"; the vent area follows
                // only for vloerkruip.
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "LS naar buiten");
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LengteThermischeBrug", this.lengte);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LineaireWarmtedoorgangscoefficientBuiten", this.psiBuiten);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LineaireWarmtedoorgangscoefficientGrond", this.psiGrond);
                if( this.type == ThermischeBrugType.vloerkruip)
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OppervlakteVentilatieopeningen", this.ventilatieOpeningen);
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }

            return (true);
        }
        /// <summary>
        /// Writes one indented row. Values are first turned into strings with the given culture, so
        /// the N2/N3/N4 specifiers in the composite formats have no effect on them; only the widths
        /// 12, 8 and 9 right-align them.
        /// </summary>
        public bool SchrijfTekstUitvoer( StreamWriter      writer,    // open output file voor rekenzone
                                         CultureInfo       culture)   // regionale instellingen voor getallen en datums
        {
            writer.Write("    ");

            string str = "";
            switch ( type)
            {
                case ThermischeBrugType.buiten: 
                    str = "buiten";
                    writer.Write("{0,-18}  ", str);
                    // For example, with a culture using a decimal point, a length of 3.351 becomes
                    // "3.35", padded on the left to 12 characters.
                    writer.Write("{0,12:N2}  ", this.lengte.ToString("#0.#0", culture));
                    writer.Write("{0,8:N3}  ", this.psiBuiten.ToString("#0.#00", culture));
                    break;
                case ThermischeBrugType.vloergrond:
                    str = "vloer grond";
                    writer.Write("{0,-18}  ", str);
                    // Floor rows insert 24 blanks before the length, so their length and psi
                    // columns sit further right than those of outside bridges.
                    writer.Write("              ");
                    writer.Write("          ");
                    writer.Write("{0,12:N2}  ", this.lengte.ToString("#0.#0", culture));
                    writer.Write("{0,8:N3}  ", this.psiBuiten.ToString("#0.#00", culture));
                    writer.Write("{0,8:N3}  ", this.psiGrond.ToString("#0.#00", culture));
                    break;
                case ThermischeBrugType.vloerkruip:
                    str = "vloer kruipruimte";
                    writer.Write("{0,-18}  ", str);
                    writer.Write("              ");
                    writer.Write("          ");
                    writer.Write("{0,12:N2}  ", this.lengte.ToString("#0.#0", culture));
                    writer.Write("{0,8:N3}  ", this.psiBuiten.ToString("#0.#00", culture));
                    writer.Write("{0,8:N3}  ", this.psiGrond.ToString("#0.#00", culture));
                    writer.Write("{0,9:N4}  ", this.ventilatieOpeningen.ToString("#0.#000", culture));
                    break;
                // aor, aos, vloeraor, vloeraos and any out-of-range type land here, labelled
                // onbekend, with only length and outside psi.
                default:
                    str = "onbekend";
                    writer.Write("{0,-18}  ", str);
                    writer.Write("{0,12:N2}  ", this.lengte.ToString("#0.#0", culture));
                    writer.Write("{0,8:N3}  ", this.psiBuiten.ToString("#0.#00", culture));
                    break;
            }

            // Ends the row for every layout, so each bridge takes exactly one line.
            writer.WriteLine();
            return (true);
        }

        // properties
        public ThermischeBrugType Type
        {
            get { return type; }
            set
            {
                type = value;
            }
        }
        public double Lengte
        {
            get { return lengte; }
            set
            {
                lengte = value;
            }
        }
        /// <summary>
        /// PsiBuiten and PsiGrond have no setters; LeesXml sets both, and Controle may clamp
        /// PsiBuiten to zero.
        /// </summary>
        public double PsiBuiten
        {
            get { return psiBuiten; }
        }
        public double PsiGrond
        {
            get { return psiGrond; }
        }
        public double VentilatieOpeningen
        {
            get { return ventilatieOpeningen; }
            set
            {
                ventilatieOpeningen = value;
            }
        }
        public int AoNummer
        {
            get { return aonummer; }
            set
            {
                aonummer = value;
            }
        }
        public double Ld
        {
            get { return ld; }
        }
        public double Ls2
        {
            get { return ls2; }
        }
        public double Ls4
        {
            get { return ls4; }
        }

    }
}
