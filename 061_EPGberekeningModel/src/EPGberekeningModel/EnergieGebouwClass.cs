/*
 * Computes the building-level energy performance from its rekenzones and writes the results.
 * Bereken first collects the heating, cooling, tapwater, ventilation and solar systems of each
 * Epceis zone into lists kept unique by Nummer. It then runs the zone and system steps in a fixed
 * order, repeating the ventilation, need and distribution steps while the annual distribution
 * totals keep changing. It ends by booking energy per carrier and function into primary energy,
 * CO2 and the ratio to the allowed value. Each step resets or adds to private fields that later
 * steps read, so call order matters. The Schrijf methods only serialize those fields afterwards.
 */
using System.Collections.Generic;
using System.Linq;

namespace EPGberekeningModel
{
    /// <summary>
    /// Run Bereken before any Schrijf method or total getter. Until then every total is the
    /// constructor's zero and Ftoelaatbaar reads 2. All system and function lists are derived from
    /// the zones in lijstRekenzones, which callers fill through the Rekenzones property.
    /// </summary>
    internal class EnergieGebouwClass
    {
        /// <summary>
        /// Element names that SchrijfXml writes for the building element and its child that holds
        /// the zones. Renaming a constant renames that element in the output.
        /// </summary>
        public class EigenschapNamen
        {
            public const string EnergieGebouw = "EnergyBuilding";
            public const string Rekenzones = "CalculationZones";
        }

        public enum GebruiksType { geen, woning, utiliteit, combinatie };

        /// <summary>
        /// The zones are the source for everything else: systems, usage functions and areas are all
        /// collected from them. Most loops in this class skip zones whose Epceis is false.
        /// </summary>
        private List<Rekenzone> lijstRekenzones;              // lijst met rekenzones

        /// <summary>
        /// Set only through the HerberekeningNoodzakelijk property. While it is false, the loop in
        /// Bereken makes exactly one pass, whatever herberekenen says.
        /// </summary>
        private bool herberekeningNoodzakelijk;
        /// <summary>
        /// Loop flag shared by Bereken and its helpers. TotaleToevoerLuchtVolumestroom clears it
        /// and then sets it when a ventilation system reports a design-dependent flow. The two
        /// ControleHerberekening methods set it when a distribution total changed since the
        /// previous pass.
        /// </summary>
        private bool herberekenen;

        /// <summary>
        /// Each system list holds one entry per Nummer. The matching InLijstEnergiegebouw method
        /// adds an object only when no listed system has its number yet, so the first object seen
        /// for a number stays.
        /// </summary>
        private List<VerwarmingsSysteem> lijstVerwarmingsSystemen;
        private List<KoelSysteem> lijstKoelSystemen;
        private List<TapwaterSysteem> lijstTapwaterSystemen;
        private List<VentilatieSysteem> lijstVentilatieSystemen;
        private List<ZonneEnergieSysteem> lijstZonneEnergieSystemen;

        /// <summary>
        /// One entry per GebruiksfunctieType, with Ag summed over all zones.
        /// GebruiksfunctieEnergiegebouw builds it when Gebruiksoppervlakte runs, including the
        /// functions of zones without Epceis.
        /// </summary>
        private List<GebruiksFunctie> lijstGebruiksfuncties;
        /// <summary>
        /// Carriers are created on demand by EnergieEnergiedrager, at most one per
        /// EnergiedragerBrandstof. They hold the per-function energy that the primary energy, CO2
        /// and output steps read.
        /// </summary>
        private List<EnergieDrager> lijstEnergiedragers;

        /// <summary>
        /// Starts every total at zero and Ftoelaatbaar at 2, so a building that has not been
        /// computed reads as exceeding its allowed value. Csource starts at 1, so multiplying heat
        /// pump efficiencies by it leaves them unchanged until RegeneratieBronsystemen assigns a
        /// computed factor.
        /// </summary>
        public EnergieGebouwClass()
        {
            this.lijstRekenzones = new List<Rekenzone>();
            this.herberekeningNoodzakelijk = false;
            this.herberekenen = false;

            this.lijstVerwarmingsSystemen = new List<VerwarmingsSysteem>();
            this.lijstKoelSystemen = new List<KoelSysteem>();
            this.lijstTapwaterSystemen = new List<TapwaterSysteem>();
            this.lijstVentilatieSystemen = new List<VentilatieSysteem>();
            this.lijstZonneEnergieSystemen = new List<ZonneEnergieSysteem>();

            this.lijstGebruiksfuncties = new List<GebruiksFunctie>();
            this.lijstEnergiedragers = new List<EnergieDrager>();

            this.ag = 0;
            this.agWoon = 0;
            this.agUtil = 0;
            this.als = 0;
            this.alsWoon = 0;
            this.alsUtil = 0;

            this.cmtot = 0;

            this.QHtrtot = 0;
            this.QCtrtot = 0;
            this.QHvetot = 0;
            this.QCvetot = 0;
            this.QHinttot = 0;
            this.QCinttot = 0;
            this.QHsoltot = 0;
            this.QCsoltot = 0;
            this.QHndtot = 0;
            this.QCndtot = 0;
            this.QWndtot = 0;
            this.Qhumndtot = 0;
            this.QSCndtot = 0;

            this.ESCel = 0;
            this.EHP = 0;
            this.EhumP = 0;
            this.EVelan = 0;
            this.EVP = 0;
            this.ELelan = 0;
            this.ELP = 0;
            this.ECP = 0;
            this.ESCP = 0;
            this.EdhumP = 0;
            this.EWP = 0;
            this.EPdel = 0;
            this.EPexpT = 0;
            this.EPexpel = 0;
            this.EPprnEPusel = 0;
            this.EPTot = 0;
            this.EP = 0;
            this.mCO2 = 0;
            this.EPadmtotnb = 0;
            // EnergieprestatieIndicatoren resets Ftoelaatbaar to the same starting value. It stays
            // 2 whenever no allowed value above 0.1 is computed, for example for existing
            // buildings.
            this.Ftoelaatbaar = 2;
            this.Voldoet = false;

            this.Eprelan = 0;
            this.Eprusel = 0;
            this.EPprEPusel = 0;
            this.Qrenan = 0;
            this.EprelPV = 0;
            this.EprelPVkWh = 0;
            // Only GebouwgebondenProductieElektriciteit sets this to true, when it meets a CHP
            // producer. It decides whether the CHP sections of the XML results and the text report
            // are written.
            this.elProductieElektriciteit = false;
            this.EprelWKKkWh = 0;

            this.EPschilH = 0;
            this.EPschilC = 0;

            // These flags gate RegeneratieBronsystemen: it does nothing unless at least one of the
            // two heat pump flags has been set through its property before Bereken runs.
            this.warmtepompVwRegeneratie = false;
            this.warmtepompTwRegeneratie = false;
            this.regeneratie = false;
            this.zonnesysteemRegeneratie = false;
            this.meldingRegeneratie = false;
            this.Csource = 1;
        }

        /// <summary>
        /// Lets every zone and every quality declaration log its own problems, then answers from
        /// the shared Fouten.FoutAfhandeling instance rather than from anything collected here. A
        /// fatal error logged earlier by any other step therefore also makes this return false.
        /// Zones are checked whether or not they have Epceis.
        /// </summary>
        public bool Controle(Gebouw gebouw)
        {
            // controle rekenzones
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                rkz.Controle(gebouw);
            }

            // controle kwaliteitsverklaringen
            foreach (Verklaring.KwaliteitsVerklaring kv in Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen)
            {
                kv.Controle();
            }

            // Any fatal error counts, not only one raised by the checks above.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes Ag and Als, then only the zones with Epceis, under a Rekenzones child. Each
        /// SchrijfElement that returns true is paired with one MaakOuderActief inside the same
        /// if-block, and the building element's closing call comes last so the zones stay inside
        /// it. The return value reflects the shared fatal-error state, not whether these writes
        /// succeeded.
        /// </summary>
        public bool SchrijfXml(Gebouw gebouw)
        {
            // When this opening call returns false nothing below is written, but the method still
            // returns the fatal-error state rather than false.
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.EnergieGebouw))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ag", ag);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Als", als);

                // rekenzones
                if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzones))
                {
                    // alleen de rekenzones schrijven die EPC eis hebben
                    foreach (Rekenzone rkz in lijstRekenzones)
                    {
                        // Zones without Epceis are left out here, while SchrijfInvoerGeneriekeXML
                        // writes every zone.
                        if (rkz.Epceis)
                        {
                            rkz.SchrijfXml(gebouw);
                        }
                    }
                    // rekenzones
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }
                // energiegebouw
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the result report in three top-level parts. First come building data; then a
        /// Totalen element with primary energy, carriers, needs, per-system efficiencies and
        /// optional solar and CHP parts; then quality declarations, only when any exist. Most
        /// energy values go through Afronding.Afronden with 0 decimals first. Ag, Als, CO2, EP, the
        /// ratio and the efficiencies are written as they are.
        /// </summary>
        public bool SchrijfResultaten(Gebouw gebouw)
        {
            // Gebouw
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Gebouw"))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ag", ag);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Als", als);
                // mCO2 is written unrounded, unlike the energy totals under Totalen.
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TotaleCO2Emissie", mCO2);
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // Totalen
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Totalen"))
            {
                // Primaire Energie
                if (IxvoNex.XmlParser.Parser.SchrijfElement("PrimaireEnergie"))
                {
                    // The total adds the eight function values only. EPprEPusel is written right
                    // after it but is neither added nor subtracted here. Example: EHP 40000, EWP
                    // 15000, ELP 5000 and the rest 0 give totaal 60000.
                    double totaal = EHP + EWP + EhumP + ECP + ESCP + EdhumP + EVP + ELP;

                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Verwarming", Afronding.Afronden(EHP, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Warmtapwater", Afronding.Afronden(EWP, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Bevochtiging", Afronding.Afronden(EhumP, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Koeling", Afronding.Afronden(ECP, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ZomerComfort", Afronding.Afronden(ESCP, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ontvochtiging", Afronding.Afronden(EdhumP, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatoren", Afronding.Afronden(EVP, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Verlichting", Afronding.Afronden(ELP, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Totaal", Afronding.Afronden(totaal, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GeproduceerdeEnergieFuncties", Afronding.Afronden(EPprEPusel, 0));

                    // Karakteristieke Energie
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("KarakteristiekeEnergie"))
                    {
                        // KarakteristiekeEnergie and, after it, EnergieprestatieIndicatoren are
                        // opened while PrimaireEnergie is still active, so both end up inside
                        // PrimaireEnergie rather than beside it.
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AfgenomenEnergieDragers", Afronding.Afronden(EPdel, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GeexporteerdeWarmteKoude", Afronding.Afronden(EPexpT, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GeexporteerdeElektriciteit", Afronding.Afronden(EPexpel, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GeproduceerdeElektriciteit", Afronding.Afronden(EPprnEPusel, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("KarakteristiekEnergiegebruik", Afronding.Afronden(EPTot, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ToelaatbaarKarakteristiekEnergiegebruik", Afronding.Afronden(EPadmtotnb, 0));
                        // Ftoelaatbaar and Voldoet come from EnergieprestatieIndicatoren. For
                        // existing buildings that method skips the requirement, so they keep 2 and
                        // false.
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("FactorToelaatbaar", Ftoelaatbaar);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Voldoet", Voldoet);
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }

                    // Energieprestatie-indicatoren
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieprestatieIndicatoren"))
                    {
                        // EP has already been passed through AfrondenNaarBoven in
                        // EnergieprestatieIndicatoren, so it is written without further rounding.
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SpecifiekeEnergieprestatie", EP);

                        // Gebruiksfuncties
                        if (IxvoNex.XmlParser.Parser.SchrijfElement("Gebruiksfuncties"))
                        {
                            foreach (GebruiksFunctie gebrf in lijstGebruiksfuncties)
                            {
                                // Every function receives the building-wide Voldoet, so all
                                // functions report the same pass state.
                                gebrf.SchrijfResultaten(Voldoet);
                            }
                            // Gebruiksfuncties
                            IxvoNex.XmlParser.Parser.MaakOuderActief();
                        }
                        // Closes EnergieprestatieIndicatoren. The next call closes
                        // PrimaireEnergie, so Energiedragers below is opened as its sibling inside
                        // Totalen.
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    // Primaire Energie
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // Energiedragers
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Energiedragers"))
                {
                    // Reorders the carriers: natural gas first, electricity last, and all others
                    // between them in list order. EnergiegebruikGesorteerEnergiedragers repeats
                    // this ordering for the text report. If two carriers shared the gas or the
                    // electricity type, only the last one found would be written.
                    // EnergieEnergiedrager creates at most one carrier per type.
                    List<EnergieDrager> lijstEDR = new List<EnergieDrager>();
                    EnergieDrager aardgas = null;
                    EnergieDrager elektriciteit = null;

                    foreach (EnergieDrager edr in lijstEnergiedragers)
                    {
                        if (edr.Type == EnergieDrager.EnergiedragerBrandstof.aardgas)
                        {
                            aardgas = edr;
                        }
                        if (edr.Type == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                        {
                            elektriciteit = edr;
                        }
                    }
                    if (aardgas != null)
                    {
                        lijstEDR.Add(aardgas);
                    }
                    foreach (EnergieDrager edr in lijstEnergiedragers)
                    {
                        // Example: a list of electricity, X, gas, Y becomes gas, X, Y,
                        // electricity.
                        if (edr.Type != EnergieDrager.EnergiedragerBrandstof.aardgas && edr.Type != EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                        {
                            lijstEDR.Add(edr);
                        }
                    }
                    if (elektriciteit != null)
                    {
                        lijstEDR.Add(elektriciteit);
                    }
                    foreach (EnergieDrager edr in lijstEDR)
                    {
                        // Each carrier writes its own result element, so the element order in the
                        // output follows lijstEDR.
                        edr.SchrijfResultaten();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // Energiebehoeften
                if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieBehoeften"))
                {
                    // QHndtot is summed in TotaleEnergieEnergiedragersEnergiefuncties, while its
                    // four subtotals are summed in WarmteKoudeBehoefteEnergiegebouw from different
                    // monthly getters. Nothing here derives the total from its parts.
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Warmte", Afronding.Afronden(QHndtot, 0));

                    // SubTotalenWarmte
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("SubtotalenWarmte"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Transmissie", Afronding.Afronden(QHtrtot, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatie", Afronding.Afronden(QHvetot, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("InterneWarmteproductie", Afronding.Afronden(QHinttot, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Zonnewarmtewinst", Afronding.Afronden(QHsoltot, 0));
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }

                    // Koude is QCndtot only, the need of zones with Koeling. The text report
                    // instead prints QCndtot plus QSCndtot under Koudebehoefte.
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Koude", Afronding.Afronden(QCndtot, 0));

                    // SubTotalenKoude
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("SubtotalenKoude"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Transmissie", Afronding.Afronden(QCtrtot, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatie", Afronding.Afronden(QCvetot, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("InterneWarmteproductie", Afronding.Afronden(QCinttot, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Zonnewarmtewinst", Afronding.Afronden(QCsoltot, 0));
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }

                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Tapwater", Afronding.Afronden(QWndtot, 0));
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Bevochtiging", Afronding.Afronden(Qhumndtot, 0));
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // EnergieEnRendementen
                if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieEnRendementen"))
                {
                    // The same locals are reused for every heating, tapwater and cooling system.
                    // The three efficiencies are reset for each system, and the five energy values
                    // are overwritten before use.
                    string naam = "";
                    double EQHnd = 0;
                    double QHem = 0;
                    double QHdisan = 0;
                    double QHgenan = 0;

                    double Elen = 0;
                    double rendH = 0;
                    double rendD = 0;
                    double rendG = 0;

                    // verwarmingssystemen
                    foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
                    {
                        naam = "Verwarmingssysteem " + vws.Nummer.ToString();
                        EQHnd = vws.GetJaarlijkseBehoefte();
                        QHem = vws.GetJaarlijkseWarmteAfgifte();
                        QHdisan = vws.GetJaarlijkseWarmteDistributie();
                        QHgenan = vws.GetJaarlijkseDuurzameWarmteOpwekking();
                        Elen = vws.GetJaarlijkseWarmteOpwekking();

                        rendH = 0;
                        rendD = 0;
                        rendG = 0;

                        // Each ratio is computed only when its denominator exceeds 0.1; otherwise
                        // it stays 0, so systems without output never divide by zero. Example:
                        // behoefte 900 and afgifte 1000 give rendH 0.9. With afgifte 0.05, rendH
                        // is written as 0.
                        if (QHem > 0.1)
                        {
                            rendH = EQHnd / QHem;
                        }
                        if (QHdisan > 0.1)
                        {
                            rendD = QHem / QHdisan;
                        }
                        // rendG divides the renewable generation by Elen, the value of
                        // GetJaarlijkseWarmteOpwekking. For example, 300 over 1200 gives 0.25.
                        if (Elen > 0.1)
                        {
                            rendG = QHgenan / Elen;
                        }

                        // Systeem
                        if (IxvoNex.XmlParser.Parser.SchrijfElement("Systeem"))
                        {
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", naam);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Behoefte", EQHnd);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Afgifte", QHem);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Distributie", QHdisan);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DuurzameOpwekking", QHgenan);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Opwekking", Elen);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AfgifteRendement", rendH);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DistributieRendement", rendD);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OpwekkingsRendement", rendG);
                            IxvoNex.XmlParser.Parser.MaakOuderActief();
                        }

                    }

                    // warmtapwatersystemen
                    foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
                    {
                        // Same computation as for heating, fed by the tapwater getters.
                        // Omschrijving is built only from the fixed prefix and Nummer.
                        naam = "Warmtapwatersysteem " + tws.Nummer.ToString();
                        EQHnd = tws.GetJaarlijkseBehoefte();
                        QHem = tws.GetJaarlijkseTapwaterAfgifte();
                        QHdisan = tws.GetJaarlijkseTapwaterDistributie();
                        QHgenan = tws.GetJaarlijkseDuurzameTapwaterOpwekking();
                        Elen = tws.GetJaarlijkseTapwaterOpwekking();

                        rendH = 0;
                        rendD = 0;
                        rendG = 0;

                        if (QHem > 0.1)
                        {
                            rendH = EQHnd / QHem;
                        }
                        if (QHdisan > 0.1)
                        {
                            rendD = QHem / QHdisan;
                        }
                        if (Elen > 0.1)
                        {
                            rendG = QHgenan / Elen;
                        }

                        // Systeem
                        if (IxvoNex.XmlParser.Parser.SchrijfElement("Systeem"))
                        {
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", naam);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Behoefte", EQHnd);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Afgifte", QHem);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Distributie", QHdisan);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DuurzameOpwekking", QHgenan);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Opwekking", Elen);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AfgifteRendement", rendH);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DistributieRendement", rendD);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OpwekkingsRendement", rendG);
                            IxvoNex.XmlParser.Parser.MaakOuderActief();
                        }
                    }

                    // koelsystemen
                    foreach (KoelSysteem ksy in lijstKoelSystemen)
                    {
                        // Cooling systems reuse the heating variable names: EQHnd holds the
                        // cooling need and QHem the cold emission. The same 0.1 guards apply.
                        naam = "Koelsysteem " + ksy.Nummer.ToString();
                        EQHnd = ksy.GetJaarlijkseBehoefte();
                        QHem = ksy.GetJaarlijkseKoudeAfgifte();
                        QHdisan = ksy.GetJaarlijkseKoudeDistributie();
                        QHgenan = ksy.GetJaarlijkseDuurzameKoudeOpwekking();
                        Elen = ksy.GetJaarlijkseKoudeOpwekking();

                        rendH = 0;
                        rendD = 0;
                        rendG = 0;

                        if (QHem > 0.1)
                        {
                            rendH = EQHnd / QHem;
                        }
                        if (QHdisan > 0.1)
                        {
                            rendD = QHem / QHdisan;
                        }
                        if (Elen > 0.1)
                        {
                            rendG = QHgenan / Elen;
                        }

                        // Systeem
                        if (IxvoNex.XmlParser.Parser.SchrijfElement("Systeem"))
                        {
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", naam);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Behoefte", EQHnd);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Afgifte", QHem);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Distributie", QHdisan);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DuurzameOpwekking", QHgenan);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Opwekking", Elen);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AfgifteRendement", rendH);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DistributieRendement", rendD);
                            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OpwekkingsRendement", rendG);
                            IxvoNex.XmlParser.Parser.MaakOuderActief();
                        }
                    }
                    // Closes EnergieEnRendementen. The element is opened even when all three
                    // system lists are empty.
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // BijdrageZonneenergiesystemen
                if (lijstZonneEnergieSystemen.Count > 0)
                {
                    // Written only when the solar list has entries. Qrenan is the renewable
                    // thermal energy summed in the heating and tapwater primary energy steps.
                    // EprelPVkWh is the PV yield in MJ divided by 3.6.
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("BijdrageZonneEnergiesystemen"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ThermischeEnergie", Afronding.Afronden(Qrenan, 0));
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ProductieElektriciteit", Afronding.Afronden(EprelPVkWh, 0));
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                }

                // Elektriciteitsproductie
                if (elProductieElektriciteit)
                {
                    // Present only after GebouwgebondenProductieElektriciteit has met a CHP
                    // producer during a Bereken run.
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("ElektriciteitsproductieWKK"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ProductieElektriciteit", Afronding.Afronden(EprelWKKkWh, 0));
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                }

                // Totalen
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // Kwaliteitsverklaringen
            if ((from verkl in Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen select verkl).Any())
            {
                // The declarations come from the shared Verklaring.KwaliteitsVerklaringen.Lijst,
                // not from this building. The element is opened only when that list has entries.
                if (IxvoNex.XmlParser.Parser.SchrijfElement("KwaliteitsVerklaringen"))
                {
                    foreach (Verklaring.KwaliteitsVerklaring verkl in Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen)
                    {
                        verkl.SchrijfXml();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }
            }

            // As in the other writers, the result depends only on the shared fatal-error state.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the input side as generic XML, group by group in a fixed order: heating,
        /// tapwater, cooling, humidification, ventilation, solar, zones, then unheated spaces. Only
        /// systems already in this building's lists are written, so LijstenSystemenEnergiegebouw
        /// must have run first. Zones are written whether or not they have Epceis.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML(Gebouw gebouw)
        {
            // verwarmingssystemen
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Verwarmingssystemen"))
            {
                foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
                {
                    // Heating systems are told whether the building is existing construction; the
                    // other system types are not.
                    vws.SchrijfInvoerGeneriekeXML(gebouw.BestaandeBouw);
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // tapwatersystemen
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Tapwatersystemen"))
            {
                foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
                {
                    tws.SchrijfInvoerGeneriekeXml();
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // koelsystemen
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Koelsystemen"))
            {
                foreach (KoelSysteem ksy in lijstKoelSystemen)
                {
                    ksy.SchrijfInvoerGeneriekeXML();
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // bevochtigingssystemen
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Bevochtigingssystemen"))
            {
                // Humidification has no list of its own. Each ventilation system writes its
                // humidification input here and its ventilation input again under
                // Ventilatiesystemen, so the ventilation list is walked twice.
                foreach (VentilatieSysteem vts in lijstVentilatieSystemen)
                {
                    vts.SchrijfInvoerGeneriekeXMLBevochtiging();
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // ventilatiesystemen
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Ventilatiesystemen"))
            {
                foreach (VentilatieSysteem vts in lijstVentilatieSystemen)
                {
                    vts.SchrijfInvoerGeneriekeXml(gebouw);
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // zonne-energiesystemen
            if (IxvoNex.XmlParser.Parser.SchrijfElement("ZonneEnergiesystemen"))
            {
                foreach (ZonneEnergieSysteem zes in lijstZonneEnergieSystemen)
                {
                    zes.SchrijfInvoerGeneriekeXml();
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // rekenzones
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Rekenzones"))
            {
                foreach (Rekenzone zone in lijstRekenzones)
                {
                    zone.SchrijfInvoerGeneriekeXML(gebouw);
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // ruimten voor gebouwdelen
            if (IxvoNex.XmlParser.Parser.SchrijfElement("OnverwarmdeRuimten"))
            {
                // AORs
                foreach (AORenAOS a in gebouw.AORs)
                {
                    // AORs and AOSs share one OnverwarmdeRuimten element, and each is passed 0 as
                    // its second argument.
                    a.SchrijfGebouwdeelInvoerGeneriekeXML(gebouw, 0);
                }
                // AOSs
                foreach (AORenAOS a in gebouw.AOSs)
                {
                    a.SchrijfGebouwdeelInvoerGeneriekeXML(gebouw, 0);
                }
                // alle ruimten voor gebouwdelen
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // alle invoer Generieke XML
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes results as generic XML: areas, an Energie block with totals, indicators and one
        /// block per Deelpost, then Informatief and an empty Aandachtspunten element. Each Deelpost
        /// block writes the primary energy summed over all carriers, a need where one exists, and
        /// then each carrier's own share. Carriers appear here in list order, not in the gas-first
        /// order of the report.
        /// </summary>
        public bool SchrijfResultatenGeneriekeXML(Gebouw gebouw)
        {
            // These two values are written at whatever level is active on entry, before Energie is
            // opened, so they sit beside Energie.
            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebruiksoppervlakte", ag);
            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Verliesoppervlakte", als);

            // energie
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Energie"))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("KarakteristiekEnergiegebruik", EPTot);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("KarakteristiekEnergiegebruikEMG", 0d);
                // TotaalEnergiedragers is the number of carriers, not an energy amount.
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TotaalEnergiedragers", lijstEnergiedragers.Count);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GeexporteerdeWarmteKoude", EPexpT);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GeexporteerdeElektriciteit", EPexpel);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GeproduceerdeElektriciteitNietEnergiefuncties", EPprnEPusel);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ToelaatbaarKarakteristiekEnergiegebruik", EPadmtotnb);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Toelaatbaar", Ftoelaatbaar);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GebruiksOppervlakte", ag);

                // energieprestatieindicatoren
                if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieprestatieIndicatoren"))
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SpecifiekeEnergieprestatie", EP);
                    // gebruiksfuncties
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("GebruiksFuncties"))
                    {
                        foreach (GebruiksFunctie gebrf in lijstGebruiksfuncties)
                        {
                            gebrf.SchrijfResultatenGeneriekeXML(gebouw);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    // gebouwschilindicatoren
                    if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
                    {
                        // The envelope indicators are written only for woning and combinatie
                        // buildings. EnergieprestatieIndicatoren leaves them 0 for other types.
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GebouwschilIndicatorVerwarming", EPschilH);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GebouwschilIndicatorKoeling", EPschilC);
                    }
                    // energieprestatieindicatoren
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // primaire energie alle energiedragers in MJ
                double primairealle1 = 0;
                double primairealle2 = 0;
                double primairealle3 = 0;
                double primairealle4 = 0;
                double primairealle5 = 0;
                double primairealle6 = 0;
                double primairealle7 = 0;
                double primairealle8 = 0;
                double primairealle9 = 0;
                double primairealle10 = 0;
                double primairealle11 = 0;
                double primairealle12 = 0;

                // One pass over the carriers fills twelve sums, one per Deelpost block below, in
                // block order: 1 heating, 2 heating auxiliary, 3 tapwater, 4 tapwater auxiliary, 5
                // cooling, 6 cooling auxiliary, 7 summer comfort, 8 humidification, 9 fans, 10
                // lighting, 11 electricity produced for energy functions, 12 total.
                foreach (EnergieDrager edr in lijstEnergiedragers)
                {
                    primairealle1 += edr.EHPci;
                    primairealle2 += edr.WHauxP;
                    primairealle3 += edr.EWPci;
                    primairealle4 += edr.WWauxP;
                    primairealle5 += edr.ECPci;
                    primairealle6 += edr.WCauxP;
                    primairealle7 += edr.ESCPci;
                    primairealle8 += edr.EhumPci;
                    primairealle9 += edr.EVP;
                    primairealle10 += edr.ELP;
                    primairealle11 += edr.EPrelEF;
                    primairealle12 += edr.EPci;
                }

                // energie verwarming
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Verwarming"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle1);
                        // Only heating, tapwater, cooling, summer comfort and humidification carry
                        // a need. The auxiliary, fan, lighting, production and total blocks write
                        // 0d for Energiebehoefte.
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", QHndtot);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            // Every carrier is called for the same Deelpost, in list order, so
                            // each block has one entry per carrier after the summed value.
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.verwarming);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie verwarminghulp
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Verwarming_hulp_energie"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle2);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", 0d);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.verwarminghulp);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie warmtapwater
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Warmtapwater"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle3);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", QWndtot);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.warmtapwater);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie warmtapwaterhulp
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Warmtapwater_hulp_energie"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle4);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", 0d);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.warmtapwaterhulp);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie koeling
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Koeling"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle5);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", QCndtot);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.koeling);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie koelinghulp
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Koeling_hulpenergie"))
                {
                    // This element name is spelled differently from the heating and tapwater
                    // auxiliary blocks and is written exactly as given.
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle6);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", 0d);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.koelinghulp);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie zomercomfort
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Zomercomfort"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle7);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", QSCndtot);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.zomercomfort);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie bevochtiging
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Bevochtiging"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle8);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", Qhumndtot);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.bevochtiging);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie ventilatoren
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Ventilatoren"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle9);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", 0d);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.ventilatoren);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie verlichting
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Verlichting"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle10);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", 0d);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.verlichting);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie geproduceerde elektriciteit
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Geproduceerde_energie_energiefuncties"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle11);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", 0d);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.geproduceerdeelektriciteitEF);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                // energie totaal
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Totaal"))
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("EnergieResultaten"))
                    {
                        // Totaal uses the separately summed EPci of each carrier, not the sum of
                        // the eleven values above.
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Primair_alle_energiedragers", primairealle12);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiebehoefte", 0d);

                        foreach (EnergieDrager edr in lijstEnergiedragers)
                        {
                            edr.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.totaal);
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }
                // energie
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // informatief
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Informatief"))
            {
                // Eprelan is all electricity produced by CHP and PV, in MJ, as summed in
                // GebouwgebondenProductieElektriciteit. OpgewekteElektrischeEnergie does not
                // change it.
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TotaleCO2Emissie", mCO2);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GeproduceerdeElectriciteit", Eprelan);

                // Overheating risk is written only for woning and combinatie buildings, and only
                // for zones with a residential or lodging function. This loop does not test
                // Epceis, while RisicoTeHogeTemperaturen computes only for zones with Epceis and
                // without Koeling.
                if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    if (IxvoNex.XmlParser.Parser.SchrijfElement("RisicoTeHogeTemperaturen"))
                    {
                        // RisicoRekenzone
                        if (IxvoNex.XmlParser.Parser.SchrijfElement("Rekenzones"))
                        {
                            foreach (Rekenzone rkz in lijstRekenzones)
                            {
                                if (rkz.IsWoonLogiesfunctie())
                                {
                                    rkz.SchrijfResultatenGeneriekeXML();
                                }
                            }
                            IxvoNex.XmlParser.Parser.MaakOuderActief();
                        }
                        IxvoNex.XmlParser.Parser.MaakOuderActief();
                    }
                }

                // informatief
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // aandachtspunten
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Aandachtspunten"))
            {
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // alle Resultaten Generieke XML
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the plain-text report with the given culture. It contains the areas, the
        /// indicators, a table per usage function, and primary energy per function and per carrier.
        /// Then come each system's own section, the quality declarations, the building needs, solar
        /// and CHP contributions, a per-system energy table, and finally the zones with Epceis.
        /// Unlike the XML writers it always returns true and never consults the error handler.
        /// </summary>
        public bool SchrijfTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture, Gebouw gebouw)
        {
            writer.WriteLine();

            // resultaten invoer
            writer.WriteLine("  Gebruiksoppervlakte Ag                     m2 : {0,9:N2}", ag.ToString("#0.#0", culture));
            // Values are turned into strings with the culture before they are passed in. The
            // composite placeholder then only right-aligns them to width 9, because a numeric
            // format such as N2 does not apply to a string argument.
            writer.WriteLine("  Verliesoppervlakte Als                     m2 : {0,9:N2}", als.ToString("#0.#0", culture));

            // Resultaten

            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine("Energieprestatie-indicatoren");
            writer.WriteLine("  Karakteristiek energiegebruik              MJ : {0,9}", EPTot.ToString("#0", culture));
            writer.WriteLine("  Toelaatbaar karakteristiek energiegebruik  MJ : {0,9}", EPadmtotnb.ToString("#0", culture));
            writer.WriteLine("  Totaal / toelaatbaar                          : {0}", Ftoelaatbaar.ToString("#0.#0", culture));
            writer.WriteLine();
            writer.WriteLine();
            // These header lines are fixed text. The row widths come from each GebruiksFunctie's
            // own SchrijfTekstUitvoer, so a change on one side means checking the other.
            writer.WriteLine("                                    Gebruiks            Correctiefactor      Energieprestatie");
            writer.WriteLine("                                   oppervlak  Eis aan           eis aan           coefficient");
            writer.WriteLine("  Gebruiksfunctie                    Ag [m2]   de EPC            de EPC                   EPC");
            writer.WriteLine("  -------------------------------------------------------------------------------------------");

            foreach (GebruiksFunctie gf in lijstGebruiksfuncties)
            {
                gf.SchrijfTekstUitvoer(writer, culture);
            }

            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine("Karakteristiek energiegebruik in MJ");

            writer.WriteLine("  Verwarming                                    : {0,9}", EHP.ToString("#0", culture));
            writer.WriteLine("  Warmtapwater                                  : {0,9}", EWP.ToString("#0", culture));
            writer.WriteLine("  Bevochtiging                                  : {0,9}", EhumP.ToString("#0", culture));
            writer.WriteLine("  Koeling                                       : {0,9}", ECP.ToString("#0", culture));
            writer.WriteLine("  ZomerComfort                                  : {0,9}", ESCP.ToString("#0", culture));
            writer.WriteLine("  Ontvochtiging                                 : {0,9}", EdhumP.ToString("#0", culture));
            writer.WriteLine("  Ventilatoren                                  : {0,9}", EVP.ToString("#0", culture));
            writer.WriteLine("  Verlichting                                   : {0,9}", ELP.ToString("#0", culture));
            // The trailing minus signs are labels only. Every value in this block is computed
            // elsewhere and printed as it stands.
            writer.WriteLine("  Elektriciteitsproductie energieprestatie      : {0,9} -", EPprEPusel.ToString("#0", culture));
            writer.WriteLine("                                                 ----------");
            writer.WriteLine("  Afgenomen energie energiedragers              : {0,9}", EPdel.ToString("#0", culture));
            writer.WriteLine();
            writer.WriteLine("  Geexporteerde warmte                          : {0,9} -", EPexpT.ToString("#0", culture));
            writer.WriteLine("  Geexporteerde elektriciteit                   : {0,9} -", EPexpel.ToString("#0", culture));
            writer.WriteLine("  Geproduceerde elektriciteit                   : {0,9} -", EPprnEPusel.ToString("#0", culture));
            writer.WriteLine("  ---------------------------------------------------------");
            writer.WriteLine("  Karakteristiek energiegebruik                 : {0,9}", EPTot.ToString("#0", culture));
            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine("Primair energiegebruik energiedragers in MJ");
            // The per-carrier table is written by the private helper below from the primary values
            // each carrier kept during Bereken.
            writer.WriteLine();
            // schrijf de energiedragers gesorteerd - eerst aardgas en laatst elektriciteit
            EnergiegebruikGesorteerEnergiedragers(writer, culture);

            // ventilatiesystemen
            writer.WriteLine();
            writer.WriteLine();
            // Ventilation systems receive the building, while the heating, tapwater and cooling
            // systems below receive this EnergieGebouwClass instance.
            foreach (VentilatieSysteem vs in lijstVentilatieSystemen)
            {
                vs.SchrijfTekstUitvoer(gebouw, writer, culture);
            }

            // verwarmingssystemen
            writer.WriteLine();
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                vws.SchrijfTekstUitvoer(this, writer, culture);
            }

            // tapwatersystemen
            writer.WriteLine();
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                tws.SchrijfTekstUitvoer(this, writer, culture);
            }

            // koelsystemen
            writer.WriteLine();
            // The cooling and solar sections, with their trailing blank line, appear only when
            // those lists are non-empty. Heating and tapwater sections are always preceded by a
            // blank line.
            if (lijstKoelSystemen.Count > 0)
            {
                foreach (KoelSysteem ksy in lijstKoelSystemen)
                {
                    ksy.SchrijfTekstUitvoer(this, writer, culture);
                }
                writer.WriteLine();
            }

            // zonnesystemen
            if (lijstZonneEnergieSystemen.Count > 0)
            {
                foreach (ZonneEnergieSysteem zes in lijstZonneEnergieSystemen)
                {
                    zes.SchrijfTekstUitvoer(writer, culture, gebouw.BeschaduwingsreductieFactoren);
                }
                writer.WriteLine();
            }

            // kwaliteitsverklaringen
            if ((from verkl in Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen select verkl).Count() > 0)
            {
                foreach (Verklaring.KwaliteitsVerklaring verkl in Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen)
                {
                    verkl.SchrijfTekstUitvoer(writer, culture);
                }
                writer.WriteLine();
            }

            // Uitvoer

            double QCtot = QCndtot + QSCndtot;
            // The total cold need printed here adds QSCndtot to QCndtot, so it covers zones
            // without Koeling too. The four cooling subtotals come from every zone with Epceis.
            // Example: QCndtot 8000 and QSCndtot 2000 print 10000.
            writer.WriteLine("Warmte-/koudebehoefte gebouw");
            writer.WriteLine("  Warmtebehoefte                  : {0,9}  MJ", QHndtot.ToString("#0", culture));
            writer.WriteLine("    Transmissie                   : {0,9}  MJ", QHtrtot.ToString("#0", culture));
            writer.WriteLine("    Ventilatie                    : {0,9}  MJ", QHvetot.ToString("#0", culture));
            writer.WriteLine("    Interne warmteproductie       : {0,9}  MJ", QHinttot.ToString("#0", culture));
            writer.WriteLine("    Zonnewarmtewinst              : {0,9}  MJ", QHsoltot.ToString("#0", culture));
            writer.WriteLine("  Koudebehoefte                   : {0,9}  MJ", QCtot.ToString("#0", culture));
            writer.WriteLine("    Transmissie                   : {0,9}  MJ", QCtrtot.ToString("#0", culture));
            writer.WriteLine("    Ventilatie                    : {0,9}  MJ", QCvetot.ToString("#0", culture));
            writer.WriteLine("    Interne warmteproductie       : {0,9}  MJ", QCinttot.ToString("#0", culture));
            writer.WriteLine("    Zonnewarmtewinst              : {0,9}  MJ", QCsoltot.ToString("#0", culture));
            writer.WriteLine("  Warm tapwater                   : {0,9}  MJ", QWndtot.ToString("#0", culture));
            writer.WriteLine();

            // Bijdrage zonne-energiesystemen
            if (lijstZonneEnergieSystemen.Count > 0)
            {
                writer.WriteLine("Bijdrage zonne-energiesystemen");
                writer.WriteLine("  Thermische duurzame energie     : {0,9}  MJ", Qrenan.ToString("#0", culture));
                writer.WriteLine("  Bijdrage zonnestroomsystemen PV : {0,9}  kWh", EprelPVkWh.ToString("#0", culture));
                writer.WriteLine();
            }

            // Bijdrage warmtekracht
            if (elProductieElektriciteit)
            {
                writer.WriteLine("Bijdrage warmtekracht");
                writer.WriteLine("  Productie van elektriciteit     : {0,9}  kWh", EprelWKKkWh.ToString("#0", culture));
                writer.WriteLine();
            }

            // Gebruikte energie
            writer.WriteLine();
            writer.WriteLine("Gebruikte energie MJ");
            // Column headers for the per-system rows that each system writes through
            // SchrijfResultatenTekstUitvoer.
            writer.WriteLine("                       Behoefte    Afgifte  Distributie  Bruto warmtevraag*  Opwekking      Gemiddelde rendementen");
            writer.WriteLine("  Verwarmingssysteem      QH;nd      QH;em    QH;dis;an      QH;dis;nren;an      EH;si     nH;em    nH;dis   nH;gen");
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                vws.SchrijfResultatenTekstUitvoer(writer, culture);
            }

            writer.WriteLine();
            writer.WriteLine("  Warmtapwatersysteem     QW;nd      QW;em    QW;dis;an      QW;dis;nren;an      EW;si     nW;em    nW;dis   nW;gen");
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                tws.SchrijfResultatenTekstUitvoer(writer, culture);
            }

            // The cooling table, header included, is left out entirely when there are no cooling
            // systems.
            if (lijstKoelSystemen.Count() > 0)
            {
                writer.WriteLine();
                writer.WriteLine("  Koelsysteem             QC;nd      QC;em    QC;dis;an      QC;dis;nren;an      EC;si     nC;em    nC;dis   nC;gen");
                foreach (KoelSysteem ksy in lijstKoelSystemen)
                {
                    ksy.SchrijfResultatenTekstUitvoer(writer, culture);
                }
            }
            writer.WriteLine();
            writer.WriteLine(" * De bruto warmtevraag is de hoeveelheid energie voor distributie minus de duurzaam opgewekte thermische energie.");
            writer.WriteLine("   Deze waarde wordt gebruikt bij kwaliteitsverklaringen en de rekenwaarden voor het opwekkingsrendement.");
            writer.WriteLine("   Voor verwarming:  QH;dis;nren;an = QH;dis;an - QH;ren;an. ");

            // Rekenzones
            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine("Rekenzones:");
            // Only zones with Epceis get a section. The building's shading, psi and lighting
            // choices are handed to each zone's writer.
            foreach (Rekenzone zone in lijstRekenzones)
            {
                // schrijf alle zones met epceis
                if (zone.Epceis)
                {
                    zone.SchrijfTekstUitvoer(writer, culture, gebouw.BeschaduwingsreductieFactoren, gebouw.PsiwaardenForfaitair, gebouw.VerlichtingForfaitair);
                }
            }
            // Rekenzones
            writer.WriteLine();
            return true;
        }

        /// <summary>
        /// Writes the primary energy table per energy carrier, using the same gas-first,
        /// electricity-last order as the XML results. It walks every Deelpost from deelpost to
        /// geproduceerdeelektriciteitEF, so that order in the enum decides the rows. The separator
        /// rows use dashes instead of spaces between the columns.
        /// </summary>
        private void EnergiegebruikGesorteerEnergiedragers(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
        {
            List<EnergieDrager> lijstEDR = new List<EnergieDrager>();
            EnergieDrager aardgas = null;
            EnergieDrager elektriciteit = null;
            // aardgas en elektriciteit aan het begin en einde van de tabel plaatsen
            foreach (EnergieDrager edr in lijstEnergiedragers)
            {
                if (edr.Type == EnergieDrager.EnergiedragerBrandstof.aardgas)
                {
                    aardgas = edr;
                }
                if (edr.Type == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                {
                    elektriciteit = edr;
                }
            }
            if (aardgas != null)
            {
                lijstEDR.Add(aardgas);
            }
            // Carriers other than gas and electricity keep their list order in the middle columns.
            foreach (EnergieDrager edr in lijstEnergiedragers)
            {
                if (edr.Type != EnergieDrager.EnergiedragerBrandstof.aardgas && edr.Type != EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                {
                    lijstEDR.Add(edr);
                }
            }
            if (elektriciteit != null)
            {
                lijstEDR.Add(elektriciteit);
            }

            // Incrementing the enum visits every integer value from deelpost to
            // geproduceerdeelektriciteitEF. The members in that range must therefore be
            // consecutive, or a value without a member would still reach DeelpostTekstUitvoer.
            for (EnergieDrager.Deelpost dpost = EnergieDrager.Deelpost.deelpost; dpost <= EnergieDrager.Deelpost.geproduceerdeelektriciteitEF; dpost++)
            {
                // scheiding tbv uitlijning regel
                string spatie = "  ";

                switch (dpost)
                {

                    case EnergieDrager.Deelpost.scheiding1:
                        spatie = "--";
                        break;

                    case EnergieDrager.Deelpost.scheiding2:
                        spatie = "--";
                        break;
                    case EnergieDrager.Deelpost.scheiding3:
                        spatie = "--";
                        break;
                }

                string regel = "";

                // A row is two spaces and the Deelpost label, then one column per carrier in
                // sorted order, each preceded by the joiner. With gas, X and electricity that
                // gives label, joiner, gas, joiner, X, joiner, electricity.
                regel = regel + "  " + EnergieDrager.DeelpostTekstUitvoer(dpost);

                foreach (EnergieDrager edr in lijstEDR)
                {

                    regel = regel + spatie + edr.PrimaireEnergieTekstUitvoer(dpost, culture);
                }
                writer.WriteLine(regel);
            }

        }

        /// <summary>
        /// Runs the whole calculation in an order where each step reads what earlier steps stored.
        /// Zone data and system lists come first; then areas, solar data, sun gains, lighting and
        /// unheated spaces; then the ventilation, need and distribution loop; and finally
        /// generation, summer comfort, overheating risk, humidification, electricity production and
        /// the totals. Moving a step can silently feed later steps zeros or values from an earlier
        /// run, because most steps reset and refill shared fields.
        /// </summary>
        public void Bereken(Gebouw gebouw, Klimaat klimaat)
        {
            // --Gegevens rekenzones
            GegevensRekenzones(gebouw);

            // --Lijsten van de systemen aanmaken
            LijstenSystemenEnergiegebouw(gebouw);

            // --Bepalen van systemen en ventilatie
            BepaalGebruikSystemen(gebouw);
            // --Gebruiksoppervlak
            Gebruiksoppervlakte(gebouw);
            // --zonnesysteem
            GegevensZonneEnergieSystemen();
            // --Aor en Aos
            GegevensOnverwarmdeRuimtenSerres(gebouw);

            // --Berekeningen
            WarmtewinstOpvallendeZonnestraling(gebouw, klimaat);
            // --Energiegebruik verlichting
            EnergiegebruikVerlichting(gebouw);

            // Temperature correction for unheated spaces runs before the loop, so it is computed
            // once. The loop repeats only the flow, fan, internal heat, need, emission, season,
            // distribution and tapwater generation steps.
            TemperatuurCorrectieFactorenAORAOS(gebouw, klimaat);
            // Tapwater emission and distribution are also computed once, outside the loop.
            // ControleHerberekeningEnergieDistributieTapwater still compares their total on every
            // pass.
            EnergiegebruikAfgifteDistributieWarmTapwater(gebouw, klimaat);

            // Both previous totals start at 0. On the first pass the comparison differs whenever
            // WaardeGelijk finds a new total unequal to 0, so with herberekeningNoodzakelijk set,
            // a building with any distribution gets at least a second pass.
            herberekenen = false;
            int aantal = 0;
            double QHdisanHer = 0;
            double QWdisanHer = 0;

            // start lus voor het bepalen van de ventilatiebehoefte
            do
            {
                // --toevoerlucht volumestromen
                TotaleToevoerLuchtVolumestroom(gebouw, klimaat);
                // --Energiegebruik ventilatoren
                EnergiegebruikVentilatoren(gebouw, klimaat);

                // --Interne warmteproductie
                BepaalInterneWarmteProductie(gebouw, klimaat);
                // --WarmteKoudebehoefte
                WarmteKoudeBehoefteRekenzones(gebouw, klimaat);
                // --WarmteKoudeBehoefteGebouw
                WarmteKoudeBehoefteEnergiegebouw();

                // --KlimatiseringsSysteemNummers
                KlimatiseringsSysteemNummers();
                // --Energiegebruik afgifte
                EnergiegebruikAfgifteVerwarmingKoeling(gebouw, klimaat);
                // --LengteVerwarmingsKoelSeizoen
                LengteVerwarmingsKoelseizoen();
                // --Energiegebruik distributie
                EnergiegebruikDistributieVerwarmingKoeling(gebouw, klimaat);

                // --opwekking warm tapwater
                EnergiegebruikDuurzameOpwekkingRendementWarmTapwater(gebouw, klimaat);

                // herberekening het ontwerpafhankelijke ventilatiedebiet
                aantal++;
                // aantal counts finished passes. With herberekeningNoodzakelijk false the else
                // branch clears herberekenen and the loop ends after one pass, even if
                // TotaleToevoerLuchtVolumestroom set it. Otherwise passes 1 to 10 may keep it
                // true, and pass 11 always ends the loop, so at most 11 passes run.
                if (herberekeningNoodzakelijk && aantal <= 10)
                {
                    // The returned totals become the reference for the next pass. These calls only
                    // ever set herberekenen to true, so a true value from
                    // TotaleToevoerLuchtVolumestroom earlier in the pass keeps the loop going even
                    // when both totals match.
                    QHdisanHer = ControleHerberekeningEnergieDistributieVerwarming(QHdisanHer);
                    QWdisanHer = ControleHerberekeningEnergieDistributieTapwater(QWdisanHer);
                }
                else
                {
                    herberekenen = false;
                }
            } while (herberekenen);

            // --Opwekking en Hulpenergie
            EnergiegebruikOpwekkingHulpEnergie(gebouw, klimaat);
            // --Energiegebruik zomercomfort
            EnergiegebruikZomerComfort(gebouw);
            // --Risico te hoge temperaturen
            RisicoTeHogeTemperaturen(gebouw, klimaat);
            // --Bevochtiging
            EnergiegebruikBevochtiging(gebouw, klimaat);

            // --Gebouwgebonden productie van elektriciteit
            GebouwgebondenProductieElektriciteit(gebouw, klimaat);

            // --Totale energie, per energiedrager en energiefunctie
            TotaleEnergieEnergiedragersEnergiefuncties();

            // Karakteristiek energiegebruik
            KarakteristiekEnergiegebruik();
            // Energieprestatie-indicatoren
            EnergieprestatieIndicatoren(gebouw);

        }

        /// <summary>
        /// Collects the systems of zones with Epceis. It then adds the solar systems reachable from
        /// those heating and tapwater systems, every PV system of the building, and the
        /// regeneration systems when an individual ground heat exchanger with regeneration is
        /// specified. Each solar system is linked by number to one heating system or one tapwater
        /// system, and a fatal error is logged when a second one refers to it. The solar passes
        /// walk the lists that the first loop has just filled.
        /// </summary>
        public void LijstenSystemenEnergiegebouw(Gebouw gebouw)
        {

            // De systemen worden gezocht bij alle rekenzones

            // ---------------------- verwarming, koeling, tapwater, ventilatiesystemen----------------------
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                // Zones without Epceis contribute no systems. Their systems enter the lists only
                // when a zone with Epceis uses the same numbers.
                if (rkz.Epceis)
                {
                    // verwarmingssysteem
                    VerwarmingsSysteemInLijstEnergiegebouw(rkz.Verwarmingssysteem);

                    // koelsysteem
                    if (rkz.Koeling)
                    {
                        // A cooling system is taken only when the zone has Koeling. Otherwise
                        // rkz.Koelsysteem is not read.
                        KoelSysteemInLijstEnergiegebouw(rkz.Koelsysteem);
                    }

                    // tapwatersystemen
                    foreach (RekenzoneTapwater rktws in rkz.TapwaterSysteemNummers)
                    {
                        // Tapwater links are numbers resolved against gebouw.TapwaterSystemen. A
                        // number without a match adds nothing and logs nothing here.
                        foreach (TapwaterSysteem tws in gebouw.TapwaterSystemen)
                        {
                            if (tws.Nummer == rktws.Nummer)
                            {
                                TapwaterSysteemInLijstEnergiegebouw(tws); // voegt tapsysteem in energiegebouw
                            }
                        }
                    }

                    // ventilatiesysteem
                    VentilatieSysteemInLijstEnergiegebouw(rkz.Ventilatiesysteem);

                }
            }

            // ------------ verwarmingssystemen ------------
            foreach (VerwarmingsSysteem verwsys in lijstVerwarmingsSystemen)
            {
                // Zonnesystemen is read only for systems whose ZonneEnergieSysteemAanwezig flag is
                // set.
                if (verwsys.Opwekking.ZonneEnergieSysteemAanwezig)
                {
                    foreach (ZonneEnergieSysteem zonsys in verwsys.Opwekking.Zonnesystemen)
                    {
                        ZonneEnergieSysteemInLijstEnergiegebouw(zonsys);
                        // nummer zonsysteem bij verwarmingssysteem
                        if (zonsys.NummerVerwarmingsSysteem == 0 || zonsys.NummerVerwarmingsSysteem == verwsys.Nummer)
                        {
                            // NummerVerwarmingsSysteem 0 means not yet linked, and the first
                            // heating system that meets the solar system claims it. Example: a
                            // solar system linked to system 2 and met again under system 3 takes
                            // the else branch, logs a fatal error and keeps its link to 2.
                            zonsys.NummerVerwarmingsSysteem = verwsys.Nummer;
                        }
                        else
                        {
                            Fouten.FoutAfhandeling.Instantie.LogFout(Fouten.FoutMelding.FoutType.fataal, ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.verwarmingssysteem, "zonne-energiesysteem opgegeven bij meerdere verwarmingssystemen");
                        }
                    }
                }
            }
            // ------------ tapwater systemen ------------
            foreach (TapwaterSysteem tapsys in lijstTapwaterSystemen)
            {
                // Individual tapwater systems are scanned for solar only when their individual
                // generation type is zonneenergiesysteem. Collective ones are scanned for direct
                // or indirect storage vessels, and for block heating or external supply when an
                // afleverset is present.
                if (tapsys.IndividueelSysteem)
                {
                    // individueel zonne-energiesysteem
                    if (tapsys.Opwekking.TypeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                    {
                        if (tapsys.Opwekking.ZonneEnergieSysteemAanwezig)
                        {
                            foreach (ZonneEnergieSysteem zonsys in tapsys.Opwekking.Zonnesystemen)
                            {
                                ZonneEnergieSysteemInLijstEnergiegebouw(zonsys);
                                // nummer zonsysteem bij tapwatersysteem
                                if (zonsys.NummerTapwaterSysteem == 0 || zonsys.NummerTapwaterSysteem == tapsys.Nummer)
                                {
                                    zonsys.NummerTapwaterSysteem = tapsys.Nummer;
                                }
                                else
                                {
                                    Fouten.FoutAfhandeling.Instantie.LogFout(Fouten.FoutMelding.FoutType.fataal, ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.tapwatersysteem, "zonne-energiesysteem opgegeven bij meerdere warm tapwatersystemen");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // collectief met voorraadvat zonne-energiesysteem
                    if (tapsys.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten || tapsys.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                    {
                        if (tapsys.Opwekking.ZonneEnergieSysteemAanwezig)
                        {
                            foreach (ZonneEnergieSysteem zonsys in tapsys.Opwekking.Zonnesystemen)
                            {
                                ZonneEnergieSysteemInLijstEnergiegebouw(zonsys);
                                // nummer zonsysteem bij tapwatersysteem
                                if (zonsys.NummerTapwaterSysteem == 0 || zonsys.NummerTapwaterSysteem == tapsys.Nummer)
                                {
                                    zonsys.NummerTapwaterSysteem = tapsys.Nummer;
                                }
                                else
                                {
                                    Fouten.FoutAfhandeling.Instantie.LogFout(Fouten.FoutMelding.FoutType.fataal, ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.tapwatersysteem, "zonne-energiesysteem opgegeven bij meerdere warm tapwatersystemen");
                                }
                            }
                        }
                    }
                    if (tapsys.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming || tapsys.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.externelevering)
                    {
                        if (tapsys.Opwekking.AfleversetAanwezig)
                        {
                            // verwarmingssysteemnummer bepalen
                            foreach (VerwarmingsSysteem vwssys in lijstVerwarmingsSystemen)
                            {
                                // The heating system for a collective afleverset is looked up by
                                // number among the heating systems collected above, so one used
                                // only by zones without Epceis is not found. A fatal error follows
                                // when Verwarmingssysteem is still null afterwards.
                                if (vwssys.Nummer == tapsys.Opwekking.NummerVerwarmingsSysteem)
                                {
                                    tapsys.Verwarmingssysteem = vwssys;
                                }
                            }
                            if (tapsys.Verwarmingssysteem == null)
                            {
                                Fouten.FoutAfhandeling.Instantie.LogFout(Fouten.FoutMelding.FoutType.fataal, TapwaterSysteem.TapwaterSysteemFoutNummer.vwsysteem, "verwarmingssysteem voor tapwater niet goed opgegeven");
                            }

                            // zonne-energiesystemen
                            if (tapsys.Opwekking.ZonneEnergieSysteemAanwezig)
                            {
                                foreach (ZonneEnergieSysteem zonsys in tapsys.Opwekking.Zonnesystemen)
                                {
                                    ZonneEnergieSysteemInLijstEnergiegebouw(zonsys);
                                    // nummer zonsysteem bij tapwatersysteem
                                    if (zonsys.NummerTapwaterSysteem == 0 || zonsys.NummerTapwaterSysteem == tapsys.Nummer)
                                    {
                                        zonsys.NummerTapwaterSysteem = tapsys.Nummer;
                                    }
                                    else
                                    {
                                        Fouten.FoutAfhandeling.Instantie.LogFout(Fouten.FoutMelding.FoutType.fataal, ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.tapwatersysteem, "zonne-energiesysteem opgegeven bij meerdere warm tawpatersystemen");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // pv systemen zonder verwijzingen naar een systeem toevoegen aan de lijst van zonsystemen
            foreach (ZonneEnergieSysteem zonsys in gebouw.ZonneEnergieSystemen)
            {
                // PV systems are taken straight from the building whether or not any system refers
                // to them. GebouwgebondenProductieElektriciteit computes yield only for systems in
                // this list.
                if (zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.pvsysteem)
                {
                    ZonneEnergieSysteemInLijstEnergiegebouw(zonsys);
                }
            }

            // regeneratie bronsystemen
            if (gebouw.BronOpgegeven)
            {
                // Regeneration solar systems join the list only for an individual ground heat
                // exchanger with Regeneratie. ZonnestralingZomermaanden and
                // JaarrendementRegeneratie later select them from the list by type.
                if (gebouw.Regeneratie && gebouw.TypeBron == Gebouw.TypeBronsysteem.individuelebodemwarmtewisselaar)
                {
                    foreach (ZonneEnergieSysteem zonsys in gebouw.ZonneEnergieSystemen)
                    {
                        if (zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.regeneratie)
                        {
                            ZonneEnergieSysteemInLijstEnergiegebouw(zonsys);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per collected system, after the lists are complete and before the steps that
        /// branch on each system's Gebruik, such as tapwater emission and the regeneration sums.
        /// </summary>
        private void BepaalGebruikSystemen(Gebouw gebouw)
        {
            // verwarmingssystemen toekennen aan het gebouw
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                vws.BepaalGebruik(gebouw);
            }
            // koelsystemen toekennen aan het gebouw
            foreach (KoelSysteem ksy in lijstKoelSystemen)
            {
                ksy.BepaalGebruik(gebouw);
            }
            // tapwatersystemen toekennen aan het gebouw
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                tws.BepaalGebruik(gebouw);
            }
            // ventilatiesystemen toekennen aan het gebouw
            foreach (VentilatieSysteem vss in lijstVentilatieSystemen)
            {
                vss.BepaalGebruik(gebouw);
            }
        }

        /// <summary>
        /// Adds the system unless one with the same Nummer is already listed. The match is by
        /// number, not by reference, so a different object with a number already present is dropped
        /// and the first object stays.
        /// </summary>
        public void VerwarmingsSysteemInLijstEnergiegebouw(VerwarmingsSysteem verwarmingssysteem)
        {
            bool systeemBestaat = false;
            foreach (VerwarmingsSysteem sys in lijstVerwarmingsSystemen)
            {
                if (sys.Nummer == verwarmingssysteem.Nummer)
                {
                    systeemBestaat = true;
                }
            }
            if (!systeemBestaat)
            {
                lijstVerwarmingsSystemen.Add(verwarmingssysteem);
            }
        }

        /// <summary>
        /// Same number-based rule as for heating systems. Cooling systems reach this only from
        /// zones with Koeling.
        /// </summary>
        public void KoelSysteemInLijstEnergiegebouw(KoelSysteem koelsysteem)
        {
            bool systeemBestaat = false;
            foreach (KoelSysteem sys in lijstKoelSystemen)
            {
                if (sys.Nummer == koelsysteem.Nummer)
                {
                    systeemBestaat = true;
                }
            }
            if (!systeemBestaat)
            {
                lijstKoelSystemen.Add(koelsysteem);
            }
        }

        /// <summary>
        /// Same number-based rule. A tapwater system linked from several zones is listed once.
        /// </summary>
        public void TapwaterSysteemInLijstEnergiegebouw(TapwaterSysteem tapsysteem)
        {
            bool systeemBestaat = false;
            foreach (TapwaterSysteem sys in lijstTapwaterSystemen)
            {
                if (sys.Nummer == tapsysteem.Nummer)
                {
                    systeemBestaat = true;
                }
            }
            if (!systeemBestaat)
            {
                lijstTapwaterSystemen.Add(tapsysteem);
            }
        }

        /// <summary>
        /// Same number-based rule. Every zone with Epceis passes its ventilation system, so shared
        /// systems are listed once.
        /// </summary>
        public void VentilatieSysteemInLijstEnergiegebouw(VentilatieSysteem ventilatiesysteem)
        {
            bool systeemBestaat = false;
            foreach (VentilatieSysteem sys in lijstVentilatieSystemen)
            {
                if (sys.Nummer == ventilatiesysteem.Nummer)
                {
                    systeemBestaat = true;
                }
            }
            if (!systeemBestaat)
            {
                lijstVentilatieSystemen.Add(ventilatiesysteem);
            }
        }

        /// <summary>
        /// Same number-based rule for solar systems, which can arrive from heating, tapwater, PV
        /// and regeneration paths. The first arrival stays.
        /// </summary>
        public void ZonneEnergieSysteemInLijstEnergiegebouw(ZonneEnergieSysteem zonsysteem)
        {
            bool systeemBestaat = false;
            foreach (ZonneEnergieSysteem sys in lijstZonneEnergieSystemen)
            {
                if (sys.Nummer == zonsysteem.Nummer)
                {
                    systeemBestaat = true;
                }
            }
            if (!systeemBestaat)
            {
                lijstZonneEnergieSystemen.Add(zonsysteem);
            }
        }

        /// <summary>
        /// Sums usage area Ag and loss area Als over zones with Epceis, splitting both into a
        /// residential and a utility part. It merges every zone's usage functions into
        /// lijstGebruiksfuncties, including those of zones without Epceis. It also checks the WTW
        /// share input of residential zones on ventilation system X, and decides for each
        /// ventilation system whether it is individual or collective.
        /// </summary>
        public void Gebruiksoppervlakte(Gebouw gebouw)
        {
            ag = 0.0;
            agWoon = 0;
            agUtil = 0;
            als = 0.0;
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                // alleen optellen als de zone een EPC eis heeft
                if (rkz.Epceis)
                {
                    ag += rkz.Ag;
                    // A zone counts as residential for Als when any of its functions is woon or
                    // nlogies, while Ag is split per function. Example: a zone with woon 80 m2,
                    // another function 20 m2 and Als 150 adds 80 to agWoon, 20 to agUtil and all
                    // 150 to alsWoon.
                    bool woonzone = false;
                    foreach (GebruiksFunctie gbf in rkz.GebruiksFuncties)
                    {
                        if (gbf.Type == GebruiksFunctie.GebruiksfunctieType.woon || gbf.Type == GebruiksFunctie.GebruiksfunctieType.nlogies)
                        {
                            agWoon += gbf.Ag;
                            woonzone = true;
                        }
                        else
                        {
                            agUtil += gbf.Ag;
                        }
                        // gebruiksfuncties
                        GebruiksfunctieEnergiegebouw(gbf);
                    }

                    als += rkz.Als;
                    // warmteterugwinning
                    if (woonzone)
                    {
                        alsWoon += rkz.Als;
                        // aandeel wtw hoeft alleen opgegeven worden bij systeem X
                        if (rkz.Ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemX)
                        {
                            // For system X the share must be given. A missing share is fatal,
                            // while a usage-area share larger than the zone's Ag only raises a
                            // warning. Zones on other systems, and utility zones, get
                            // AandeelWTWopgegeven cleared.
                            if (rkz.AandeelWTWopgegeven)
                            {
                                if (rkz.OpgaveAandeelWTW == Rekenzone.KeuzeAandeelWTW.gebruiksoppervlakte && rkz.OppervlakteWTW > rkz.Ag)
                                {
                                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing, (int)Rekenzone.RekenzoneFoutNummer.oppervlakteWTW, "Rekenzone: de gebruiksoppervlakte van de lokale WTW binnen systeem X in de rekenzone is groter opgegeven dan de oppervlakte van de zone. Er wordt gerekend met volledig lokale WTW."));
                                }
                            }
                            else
                            {
                                Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal, (int)Rekenzone.RekenzoneFoutNummer.aandeelWTW, "Rekenzone: er is voor ventilatiesysteem X binnen de rekenzone geen aandeel van de lokale WTW opgegeven."));
                            }
                        }
                        else
                        {
                            rkz.AandeelWTWopgegeven = false;
                        }
                    }
                    else
                    {
                        alsUtil += rkz.Als;
                        rkz.AandeelWTWopgegeven = false;
                    }
                }
                else
                {
                    // alleen gebruiksfuncties toevoegen
                    foreach (GebruiksFunctie gbf in rkz.GebruiksFuncties)
                    {
                        GebruiksfunctieEnergiegebouw(gbf);
                    }
                }
            }

            // Gebruiksoppervlakte van het ventilatie systeem individueel of collectief
            foreach (VentilatieSysteem vss in lijstVentilatieSystemen)
            {
                // Each ventilation system starts as individual. Only a system used for woning, in
                // a woongebouw with more than one dwelling, becomes collective; with
                // AantalWoningen 1 it stays individual.
                vss.IndividueelSysteem = true;
                // BepaalGebruiksoppervlakte runs while IndividueelSysteem is still true, before
                // the collective decision below.
                vss.BepaalGebruiksoppervlakte(gebouw);
                if (vss.Gebruik == Gebouw.GebouwType.woning && gebouw.TypeWoning == Gebouw.GebouwTypeWoning.woongebouw)
                {
                    if (gebouw.AantalWoningen > 1)
                    {
                        vss.IndividueelSysteem = false; // collectief
                    }
                 }
            }
        }

        /// <summary>
        /// Runs after the solar list is complete and before GebouwgebondenProductieElektriciteit
        /// reads each system's Orientatie and Hellingshoek.
        /// </summary>
        public void GegevensZonneEnergieSystemen()
        {
            // Orientatie en helling van de zonnesystemen
            foreach (ZonneEnergieSysteem zonsys in lijstZonneEnergieSystemen)
            {
                zonsys.BepaalOrientatieHelling();
            }
        }

        /// <summary>
        /// Runs for every AOR and AOS of the building, not only those next to zones with Epceis.
        /// </summary>
        public void GegevensOnverwarmdeRuimtenSerres(Gebouw gebouw)
        {
            // AORen
            foreach (AORenAOS a in gebouw.AORs)
            {
                a.BepaalVloerenopGrond();
            }

            // AOSen
            foreach (AORenAOS a in gebouw.AOSs)
            {
                a.BepaalVloerenopGrond();
            }
        }

        /// <summary>
        /// Merges by GebruiksfunctieType. The first zone function of a type creates a new
        /// building-level entry copying Type, Ag and Epceis, and later ones only add their Ag.
        /// Example: woon 80 in zone A and woon 60 in zone B give one woon entry of 140 with zone
        /// A's Epceis. The zone's own object never enters the list.
        /// </summary>
        private void GebruiksfunctieEnergiegebouw(GebruiksFunctie zonefunctie)
        {
            // gebruiksfunctie toevoegen aan het gebouw als deze nog niet bestaat
            // en de gebruiksoppervlakte aanpassen
            bool gevonden = false;
            foreach (GebruiksFunctie gf in lijstGebruiksfuncties)
            {
                if (gf.Type == zonefunctie.Type)
                {
                    gf.Ag += zonefunctie.Ag;
                    gevonden = true;
                }
            }
            if (!gevonden)
            {
                GebruiksFunctie gralg = new GebruiksFunctie();
                gralg.Type = zonefunctie.Type;
                gralg.Ag = zonefunctie.Ag;
                gralg.Epceis = zonefunctie.Epceis;
                lijstGebruiksfuncties.Add(gralg);
            }
        }

        /// <summary>
        /// Prepares every zone, with or without Epceis: zone data, then U value and orientation of
        /// each building part, then set-point temperatures. When psi values are forfaitair, it also
        /// derives a calculation perimeter for zones with Epceis that have a floor on ground, crawl
        /// space, AOR or AOS. Otherwise PerimeterBerekening is left as it was.
        /// </summary>
        public void GegevensRekenzones(Gebouw gebouw)
        {
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                rkz.BepaalGegevens(gebouw);

                foreach (Bouwdeel bd in rkz.Bouwdelen)
                {
                    bd.BepaalUwaarde(gebouw.PsiwaardenForfaitair, gebouw.UraamForfaitair);
                    bd.BepaalOrientatieHelling();
                }

                // SetpointTemperatuur van rekenzone
                rkz.SetpointTemperaturen();
            }

            // perimeter bij forfaitaire psi-waarden
            double perimeterGrond;
            double perimeterUtiliteit;

            if (gebouw.PsiwaardenForfaitair)
            {
                // perimeterGrond is the summed Ag of zones with such floors. It is only used as
                // the divisor that shares the building perimeter among them.
                perimeterGrond = 0;

                foreach (Rekenzone rkz in lijstRekenzones)
                {
                    if (rkz.Epceis)
                    {
                        // VloerenGrond is cleared and set again from the building parts on every
                        // call.
                        rkz.VloerenGrond = false;
                        foreach (Bouwdeel bd in rkz.Bouwdelen)
                        {
                            if (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.grond || bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte || bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aor || bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos)
                            {
                                rkz.VloerenGrond = true;
                            }
                        }
                        if (rkz.VloerenGrond)
                        {
                            perimeterGrond += rkz.Ag;
                        }
                    }
                }

                // initiele perimeter
                perimeterUtiliteit = 2 * gebouw.LengteGebouw + 2 * gebouw.BreedteGebouw;

                // gebouw met kap of plat dak
                if (gebouw.Gebouwtype == Gebouw.GebouwTypeTabel9.gebouwkap || gebouw.Gebouwtype == Gebouw.GebouwTypeTabel9.gebouwplatdak)
                {
                    // The building perimeter starts as twice length plus twice width. For a
                    // building with a pitched or flat roof of type kop or tussen it is reduced,
                    // with lengte taken as the longer side. Example: length 10 and width 25 swap
                    // to lengte 25 and breedte 10, giving 70 by default, 45 for kop and 20 for
                    // tussen.
                    double lengte = gebouw.LengteGebouw;
                    double breedte = gebouw.BreedteGebouw;

                    if (gebouw.BreedteGebouw > gebouw.LengteGebouw)
                    {
                        lengte = gebouw.BreedteGebouw;
                        breedte = gebouw.LengteGebouw;
                    }

                    if (gebouw.Gebouwtype == Gebouw.GebouwTypeTabel9.gebouwkap)
                    {
                        if (gebouw.TypeGebouwMetKap == Gebouw.GebouwTypeKap.kop)
                        {
                            perimeterUtiliteit = lengte + (2 * breedte);
                        }
                        if (gebouw.TypeGebouwMetKap == Gebouw.GebouwTypeKap.tussen)
                        {
                            perimeterUtiliteit = 2 * breedte;
                        }
                    }
                    else
                    {
                        if (gebouw.TypeGebouwPlat == Gebouw.GebouwTypePlat.kop)
                        {
                            perimeterUtiliteit = lengte + (2 * breedte);
                        }
                        if (gebouw.TypeGebouwPlat == Gebouw.GebouwTypePlat.tussen)
                        {
                            perimeterUtiliteit = 2 * breedte;
                        }
                    }
                }

                foreach (Rekenzone rkz in lijstRekenzones)
                {
                    if (rkz.Epceis)
                    {
                        // alleen perimeter berekenen waar vloer aan grond is
                        if (rkz.VloerenGrond)
                        {
                            if (rkz.EigenPerimeter)
                            {
                                // A zone with its own perimeter keeps it; the others get a share
                                // proportional to their Ag. Example: perimeter 70, zone Ag 150 and
                                // perimeterGrond 300 give 35. When perimeterGrond is 0.1 or less,
                                // the share is 0.
                                rkz.PerimeterBerekening = rkz.Perimeter;
                            }
                            else
                            {
                                if (perimeterGrond > 0.1)
                                {
                                    rkz.PerimeterBerekening = perimeterUtiliteit * (rkz.Ag / perimeterGrond);
                                }
                                else
                                {
                                    rkz.PerimeterBerekening = 0;
                                }
                            }
                        }
                        else
                        {
                            // Zones with Epceis but no ground contact get 0.
                            rkz.PerimeterBerekening = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes solar gains for each zone with Epceis, once for the heating case and once for
        /// the cooling case. It runs once per Bereken, before the loop, so every loop pass sees the
        /// same gains.
        /// </summary>
        public void WarmtewinstOpvallendeZonnestraling(Gebouw gebouw, Klimaat klimaat)
        {
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    rkz.WarmtewinstOpvallendeZonnestraling(Rekenzone.RekenzoneBehoefte.warmte, gebouw, klimaat);
                    rkz.WarmtewinstOpvallendeZonnestraling(Rekenzone.RekenzoneBehoefte.koude, gebouw, klimaat);
                }
            }
        }

        /// <summary>
        /// ELelan is summed from zones with Epceis after each zone stores its own lighting value.
        /// JaarlijksPrimaireEnergieVerlichting later books it on the electricity carrier. The
        /// armature output lists are then built for every zone, Epceis or not.
        /// </summary>
        public void EnergiegebruikVerlichting(Gebouw gebouw)
        {
            ELelan = 0.0;
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    double electraVerlichting = rkz.EnergiegebruikVerlichting(gebouw.VerlichtingForfaitair);
                    rkz.SetEnergiegebruikVerlichting(electraVerlichting);
                    ELelan += electraVerlichting;
                }
            }

            foreach (Rekenzone rkz in lijstRekenzones)
            {
                rkz.IWP.Verlichting.MaakLijstArmaturenUitvoer(gebouw.VerlichtingForfaitair);
            }
        }

        public void TemperatuurCorrectieFactorenAORAOS(Gebouw gebouw, Klimaat klimaat)
        {
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    rkz.TemperatuurCorrectieFactorenAORAOS(gebouw, klimaat);
                }
            }
        }

        /// <summary>
        /// Computes supply air flows in three ordered stages. First each zone's share of its
        /// ventilation provision, then for each ventilation system the design-dependent minimum
        /// flow and then the capacity, and finally, for each zone with Epceis, the heating and
        /// cooling case flows. Clearing herberekenen here discards a true value from the previous
        /// pass's comparisons before the new pass decides.
        /// </summary>
        public void TotaleToevoerLuchtVolumestroom(Gebouw gebouw, Klimaat klimaat)
        {
            // aandeel ventilatievoorziening per rekenzone
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                // The share is computed for every zone, including those without Epceis, before any
                // system uses it.
                rkz.AandeelVentilatieVoorzieningRekenzone(gebouw);
            }

            herberekenen = false;

            // ontwerpafhankelijke ventilatiedebieten per ventilatiesysteem bepalen
            foreach (VentilatieSysteem vss in lijstVentilatieSystemen)
            {
                // One system returning true is enough to ask for another pass, provided
                // herberekeningNoodzakelijk is set.
                if (vss.SysteemontwerpafhankelijkeMinimaleLuchtvolumestroom(gebouw, klimaat))
                {
                    herberekenen = true;
                }
            }

            // ventilatiecapaciteit bepalen
            foreach (VentilatieSysteem vss in lijstVentilatieSystemen)
            {
                // Capacity is determined only after every system has its minimum flow.
                vss.Ventilatiecapaciteit(gebouw);
            }

            // toevoerlucht volumestromen per rekenzone
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                // alleen uitvoeren als een EPC eis bestaat
                if (rkz.Epceis)
                {
                    rkz.ToevoerluchtVolumeStroom(Rekenzone.RekenzoneBehoefte.warmte, gebouw, klimaat);
                    rkz.ToevoerluchtVolumeStroom(Rekenzone.RekenzoneBehoefte.koude, gebouw, klimaat);
                }
            }
        }

        /// <summary>
        /// Iterates the ventilation systems of gebouw.EnergieGebouw, not this instance's list.
        /// EVelan is reset on each pass, so JaarlijksPrimaireEnergieVentilatoren books the last
        /// pass's value.
        /// </summary>
        public void EnergiegebruikVentilatoren(Gebouw gebouw, Klimaat klimaat)
        {
            EVelan = 0.0;
            foreach (VentilatieSysteem vss in gebouw.EnergieGebouw.VentilatieSystemen)
            {
                double ElvfansiRk = vss.EnergiegebruikVentilatorenMechanischeVentilatie(gebouw, klimaat);
                EVelan += ElvfansiRk;
            }
        }

        public void BepaalInterneWarmteProductie(Gebouw gebouw, Klimaat klimaat)
        {
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    rkz.InterneWarmteProductie(Rekenzone.RekenzoneBehoefte.warmte, gebouw, klimaat);
                    rkz.InterneWarmteProductie(Rekenzone.RekenzoneBehoefte.koude, gebouw, klimaat);
                }
            }
        }

        /// <summary>
        /// Computes the heat transfer coefficients of every zone with Epceis before any zone's heat
        /// or cold need. Each zone's Cm is then added to the building total. Cmtot is reset and
        /// summed through gebouw.EnergieGebouw, not through this instance's field.
        /// </summary>
        public void WarmteKoudeBehoefteRekenzones(Gebouw gebouw, Klimaat klimaat)
        {
            gebouw.EnergieGebouw.Cmtot = 0.0;
            // warmteoverdrachtcoefficienten per rekenzone
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    rkz.WarmteoverdrachtCoefficientenRekenzone(gebouw, klimaat);
                }
            }

            // warmte- en koudebehoefte per rekenzone
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    rkz.WarmteKoudeBehoefteRekenzone(gebouw, klimaat);
                    gebouw.EnergieGebouw.Cmtot += rkz.Cm;
                }
            }
        }

        /// <summary>
        /// Re-sums the eight building subtotals from the monthly results of each zone with Epceis,
        /// January to December inclusive. The totals are reset first, so repeated loop passes do
        /// not pile up.
        /// </summary>
        public void WarmteKoudeBehoefteEnergiegebouw()
        {
            QHtrtot = 0;
            QCtrtot = 0;
            QHvetot = 0;
            QCvetot = 0;
            QHinttot = 0;
            QCinttot = 0;
            QHsoltot = 0;
            QCsoltot = 0;

            // Jaarlijkse energie behoefte, warmte, koude transmissie - ventilatie - warmteproductie - zonnewarmtewinst
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                    {
                        QHtrtot += rkz.Resultaten.GetWarmteverliesTransmissie(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                        QCtrtot += rkz.Resultaten.GetWarmteverliesTransmissie(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                        QHvetot += rkz.Resultaten.GetWarmteverliesVentilatie(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                        QCvetot += rkz.Resultaten.GetWarmteverliesVentilatie(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                        QHinttot += rkz.Resultaten.GetInterneWarmteproductieMaand(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                        QCinttot += rkz.Resultaten.GetInterneWarmteproductieMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                        QHsoltot += rkz.Resultaten.GetZonnewarmtewinstMaand(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                        QCsoltot += rkz.Resultaten.GetZonnewarmtewinstMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                    }
                }
            }
        }

        /// <summary>
        /// Resetting WarmteTransport and KoelTransport to nvt before the zones set them again means
        /// a transport from an earlier pass does not remain when no zone sets it this time.
        /// </summary>
        public void KlimatiseringsSysteemNummers()
        {
            // reset het warmte- en koudetransport voor ieder klimatiseringssysteem
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                vws.Distributie.WarmteTransport = Rekenzone.Transport.nvt;
            }
            foreach (KoelSysteem ksy in lijstKoelSystemen)
            {
                ksy.Distributie.KoelTransport = Rekenzone.Transport.nvt;
            }

            // vanaf de rekenzone worden de klimatiseringssystemen bepaald
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    rkz.KlimatiseringsSysteem();
                }
            }
        }

        /// <summary>
        /// First computes the monthly net tapwater need per zone and per tapwater system. Then, per
        /// system, it computes emission, choosing the woning or utiliteit routine by its Gebruik,
        /// and distribution. It runs once before the loop.
        /// </summary>
        public void EnergiegebruikAfgifteDistributieWarmTapwater(Gebouw gebouw, Klimaat klimaat)
        {
            // netto warmtebehoefte warm tapwater maandelijks
            NettoWarmtebehoefteWarmTapwater(gebouw, klimaat);
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                if (tws.Gebruik == Gebouw.GebouwType.woning)
                {
                    tws.EnergiegebruikAfgifteWoning(gebouw);
                }
                else
                {
                    tws.EnergiegebruikAfgifteUtiliteit(gebouw);
                }

                // energiegebruik distributie per tapwatersysteem per maand
                tws.EnergiegebruikDistributie(gebouw, klimaat);
            }
        }

        /// <summary>
        /// Tapwater renewable generation and generation efficiency are redone on every loop pass,
        /// after that pass's heating and cooling distribution.
        /// </summary>
        public void EnergiegebruikDuurzameOpwekkingRendementWarmTapwater(Gebouw gebouw, Klimaat klimaat)
        {
            // energiegebruik duurzame opwekking per tapwatersysteem
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                tws.EnergiegebruikDuurzameOpwekking(gebouw, klimaat);
                tws.OpwekkingsRendementEnergiefractie(gebouw, klimaat);
            }
        }

        /// <summary>
        /// Sums the annual heat distribution of all heating systems and compares it with the
        /// previous pass's sum through Afronding.WaardeGelijk; a difference sets herberekenen. The
        /// new sum is returned so that Bereken hands it back on the next pass. This method never
        /// clears herberekenen.
        /// </summary>
        public double ControleHerberekeningEnergieDistributieVerwarming(double QHdisanHer)
        {
            double tmpQHdisanHer = 0;

            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                tmpQHdisanHer += vws.GetJaarlijkseWarmteDistributie();
            }

            // controle herberekening
            if (!Afronding.WaardeGelijk(QHdisanHer, tmpQHdisanHer))
            {
                herberekenen = true;
            }

            return tmpQHdisanHer;
        }

        /// <summary>
        /// Tapwater counterpart with the same contract: it returns the new total and only ever sets
        /// herberekenen to true.
        /// </summary>
        public double ControleHerberekeningEnergieDistributieTapwater(double QWdisanHer)
        {
            double tmpQWdisanHer = 0;

            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                tmpQWdisanHer += tws.GetJaarlijkseTapwaterDistributie();
            }

            // controle herberekening
            if (!Afronding.WaardeGelijk(QWdisanHer, tmpQWdisanHer))
            {
                herberekenen = true;
            }
            return tmpQWdisanHer;
        }

        /// <summary>
        /// Clears each heating and cooling system's results with InitResultaten before computing
        /// emission and air-handling need, so a new loop pass starts from zero instead of adding
        /// onto the last one.
        /// </summary>
        public void EnergiegebruikAfgifteVerwarmingKoeling(Gebouw gebouw, Klimaat klimaat)
        {
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                // resultaten op nul zetten
                vws.InitResultaten();

                // afgifte per verwarmingsysteem
                vws.EnergiegebruikAfgifte(gebouw);

                // behoefte luchtbehandeling
                vws.BehoefteAHU(gebouw, klimaat);
            }
            foreach (KoelSysteem ksy in lijstKoelSystemen)
            {
                // resultaten op nul zetten
                ksy.InitResultaten();

                // afgifte per koelsysteem
                ksy.EnergiegebruikAfgifte(gebouw);

                // behoefte luchtbehandeling
                ksy.BehoefteAHU(gebouw, klimaat);
            }
        }

        /// <summary>
        /// Per system, always in this order: air-handling energy, distribution, renewable
        /// generation, then generation efficiency. Cooling calls renewable generation without
        /// arguments and efficiency with the building only.
        /// </summary>
        public void EnergiegebruikDistributieVerwarmingKoeling(Gebouw gebouw, Klimaat klimaat)
        {
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                // energiegebruik ahu
                vws.EnergiegebruikAHU(gebouw, klimaat);

                // energiegebruik distributie per verwarmingsysteem
                vws.EnergiegebruikDistributie(gebouw, klimaat);

                // energiegebruik duurzame opwekking per verwarmingssysteem
                vws.EnergiegebruikDuurzameOpwekking(gebouw, klimaat);

                // opwekkingsrendement / energiefactor
                vws.OpwekkingsRendementEnergiefractie(gebouw, klimaat);
            }
            foreach (KoelSysteem ksy in lijstKoelSystemen)
            {
                // energiegebruik ahu
                ksy.EnergiegebruikAHU(gebouw, klimaat);

                // energiegebruik distributie per koelsysteem
                ksy.EnergiegebruikDistributie(gebouw, klimaat);

                // energiegebruik duurzame opwekking per koelsysteem
                ksy.EnergiegebruikDuurzameOpwekking();

                // opwekkingsrendement / energiefactor
                ksy.OpwekkingsRendementEnergiefractie(gebouw);
            }
        }

        /// <summary>
        /// Runs once after the loop. RegeneratieBronsystemen goes first because it scales heat pump
        /// NHgen and NWgengi values before the heating, cooling and tapwater generation and
        /// auxiliary steps run.
        /// </summary>
        public void EnergiegebruikOpwekkingHulpEnergie(Gebouw gebouw, Klimaat klimaat)
        {
            // regeneratie
            RegeneratieBronsystemen(gebouw, klimaat);

            // verwarmingsystemen
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                // energiegebruik opwekking algemeen
                vws.EnergiegebruikOpwekking(gebouw, klimaat);

                // energiegebruik waakvlam
                vws.EnergiegebruikWaakvlam();

                // energiegebruik hulpenergie
                vws.EnergiegebruikHulpEnergie(gebouw, klimaat);
            }
            foreach (KoelSysteem ksy in lijstKoelSystemen)
            {
                // energiegebruik opwekking
                ksy.EnergiegebruikOpwekking(gebouw, klimaat);

                // energiegebruik hulpenergie
                ksy.EnergiegebruikHulpEnergie(gebouw, klimaat);
            }
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                // energiegebruik opwekking
                tws.EnergiegebruikOpwekking(gebouw, klimaat);

                // energiegebruik waakvlam
                tws.EnergiegebruikWaakvlam();

                // energiegebruik hulpenergie
                tws.EnergiegebruikHulpEnergie(gebouw, klimaat);
            }
        }

        /// <summary>
        /// ESCel is the summer-comfort electricity. It is built from the annual cold need of zones
        /// with Epceis but without Koeling, passed to Formule17punt1 with the value from
        /// Tabel17punt1.
        /// </summary>
        public void EnergiegebruikZomerComfort(Gebouw gebouw)
        {
            ESCel = 0;
            double QSCndsi = 0;
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                // rekenzones zonder koeling
                if (rkz.Epceis)
                {
                    if (!rkz.Koeling)
                    {
                        for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                        {
                            QSCndsi += rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                        }
                    }
                }
            }
            double tabel171 = Tabellen.TabellenNEN7120.Tabel17punt1();
            ESCel = Formules.NEN7120.Formule17punt1(QSCndsi, tabel171);
        }

        /// <summary>
        /// Works on residential or lodging zones with Epceis and no cooling. It gathers July
        /// transfer and solar data from the building parts facing outside or an AOS and from
        /// outside thermal bridges. Those values are shared out over the zone's risk orientations
        /// by area, and each orientation then computes its July cold need. Zone results from the
        /// loop must exist, because July internal heat, ventilation transfer, reduction and
        /// utilisation factors are read from them.
        /// </summary>
        public void RisicoTeHogeTemperaturen(Gebouw gebouw, Klimaat klimaat)
        {
            // wordt bepaald bij alle woonfunctierekenzones waar geen koeling aanwezig is

            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    if (!rkz.Koeling && rkz.IsWoonLogiesfunctie())
                    {
                        double Agjul = 0;       // oppervlakte niet-horizontale bouwdelen

                        double Htrjul = 0;
                        double Htrjulvert = 0;  // warmteoverdrachtcoefficient door transmissie horizontaal

                        double QsoltrOrijul = 0; // zonnewarmtewinst horizontaal

                        foreach (Bouwdeel bd in rkz.Bouwdelen)
                        {
                            // alleen als het bouwdeel aan de betreffende keerzijde zit
                            if (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten || bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos)
                            {
                                // HtrBd comes from Formule37 when psi values are forfaitair and
                                // from Formule11a otherwise. Formule1 is then called with two
                                // zeros.
                                double HtrBd = 0;
                                if (gebouw.PsiwaardenForfaitair)
                                {
                                    HtrBd = Formules.NEN1068.Formule37(bd.AT, bd.U);
                                }
                                else
                                {
                                    HtrBd = Formules.NEN1068.Formule11a(bd.AT, bd.U);     // W/K
                                }
                                double HtrbdjulDe = Formules.NEN1068.Formule1(HtrBd, 0, 0);

                                // Non-horizontal parts, neither hor nor hor180, go to the zone's
                                // per-orientation sums with their area, transfer and July solar
                                // gain. hor parts go to the shared Htrjulvert and QsoltrOrijul.
                                // hor180 parts go to neither.
                                if (bd.Bdo != Bouwdeel.BouwdeelOrientatie.hor && bd.Bdo != Bouwdeel.BouwdeelOrientatie.hor180)
                                {
                                    Agjul += bd.AT;
                                    double QsolcjulCalc = bd.QsolCjuli;
                                    rkz.SommeerOrientatie(bd.Bdo, bd.AT, HtrbdjulDe, QsolcjulCalc);
                                }
                                if (bd.Bdo == Bouwdeel.BouwdeelOrientatie.hor)
                                {
                                    Htrjulvert += HtrbdjulDe;
                                    QsoltrOrijul += bd.QsolCjuli;
                                }
                            }
                        }

                        // lineaire transmissie
                        if (!gebouw.PsiwaardenForfaitair)
                        {
                            // Linear transfer from thermal bridges to outside is added only when
                            // psi values are not forfaitair. In the forfaitair case Formule37 was
                            // used for the parts above instead.
                            double HtrL = 0;
                            foreach (ThermischeBrug psi in rkz.Koudebruggen)
                            {
                                if (psi.Type == ThermischeBrug.ThermischeBrugType.buiten)
                                {
                                    HtrL += Formules.NEN1068.Formule11b(psi.Lengte, psi.PsiBuiten);
                                }
                            }

                            double HtrLDe = Formules.NEN1068.Formule1(HtrL, 0, 0);
                            Htrjulvert += HtrLDe;
                        }

                        double QiOi = rkz.Resultaten.GetInterneWarmteproductieMaand(Rekenzone.RekenzoneMaand.juli, Rekenzone.RekenzoneBehoefte.koude);
                        double HvejulWtw = rkz.Resultaten.GetWarmteOverdrachtCoefficientVentilatie(Rekenzone.RekenzoneMaand.juli, Rekenzone.RekenzoneBehoefte.koude);

                        foreach (RisicoOrientatie rkzor in rkz.RisicoOrientaties)
                        {
                            // Each orientation gets a share in proportion to its area among the
                            // non-horizontal parts. Example: AT 30 of Agjul 120 gives 0.25, so it
                            // receives a quarter of the internal heat, ventilation transfer,
                            // horizontal transfer and horizontal solar gain. With Agjul at or
                            // below 0.01 every share is 0.
                            double gewichtbd = 0;
                            if (Agjul > 0.01)
                            {
                                gewichtbd = rkzor.AT / Agjul;
                            }

                            rkzor.InterneWarmteproductie(gewichtbd * QiOi);
                            rkzor.WarmteoverdrachtVent(gewichtbd * HvejulWtw);
                            rkzor.SommeerWarmteoverdrachtTrans(gewichtbd * Htrjulvert);
                            rkzor.SommeerZonnewarmte(gewichtbd * QsoltrOrijul);

                            double reductiefactor = rkz.Resultaten.GetReductiefactorNietContinuKoelen(Rekenzone.RekenzoneMaand.juli);
                            double benutting = rkz.Resultaten.GetBenuttingsfactorWarmtewinst(Rekenzone.RekenzoneMaand.juli, Rekenzone.RekenzoneBehoefte.koude);
                            double setpointTemperatuur = rkz.GetSetpointTemperatuur(Rekenzone.RekenzoneBehoefte.koude);
                            double buitentemperatuur = klimaat.Buitentemperatuur(Rekenzone.RekenzoneMaand.juli);
                            double lengteMaand = klimaat.LengteMaand(Rekenzone.RekenzoneMaand.juli);

                            // July set point, outside temperature, month length, reduction factor
                            // and utilisation are the same for every orientation of the zone. Only
                            // the summed inputs differ.
                            rkzor.KoudebehoefteJuli(setpointTemperatuur, buitentemperatuur, lengteMaand, reductiefactor, benutting);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes the annual humidification need only for ventilation systems B and D with
        /// Bevochtiging. For each zone with Epceis on such a system, it sums twelve monthly values
        /// and stores them on the zone, on the system through Qhumndsi, and in the building total
        /// Qhumndtot.
        /// </summary>
        public void EnergiegebruikBevochtiging(Gebouw gebouw, Klimaat klimaat)
        {
            Qhumndtot = 0; // totale Qhumnd energie bevochtiging

            // bevochtigingsinstallatie alleen bij de systemen B en D
            foreach (VentilatieSysteem vss in lijstVentilatieSystemen)
            {
                // Qhumndsi is assigned to every ventilation system at the end, so a system that is
                // not B or D, or has no humidification, gets 0.
                double Qhumndsi = 0;
                if (vss.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemB || vss.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD)
                {
                    if (vss.Bevochtiging)
                    {
                        foreach (Rekenzone rkz in lijstRekenzones)
                        {
                            if (rkz.Epceis)
                            {
                                // alleen bij de rekenzones met dit ventilatiesysteem
                                if (rkz.Ventilatiesysteem.Nummer == vss.Nummer)
                                {
                                    double qhumndtot = 0;
                                    for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                                    {
                                        // xsigma has a value only for January to April, November
                                        // and December; May to October keep 0.
                                        double xsigma = 0;
                                        if (rmaand == Rekenzone.RekenzoneMaand.januari)
                                        {
                                            xsigma = 0.2;
                                        }
                                        if (rmaand == Rekenzone.RekenzoneMaand.februari)
                                        {
                                            xsigma = 0.18;
                                        }
                                        if (rmaand == Rekenzone.RekenzoneMaand.maart)
                                        {
                                            xsigma = 0.15;
                                        }
                                        if (rmaand == Rekenzone.RekenzoneMaand.april)
                                        {
                                            xsigma = 0.13;
                                        }
                                        if (rmaand == Rekenzone.RekenzoneMaand.november)
                                        {
                                            xsigma = 0.15;
                                        }
                                        if (rmaand == Rekenzone.RekenzoneMaand.december)
                                        {
                                            xsigma = 0.19;
                                        }

                                        // vochtterugwinning bij systeem D
                                        double fvochtterugwinning = 0;
                                        // The moisture recovery factor applies only to system D
                                        // with VochtTerugwinning. It reads the zone's ventilation
                                        // system, which has the same number as vss at this point.
                                        if (rkz.Ventilatiesysteem.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD && rkz.Ventilatiesysteem.VochtTerugwinning)
                                        {
                                            fvochtterugwinning = 0.55;
                                        }
                                        double gammafen = 1.0;
                                        // ontwerp ventilatiedebiet wordt bevochtigd
                                        double veffafen = rkz.Resultaten.GetLuchtvolumestroomVentilatievoorziening(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                                        // The month's heating-case ventilation flow is the one
                                        // humidified, with gammafen fixed at 1.0.
                                        double qij = Formules.NEN7120.Formule18punt7(gammafen, veffafen);
                                        double epsfen = Tabellen.TabellenNEN7120.Tabel18punt1(rkz);
                                        double qwinden = Formules.NEN7120.Formule18punt4(xsigma, fvochtterugwinning, qij, epsfen);
                                        qhumndtot += Formules.NEN7120.Formule18punt3(qwinden);
                                    }
                                    // The zone stores its own annual need, and the system sum and
                                    // the building total both grow by the same amount.
                                    rkz.SetEnergiebehoefteBevochtiging(qhumndtot);
                                    Qhumndsi += qhumndtot;
                                    Qhumndtot += qhumndtot; // totale Qhumnd energie bevochtiging
                                }
                            }
                        }
                    }
                }
                vss.Qhumndsi = Qhumndsi;
            }
        }

        /// <summary>
        /// Works in two stages. First it computes the monthly net need of each zone with Epceis;
        /// then, for each tapwater system, it sums per month the needs of the zones linked to it by
        /// number. Every zone value is stored before any system sum reads it.
        /// </summary>
        private void NettoWarmtebehoefteWarmTapwater(Gebouw gebouw, Klimaat klimaat)
        {
            // netto warmtevraag tapwater maandelijks per rekenzone
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
            {
                foreach (Rekenzone rkz in lijstRekenzones)
                {
                    if (rkz.Epceis)
                    {
                        double NwrkziMj = 0;    // Maandelijkse warmtebehoefte tapwater per rekenzone

                        double lengtemaand = klimaat.LengteMaand(rmaand);
                        double lengtejaar = klimaat.LengteJaar();

                        // Residential zones use the per-dwelling formula, with Nw switched to the
                        // lodging value when IsLogiesfunctie, the count from
                        // AantalWoningbouwEenheden and the zone's Ag. Other zones use an
                        // area-weighted specific need.
                        if (rkz.IsWoonLogiesfunctie())
                        {
                            double Nw = 3081; // woonfunctie
                            if (rkz.IsLogiesfunctie())
                            {
                                Nw = 1540; // logiesfunctie
                            }
                            double nwoning = rkz.AantalWoningbouwEenheden(gebouw);
                            NwrkziMj = Formules.NEN7120.Formule19punt11(Nw, nwoning, rkz.Ag, lengtemaand, lengtejaar);
                        }
                        else
                        {
                            // utiliteit
                            double Aatw = 0;
                            foreach (GebruiksFunctie gf in rkz.GebruiksFuncties)
                            {
                                // Aatw adds the table value times Ag for each function. Example:
                                // table values 2 and 5 on 100 and 40 m2 give 200 plus 200, so 400.
                                double specifiekeBehoefte = Tabellen.TabellenNEN7120.Tabel19punt1(gf.Type, 1);
                                Aatw += (specifiekeBehoefte * gf.Ag);
                            }
                            NwrkziMj = Formules.NEN7120.Formule19punt12(Aatw, lengtemaand, lengtejaar);
                        }
                        rkz.Resultaten.SetNettoWarmtebehoefteTapwater(rmaand, NwrkziMj);
                    }
                }
            }

            // netto warmtebehoefte tapwater per tapwatersysteem per maand
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                {
                    double NwkoMj = 0;
                    
                    foreach (Rekenzone rkz in lijstRekenzones)
                    {
                        // alle maandelijkse waarden optellen die aansluiting hebben op het tapwater systeem
                        if (rkz.Epceis)
                        {
                            // A zone may list several tapwater systems, and its full monthly need
                            // is added to each one it lists.
                            foreach (RekenzoneTapwater rkzTws in rkz.TapwaterSysteemNummers)
                            {
                                if (rkzTws.Nummer == tws.Nummer)
                                {
                                    NwkoMj += rkz.Resultaten.GetNettoWarmtebehoefteTapwater(rmaand);
                                }
                            }
                        }
                    }
                    tws.SetNettoWarmtebehoefteTapwater(rmaand, NwkoMj);
                }
            }
        }

        /// <summary>
        /// Sums electricity produced by CHP on heating and tapwater systems and by PV and PVT
        /// systems. Each producer keeps its own annual amount, Eprelan holds the overall total, and
        /// Eprusel holds the part weighted for energy functions. Eprelan and Eprusel are reset at
        /// entry. OpgewekteElektrischeEnergie and JaarlijksGeexporteerdeEnergie later read all
        /// three.
        /// </summary>
        public void GebouwgebondenProductieElektriciteit(Gebouw gebouw, Klimaat klimaat)
        {
            Eprelan = 0;
            Eprusel = 0;
            double EprelWKK = 0;

            // WKK bij de verwarmingssystemen
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                foreach (OpwekkerVerwarming opw in vws.Opwekking.Opwekkers)
                {
                    double EoplWKK = 0;
                    // For CHP on heating, the electricity of each month comes from that month's
                    // renewable heat generation of the system. spi is 1, or 0 when
                    // ElektrischVermogen exceeds 60.0, and it weights the amount added to Eprusel.
                    // Non-CHP producers leave EoplWKK at 0.
                    if (opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.wkk || opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.microwkk)
                    {
                        for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                        {
                            double theatprodsi = vws.GetDuurzameWarmteOpwekking(rmaand);
                            double elecprodsi = Formules.NEN7120.Formule20punt2(opw.FHgen, theatprodsi, opw.Echpelsi, opw.Echpthsi);
                            EprelWKK += elecprodsi;
                            EoplWKK += elecprodsi;
                        }
                        double spi = 1.0;
                        if (opw.ElektrischVermogen > 60.0)
                        {
                            spi = 0;
                        }
                        Eprusel += Formules.NEN7120.Formule5punt24(spi, EoplWKK);
                        elProductieElektriciteit = true;
                    }
                    // Every producer, CHP or not, stores its annual produced electricity, which is
                    // 0 for non-CHP producers. JaarlijksGeexporteerdeEnergie later reads these
                    // stored values.
                    opw.SetJaarlijksGeproduceerdeElektriciteit(EoplWKK);

                    Eprelan += EoplWKK;
                }
            }

            double EprelWKK2 = 0;
            // WKK bij de tapwatersystemen
            foreach (TapwaterSysteem tsw in lijstTapwaterSystemen)
            {
                foreach (OpwekkerTapwater opw in tsw.Opwekking.Opwekkers)
                {
                    double electricitaanvoerMj = 0;
                    // Tapwater CHP has two routes. Individual systems count microwkk from the
                    // annual renewable tapwater generation. Collective systems count wkk with
                    // storage and pipe losses taken into account; the losses come either from
                    // Formule19punt43en44b with NWgensto, when losses are forfaitair, or from the
                    // system's own getters.
                    if (tsw.IndividueelSysteem)
                    {
                        if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.microwkk)
                        {
                            double theatprodsi = tsw.GetJaarlijkseDuurzameTapwaterOpwekking();
                            double Ewchpelsi = Formules.NEN7120.Formule20punt3(opw.FWgen, theatprodsi, opw.EWchpelsi, opw.EWchpthsi);
                            EprelWKK2 += Ewchpelsi;
                            electricitaanvoerMj = Ewchpelsi;
                            double spi = 1.0;
                            if (opw.ElektrischVermogen > 60.0)
                            {
                                spi = 0;
                            }
                            Eprusel += Formules.NEN7120.Formule5punt24(spi, electricitaanvoerMj);
                            elProductieElektriciteit = true;
                        }
                    }
                    else
                    {
                        if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.wkk)
                        {
                            double Ehw2 = tsw.GetJaarlijkseDuurzameTapwaterOpwekking();
                            double nwndsi = 0;
                            // ENWcls stays 0 on the forfaitair path, so only the storage loss term
                            // is passed there.
                            double ENWcls = 0;
                            if (tsw.Opwekking.VerliezenForfaitair)
                            {
                                nwndsi = Formules.NEN7120.Formule19punt43en44b(Ehw2, tsw.NWgensto);
                            } 
                            else
                            {
                                nwndsi = tsw.GetJaarlijksWarmteverliesWarmwatervoorraadvaten();
                                ENWcls = tsw.GetJaarlijkseWarmteverliezenLeidingwerk();
                            }
                            double Ehwsi = Formules.NEN7120.Formule20punt4(opw.FWgen, Ehw2, nwndsi, ENWcls,
                                opw.EWchpelsi, opw.NWgen0gi);
                            EprelWKK2 += Ehwsi;
                            electricitaanvoerMj = Ehwsi;
                            double spi = 1.0;
                            if (opw.ElektrischVermogen > 60.0)
                            {
                                spi = 0;
                            }
                            Eprusel += Formules.NEN7120.Formule5punt24(spi, electricitaanvoerMj);
                            elProductieElektriciteit = true;
                        }
                    }
                    opw.SetJaarlijksGeproduceerdeElektriciteit(electricitaanvoerMj);

                    Eprelan += electricitaanvoerMj;
                }
            }

            // jaarlijkse hoeveelheid geproduceerde elektriciteit WKK totaal MJ -> kWh
            double EprelWKKTot = Formules.NEN7120.Formule20punt1(EprelWKK, EprelWKK2);
            // 3.6 MJ per kWh; for example, 36000 MJ gives 10000 kWh.
            EprelWKKkWh = EprelWKKTot / 3.6; // kWh

            // PV systemen
            double EprelPVTot = 0;
            foreach (ZonneEnergieSysteem zonsys in lijstZonneEnergieSystemen)
            {
                double EprelPV1 = 0;
                // alleen pv systemen in rekening brengen
                if (zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.pvsysteem || zonsys.PVTSysteem)
                {
                    // Only PV systems and PVT systems produce electricity here. Any other solar
                    // system stores 0 below.
                    double RFpv = Tabellen.TabellenNEN7120.Tabel20punt1(zonsys.AfwijkendeOpbrengstfactor, zonsys.Opbrengstfactor, zonsys.BouwIntegratie, zonsys.Orientatie, zonsys.Hellingshoek);
                    zonsys.RFpv = RFpv;
                    double SPV = 0; // piekvermogen van het zonnesysteem
                    if (zonsys.PiekVermogenBekend)
                    {
                        SPV = zonsys.PiekVermogen;
                        // A known peak power is passed through AfrondenVeelvoudNaarBeneden with 5
                        // and 0. Otherwise the peak power comes from Tabel20punt2 by cell type,
                        // orientation and tilt.
                        SPV = Afronding.AfrondenVeelvoudNaarBeneden(SPV, 5, 0);
                    }
                    else
                    {
                        SPV = Tabellen.TabellenNEN7120.Tabel20punt2(zonsys.TypeCel, zonsys.Orientatie, zonsys.Hellingshoek, 3);
                    }
                    zonsys.SPV = SPV;
                    // beschaduwingsreductiefactor
                    double fctl = zonsys.BepaalBeschaduwingsReductieFactor(gebouw.BeschaduwingsreductieFactoren);
                    // The shading factor fctl is used twice: to look up RFpvc in Tabel20punt5, and
                    // directly in Formule20punt8.
                    double RFpvc = Tabellen.TabellenNEN7120.Tabel20punt5(fctl);

                    // maandelijkse zonnestraling
                    double Eprels2 = 0;
                    // The monthly irradiation for the system's tilt and orientation is combined
                    // with the month length and summed over the year.
                    for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                    {
                        double lengtemaand = klimaat.LengteMaand(rmaand);
                        double Ismonth = klimaat.MaandGemiddeldeZonnestraling(rmaand, zonsys.Hellingshoek, zonsys.Orientatie);
                        double Ismontheprel = Formules.NEN7120.Formule20punt8b(Ismonth, lengtemaand);
                        Eprels2 += Ismontheprel;
                    }
                    // oppervlakte van de panelen
                    double Ap = zonsys.OppervlaktePanelen;
                    double EprelPVs = Formules.NEN7120.Formule20punt8(fctl, Ap, Eprels2);
                    double EprelPVsi = Formules.NEN7120.Formule20punt6(RFpv, SPV, RFpvc, EprelPVs);

                    // pv-thermisch
                    if (zonsys.PVTSysteem)
                    {
                        // For PVT the electric yield is scaled by a factor from Tabel20punt3 for
                        // enkelafgedekt collectors or from Tabel20punt4 otherwise, each chosen by
                        // collector area and storage volume.
                        double f = 0;
                        if (zonsys.TypePVT == ZonneEnergieSysteem.ZonneEnergieSysteemTypePVT.enkelafgedekt)
                        {
                            f = Tabellen.TabellenNEN7120.Tabel20punt3(zonsys.CollectorOppervlakte, zonsys.VolumeOpslagvat);
                        }
                        else
                        {
                            f = Tabellen.TabellenNEN7120.Tabel20punt4(zonsys.CollectorOppervlakte, zonsys.VolumeOpslagvat);
                        }

                        EprelPVsi *= f;
                    }

                    EprelPVTot += Formules.NEN7120.Formule20punt5(EprelPVsi);
                    EprelPV1 = EprelPVsi;
                    // PV always counts with spi 1, while CHP drops to 0 above 60.0 electric power.
                    double spi = 1.0;
                    Eprusel += Formules.NEN7120.Formule5punt24(spi, EprelPV1);
                }
                zonsys.SetJaarlijksGeproduceerdeElektriciteit(EprelPV1);

                Eprelan += EprelPV1;
            }

            // EprelPV is overwritten, not added to, so it holds this call's total only.
            EprelPV = EprelPVTot;
            EprelPVkWh = EprelPV / 3.6; // kWh
        }

        /// <summary>
        /// For one month, returns the distribution heat of the heating and tapwater systems that a
        /// given solar system number serves. Heating systems count when their solar list holds that
        /// number as zonneenergie or zonnecombi. Tapwater systems count when their list holds it as
        /// zonneboiler or zonnecombi. It reads the distribution values as they stood after the last
        /// distribution step.
        /// </summary>
        public double TotaleWarmtebehoefteZonneenergiesysteem(Rekenzone.RekenzoneMaand rmaand, int zonsysteemnr)
        {
            double tmpQhend = 0;
            // verwarming
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                // verwarmingssysteem heeft zonnesysteem in de opwekking
                if (vws.Opwekking.ZonneEnergieSysteemAanwezig)
                {
                    foreach (ZonneEnergieSysteem zonsys in vws.Opwekking.Zonnesystemen)
                    {
                        // alleen zonne-energie en zonnecombi
                        if (zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneenergie || zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
                        {
                            if (zonsys.Nummer == zonsysteemnr)
                            {
                                tmpQhend += vws.GetWarmteDistributie(rmaand);
                            }
                        }
                    }
                }
            }

            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                // individuele systemen
                if (tws.IndividueelSysteem)
                {
                    if (tws.Opwekking.TypeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem)
                    {
                        if (tws.Opwekking.ZonneEnergieSysteemAanwezig)
                        {
                            foreach (ZonneEnergieSysteem zonsys in tws.Opwekking.Zonnesystemen)
                            {
                                // alleen een zonneboiler en zonnecombisysteem
                                if (zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneboiler || zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
                                {
                                    if (zonsys.Nummer == zonsysteemnr)
                                    {
                                        tmpQhend += tws.GetTapwaterDistributie(rmaand);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // collectief met voorraadvat zonne-energiesysteem
                    if (tws.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten || tws.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
                    {
                        // For collective storage-vessel systems the number is not compared. The
                        // month's distribution is added once when any linked solar system is a
                        // zonneboiler or zonnecombi, whatever zonsysteemnr is.
                        bool zonnebijdrage = false;
                        if (tws.Opwekking.ZonneEnergieSysteemAanwezig)
                        {
                            foreach (ZonneEnergieSysteem zonsys in tws.Opwekking.Zonnesystemen)
                            {
                                // alleen zonneboiler en zonnecombi
                                if (zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneboiler || zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
                                {
                                    zonnebijdrage = true;
                                }
                            }
                        }
                        if (zonnebijdrage)
                        {
                            tmpQhend += tws.GetTapwaterDistributie(rmaand);
                        }
                    }
                    if (tws.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming || tws.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.externelevering)
                    {
                        if (tws.Opwekking.AfleversetAanwezig)
                        {
                            if (tws.Opwekking.ZonneEnergieSysteemAanwezig)
                            {
                                foreach (ZonneEnergieSysteem zonsys in tws.Opwekking.Zonnesystemen)
                                {
                                    // alleen zonneboiler en zonnecombi
                                    if (zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneboiler || zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
                                    {
                                        if (zonsys.Nummer == zonsysteemnr)
                                        {
                                            tmpQhend += tws.GetTapwaterDistributie(rmaand);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return tmpQhend;
        }

        /// <summary>
        /// Applies the regeneration factor to ground and groundwater heat pumps. It only acts when
        /// a heat pump flag is set, a source is specified and Regeneratie is on. Csource is
        /// computed first, then heating heat pump NHgen and combi tapwater heat pump NWgengi are
        /// multiplied by it.
        /// </summary>
        public void RegeneratieBronsystemen(Gebouw gebouw, Klimaat klimaat)
        {
            // alleen warmtepompen met regeneratie bronsystemen doorrekenen
            if (warmtepompVwRegeneratie || warmtepompTwRegeneratie)
            {
                // bronsysteem is opgegeven
                if (gebouw.BronOpgegeven)
                {
                    // With a source specified but Regeneratie off, nothing changes and Csource
                    // keeps its previous value. The warning in the else branch is logged only when
                    // no source is specified at all.
                    if (gebouw.Regeneratie)
                    {
                        // factor regeneratie bronsystemen
                        Csource = RegeneratieBodemWarmtewisselaar(gebouw, klimaat);

                        // warmtepomp verwarming
                        foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
                        {
                            foreach (OpwekkerVerwarming opw in vws.Opwekking.Opwekkers)
                            {
                                if (opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp && !opw.AfwijkendRendement)
                                {
                                    if (opw.BronWarmtepompWoning == OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.bodem || opw.BronWarmtepompWoning == OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.grondwater)
                                    {
                                        // NHgen is multiplied in place, so every call scales it
                                        // again. After scaling, gas-fired pumps go through
                                        // AfrondenVeelvoudNaarBeneden with 0.025 and 3, electric
                                        // ones with 0.05 and 2. Example: NHgen 4.0 and Csource 0.9
                                        // give 3.6 before that step.
                                        opw.NHgen *= Csource;
                                        // aardgas afronden
                                        if (opw.Energiedrager == EnergieDrager.EnergiedragerBrandstof.aardgas)
                                        {
                                            opw.NHgen = Afronding.AfrondenVeelvoudNaarBeneden(opw.NHgen, 0.025, 3);
                                        }
                                        // elektriciteit afronden
                                        if (opw.Energiedrager == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                                        {
                                            opw.NHgen = Afronding.AfrondenVeelvoudNaarBeneden(opw.NHgen, 0.05, 2);
                                        }
                                    }
                                }
                            }
                        }
                        // warmtepomp tapwater
                        foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
                        {
                            if (tws.IndividueelSysteem)
                            {
                                // For tapwater only individual complete combi heat pumps without
                                // AfwijkendRendement are scaled, and NWgengi is not passed through
                                // any rounding afterwards.
                                bool combiApparaat = tws.Opwekking.TypeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet;
                                if (combiApparaat)
                                {
                                    foreach (OpwekkerTapwater opw in tws.Opwekking.Opwekkers)
                                    {
                                        if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
                                        {
                                            if (opw.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp && !opw.AfwijkendRendement)
                                            {
                                                opw.NWgengi *= Csource;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // melding maken dat de regeneratie niet bepaald wordt
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing, (int)Gebouw.GebouwFoutNummer.bronsysteem, "Regeneratie bron: dit is nog niet mogelijk in deze versie; er wordt gerekend zonder regeneratie (Csource = 1.0)"));
                }
            }
        }

        /// <summary>
        /// Returns the source correction factor. For an individual ground heat exchanger it
        /// combines the free-cooling cold need, the renewable heating and tapwater energy, their
        /// heat pump efficiencies, the electricity primary factor and the summer irradiation of
        /// regeneration collectors into Csourcep. The factor is then looked up in
        /// TabelBijlageDpunt1. For any other source type it reads TabelBijlageDpunt3 by collective
        /// source type.
        /// </summary>
        public double RegeneratieBodemWarmtewisselaar(Gebouw gebouw, Klimaat klimaat)
        {
            // The local Csource hides the field. The field changes only when
            // RegeneratieBronsystemen assigns the returned value.
            double Csource = 1.0;

            if (gebouw.TypeBron == Gebouw.TypeBronsysteem.individuelebodemwarmtewisselaar)
            {
                // regeneratie marks that the individual path has run. The first time, it also
                // clears meldingRegeneratie so the warnings below can be logged.
                if (!regeneratie)
                {
                    regeneratie = true;
                    meldingRegeneratie = false;
                }

                // koudebehoefte vrije koeling
                double QuuittarWW = JaarlijkseBijdrageVrijeKoeling();

                // jaarlijkse duurzame energie verwarming
                double QHgenanTot = JaarlijkseDuurzameEnergieVerwarmingRegeneratie();

                // primaire energiefactor elektriciteit
                double Fprimdelhvchel = Tabellen.TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EnergieDrager.EnergieType.aangeleverd);

                // rendement warmtepomp ruimteverwarming
                double nHgengiRef = OpwekkingsrendementVerwarmingRegeneratie();

                // jaarlijkse duurzame energie tapwater
                double QWrenanTot = JaarlijkseDuurzameEnergieWarmTapwaterRegeneratie();

                // rendement combiwarmtepomp
                double nWgengi0 = OpwekkingsrendementTapwaterRegeneratie();

                // zonnestraling gedurende de zomermaanden
                double Istzomerhortot = ZonnestralingZomermaanden(gebouw.BeschaduwingsreductieFactoren, klimaat);

                // frentot uses the irradiation from ZonnestralingZomermaanden, which also sets
                // zonnesysteemRegeneratie, the flag that the third warning checks.
                double frentot = Formules.NEN7120.FormuleBijlageDpunt6(QHgenanTot, Fprimdelhvchel, nHgengiRef, QWrenanTot, nWgengi0, Istzomerhortot);

                // jaarrendement regeneratie
                double nren = JaarrendementRegeneratie(frentot);

                double Iren = Formules.NEN7120.FormuleBijlageDpunt4(nren, Istzomerhortot);

                double Csourcep = Formules.NEN7120.FormuleBijlageDpunt1(QuuittarWW, Iren, QHgenanTot, Fprimdelhvchel, nHgengiRef, QWrenanTot, nWgengi0);
                Csource = Tabellen.TabellenNEN7120.TabelBijlageDpunt1(Csourcep);

                // meldingen eenmalig
                if ((!warmtepompVwRegeneratie || !warmtepompTwRegeneratie || !zonnesysteemRegeneratie) && !meldingRegeneratie)
                {
                    // Warnings are logged at most once per instance, because meldingRegeneratie is
                    // set true afterwards and is cleared only on the first individual run.
                    if (!warmtepompVwRegeneratie)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(
                                Fouten.FoutMelding.FoutType.waarschuwing, (int)Gebouw.GebouwFoutNummer.regeneratie,
                            "regeneratie bronsysteem: voor verwarming geen warmtepomp opgegeven"));
                    }
                    if (!warmtepompTwRegeneratie)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(
                                Fouten.FoutMelding.FoutType.waarschuwing, (int)Gebouw.GebouwFoutNummer.regeneratie,
                            "regeneratie bronsysteem: voor warm tapwater geen warmtepomp opgegeven"));
                    }
                    if (!zonnesysteemRegeneratie)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(
                                Fouten.FoutMelding.FoutType.waarschuwing, (int)Gebouw.GebouwFoutNummer.regeneratie,
                            "regeneratie bronsysteem: geen zonne-energiesystemen opgegeven"));
                    }
                    meldingRegeneratie = true;
                }

            }
            // collectieve bodemwarmtewisselaar
            else
            {
                Csource = Tabellen.TabellenNEN7120.TabelBijlageDpunt3(gebouw.TypeCollectiefBron);
            }

            return Csource;
        }

        /// <summary>
        /// Sums the annual cold need of zones with Epceis and Koeling whose cooling system number
        /// matches a woning cooling system with a koudeopslag producer. With no such system the
        /// result is 0.
        /// </summary>
        public double JaarlijkseBijdrageVrijeKoeling()
        {
            // alleen van toepassing voor woonfunctie
            double CollectiefQC = 0;
            foreach (KoelSysteem ksys in lijstKoelSystemen)
            {
                if (ksys.Gebruik == Gebouw.GebouwType.woning)
                {
                    // check of koudeopslag in het koelsysteem zit
                    bool koudeopslag = false;
                    foreach (OpwekkerKoeling opwk in ksys.Opwekking.Opwekkers)
                    {
                        if (opwk.Type == OpwekkerKoeling.OpwekkerKoelingType.koudeopslag)
                        {
                            koudeopslag = true;
                        }
                    }
                    // koudebehoeften optellen bij de zones waar het systeem aanwezig is
                    if (koudeopslag)
                    {
                        foreach (Rekenzone rkz in lijstRekenzones)
                        {
                            if (rkz.Epceis)
                            {
                                if (rkz.Koeling)
                                {
                                    if (rkz.Koelsysteem.Nummer == ksys.Nummer)
                                    {
                                        for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                                        {
                                            CollectiefQC += rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return CollectiefQC;
        }

        /// <summary>
        /// Sums JaarlijkseDuurzameEnergie of each woning heating system with at least one ground or
        /// groundwater heat pump. A system counts once however many such pumps it has.
        /// </summary>
        public double JaarlijkseDuurzameEnergieVerwarmingRegeneratie()
        {
            double CollectiefQhdisnrenansom = 0;
            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                bool bodem = false;
                // alleen woningbouw
                if (vws.Gebruik == Gebouw.GebouwType.woning)
                {
                    // warmtepomp met bodem of grondwater als bron
                    foreach (OpwekkerVerwarming opw in vws.Opwekking.Opwekkers)
                    {
                        if (opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp)
                        {
                            if (opw.BronWarmtepompWoning == OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.bodem || opw.BronWarmtepompWoning == OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.grondwater)
                            {
                                bodem = true;
                            }
                        }
                    }
                }
                if (bodem)
                {
                    CollectiefQhdisnrenansom += vws.JaarlijkseDuurzameEnergie();
                }
            }
            return CollectiefQhdisnrenansom;
        }

        /// <summary>
        /// The result is not an average. bodem is reset for each system, so the first qualifying
        /// pump of each system overwrites the value and the last qualifying system decides; with
        /// none, it returns 0. Within RegeneratieBronsystemen it runs before NHgen is scaled by
        /// Csource.
        /// </summary>
        public double OpwekkingsrendementVerwarmingRegeneratie()
        {
            double GemiddeldnHgengipref = 0;

            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                bool bodem = false;
                // alleen woningbouw
                if (vws.Gebruik == Gebouw.GebouwType.woning)
                {
                    // warmtepomp met bodem of grondwater als bron
                    foreach (OpwekkerVerwarming opw in vws.Opwekking.Opwekkers)
                    {
                        if (opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp)
                        {
                            if (opw.BronWarmtepompWoning == OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.bodem || opw.BronWarmtepompWoning == OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.grondwater)
                            {
                                // de eerste warmtepomp van het systeem
                                if (!bodem)
                                {
                                    bodem = true;
                                    GemiddeldnHgengipref = opw.NHgen;
                                }
                            }
                        }
                    }
                }
            }
            return GemiddeldnHgengipref;
        }

        /// <summary>
        /// Sums JaarlijkseDuurzameEnergie of woning tapwater systems with individual complete
        /// generation that include a combi heat pump; each system counts once.
        /// </summary>
        public double JaarlijkseDuurzameEnergieWarmTapwaterRegeneratie()
        {
            double Gemaktieveergie = 0;
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                bool combiwarmtepomp = false;
                // alleen woningbouw
                if (tws.Gebruik == Gebouw.GebouwType.woning)
                {
                    // individueel en combisysteem
                    if (tws.Opwekking.TypeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet)
                    {
                        foreach (OpwekkerTapwater opw in tws.Opwekking.Opwekkers)
                        {
                            if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
                            {
                                if (opw.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp)
                                {
                                    combiwarmtepomp = true;
                                }
                            }
                        }
                    }
                }
                if (combiwarmtepomp)
                {
                    Gemaktieveergie += tws.JaarlijkseDuurzameEnergie();
                }
            }
            return Gemaktieveergie;
        }

        /// <summary>
        /// As in the heating variant, the first combi heat pump of each qualifying system
        /// overwrites the value, so the last such system decides. It reads NWgen0gi, not the
        /// NWgengi that RegeneratieBronsystemen scales.
        /// </summary>
        public double OpwekkingsrendementTapwaterRegeneratie()
        {

            double GemiddeldnWgengico = 0;

            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                bool combiwarmtepomp = false;
                // alleen woningbouw
                if (tws.Gebruik == Gebouw.GebouwType.woning)
                {
                    // individueel en combisysteem
                    if (tws.Opwekking.TypeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet)
                    {
                        foreach (OpwekkerTapwater opw in tws.Opwekking.Opwekkers)
                        {
                            if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
                            {
                                if (opw.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp)
                                {
                                    // de eerste warmtepomp van het systeem
                                    if (!combiwarmtepomp)
                                    {
                                        combiwarmtepomp = true;
                                        GemiddeldnWgengico = opw.NWgen0gi;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return GemiddeldnWgengico;
        }

        /// <summary>
        /// Sums, over regeneration solar systems only, each system's summer irradiation combined
        /// with its shading factor and collector area through FormuleBijlageDpunt5.
        /// zonnesysteemRegeneratie is reset first and set again when at least one such system
        /// exists.
        /// </summary>
        public double ZonnestralingZomermaanden(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren, Klimaat klimaat)
        {
            double Ispermonthsum = 0;

            zonnesysteemRegeneratie = false;
            foreach (ZonneEnergieSysteem zonsys in lijstZonneEnergieSystemen)
            {
                if (zonsys.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.regeneratie)
                {
                    // beschaduwingsreductiefactor
                    double fctl = zonsys.BepaalBeschaduwingsReductieFactor(beschaduwingsreductieFactoren);
                    double Apvf = zonsys.CollectorOppervlakte;

                    double Ispermonth = zonsys.ZonnestralingZomermaanden(klimaat);

                    double Istzomerhorxfsh = Formules.NEN7120.FormuleBijlageDpunt5(fctl, Apvf, Ispermonth);
                    Ispermonthsum += Istzomerhorxfsh;
                    zonnesysteemRegeneratie = true;
                }
            }
            return Ispermonthsum;
        }

        /// <summary>
        /// Area-weighted mean of the regeneration collectors' annual efficiency. Example: 0.4 on 10
        /// m2 and 0.6 on 30 m2 give (4 + 18) / 40 = 0.55. With a total area of 0.1 or less it
        /// returns 0.
        /// </summary>
        public double JaarrendementRegeneratie(double F)
        {
            double nren = 0;
            double sumAp = 0;       // som van de collectoroppervlakten

            double Qren = 0;

            foreach (ZonneEnergieSysteem zon in lijstZonneEnergieSystemen)
            {
                if (zon.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.regeneratie)
                {
                    double ydrping = zon.JaarrendementRegeneratie(F);
                    double Ap = zon.CollectorOppervlakte;
                    Qren += (ydrping * Ap);
                    sumAp += Ap;

                }
            }

            if (sumAp > 0.1)
            {
                // gemiddeld jaarrendement van de collectoren
                nren = Qren / sumAp;
            }
            return nren;
        }

        /// <summary>
        /// Splits produced electricity into the part for energy functions, the part for other use
        /// and the exported part. It uses Eafg, the energy of the electricity carrier, and Einp,
        /// the demand of non-energy functions. It must follow the primary energy steps that fill
        /// the carriers. Eprusel is replaced by the result of Formule5punt25, and that new value
        /// feeds the remaining formulas and the export.
        /// </summary>
        public void OpgewekteElektrischeEnergie()
        {
            EPexpel = 0;
            EPprnEPusel = 0;

            // Eafg stays 0 when there is no electricity carrier.
            double Eafg = 0;
            foreach (EnergieDrager edr in lijstEnergiedragers)
            {
                if (edr.Type == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                {
                    Eafg = edr.GetEnergie();
                }
            }

            double Einp = JaarlijkseElektriciteitNietEnergiefuncties();

            // Because the field is overwritten, a second call without rerunning
            // GebouwgebondenProductieElektriciteit would start from the already adjusted value.
            Eprusel = Formules.NEN7120.Formule5punt25(Eprusel, Eafg, Einp);
            double EprusElTot = Formules.NEN7120.Formule5punt22(Eprusel, Eafg, Einp);
            double fprprimEFel = Tabellen.TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EnergieDrager.EnergieType.geproduceerd);
            EPprEPusel = Formules.NEN7120.Formule5punt8tm11(EprusElTot, fprprimEFel);

            double EprusElTot2 = Formules.NEN7120.Formule5punt23(Eprusel, Einp, Eafg);
            // Fetched with the same arguments as fprprimEFel, so both produced parts use the same
            // factor.
            double fprprimel = Tabellen.TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EnergieDrager.EnergieType.geproduceerd);
            EPprnEPusel = Formules.NEN7120.Formule5punt8tm11(EprusElTot2, fprprimel);

            double fprexpel = Tabellen.TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EnergieDrager.EnergieType.geexporteerd);

            // geexporteerde elektriciteit
            double Eprusexp = JaarlijksGeexporteerdeEnergie(Eprusel);
            EPexpel = Formules.NEN7120.Formule5punt8tm11(Eprusexp, fprexpel);

            // resultaten bij energiedrager elektriciteit
            foreach (EnergieDrager edr in lijstEnergiedragers)
            {
                // The split amounts and factors are stored only on the electricity carrier. When
                // no electricity carrier exists they are computed but stored nowhere.
                if (edr.Type == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                {
                    edr.SetGeproduceerdeElektrischeEnergieFuncties(EprusElTot);
                    edr.SetEnergieFactorGeproduceerd(fprprimEFel);
                    edr.SetGeproduceerdeElektrischeEnergie(EprusElTot2);
                    edr.SetGeexporteerdeElektrischeEnergie(Eprusexp);
                    edr.SetEnergieFactorGeexporteerd(fprexpel);
                }
            }
        }

        /// <summary>
        /// Sums the annual net needs from each zone with Epceis, then the primary energy per
        /// function, which also books each function's energy on its carriers. It then splits
        /// produced electricity and finally lets every carrier compute its own primary energy.
        /// KarakteristiekEnergiegebruik depends on all of these results.
        /// </summary>
        public void TotaleEnergieEnergiedragersEnergiefuncties()
        {
            // netto behoefte jaarlijks
            QHndtot = 0;
            QWndtot = 0;
            QCndtot = 0;
            QSCndtot = 0;
            // Qrenan is reset here and refilled by the heating and tapwater primary energy steps
            // below, so the reset must stay ahead of them.
            Qrenan = 0;

            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                    {
                        // warmte
                        QHndtot += rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                        // warm tapwater
                        QWndtot += rkz.Resultaten.GetNettoWarmtebehoefteTapwater(rmaand);
                        // koeling systeem of zomercomfort
                        if (rkz.Koeling)
                        {
                            // A zone's cold need goes to QCndtot when it has Koeling and to
                            // QSCndtot otherwise, so each zone counts in exactly one of the two.
                            QCndtot += rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                        }
                        else
                        {
                            QSCndtot += rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                        }
                    }
                }
            }

            // primaire energie per energiefunctie
            double fPdelel = Tabellen.TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EnergieDrager.EnergieType.aangeleverd);
            // One delivered-electricity factor is passed to every function for auxiliary and
            // electric energy, while generation uses each producer's own carrier factor. This
            // order fills the carriers before OpgewekteElektrischeEnergie reads the electricity
            // carrier and before the carriers compute primary energy.
            EHP = JaarlijksePrimaireEnergieVerwarming(fPdelel);
            EWP = JaarlijksPrimaireEnergieWarmtapwater(fPdelel);
            EhumP = JaarlijksePrimaireEnergieBevochtiging(fPdelel);
            ECP = JaarlijksPrimaireEnergieKoeling(fPdelel);
            ESCP = JaarlijksPrimaireEnergieZomerComfort(fPdelel);
            EdhumP = JaarlijksPrimaireEnergieOntvochtiging(fPdelel);
            EVP = JaarlijksPrimaireEnergieVentilatoren(fPdelel);
            ELP = JaarlijksPrimaireEnergieVerlichting(fPdelel);

            // geproduceerde elektriciteit
            OpgewekteElektrischeEnergie();

            // primaire energie per energiedrager
            foreach (EnergieDrager edr in lijstEnergiedragers)
            {
                edr.BerekenPrimaireEnergie();
            }
        }

        /// <summary>
        /// For each heating system, sums the primary energy of each generator's annual heat
        /// generation and pilot flame, plus the system's electric auxiliary energy. Each amount is
        /// booked on its carrier and stored on the generator or the system. Renewable heat of each
        /// system is added to Qrenan.
        /// </summary>
        private double JaarlijksePrimaireEnergieVerwarming(double fPdelel)
        {
            double QHsum = 0;
            bool geenHulpEnergie = false;
            bool hulpEnergie = true;

            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                double QHarsi = 0;      // primaire energie verwarmingssysteem
                double Ewaakvlamsi = 0; // energie waakvlam verwarmingssysteem

                foreach (OpwekkerVerwarming opw in vws.Opwekking.Opwekkers)
                {
                    double EhpSi = 0;
                    double Ehpci = 0;

                    // jaarlijkse energie opwekking
                    for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                    {
                        // The generator's monthly heat generation is summed over the year and
                        // booked on its carrier as regular heating energy.
                        Ehpci += opw.GetWarmteOpwekking(rmaand);
                    }
                    EnergieEnergiedrager(opw.Energiedrager, Ehpci, EnergieDrager.EnergieFunctie.verwarming, geenHulpEnergie);
                    opw.SetJaarlijkseEnergie(Ehpci);

                    double fprimdel = Tabellen.TabellenNEN7120.Tabel5punt4(opw.Energiedrager, EnergieDrager.EnergieType.aangeleverd);
                    EhpSi += Formules.NEN7120.Formule5punt8tm11(Ehpci, fprimdel);

                    // waakvlam bij ketel of luchtverwarmer
                    if (opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.ketel || opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.luchtverwarmer)
                    {
                        // Pilot flame energy counts only for ketel and luchtverwarmer with
                        // Waakvlam. It is booked on the same carrier and function as generation,
                        // weighted with the same factor, and also collected per system as thermal
                        // energy.
                        if (opw.Waakvlam)
                        {
                            double Econtsu = opw.GetEnergieWaakvlam();
                            Ewaakvlamsi += Econtsu;
                            EnergieEnergiedrager(opw.Energiedrager, Econtsu, EnergieDrager.EnergieFunctie.verwarming, geenHulpEnergie);
                            double EPbruWa = Formules.NEN7120.Formule5punt8tm11(Econtsu, fprimdel);
                            EhpSi += EPbruWa;
                        }
                    }
                    opw.FPdelci = fprimdel;
                    opw.SetJaarlijksePrimaireEnergie(EhpSi);

                    QHarsi += EhpSi;
                }
                vws.SetJaarlijkseThermischeEnergie(Ewaakvlamsi);

                // hulpenergie
                double fracuxa = vws.GetJaarlijkseHulpEnergie();
                // Auxiliary energy is always electricity, booked once per system with the
                // auxiliary flag and weighted with fPdelel.
                EnergieEnergiedrager(EnergieDrager.EnergiedragerBrandstof.elektriciteit, fracuxa, EnergieDrager.EnergieFunctie.verwarming, hulpEnergie);
                QHarsi += Formules.NEN7120.Formule5punt8tm11(fracuxa, fPdelel);

                vws.SetJaarlijksePrimaireEnergie(QHarsi);
                QHsum += QHarsi;

                Qrenan += vws.GetJaarlijkseDuurzameEnergie();
            }
            return QHsum;
        }

        /// <summary>
        /// Primary energy for humidification of ventilation systems B and D with Bevochtiging.
        /// Electric steam humidification books the system's need directly on electricity. Other
        /// types spread each zone's need over the producers of that zone's heating system.
        /// vss.Ehumsi is set for every B or D system, 0 when it has no humidification.
        /// </summary>
        private double JaarlijksePrimaireEnergieBevochtiging(double fPdelel)
        {
            double QHumPrim = 0;
            foreach (VentilatieSysteem vss in lijstVentilatieSystemen)
            {
                // bevochtiging alleen bij de systemen B en D
                if (vss.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemB || vss.TypeSysteem == VentilatieSysteem.TypeVentilatieSysteem.systeemD)
                {
                    double ESC = 0;
                    if (vss.Bevochtiging)
                    {
                        // elektrische stoombevochtiging
                        if (vss.TypeBevochtiging == VentilatieSysteem.VentilatieTypeBevochtiging.stoomelek)
                        {
                            // Qhumndsi comes from EnergiegebruikBevochtiging, which must have run
                            // earlier in Bereken.
                            double Qhumnd = vss.Qhumndsi;
                            double fPi = 1.0;
                            double Qhumndci = 1.0;
                            ESC = Formules.NEN7120.Formule18punt2abcd(fPi, Qhumnd, Qhumndci);
                            EnergieEnergiedrager(EnergieDrager.EnergiedragerBrandstof.elektriciteit, ESC, EnergieDrager.EnergieFunctie.bevochtiging, false);
                            double fprimdelel = Tabellen.TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EnergieDrager.EnergieType.aangeleverd);
                            QHumPrim += Formules.NEN7120.Formule5punt8tm11(ESC, fprimdelel);
                            vss.Energiedrager = EnergieDrager.EnergiedragerBrandstof.elektriciteit;
                        }
                        else
                        {
                            // alleen bij rekenzones met het betreffende systeem
                            foreach (Rekenzone rkz in lijstRekenzones)
                            {
                                if (rkz.Epceis)
                                {
                                    if (rkz.Ventilatiesysteem.Nummer == vss.Nummer)
                                    {
                                        // Each producer of the zone's heating system takes a share
                                        // of the zone's need through its FHgen and NHgen. The
                                        // result is booked on the producer's own carrier and added
                                        // to its Ehum.
                                        double QHumrnd = rkz.GetEnergiebehoefteBevochtiging();
                                        foreach (OpwekkerVerwarming opw in rkz.Verwarmingssysteem.Opwekking.Opwekkers)
                                        {

                                            double fPi = opw.FHgen;
                                            double QHumndi = opw.NHgen;
                                            // ESC carries over between producers and zones as the
                                            // system total, while each addition to the carrier and
                                            // to the primary energy uses only this producer's
                                            // share.
                                            double ESCi = Formules.NEN7120.Formule18punt2abcd(fPi, QHumrnd, QHumndi);
                                            ESC += ESCi;
                                            opw.Ehum += ESCi;

                                            EnergieEnergiedrager(opw.Energiedrager, ESCi, EnergieDrager.EnergieFunctie.bevochtiging, false);

                                            double fprimdel = Tabellen.TabellenNEN7120.Tabel5punt4(opw.Energiedrager, EnergieDrager.EnergieType.aangeleverd);
                                            QHumPrim += Formules.NEN7120.Formule5punt8tm11(ESCi, fprimdel);

                                            double Ehulp = 0;
                                            QHumPrim += Formules.NEN7120.Formule5punt8tm11(Ehulp, fPdelel);

                                            // koppeling naar het ventilatiesysteem
                                            if (opw.Preferent && vss.NumH <= 0)
                                            {
                                                // The first preferent producer found while NumH is
                                                // at most 0 links its heating system number,
                                                // efficiency and carrier to the ventilation system.
                                                // Later producers leave that link alone.
                                                vss.NumH = rkz.Verwarmingssysteem.Nummer;
                                                vss.NHgen = opw.NHgen;
                                                vss.Energiedrager = opw.Energiedrager;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                    // totale energie bevochtiging bij het ventilatiesysteem
                    vss.Ehumsi = ESC;
                }
            }
            return QHumPrim;
        }

        /// <summary>
        /// Books EVelan, the value from the last loop pass, on electricity under ventilatoren and
        /// returns its primary energy.
        /// </summary>
        private double JaarlijksPrimaireEnergieVentilatoren(double fPdelel)
        {
            double QvPrim = 0.0;
            EnergieEnergiedrager(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EVelan, EnergieDrager.EnergieFunctie.ventilatoren, false);
            QvPrim += Formules.NEN7120.Formule5punt8tm11(EVelan, fPdelel);
            return QvPrim;
        }

        /// <summary>
        /// Books ELelan from EnergiegebruikVerlichting on electricity under verlichting and returns
        /// its primary energy.
        /// </summary>
        private double JaarlijksPrimaireEnergieVerlichting(double fPdelel)
        {
            double QlPrim = 0;
            EnergieEnergiedrager(EnergieDrager.EnergiedragerBrandstof.elektriciteit, ELelan, EnergieDrager.EnergieFunctie.verlichting, false);
            double theat = ELelan;
            QlPrim += Formules.NEN7120.Formule5punt8tm11(theat, fPdelel);
            return QlPrim;
        }

        /// <summary>
        /// Same pattern as heating without pilot flames. For each producer, twelve months of cold
        /// generation are booked on its carrier, then one electric auxiliary amount per system.
        /// Each producer keeps its annual energy, factor and primary energy.
        /// </summary>
        private double JaarlijksPrimaireEnergieKoeling(double fPdelel)
        {
            // koelsystemen
            double QCPrim = 0;
            bool geenHulpEnergie = false;
            bool hulpEnergie = true;
            foreach (KoelSysteem ksy in lijstKoelSystemen)
            {
                double QCParIs = 0;
                // opwekkers
                foreach (OpwekkerKoeling opw in ksy.Opwekking.Opwekkers)
                {
                    double EhpSi = 0;
                    double Ehpci = 0;

                    // jaarlijkse energie koudeopwekking
                    for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                    {
                        Ehpci += opw.GetKoudeOpwekking(rmaand);
                    }

                    EnergieEnergiedrager(opw.Energiedrager, Ehpci, EnergieDrager.EnergieFunctie.koeling, geenHulpEnergie);

                    // primaire energiefactor energiedrager
                    double fprimdel = Tabellen.TabellenNEN7120.Tabel5punt4(opw.Energiedrager, EnergieDrager.EnergieType.aangeleverd);
                    EhpSi = Formules.NEN7120.Formule5punt8tm11(Ehpci, fprimdel);

                    QCParIs += EhpSi;

                    opw.SetJaarlijkseEnergie(Ehpci);
                    opw.FPdelci = fprimdel;
                    opw.SetJaarlijksePrimaireEnergie(EhpSi);
                }

                // hulpenergie
                double fracuxa = ksy.GetJaarlijkseHulpEnergie();
                EnergieEnergiedrager(EnergieDrager.EnergiedragerBrandstof.elektriciteit, fracuxa, EnergieDrager.EnergieFunctie.koeling, hulpEnergie);
                QCParIs += Formules.NEN7120.Formule5punt8tm11(fracuxa, fPdelel);
                ksy.SetJaarlijksePrimaireEnergie(QCParIs);
                QCPrim += QCParIs;
            }
            return QCPrim;
        }

        /// <summary>
        /// Books ESCel from EnergiegebruikZomerComfort on electricity under zomercomfort.
        /// </summary>
        private double JaarlijksPrimaireEnergieZomerComfort(double fPdelel)
        {
            double ESC = 0;
            EnergieEnergiedrager(EnergieDrager.EnergiedragerBrandstof.elektriciteit, ESCel, EnergieDrager.EnergieFunctie.zomercomfort, false);
            ESC += Formules.NEN7120.Formule5punt8tm11(ESCel, fPdelel);
            return ESC;
        }

        private double JaarlijksPrimaireEnergieOntvochtiging(double fPdelel)
        {
            double EdhumPvoorlopig = 0;
            return EdhumPvoorlopig;
        }

        /// <summary>
        /// Like heating, but pilot flame energy counts for any producer with Waakvlam, not only
        /// ketel and luchtverwarmer. Renewable tapwater energy is added to Qrenan.
        /// </summary>
        private double JaarlijksPrimaireEnergieWarmtapwater(double fPdelel)
        {
            double QWPrim = 0;
            bool geenHulpEnergie = false;
            bool hulpEnergie = true;

            // tapwatersystemen
            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                double QWPrimSI = 0;    // primaire energie tapwatersysteem
                double Ewaakvlamsi = 0; // energie waakvlam tapwatersysteem

                foreach (OpwekkerTapwater opw in tws.Opwekking.Opwekkers)
                {
                    double Qhwpci = 0;
                    double Qhwci = 0;

                    // jaarlijkse energie tapwateropwekking
                    for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                    {
                        Qhwci += opw.GetTapwaterOpwekking(rmaand); // [MJ]
                    }

                    EnergieEnergiedrager(opw.Energiedrager, Qhwci, EnergieDrager.EnergieFunctie.warmtapwater, geenHulpEnergie);

                    opw.SetJaarlijkseEnergie(Qhwci);
                    double fprimdel = Tabellen.TabellenNEN7120.Tabel5punt4(opw.Energiedrager, EnergieDrager.EnergieType.aangeleverd);
                    Qhwpci += Formules.NEN7120.Formule5punt8tm11(Qhwci, fprimdel);

                    // waakvlam
                    if (opw.Waakvlam)
                    {
                        double ENWcxwac = opw.GetEnergieWaakvlam();
                        Ewaakvlamsi += ENWcxwac;
                        EnergieEnergiedrager(opw.Energiedrager, ENWcxwac, EnergieDrager.EnergieFunctie.warmtapwater, geenHulpEnergie);
                        double EPbruWa = Formules.NEN7120.Formule5punt8tm11(ENWcxwac, fprimdel);
                        Qhwpci += EPbruWa;
                    }
                    opw.FPdelci = fprimdel;
                    opw.SetJaarlijksePrimaireEnergie(Qhwpci);

                    QWPrimSI += Qhwpci;
                }

                tws.SetJaarlijkseThermischeEnergie(Ewaakvlamsi);

                // hulpenergie
                double fracuxa = tws.GetJaarlijkseHulpEnergie();
                EnergieEnergiedrager(EnergieDrager.EnergiedragerBrandstof.elektriciteit, fracuxa, EnergieDrager.EnergieFunctie.warmtapwater, hulpEnergie);
                QWPrimSI += Formules.NEN7120.Formule5punt8tm11(fracuxa, fPdelel);

                tws.SetJaarlijksePrimaireEnergie(QWPrimSI);
                QWPrim += QWPrimSI;
                Qrenan += tws.GetJaarlijkseDuurzameEnergie();
            }
            return QWPrim;
        }

        /// <summary>
        /// Demand of non-energy functions: the Tabel5punt3 factor and Ag of each usage function of
        /// each zone with Epceis, taken from the zone's own functions rather than the merged
        /// building list.
        /// </summary>
        private double JaarlijkseElektriciteitNietEnergiefuncties()
        {
            double Prelaan = 0.0;

            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    // elke gebruiksfunctie van de rekenzone
                    foreach (GebruiksFunctie gebf in rkz.GebruiksFuncties)
                    {
                        double ffuncca = Tabellen.TabellenNEN7120.Tabel5punt3(gebf);
                        double Ag = gebf.Ag;
                        Prelaan += Formules.NEN7120.Formule5punt27(ffuncca, Ag);
                    }
                }
            }
            return Prelaan;
        }

        /// <summary>
        /// For every CHP producer and every PV or PVT system, passes its stored annual production,
        /// the adjusted Eprusel and the total Eprelan to Formule5punt26 and sums the results. It
        /// relies on the amounts stored by GebouwgebondenProductieElektriciteit.
        /// </summary>
        private double JaarlijksGeexporteerdeEnergie(double Eprusel)
        {
            double EexpelTabZon = 0;

            foreach (VerwarmingsSysteem vws in lijstVerwarmingsSystemen)
            {
                foreach (OpwekkerVerwarming opw in vws.Opwekking.Opwekkers)
                {
                    // alleen warmtekracht
                    if (opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.wkk || opw.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.microwkk)
                    {
                        double Eprel = opw.GetJaarlijksGeproduceerdeElektriciteit();
                        double Eprex = Formules.NEN7120.Formule5punt26(Eprel, Eprusel, Eprelan);
                        EexpelTabZon += Eprex;
                    }
                }
            }

            foreach (TapwaterSysteem tws in lijstTapwaterSystemen)
            {
                foreach (OpwekkerTapwater opw in tws.Opwekking.Opwekkers)
                {
                    // alleen warmtekracht
                    if (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.microwkk || opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.wkk)
                    {
                        double Eprel = opw.GetJaarlijksGeproduceerdeElektriciteit();
                        double Eprex = Formules.NEN7120.Formule5punt26(Eprel, Eprusel, Eprelan);
                        EexpelTabZon += Eprex;
                    }
                }
            }

            foreach (ZonneEnergieSysteem zon in lijstZonneEnergieSystemen)
            {
                // zonnestroomsystemen en PVT
                if (zon.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.pvsysteem || zon.PVTSysteem)
                {
                    double Eprel = zon.GetJaarlijksGeproduceerdeElektriciteit();
                    double Eprex = Formules.NEN7120.Formule5punt26(Eprel, Eprusel, Eprelan);
                    EexpelTabZon += Eprex;
                }
            }
            return EexpelTabZon;
        }

        /// <summary>
        /// Sums delivered primary energy and CO2 over all carriers. Each carrier's energy goes
        /// through Formule5punt13 and then its delivered factor from Tabel5punt4 or its emission
        /// factor from Tabel5punt5. Both sums then pass through Formule5punt7 with the same export
        /// and production terms, so EPexpel and EPprnEPusel from OpgewekteElektrischeEnergie must
        /// be current.
        /// </summary>
        public void KarakteristiekEnergiegebruik()
        {
            EPdel = 0.0;
            double EPmEGiTotal = 0.0;
            EPTot = 0.0;
            mCO2 = 0.0;
            EPexpT = 0.0;

            foreach (EnergieDrager edr in lijstEnergiedragers)
            {
                double E = edr.GetEnergie();
                double Ep = Formules.NEN7120.Formule5punt13(E);

                // primaire energiefactor
                double fprimdel = Tabellen.TabellenNEN7120.Tabel5punt4(edr.Type, EnergieDrager.EnergieType.aangeleverd);
                double Eprimdel = Formules.NEN7120.Formule5punt8tm11(Ep, fprimdel);

                // CO2-emissiefactor
                double fmEgi = Tabellen.TabellenNEN7120.Tabel5punt5(edr.Type);
                double EPmEgi = Formules.NEN7120.Formule5punt8tm11(Ep, fmEgi);

                EPdel += Eprimdel;
                EPmEGiTotal += EPmEgi;
            }

            EPTot = Formules.NEN7120.Formule5punt7(EPdel, EPexpT, EPexpel, EPprnEPusel);
            // totale CO2-emissie
            mCO2 = Formules.NEN7120.Formule5punt7(EPmEGiTotal, EPexpT, EPexpel, EPprnEPusel);
        }

        /// <summary>
        /// Sets EP and, for new buildings, the allowed characteristic energy, the ratio, the pass
        /// state and each usage function's requirement values. For woning and combinatie buildings
        /// it also sets the envelope indicators. All outputs are reset first, so a skipped branch
        /// leaves its defaults.
        /// </summary>
        public void EnergieprestatieIndicatoren(Gebouw gebouw)
        {
            EPadmtotnb = 0;
            Ftoelaatbaar = 2.00;    // standaard onvoldoende
            Voldoet = false;

            // specifieke energieprestatie
            EP = 0.0;
            // EP is EPTot per m2 through Formule5punt1, computed only when ag exceeds 0.1, then
            // passed through AfrondenNaarBoven with 0. A building without area gets EP 0.
            if (ag > 0.1)
            {
                EP = Formules.NEN7120.Formule5punt1(EPTot, ag);
            }
            EP = Afronding.AfrondenNaarBoven(EP, 0);

            // eis
            if (!gebouw.BestaandeBouw)
            {
                // For existing buildings the requirement block is skipped: EPadmtotnb stays 0,
                // Ftoelaatbaar stays 2, Voldoet stays false, and no function gets Cepcusi, EPCreq
                // or EPCusi. aantalWoningen is the dwelling count of a woongebouw, 1 for other
                // residential types, and 0 for non-residential buildings.
                double aantalWoningen = 0;
                if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    if (gebouw.TypeWoning == Gebouw.GebouwTypeWoning.woongebouw)
                    {
                        aantalWoningen = gebouw.AantalWoningen;
                    }
                    else
                    {
                        aantalWoningen = 1;
                    }
                }

                // eis per gebruiksfunctie
                double Ft = 0;
                double Fw = 0;

                foreach (GebruiksFunctie gbf in lijstGebruiksfuncties)
                {
                    // Cepcusi is stored on each building-level function. Residential and lodging
                    // functions add to Fw and all others to Ft; both sums are then normalised with
                    // agWoon and agUtil.
                    double Cepcusi = EPCeis.CorrectiefactorEisEPC(gebouw, gbf.Type);
                    // eis per gebruiksfunctie opslaan
                    gbf.Cepcusi = Cepcusi;
                    double EPCreq = EPCeis.Bouwbesluit01Januari2012(gebouw, gbf.Type);

                    if (gbf.Type == GebruiksFunctie.GebruiksfunctieType.woon || gbf.Type == GebruiksFunctie.GebruiksfunctieType.nlogies)
                    {
                        Fw += Formules.NEN7120.Formule5punt3e1(gbf.Ag, Cepcusi, EPCreq);
                    }
                    else
                    {
                        Ft += Formules.NEN7120.Formule5punt3d1(gbf.Ag, Cepcusi, EPCreq);
                    }
                }
                Ft = Formules.NEN7120.Formule5punt3d2(Ft, agUtil);
                Fw = Formules.NEN7120.Formule5punt3e2(Fw, agWoon);

                // These coefficients and agem are the defaults. When the mean dwelling area is
                // below agem, the residential set switches. Example: agWoon 600 over 10 dwellings
                // gives 60, below 70, so App, Bpp and Cpp become 160, 85 and 19500. Without
                // dwellings Apwpb stays 0, so the switch always happens.
                double Apw = 310;
                double Bpw = 85;
                double Cpw = 2000;
                double App = 310;
                double Bpp = 85;
                double Cpp = 9000;
                double agem = 70;
                double Apwpb = 0;

                if (aantalWoningen > 0.1)
                {
                    Apwpb = agWoon / aantalWoningen;
                }

                if (Apwpb < agem)
                {
                    App = 160;
                    Bpp = 85;
                    Cpp = 19500;
                }

                double Apt = Formules.NEN7120.Formule5punt3b(Apw, agUtil, Bpw, alsUtil, Cpw, Ft);
                double App2 = Formules.NEN7120.Formule5punt3c(App, agWoon, Bpp, alsWoon, Cpp, aantalWoningen, Fw);
                EPadmtotnb = Formules.NEN7120.Formule5punt3a(Apt, App2);

                // The ratio is EPTot over EPadmtotnb, passed through AfrondenVeelvoudNaarBoven
                // with 0.01 and 2. It passes when WaardeGelijk finds it equal to 1.0 or when it is
                // below 1.0. For example, 98000 over 100000 gives 0.98 and Voldoet true, while
                // 1.03 fails.
                if (EPadmtotnb > 0.1)
                {
                    Ftoelaatbaar = EPTot / EPadmtotnb;
                    Ftoelaatbaar = Afronding.AfrondenVeelvoudNaarBoven(Ftoelaatbaar, 0.01, 2);
                    if (Afronding.WaardeGelijk(Ftoelaatbaar, 1.0))
                    {
                        Voldoet = true;
                    }
                    else
                    {
                        if (Ftoelaatbaar <= 1.0)
                        {
                            Voldoet = true;
                        }
                        else
                        {
                            Voldoet = false;
                        }
                    }
                }

                // Each function's EPCusi is derived from the building-wide EPTot and EPadmtotnb
                // with that function's EPCreq, then passed through AfrondenNaarBoven with 2.
                // Functions differ only through EPCreq.
                foreach (GebruiksFunctie gbf in lijstGebruiksfuncties)
                {
                    double EPCreq = EPCeis.Bouwbesluit01Januari2012(gebouw, gbf.Type);
                    // epc van de gebruiksfunctie
                    double EPCusi = Formules.NEN7120.Formule5punt2(EPTot, EPadmtotnb, EPCreq);
                    gbf.EPCreq = EPCreq;
                    gbf.EPCusi = Afronding.AfrondenNaarBoven(EPCusi, 2);
                }
            }

            // Gebouwschil indicator
            EPschilH = 0;
            EPschilC = 0;
            // The envelope indicators sum the monthly heat and cold needs of residential or
            // lodging zones and relate them to agWoon through the Bijlage L formulas. This loop
            // does not test Epceis. For other building types both indicators stay 0.
            if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                double QHndr = 0;
                double QCndr = 0;
                foreach (Rekenzone rkz in lijstRekenzones)
                {
                    if (rkz.IsWoonLogiesfunctie())
                    {
                        for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                        {
                            QHndr += rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.warmte); // MJ
                            QCndr += rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude); // MJ
                        }
                    }
                }
                EPschilH = Formules.NEN7120.FormuleBijlageLpunt1(QHndr, agWoon);
                EPschilC = Formules.NEN7120.FormuleBijlageLpunt2(QCndr, agWoon);
            }
        }

        /// <summary>
        /// For each zone with Epceis and each month, derives the heating and cooling season
        /// fractions from that month's heat and cold need. Where the zone's ventilation system has
        /// central air handling for a case, the air-handling need of that case is included. It runs
        /// in the loop after emission and before distribution.
        /// </summary>
        public void LengteVerwarmingsKoelseizoen()
        {
            foreach (Rekenzone rkz in lijstRekenzones)
            {
                if (rkz.Epceis)
                {
                    for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
                    {
                        // maandelijkse fractie verwarmings- en koelseizoen
                        double fracvhmoh = 1;
                        double fracvkmoh = 1;
                        double dhdmoh = rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                        double dkdmoh = rkz.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);

                        double QkverldQh1 = 0;
                        double QkverldQk1 = 0;

                        if (rkz.Ventilatiesysteem.CentraleLuchtbehandeling(Rekenzone.RekenzoneBehoefte.warmte))
                        {
                            QkverldQh1 = rkz.Resultaten.GetBehoefteCentraleLuchtbehandeling(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                        }
                        if (rkz.Ventilatiesysteem.CentraleLuchtbehandeling(Rekenzone.RekenzoneBehoefte.koude))
                        {
                            QkverldQk1 = rkz.Resultaten.GetBehoefteCentraleLuchtbehandeling(rmaand, Rekenzone.RekenzoneBehoefte.koude);
                        }
                        fracvhmoh = Formules.NEN7120.Formule7punt5(dhdmoh, QkverldQh1, dkdmoh, QkverldQk1);
                        fracvkmoh = Formules.NEN7120.Formule7punt6(dkdmoh, QkverldQk1, dhdmoh, QkverldQh1);

                        rkz.Resultaten.SetFractieSeizoen(rmaand, Rekenzone.RekenzoneBehoefte.warmte, fracvhmoh);
                        rkz.Resultaten.SetFractieSeizoen(rmaand, Rekenzone.RekenzoneBehoefte.koude, fracvkmoh);
                    }
                }
            }
        }

        /// <summary>
        /// Books energy on the carrier of the given fuel under the given function, as auxiliary or
        /// regular energy. Existing carriers add through the Sommeer methods. When none of that
        /// type exists, one is created through the Set methods, so this method never makes a second
        /// carrier of a type. Nothing in this class clears the carriers, so amounts keep adding for
        /// as long as the list lives.
        /// </summary>
        private void EnergieEnergiedrager(EnergieDrager.EnergiedragerBrandstof brandstof, double energie, EnergieDrager.EnergieFunctie functie, bool hulpEnergie)
        {
            bool enfound = false;
            foreach (EnergieDrager edr in lijstEnergiedragers)
            {
                if (edr.Type == brandstof)
                {
                    if (hulpEnergie)
                    {
                        edr.SommeerHulpEnergieFunctie(functie, energie);
                    }
                    else
                    {
                        edr.SommeerEnergieFunctie(functie, energie);
                    }
                    enfound = true;
                }
            }
            if (!enfound)
            {
                EnergieDrager edr = new EnergieDrager();
                edr.Type = brandstof;
                if (hulpEnergie)
                {
                    edr.SetHulpEnergieFunctie(functie, energie);
                }
                else
                {
                    edr.SetEnergieFunctie(functie, energie);
                }
                lijstEnergiedragers.Add(edr);
            }
        }

        /// <summary>
        /// Returns only the cold need of zones with Koeling, as summed in
        /// TotaleEnergieEnergiedragersEnergiefuncties. The summer-comfort part QSCndtot is not
        /// included.
        /// </summary>
        public double GetJaarlijkseKoudeBehoefte()
        {
            return QCndtot;
        }

        /// <summary>
        /// Returns the list itself, so zones that callers add here are the ones Bereken and the
        /// writers walk.
        /// </summary>
        public List<Rekenzone> Rekenzones { get { return this.lijstRekenzones; } }

        public bool HerberekeningNoodzakelijk
        {
            get { return herberekeningNoodzakelijk; }
            set { herberekeningNoodzakelijk = value; }
        }

        /// <summary>
        /// These return the live lists. Adding through them skips the number check of the
        /// InLijstEnergiegebouw methods.
        /// </summary>
        public List<VerwarmingsSysteem> VerwarmingsSystemen { get { return this.lijstVerwarmingsSystemen; } }

        public List<KoelSysteem> KoelSystemen { get { return this.lijstKoelSystemen; } }

        public List<TapwaterSysteem> TapwaterSystemen { get { return this.lijstTapwaterSystemen; } }

        public List<VentilatieSysteem> VentilatieSystemen { get { return this.lijstVentilatieSystemen; } }
        public List<ZonneEnergieSysteem> ZonneEnergieSystemen { get { return this.lijstZonneEnergieSystemen; } }

        public List<GebruiksFunctie> Gebruiksfuncties { get { return this.lijstGebruiksfuncties; } }

        public List<EnergieDrager> Energiedragers { get { return this.lijstEnergiedragers; } }

        public double Ag { get { return this.ag; } set { this.ag = value; } }

        public double AgWoon { get { return this.agWoon; } set { this.agWoon = value; } }

        public double AgUtil { get { return this.agUtil; } set { this.agUtil = value; } }

        public double Als { get { return this.als; } set { this.als = value; } }

        public double AlsWoon { get { return this.alsWoon; } set { this.alsWoon = value; } }

        public double AlsUtil { get { return this.alsUtil; } set { this.alsUtil = value; } }

        /// <summary>
        /// Reset and summed in WarmteKoudeBehoefteRekenzones through gebouw.EnergieGebouw.
        /// </summary>
        public double Cmtot { get { return this.cmtot; } set { this.cmtot = value; } }

        /// <summary>
        /// Must be set before Bereken, because RegeneratieBronsystemen acts only when this or
        /// WarmtepompTwRegeneratie is true.
        /// </summary>
        public bool WarmtepompVwRegeneratie { get { return warmtepompVwRegeneratie; } set { warmtepompVwRegeneratie = value; } }

        public bool WarmtepompTwRegeneratie { get { return warmtepompTwRegeneratie; } set { warmtepompTwRegeneratie = value; } }

        private double ag;  // gebruiksoppervlakte energiegebouw
        private double agWoon;  // gebruiksoppervlakte energiegebouw woondeel
        private double agUtil;  // gebruiksoppervlakte energiegebouw utiliteitsdeel
        /// <summary>
        /// Total loss area of zones with Epceis, summed in Gebruiksoppervlakte.
        /// </summary>
        private double als;
        private double alsWoon; // verliesoppervlakte energiegebouw woondeel
        private double alsUtil; // verliesoppervlakte energiegebouw utiliteitsdeel

        private double cmtot;   // totale warmtecapaciteit

        // totalen warmte- en koudebehoefte
        private double QHtrtot;     // transmissie warmte
        private double QCtrtot;     // transmissie koude
        private double QHvetot;     // ventilatie warmte
        private double QCvetot;     // ventilatie koude
        private double QHinttot;    // interne warmteproductie warmte
        private double QCinttot;    // interne warmteproductie koude
        private double QHsoltot;    // zonnewarmtewinst warmte
        private double QCsoltot;    // zonnewarmtewinst koude
        private double QHndtot;     // totale netto warmtebehoefte
        private double QCndtot;     // totale netto koudebehoefte
        private double QWndtot;     // totale netto warm tapwaterbehoefte
        private double Qhumndtot;   // totale netto energiebehoefte bevochtiging
        private double QSCndtot;    // totale netto koudebehoefte zomercomfort


        // energiegebruik zomercomfort
        private double ESCel;

        // energiegebruik verwarming
        private double EHP;

        // energiegebruik bevochtiging
        private double EhumP;

        // energiegebruik ventilatoren
        private double EVelan;
        /// <summary>
        /// EVelan is the fan electricity from the loop; EVP is its primary energy.
        /// </summary>
        private double EVP;

        // energiegebruik verlichting
        private double ELelan;
        /// <summary>
        /// ELelan is the lighting electricity; ELP is its primary energy.
        /// </summary>
        private double ELP;

        // energiegebruik koeling
        private double ECP;

        // energiegebruik zomercomfort
        private double ESCP;

        // energiegebruik ontvochtiging
        private double EdhumP;

        // energiegebruik warm tapwater
        private double EWP;

        // karakteristiek energiegebruik
        private double EPdel;       // primaire energie afgenomen energiedragers
        private double EPexpT;      // geexporteerde warmte/koude
        private double EPexpel;     // geexporteerde elektriciteit
        private double EPprnEPusel; // geproduceerde elektriciteit
        /// <summary>
        /// Characteristic energy use from Formule5punt7. It is the basis for EP, Ftoelaatbaar and
        /// each function's EPCusi.
        /// </summary>
        private double EPTot;

        private double EP;      // specifieke energieprestatie

        private double mCO2;            // totale CO2-emissie

        // toetsing
        private double EPadmtotnb;  // toelaatbaar karakteristiek energiegebruik
        private double Ftoelaatbaar;  // verhouding totaal / toelaatbaar
        /// <summary>
        /// True when the rounded ratio is at most 1.0. It stays false for existing buildings and
        /// whenever no allowed value above 0.1 exists.
        /// </summary>
        private bool Voldoet;

        private double Eprelan; // totaal geproduceerde elektriciteit
        private double Eprusel; // geproduceerde elektriciteit voor energiefuncties

        /// <summary>
        /// Primary energy of electricity produced for energy functions, set in
        /// OpgewekteElektrischeEnergie and written beside the primary energy total.
        /// </summary>
        private double EPprEPusel;
        private double Qrenan;   // thermische duurzame energie, totaal
        private double EprelPV; // opbrengst PV
        private double EprelPVkWh;  // opbrengst PV in kWh
        private bool elProductieElektriciteit;  // wanneer WKK toegepast is
        /// <summary>
        /// Total CHP electricity in kWh. It is written only when elProductieElektriciteit is true.
        /// </summary>
        private double EprelWKKkWh;

        // gebouwschilindicator
        private double EPschilH;
        private double EPschilC;

        // duurzame energie, bronsystemen
        private bool warmtepompVwRegeneratie;
        private bool warmtepompTwRegeneratie;
        /// <summary>
        /// Set once the individual regeneration path first runs. Together with meldingRegeneratie
        /// it limits the regeneration warnings to a single set.
        /// </summary>
        private bool regeneratie;
        private bool zonnesysteemRegeneratie;
        private bool meldingRegeneratie;

        private double Csource;     // correctie bronsysteem bodemwarmtewisselaar
    }
}
