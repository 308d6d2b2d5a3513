/*
 * Holds the heat-generation part of a heating system: the LT/HT classification, the
 * auxiliary-energy flag, the solar-system numbers and the list of heat generators. During parsing,
 * LeesXml and LeesXmlZonneenergieSysteem fill the fields. Controle then validates them, numbers
 * the generators, clears conflicting preferent flags, sets the boilers' main-heating role and
 * derives zonneEnergieSysteemAanwezig. SchrijfXml depends on that derived flag, so it gives the
 * intended output only after Controle has run. Every method reports problems through the shared
 * FoutAfhandeling.Instantie, so its true/false result reflects the whole shared error state, not
 * just this call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxvoNex;
using Fouten;


namespace EPGberekeningModel
{
    /// <summary>
    /// Heating generation settings plus validation rules that span several generators; checks on a
    /// single generator are left to OpwekkerVerwarming.Controle.
    /// </summary>
    internal class OpwekkingVerwarming
    {
        #region Constructors
        /// <summary>
        /// Defaults give a valid state without any XML: HT passes the LT/HT range check, the
        /// auxiliary energy is forfaitair, and the lists are empty rather than null, so the loops
        /// and Any() calls never need null checks.
        /// </summary>
        public OpwekkingVerwarming()
        {
            this.systeemIndeling = OpwekkerVerwarmingSysteemIndeling.HT;
            this.hulpEnergieForfaitair = true;
            this.lijstZonnesysteemNummers = new List<int>();
            this.lijstOpwekkers = new List<OpwekkerVerwarming>();
            this.zonneEnergieSysteemAanwezig = false;
            this.lijstZonnesystemen = new List<ZonneEnergieSysteem>();
        }
        #endregion

        #region Publieke Functies
        /// <summary>
        /// Reads only when a HeatGeneration child exists; otherwise the defaults stay. The int is
        /// cast to the enum unchecked, so a value such as 0 or 3 is kept here and only rejected
        /// later by Controle.
        /// </summary>
        public bool LeesXml(bool individueelSysteem)
        {
            if (XmlParser.Parser.KindElementMetActivatie(OpwekkingVerwarming.EigenschapNamen.OpwekkingVerwarming))
            {
                if ( XmlParser.Parser.KindElementWaardeZonderActivatie(OpwekkingVerwarming.EigenschapNamen.SysteemIndeling) )
                {
                    this.systeemIndeling = (OpwekkerVerwarmingSysteemIndeling)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
                
                if (individueelSysteem)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(OpwekkingVerwarming.EigenschapNamen.HulpEnergieForfaitair))
                    {
                        this.hulpEnergieForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                }
                else
                {
                    // For a collective system the auxiliary energy is always forfaitair, whatever
                    // the XML holds.
                    this.hulpEnergieForfaitair = true;
                }
                // Returns the parser to the parent element activated above, so the caller's next
                // read starts at the right level; this must run only inside the if, where a child
                // was activated.
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one solar-system entry from the currently active element and appends its number.
        /// Each call adds one entry, so repeated entries accumulate. A missing Number element
        /// stores 0, which Controle then reports as fatal.
        /// </summary>
        public bool LeesXmlZonneenergieSysteem()
        {
            int nummer = 0;

            if ( XmlParser.Parser.KindElementWaardeZonderActivatie(OpwekkingVerwarming.EigenschapNamen.Nummer) )
            {
                nummer = XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            this.lijstZonnesysteemNummers.Add(nummer);

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the whole heat generation and sets derived state. externeDistributieAanwezig
        /// is only an input here. The result is false when the shared error handler holds any fatal
        /// error.
        /// </summary>
        public bool Controle(Gebouw.GebouwType typeGebouw, bool individueelSysteem, bool externeDistributieAanwezig)
        {
            // Only the enum values 1 (LT) and 2 (HT) are accepted; this catches unchecked casts
            // from LeesXml and direct assignments through SysteemIndeling.
            if (this.systeemIndeling < OpwekkerVerwarmingSysteemIndeling.LT || this.systeemIndeling > OpwekkerVerwarmingSysteemIndeling.HT)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.indelingLTHT, "Verwarming: indeling LT/HT niet goed opgegeven"));
            }

            // Reset first so a repeated Controle recomputes the flag from the current numbers
            // instead of keeping an earlier true.
            this.zonneEnergieSysteemAanwezig = false;
            if (this.lijstZonnesysteemNummers.Any())
            {
                int aantalZonnesystemen = 0;
                foreach (int nummer in this.lijstZonnesysteemNummers)
                {
                    if (nummer <= 0)
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.nummerzonsysteem, "Verwarming: nummer zonne-energiesysteem niet goed opgegeven");
                    }
                    else
                    {
                        aantalZonnesystemen++;
                        this.zonneEnergieSysteemAanwezig = true;
                    }
                }

                // Several valid numbers only raise a non-fatal error. Example: numbers {0, 3, 5}
                // give one fatal error for 0, a count of 2 and therefore this warning, and the
                // flag true.
                if (aantalZonnesystemen > 1)
                {
                    FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fout, VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.nummerzonsysteem, "Verwarming: er zijn meerdere zonne-energiesystemen opgegeven; het eerste systeem wordt in de berekening meegenomen");
                }
            }

            if (!individueelSysteem)
            {
                // Forced again so the value passed to every generator below is consistent for
                // collective systems, even if the field was changed after reading.
                this.hulpEnergieForfaitair = true; 
            }

            // Each generator is checked with the final auxiliary-energy flag and then numbered
            // from 1 in list order. After the loop, index equals the number of generators; for
            // three generators the numbers are 1, 2, 3 and index is 3.
            int index = 0;
            foreach (OpwekkerVerwarming opwekker in this.lijstOpwekkers)
            {
                opwekker.Controle(individueelSysteem, this.hulpEnergieForfaitair, typeGebouw);
                index++;
                opwekker.Nummer = index;
            }

            if ( !this.lijstOpwekkers.Any() )
            { 
                // An empty generator list is only a message, not fatal, so Controle can still
                // return true.
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.melding, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.opwekkers, "Verwarming: geen opwekkers opgegeven voor verwarming")); 
            }
            else
            {
                int aantalVoorkeurVerwarming = 0;
                bool ketelAanwezig = false;
                bool microWkkAanwezig = false;
                bool warmtepompAanwezig = false;
                foreach (OpwekkerVerwarming opwekker in this.lijstOpwekkers)
                {
                    if (opwekker.Preferent)
                    {
                        aantalVoorkeurVerwarming++;
                    }
                    switch (opwekker.Type)
                    {
                        case OpwekkerVerwarming.OpwekkerVerwarmingType.ketel:
                            // Boilers count only in individual systems, so in a collective system
                            // the main-heating step below never runs.
                            if (individueelSysteem)
                            {
                                ketelAanwezig = true;
                            }
                            break;
                        case OpwekkerVerwarming.OpwekkerVerwarmingType.microwkk:
                            microWkkAanwezig = true;
                            break;
                        case OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp:
                            warmtepompAanwezig = true;
                            break;
                    }

                    // index here is the total count, not this generator's position. With two or
                    // more generators, every one needs a nominal power of at least 0.1; for
                    // micro-CHP and CHP, an electrical power of at least 0.1 is accepted instead.
                    // A single generator skips this check.
                    if (index > 1)
                    {
                        //Test nominaal vermogen
                        if (opwekker.NominaalVermogen < 0.1)
                        {
                            if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.microwkk || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.wkk)
                            {
                                if (opwekker.ElektrischVermogen < 0.1)
                                {
                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.nominaalvermogen, "Verwarming: bij meer dan 1 opwekker nominaal vermogen voor alle opwekkers opgeven"));
                                }
                            }
                            else
                            {
                                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.nominaalvermogen, "Verwarming: bij meer dan 1 opwekker nominaal vermogen voor alle opwekkers opgeven"));
                            }
                        }
                    }

                    // Air-to-water heat pumps must always have a deviating efficiency given. Their
                    // energy fraction must be at least 0.01 only when there is more than one
                    // generator.
                    if ( opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp )
                    {
                        if ( opwekker.LuchtwaterWarmtepomp )
                        {
                            if (!opwekker.AfwijkendRendement)
                            {
                                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.bijlageE, "Verwarming: het rendement van de lucht-waterwarmtepomp opgeven volgens bijlage E"));
                            }

                            if (index > 1 && opwekker.EnergieFractie < 0.01)
                            {
                                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.energiefractie, "Verwarming: de energiefractie van de lucht-waterwarmtepomp is niet goed opgegeven"));
                            }
                        }
                    }
                }
                
                // When more than one generator is marked preferent, all marks are cleared, so
                // afterwards at most one generator is preferent; a single mark is kept.
                if ( aantalVoorkeurVerwarming > 1 )
                {
                    foreach (OpwekkerVerwarming opwekker in this.lijstOpwekkers)
                    {
                        opwekker.Preferent = false;
                    }
                }

                // Boilers are main heating only when no heat pump and no micro-CHP are present; an
                // ordinary CHP does not change this. Example: boiler plus heat pump sets
                // HoofdVerwarming false on every boiler.
                if (ketelAanwezig)
                {
                    bool hoofdverwarming = true;
                    if (warmtepompAanwezig || microWkkAanwezig)
                    {
                        hoofdverwarming = false;
                    }                  

                    foreach (OpwekkerVerwarming opwekker in this.lijstOpwekkers)
                    {
                        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.ketel)
                        {
                            opwekker.HoofdVerwarming = hoofdverwarming;
                        }
                    }
                }
                
                // External heat supply must be the only kind of generator. Several external-supply
                // entries on their own are allowed, but mixing them with any other type is fatal.
                bool externeWarmteLevering = false;
                bool andereOpwekkers = false;
                foreach (OpwekkerVerwarming opwekker in this.lijstOpwekkers)
                {
                    if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.externelevering)
                    {
                        externeWarmteLevering = true;
                    }
                    else
                    {
                        andereOpwekkers = true;
                    }
                }
                if (externeWarmteLevering && andereOpwekkers)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.externewarmtelevering, "Verwarming: externe warmtelevering niet in combinatie met andere opwekkers opgeven"));
                }
                else if (externeWarmteLevering)
                {
                    // The combination with district heating distribution only produces a message,
                    // not a fatal error.
                    if (externeDistributieAanwezig)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.melding, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.externedistributie, "Verwarming: externe warmtelevering niet in combinatie met warmtelevering op afstand opgeven"));
                        externeDistributieAanwezig = false;
                    }
                }

                if (!individueelSysteem)
                {
                    // Micro-CHP is fatal only for collective systems; individual systems accept
                    // it.
                    if (microWkkAanwezig)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.microwkk, "Verwarming: micro-wkk niet toe te passen bij collectieve systemen"));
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
        /// Writes the same structure LeesXml reads. The auxiliary-energy flag is written only for
        /// individual systems, matching LeesXml, which ignores it otherwise. Each SchrijfElement
        /// that opens an element is paired with a MaakOuderActief that steps back out.
        /// </summary>
        public bool SchrijfXml(bool bestaandeBouw, bool individueelSysteem, Gebouw.GebouwType typeGebouw, VerwarmingsSysteem verwarming)
        {
            if (XmlParser.Parser.SchrijfElement(OpwekkingVerwarming.EigenschapNamen.OpwekkingVerwarming))
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkingVerwarming.EigenschapNamen.SysteemIndeling, (int)this.systeemIndeling);
                if (individueelSysteem)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkingVerwarming.EigenschapNamen.HulpEnergieForfaitair, this.hulpEnergieForfaitair);
                }

                // Written only when Controle found a valid number and lijstZonnesystemen has
                // entries. The numbers written come from the ZonneEnergieSysteem objects, not from
                // lijstZonnesysteemNummers.
                if ( this.zonneEnergieSysteemAanwezig && this.lijstZonnesystemen.Any() )
                {
                    if ( XmlParser.Parser.SchrijfElement(OpwekkingVerwarming.EigenschapNamen.ZonneEnergieSystemen) )
                    {
                        foreach (ZonneEnergieSysteem zonnesysteem in this.lijstZonnesystemen)
                        {
                            if (XmlParser.Parser.SchrijfElement(OpwekkingVerwarming.EigenschapNamen.ZonneEnergieSysteem))
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(OpwekkingVerwarming.EigenschapNamen.Nummer, zonnesysteem.Nummer);
                                XmlParser.Parser.MaakOuderActief();
                            }
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }
                }

                if (XmlParser.Parser.SchrijfElement(OpwekkingVerwarming.EigenschapNamen.OpwekkersVerwarming))
                {
                    // The preferent generator is written first and the rest follow in list order,
                    // so the output order can differ from the list order; after Controle at most
                    // one generator is written in this first pass.
                    foreach (OpwekkerVerwarming opwekker in this.lijstOpwekkers)
                    {
                        if (opwekker.Preferent)
                        {
                            opwekker.SchrijfXml(bestaandeBouw, typeGebouw, verwarming);
                        }
                    }

                    foreach (OpwekkerVerwarming opwekker in this.lijstOpwekkers)
                    {
                        if ( !opwekker.Preferent )
                        {
                            opwekker.SchrijfXml(bestaandeBouw, typeGebouw, verwarming);
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Publieke Variabelen
        /// <summary>
        /// The setter does no range check; an invalid value is only reported by the next Controle.
        /// </summary>
        public OpwekkerVerwarmingSysteemIndeling SysteemIndeling
        {
            get { return this.systeemIndeling; }
            set { this.systeemIndeling = value; }
        }

        public bool HulpEnergieForfaitair
        {
            get { return this.hulpEnergieForfaitair; }
        }

        /// <summary>
        /// Returns the live list, so entries added by callers are checked by the next Controle.
        /// </summary>
        public List<int> ZonnesysteemNummers
        {
            get { return this.lijstZonnesysteemNummers; }
        }

        /// <summary>
        /// Returns the live list; generators added here are numbered and validated by Controle and
        /// written by SchrijfXml.
        /// </summary>
        public List<OpwekkerVerwarming> Opwekkers
        {
            get { return this.lijstOpwekkers; }
        }

        /// <summary>
        /// Only meaningful after Controle; before that it keeps the value false set in the
        /// constructor.
        /// </summary>
        public bool ZonneEnergieSysteemAanwezig
        {
            get { return this.zonneEnergieSysteemAanwezig; }
        }

        /// <summary>
        /// This class never adds to this list itself, so it is filled only through this live
        /// reference.
        /// </summary>
        public List<ZonneEnergieSysteem> Zonnesystemen
        {
            get { return this.lijstZonnesystemen; }
        }
        #endregion

        #region Public Enums

        /// <summary>
        /// The numbers 1 and 2 are the bounds used by the Controle range check and the integer
        /// written to and read from XML.
        /// </summary>
        public enum OpwekkerVerwarmingSysteemIndeling
        {
            LT = 1,
            HT = 2
        }

        #endregion

        #region Consts
        /// <summary>
        /// Element names used both for reading and for writing, so a change here alters the XML
        /// format in both directions.
        /// </summary>
        public class EigenschapNamen
        {
            public const string SysteemIndeling = "SysteemIndeling";
            public const string HulpEnergieForfaitair = "HulpEnergieForfaitair";
            public const string ElektrischeHulpEnergie = "ElektrischeHulpEnergie";

            public const string Nummer = "Number";
            public const string ZonneEnergieSystemen = "ZonneEnergieSystemen";
            public const string ZonneEnergieSysteem = "ZonneEnergieSysteem";

            public const string OpwekkingVerwarming = "HeatGeneration";
            public const string OpwekkersVerwarming = "HeatGenerators";
        }

        #endregion

        #region Variabelen
        // Input eigenschappen
        private OpwekkerVerwarmingSysteemIndeling systeemIndeling;
        /// <summary>
        /// Raw numbers as read, possibly including 0 or negative values; Controle reports those but
        /// does not remove them.
        /// </summary>
        private List<int> lijstZonnesysteemNummers;
        private List<OpwekkerVerwarming> lijstOpwekkers;

        // Intern
        private bool hulpEnergieForfaitair;
        /// <summary>
        /// Derived by Controle: true only when at least one number is above 0.
        /// </summary>
        private bool zonneEnergieSysteemAanwezig;
        private List<ZonneEnergieSysteem> lijstZonnesystemen;
        #endregion
    }
}
