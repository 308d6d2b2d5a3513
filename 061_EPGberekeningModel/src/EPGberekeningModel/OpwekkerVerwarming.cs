/*
 * Models one heat generator of a heating system: it reads its input from the shared XmlParser,
 * checks and corrects that input, holds results that calculation code stores through its setters,
 * and writes input, results and text reports. The generator type drives nearly every branch: it
 * decides which XML elements are read and written, which energy carriers pass Controle, and which
 * quality declarations are created and appended to the shared Verklaring list. The code depends on
 * an order of calls: LeesXml overwrites the constructor defaults, Controle then clamps or rejects
 * values, and the Schrijf… writers print whatever the Set… methods stored, or 0 if nothing was
 * stored. Errors go into the shared Fouten.FoutAfhandeling instance, and each bool method reports
 * false once that instance holds a fatal error.
 */
using System;
using IxvoNex;
namespace EPGberekeningModel
{
    /// <summary>
    /// Internal class, since it has no access modifier. Input fields keep their constructor
    /// defaults unless LeesXml finds the matching element, so a missing element is not an error
    /// when the file is read; only Controle turns out-of-range values into fatal messages.
    /// </summary>
    class OpwekkerVerwarming
    {
        #region class properties
        /// <summary>
        /// Read-only from outside; within this class only the constructor and LeesXml assign it.
        /// Because LeesXml casts it from an XML integer, it can hold a value that no enum member
        /// names until Controle reports it.
        /// </summary>
        public OpwekkerVerwarmingType Type
        {
            get
            {
                return type;
            }
        }

        /// <summary>
        /// Read-only; LeesXml sets it from the file, except for externelevering, which always gets
        /// the external-heat carrier.
        /// </summary>
        public EnergieDrager.EnergiedragerBrandstof Energiedrager
        {
            get
            {
                return energiedrager;
            }
        }

        /// <summary>
        /// Only read and checked for ketel and luchtverwarmer; other types keep the constructor
        /// default conventioneel.
        /// </summary>
        public OpwekkerVerwarmingTypeKetel TypeKetel
        {
            get
            {
                return typeKetel;
            }
        }

        /// <summary>
        /// Settable from outside as well as from LeesXml. When true, SchrijfInvoerGeneriekeXML adds
        /// BetaHgen, and SchrijfTekstUitvoer marks the line with (pref) if the opwekking has more
        /// than one generator.
        /// </summary>
        public bool Preferent
        {
            get
            {
                return preferent;
            }
            set
            {
                preferent = value;
            }
        }

        /// <summary>
        /// Negative values are raised to 0 by Controle; no upper bound is applied anywhere here.
        /// </summary>
        public double NominaalVermogen
        {
            get
            {
                return nominaalVermogen;
            }
            set
            {
                nominaalVermogen = value;
            }
        }

        /// <summary>
        /// When true for a non-WKK type, LeesXml takes Rendement from a quality declaration; for
        /// type elektrisch LeesXml forces it false. For overig, Controle requires it to be true.
        /// </summary>
        public bool AfwijkendRendement
        {
            get
            {
                return afwijkendRendement;
            }
            set
            {
                afwijkendRendement = value;
            }
        }

        /// <summary>
        /// No setter: filled only from a Rendementvw quality declaration in LeesXml and raised to
        /// at least 0 by Controle; it stays 0 when AfwijkendRendement is false.
        /// </summary>
        public double Rendement
        {
            get
            {
                return rendement;
            }
        }

        public bool HoofdVerwarming
        {
            get
            {
                return hoofdVerwarming;
            }
            set
            {
                hoofdVerwarming = value;
            }
        }

        public bool PlaatsingBinnen
        {
            get
            {
                return plaatsingBinnen;
            }
            set
            {
                plaatsingBinnen = value;
            }
        }

        public bool AfvoerVerbrandingsgas
        {
            get
            {
                return afvoerVerbrandingsgas;
            }
            set
            {
                afvoerVerbrandingsgas = value;
            }
        }

        public bool Waakvlam
        {
            get
            {
                return waakvlam;
            }
            set
            {
                waakvlam = value;
            }
        }

        /// <summary>
        /// Read only for ketel and luchtverwarmer, and OndergrensModulatie is read only while this
        /// flag is true.
        /// </summary>
        public bool ModulerendeVermogensRegeling
        {
            get
            {
                return modulerendeVermogensRegeling;
            }
        }

        /// <summary>
        /// After Controle, for ketel and luchtverwarmer this lies within 0.4 to 1 when modulation
        /// is on and is exactly 1 when it is off; other types keep the constructor value 1, because
        /// LeesXml reads it only for those two types.
        /// </summary>
        public double OndergrensModulatie
        {
            get
            {
                return ondergrensModulatie;
            }
        }

        /// <summary>
        /// Decides the carrier rule in Controle: the elektrisch drive needs electricity, the other
        /// two drives need aardgas. Split generators have it forced to elektrisch by Controle.
        /// </summary>
        public OpwekkerVerwarmingTypeWarmtepomp TypeWarmtepomp
        {
            get
            {
                return typeWarmtepomp;
            }
        }

        /// <summary>
        /// Only meaningful for warmtepomp, where Controle clamps it, and for split, where Controle
        /// overwrites it with 25.
        /// </summary>
        public double AanvoerTemperatuurWarmtepomp
        {
            get
            {
                return aanvoerTemperatuurWarmtepomp;
            }
        }

        public OpwekkerVerwarmingBronWarmtepompWoning BronWarmtepompWoning
        {
            get
            {
                return bronWarmtepompWoning;
            }
        }

        public OpwekkerVerwarmingBronWarmtepompUtiliteit BronWarmtepompUtiliteit
        {
            get
            {
                return bronWarmtepompUtiliteit;
            }
        }

        /// <summary>
        /// True only when LeesXml found an air source (buitenlucht for woning or combinatie;
        /// buitenlucht or retourlucht for utiliteit or combinatie) and the element said true; in
        /// that case LeesXml also creates a Fractievw declaration that supplies EnergieFractie.
        /// </summary>
        public bool LuchtwaterWarmtepomp
        {
            get
            {
                return luchtwaterWarmtepomp;
            }
        }

        /// <summary>
        /// Comes only from the Fractievw declaration; SchrijfXml writes it only while
        /// LuchtwaterWarmtepomp is true.
        /// </summary>
        public double EnergieFractie
        {
            get
            {
                return energieFractie;
            }
        }

        public bool MinimaleCOPWarmtepomp
        {
            get
            {
                return minimaleCOPWarmtepomp;
            }
        }

        public bool OplossingspompInRendement
        {
            get
            {
                return oplossingspompInRendement;
            }
        }

        /// <summary>
        /// Read only for wkk and microwkk in existing buildings; SchrijfInvoerGeneriekeXML compares
        /// it with a cutoff year to write BouwjaarWKKNa2006.
        /// </summary>
        public int Bouwjaar
        {
            get
            {
                return bouwjaar;
            }
        }

        public double ElektrischVermogen
        {
            get
            {
                return elektrischVermogen;
            }
        }

        public bool HReLabel
        {
            get
            {
                return hReLabel;
            }
        }

        /// <summary>
        /// For wkk and microwkk this replaces AfwijkendRendement: when true, the thermal and
        /// electrical conversion numbers come from an Omzgetalvw declaration.
        /// </summary>
        public bool AfwijkendOmzettingsgetal
        {
            get
            {
                return afwijkendOmzettingsgetal;
            }
            set
            {
                afwijkendOmzettingsgetal = value;
            }
        }

        /// <summary>
        /// Like ElektrischOmzettingsGetal, filled only by the declaration read in LeesXml and
        /// raised to at least 0 by Controle.
        /// </summary>
        public double ThermischOmzettingsGetal
        {
            get
            {
                return thermischOmzettingsGetal;
            }
        }

        public double ElektrischOmzettingsGetal
        {
            get
            {
                return elektrischOmzettingsGetal;
            }
        }

        /// <summary>
        /// Chooses between two auxiliary-energy inputs: true means constants A, B, C and Bnom from
        /// a Bijlage C declaration, false means one ElektrischeHulpEnergie value from a plain
        /// declaration.
        /// </summary>
        public bool HulpenergieVolgensBijlageC
        {
            get
            {
                return hulpenergieVolgensBijlageC;
            }
        }

        public double ElektrischeHulpEnergie
        {
            get
            {
                return elektrischeHulpEnergie;
            }
        }

        /// <summary>
        /// ConstanteA, ConstanteB, ConstanteC and Bnom are filled together from the same
        /// declaration and are each raised to at least 0 by Controle.
        /// </summary>
        public double ConstanteA
        {
            get
            {
                return constanteA;
            }
        }

        public double ConstanteB
        {
            get
            {
                return constanteB;
            }
        }

        public double ConstanteC
        {
            get
            {
                return constanteC;
            }
        }

        public double Bnom
        {
            get
            {
                return bnom;
            }
        }

        /// <summary>
        /// Used as the id attribute and inside the Omschrijving text of the generic XML. LeesXml
        /// does not read it, so it stays 0 unless it is assigned through this setter.
        /// </summary>
        public int Nummer
        {
            get
            {
                return nummer;
            }
            set
            {
                nummer = value;
            }
        }

        /// <summary>
        /// Set by LeesXml when a declaration supplied the efficiency or the conversion numbers; it
        /// switches SoortToestel in the generic XML to a declaration reference and adds
        /// TypeKwaliteitsverklaring.
        /// </summary>
        public bool KwVerklaringToestel
        {
            get
            {
                return kwVerklaringToestel;
            }
        }

        /// <summary>
        /// Number of the declaration that supplied Rendement or the conversion numbers; 0 when none
        /// was created.
        /// </summary>
        public int NrKwaliteitsverklaringRendement { get; set; }

        /// <summary>
        /// Number of the auxiliary-energy declaration. LeesXml sets it only for an individual
        /// system without forfaitary auxiliary energy; otherwise it stays 0, and
        /// SchrijfInvoerGeneriekeXML still writes that 0 whenever HulpEnergieForfaitair is false.
        /// </summary>
        public int NrKwaliteitsverklaringHulpenergie { get; set; }

        public bool HulpenergieInRendement
        {
            get
            {
                return hulpenergieInRendement;
            }
            set
            {
                hulpenergieInRendement = value;
            }
        }

        /// <summary>
        /// Energy fraction stored from outside; SchrijfResultaten writes it under the
        /// EnergieFractie element name, and SchrijfTekstUitvoer shows it for a preferent air-water
        /// heat pump.
        /// </summary>
        public double FHgen
        {
            get
            {
                return fHgen;
            }
            set
            {
                fHgen = value;
            }
        }

        public double BHgen
        {
            get
            {
                return bHgen;
            }
            set
            {
                bHgen = value;
            }
        }

        public double PHgen
        {
            get
            {
                return pHgen;
            }
            set
            {
                pHgen = value;
            }
        }

        /// <summary>
        /// The setter also marks rendementBepaald, so assigning any value, even 0, counts as
        /// determined; the constructor writes the field directly and leaves the flag false.
        /// </summary>
        public double NHgen
        {
            get
            {
                return nHgen;
            }
            set
            {
                nHgen = value;
                rendementBepaald = true;
            }
        }

        public double FPdelci
        {
            get
            {
                return fPdelci;
            }
            set
            {
                fPdelci = value;
            }
        }

        public double Ehum
        {
            get
            {
                return ehum;
            }
            set
            {
                ehum = value;
            }
        }

        public double Echpelsi
        {
            get
            {
                return echpelsi;
            }
            set
            {
                echpelsi = value;
            }
        }

        public double Echpthsi
        {
            get
            {
                return echpthsi;
            }
            set
            {
                echpthsi = value;
            }
        }

        /// <summary>
        /// Starts at 1 in the constructor, unlike the other result fields;
        /// SchrijfInvoerGeneriekeXML writes it as fHgenCtr only for forfaitary auxiliary energy.
        /// </summary>
        public double FHgenctrgi
        {
            get
            {
                return fHgenctrgi;
            }
            set
            {
                fHgenctrgi = value;
            }
        }

        /// <summary>
        /// PHauxgene and PHauxgenspectot are printed by SchrijfInvoerGeneriekeXML only when
        /// auxiliary energy is forfaitary.
        /// </summary>
        public double PHauxgene
        {
            get
            {
                return pHauxgene;
            }
            set
            {
                pHauxgene = value;
            }
        }

        public double PHauxgenspectot
        {
            get
            {
                return pHauxgenspectot;
            }
            set
            {
                pHauxgenspectot = value;
            }
        }
        #endregion

        #region class functions

        #region controle en default waardes
        /// <summary>
        /// Sets defaults for every input and result field. LeesXml overwrites only the fields whose
        /// elements it finds, so these values are what a sparse input file ends up with.
        /// ondergrensModulatie and fHgenctrgi start at 1, while most other numeric fields start at
        /// 0.
        /// </summary>
        public OpwekkerVerwarming()
        {
            type = OpwekkerVerwarmingType.ketel;
            energiedrager = EnergieDrager.EnergiedragerBrandstof.aardgas;
            typeKetel = OpwekkerVerwarmingTypeKetel.conventioneel;
            preferent = false;
            nominaalVermogen = 0;
            afwijkendRendement = false;
            rendement = 0;
            hoofdVerwarming = true;
            plaatsingBinnen = true;
            afvoerVerbrandingsgas = true;
            waakvlam = false;
            modulerendeVermogensRegeling = false;
            ondergrensModulatie = 1;
            typeWarmtepomp = OpwekkerVerwarmingTypeWarmtepomp.elektrisch;
            aanvoerTemperatuurWarmtepomp = 40;
            bronWarmtepompWoning = OpwekkerVerwarmingBronWarmtepompWoning.bodem;
            bronWarmtepompUtiliteit = OpwekkerVerwarmingBronWarmtepompUtiliteit.grondwater;
            luchtwaterWarmtepomp = false;
            energieFractie = 0;
            minimaleCOPWarmtepomp = false;
            oplossingspompInRendement = true;
            bouwjaar = 2012;
            elektrischVermogen = 0;
            hReLabel = false;
            afwijkendOmzettingsgetal = false;
            thermischOmzettingsGetal = 0;
            elektrischOmzettingsGetal = 0;
            hulpenergieVolgensBijlageC = false;
            elektrischeHulpEnergie = 0;
            constanteA = 0;
            constanteB = 0;
            constanteC = 0;
            bnom = 0;
            nummer = 0;
            kwVerklaringToestel = false;
            NrKwaliteitsverklaringRendement = 0;
            NrKwaliteitsverklaringHulpenergie = 0;
            hulpenergieInRendement = false;

            fHgen = 0;
            bHgen = 0;
            pHgen = 0;
            nHgen = 0;
            rendementBepaald = false;
            
            fPdelci = 0;
            EHauxsi = 0;
            // Both monthly arrays get 12 slots, indexed by the integer value of a
            // Rekenzone.RekenzoneMaand; the month Get and Set methods use the same 0–11 guard.
            WHauxgen = new double[12];
            WHauxgenan = 0;
            EHcimi = new double[12];
            ehum = 0;
            echpelsi = 0;
            echpthsi = 0;
            Eprelgi = 0;
            EHsigian = 0;
            EHPsigian = 0;
            fHgenctrgi = 1;
            PHauxgene = 0;
            PHauxgenspectot = 0;
            // A new double array is already zero-filled, so this loop writes zero again; it
            // touches only months whose integer value falls within 0–11.
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
            {
                int imaand = (int)rmaand;
                if (imaand >= 0 && imaand < 12)
                {
                    WHauxgen[imaand] = 0;
                    EHcimi[imaand] = 0;
                }
            }

        }

        /// <summary>
        /// Reads this generator's child elements, branching on type, so Type has to be read first:
        /// every later condition and the declaration kind depend on it. Each
        /// KindElementWaardeZonderActivatie check is followed by the matching Lees… call that reads
        /// that element's value; an absent element leaves the constructor default in place.
        /// bestaandeBouw only gates Bouwjaar, typeGebouw selects the heat-pump source elements, and
        /// verwarming supplies IndividueelSysteem and Opwekking.HulpEnergieForfaitair.
        /// </summary>
        public bool LeesXml(bool bestaandeBouw, Gebouw.GebouwType typeGebouw, VerwarmingsSysteem verwarming)
        {
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
            {
                type = (OpwekkerVerwarmingType)XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            // External supply always gets the external-heat carrier and its Energiedrager element
            // is not read, which matches the only carrier Controle accepts for this type.
            if (type == OpwekkerVerwarmingType.externelevering)
             {
                energiedrager = EnergieDrager.EnergiedragerBrandstof.externewarmtelevering;  
              }
            else if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Energiedrager))
            {
                energiedrager = (EnergieDrager.EnergiedragerBrandstof)XmlParser.Parser.LeesIntWaardeActieveElement();  
               }
             // Computed only after type is final, because BepaalTypeOpwekkerKwaliteitsVerklaring
             // switches on it; every declaration created below receives this value.
             Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring tkwv =
                    BepaalTypeOpwekkerKwaliteitsVerklaring();
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Preferent))
            {
                preferent = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NominaalVermogen))
            {
                nominaalVermogen = XmlParser.Parser.LeesRealWaardeActieveElement();
            }
            // WKK types take conversion numbers from an Omzgetalvw declaration instead of a plain
            // efficiency. The declaration's thermal and electrical numbers are copied into this
            // object, the declaration is appended to the shared list, and its Nummer is kept for
            // the generic XML.
            if (type == OpwekkerVerwarmingType.wkk || type == OpwekkerVerwarmingType.microwkk)
            {
                // The literal equals the AfwijkendOmzettingsGetal constant that SchrijfXml writes,
                // so input written by SchrijfXml is read back from the same element.
                if (XmlParser.Parser.KindElementWaardeZonderActivatie("AfwijkendOmzettingsGetal"))
                {
                    afwijkendOmzettingsgetal = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
                if (afwijkendOmzettingsgetal)
                {
                    Verklaring.KwaliteitsVerklaringOpwekker kwvo =
                        new Verklaring.KwaliteitsVerklaringOpwekker(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Omzgetalvw, tkwv);
                    thermischOmzettingsGetal = kwvo.ThermischOmzettingsGetal;
                    elektrischOmzettingsGetal = kwvo.ElektrischOmzettingsGetal;
                    // Each call that reaches this branch appends a new entry to the shared
                    // declaration list.
                    Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwvo);
                    kwVerklaringToestel = true;
                    NrKwaliteitsverklaringRendement = kwvo.Nummer;
                }
            }
            else if (type == OpwekkerVerwarmingType.elektrisch)
            {
                // Electric heating never reads AfwijkendRendement and is forced to false, so no
                // Rendementvw declaration is created for it.
                afwijkendRendement = false;
            }      
            else
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfwijkendRendement))
                {
                    afwijkendRendement = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
                // Only a true flag creates the declaration; otherwise Rendement stays 0 and
                // NrKwaliteitsverklaringRendement stays 0.
                if (afwijkendRendement)
                {
                    Verklaring.KwaliteitsVerklaringOpwekker kwvo =
                        new Verklaring.KwaliteitsVerklaringOpwekker(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Rendementvw, tkwv);
                    rendement = kwvo.Rendement;
                    Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwvo);
                    kwVerklaringToestel = true;
                    NrKwaliteitsverklaringRendement = kwvo.Nummer;
                }
            }

            // Boiler subtype, pilot flame and modulation apply to ketel and luchtverwarmer.
            // OndergrensModulatie is read only when modulation was reported on, so otherwise it
            // keeps 1.
            if (type == OpwekkerVerwarmingType.ketel || type == OpwekkerVerwarmingType.luchtverwarmer)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeKetel))
                {
                    typeKetel = (OpwekkerVerwarmingTypeKetel)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Waakvlam))
                {
                    waakvlam = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ModulerendeVermogensRegeling))
                {
                    modulerendeVermogensRegeling = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
                if (modulerendeVermogensRegeling)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OndergrensModulatie))
                    {
                        ondergrensModulatie = XmlParser.Parser.LeesRealWaardeActieveElement();
                    }
                }
            }
            // HoofdVerwarming and Plaatsing are read only for a ketel in an individual system;
            // every other generator keeps the defaults true and true.
            if (type == OpwekkerVerwarmingType.ketel && verwarming.IndividueelSysteem)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HoofdVerwarming))
                {
                    hoofdVerwarming = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Plaatsing))
                {
                    plaatsingBinnen = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
            }
            if (type == OpwekkerVerwarmingType.warmtepomp)
            {

                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeWarmtepomp))
                {
                    typeWarmtepomp = (OpwekkerVerwarmingTypeWarmtepomp)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AanvoerTemperatuurWarmtepomp))
                {
                    aanvoerTemperatuurWarmtepomp = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
                // luchtwaterOptie records whether any relevant source is an air source. For
                // combinatie both source elements are read and either can set it; for example,
                // bodem for woning with retourlucht for utiliteit still allows the air-water
                // element.
                bool luchtwaterOptie = false;
                if (typeGebouw == Gebouw.GebouwType.woning || typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BronWarmtepompWoning))
                    {
                        bronWarmtepompWoning = (OpwekkerVerwarmingBronWarmtepompWoning)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.MinimaleCOPWarmtepomp))
                    {
                        minimaleCOPWarmtepomp = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                    if (bronWarmtepompWoning == OpwekkerVerwarmingBronWarmtepompWoning.buitenlucht)
                    {
                        luchtwaterOptie = true;
                    }
                }
                if (typeGebouw == Gebouw.GebouwType.utiliteit || typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BronWarmtepompUtiliteit))
                    {
                        bronWarmtepompUtiliteit = (OpwekkerVerwarmingBronWarmtepompUtiliteit)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                    if (bronWarmtepompUtiliteit == OpwekkerVerwarmingBronWarmtepompUtiliteit.buitenlucht ||
                        bronWarmtepompUtiliteit == OpwekkerVerwarmingBronWarmtepompUtiliteit.retourlucht)
                    {
                        luchtwaterOptie = true;
                    }
                }
                if (luchtwaterOptie)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LuchtwaterWarmtepomp))
                    {
                        luchtwaterWarmtepomp = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    if (luchtwaterWarmtepomp)
                    {
                        Verklaring.KwaliteitsVerklaringOpwekker kwvo =
                            new Verklaring.KwaliteitsVerklaringOpwekker(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Fractievw, tkwv);
                        energieFractie = kwvo.EnergieFractie;
                        Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwvo);
                    }
                }
                else
                {
                    // Without an air source the flag is forced to false whatever the file holds,
                    // so no Fractievw declaration is created.
                    luchtwaterWarmtepomp = false;
                }
                // OplossingspompInRendement is read only for a gas absorption heat pump; other
                // drives keep the default true.
                if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.gasabsorptie)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OplossingspompInRendement))
                    {
                        oplossingspompInRendement = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                }

            }
            // Bouwjaar is read only for existing buildings, so new buildings keep the constructor
            // year.
            if (type == OpwekkerVerwarmingType.wkk || type == OpwekkerVerwarmingType.microwkk)
            {
                if (bestaandeBouw && XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Bouwjaar))
                {
                    bouwjaar = XmlParser.Parser.LeesIntWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ElektrischVermogen))
                {
                    elektrischVermogen = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HReLabel))
                {
                    hReLabel = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
            }

            // Flue-gas discharge applies to stoomketel always and to lokaal only with aardgas or
            // stookolie; a lokaal on another carrier keeps the default true. The carrier tested
            // here is the one read above, and SchrijfXml applies the same rule when it decides
            // whether to write AfvoerGas.
            if (type == OpwekkerVerwarmingType.lokaal || type == OpwekkerVerwarmingType.stoomketel)
            {
                bool lokaleVwOpties = true;
                if (type == OpwekkerVerwarmingType.lokaal && energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas &&
                    energiedrager != EnergieDrager.EnergiedragerBrandstof.stookolie)
                {
                    lokaleVwOpties = false;
                }
                if (lokaleVwOpties)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfvoerGas))
                    {
                        afvoerVerbrandingsgas = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                }
            }

            // Declaration-based auxiliary energy applies only to individual systems with
            // non-forfaitary auxiliary energy. Both branches create a declaration:
            // HulpenvwbijlageC supplies the constants A, B, C and Bnom, Hulpenvw supplies one
            // ElektrischeHulpEnergie value, and either number is kept for
            // SchrijfInvoerGeneriekeXML.
            if (verwarming.IndividueelSysteem == true && verwarming.Opwekking.HulpEnergieForfaitair == false)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HulpenergieBijlageC))
                {
                    hulpenergieVolgensBijlageC = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }

                if (hulpenergieVolgensBijlageC)
                {
                    Verklaring.KwaliteitsVerklaringHulpenergie kwvh = new
                        Verklaring.KwaliteitsVerklaringHulpenergie(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.HulpenvwbijlageC);
                    constanteA = kwvh.ConstanteA;
                    constanteB = kwvh.ConstanteB;
                    constanteC = kwvh.ConstanteC;
                    bnom = kwvh.Bnom;
                    Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwvh);
                    NrKwaliteitsverklaringHulpenergie = kwvh.Nummer;
                }
                else
                {
                    Verklaring.KwaliteitsVerklaringHulpenergie kwvh = new
                        Verklaring.KwaliteitsVerklaringHulpenergie(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Hulpenvw);
                    elektrischeHulpEnergie = kwvh.ElektrischeHulpEnergie;
                    Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwvh);
                    NrKwaliteitsverklaringHulpenergie = kwvh.Nummer;
                }
            }
            // The result comes from the shared FoutAfhandeling instance rather than from anything
            // local; LeesXml itself adds no messages.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the generator type to a declaration category. lokaal, luchtverwarmer, elektrisch,
        /// stoomketel and overig have no case and give Nvt, as does any undefined type value.
        /// </summary>
        private Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring
            BepaalTypeOpwekkerKwaliteitsVerklaring()
        {
            Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring tokvk =
                Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Nvt;
            switch (type)
            {
                case OpwekkerVerwarmingType.ketel:
                    tokvk = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Ketel;
                    break;
                case OpwekkerVerwarmingType.warmtepomp:
                    tokvk = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Warmtepomp;
                    break;
                case OpwekkerVerwarmingType.wkk:
                    tokvk = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Wkk;
                    break;
                case OpwekkerVerwarmingType.microwkk:
                    tokvk = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Microwkk;
                    break;
                case OpwekkerVerwarmingType.externelevering:
                    tokvk = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Externelevering;
                    break;
                case OpwekkerVerwarmingType.split:
                    tokvk = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Split;
                    break;
                case OpwekkerVerwarmingType.overig:
                    tokvk = Verklaring.KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring.Overig;
                    break;
            }
            return tokvk;
        }

        /// <summary>
        /// Validates and normalises the fields LeesXml filled. An enum value outside its declared
        /// range adds a fatal message, while a numeric value beyond its limit is corrected in place
        /// (negatives to 0, modulation and supply temperature clamped). It also forces fields that
        /// do not apply to a type. The parameters carry the same verwarming values that LeesXml
        /// used, so the same branches are checked.
        /// </summary>
        public bool Controle(bool individueelSysteem, bool hulpEnergieForfaitair, Gebouw.GebouwType typeGebouw)
        {
            // The enum starts at 1, so a zero from XML fails this check as well as anything above
            // 11.
            if (type < OpwekkerVerwarmingType.lokaal || type > OpwekkerVerwarmingType.overig)
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                    VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.typeopwekker.GetHashCode(),
                    "Verwarming: type opwekker niet goed opgegeven"));
            }

            // The carrier must lie between elektriciteit and externekoudelevering in enum order.
            // Only when it does is the per-type compatibility below checked, so at most one
            // carrier message is added.
            if (energiedrager < EnergieDrager.EnergiedragerBrandstof.elektriciteit ||
                energiedrager > EnergieDrager.EnergiedragerBrandstof.externekoudelevering)
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                    VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.energiedrager.GetHashCode(),
                    "Verwarming: energiedrager opwekker niet goed opgegeven"));
            }
            else
            {
                bool fout = false;
                // Allowed carriers per type: fuel burners accept aardgas or stookolie, an electric
                // heat pump only electricity, gas-engine and absorption pumps only aardgas,
                // elektrisch and split only electricity, WKK types only aardgas, and external
                // supply only externewarmtelevering; overig accepts anything. For example, a ketel
                // on elektriciteit sets fout and adds one fatal message.
                switch (type)
                {
                    case OpwekkerVerwarmingType.lokaal:
                    case OpwekkerVerwarmingType.ketel:
                    case OpwekkerVerwarmingType.luchtverwarmer:
                    case OpwekkerVerwarmingType.stoomketel:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas &&
                            energiedrager != EnergieDrager.EnergiedragerBrandstof.stookolie)
                        {
                            fout = true;
                        }
                        break;
                    case OpwekkerVerwarmingType.warmtepomp:
                        if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.elektrisch)
                        {
                            if (energiedrager != EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                            {
                                fout = true;
                            }
                        }
                        else
                        {
                            if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas)
                            {
                                fout = true;
                            }
                        }
                        break;
                    case OpwekkerVerwarmingType.elektrisch:
                    case OpwekkerVerwarmingType.split:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                        {
                            fout = true;
                        }
                        break;
                    case OpwekkerVerwarmingType.wkk:
                    case OpwekkerVerwarmingType.microwkk:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas)
                        {
                            fout = true;
                        }
                        break;
                    case OpwekkerVerwarmingType.externelevering:
                        if (energiedrager != EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
                        {
                            fout = true;
                        }
                        break;
                    case OpwekkerVerwarmingType.overig:
                        break;   // kan alles zijn, dus controle niet noodzakelijk.
                }
                if (fout)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.energiedrager.GetHashCode(),
                        "Verwarming: energiedrager voor de opwekker niet goed opgegeven"));
                }
            }
            if (nominaalVermogen < 0)
            {
                nominaalVermogen = 0;
            }
            // Only values that LeesXml could have taken from a declaration are clamped: the two
            // conversion numbers for WKK types and Rendement for the others.
            if (type == OpwekkerVerwarmingType.wkk || type == OpwekkerVerwarmingType.microwkk)
            {
                if (afwijkendOmzettingsgetal)
                {
                    if (thermischOmzettingsGetal < 0)
                    {
                        thermischOmzettingsGetal = 0;
                    }
                    if (elektrischOmzettingsGetal < 0)
                    {
                        elektrischOmzettingsGetal = 0;
                    }
                }

            }
            else
            {
                if (afwijkendRendement)
                {
                    if (rendement < 0)
                    {
                        rendement = 0;
                    }
                }
            }
            if (type == OpwekkerVerwarmingType.ketel || type == OpwekkerVerwarmingType.luchtverwarmer)
            {
                // An undefined boiler subtype is fatal, for example the value 0 when the element
                // held no valid number.
                if (typeKetel < OpwekkerVerwarmingTypeKetel.conventioneel || typeKetel > OpwekkerVerwarmingTypeKetel.HR107)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.typeketel.GetHashCode(),
                        "Verwarming: type ketel niet goed opgegeven"));
                }
                // Examples: 0.3 becomes 0.4, 1.2 becomes 1 and 0.7 stays. Without modulation the
                // value is reset to 1 whatever was read.
                if (modulerendeVermogensRegeling)
                {
                    if (ondergrensModulatie < 0.4)
                    {
                        ondergrensModulatie = 0.4;
                    }
                    if (ondergrensModulatie > 1)
                    {
                        ondergrensModulatie = 1;
                    }
                }
                else
                {
                    ondergrensModulatie = 1;
                }
            }
            if (type == OpwekkerVerwarmingType.warmtepomp)
            {
                if (typeWarmtepomp < OpwekkerVerwarmingTypeWarmtepomp.elektrisch ||
                    typeWarmtepomp > OpwekkerVerwarmingTypeWarmtepomp.gasabsorptie)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.typewarmtepomp.GetHashCode(),
                        "Verwarming: type warmtepomp niet goed opgegeven"));
                }
                // The supply temperature is clamped rather than rejected: 60 becomes 55 and 15
                // becomes 20.
                if (aanvoerTemperatuurWarmtepomp < 20)
                {
                    aanvoerTemperatuurWarmtepomp = 20;
                }
                if (aanvoerTemperatuurWarmtepomp > 55)
                {
                    aanvoerTemperatuurWarmtepomp = 55;
                }
                // The source checked follows the building type, and combinatie checks both, which
                // matches the elements LeesXml reads for each type.
                if (typeGebouw == Gebouw.GebouwType.woning || typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    if (bronWarmtepompWoning < OpwekkerVerwarmingBronWarmtepompWoning.bodem ||
                        bronWarmtepompWoning > OpwekkerVerwarmingBronWarmtepompWoning.buitenlucht)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                            VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.bronwpwoning.GetHashCode(),
                            "Verwarming: bron warmtepomp woning niet goed opgegeven"));
                    }
                }
                if (typeGebouw == Gebouw.GebouwType.utiliteit || typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    if (bronWarmtepompUtiliteit < OpwekkerVerwarmingBronWarmtepompUtiliteit.bodem ||
                        bronWarmtepompUtiliteit > OpwekkerVerwarmingBronWarmtepompUtiliteit.oppervlaktewater)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                            VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.bronwputil.GetHashCode(),
                            "Verwarming: bron warmtepomp utiliteit niet goed opgegeven"));
                    }
                }

            }
            if (type == OpwekkerVerwarmingType.wkk || type == OpwekkerVerwarmingType.microwkk)
            {
                if (elektrischVermogen < 0)
                {
                    elektrischVermogen = 0;
                }
            }
            // A pilot flame is kept only for a ketel or luchtverwarmer on aardgas or stookolie;
            // every other combination is forced to false.
            if (type != OpwekkerVerwarmingType.ketel && type != OpwekkerVerwarmingType.luchtverwarmer)
            {
                waakvlam = false;
            }
            else
            {
                if (energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas &&
                    energiedrager != EnergieDrager.EnergiedragerBrandstof.stookolie)
                {
                    waakvlam = false;
                }
            }

            if (type == OpwekkerVerwarmingType.microwkk)
            {
                // A microwkk is never kept as main heating, whatever LeesXml read.
                hoofdVerwarming = false;
            }
            // A split system gets fixed heat-pump settings: electric drive, outdoor-air source for
            // both building kinds, no minimum COP and a supply temperature of 25. The 20–55 clamp
            // above runs only for warmtepomp, so it does not touch this value.
            if (type == OpwekkerVerwarmingType.split)
            {
                typeWarmtepomp = OpwekkerVerwarmingTypeWarmtepomp.elektrisch;
                bronWarmtepompWoning = OpwekkerVerwarmingBronWarmtepompWoning.buitenlucht;
                bronWarmtepompUtiliteit = OpwekkerVerwarmingBronWarmtepompUtiliteit.buitenlucht;
                minimaleCOPWarmtepomp = false;
                aanvoerTemperatuurWarmtepomp = 25;
            }

            if (type == OpwekkerVerwarmingType.overig)
            {
                // Overig needs a declared efficiency above 0.01. AfwijkendRendement false, a
                // Rendement of exactly 0.01, or NaN each add the fatal message, because the
                // negated comparison is true in all three cases.
                if (!afwijkendRendement || !(rendement > 0.01))
                {
                    string foutmelding =
                         "Verwarming: voor warmteopwekker '" +
                         "Overig' geen rendement opgegeven";
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.overigeverwarming.GetHashCode(),
                        foutmelding));
                }
            }

            // Same condition as the auxiliary-energy branch in LeesXml; only the input kind chosen
            // there is clamped.
            if (individueelSysteem == true && hulpEnergieForfaitair == false)
            {
                if (hulpenergieVolgensBijlageC)
                {
                    if (constanteA < 0)
                    {
                        constanteA = 0;
                    }
                    if (constanteB < 0)
                    {
                        constanteB = 0;
                    }
                    if (constanteC < 0)
                    {
                        constanteC = 0;
                    }
                    if (bnom < 0)
                    {
                        bnom = 0;
                    }
                }
                else
                {
                    if (elektrischeHulpEnergie < 0)
                    {
                        elektrischeHulpEnergie = 0;
                    }
                }
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        #endregion
        #region invoer en resultaatverwerking
        /// <summary>
        /// Writes the input back in the layout LeesXml reads: a HeatGenerator element with a type
        /// attribute holding the enum name, then child elements under the same type conditions.
        /// Values that LeesXml takes from declarations rather than from elements (Rendement, the
        /// conversion numbers, EnergieFractie and the auxiliary constants) are written as well. If
        /// SchrijfElement reports failure, nothing is written and only the error state decides the
        /// result.
        /// </summary>
        public bool SchrijfXml(bool bestaandeBouw, Gebouw.GebouwType typeGebouw, VerwarmingsSysteem verwarming)
        {

            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.OpwekkerVerwarming))
            {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, type.ToString());
                // Enums are written as integers, matching the integer casts in LeesXml.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Energiedrager, (int)energiedrager);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Preferent, preferent);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NominaalVermogen, nominaalVermogen);
                if (type == OpwekkerVerwarmingType.wkk || type == OpwekkerVerwarmingType.microwkk)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfwijkendOmzettingsGetal, afwijkendOmzettingsgetal);
                    if (afwijkendOmzettingsgetal)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ThermischOmzettingsGetal, thermischOmzettingsGetal);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ElektrischOmzettingsGetal, elektrischOmzettingsGetal);
                    }
                }
                else
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfwijkendRendement, afwijkendRendement);
                    if (afwijkendRendement)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Rendement, rendement);
                    }
                }
                if (type == OpwekkerVerwarmingType.ketel || type == OpwekkerVerwarmingType.luchtverwarmer)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeKetel, (int)typeKetel);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Waakvlam, waakvlam);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ModulerendeVermogensRegeling, modulerendeVermogensRegeling);
                    if (modulerendeVermogensRegeling)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OndergrensModulatie, ondergrensModulatie);
                    }
                }
                // Same gate as in LeesXml, so HoofdVerwarming and Plaatsing appear only for a
                // ketel in an individual system.
                if (type == OpwekkerVerwarmingType.ketel && verwarming.IndividueelSysteem)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HoofdVerwarming, hoofdVerwarming);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Plaatsing, plaatsingBinnen);
                }
                if (type == OpwekkerVerwarmingType.warmtepomp)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeWarmtepomp, (int)typeWarmtepomp);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AanvoerTemperatuurWarmtepomp, aanvoerTemperatuurWarmtepomp);
                    if (typeGebouw == Gebouw.GebouwType.woning || typeGebouw == Gebouw.GebouwType.combinatie)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BronWarmtepompWoning,
                            (int)bronWarmtepompWoning);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.MinimaleCOPWarmtepomp, minimaleCOPWarmtepomp);
                    }
                    if (typeGebouw == Gebouw.GebouwType.utiliteit || typeGebouw == Gebouw.GebouwType.combinatie)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BronWarmtepompUtiliteit,
                            (int)bronWarmtepompUtiliteit);
                    }
                    // LuchtwaterWarmtepomp is written for every heat pump regardless of source;
                    // after LeesXml it is false unless an air source was found.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LuchtwaterWarmtepomp, luchtwaterWarmtepomp);
                    if (luchtwaterWarmtepomp)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieFractie, energieFractie);
                    }
                    if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.gasabsorptie)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OplossingspompInRendement, oplossingspompInRendement);
                    }
                }
                if (type == OpwekkerVerwarmingType.wkk || type == OpwekkerVerwarmingType.microwkk)
                {
                    if (bestaandeBouw)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bouwjaar, bouwjaar);
                    }
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ElektrischVermogen, elektrischVermogen);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HReLabel, hReLabel);
                }
                if (type == OpwekkerVerwarmingType.lokaal || type == OpwekkerVerwarmingType.stoomketel)
                {
                    bool lokaleVwOpties = true;
                    if (type == OpwekkerVerwarmingType.lokaal && energiedrager != EnergieDrager.EnergiedragerBrandstof.aardgas &&
                        energiedrager != EnergieDrager.EnergiedragerBrandstof.stookolie)
                    {
                        lokaleVwOpties = false;
                    }
                    if (lokaleVwOpties)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfvoerGas, afvoerVerbrandingsgas);
                    }
                }
                // Exactly one of the two auxiliary-energy inputs is written, chosen by the same
                // flag LeesXml used.
                if (verwarming.IndividueelSysteem == true && verwarming.Opwekking.HulpEnergieForfaitair == false)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HulpenergieBijlageC, hulpenergieVolgensBijlageC);
                    if (hulpenergieVolgensBijlageC)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ConstanteA, constanteA);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ConstanteB, constanteB);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ConstanteC, constanteC);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bnom, bnom);
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ElektrischeHulpEnergie, elektrischeHulpEnergie);
                    }
                }
                // The declaration flag and the stored nHgen and fHgen values close the block;
                // these two names are literals equal to the NHgen and FHgen constants.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GelijkwaardigheidsVerklaring", kwVerklaringToestel);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nHgen", nHgen);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("fHgen", fHgen);
                // Pairs with the SchrijfElement above and runs only when that call succeeded.
                XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes computed results rather than input: fHgen under the EnergieFractie name, nHgen
        /// under OpwekkingsRendement, the annual energy EHsigian under EnergieOpwekking and EHauxsi
        /// under ThermischeEnergie. The last two pass through Afronding.Afronden with 0 as second
        /// argument. Every value is whatever the setters stored, or 0 if nothing was stored.
        /// </summary>
        public bool SchrijfResultaten()
        {

            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.OpwekkerVerwarming))
            {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, type.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Energiedrager, (int)energiedrager);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Preferent, preferent);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieFractie, fHgen);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OpwekkingsRendement, nHgen);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieOpwekking, Afronding.Afronden(GetJaarlijkseEnergie(), 0));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ThermischeEnergie, Afronding.Afronden(GetEnergieWaakvlam(), 0));
                XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the generator in a second, word-based vocabulary: a Warmteopwekker element with
        /// id Nummer, carrier words, a SoortToestel category, subtype and source words, WKK power
        /// bands and calculated values. Unlike SchrijfXml it mixes input with results (PHgen,
        /// BetaHgen, monthly WHauxgen), so its numbers are only meaningful after the calculation
        /// has stored them.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML(bool bestaandeBouw, VerwarmingsSysteem verwarming)
        {
            if (XmlParser.Parser.SchrijfElement("Warmteopwekker"))
            {
                XmlParser.Parser.VoegAttribuutToe("id", nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Warmteopwekker " + nummer.ToString());
                // Each carrier maps to one word; a carrier that none of these seven tests match
                // writes no Energiedrager element.
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "elektriciteit");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.aardgas)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "gas");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.stookolie)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "olie");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.hout)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "hout");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.biomassa)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "biomassa");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "warmte");
                }
                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externekoudelevering)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "koude");
                }
                // With a quality declaration, SoortToestel carries the declaration number
                // (formatted with the invariant culture) as an attribute, and the type-based
                // category below is skipped.
                if (kwVerklaringToestel)
                {
                    string nr = NrKwaliteitsverklaringRendement.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("SoortToestel", "kwaliteitsverklaring", nr, "Kwaliteitsverklaring");
                }
                else
                {
                    // lokaal, elektrisch and split share one case. Controle rejects elektrisch and
                    // split on any carrier other than electricity, so the gas words are reached by
                    // lokaal on a fuel, and afvoerVerbrandingsgas then chooses with or without
                    // flue discharge.
                    switch (type)
                    {
                        case OpwekkerVerwarmingType.lokaal:
                        case OpwekkerVerwarmingType.elektrisch:
                        case OpwekkerVerwarmingType.split:
                            if (energiedrager == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "LokaalCentraalElektrisch");
                            }
                            else
                            {
                                if (afvoerVerbrandingsgas)
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "LokaalGasMetAfvoer");
                                }
                                else
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "LokaalGasZonderAfvoer");
                                }
                            }
                            break;
                        case OpwekkerVerwarmingType.ketel:
                        case OpwekkerVerwarmingType.stoomketel:
                        // ketel, stoomketel and overig differ only by whether the system is
                        // individual or collective.
                        case OpwekkerVerwarmingType.overig:
                            if (verwarming.IndividueelSysteem)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "IndividueelCVsysteem");
                            }
                            else
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "CollectiefCVsysteem");
                            }
                            break;
                        case OpwekkerVerwarmingType.luchtverwarmer:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "DirecteLuchtverwarming");
                            break;
                        case OpwekkerVerwarmingType.warmtepomp:
                            if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.elektrisch)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "ElektrischeWarmtepomp");
                            }
                            else
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "GasWarmtepomp");
                            }
                            break;
                        case OpwekkerVerwarmingType.wkk:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "WKK");
                            break;
                        case OpwekkerVerwarmingType.microwkk:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "MicroWKK");
                            break;
                        case OpwekkerVerwarmingType.externelevering:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SoortToestel", "ExterneWarmte");
                            break;
                    }
                }
                // Subtype words follow typeKetel, and an undefined typeKetel writes no
                // SubtypeToestel. Binnen is written only for a ketel, not for a luchtverwarmer.
                if (type == OpwekkerVerwarmingType.ketel || type == OpwekkerVerwarmingType.luchtverwarmer)
                {
                    switch (typeKetel)
                    {
                        case OpwekkerVerwarmingTypeKetel.conventioneel:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeToestel", "Conventioneel");
                            break;
                        case OpwekkerVerwarmingTypeKetel.VR:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeToestel", "VR");
                            break;
                        case OpwekkerVerwarmingTypeKetel.HR100:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeToestel", "HR100");
                            break;
                        case OpwekkerVerwarmingTypeKetel.HR104:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeToestel", "HR104");
                            break;
                        case OpwekkerVerwarmingTypeKetel.HR107:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("SubtypeToestel", "HR107");
                            break;
                    }
                    if (type == OpwekkerVerwarmingType.ketel)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Binnen", plaatsingBinnen);
                    }
                }
                if (type == OpwekkerVerwarmingType.warmtepomp)
                {
                    // Both source elements are written for every heat pump, whatever the building
                    // type, each with its current or default value; an undefined value writes
                    // nothing.
                    switch (bronWarmtepompWoning)
                    {
                        case OpwekkerVerwarmingBronWarmtepompWoning.bodem:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BronWarmtePompWoon", "Bodem");
                            break;
                        case OpwekkerVerwarmingBronWarmtepompWoning.grondwater:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BronWarmtePompWoon", "Grondwater");
                            break;
                        case OpwekkerVerwarmingBronWarmtepompWoning.buitenlucht:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BronWarmtePompWoon", "Buitenlucht");
                            break;
                    }
                    switch (bronWarmtepompUtiliteit)
                    {
                        case OpwekkerVerwarmingBronWarmtepompUtiliteit.bodem:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BronWarmtePompUbouw", "Bodem");
                            break;
                        case OpwekkerVerwarmingBronWarmtepompUtiliteit.buitenlucht:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BronWarmtePompUbouw", "Buitenlucht");
                            break;
                        case OpwekkerVerwarmingBronWarmtepompUtiliteit.retourlucht:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BronWarmtePompUbouw", "Retourlucht");
                            break;
                        case OpwekkerVerwarmingBronWarmtepompUtiliteit.grondwater:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BronWarmtePompUbouw", "GrondwaterAquifer");
                            break;
                        case OpwekkerVerwarmingBronWarmtepompUtiliteit.oppervlaktewater:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BronWarmtePompUbouw", "Oppervlaktewater");
                            break;
                    }
                    // The cast truncates: 37.8 is written as 37.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AanvoertempWarmtepomp", (int)aanvoerTemperatuurWarmtepomp);
                    // VoldoetAanT1414 depends on verwarming.Gebruik rather than on a building-type
                    // parameter, and it is written only for woning.
                    if (verwarming.Gebruik == Gebouw.GebouwType.woning)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("VoldoetAanT1414", minimaleCOPWarmtepomp);
                    }
                }
                // Electrical power is written as a band label. The first band includes 2 kW and
                // splits on HReLabel; every later band includes its lower bound and excludes its
                // upper one. Examples: 2 gives the 2 kW band, 2.5 gives 2 tot 20 kW, 20 gives 20
                // tot 60 kW, and 1000 or more gives the top band.
                if (type == OpwekkerVerwarmingType.microwkk || type == OpwekkerVerwarmingType.wkk)
                {
                    if (elektrischVermogen <= 2)
                    {
                        if (hReLabel)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogenWKK", "≤ 2 kW HRe");
                        }
                        else
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogenWKK", "≤ 2 kW");
                        }
                    }
                    else
                    {
                        if (elektrischVermogen < 20)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogenWKK", "2 tot 20 kW");
                        }
                        else
                        {
                            if (elektrischVermogen < 60)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogenWKK", "20 tot 60 kW");
                            }
                            else
                            {
                                if (elektrischVermogen < 200)
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogenWKK", "60 tot 200 kW");
                                }
                                else
                                {
                                    if (elektrischVermogen < 500)
                                    {
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogenWKK", "200 tot 500 kW");
                                    }
                                    else
                                    {
                                        if (elektrischVermogen < 1000)
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogenWKK", "500 tot 1000kW");
                                        }
                                        else
                                        {
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrVermogenWKK", "1000 kW tot 25MW");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The declaration kind follows type and then carrier: WKK types first, then an
                // air-water heat pump, then electric, gas-or-oil or Overig by carrier.
                if (kwVerklaringToestel)
                {
                    if (type == OpwekkerVerwarmingType.microwkk || type == OpwekkerVerwarmingType.wkk)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKwaliteitsverklaring", "WKK");
                    }
                    else
                    {
                        // This local shadows the field, so the air-water flag counts only for a
                        // heat pump; for any other type it stays false.
                        bool luchtwaterWarmtepomp = false;
                        if (type == OpwekkerVerwarmingType.warmtepomp)
                        {
                            luchtwaterWarmtepomp = this.luchtwaterWarmtepomp;
                        }
                        if (luchtwaterWarmtepomp)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKwaliteitsverklaring", "LuchtWaterwarmtepomp");
                        }
                        else
                        {
                            if (type == OpwekkerVerwarmingType.microwkk || type == OpwekkerVerwarmingType.wkk)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKwaliteitsverklaring", "WKK");
                            }
                            else
                            {
                                if (energiedrager == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKwaliteitsverklaring", "ElektrischToestel");
                                }
                                else
                                {
                                    if (energiedrager == EnergieDrager.EnergiedragerBrandstof.aardgas ||
                                        energiedrager == EnergieDrager.EnergiedragerBrandstof.stookolie)
                                    {
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKwaliteitsverklaring", "GasOfOlietoestel");
                                    }
                                    else
                                    {
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeKwaliteitsverklaring", "Overig");
                                    }
                                }
                            }
                        }
                    }
                }

                // For existing buildings BouwjaarWKKNa2006 is true only when Bouwjaar is strictly
                // greater than the year in the comparison, so that year itself gives false; new
                // buildings always write true.
                if (type == OpwekkerVerwarmingType.microwkk || type == OpwekkerVerwarmingType.wkk)
                {
                    if (bestaandeBouw)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("BouwjaarWKKNa2006", (bouwjaar > 2006 ? true : false));
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("BouwjaarWKKNa2006", true);
                    }
                    // WKK_LT is true only for the LT system layout. echpthsi and echpelsi are the
                    // stored annual thermal and electrical WKK outputs.
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("WKK_LT", (verwarming.Opwekking.SysteemIndeling ==
                        OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT ? true : false));
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("eHchpTh", echpthsi);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("eHchpEl", echpelsi);
                }
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PHgen", pHgen);
                // BetaHgen is written only for the preferent generator.
                if (preferent)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("BetaHgen", bHgen);
                }
                // The single annual value is passed twice to UitvoerClass.Maandwaarden, because
                // fHgen and nHgen have no monthly arrays.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("FHGen", UitvoerClass.Maandwaarden(fHgen, fHgen));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nHGen", UitvoerClass.Maandwaarden(nHgen, nHgen));
                // The Hulpenergie child element closes with its own MaakOuderActief before the one
                // that closes Warmteopwekker; the two calls must stay paired with their
                // SchrijfElement calls.
                if (XmlParser.Parser.SchrijfElement("Hulpenergie"))
                {
                    // With declaration-based auxiliary energy the declaration number is written;
                    // it stays 0 for collective systems, because LeesXml creates no declaration
                    // for them.
                    if (verwarming.Opwekking.HulpEnergieForfaitair == false)
                    {
                        string nr = NrKwaliteitsverklaringHulpenergie.ToString(
                            System.Globalization.CultureInfo.InvariantCulture);
                        XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie(
                            "Hulpenergie", "kwaliteitsverklaring", nr, "Kwaliteitsverklaring");
                    }
                    // Passes both the annual total and the 12 monthly values that were stored
                    // through the setters.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WHAuxGen", UitvoerClass.Maandwaarden(WHauxgenan, WHauxgen));

                    // Forfaitary auxiliary energy writes the computed specific-use values and
                    // fHgenctrgi, which is 1 unless set, plus mMin for modulating boilers.
                    // Otherwise the Bijlage C constants are written with AantalToestellen fixed at
                    // 1. A non-forfaitary generator without Bijlage C writes no extra parameters
                    // here.
                    if (verwarming.Opwekking.HulpEnergieForfaitair)
                    {
                        if (type == OpwekkerVerwarmingType.ketel || type == OpwekkerVerwarmingType.luchtverwarmer)
                        {
                            if (modulerendeVermogensRegeling)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("mMin", ondergrensModulatie);
                            }
                        }
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PHAuxGenE", pHauxgene);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PHAuxGenSpecTot", pHauxgenspectot);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("fHgenCtr", fHgenctrgi);
                    }
                    else if (hulpenergieVolgensBijlageC)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ConstanteA", constanteA);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ConstanteB", constanteB);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ConstanteC", constanteC);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AantalToestellen", 1);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Bnom", bnom);
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
                XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one report line: a fixed indent and a description built from type and subtype,
        /// then the carrier and the efficiency nHgen with three decimals in a six-character field,
        /// formatted with the given culture. Types without a description here, such as stoomketel
        /// and overig, start the line directly with the comma. Always returns true.
        /// </summary>
        public bool SchrijfTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture, OpwekkingVerwarming opwekking)
        {
            string heater;
            if (type == OpwekkerVerwarmingType.ketel || type == OpwekkerVerwarmingType.luchtverwarmer)
            {
                heater = "ketel";
                if (type == OpwekkerVerwarmingType.luchtverwarmer)
                {
                    heater = "luchtverwarmer";
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.conventioneel)
                {
                    writer.Write("      conventionele " + heater);
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.VR)
                {
                    writer.Write("      VR-" + heater);
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.HR100)
                {
                    writer.Write("      HR-100-" + heater);
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.HR104)
                {
                    writer.Write("      HR-104-" + heater);
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.HR107)
                {
                    writer.Write("      HR-107-" + heater);
                }
                // LT or HT comes from the opwekking's system layout and is shown only for ketel.
                if (type == OpwekkerVerwarmingType.ketel)
                {
                    if (opwekking.SysteemIndeling == OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT)
                    {
                        writer.Write(", LT");
                    }
                    else
                    {
                        writer.Write(", HT");
                    }
                }
            }
            if (type == OpwekkerVerwarmingType.externelevering)
            {
                writer.Write("      externe levering");
            }
            if (type == OpwekkerVerwarmingType.microwkk)
            {
                writer.Write("      microWKK");
            }
            if (type == OpwekkerVerwarmingType.warmtepomp)
            {
                // The air-water status takes precedence over the drive type in the description.
                if (luchtwaterWarmtepomp)
                {
                    writer.Write("      lucht-waterwarmtepomp");
                }
                else
                {
                    if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.elektrisch)
                    {
                        writer.Write("      elektrische warmtepomp");
                    }
                    if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.gasmotor)
                    {
                        writer.Write("      gasmotor aangedreven warmtepomp");
                    }
                    if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.gasabsorptie)
                    {
                        writer.Write("      gasabsorptiewarmtepomp");
                    }
                }
            }
            if (type == OpwekkerVerwarmingType.wkk)
            {
                writer.Write("      WKK");
            }
            if (type == OpwekkerVerwarmingType.elektrisch)
            {
                writer.Write("      elektrische verwarming");
            }
            if (type == OpwekkerVerwarmingType.split)
            {
                writer.Write("      splitsysteem");
            }
            if (type == OpwekkerVerwarmingType.lokaal)
            {
                writer.Write("      lokale verwarming");
            }
            // The carrier is printed by enum name, except external heat, which prints as warmte.
            string energiedragerstr = energiedrager.ToString();
            if (energiedrager == EnergieDrager.EnergiedragerBrandstof.externewarmtelevering)
            {
                energiedragerstr = "warmte";
            }
            // The preferent marker and the energy fraction appear only when the opwekking has more
            // than one generator; with a single generator the line looks the same whether or not
            // it is preferent. Example with the nl-NL culture and nHgen 0.9: the efficiency prints
            // as a space followed by 0,900.
            if (opwekking.Opwekkers.Count > 1)
            {
                if (preferent)
                {
                    if (type == OpwekkerVerwarmingType.warmtepomp && luchtwaterWarmtepomp)
                    {
                        writer.WriteLine(", {0}, energiefractie {1}, rendement {2} (pref)",
                            energiedragerstr,
                            string.Format(culture, "{0,6:N3}", fHgen),
                            string.Format(culture, "{0,6:N3}", nHgen));
                    }
                    else
                    {
                        writer.WriteLine(", {0}, rendement {1} (pref)", energiedragerstr, string.Format(culture, "{0,6:N3}", nHgen));
                    }
                }
                else
                {
                    writer.WriteLine(", {0}, rendement {1}", energiedragerstr, string.Format(culture, "{0,6:N3}", nHgen));
                }
            }
            else
            {
                writer.WriteLine(", {0}, rendement {1}", energiedragerstr, string.Format(culture, "{0,6:N3}", nHgen));
            }
            return true;
        }

        /// <summary>
        /// Writes one results-table row: description and carrier right-aligned in 25 characters
        /// (longer text is not cut), the annual delivered energy EHsigian without decimals in nine
        /// characters, and nHgen with three decimals. Unlike SchrijfTekstUitvoer, the carrier is
        /// always the raw enum name and there is no LT/HT suffix; split, stoomketel and overig get
        /// an empty description, which leaves only the comma and the carrier.
        /// </summary>
        public bool SchrijfResultatenTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
        {
            string heater = "";
            if (type == OpwekkerVerwarmingType.ketel || type == OpwekkerVerwarmingType.luchtverwarmer)
            {
                string s = "ketel";
                if (type == OpwekkerVerwarmingType.luchtverwarmer)
                {
                    s = "luchtverwarmer";
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.conventioneel)
                {
                    heater += "conventionele " + s;
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.VR)
                {
                    heater += "VR-" + s;
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.HR100)
                {
                    heater += "HR-100-" + s;
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.HR104)
                {
                    heater += "HR-104-" + s;
                }
                if (typeKetel == OpwekkerVerwarmingTypeKetel.HR107)
                {
                    heater += "HR-107-" + s;
                }
            }
            if (type == OpwekkerVerwarmingType.externelevering)
            {
                heater += "externe levering";
            }
            if (type == OpwekkerVerwarmingType.microwkk)
            {
                heater += "microWKK";
            }
            if (type == OpwekkerVerwarmingType.warmtepomp)
            {
                if (luchtwaterWarmtepomp)
                {
                    heater += "lucht-waterwarmtepomp";
                }
                else
                {
                    if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.elektrisch)
                    {
                        heater += "elektrische warmtepomp";
                    }
                    if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.gasmotor)
                    {
                        heater += "gasmotor aangedreven warmtepomp";
                    }
                    if (typeWarmtepomp == OpwekkerVerwarmingTypeWarmtepomp.gasabsorptie)
                    {
                        heater += "gasabsorptiewarmtepomp";
                    }
                }
            }
            if (type == OpwekkerVerwarmingType.wkk)
            {
                heater += "WKK";
            }
            if (type == OpwekkerVerwarmingType.elektrisch)
            {
                heater += "elektrische verwarming";
            }
            if (type == OpwekkerVerwarmingType.lokaal)
            {
                heater += "lokale verwarming";
            }

            // Example: EHsigian 12345.6 with the invariant culture prints as 12,346, right-aligned
            // in nine characters.
            writer.WriteLine("                  {0,25}           {1}      {2}",
                heater + ", " + energiedrager, string.Format(culture, "{0,9:N0}", EHsigian), string.Format(culture, "{0,6:N3}", nHgen));
            return true;
        }
        #endregion

        /// <summary>
        /// Returns the value stored by SetEnergieWaakvlam; SchrijfResultaten writes it as
        /// ThermischeEnergie.
        /// </summary>
        public double GetEnergieWaakvlam()
        {
            return EHauxsi;
        }

        /// <summary>
        /// A month whose integer value falls outside 0–11 returns 0 instead of throwing.
        /// </summary>
        public double GetWarmteOpwekking(Rekenzone.RekenzoneMaand rmaand)
        {
            double EHsigicim = 0.00d;
            int iMaand = (int)rmaand;
            if (iMaand >= 0 && iMaand < 12)
            {
                EHsigicim = EHcimi[iMaand];
            }
            return EHsigicim;
        }

        /// <summary>
        /// Same guard as GetWarmteOpwekking, applied to the WHauxgen array.
        /// </summary>
        public double GetHulpenergieOpwekker(Rekenzone.RekenzoneMaand rmaand)
        {
            double WHauxgenmi = 0.00d;
            int iMaand = (int)rmaand;
            if (iMaand >= 0 && iMaand < 12)
            {
                WHauxgenmi = WHauxgen[iMaand];
            }
            return WHauxgenmi;
        }

        /// <summary>
        /// Returns EHsigian, which both result writers print.
        /// </summary>
        public double GetJaarlijkseEnergie()
        {
            return EHsigian;
        }

        public double GetJaarlijksePrimaireEnergie()
        {
            return EHPsigian;
        }

        public double GetJaarlijksGeproduceerdeElektriciteit()
        {
            return Eprelgi;
        }

        /// <summary>
        /// The annual total is stored separately from the monthly values; no code here derives one
        /// from the other.
        /// </summary>
        public double GetJaarlijkseHulpenergieOpwekker()
        {
            return WHauxgenan;
        }

        public void SetEnergieWaakvlam(double EHauxsitot)
        {
            EHauxsi = EHauxsitot;
        }

        /// <summary>
        /// A month outside 0–11 is ignored without an error, so the value is dropped rather than
        /// stored.
        /// </summary>
        public void SetWarmteOpwekking(Rekenzone.RekenzoneMaand rmaand, double EHsigicimi)
        {
            int iMaand = (int)rmaand;
            if (iMaand >= 0 && iMaand < 12)
            {
                EHcimi[iMaand] = EHsigicimi;
            }
        }

        public void SetHulpenergieOpwekker(Rekenzone.RekenzoneMaand rmaand, double WHauxgenmi)
        {
            int iMaand = (int)rmaand;
            if (iMaand >= 0 && iMaand < 12)
            {
                WHauxgen[iMaand] = WHauxgenmi;
            }
        }

        public void SetJaarlijkseEnergie(double EHsigici)
        {
            EHsigian = EHsigici;
        }

        public void SetJaarlijksePrimaireEnergie(double EHPsigi)
        {
            EHPsigian = EHPsigi;
        }

        public void SetJaarlijksGeproduceerdeElektriciteit(double Eprelgian)
        {
            Eprelgi = Eprelgian;
        }

        public void SetJaarlijkseHulpenergieOpwekker(double WHauxsigian)
        {
            WHauxgenan = WHauxsigian;
        }
        #endregion
        #region internal types
        /// <summary>
        /// Utility sources are numbered 1 to 5, and Controle accepts exactly the span from bodem to
        /// oppervlaktewater; a member added outside that span would fail the check.
        /// </summary>
        public enum OpwekkerVerwarmingBronWarmtepompUtiliteit
        {
            bodem = 1,
            grondwater = 2,
            buitenlucht = 3,
            retourlucht = 4,
            oppervlaktewater = 5
        }

        /// <summary>
        /// Numbered 1 to 3; Controle accepts bodem through buitenlucht, and only buitenlucht
        /// enables the air-water option in LeesXml.
        /// </summary>
        public enum OpwekkerVerwarmingBronWarmtepompWoning
        {
            bodem = 1,
            grondwater = 2,
            buitenlucht = 3
        }

        /// <summary>
        /// Numbered from 1, so an unset value of 0 is rejected by Controle; lokaal and overig are
        /// the two ends of the accepted range.
        /// </summary>
        public enum OpwekkerVerwarmingType
        {
            lokaal = 1,
            ketel = 2,
            luchtverwarmer = 3,
            warmtepomp = 4,
            elektrisch = 5,
            wkk = 6,
            microwkk = 7,
            externelevering = 8,
            split = 9,
            stoomketel = 10,
            overig = 11
        }

        /// <summary>
        /// Controle accepts conventioneel through HR107, and each member maps to one subtype word
        /// in the generic XML and in both text reports.
        /// </summary>
        public enum OpwekkerVerwarmingTypeKetel
        {
            conventioneel = 1,
            VR = 2,
            HR100 = 3,
            HR104 = 4,
            HR107 = 5
        }

        /// <summary>
        /// Controle accepts elektrisch through gasabsorptie; only elektrisch maps to
        /// ElektrischeWarmtepomp, and both other drives map to GasWarmtepomp.
        /// </summary>
        public enum OpwekkerVerwarmingTypeWarmtepomp
        {
            elektrisch = 1,
            gasmotor = 2,
            gasabsorptie = 3
        }

        /// <summary>
        /// Element and attribute names used by LeesXml, SchrijfXml and SchrijfResultaten; the
        /// generic XML writer uses its own literals instead. AttType differs from Type only in case
        /// and serves as the attribute name, and OpwekkerVerwarming maps to the element name
        /// HeatGenerator.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Type = "Type";
            public const string AttType = "type";
            public const string Energiedrager = "Energiedrager";
            public const string TypeKetel = "TypeKetel";
            public const string Preferent = "PreferenteOpwekker";
            public const string NominaalVermogen = "NominaalVermogen";
            public const string AfwijkendRendement = "AfwijkendRendement";
            public const string Rendement = "Rendement";
            public const string HoofdVerwarming = "HoofdVerwarming";
            public const string Plaatsing = "PlaatsingOpwekkerBinnen";
            public const string AfvoerGas = "AfvoerVerbrandingsgas";
            public const string Waakvlam = "WaakvlamAanwezig";
            public const string VerbrandingsToestel = "VerbrandingsToestel";
            public const string ModulerendeVermogensRegeling = "ModulerendeVermogensRegeling";
            public const string OndergrensModulatie = "OndergrensModulatie";
            public const string TypeWarmtepomp = "TypeWarmtepomp";
            public const string AanvoerTemperatuurWarmtepomp = "AanvoerTemperatuurWarmtepomp";
            public const string BronWarmtepompWoning = "BronWarmtepompWoning";
            public const string MinimaleCOPWarmtepomp = "MinimaleCOPWarmtepomp";
            public const string LuchtwaterWarmtepomp = "LuchtwaterWarmtepomp";
            public const string EnergieFractie = "EnergieFractie";
            public const string OplossingspompInRendement = "OplossingspompInRendement";
            public const string RegeneratieBron = "RegeneratieBron";
            public const string ZonneEnergieSysteemNummer = "ZonneEnergieSysteemNummer";
            public const string VrijeKoeling = "VrijeKoeling";
            public const string BronWarmtepompUtiliteit = "BronWarmtepompUtiliteit";
            public const string Bouwjaar = "BouwjaarWKK";
            public const string ElektrischVermogen = "ElektrischVermogen";
            public const string HReLabel = "HReLabel";
            public const string AfwijkendOmzettingsGetal = "AfwijkendOmzettingsGetal";
            public const string ThermischOmzettingsGetal = "ThermischOmzettingsGetal";
            public const string ElektrischOmzettingsGetal = "ElektrischOmzettingsGetal";
            public const string HulpenergieBijlageC = "HulpenergieBijlageC";
            public const string ElektrischeHulpEnergie = "ElektrischeHulpEnergie";
            public const string ConstanteA = "ConstanteA";
            public const string ConstanteB = "ConstanteB";
            public const string ConstanteC = "ConstanteC";
            public const string Bnom = "Bnom";
            public const string OpwekkingsRendement = "OpwekkingsRendement";
            public const string EnergieOpwekking = "EnergieOpwekking";
            public const string ThermischeEnergie = "ThermischeEnergie";
            public const string OpwekkerVerwarming = "HeatGenerator";
            public const string FHgen = "fHgen";
            public const string NHgen = "nHgen";
        }
        #endregion

        #region fields

        private OpwekkerVerwarmingType type;
        private EnergieDrager.EnergiedragerBrandstof energiedrager;
        private OpwekkerVerwarmingTypeKetel typeKetel;
        private bool preferent;
        private double nominaalVermogen;
        private bool afwijkendRendement;
        private double rendement;
        private bool hoofdVerwarming;
        private bool plaatsingBinnen;
        private bool afvoerVerbrandingsgas;
        private bool waakvlam;
        private bool modulerendeVermogensRegeling;
        private double ondergrensModulatie;
        private OpwekkerVerwarmingTypeWarmtepomp typeWarmtepomp;
        private double aanvoerTemperatuurWarmtepomp;
        private OpwekkerVerwarmingBronWarmtepompWoning bronWarmtepompWoning;
        private OpwekkerVerwarmingBronWarmtepompUtiliteit bronWarmtepompUtiliteit;
        private bool luchtwaterWarmtepomp;
        private double energieFractie;
        private bool minimaleCOPWarmtepomp;
        private bool oplossingspompInRendement;
        private int bouwjaar;
        private double elektrischVermogen;
        private bool hReLabel;
        private bool afwijkendOmzettingsgetal;
        private double thermischOmzettingsGetal;
        private double elektrischOmzettingsGetal;
        private bool hulpenergieVolgensBijlageC;
        private double elektrischeHulpEnergie;
        private double constanteA;
        private double constanteB;
        private double constanteC;
        private double bnom;
        private int nummer;
        /// <summary>
        /// Becomes true only when LeesXml created a declaration for the efficiency or the
        /// conversion numbers, never for the energy fraction or auxiliary energy.
        /// </summary>
        private bool kwVerklaringToestel;
        private bool hulpenergieInRendement;

        private double fHgen;			// invoer: energiedeel opwekker
        private double bHgen;			// invoer: bevoorrading opwekker
        private double pHgen;			// invoer: temperatuurcorrectie opwekker
        private double nHgen;			// invoer: rendement opwekker
        /// <summary>
        /// False from the constructor and set to true only by the NHgen setter.
        /// </summary>
        private bool rendementBepaald;

        private double fPdelci;			// invoer: energiedeel door deze opwekker (dynamischprogr)
        private double EHauxsi;			// resultaat: jaarlijks extra opwekking t.b.v. waakvlam
        private double[] WHauxgen;		// resultaat: maandelijkse elektrische hulpenergie opwekker
        private double WHauxgenan;		// resultaat: jaarlijkse elektrische hulpenergie opwekker
        private double[] EHcimi;		// resultaat: maandelijkse warmteopwekking door deze opwekker
        private double ehum;			// resultaat: maandelijks opwekkingsrendement a.g.v. de temperatuurcorrectie opwekker
        private double echpelsi;		// resultaat: jaarlijkse elektrische opwekking door deze WKK
        private double echpthsi;		// resultaat: jaarlijkse radiatieve warmte opwekking door deze WKK
        private double Eprelgi;			// resultaat: jaarlijks geproduceerde elektriciteit door zonne-energiesystemen
        private double EHsigian;		// resultaat: jaarlijkse opwekking in geleverde energie door deze opwekker
        private double EHPsigian;		// resultaat: jaarlijkse primaire energie t.b.v. opwekking van deze opwekker
        private double fHgenctrgi;		// resultaat: opwekkings-energiefractie dat aan energietekort voldoet
        private double pHauxgene;		// resultaat: Specifiek elektriciteitsverbruik
        private double pHauxgenspectot;	// resultaat: Totaal specifiek elektriciteitsverbruik, incl. zonne-energiesystemen (energetische specifieke hulpenergie)

        #endregion

    }
}
