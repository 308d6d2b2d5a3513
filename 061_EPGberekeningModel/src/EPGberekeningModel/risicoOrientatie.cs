/*
 * Collects, for one facade orientation of a calculation zone, the July heat-balance inputs and
 * turns them into an overheating risk indicator. The constructor takes the first building part's
 * area, transmission loss and solar gain. Further parts in that orientation are added with the
 * Sommeer methods, and internal gain and ventilation loss are set separately. KoudebehoefteJuli
 * chains the Formules.NEN7120 routines into a monthly cooling need and calls Risico, which derives
 * a July temperature overshoot and puts it in one of three bands. Both output methods only report
 * the indicator, so they show onbekend until KoudebehoefteJuli has run.
 */
using System.Globalization;
using System.IO;

namespace EPGberekeningModel
{
    class RisicoOrientatie
    {
        /// <summary>
        /// Numbering starts at 1; onbekend is both the initial state and the lowest band Risico
        /// assigns.
        /// </summary>
        public enum RisicoIndicatie { onbekend = 1, matigtotgroot, groot};

        private Bouwdeel.BouwdeelOrientatie bdo;
        private double at;              // totale oppervlakte constructie in deze orientatie [m2]
        private double htradj;          // specifiek warmteverlies [kWh/m2]
        private double qsol;            // toegestraalde warmte flux door zon [W]
        private double qint;            // interne warmteproductie [W]
        private double hveadj;          // specifiek ventilatieverlies [kWh/m2]

        private double qcnd;            // koudebehoefte maandwaarde in [kWh/m2]
        private double tojuli;          // temperatuur overschrijding in juli [K]
        private RisicoIndicatie indicatie;

        /// <summary>
        /// Unlike SommeerOppervlakte and SommeerWarmteoverdrachtTrans, the constructor stores area
        /// and transmission loss without a positivity check. Internal gain, ventilation loss and
        /// results start at zero.
        /// </summary>
        public RisicoOrientatie(Bouwdeel.BouwdeelOrientatie bouwdeelor, double bouwdeelat, double Htradjjulizi, double Qsoljulikzi)
        {
            this.bdo = bouwdeelor;
            this.at = bouwdeelat;
            this.htradj = Htradjjulizi;                     // neem eerste bouwdeel in deze orientatie, overige worden gesommeerd
            this.qsol = Qsoljulikzi;
            this.qint = 0.0;
            this.hveadj = 0.0;
            this.qcnd = 0.0;
            this.tojuli = 0.0;
            this.indicatie = RisicoIndicatie.onbekend;

        }

        /// <summary>
        /// Writes an Orientatie element with an or attribute and two children chosen by the
        /// indicator, then reactivates the parent before the error check.
        /// </summary>
        public bool SchrijfResultatenGeneriekeXML()
        {
            // de generieke XML uitvoer
            // <Orientatie or="N">
            //   <TOjuliorzi>…</TOjuliorzi>      –   Temperatuuroverschrijding als tekst
            //   <Risico>…</Risico>                  – “onbekend”, “matig”, “groot”
            // </Orientatie>
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Orientatie"))
            {
                // schrijf de eigenschappen en waarden niet actief
                string or = "";
                // Orientations outside the eight compass points, such as hor, keep the empty
                // string as attribute value.
                switch (bdo)
                {
                    case Bouwdeel.BouwdeelOrientatie.N: or = "N"; break;
                    case Bouwdeel.BouwdeelOrientatie.NO: or = "NO"; break;
                    case Bouwdeel.BouwdeelOrientatie.O: or = "O"; break;
                    case Bouwdeel.BouwdeelOrientatie.ZO: or = "ZO"; break;
                    case Bouwdeel.BouwdeelOrientatie.Z: or = "Z"; break;
                    case Bouwdeel.BouwdeelOrientatie.ZW: or = "ZW"; break;
                    case Bouwdeel.BouwdeelOrientatie.W: or = "W"; break;
                    case Bouwdeel.BouwdeelOrientatie.NW: or = "NW"; break;
                }
                IxvoNex.XmlParser.Parser.VoegAttribuutToe("or", or);
                switch (indicatie)
                {
                    case RisicoIndicatie.onbekend:
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TOjuliorzi", "Risico onbekend");
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Risico", "onbekend");
                        break;
                    case RisicoIndicatie.matigtotgroot:
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TOjuliorzi", "Matig tot groot risico");
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Risico", "matig");
                        break;
                    case RisicoIndicatie.groot:
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TOjuliorzi", "Groot risico");
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Risico", "groot");
                        break;
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }


            return true;
        }

        // tekst uitvoer TO-risico apart voor elke orientatie
        public bool SchrijfTekstUitvoer( StreamWriter      writer,    // open output file voor rekenzone
                                         CultureInfo       culture)    // regionale instellingen voor getallen en datums
        {
            // do not display horizontal and vertical orientations in output text
            if ((bdo != Bouwdeel.BouwdeelOrientatie.hor) && (bdo != Bouwdeel.BouwdeelOrientatie.hor180))
            {

                // Produces one line per compass orientation, for example "      orientatie Zuid,
                // groot risico"; horizontal orientations write nothing but still return true.
                writer.Write("      orientatie ");

                if (bdo == Bouwdeel.BouwdeelOrientatie.N) writer.Write("Noord");
                if (bdo == Bouwdeel.BouwdeelOrientatie.NO) writer.Write("Noordoost");
                if (bdo == Bouwdeel.BouwdeelOrientatie.O) writer.Write("Oost");
                if (bdo == Bouwdeel.BouwdeelOrientatie.ZO) writer.Write("Zuidoost");
                if (bdo == Bouwdeel.BouwdeelOrientatie.Z) writer.Write("Zuid");
                if (bdo == Bouwdeel.BouwdeelOrientatie.ZW) writer.Write("Zuidwest");
                if (bdo == Bouwdeel.BouwdeelOrientatie.W) writer.Write("West");
                if (bdo == Bouwdeel.BouwdeelOrientatie.NW) writer.Write("Noordwest");

                writer.Write(", ");

                if (indicatie == RisicoIndicatie.onbekend) writer.WriteLine("onbekend");
                if (indicatie == RisicoIndicatie.matigtotgroot) writer.WriteLine("matig tot groot risico");
                if (indicatie == RisicoIndicatie.groot) writer.WriteLine("groot risico");
            }

            return true;
        }

        // wordt aangeroepen na inlezen alle bouwdelen van constructies voor rekenzone
        public void SommeerOppervlakte(double bouwdeelat)
        {
            // Non-positive areas are ignored: adding 12.5 and then -3 to an area of 10 gives 22.5.
            if (bouwdeelat > 0)
            {
                at += bouwdeelat;
            }
            return;
        }
        public void SommeerWarmteoverdrachtTrans(double Htradjjuliorzi)
        {
            // Same rule as the area: only positive transmission losses are added.
            if (Htradjjuliorzi > 0)
            {
                htradj += Htradjjuliorzi;
            }
            return;
        }
        public void SommeerZonnewarmte(double Qsoljulikzi)
        {
            // Solar gain is summed without a sign check, so a negative contribution lowers the
            // total.
            qsol += Qsoljulikzi;
            return;
        }

        /// <summary>
        /// Replaces rather than adds, so the last call wins.
        /// </summary>
        public void InterneWarmteproductie(double Qintjuliorzi)
        {
            qint = Qintjuliorzi;
        }
        /// <summary>
        /// Also replaces. This and InterneWarmteproductie must be called before KoudebehoefteJuli,
        /// otherwise their zero defaults enter the balance.
        /// </summary>
        public void WarmteoverdrachtVent(double Hveadjjuliorzi)
        {
            hveadj = Hveadjjuliorzi;
        }
        /// <summary>
        /// Gains qgn come from qint and qsol (7.4). Losses qht and qve come from htradj and hveadj
        /// with the set-point, mean outdoor temperature and month duration (8.2, 9.2), and are
        /// combined into qls (7.3). The cooling need then follows from aCred, qgn, nCls and qls
        /// (7.2). It overwrites qcnd and then recomputes the indicator.
        /// </summary>
        public void KoudebehoefteJuli(double TintsetC,   // C binnentemperatuur in zomerperiode
                                      double Temi,       // C gemiddelde temperatuur in de maand [C]
                                      double tmi,        // c totaal tijdsduur in deze maand in Ms
                                      double aCred,      // [ ], Correctiefactor voor zonwering tbv koudebehoefte
                                      double nCls)       // W, Configuratiefactor voor installatiewarmteverlies
        {
            // koudebehoefte maandwaarde in [kWh/m2]
            double qint = this.qint;                                                   // interne warmteproductie juli [W]
            double qsol = this.qsol;                                                   // toegestraalde warmte flux door zon [W]
            double qgn = Formules.NEN7120.Formule7punt4(qint, qsol);

            double htrad = this.htradj;                                                // Warmteverlies aan de buitenomgeving [W/°C]
            double qht = Formules.NEN7120.Formule8punt2(htrad, TintsetC, Temi, tmi);

            double hve = this.hveadj;                                                  // Warmteverlies door ventilatie [W/°C]
            double qve = Formules.NEN7120.Formule9punt2(hve, TintsetC, Temi, tmi);

            double qls = Formules.NEN7120.Formule7punt3(qht, qve);
            this.qcnd = Formules.NEN7120.Formule7punt2(aCred, qgn, nCls, qls);

            // bepaal de TO risico indicator
            Risico(tmi);
        }
        /// <summary>
        /// Uses the current qcnd, so it must follow the qcnd assignment. Bands: below 2.0 gives
        /// onbekend, 2.0 up to but not including 4.0 gives matigtotgroot, 4.0 and above gives
        /// groot; for example 3.9 is matigtotgroot and 4.0 is groot.
        /// </summary>
        private void Risico(double tmi)      // duur in juli
        {
            this.tojuli = Formules.NEN7120.Formule17punt31(qcnd, htradj, hveadj, tmi);
            if ( this.tojuli < 2.0)
            {
                this.indicatie = RisicoIndicatie.onbekend;
            }
            else if ( this.tojuli < 4.0)
            {
                this.indicatie = RisicoIndicatie.matigtotgroot;
            }
            else {
                this.indicatie = RisicoIndicatie.groot;
            }

            return;
        }
        // properties
        public Bouwdeel.BouwdeelOrientatie Bdo
        {
            get { return bdo; }
            set { bdo = value; }
        }
        public double AT
        {
            get { return at; }
            set { at = value; }
        }
        public double Htradj
        {
            get { return htradj; }
            set { htradj = value; }
        }
        public double Qsol
        {
            get { return qsol; }
            set { qsol = value; }
        }
        public double Qint
        {
            get { return qint; }
            set { qint = value; }
        }
        public double Hveadj
        {
            get { return hveadj; }
            set { hveadj = value; }
        }
        /// <summary>
        /// Qcnd, TOjuli and Indicatie are read-only; only KoudebehoefteJuli changes them.
        /// </summary>
        public double Qcnd
        {
            get { return qcnd; }
        }
        public double TOjuli
        {
            get { return tojuli; }
        }
        public RisicoIndicatie Indicatie
        {
            get { return indicatie; }
        }
    }
}
