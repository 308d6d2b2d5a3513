/*
 * Holds the input of one solar energy system: a zonneboiler, zonnecombi, zonneenergie, PV or
 * regeneratie system. It reads that input from XML through the shared XmlParser.Parser, checks and
 * clamps it, and supplies intermediate values for the energy calculation. The type read first
 * decides which child blocks exist: Zonnecollector, Zonnepaneel or Regeneratie. Calculation
 * methods leave results in fields that the writers print later. BepaalOrientatieHelling fills bdo
 * and bdh, which BepaalBeschaduwingsReductieFactor needs for fshoban. HulpEnergie fills ppump and
 * pctr, Rekenwaarden fills the cached R fields, and SetOpvallendeZonnestraling fills isol. Errors
 * go to FoutAfhandeling.Instantie, whose fatal flag decides what LeesXml, Controle and both XML
 * writers return.
 */
using System;
using System.Windows.Forms;
using IxvoNex;
using System.Globalization;
using Tabellen;
using Fouten;
using Verklaring;
using Formules;

namespace EPGberekeningModel
{/// <summary>
/// Klasse voor objecten zonne-energiesysteem
/// </summary>
    class ZonneEnergieSysteem
    {
        #region Eigenschappen
        // Nummer van zonne-energiesysteem
        int _nummer;
        /// <summary>
        /// Nummer van het zonne-energiesysteem
        /// </summary>
        public int Nummer
        {
            // Set only by LeesXml from the Nummer element. Controle logs a fatal error for zero or
            // below. SchrijfXml writes the number both as the nummer attribute and as an element,
            // and the generic output uses it as the id and in the Omschrijving text.
            get { return _nummer; }
        }

        /// <summary>
        /// Enum met type waarden voor het zonne-energiesysteem
        /// </summary>
        public enum ZonneEnergieSysteemType
        {
            /// <summary>
            /// Numbering starts at 1, so an integer read from XML that is 0 or above 5 casts to an
            /// undefined value; Controle catches that with Enum.IsDefined. pvsysteem only gets
            /// panel data and regeneratie only the Regeneratie block. zonneboiler, zonnecombi and
            /// zonneenergie get collector data, and can also get panel data when they are PVT.
            /// </summary>
            zonneboiler = 1,
            zonnecombi,
            zonneenergie,
            pvsysteem,
            regeneratie
        }
        // Type zonne-energiesysteem (enum met waarden 1..5)
        ZonneEnergieSysteemType _type;
        /// <summary>
        /// Type van het zonne-energiesysteem
        /// </summary>
        public ZonneEnergieSysteemType Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Enum met type waarden voor een zonneboiler
        /// </summary>
        public enum ZonneEnergieSysteemTypeZonneboiler
        {
            /// <summary>
            /// Only voorverwarmerzonneboiler has no integrated afterheater. In reading, checking
            /// and both writers, any other value switches on the afterheater volume and the
            /// naverwarming type. Under method A it also selects NaverwarmerBijdrage instead of
            /// EnergieAfgifteUitgang as the declared annual contribution.
            /// </summary>
            voorverwarmerzonneboiler = 1,
            zonneboilergas,
            zonneboilerelek
        }
        // Type zonneboiler
        ZonneEnergieSysteemTypeZonneboiler typeZonneboiler;
        /// <summary>
        /// Type van de zonneboiler
        /// </summary>
        public ZonneEnergieSysteemTypeZonneboiler TypeZonneboiler
        {
            // Read only for zonneboiler and zonnecombi; every other type keeps the constructor
            // default voorverwarmerzonneboiler, because no other code path assigns it.
            get { return typeZonneboiler; }
        }

        // Opgave van PVT-systeem (het zonnepaneel zit direct achter de zonnecollector zodat restwarmte van de zonnepanelen onttrokken kan worden)
        // Is een PVT-systeem met water als koelmedium
        // Beschermt niet in voldoende mate tegen naverwarmde lucht die uittreedt
        // Check false bij gebruik als PV (_type = pv)
        // Check false bij gebruik als regeneratiesysteem (_type = regeneratie)
        bool pvtSysteem;
        /// <summary>
        /// Indicatie PVT-systeem aanwezig
        /// </summary>
        public bool PVTSysteem
        {
            // Can be true only for types other than pvsysteem and regeneratie, when the PVTSysteem
            // element says so. It then also sets zonnepaneel, so one object carries both collector
            // and panel data. It makes the storage volume be read, checked and written even under
            // method A.
            get { return pvtSysteem; }
        }

        // Enum met inhoud van het type PVT-systeem
        public enum ZonneEnergieSysteemTypePVT
        {
            /// <summary>
            /// In the generic output enkelafgedekt is written as PVTafgedekt true; every other
            /// value, including onafgedekt, is written as false.
            /// </summary>
            enkelafgedekt = 1,
            onafgedekt
        }
        // Type PVT-systeem
        ZonneEnergieSysteemTypePVT typePVT;
        /// <summary>
        /// Type zonne-energiesysteem
        /// </summary>
        public ZonneEnergieSysteemTypePVT TypePVT
        {
            get { return typePVT; }
        }

        // Check op aanwezigheid ZonnekeurLabel
        bool zonnekeurLabel;
        /// <summary>
        /// Indicatie zonnekeur label aanwezig
        /// </summary>
        public bool ZonnekeurLabel
        {
            // Read inside the Zonnecollector block. Under method B a true label makes the
            // collector spectrally selective and turns an uncovered collector into a glass-covered
            // one. In Rekenwaarden the label selects TabelBijlageIpunt3 instead of
            // TabelBijlageIpunt2.
            get { return zonnekeurLabel; }
        }

        // Opgave van piekvermogen van het zonnepaneelsysteem in W/m2
        bool piekVermogenBekend;
        /// <summary>
        /// Indicatie aanwezigheid van het piekvermogen van het zonnepaneel in W/m2
        /// </summary>
        public bool PiekVermogenBekend
        {
            // When true, LeesXml takes piekVermogen from a new quality declaration and keeps its
            // number in NrKwaliteitsverklaringPiekvermogen. When false, the cell type is read
            // instead. The writers output either the peak power or the cell type, never both.
            get { return piekVermogenBekend; }
        }
        // Piekvermogen zonnepaneelsysteem in W/m2
        double piekVermogen;
        /// <summary>
        /// Piekvermogen zonnepaneelsysteem in W/m2
        /// </summary>
        public double PiekVermogen
        {
            get { return piekVermogen; }
        }
        /// <summary>
        /// Nummer van de kwaliteitsverklaring voor het piekvermogen
        /// </summary>
        public int NrKwaliteitsverklaringPiekvermogen { get; set; }

        // Enum met waarden voor de celtypen van een zonnepaneel
        public enum ZonneEnergieSysteemTypeCel
        {
            /// <summary>
            /// Used only when no peak power is known. The generic output maps each member to its
            /// own Paneeltype text, and Controle treats an undefined value as fatal.
            /// </summary>
            monokristallijn = 1,
            multikristallijn,
            amorf,
            multijunctie,
            koperindium,
            cadmiumtelluride
        }
        // Celtype zonnepaneelsysteem
        ZonneEnergieSysteemTypeCel typeCel;
        /// <summary>
        /// Type cel van het zonnepaneelsysteem
        /// </summary>
        public ZonneEnergieSysteemTypeCel TypeCel
        {
            get { return typeCel; }
        }

        // Opgegeven oppervlakte zonnepaneelsysteem in m2 (excl. frame rondom module)
        double oppervlaktePanelen;
        /// <summary>
        /// Opgegeven oppervlakte zonnepaneelsysteem
        /// </summary>
        public double OppervlaktePanelen
        {
            get { return oppervlaktePanelen; }
        }

        // Check op afwijkende gecontroleerde opbrengstfactor
        bool afwijkendeOpbrengstfactor;
        /// <summary>
        /// Indicatie zonnepaneelopbrengstfactor wijkt af van de verwachte opbrengstfactor
        /// </summary>
        public bool AfwijkendeOpbrengstfactor
        {
            // Chooses between a declared yield factor and the BouwIntegratie type. The declared
            // factor comes from a quality declaration whose number goes to
            // NrKwaliteitsverklaringOpbrengstfactor. The writers output only the chosen one.
            get { return afwijkendeOpbrengstfactor; }
        }
        // Opbrengstfactor van het zonnepaneelsysteem
        double opbrengstfactor;
        /// <summary>
        /// Opbrengstfactor van het zonnepaneelsysteem
        /// </summary>
        public double Opbrengstfactor
        {
            get { return opbrengstfactor; }
        }
        /// <summary>
        /// Nummer van de Kwaliteitsverklaring voor de opbrengstfactor
        /// </summary>
        public int NrKwaliteitsverklaringOpbrengstfactor { get; set; }

        // Enum met type waarden voor bouwintegratie van het zonnepaneelsysteem
        /// <summary>
        /// Type bouwintegratie van het zonnepaneelsysteem
        /// </summary>
        public enum ZonneEnergieSysteemBouwIntegratie
        {
            /// <summary>
            /// The constructor default is sterkgeventileerd. It stays in force when the
            /// BouwIntegratie element is absent, and it is ignored when a declared yield factor is
            /// used.
            /// </summary>
            nietgeventileerd = 1,
            matiggeventileerd,
            sterkgeventileerd
        }
        // Type bouwintegratie zonnepaneelsysteem
        ZonneEnergieSysteemBouwIntegratie bouwIntegratie;
        /// <summary>
        /// Bouwintegratie van het zonnepaneelsysteem
        /// </summary>
        public ZonneEnergieSysteemBouwIntegratie BouwIntegratie
        {
            get { return bouwIntegratie; }
        }

        // Opgegeven oppervlakte collector
        double collectorOppervlakte;
        /// <summary>
        /// Opgegeven oppervlakte collector
        /// </summary>
        public double CollectorOppervlakte
        {
            // Read both in the Zonnecollector and in the Regeneratie block, and clamped to 0 or
            // more by Controle. For a zonneboiler it decides which determination method is
            // allowed. Method B uses it in the storage and collector-circuit formulas, and the
            // generic output writes it as A for every type except pvsysteem.
            get { return collectorOppervlakte; }
        }

        // Enum met collectortype waarden
        public enum ZonneEnergieSysteemTypeCollector
        {
            /// <summary>
            /// A collector type other than vlakkeplaat makes LeesXml treat the collector as
            /// spectrally selective without reading that element. With forfaitary values the
            /// generic output then writes Collectortype Vacuumbuis.
            /// </summary>
            vlakkeplaat = 1,
            vacuumbuis
        }
        // Type collector
        ZonneEnergieSysteemTypeCollector typeCollector;
        /// <summary>
        /// Type van de collector
        /// </summary>
        public ZonneEnergieSysteemTypeCollector TypeCollector
        {
            get { return typeCollector; }
        }

        // Enum met type waarden voor afdekking van de collector
        public enum ZonneEnergieSysteemAfdekking
        {
            /// <summary>
            /// Unlike most enums here, this one has a defined 0 member, so a zero value passes the
            /// Enum.IsDefined check in Controle as geen. With a Zonnekeur label, LeesXml turns geen
            /// into glas before spectral selectivity is decided.
            /// </summary>
            geen = 0,
            glas = 1,
            kunststof = 2
        }
        // Afdekking van de collector
        ZonneEnergieSysteemAfdekking afdekking;
        /// <summary>
        /// Type afdekking van de collector
        /// </summary>
        public ZonneEnergieSysteemAfdekking Afdekking
        {
            get { return afdekking; }
        }

        // Indicatie spectraal selectief van de collector
        bool spectraalSelectief;
        /// <summary>
        /// Indicatie spectraal selectief
        /// </summary>
        public bool SpectraalSelectief
        {
            // Derived in LeesXml, and only under method B. It is true with a Zonnekeur label or
            // for a collector that is not a flat plate, and false for an uncovered flat plate. It
            // is read from XML only for a covered flat plate without label.
            get { return spectraalSelectief; }
        }

        // Orientatie van de zonnecollector in graden
        double orientatie;
        /// <summary>
        /// Orientatie van de zonnecollector in graden
        /// </summary>
        public double Orientatie
        {
            // Degrees, default 180. Controle accepts 0 up to but not including 360.
            // BepaalOrientatieHelling turns the value into the sector code bdo, and
            // ZonnestralingZomermaanden passes the raw degrees to the climate.
            get { return orientatie; }
        }
        // Hellingshoek van de zonnecollector in graden
        double hellingshoek;
        /// <summary>
        /// Hellingshoek van de zonnecollector in graden
        /// </summary>
        public double Hellingshoek
        {
            // Degrees, with 0 to 90 inclusive accepted by Controle. A value equal to 0 makes
            // BepaalOrientatieHelling class the collector as horizontal, and the generic output
            // truncates it to a whole number.
            get { return hellingshoek; }
        }

        // Type belemmering
        Bouwdeel.TypeBelemmering belemmering;
        /// <summary>
        /// Type belemmering
        /// </summary>
        public Bouwdeel.TypeBelemmering Belemmering
        {
            // Matters only when the building's shading input is neither uitgebreid nor
            // eigenopgave. It is read from XML for automatisch; otherwise LeesXml fixes it from
            // the building choice (minimaal, volledig or conservatief). It selects the table in
            // BepaalBeschaduwingsReductieFactor.
            get { return belemmering; }
        }

        // Kolomtabel
        int kolomTabel;
        /// <summary>
        /// Access tot kolomtabel
        /// </summary>
        public int KolomTabel
        {
            // The column passed with bdo to Tabel21punt12 when belemmering is zijloodrecht. In
            // that case Controle requires 1 to 6; the default is 1.
            get { return kolomTabel; }
        }

        /// <summary>
        /// Schaduwreductiefactor
        /// </summary>
        private double schaduwReductieFactor;
        /// <summary>
        /// Properties voor schaduwReductieFactor
        /// </summary>
        public double SchaduwReductieFactor
        {
            // Used directly as fshoban when the building's shading input is uitgebreid or
            // eigenopgave. Controle clamps it into 0..1, so 1.3 becomes 1.0 and -0.2 becomes 0.0.
            // The setter lets other code replace it after reading.
            get { return schaduwReductieFactor; }
            set { schaduwReductieFactor = value; }
        }

        // Check op aanwezigheid Zonnecollector
        bool zonnecollector;
        /// <summary>
        /// Zonnecollector aanwezig?
        /// </summary>
        public bool Zonnecollector
        {
            // Not read from XML but derived by LeesXml: it is set for zonneboiler, zonnecombi and
            // zonneenergie. It gates the Zonnecollector XML block, the collector checks in
            // Controle and the collector part of every output.
            get { return zonnecollector; }
        }

        // Check op aanwezigheid Zonnepaneel
        bool zonnepaneel;
        /// <summary>
        /// Zonnepaneel aanwezig?
        /// </summary>
        public bool Zonnepaneel
        {
            // Derived by LeesXml: true for pvsysteem and for PVT collectors. It gates the
            // Zonnepaneel block, the panel checks, and the Spv and Rfpv output.
            get { return zonnepaneel; }
        }

        // Check op aanwezigheid warmteverlies in leidingen/andere componenten
        bool leidingenGeisoleerd;
        /// <summary>
        /// Leidingen van het systeem geisoleerd?
        /// </summary>
        public bool LeidingenGeisoleerd
        {
            // Read only under method B. WarmteovergangscoefficientCollectorcircuit uses it to look
            // up the pipe length Lu in TabelBijlageIpunt4. The generic output writes it as
            // LeidTusWarmteopslagEnCollGeisoleerd.
            get { return leidingenGeisoleerd; }
        }

        // Opslagvolume in dm3
        double volumeOpslagvat;
        /// <summary>
        /// Opslagvolume in dm3
        /// </summary>
        public double VolumeOpslagvat
        {
            // Read only for PVT systems or method B. Elsewhere it stays 0, and it still enters
            // CorrectiefactorOpslagvat and, through FormuleBijlageIpunt24, the forfaitary storage
            // area in Rekenwaarden.
            get { return volumeOpslagvat; }
        }
        // Naverwarming volume in dm3
        double volumeNaverwarming;
        /// <summary>
        /// Naverwarming volume in dm3
        /// </summary>
        public double VolumeNaverwarming
        {
            // Kept only for a zonneboiler with integrated afterheater; Controle forces it to 0 for
            // a preheater. For method B or PVT it is capped at volumeOpslagvat, so 300 dm3 with a
            // 200 dm3 store becomes 200.
            get { return volumeNaverwarming; }
        }

        /// <summary>
        /// Enum met type waarden voor naverwarming
        /// </summary>
        public enum ZonneEnergieSysteemTypeNaverwarming
        {
            /// <summary>
            /// Read under method B when there is an afterheater. TabelBijlageIpunt5 turns it into
            /// the factor b in CorrectiefactorOpslagvat, and only elektrischnacht sets
            /// NaverwOpNachtstroom to true in the generic output.
            /// </summary>
            indirectgas = 1,
            elektrisch24,
            elektrischnacht
        }
        // Type naverwarming
        ZonneEnergieSysteemTypeNaverwarming typeNaverwarming;
        /// <summary>
        /// Type naverwarming
        /// </summary>
        public ZonneEnergieSysteemTypeNaverwarming TypeNaverwarming
        {
            get { return typeNaverwarming; }
        }

        /// <summary>
        /// Enum met plaats van de warmteopslag
        /// </summary>
        public enum ZonneEnergieSysteemPlaatsOpslagvat
        {
            /// <summary>
            /// Picks the ambient temperature in GemiddeldeOmgevingstemperatuurWarmteopslag. Under
            /// method A without a preheater, a missing element falls back to verwarmd, which is
            /// also the constructor default.
            /// </summary>
            buiten = 1,
            onverwarmd,
            verwarmd
        }
        // Plaats van de warmteopslag (buiten/onverwarmd/verwarmd)
        ZonneEnergieSysteemPlaatsOpslagvat plaatsOpslagvat;
        /// <summary>
        /// Plaats van het opslagvat
        /// </summary>
        public ZonneEnergieSysteemPlaatsOpslagvat PlaatsOpslagvat
        {
            get { return plaatsOpslagvat; }
        }

        // Warmteopslag opgegeven
        bool warmteopslagOpgave;
        /// <summary>
        /// Indicatie warmteopslag opgegeven
        /// </summary>
        public bool WarmteopslagOpgave
        {
            // When true, the store's heat-transfer coefficient is taken as given. When false,
            // WarmteoverdrachtcoefficientWarmteopslag computes it from insulation conductivity,
            // insulation thickness and storage area. The generic output writes HStoForfaitair as
            // the inverse of this flag.
            get { return warmteopslagOpgave; }
        }
        // Warmteoverdracht warmteopslag
        double warmteoverdrachtcoefficient;
        /// <summary>
        /// Warmteoverdrachtcoefficient van de warmteopslag
        /// </summary>
        public double Warmteoverdrachtcoefficient
        {
            get { return warmteoverdrachtcoefficient; }
        }

        // Check op aanwezigheid Forfaitaire rekenwaarden voor de zonnecollector
        bool rekenwaardenForfaitair;
        /// <summary>
        /// Indicatie forfaitaire rekenwaarden aanwezig
        /// </summary>
        public bool RekenwaardenForfaitair
        {
            // Defaults to true. True makes Rekenwaarden take the collector coefficients from
            // tables and fixed numbers. False makes it use the coefficients read in LeesXml, which
            // are only read in that case.
            get { return rekenwaardenForfaitair; }
        }

        // Rendement zonnecollector
        double rendementZonnecollector;
        /// <summary>
        /// Rendement van de zonnecollector
        /// </summary>
        public double RendementZonnecollector
        {
            get { return rendementZonnecollector; }
        }
        // Warmteverliescoefficient
        double warmteverliesCoefficientZonnecollector;
        /// <summary>
        /// Warmteverliescoefficient van de collector
        /// </summary>
        public double WarmteverliesCoefficientZonnecollector
        {
            get { return warmteverliesCoefficientZonnecollector; }
        }
        // Temperatuur afhankelijk deel warmteverliescoefficient
        double tempWarmteverliesCoefficientZonnecollector;
        /// <summary>
        /// Temperatuur afhankelijk deel warmteverliescoefficient
        /// </summary>
        public double TempWarmteverliesCoefficientZonnecollector
        {
            get { return tempWarmteverliesCoefficientZonnecollector; }
        }
        // Hoekafhankelijkheidscoefficient
        double hoekafhankelijkheidsCoefficient;
        /// <summary>
        /// Hoeafhankelijkheidscoefficient
        /// </summary>
        public double HoekafhankelijkheidsCoefficient
        {
            get { return hoekafhankelijkheidsCoefficient; }
        }
        // Warmtegeleidingscoefficient isolatie in stilstaande lucht excl. oppervlakteweerstanden
        double warmtegeleidingscoefficientIsolatie;
        /// <summary>
        /// Warmtegeleidingscoefficient van de isolatie
        /// </summary>
        public double WarmtegeleidingscoefficientIsolatie
        {
            get { return warmtegeleidingscoefficientIsolatie; }
        }
        // Dikte isolatie materiaal in m
        double dikteIsolatie;
        /// <summary>
        /// Dikte van het isolatie materiaal
        /// </summary>
        public double DikteIsolatie
        {
            get { return dikteIsolatie; }
        }
        // Oppervlakte opslagvat zonder isolatie in m2
        double oppervlakteOpslagvat;
        /// <summary>
        /// Oppervlakte opslagvat zonder isolatie (Asto)
        /// </summary>
        public double OppervlakteOpslagvat
        {
            get { return oppervlakteOpslagvat; }
        }
        // Warmteoverdrachtscoefficient warmtewisselaar zonnecollector
        double warmteoverdrachtCoefficientWarmtewisselaar;
        /// <summary>
        /// Warmteoverdrachtcoefficient van de warmtewisselaar
        /// </summary>
        public double WarmteoverdrachtCoefficientWarmtewisselaar
        {
            get { return warmteoverdrachtCoefficientWarmtewisselaar; }
        }

        /// <summary>
        /// Enum met rekenwaarden waarden
        /// </summary>
        public enum ZonneEnergieRekenwaarden
        {
            /// <summary>
            /// Selects which one of the values computed together in Rekenwaarden is returned. Every
            /// call computes all eight, whichever one is asked for.
            /// </summary>
            n0 = 1,
            a1,
            a2,
            IAM,
            nloop,
            liso,
            diso,
            Asto
        }

        /// <summary>
        /// Enum met waarden voor de energie functie
        /// </summary>
        public enum ZonneEnergieEnergieFunctie
        {
            /// <summary>
            /// Passed to ReferentieTemperatuurverschil. verwarming uses a fixed reference of 100,
            /// and warmtapwater derives its reference from 40 and 10 through FormuleBijlageIpunt19.
            /// </summary>
            verwarming = 1,
            warmtapwater
        }

        // Enum bepalingsmethode met waarden 1..2
        public enum ZonneEnergieSysteemMethode
        {
            /// <summary>
            /// Controle ties this choice to the system type: zonneenergie and zonnecombi may not
            /// use method A. For a zonneboiler the allowed method depends on collector area. Method
            /// A works from labels or declared annual contributions, method B from collector and
            /// storage properties.
            /// </summary>
            methodeA = 1,
            methodeB
        }
        // Type bepalingsmethode
        ZonneEnergieSysteemMethode bepalingsMethode;
        /// <summary>
        /// Type bepalingsmethode (A of B)
        /// </summary>
        public ZonneEnergieSysteemMethode BepalingsMethode
        {
            get { return bepalingsMethode; }
        }

        // Jaarlijkse zonbijdrage opgeven
        bool opgaveJaarlijkseZonbijdrage;
        /// <summary>
        /// Indicatie jaarlijkse zonbijdrage opgegeven
        /// </summary>
        public bool OpgaveJaarlijkseZonbijdrage
        {
            // Read only under method A. When true, LeesXml takes EnergieAfgifteUitgang (preheater)
            // or NaverwarmerBijdrage (integrated afterheater) from a new quality declaration.
            // These values do not come from the XML element itself.
            get { return opgaveJaarlijkseZonbijdrage; }
        }
        // Energieafgifte aan uitgang
        double energieAfgifteUitgang;
        /// <summary>
        /// Energieafgifte aan de uitgang
        /// </summary>
        public double EnergieAfgifteUitgang
        {
            get { return energieAfgifteUitgang; }
        }
        // Naverwarmer bijdrage
        double naverwarmerBijdrage;
        /// <summary>
        /// Naverwarmerbijdrage
        /// </summary>
        public double NaverwarmerBijdrage
        {
            get { return naverwarmerBijdrage; }
        }

        // Enum type methode voor berekening hulpenergie
        public enum ZonneEnergieSysteemMethodeHulpenergie
        {
            /// <summary>
            /// forfaitair makes HulpEnergie compute auxiliary energy from pump, control and
            /// frost-protection powers. uitgebreid makes it take the energies
            /// HulpenergieCollectorpomp and HulpenergieVorstbeveiliging as given.
            /// </summary>
            forfaitair = 1,
            uitgebreid
        }
        // Type methode voor berekening hulpenergie
        ZonneEnergieSysteemMethodeHulpenergie methodeHulpenergie;
        /// <summary>
        /// Type methode voor berekenen hulpenergie
        /// </summary>
        public ZonneEnergieSysteemMethodeHulpenergie MethodeHulpenergie
        {
            get { return methodeHulpenergie; }
        }

        // Check op aanwezigheid warmtetransport met pomp
        bool warmtetransportPomp;
        /// <summary>
        /// Indicatie warmtetransport met pomp
        /// </summary>
        public bool WarmtetransportPomp
        {
            get { return warmtetransportPomp; }
        }

        // Enum rekenwaardencollectorpomp met forfaitair en eigenwaarden
        public enum ZonneEnergieSysteemRekenwaardenCollectorpomp
        {
            /// <summary>
            /// Relevant only with forfaitary auxiliary energy and a pump. forfaitair derives the
            /// pump power from the collector area in HulpEnergie and uses a fixed control power.
            /// eigenwaarden uses VermogenCollectorpomp and VermogenPompRegeling.
            /// </summary>
            forfaitair = 1,
            eigenwaarden
        }
        // Type rekenwaarden collectorpomp
        ZonneEnergieSysteemRekenwaardenCollectorpomp rekenwaardenCollectorpomp;
        /// <summary>
        /// Type rekenwaarden voor berekenen vermogen collectorpomp
        /// </summary>
        public ZonneEnergieSysteemRekenwaardenCollectorpomp RekenwaardenCollectorpomp
        {
            get { return rekenwaardenCollectorpomp; }
        }

        // Vermogen Collectorpomp
        double vermogenCollectorpomp;
        /// <summary>
        /// Vermogen pomp
        /// </summary>
        public double VermogenCollectorpomp
        {
            get { return vermogenCollectorpomp; }
        }
        // Vermogen regeling van collectorpomp
        double vermogenPompRegeling;
        /// <summary>
        /// Vermogen van de pomp regeling
        /// </summary>
        public double VermogenPompRegeling
        {
            get { return vermogenPompRegeling; }
        }
        // Hulpenergie collectorpomp
        double hulpenergieCollectorpomp;
        /// <summary>
        /// Hulpenergie van de pomp
        /// </summary>
        public double HulpenergieCollectorpomp
        {
            get { return hulpenergieCollectorpomp; }
        }

        // Check op aanwezigheid van een vorstbeveiliging
        bool vorstbeveiliging;
        /// <summary>
        /// Indicatie vorstbeveiliging
        /// </summary>
        public bool Vorstbeveiliging
        {
            // Gates the frost-protection part of HulpEnergie. The forfaitary method needs
            // VermogenVorstbeveiliging; uitgebreid needs HulpenergieVorstbeveiliging.
            get { return vorstbeveiliging; }
        }

        // Vermogen vorstbeveiliging
        double vermogenVorstbeveiliging;
        /// <summary>
        /// Vermogen vroebeveiliging
        /// </summary>
        public double VermogenVorstbeveiliging
        {
            get { return vermogenVorstbeveiliging; }
        }
        // Hulpenergie vorstbeveiliging
        double hulpenergieVorstbeveiliging;
        /// <summary>
        /// Hulpenergie Vorstbeveiliging
        /// </summary>
        public double HulpenergieVorstbeveiliging
        {
            get { return hulpenergieVorstbeveiliging; }
        }

        // Opgave jaarrendement
        bool opgaveJaarrendement;
        /// <summary>
        /// Indicatie jaarrendement opgegeven
        /// </summary>
        public bool OpgaveJaarrendement
        {
            get { return opgaveJaarrendement; }
        }
        // Jaarrendement
        double jaarrendement;
        /// <summary>
        /// Het jaarrendement
        /// </summary>
        public double Jaarrendement
        {
            get { return jaarrendement; }
        }

        // Het nummer van het gekoppelde tapwatersysteem
        int nummerTapwaterSysteem;
        /// <summary>
        /// Het nummer van het gekoppelde tapwatersysteem
        /// </summary>
        public int NummerTapwaterSysteem
        {
            get { return nummerTapwaterSysteem; }
            // Set from outside this class. A value above 0 adds a GekoppeldTapwatersysteem element
            // with a ref attribute to the generic output; 0, the default, adds nothing.
            set { nummerTapwaterSysteem = value; }
        }

        // Het nummer van het gekoppelde verwarmingssysteem
        int nummerVerwarmingsSysteem;
        /// <summary>
        /// Het nummer van het gekoppelde verwarmingssysteem
        /// </summary>
        public int NummerVerwarmingsSysteem
        {
            get { return nummerVerwarmingsSysteem; }
            // Same rule as the tap-water link: above 0 adds a GekoppeldVerwarmingssysteem
            // reference to the generic output, and 0 adds none.
            set { nummerVerwarmingsSysteem = value; }
        }

        // Orientatie en helling van de collector op basis van de opgegeven orientatie en helling
        Bouwdeel.BouwdeelOrientatie bdo = Bouwdeel.BouwdeelOrientatie.hor;
        /// <summary>
        /// Orientatie van de collector
        /// </summary>
        public Bouwdeel.BouwdeelOrientatie Bdo
        {
            // Starts as hor and only gets a sector from BepaalOrientatieHelling or this setter.
            // The shading tables and all writers read it, so they show hor until the orientation
            // has been determined.
            get { return bdo; }
            set { bdo = value; }
        }
        /// <summary>
        /// Hellingshoek van de collector
        /// </summary>
        Bouwdeel.BouwdeelHelling bdh = Bouwdeel.BouwdeelHelling.helling0;
        public Bouwdeel.BouwdeelHelling Bdh
        {
            // The slope class paired with bdo. It stays helling0 both for horizontal collectors
            // and until BepaalOrientatieHelling has run.
            get { return bdh; }
            set { bdh = value; }
        }

        /// <summary>
        /// Starts at 1.0 and is replaced only when BepaalBeschaduwingsReductieFactor stores a table
        /// or user value. SchrijfXml, the generic output and the text report print whatever is
        /// stored at that moment.
        /// </summary>
        double fshoban; // Schaduwreductiefactor beschaduwingsreductiefactoren zonbijdrage tabel 21.15
        /// <summary>
        /// Beschaduwingsreductiefactoren
        /// </summary>
        public double Fshoban
        {
            get { return fshoban; }
        }

        // Productie omschakelbaar naar opbrengstfactor
        private double spv;
        /// <summary>
        /// Productie van zonnestroom
        /// </summary>
        public double SPV
        {
            // Nothing in this class computes it. It is written as Spv only when zonnepaneel is
            // true, in both SchrijfXml and the generic output.
            get { return spv; }
            set { spv = value; }
        }

        // Verliesfactor omschakelbaar naar opbrengstfactor
        private double rfpv;
        /// <summary>
        /// Verlies aan zonnestroom
        /// </summary>
        public double RFpv
        {
            // Like spv, it is only set from outside. It is written as Rfpv by SchrijfXml and as
            // RFpv by the generic output, for panels only.
            get { return rfpv; }
            set { rfpv = value; }
        }

        /// <summary>
        /// Reached only through GetJaarlijksGeproduceerdeElektriciteit and
        /// SetJaarlijksGeproduceerdeElektriciteit. The constructor zeroes it, and nothing in this
        /// class computes it.
        /// </summary>
        private double Eprelgi;

        // Opvallende zonnestraling per maand
        private double[] isol = new double[12];

        // Indicatie aanwezigheid van melding over berekening energieafgifte uitgang/naverwarmer bijdrage
        bool meldingZonbijdrage = false;
        /// <summary>
        /// Indicatie aanwezigheid van melding over berekening energieafgifte uitgang/naverwarmer bijdrage
        /// </summary>
        public bool MeldingZonbijdrage
        {
            // This class only initialises it to false; other code sets and reads it through this
            // property.
            get { return meldingZonbijdrage; }
            set { meldingZonbijdrage = value; }
        }
       
        /// <summary>
        /// Copies of the values from the last Rekenwaarden call; UstoHxR is refreshed only in its
        /// non-forfaitary branch. SchrijfInvoerGeneriekeXml writes these copies for method B, so
        /// without an earlier Rekenwaarden call the constructor zeros are output.
        /// </summary>
        double lisoR;
        double disoR;
        double AstoR;
        double n0R;
        double a1R;
        double a2R;
        double IAMR;
        double nloopR;
        double UstoHxR;
        /// <summary>
        /// Filled by HulpEnergie with the pump power it used, and 0 when there is no pump. The
        /// generic output and the text report print this value rather than the input
        /// VermogenCollectorpomp.
        /// </summary>
        double ppump;
        /// <summary>
        /// Het vermogen van de pomp in Watt
        /// </summary>
        public double PPump
        {
            get { return ppump; }
        }
        /// <summary>
        /// Filled by HulpEnergie alongside ppump: 2.0 for forfaitary pump values, the input
        /// VermogenPompRegeling for eigenwaarden, and 0 otherwise.
        /// </summary>
        double pctr;
        /// <summary>
        /// Het vermogen van de pompregeling in Watt
        /// </summary>
        public double PCTR
        {
            get { return pctr; }
        }
        #endregion Eigenschappen

        #region Methoden

        /// <summary>
        /// Constructor van object zonne-energiesysteem
        /// </summary>
        public ZonneEnergieSysteem()
        {
            // Every field gets an explicit default, so elements missing from the XML leave these
            // values in place. The defaults are: facing 180 degrees with slope 0, minimal
            // obstruction, forfaitary collector values, method A, a heated store location, and
            // neither collector nor panel until LeesXml derives them.
            _nummer = 0;
            _type = ZonneEnergieSysteemType.zonneboiler;

            typeZonneboiler = ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler;

            pvtSysteem = false;
            typePVT = ZonneEnergieSysteemTypePVT.onafgedekt;

            zonnekeurLabel = false;

            piekVermogenBekend = false;
            piekVermogen = 0.0;
            NrKwaliteitsverklaringPiekvermogen = 0;

            typeCel = ZonneEnergieSysteemTypeCel.monokristallijn;

            oppervlaktePanelen = 0.0;

            afwijkendeOpbrengstfactor = false;
            opbrengstfactor = 0.0;
            NrKwaliteitsverklaringOpbrengstfactor = 0;

            bouwIntegratie = ZonneEnergieSysteemBouwIntegratie.sterkgeventileerd;

            collectorOppervlakte = 0.0;

            typeCollector = ZonneEnergieSysteemTypeCollector.vlakkeplaat;

            afdekking = ZonneEnergieSysteemAfdekking.geen;

            spectraalSelectief = false;

            orientatie = 180.0;

            hellingshoek = 0.0;

            belemmering = Bouwdeel.TypeBelemmering.minimaal;

            kolomTabel = 1;

            schaduwReductieFactor = 1.0;

            leidingenGeisoleerd = false;

            volumeOpslagvat = 0.0;
            volumeNaverwarming = 0.0;

            typeNaverwarming = ZonneEnergieSysteemTypeNaverwarming.elektrisch24;

            plaatsOpslagvat = ZonneEnergieSysteemPlaatsOpslagvat.verwarmd;

            warmteopslagOpgave = false;

            warmteoverdrachtcoefficient = 0.0;

            rekenwaardenForfaitair = true;

            rendementZonnecollector = 0.0;
            warmteverliesCoefficientZonnecollector = 0.0;
            tempWarmteverliesCoefficientZonnecollector = 0.0;
            hoekafhankelijkheidsCoefficient = 0.0;
            warmtegeleidingscoefficientIsolatie = 0.0;
            dikteIsolatie = 0.0;
            oppervlakteOpslagvat = 0.0;
            warmteoverdrachtCoefficientWarmtewisselaar = 0.0;

            bepalingsMethode = ZonneEnergieSysteemMethode.methodeA;

            opgaveJaarlijkseZonbijdrage = false;

            energieAfgifteUitgang = 0.0;
            naverwarmerBijdrage = 0.0;

            methodeHulpenergie = ZonneEnergieSysteemMethodeHulpenergie.forfaitair;

            warmtetransportPomp = false;

            rekenwaardenCollectorpomp = ZonneEnergieSysteemRekenwaardenCollectorpomp.forfaitair;

            vermogenCollectorpomp = 0.0;
            vermogenPompRegeling = 0.0;
            hulpenergieCollectorpomp = 0.0;

            vorstbeveiliging = false;

            vermogenVorstbeveiliging = 0.0;
            hulpenergieVorstbeveiliging = 0.0;

            opgaveJaarrendement = false;

            jaarrendement = 0.0;

            zonnepaneel = false;
            zonnecollector = false;

            nummerTapwaterSysteem = 0;
            nummerVerwarmingsSysteem = 0;

            bdo = Bouwdeel.BouwdeelOrientatie.hor;
            bdh = Bouwdeel.BouwdeelHelling.helling0;
            fshoban = 1.0;

            Eprelgi = 0.0;

            // A fresh 12-entry array replaces the one from the field initialiser, and the loop
            // below clears it per month through InitRekenMaand.
            isol = new double[12];

            lisoR = 0.0;
            disoR = 0.0;
            AstoR = 0.0;
            n0R = 0.0;
            a1R = 0.0;
            a2R = 0.0;
            IAMR = 0.0;
            nloopR = 0.0;
            UstoHxR = 0.0;
            ppump = 0.0;
            pctr = 0.0;
            spv = 0.0;
            rfpv = 0.0;

            meldingZonbijdrage = false;
            // Enum.GetValues yields every member of RekenzoneMaand. InitRekenMaand ignores members
            // outside januari..december, so members that are not months do nothing.
            foreach (Rekenzone.RekenzoneMaand rmaand in Enum.GetValues(typeof(Rekenzone.RekenzoneMaand)))
            {
                InitRekenMaand(rmaand);
            }
        }

        /// <summary>
        /// Uses the month's integer value directly as the index into isol.
        /// SetOpvallendeZonnestraling indexes the same way, so both rely on the same month-to-index
        /// mapping.
        /// </summary>
        private void InitRekenMaand(Rekenzone.RekenzoneMaand rmaand)
        {
            int maand = (int)rmaand;
            if (maand >= (int)Rekenzone.RekenzoneMaand.januari && maand <= (int)Rekenzone.RekenzoneMaand.december)
            {
                isol[maand] = 0.0;
            }
        }

        /// <summary>
        /// Lees xml-gegevens zonne-energiesysteem
        /// </summary>
        /// <returns></returns>
        public bool LeesXml(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
        {
            // The order of reads matters. The type must be known before TypeZonneboiler, PVT and
            // the derived collector and panel flags, and those flags decide which child blocks are
            // opened. A field changes only when KindElementWaardeZonderActivatie reports its
            // element, so absent elements keep the earlier value.
            _nummer = XmlParser.Parser.LeesInt(EigenschapNamen.Nummer);

            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
            {
                _type = (ZonneEnergieSysteemType)XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            if ((_type == ZonneEnergieSysteemType.zonneboiler) || (_type == ZonneEnergieSysteemType.zonnecombi))
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeZonneboiler))
                {
                    typeZonneboiler = (ZonneEnergieSysteemTypeZonneboiler)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
            }

            // Both flags are cleared before they are derived, so a repeated call on the same
            // object does not keep a flag left over from an earlier type.
            zonnepaneel = false;
            zonnecollector = false;

            // PV systems never count as PVT. Regeneratie systems get neither flag and are handled
            // in their own block further down.
            if (_type == ZonneEnergieSysteemType.pvsysteem)
            {
                zonnepaneel = true;
                pvtSysteem = false;
            }
            else if (_type != ZonneEnergieSysteemType.regeneratie)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PVTSysteem))
                {
                    pvtSysteem = XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
                // Every remaining type has a collector. A PVT collector also has panel data, which
                // makes both the Zonnecollector and the Zonnepaneel block be read.
                zonnecollector = true;
                if (pvtSysteem == true)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypePVT))
                    {
                        typePVT = (ZonneEnergieSysteemTypePVT)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                    zonnepaneel = true;
                }
            }

            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Orientatie))
            {
                orientatie = XmlParser.Parser.LeesRealWaardeActieveElement();
            }
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Hellingshoek))
            {
                hellingshoek = XmlParser.Parser.LeesRealWaardeActieveElement();
            }

            // The building-wide shading choice decides what is stored. For uitgebreid or
            // eigenopgave it is a user factor. For automatisch it is an obstruction type, plus a
            // table column for zijloodrecht. For the remaining choices LeesXml fixes the
            // obstruction type itself, and a choice not listed leaves belemmering as it was.
            if ((beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.uitgebreid) || (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.eigenopgave))
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.SchaduwReductieFactor))
                {
                    schaduwReductieFactor = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
            }
            else if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.automatisch)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeBelemmering))
                {
                    belemmering = (Bouwdeel.TypeBelemmering)XmlParser.Parser.LeesIntWaardeActieveElement();
                }
                if (belemmering == Bouwdeel.TypeBelemmering.zijloodrecht)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.KolomTabel))
                    {
                        kolomTabel = XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                }
            }
            else
            {
                if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.minimaal)
                {
                    belemmering = Bouwdeel.TypeBelemmering.minimaal;
                }
                if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.volledig)
                {
                    belemmering = Bouwdeel.TypeBelemmering.volledig;
                }
                if (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.conservatief)
                {
                    belemmering = Bouwdeel.TypeBelemmering.conservatief;
                }
            }

            if (zonnecollector == true)
            {
                // Opens the Zonnecollector element. The matching MaakOuderActief at the end of
                // this block runs only when the element was opened, which keeps opening and
                // closing paired.
                if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.Zonnecollector))
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.CollectorOppervlakte))
                    {
                        collectorOppervlakte = XmlParser.Parser.LeesRealWaardeActieveElement();
                    }
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ZonnekeurLabel))
                    {
                        zonnekeurLabel = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BepalingsMethode))
                    {
                        bepalingsMethode = (ZonneEnergieSysteemMethode)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                    // PVT systems need the storage volume even under method A, so the volume is
                    // read for PVT or method B.
                    if ((pvtSysteem == true) || (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB))
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VolumeOpslagvat))
                        {
                            volumeOpslagvat = XmlParser.Parser.LeesRealWaardeActieveElement();
                        }
                    }

                    if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VolumeNaverwarming))
                        {
                            volumeNaverwarming = XmlParser.Parser.LeesRealWaardeActieveElement();
                        }
                    }
                    // Under method A a preheater reads no storage location. Otherwise a missing
                    // PlaatsOpslagvat resets the field to verwarmd instead of keeping an earlier
                    // value. Method B reads the element whenever it is present.
                    if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA)
                    {
                        if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                        {
                            if (XmlParser.Parser.BestaatKindElement(EigenschapNamen.PlaatsOpslagvat))
                            {
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PlaatsOpslagvat))
                                {
                                    plaatsOpslagvat = (ZonneEnergieSysteemPlaatsOpslagvat)XmlParser.Parser.LeesIntWaardeActieveElement();
                                }
                            }
                            else
                            {
                                plaatsOpslagvat = ZonneEnergieSysteemPlaatsOpslagvat.verwarmd;
                            }
                        }
                    }
                    else
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PlaatsOpslagvat))
                        {
                            plaatsOpslagvat = (ZonneEnergieSysteemPlaatsOpslagvat)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                    }

                    if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OpgaveJaarlijkseZonbijdrage))
                        {
                            opgaveJaarlijkseZonbijdrage = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                        // The declared annual contribution is taken from a new
                        // KwaliteitsVerklaringOverig of the matching type. That object is appended
                        // to the shared KwaliteitsVerklaringen.Lijst.Verklaringen list. Which of
                        // the two values is filled depends on whether the zonneboiler has an
                        // integrated afterheater.
                        if (opgaveJaarlijkseZonbijdrage == true)
                        {
                            if (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                            {
                                KwaliteitsVerklaringOverig verklaring = new KwaliteitsVerklaringOverig(KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Energieafgifte);
                                energieAfgifteUitgang = verklaring.EnergieAfgifteUitgang;

                                KwaliteitsVerklaringen.Lijst.Verklaringen.Add(verklaring);
                            }
                            if ((typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.zonneboilergas) || (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.zonneboilerelek))
                            {
                                KwaliteitsVerklaringOverig verklaring = new KwaliteitsVerklaringOverig(KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Naverwarmerbijdrage);
                                naverwarmerBijdrage = verklaring.NaverwarmerBijdrage;

                                KwaliteitsVerklaringen.Lijst.Verklaringen.Add(verklaring);
                            }
                        }
                    }
                    else
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeCollector))
                        {
                            typeCollector = (ZonneEnergieSysteemTypeCollector)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }

                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Afdekking))
                        {
                            afdekking = (ZonneEnergieSysteemAfdekking)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }

                        // A Zonnekeur label overrides the XML. For example, label, vlakkeplaat and
                        // geen gives a spectrally selective, glass-covered collector, and the
                        // SpectraalSelectief element is not read.
                        if (zonnekeurLabel == true)
                        {
                            spectraalSelectief = true;
                            if (afdekking == ZonneEnergieSysteemAfdekking.geen)
                            {
                                afdekking = ZonneEnergieSysteemAfdekking.glas;
                            }
                        }
                        else if (typeCollector == ZonneEnergieSysteemTypeCollector.vlakkeplaat)
                        {
                            if (afdekking == ZonneEnergieSysteemAfdekking.geen)
                            {
                                spectraalSelectief = false;
                            }
                            else
                            {
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.SpectraalSelectief))
                                {
                                    spectraalSelectief = XmlParser.Parser.LeesBoolWaardeActieveElement();
                                }
                            }
                        }
                        else
                        {
                            spectraalSelectief = true;
                        }

                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LeidingenGeisoleerd))
                        {
                            leidingenGeisoleerd = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }

                        if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeNaverwarming))
                            {
                                typeNaverwarming = (ZonneEnergieSysteemTypeNaverwarming)XmlParser.Parser.LeesIntWaardeActieveElement();
                            }
                        }

                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.RekenwaardenForfaitair))
                        {
                            rekenwaardenForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }

                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WarmteopslagOpgave))
                        {
                            warmteopslagOpgave = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                        // Either the store's heat-transfer coefficient is given directly, or, with
                        // own values only, insulation conductivity, thickness and bare storage
                        // area are read so the coefficient can be computed.
                        if (warmteopslagOpgave == true)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Warmteoverdrachtcoefficient))
                            {
                                warmteoverdrachtcoefficient = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                        }
                        else
                        {
                            if (rekenwaardenForfaitair == false)
                            {
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WarmtegeleidingscoefficientIsolatie))
                                {
                                    warmtegeleidingscoefficientIsolatie = XmlParser.Parser.LeesRealWaardeActieveElement();
                                }
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.DikteIsolatie))
                                {
                                    dikteIsolatie = XmlParser.Parser.LeesRealWaardeActieveElement();
                                }
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OppervlakteOpslagvat))
                                {
                                    oppervlakteOpslagvat = XmlParser.Parser.LeesRealWaardeActieveElement();
                                }
                            }
                        }

                        // Own collector coefficients are read only when forfaitary values are
                        // switched off; otherwise Rekenwaarden takes them from the tables.
                        if (rekenwaardenForfaitair == false)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.RendementZonnecollector))
                            {
                                rendementZonnecollector = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WarmteverliesCoefficientZonnecollector))
                            {
                                warmteverliesCoefficientZonnecollector = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TempWarmteverliesCoefficientZonnecollector))
                            {
                                tempWarmteverliesCoefficientZonnecollector = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HoekafhankelijkheidsCoefficient))
                            {
                                hoekafhankelijkheidsCoefficient = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WarmteoverdrachtcoefficientWarmtewisselaar))
                            {
                                warmteoverdrachtCoefficientWarmtewisselaar = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                        }
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.RekenmethodeHulpenergie))
                    {
                        methodeHulpenergie = (ZonneEnergieSysteemMethodeHulpenergie)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WarmtetransportPomp))
                    {
                        warmtetransportPomp = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Vorstbeveiliging))
                    {
                        vorstbeveiliging = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    // Forfaitary auxiliary energy needs powers, and the pump and control powers
                    // are read only with eigenwaarden. The uitgebreid branch below needs energies
                    // instead. Values that belong to the method not chosen are not read.
                    if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                    {
                        if (warmtetransportPomp == true)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.RekenwaardenCollectorpomp))
                            {
                                rekenwaardenCollectorpomp = (ZonneEnergieSysteemRekenwaardenCollectorpomp)XmlParser.Parser.LeesIntWaardeActieveElement();
                            }
                            if (rekenwaardenCollectorpomp == ZonneEnergieSysteemRekenwaardenCollectorpomp.eigenwaarden)
                            {
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VermogenCollectorpomp))
                                {
                                    vermogenCollectorpomp = XmlParser.Parser.LeesRealWaardeActieveElement();
                                }
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VermogenPompRegeling))
                                {
                                    vermogenPompRegeling = XmlParser.Parser.LeesRealWaardeActieveElement();
                                }
                            }
                        }

                        if (vorstbeveiliging == true)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VermogenVorstbeveiliging))
                            {
                                vermogenVorstbeveiliging = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                        }
                    }

                    if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.uitgebreid)
                    {
                        if (warmtetransportPomp == true)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HulpenergieCollectorpomp))
                            {
                                hulpenergieCollectorpomp = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                        }

                        if (vorstbeveiliging == true)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HulpenergieVorstbeveiliging))
                            {
                                hulpenergieVorstbeveiliging = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
            }

            if (zonnepaneel == true)
            {
                if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.Zonnepaneel))
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfwijkendeOpbrengstfactor))
                    {
                        afwijkendeOpbrengstfactor = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    // A declared yield factor excludes the building-integration type. The
                    // declaration's number is kept so the generic output can refer to it in the
                    // Bouwintegratietype attribute.
                    if (afwijkendeOpbrengstfactor == true)
                    {
                        KwaliteitsVerklaringOverig verklaring = new KwaliteitsVerklaringOverig(KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Opbrengstfactor);
                        opbrengstfactor = verklaring.OpbrengstFactor;

                        KwaliteitsVerklaringen.Lijst.Verklaringen.Add(verklaring);

                        NrKwaliteitsverklaringOpbrengstfactor = verklaring.Nummer;
                    }
                    else
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BouwIntegratie))
                        {
                            bouwIntegratie = (ZonneEnergieSysteemBouwIntegratie)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PiekVermogenBekend))
                    {
                        piekVermogenBekend = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }

                    // Peak power works like the yield factor. It is taken from a quality
                    // declaration whose number is kept, and the cell type is read only when no
                    // peak power is declared.
                    if (piekVermogenBekend == true)
                    {
                        KwaliteitsVerklaringOverig verklaring = new KwaliteitsVerklaringOverig(KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Piekvermogen);
                        piekVermogen = verklaring.PiekVermogen;

                        KwaliteitsVerklaringen.Lijst.Verklaringen.Add(verklaring);

                        NrKwaliteitsverklaringPiekvermogen = verklaring.Nummer;
                    }
                    else
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TypeCel))
                        {
                            typeCel = (ZonneEnergieSysteemTypeCel)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OppervlaktePanelen))
                    {
                        oppervlaktePanelen = XmlParser.Parser.LeesRealWaardeActieveElement();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
            }

            // Regeneration systems reuse collectorOppervlakte for their area. The annual
            // efficiency is read only when OpgaveJaarrendement is true; otherwise
            // JaarrendementRegeneratie uses the table.
            if (_type == ZonneEnergieSysteemType.regeneratie)
            {
                if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.Regeneratie))
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.CollectorOppervlakte))
                    {
                        collectorOppervlakte = XmlParser.Parser.LeesRealWaardeActieveElement();
                    }

                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OpgaveJaarrendement))
                    {
                        opgaveJaarrendement = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                    if (opgaveJaarrendement == true)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Jaarrendement))
                        {
                            jaarrendement = XmlParser.Parser.LeesRealWaardeActieveElement();
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }
            }

            // The result comes from the shared error handler's IsFataleFout, not from a local
            // flag.
            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Controle op de ingegeven waarden van het zonne-energiesysteem
        /// </summary>
        /// <returns></returns>
        public bool Controle(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
        {
            // Invalid choices are logged as errors: undefined enum values, out-of-range angles and
            // forbidden method combinations. Numeric inputs are clamped into range without a
            // message, so this method changes fields, and calculation methods called afterwards
            // see the clamped values.
            if (_nummer <= 0)
            {
                FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.nummer, "nummer zonne-energiesysteem niet goed opgegeven");
            }

            if (!Enum.IsDefined(typeof(ZonneEnergieSysteemType), _type))
            {
                FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.type, "type zonne-energiesysteem niet goed opgegeven");
            }
            // For zonneenergie, typeZonneboiler is never read and keeps its preheater default, so
            // this non-fatal message (FoutType.fout) is logged whenever such a system is checked.
            if ((_type == ZonneEnergieSysteemType.zonneenergie) || (_type == ZonneEnergieSysteemType.zonnecombi))
            {
                if (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                {
                    FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fout, ZonneEnergieSysteemFoutNummer.berverwarming, "Zonne-energiesysteem: bij een zonne-energiesysteem voor ruimteverwarming wordt uitgegaan van een voorverwarmerzonneboiler. De zonbijdrage van deze systemen is beduidend hoger dan die van geintegreerde naverwarmingssystemen welke meest worden toegepast.");
                }
            }
            if (_type != ZonneEnergieSysteemType.pvsysteem)
            {
                if (pvtSysteem == true)
                {
                    if (!Enum.IsDefined(typeof(ZonneEnergieSysteemTypePVT), typePVT))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.typePVT, "type PVT-systeem niet goed opgegeven");
                    }
                }
            }

            // Orientation 360 is rejected while 0 is accepted, so north has to be given as 0. The
            // slope accepts both 0 and 90.
            if ((orientatie < 0.0) || (orientatie >= 360.0))
            {
                FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.orientatie, "orientatie zonne-energiesysteem niet goed opgegeven");
            }

            if ((hellingshoek < 0.0) || (hellingshoek > 90.0))
            {
                FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.helling, "helling zonne-energiesysteem niet goed opgegeven");
            }

            if ((beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.uitgebreid) || (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.eigenopgave))
            {
                if (schaduwReductieFactor < 0.0)
                {
                    schaduwReductieFactor = 0.0;
                }
                if (schaduwReductieFactor > 1.0)
                {
                    schaduwReductieFactor = 1.0;
                }
            }
            else
            {
                // Covers automatisch as well as the shading choices for which LeesXml set the
                // obstruction type itself; only zijloodrecht also needs a valid column.
                if (!Enum.IsDefined(typeof(Bouwdeel.TypeBelemmering), belemmering))
                {
                    FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.typebelemmering, "type belemmering niet goed opgegeven");
                }
                if (belemmering == Bouwdeel.TypeBelemmering.zijloodrecht)
                {
                    if ((kolomTabel < 1) || (kolomTabel > 6))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.kolomtabel, "kolom beschaduwingstabellen niet goed opgegeven");
                    }
                }
            }

            if (zonnecollector == true)
            {
                if ((Type == ZonneEnergieSysteemType.zonneboiler) || (Type == ZonneEnergieSysteemType.zonnecombi))
                {
                    if (!Enum.IsDefined(typeof(ZonneEnergieSysteemTypeZonneboiler), typeZonneboiler))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.typezonneboiler, "type zonneboiler niet goed opgegeven");
                    }
                }

                // A negative collector area becomes 0. A zonneboiler then fails the method-area
                // rules further down.
                if (collectorOppervlakte < 0.0)
                {
                    collectorOppervlakte = 0.0;
                }

                if (!Enum.IsDefined(typeof(ZonneEnergieSysteemMethode), bepalingsMethode))
                {
                    FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.methode, "bepalingsmethode zonne-energiesysteem niet goed opgegeven");
                }

                if ((pvtSysteem == true) || (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB))
                {
                    if (volumeOpslagvat < 0.0)
                    {
                        volumeOpslagvat = 0.0;
                    }
                }

                if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                {
                    if (volumeNaverwarming < 0.0)
                    {
                        volumeNaverwarming = 0.0;
                    }

                    // The clamp to 0 comes first, so a negative volume also ends up here. Anything
                    // below 0.1 dm3, for example 0.05, counts as not given and logs only a
                    // warning.
                    if (volumeNaverwarming < 0.1)
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.waarschuwing, ZonneEnergieSysteemFoutNummer.volumenaverwarmer,
                                "Zonneboiler met geintegreerde naverwarmer: volume van het naverwarmerdeel niet goed opgegeven. Bijdrage zonne-energiesysteem wordt nu niet goed berekend.");
                    }
                }
                else
                {
                    // A preheater has no afterheater part, so any volume read is discarded and 0
                    // is what the writers see.
                    volumeNaverwarming = 0.0;
                }

                // The cap applies only where volumeOpslagvat is read, that is for PVT or method B.
                // Under method A without PVT the store volume stays 0 and no cap is applied.
                if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                {
                    if ((pvtSysteem == true) || (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB))
                    {
                        if (volumeNaverwarming > volumeOpslagvat)
                        {
                            volumeNaverwarming = volumeOpslagvat;
                        }
                    }
                }

                // Method A only clamps the declared contributions. The collector, cover,
                // afterheater and storage enums are checked only under method B.
                if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA)
                {
                    if (opgaveJaarlijkseZonbijdrage == true)
                    {
                        if (energieAfgifteUitgang < 0.0)
                        {
                            energieAfgifteUitgang = 0.0;
                        }
                        if (naverwarmerBijdrage < 0.0)
                        {
                            naverwarmerBijdrage = 0.0;
                        }
                    }
                }
                else
                {
                    if (!Enum.IsDefined(typeof(ZonneEnergieSysteemTypeCollector), typeCollector))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.typecollector, "type collector zonne-energiesysteem niet goed opgegeven");
                    }

                    if (!Enum.IsDefined(typeof(ZonneEnergieSysteemAfdekking), afdekking))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.afdekking, "afdekking zonne-energiesysteem niet goed opgegeven");
                    }

                    if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                    {
                        if (!Enum.IsDefined(typeof(ZonneEnergieSysteemTypeNaverwarming), typeNaverwarming))
                        {
                            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.naverwarming, "type naverwarming zonne-energiesysteem niet goed opgegeven");
                        }
                    }

                    if (!Enum.IsDefined(typeof(ZonneEnergieSysteemPlaatsOpslagvat), plaatsOpslagvat))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.plaatsopslagvat, "plaatsing opslagvat zonne-energiesysteem niet goed opgegeven");
                    }

                    if (warmteopslagOpgave == true)
                    {
                        if (warmteoverdrachtcoefficient < 0.0)
                        {
                            warmteoverdrachtcoefficient = 0.0;
                        }
                    }
                    else
                    {
                        if (rekenwaardenForfaitair == false)
                        {
                            if (warmtegeleidingscoefficientIsolatie < 0.0)
                            {
                                warmtegeleidingscoefficientIsolatie = 0.0;
                            }
                            if (dikteIsolatie < 0.0)
                            {
                                dikteIsolatie = 0.0;
                            }
                            if (oppervlakteOpslagvat < 0.0)
                            {
                                oppervlakteOpslagvat = 0.0;
                            }
                        }
                    }

                    // Efficiency is limited to 0..1, so 1.2 becomes 1.0. The loss, angle and
                    // exchanger coefficients only get a lower bound of 0.
                    if (rekenwaardenForfaitair == false)
                    {
                        if (rendementZonnecollector < 0.0)
                        {
                            rendementZonnecollector = 0.0;
                        }
                        if (rendementZonnecollector > 1.0)
                        {
                            rendementZonnecollector = 1.0;
                        }
                        if (warmteverliesCoefficientZonnecollector < 0.0)
                        {
                            warmteverliesCoefficientZonnecollector = 0.0;
                        }
                        if (tempWarmteverliesCoefficientZonnecollector < 0.0)
                        {
                            tempWarmteverliesCoefficientZonnecollector = 0.0;
                        }
                        if (hoekafhankelijkheidsCoefficient < 0.0)
                        {
                            hoekafhankelijkheidsCoefficient = 0.0;
                        }
                        if (warmteoverdrachtCoefficientWarmtewisselaar < 0.0)
                        {
                            warmteoverdrachtCoefficientWarmtewisselaar = 0.0;
                        }
                    }
                }

                if (!Enum.IsDefined(typeof(ZonneEnergieSysteemMethodeHulpenergie), methodeHulpenergie))
                {
                    FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.methodehulpenergie, "Zonne-energiesysteem: methode voor bepaling hulpenergie niet goed opgegeven");
                }

                // The clamps follow the same branches as reading: powers under forfaitair,
                // energies under uitgebreid, each only when the pump or frost protection is
                // present.
                if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                {
                    if (warmtetransportPomp == true)
                    {
                        if (!Enum.IsDefined(typeof(ZonneEnergieSysteemRekenwaardenCollectorpomp), rekenwaardenCollectorpomp))
                        {
                            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.rekenwaardenpomp, "Zonne-energiesysteem: rekenwaarden voor het bepalen van het vermogen van de collectorpomp en regeling niet goed opgegeven");
                        }
                        if (rekenwaardenCollectorpomp == ZonneEnergieSysteemRekenwaardenCollectorpomp.eigenwaarden)
                        {
                            if (vermogenCollectorpomp < 0.0)
                            {
                                vermogenCollectorpomp = 0.0;
                            }
                            if (vermogenPompRegeling < 0.0)
                            {
                                vermogenPompRegeling = 0.0;
                            }
                        }
                    }

                    if (vorstbeveiliging == true)
                    {
                        if (vermogenVorstbeveiliging < 0.0)
                        {
                            vermogenVorstbeveiliging = 0.0;
                        }
                    }
                }

                if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.uitgebreid)
                {
                    if (warmtetransportPomp == true)
                    {
                        if (hulpenergieCollectorpomp < 0.0)
                        {
                            hulpenergieCollectorpomp = 0.0;
                        }
                    }

                    if (vorstbeveiliging == true)
                    {
                        if (hulpenergieVorstbeveiliging < 0.0)
                        {
                            hulpenergieVorstbeveiliging = 0.0;
                        }
                    }
                }
            }

            // Panel checks follow the reading rules. Declared values are clamped to 0 or more, and
            // the alternative enum is checked only when no declaration is used.
            if (zonnepaneel == true)
            {
                if (afwijkendeOpbrengstfactor == true)
                {
                    if (opbrengstfactor < 0.0)
                    {
                        opbrengstfactor = 0.0;
                    }
                }
                else
                {
                    if (!Enum.IsDefined(typeof(ZonneEnergieSysteemBouwIntegratie), bouwIntegratie))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.bouwintegratie, "bouwintegratie zonnepaneel niet goed opgegeven");
                    }
                }

                if (piekVermogenBekend == true)
                {
                    if (piekVermogen < 0.0)
                    {
                        piekVermogen = 0.0;
                    }
                }
                else
                {
                    if (!Enum.IsDefined(typeof(ZonneEnergieSysteemTypeCel), typeCel))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.typecel, "type cel zonnepaneel niet goed opgegeven");
                    }
                }

                if (oppervlaktePanelen < 0.0)
                {
                    oppervlaktePanelen = 0.0;
                }
            }

            if (_type == ZonneEnergieSysteemType.regeneratie)
            {
                if (collectorOppervlakte < 0.0)
                {
                    collectorOppervlakte = 0.0;
                }

                // A declared annual efficiency is limited to 0..1, for example 1.05 becomes 1.0,
                // before JaarrendementRegeneratie rounds it.
                if (opgaveJaarrendement == true)
                {
                    if (jaarrendement < 0.0)
                    {
                        jaarrendement = 0.0;
                    }
                    if (jaarrendement > 1.0)
                    {
                        jaarrendement = 1.0;
                    }
                }
            }

            // The method rules depend on type and area. zonneenergie and zonnecombi must use
            // method B. A zonneboiler with method A needs 1.5 to 10 m2, and with method B more
            // than 6 m2. For example, 8 m2 allows both, 5 m2 only A, 12 m2 only B, and 1 m2
            // neither.
            if (_type != ZonneEnergieSysteemType.pvsysteem)
            {
                if (_type != ZonneEnergieSysteemType.regeneratie)
                {
                    if ((_type == ZonneEnergieSysteemType.zonneenergie) && (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.methode, "bepalingsmethode a voor zonbijdrage ruimteverwarming niet toegestaan");
                    }
                    if (_type == ZonneEnergieSysteemType.zonneboiler)
                    {
                        if ((collectorOppervlakte > 10.0) && (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA))
                        {
                            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.methode, "bepalingsmethode a voor zonbijdrage zonneboiler groter dan 10 m2 niet toegestaan");
                        }
                        if ((collectorOppervlakte <= 6.0) && (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB))
                        {
                            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.methode, "bepalingsmethode b voor zonbijdrage zonneboiler kleiner gelijk aan 6 m2 niet toegestaan");
                        }
                        if ((bepalingsMethode == ZonneEnergieSysteemMethode.methodeA) && (collectorOppervlakte < 1.5))
                        {
                            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.collectoroppervlakte, "collectoroppervlakte kleiner dan 1.5 m2 opgegeven voor bepalingsmethode a zonbijdrage zonneboiler");
                        }
                    }
                    if ((_type == ZonneEnergieSysteemType.zonnecombi) && (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA))
                    {
                        FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, ZonneEnergieSysteemFoutNummer.methode, "bepalingsmethode a voor zonbijdrage zonnecombisystemen niet toegestaan");
                    }
                }
            }

            // As in LeesXml, the outcome is the shared handler's fatal flag after all checks have
            // logged their messages.
            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Schrijf xml-gegevens zonne-energiesysteem
        /// </summary>
        /// <returns></returns>
        public bool SchrijfXml(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
        {
            // Follows the branching of LeesXml, so only elements relevant to the chosen type and
            // methods are written. Values that LeesXml takes from quality declarations are written
            // here as plain values. Derived values that LeesXml does not read are added at the
            // end: IsZonnecollector, IsZonnepaneel, CodeOrientatie, Fshoban, Spv and Rfpv.
            var xmle = XmlParser.Parser;
            if (xmle.SchrijfElement("ZonneEnergieSysteem"))
            {
                xmle.VoegAttribuutToe(EigenschapNamen.AttNummer, _nummer.ToString());
                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, _nummer);

                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)_type);

                if ((_type == ZonneEnergieSysteemType.zonneboiler) || (_type == ZonneEnergieSysteemType.zonnecombi))
                {
                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeZonneboiler, (int)typeZonneboiler);
                }

                if (_type != ZonneEnergieSysteemType.pvsysteem)
                {
                    if (_type != ZonneEnergieSysteemType.regeneratie)
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PVTSysteem, pvtSysteem);
                        if (pvtSysteem == true)
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypePVT, (int)typePVT);
                        }
                    }
                }

                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Orientatie, orientatie);
                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Hellingshoek, hellingshoek);

                // Mirrors the shading branch of LeesXml: the user factor for uitgebreid or
                // eigenopgave, and otherwise the obstruction type, plus the column for
                // zijloodrecht.
                if ((beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.uitgebreid) || (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.eigenopgave))
                {
                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SchaduwReductieFactor, schaduwReductieFactor);
                }
                else
                {
                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeBelemmering, (int)belemmering);
                    if (belemmering == Bouwdeel.TypeBelemmering.zijloodrecht)
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.KolomTabel, kolomTabel);
                    }
                }

                if (zonnecollector == true)
                {
                    // Like reading, the child block is closed with MaakOuderActief only inside the
                    // if that opened it.
                    if (xmle.SchrijfElement(EigenschapNamen.Zonnecollector))
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CollectorOppervlakte, collectorOppervlakte);
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ZonnekeurLabel, zonnekeurLabel);
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BepalingsMethode, (int)bepalingsMethode);
                        if ((pvtSysteem == true) || (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB))
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VolumeOpslagvat, volumeOpslagvat);
                        }
                        if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VolumeNaverwarming, volumeNaverwarming);
                        }
                        if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA)
                        {
                            if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PlaatsOpslagvat, (int)plaatsOpslagvat);
                            }
                        }
                        else
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PlaatsOpslagvat, (int)plaatsOpslagvat);
                        }
                        if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA)
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OpgaveJaarlijkseZonbijdrage, opgaveJaarlijkseZonbijdrage);
                            if (opgaveJaarlijkseZonbijdrage == true)
                            {
                                if (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                                {
                                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieafgifteUitgang, energieAfgifteUitgang);
                                }
                                if ((typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.zonneboilergas) || (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.zonneboilerelek))
                                {
                                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NaverwarmerBijdrage, naverwarmerBijdrage);
                                }
                            }
                        }
                        else
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeCollector, (int)typeCollector);
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Afdekking, (int)afdekking);
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SpectraalSelectief, spectraalSelectief);
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LeidingenGeisoleerd, leidingenGeisoleerd);
                            if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeNaverwarming, (int)typeNaverwarming);
                            }
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PlaatsOpslagvat, (int)plaatsOpslagvat);
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RekenwaardenForfaitair, rekenwaardenForfaitair);
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WarmteopslagOpgave, warmteopslagOpgave);
                            if (warmteopslagOpgave == true)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Warmteoverdrachtcoefficient, warmteoverdrachtcoefficient);
                            }
                            else
                            {
                                if (rekenwaardenForfaitair == false)
                                {
                                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WarmtegeleidingscoefficientIsolatie, warmtegeleidingscoefficientIsolatie);
                                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.DikteIsolatie, dikteIsolatie);
                                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OppervlakteOpslagvat, oppervlakteOpslagvat);
                                }
                            }
                            if (rekenwaardenForfaitair == false)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RendementZonnecollector, rendementZonnecollector);
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WarmteverliesCoefficientZonnecollector, warmteverliesCoefficientZonnecollector);
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TempWarmteverliesCoefficientZonnecollector, tempWarmteverliesCoefficientZonnecollector);
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HoekafhankelijkheidsCoefficient, hoekafhankelijkheidsCoefficient);
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WarmteoverdrachtcoefficientWarmtewisselaar, warmteoverdrachtCoefficientWarmtewisselaar);
                            }
                        }
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RekenmethodeHulpenergie, (int)methodeHulpenergie);
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WarmtetransportPomp, warmtetransportPomp);
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Vorstbeveiliging, vorstbeveiliging);
                        if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                        {
                            if (warmtetransportPomp == true)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RekenwaardenCollectorpomp, (int)rekenwaardenCollectorpomp);
                                if (rekenwaardenCollectorpomp == ZonneEnergieSysteemRekenwaardenCollectorpomp.eigenwaarden)
                                {
                                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VermogenCollectorpomp, vermogenCollectorpomp);
                                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VermogenPompRegeling, vermogenPompRegeling);
                                }
                            }
                            if (vorstbeveiliging == true)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VermogenVorstbeveiliging, vermogenVorstbeveiliging);
                            }
                        }
                        if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.uitgebreid)
                        {
                            if (warmtetransportPomp == true)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HulpenergieCollectorpomp, hulpenergieCollectorpomp);
                            }
                            if (vorstbeveiliging == true)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HulpenergieVorstbeveiliging, hulpenergieVorstbeveiliging);
                            }
                        }
                        xmle.MaakOuderActief();
                    }
                }

                if (zonnepaneel == true)
                {
                    if (xmle.SchrijfElement(EigenschapNamen.Zonnepaneel))
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfwijkendeOpbrengstfactor, afwijkendeOpbrengstfactor);
                        if (afwijkendeOpbrengstfactor == true)
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Opbrengstfactor, opbrengstfactor);
                        }
                        else
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BouwIntegratie, (int)bouwIntegratie);
                        }

                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PiekVermogenBekend, piekVermogenBekend);
                        if (piekVermogenBekend == true)
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PiekVermogen, piekVermogen);
                        }
                        else
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeCel, (int)typeCel);
                        }

                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OppervlaktePanelen, oppervlaktePanelen);
                        xmle.MaakOuderActief();
                    }
                }

                if (_type == ZonneEnergieSysteemType.regeneratie)
                {
                    if (xmle.SchrijfElement(EigenschapNamen.Regeneratie))
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CollectorOppervlakte, collectorOppervlakte);

                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OpgaveJaarrendement, opgaveJaarrendement);
                        if (opgaveJaarrendement == true)
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Jaarrendement, jaarrendement);
                        }
                        xmle.MaakOuderActief();
                    }
                }

                xmle.SchrijfElementMetWaardeZonderActivatie("IsZonnecollector", zonnecollector);
                xmle.SchrijfElementMetWaardeZonderActivatie("IsZonnepaneel", zonnepaneel);

                // Uses bdo, so it reflects BepaalOrientatieHelling only if that has run. Both
                // horizontal members get no compass letters, and each sector gets its own code.
                switch (bdo)
                {
                    case Bouwdeel.BouwdeelOrientatie.hor:
                    case Bouwdeel.BouwdeelOrientatie.hor180:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.N:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "N");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.NO:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "NO");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.O:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "O");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.ZO:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "ZO");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.Z:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "Z");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.ZW:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "ZW");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.W:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "W");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.NW:
                        xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CodeOrientatie, "NW");
                        break;
                }

                xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Fshoban, fshoban);

                // Spv and Rfpv are set from outside this class and are written only for systems
                // with panels.
                if (zonnepaneel==true)
                {
                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Spv, spv);
                    xmle.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Rfpv, rfpv);
                }

                xmle.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Schrijf xml-gegevens invoerbestand generiek
        /// </summary>
        /// <returns></returns>
        public bool SchrijfInvoerGeneriekeXml()
        {
            // Writes the system in a separate generic input format with its own element names and
            // text codes instead of enum numbers. Several values come from earlier calculations:
            // bdo, fshoban, isol, the cached Rekenwaarden copies, ppump and pctr. Those steps
            // therefore need to run before this writer.
            var xmle = XmlParser.Parser;
            if (xmle.SchrijfElement("ZonneEnergiesysteem"))
            {
                // Invariant culture keeps the id and description free of locale-specific digit
                // formatting.
                xmle.VoegAttribuutToe("id", _nummer.ToString(CultureInfo.InvariantCulture));

                xmle.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Zonne-energiesysteem " + _nummer.ToString(CultureInfo.InvariantCulture));

                // PV systems report panel area. Every other type reports the collector area,
                // including regeneratie and PVT systems, which also have a panel area.
                if (_type == ZonneEnergieSysteemType.pvsysteem)
                {
                    xmle.SchrijfElementMetWaardeZonderActivatie("A", oppervlaktePanelen);
                }
                else
                {
                    xmle.SchrijfElementMetWaardeZonderActivatie("A", collectorOppervlakte);
                }

                // The cast truncates toward zero, so 37.8 degrees is written as 37.
                int helling = (int)hellingshoek;
                xmle.SchrijfElementMetWaardeZonderActivatie("Helling", helling);

                switch (bdo)
                {
                    case Bouwdeel.BouwdeelOrientatie.N:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "N");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.NO:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "NO");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.O:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "O");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.ZO:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "ZO");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.Z:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "Z");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.ZW:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "ZW");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.W:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "W");
                        break;
                    case Bouwdeel.BouwdeelOrientatie.NW:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "NW");
                        break;
                    // Horizontal positions have no compass sector and are reported as Z here,
                    // whereas SchrijfXml gives them no code.
                    case Bouwdeel.BouwdeelOrientatie.hor:
                    case Bouwdeel.BouwdeelOrientatie.hor180:
                        xmle.SchrijfElementMetWaardeZonderActivatie("Orientatie", "Z");
                        break;
                }

                // The generic format has separate factors for heat and cold, and both receive the
                // same fshoban.
                xmle.SchrijfElementMetWaardeZonderActivatie("BeschaduwingsreductiefactorWarmte", fshoban);
                xmle.SchrijfElementMetWaardeZonderActivatie("BeschaduwingsreductiefactorKoude", fshoban);

                if (zonnecollector == true)
                {
                    if ((pvtSysteem == true) || (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB))
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie("Vsto", volumeOpslagvat);
                    }

                    xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("MethodeBbijlageI", (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB) ? true : false);

                    if ((_type == ZonneEnergieSysteemType.zonneboiler) || (_type == ZonneEnergieSysteemType.zonnecombi))
                    {
                        switch (typeZonneboiler)
                        {
                            case ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler:
                                xmle.SchrijfElementMetWaardeZonderActivatie("TypeVerwarming", "Voor");
                                break;
                            case ZonneEnergieSysteemTypeZonneboiler.zonneboilergas:
                                xmle.SchrijfElementMetWaardeZonderActivatie("TypeVerwarming", "NaGas");
                                break;
                            case ZonneEnergieSysteemTypeZonneboiler.zonneboilerelek:
                                xmle.SchrijfElementMetWaardeZonderActivatie("TypeVerwarming", "NaElektr");
                                break;
                        }
                    }

                    if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB)
                    {
                        switch (plaatsOpslagvat)
                        {
                            case ZonneEnergieSysteemPlaatsOpslagvat.verwarmd:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Warmteopslag", "Verwarmd");
                                break;
                            case ZonneEnergieSysteemPlaatsOpslagvat.onverwarmd:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Warmteopslag", "Onverwarmd");
                                break;
                            case ZonneEnergieSysteemPlaatsOpslagvat.buiten:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Warmteopslag", "Buiten");
                                break;
                        }
                    }

                    xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("Zonnekeur", zonnekeurLabel);

                    if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA)
                    {
                        xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("QWsol45zuidAnForf", opgaveJaarlijkseZonbijdrage);
                    }

                    if (warmtetransportPomp == true)
                    {
                        // Forfaitair is reported only when both the auxiliary method and the pump
                        // values are forfaitary. Any other combination with a pump, including
                        // uitgebreid, reports Eigen waarden, and without a pump the value is left
                        // blank.
                        if ((methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair) && (rekenwaardenCollectorpomp == ZonneEnergieSysteemRekenwaardenCollectorpomp.forfaitair))
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie("VermogenCollectorpomp", "Forfaitair");
                        }
                        else
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie("VermogenCollectorpomp", "Eigen waarden");
                        }
                    }
                    else
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie("VermogenCollectorpomp", "");
                    }

                    // With forfaitary values the type code follows collector type, cover and
                    // selectivity. For example, vlakkeplaat with kunststof and selective gives
                    // PlaatGlasKunstWelSpectraal. With own values the code is
                    // Kwaliteitsverklaring. A flat plate with an undefined cover writes no
                    // Collectortype.
                    if (rekenwaardenForfaitair == true)
                    {
                        if (typeCollector == ZonneEnergieSysteemTypeCollector.vlakkeplaat)
                        {
                            switch (afdekking)
                            {
                                case ZonneEnergieSysteemAfdekking.geen:
                                    xmle.SchrijfElementMetWaardeZonderActivatie("Collectortype", "PlaatGeenAfdekking");
                                    break;
                                case ZonneEnergieSysteemAfdekking.glas:
                                case ZonneEnergieSysteemAfdekking.kunststof:
                                    if (spectraalSelectief == true)
                                    {
                                        xmle.SchrijfElementMetWaardeZonderActivatie("Collectortype", "PlaatGlasKunstWelSpectraal");
                                    }
                                    else
                                    {
                                        xmle.SchrijfElementMetWaardeZonderActivatie("Collectortype", "PlaatGlasKunstNietSpectraal");
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            xmle.SchrijfElementMetWaardeZonderActivatie("Collectortype", "Vacuumbuis");
                        }
                    }
                    else
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie("Collectortype", "Kwaliteitsverklaring");
                    }

                    // Months not filled by SetOpvallendeZonnestraling stay 0 from the constructor.
                    xmle.SchrijfElementMetWaardeZonderActivatie("Isol", UitvoerClass.Maandwaarden(0.0, isol));

                    if ((bepalingsMethode==ZonneEnergieSysteemMethode.methodeB) && (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler))
                    {
                        xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("NaverwOpNachtstroom", (typeNaverwarming == ZonneEnergieSysteemTypeNaverwarming.elektrischnacht) ? true : false);
                    }

                    if (nummerTapwaterSysteem > 0)
                    {
                        if (xmle.SchrijfElement("GekoppeldTapwatersysteem"))
                        {
                            xmle.VoegAttribuutToe("ref", nummerTapwaterSysteem.ToString());
                            xmle.MaakOuderActief();
                        }
                    }

                    if (nummerVerwarmingsSysteem > 0)
                    {
                        if (xmle.SchrijfElement("GekoppeldVerwarmingssysteem"))
                        {
                            xmle.VoegAttribuutToe("ref", nummerVerwarmingsSysteem.ToString());
                            xmle.MaakOuderActief();
                        }
                    }

                    if ((pvtSysteem == true) || (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB))
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie("VolumeOpslagvat", volumeOpslagvat);
                    }
                    if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie("Vbu", volumeNaverwarming);
                    }

                    // Method A writes the declared contribution as QL for a preheater or QauxNet
                    // otherwise. Method B writes the insulation, area and collector values from
                    // the last Rekenwaarden call.
                    if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA)
                    {
                        if (opgaveJaarlijkseZonbijdrage == true)
                        {
                            if (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie("QL", energieAfgifteUitgang);
                            }
                            else
                            {
                                xmle.SchrijfElementMetWaardeZonderActivatie("QauxNet", naverwarmerBijdrage);
                            }
                        }
                    }
                    else
                    {
                        xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("HStoForfaitair", warmteopslagOpgave ? false : true);

                        xmle.SchrijfElementMetWaardeZonderActivatie("LambdaIso", lisoR);
                        xmle.SchrijfElementMetWaardeZonderActivatie("dIso", disoR);

                        xmle.SchrijfElementMetWaardeZonderActivatie("Asto", AstoR);

                        xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("LeidTusWarmteopslagEnCollGeisoleerd", leidingenGeisoleerd);
                        xmle.SchrijfElementMetWaardeZonderActivatie("n0", n0R);
                        xmle.SchrijfElementMetWaardeZonderActivatie("a1", a1R);
                        xmle.SchrijfElementMetWaardeZonderActivatie("a2", a2R);
                        xmle.SchrijfElementMetWaardeZonderActivatie("IAM", IAMR);
                        xmle.SchrijfElementMetWaardeZonderActivatie("nLoop", nloopR);

                        xmle.SchrijfElementMetWaardeZonderActivatie("UstoHx", UstoHxR);
                    }

                    xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("VorstbeveilingAanwezig", vorstbeveiliging);
                    // Powers are written only for the forfaitary method, where HulpEnergie uses
                    // them. Ppump and Pctr are the values HulpEnergie stored and stay 0 until it
                    // has run.
                    if (vorstbeveiliging && methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie("Pdefrost", vermogenVorstbeveiliging);
                    }

                    if (warmtetransportPomp && methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                    {
                        xmle.SchrijfElementMetWaardeZonderActivatie("Ppump", ppump);
                        xmle.SchrijfElementMetWaardeZonderActivatie("Pctr", pctr);
                    }

                }
                
                if (zonnepaneel == true)
                {
                    xmle.SchrijfElementMetWaardeZonderActivatie("Spv", spv);

                    // A declared yield factor is written as a reference to its quality declaration
                    // number, through an attribute, instead of a type code.
                    if (afwijkendeOpbrengstfactor==true)
                    {
                        int nr = NrKwaliteitsverklaringOpbrengstfactor;
                        string str = nr.ToString(CultureInfo.InvariantCulture);
                        xmle.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Bouwintegratietype", "kwaliteitsverklaring", str, "Kwaliteitsverklaring");
                    }
                    else
                    {
                        switch (bouwIntegratie)
                        {
                            case ZonneEnergieSysteemBouwIntegratie.nietgeventileerd:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Bouwintegratietype", "NietGeventileerd");
                                break;
                            case ZonneEnergieSysteemBouwIntegratie.matiggeventileerd:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Bouwintegratietype", "MatigGeventileerd");
                                break;
                            case ZonneEnergieSysteemBouwIntegratie.sterkgeventileerd:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Bouwintegratietype", "SterkGeventileerd");
                                break;
                        }
                    }
                 
                    xmle.SchrijfElementMetWaardeZonderActivatie("RFpv", rfpv);

                    // A declared peak power is likewise written as a reference to its declaration;
                    // otherwise the cell type is mapped to a Paneeltype text.
                    if (piekVermogenBekend==true)
                    {
                        string str = NrKwaliteitsverklaringPiekvermogen.ToString(CultureInfo.InvariantCulture);
                        xmle.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Paneeltype", "kwaliteitsverklaring", str, "Kwaliteitsverklaring");
                    }
                    else
                    {
                        switch (typeCel)
                        {
                            case ZonneEnergieSysteemTypeCel.monokristallijn:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Paneeltype", "Monokristalijn");
                                break;
                            case ZonneEnergieSysteemTypeCel.multikristallijn:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Paneeltype", "Multikristalijn");
                                break;
                            case ZonneEnergieSysteemTypeCel.amorf:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Paneeltype", "AmorfEnkelvJunctie");
                                break;
                            case ZonneEnergieSysteemTypeCel.multijunctie:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Paneeltype", "AmorfMultiJunctie");
                                break;
                            case ZonneEnergieSysteemTypeCel.koperindium:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Paneeltype", "KoperGallium");
                                break;
                            case ZonneEnergieSysteemTypeCel.cadmiumtelluride:
                                xmle.SchrijfElementMetWaardeZonderActivatie("Paneeltype", "Cadmium");
                                break;
                        }
                    }
                }

                // The PVT flags are written for the same types that LeesXml reads them for:
                // everything except pvsysteem and regeneratie.
                if (_type != ZonneEnergieSysteemType.pvsysteem)
                {
                    if (_type != ZonneEnergieSysteemType.regeneratie)
                    {
                        xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("PVTsysteem", pvtSysteem);
                        if (pvtSysteem==true)
                        {
                            xmle.SchrijfElementMetWaardeTrueFalseZonderActivatie("PVTafgedekt", (typePVT == ZonneEnergieSysteemTypePVT.enkelafgedekt) ? true : false);
                        }
                    }
                }
                xmle.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout() == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a fixed-width, human-readable report of the input to writer, using culture for
        /// most numbers. It reports no errors and returns true. The orientation code, shading
        /// factor and pump powers it prints come from earlier calculation steps.
        /// </summary>
        public bool SchrijfTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture, Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
        {
            writer.WriteLine("Zonne-energiesysteem {0}", _nummer);
            writer.Write("  Type                            : ");
            // Only a zonneboiler prints its subtype; a zonnecombi gets a single generic line even
            // though it also has a TypeZonneboiler.
            if (_type == ZonneEnergieSysteemType.zonneboiler)
            {
                if (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                {
                    writer.WriteLine("voorverwarmer zonneboiler");
                }
                if (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.zonneboilergas)
                {
                    writer.WriteLine("zonneboiler met geintegreerde gas gestookte naverwarming");
                }
                if (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.zonneboilerelek)
                {
                    writer.WriteLine("zonneboiler met geintegreerde elektrische naverwarming");
                }
            }
            if (_type == ZonneEnergieSysteemType.zonnecombi)
            {
                writer.WriteLine("zonnecombisysteem (verwarming en tapwater)");
            }
            if (_type == ZonneEnergieSysteemType.zonneenergie)
            {
                writer.WriteLine("zonne-energiesysteem (verwarming)");
            }
            if (_type == ZonneEnergieSysteemType.pvsysteem)
            {
                writer.WriteLine("zonnestroomsysteem (PV)");
            }
            if (_type == ZonneEnergieSysteemType.regeneratie)
            {
                writer.WriteLine("zonne-energiesysteem voor regeneratie");
            }
            writer.Write("  Orientatie                      : {0} gr", orientatie);
            // The compass code comes from bdo. The two horizontal members add nothing after the
            // degrees.
            if (bdo == Bouwdeel.BouwdeelOrientatie.hor)
            {
                writer.Write(" {0}", "");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.N)
            {
                writer.Write(" {0}", " (N)");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.NO)
            {
                writer.Write(" {0}", " (NO)");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.O)
            {
                writer.Write(" {0}", " (O)");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.ZO)
            {
                writer.Write(" {0}", " (ZO)");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.Z)
            {
                writer.Write(" {0}", " (Z)");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.ZW)
            {
                writer.Write(" {0}", " (ZW)");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.W)
            {
                writer.Write(" {0}", " (W)");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.NW)
            {
                writer.Write(" {0}", " (NW)");
            }
            if (bdo == Bouwdeel.BouwdeelOrientatie.hor180)
            {
                writer.Write(" {0}", "");
            }
            writer.WriteLine();
            writer.WriteLine("  Hellingshoek                    : {0} gr", hellingshoek);
            writer.Write("  Beschaduwingsreductiefactor     : {0}", String.Format(culture, "{0,5:N2}", fshoban));
            // The obstruction label is printed only when the factor came from a table, not when
            // the user supplied it.
            if ((beschaduwingsreductieFactoren != Gebouw.OpgaveBeschaduwing.uitgebreid) && (beschaduwingsreductieFactoren != Gebouw.OpgaveBeschaduwing.eigenopgave))
            {
                if (belemmering == Bouwdeel.TypeBelemmering.minimaal)
                {
                    writer.Write(" ({0})", "minimaal");
                }
                if (belemmering == Bouwdeel.TypeBelemmering.constantehoogte)
                {
                    writer.Write(" ({0})", "constant");
                }
                if (belemmering == Bouwdeel.TypeBelemmering.overstekevenwijdig)
                {
                    writer.Write(" ({0})", "overstek");
                }
                if (belemmering == Bouwdeel.TypeBelemmering.zijloodrecht)
                {
                    writer.Write(" ({0})", "zij");
                }
                if (belemmering == Bouwdeel.TypeBelemmering.volledig)
                {
                    writer.Write(" ({0})", "volledig");
                }
                if (belemmering == Bouwdeel.TypeBelemmering.conservatief)
                {
                    writer.Write(" ({0})", "conservatief");
                }
            }
            writer.WriteLine();
            if (_type != ZonneEnergieSysteemType.pvsysteem)
            {
                if (_type != ZonneEnergieSysteemType.regeneratie)
                {
                    writer.WriteLine("  PVT-systeem                     : {0}", pvtSysteem ? "ja" : "nee");
                    if (pvtSysteem == true)
                    {
                        writer.WriteLine("  type PVT-systeem                : {0}", (typePVT == ZonneEnergieSysteemTypePVT.enkelafgedekt) ? "enkel glas afgedekt" : "onafgedekt");
                    }
                }
            }
            if (zonnecollector == true)
            {
                writer.WriteLine("  Zonnecollector");
                writer.WriteLine("    Collectoroppervlakte          : {0} m2", collectorOppervlakte.ToString("#0.00", culture));
                writer.WriteLine("    Bepalingsmethode zonbijdrage  : {0}", (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA) ? "methode a" : "methode b");
                if ((pvtSysteem == true) || (bepalingsMethode == ZonneEnergieSysteemMethode.methodeB))
                {
                    writer.WriteLine("    Volume opslagvat              : {0} dm3", volumeOpslagvat.ToString("#0.00", culture));
                }
                // The store location is printed only for systems with an integrated afterheater,
                // even though method B also uses it for a preheater.
                if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                {
                    writer.WriteLine("    Volume naverwarmerdeel        : {0} dm3", volumeNaverwarming.ToString("#0.00", culture));
                    switch (plaatsOpslagvat)
                    {
                        case ZonneEnergieSysteemPlaatsOpslagvat.buiten:
                            writer.WriteLine("    Locatie warmteopslag          : {0}", "buiten");
                            break;
                        case ZonneEnergieSysteemPlaatsOpslagvat.onverwarmd:
                            writer.WriteLine("    Locatie warmteopslag          : {0}", "onverwarmde ruimte");
                            break;
                        case ZonneEnergieSysteemPlaatsOpslagvat.verwarmd:
                            writer.WriteLine("    Locatie warmteopslag          : {0}", "verwarmde ruimte");
                            break;
                    }
                }
                if (bepalingsMethode == ZonneEnergieSysteemMethode.methodeA)
                {
                    if (opgaveJaarlijkseZonbijdrage == true)
                    {
                        if (typeZonneboiler == ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                        {
                            writer.WriteLine("    Energieafgifte uitgang        : {0} MJ", energieAfgifteUitgang.ToString("#0", culture));
                        }
                        else
                        {
                            writer.WriteLine("    Naverwarmerbijdrage           : {0} MJ", naverwarmerBijdrage.ToString("#0", culture));
                        }
                    }
                    else
                    {
                        writer.WriteLine("    Kwaliteitskeurmerk Zonnekeur  : {0}", zonnekeurLabel ? "ja" : "nee");
                    }
                }
                else
                {
                    writer.WriteLine("    Kwaliteitskeurmerk Zonnekeur  : {0}", zonnekeurLabel ? "ja" : "nee");
                    if (typeCollector == ZonneEnergieSysteemTypeCollector.vlakkeplaat)
                    {
                        writer.WriteLine("    Collectortype                 : {0}", "vlakke plaat");
                    }
                    else
                    {
                        writer.WriteLine("    Collectortype                 : {0}", "vacuumbuis");
                    }
                    switch (afdekking)
                    {
                        case ZonneEnergieSysteemAfdekking.geen:
                            writer.WriteLine("    Afdekking                     : {0}", "geen");
                            break;
                        case ZonneEnergieSysteemAfdekking.glas:
                            writer.WriteLine("    Afdekking                     : {0}", "glas");
                            break;
                        case ZonneEnergieSysteemAfdekking.kunststof:
                            writer.WriteLine("    Afdekking                     : {0}", "kunststof");
                            break;
                    }
                    writer.WriteLine("    Spectraal selectief           : {0}", spectraalSelectief ? "ja" : "nee");

                    writer.WriteLine("    Leiding warmteopslag-collector: {0}", leidingenGeisoleerd ? "geisoleerd" : "ongeisoleerd");
                    if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                    {
                        switch (typeNaverwarming)
                        {
                            case ZonneEnergieSysteemTypeNaverwarming.indirectgas:
                                writer.WriteLine("    Type naverwarming             : {0}", "indirect met gas gestookt");
                                break;
                            case ZonneEnergieSysteemTypeNaverwarming.elektrisch24:
                                writer.WriteLine("    Type naverwarming             : {0}", "24-uurs elektrisch");
                                break;
                            case ZonneEnergieSysteemTypeNaverwarming.elektrischnacht:
                                writer.WriteLine("    Type naverwarming             : {0}", "elektrisch op nachtstroom");
                                break;
                        }
                    }
                    // Only the forfaitary case prints a line here; own values appear as the
                    // individual coefficients further down.
                    if (rekenwaardenForfaitair == true)
                    {
                        writer.WriteLine("    Rekenwaarden voor rendement   : {0}", "forfaitair");
                    }
                    if (warmteopslagOpgave == true)
                    {
                        writer.WriteLine("    Warmteoverdrachtcoef. opslag  : {0} W/K", String.Format(culture, "{0,5:N1}", warmteoverdrachtcoefficient));
                    }
                    else
                    {
                        if (rekenwaardenForfaitair == false)
                        {
                            writer.WriteLine("    Warmtegeleid. coef. isolatie  : {0} W/m.K", String.Format(culture, "{0,6:N3}", warmtegeleidingscoefficientIsolatie));
                            writer.WriteLine("    Dikte isolatiemateriaal       : {0} m", String.Format(culture, "{0,6:N3}", dikteIsolatie));
                            writer.WriteLine("    Opp. opslagvat zonder isolatie: {0} m2", String.Format(culture, "{0,6:N3}", oppervlakteOpslagvat));
                        }
                    }
                    if (rekenwaardenForfaitair == false)
                    {
                        writer.WriteLine("    Rendement zonnecollector      : {0}", String.Format(culture, "{0,6:N3}", rendementZonnecollector));
                        writer.WriteLine("    Warmteverliescoef. collector  : {0} W/K.m2", String.Format(culture, "{0,6:N2}", warmteverliesCoefficientZonnecollector));
                        writer.WriteLine("    Temp. afhankelijke deel       : {0} W/K2.m2", String.Format(culture, "{0,6:N2}", tempWarmteverliesCoefficientZonnecollector));
                        writer.WriteLine("    Hoekafhankelijkheidscoef.     : {0}", String.Format(culture, "{0,6:N3}", hoekafhankelijkheidsCoefficient));
                        writer.WriteLine("    Warmteoverdrachtcoef. ww      : {0,6:N3}", warmteoverdrachtCoefficientWarmtewisselaar);
                    }
                }
                writer.WriteLine("    Warmtetransport met pomp      : {0}", warmtetransportPomp ? "ja" : "nee");
                if (warmtetransportPomp == true)
                {
                    // The forfaitary branch prints the powers HulpEnergie actually used (ppump and
                    // pctr), so the report shows 0 when HulpEnergie has not run.
                    if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                    {
                        writer.WriteLine("      Vermogen collectorpomp      : {0} W", String.Format(culture, "{0,5:N1}", ppump));
                        writer.WriteLine("      Vermogen collectorpompreg.  : {0} W", String.Format(culture, "{0,5:N1}", pctr));
                    }
                    else
                    {
                        writer.WriteLine("      Hulpenergie collectorpomp   : {0} MJ", String.Format(culture, "{0,5:N0}", hulpenergieCollectorpomp));
                    }
                }
                writer.WriteLine("    Vorstbescherming (elektrisch) : {0}", vorstbeveiliging ? "ja" : "nee");
                if (vorstbeveiliging == true)
                {
                    if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                    {
                        writer.WriteLine("      Elektrisch vermogen         : {0} W", String.Format(culture, "{0,5:N1}", vermogenVorstbeveiliging));
                    }
                    else
                    {
                        writer.WriteLine("      Hulpenergie vorstbeveiliging: {0} MJ", String.Format(culture, "{0,5:N0}", hulpenergieVorstbeveiliging));
                    }
                }
            }
            if (zonnepaneel == true)
            {
                writer.WriteLine("  Zonnepaneel");
                // The panel area goes through the writer's own format provider, not through
                // culture like most other numbers.
                writer.WriteLine("    Paneeloppervlakte             : {0} m2", oppervlaktePanelen);
                if (afwijkendeOpbrengstfactor == true)
                {
                    writer.WriteLine("    Opbrengstfactor               : {0}", String.Format(culture, "{0,5:N2}", opbrengstfactor));
                }
                else
                {
                    switch (bouwIntegratie)
                    {
                        case ZonneEnergieSysteemBouwIntegratie.nietgeventileerd:
                            writer.WriteLine("    Wijze van bouwintegratie      : {0}", "niet geventileerd");
                            break;
                        case ZonneEnergieSysteemBouwIntegratie.matiggeventileerd:
                            writer.WriteLine("    Wijze van bouwintegratie      : {0}", "matig geventileerd");
                            break;
                        case ZonneEnergieSysteemBouwIntegratie.sterkgeventileerd:
                            writer.WriteLine("    Wijze van bouwintegratie      : {0}", "sterk geventileerd");
                            break;
                    }
                }
                if (piekVermogenBekend == true)
                {
                    writer.WriteLine("    Piekvermogen                  : {0} W/m2", String.Format(culture, "{0,6:N2}", piekVermogen));
                }
                else
                {
                    switch (typeCel)
                    {
                        case ZonneEnergieSysteemTypeCel.monokristallijn:
                            writer.WriteLine("    Type cel                      : {0}", "monokristallijn silicium");
                            break;
                        case ZonneEnergieSysteemTypeCel.multikristallijn:
                            writer.WriteLine("    Type cel                      : {0}", "multikristallijn silicium");
                            break;
                        case ZonneEnergieSysteemTypeCel.amorf:
                            writer.WriteLine("    Type cel                      : {0}", "amorf silicium zonnecel met enkelvoudige junctie");
                            break;
                        case ZonneEnergieSysteemTypeCel.multijunctie:
                            writer.WriteLine("    Type cel                      : {0}", "multi-junctie op amorf silicium gebaseerde zonnecellen");
                            break;
                        case ZonneEnergieSysteemTypeCel.koperindium:
                            writer.WriteLine("    Type cel                      : {0}", "koper-indium/gallium-diselenide");
                            break;
                        case ZonneEnergieSysteemTypeCel.cadmiumtelluride:
                            writer.WriteLine("    Type cel                      : {0}", "cadmiumtelluride");
                            break;
                    }
                }
            }
            writer.WriteLine();
            return true;
        }

        /// <summary>
        /// Bepaal de orientatie en helling van de zonnecollector als enum waarden
        /// </summary>
        public void BepaalOrientatieHelling()
        {
            // Both outputs are reset first, so a later call with changed angles does not keep an
            // old sector.
            bdo = Bouwdeel.BouwdeelOrientatie.hor;
            bdh = Bouwdeel.BouwdeelHelling.helling0;

            // A slope equal to 0 according to Afronding.WaardeGelijk is horizontal whatever the
            // orientation, so both loops are skipped.
            if (Afronding.WaardeGelijk(hellingshoek, 0.0))
            {
                bdo = Bouwdeel.BouwdeelOrientatie.hor;
                bdh = Bouwdeel.BouwdeelHelling.helling0;
                return;
            }

            // Sectors are 45 degrees wide. Starting at N with an upper bound of 22.5, each next
            // enum member raises the bound by 45, and gevonden stops the loop at the first match.
            // For example, 200 degrees is first below the fifth bound, 202.5, so bdo becomes the
            // fifth member counted from N.
            double ori = 22.5;
            bool gevonden = true;
            for (Bouwdeel.BouwdeelOrientatie iOr = Bouwdeel.BouwdeelOrientatie.N; (int)iOr <= (int)Bouwdeel.BouwdeelOrientatie.hor && gevonden != false; iOr = (Bouwdeel.BouwdeelOrientatie) ((int)iOr + 1))
            {
                if (orientatie < ori)
                {
                    bdo = iOr;
                    // When the match lands on hor and its bound is above 360, N is used instead,
                    // so an orientation close to 360 is classed as north rather than horizontal.
                    if ((iOr == Bouwdeel.BouwdeelOrientatie.hor) && (ori > 360.0))
                    {
                        bdo = Bouwdeel.BouwdeelOrientatie.N;
                    }
                    gevonden = false;
                }

                ori = ori + 45.0;
            }
            // Slope classes use bounds 7.5, 22.5, 37.5 and so on, 15 degrees apart, from helling0
            // up to helling90. For example, 30 degrees is first below 37.5, the third bound, so
            // bdh becomes the third member counted from helling0.
            double hel = 7.5;
            gevonden = true;
            for (Bouwdeel.BouwdeelHelling iHl = Bouwdeel.BouwdeelHelling.helling0; (int)iHl <= (int)Bouwdeel.BouwdeelHelling.helling90 && gevonden != false; iHl = (Bouwdeel.BouwdeelHelling) ((int)iHl + 1))
            {
                if (hellingshoek < hel)
                {
                    bdh = iHl;
                    gevonden = false;
                }

                hel = hel + 15.0;
            }
        }

        /// <summary>
        /// Bepaal de beschaduwingsreductiefactor fshoban
        /// </summary>
        public double BepaalBeschaduwingsReductieFactor(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
        {
            // Stores the factor in fshoban and also returns it. User factors are used as given.
            // Otherwise the obstruction type picks a TabellenNEN7120 table indexed by bdo and bdh,
            // or by bdo and kolomTabel for zijloodrecht, so BepaalOrientatieHelling must run
            // first.
            double fshob = 1.0;

            if ((beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.uitgebreid) || (beschaduwingsreductieFactoren == Gebouw.OpgaveBeschaduwing.eigenopgave))
            {
                fshoban = schaduwReductieFactor;
                fshob = fshoban;
            }
            else
            {
                switch (belemmering)
                {
                    case Bouwdeel.TypeBelemmering.minimaal:
                        fshoban = TabellenNEN7120.Tabel21punt6(bdo, bdh); //Beschaduwingstabel voor 'minimaal'
                        break;
                    case Bouwdeel.TypeBelemmering.zijloodrecht:
                        fshoban = TabellenNEN7120.Tabel21punt12(bdo, kolomTabel); //Beschaduwingstabel voor  "overstek loodrecht"
                        break;
                    // Four obstruction types share Tabel21punt15. A belemmering outside all listed
                    // cases leaves fshoban unchanged and returns its previous value.
                    case Bouwdeel.TypeBelemmering.constantehoogte:
                    case Bouwdeel.TypeBelemmering.overstekevenwijdig:
                    case Bouwdeel.TypeBelemmering.volledig:
                    case Bouwdeel.TypeBelemmering.conservatief:
                        fshoban = TabellenNEN7120.Tabel21punt15(bdo, bdh); //Beschaduwingstabel voor "volledige belemmering" (conservatief)
                        break;
                }
                fshob = fshoban;
            }
            return fshob;
        }

        /// <summary>
        /// Returns the given store coefficient, or computes it with FormuleBijlageIpunt21 from
        /// conductivity, storage area and thickness taken from Rekenwaarden. In the forfaitary case
        /// those are 0.05, an area from the store volume, and 0.05. Each Rekenwaarden call also
        /// refreshes the cached R fields.
        /// </summary>
        public double WarmteoverdrachtcoefficientWarmteopslag()
        {
            double UstoHx = 0.0;
            if (warmteopslagOpgave == true)
            {
                UstoHx = warmteoverdrachtcoefficient;
            }
            else
            {
                double lis = Rekenwaarden(ZonneEnergieRekenwaarden.liso);
                double dis = Rekenwaarden(ZonneEnergieRekenwaarden.diso);
                double Asto = Rekenwaarden(ZonneEnergieRekenwaarden.Asto);
                UstoHx = Formules.NEN7120.FormuleBijlageIpunt21(lis, Asto, dis);
            }
            return UstoHx;
        }

        /// <summary>
        /// buiten uses the monthly outdoor average as given, onverwarmd derives a value from it
        /// with FormuleBijlageIpunt16, and verwarmd uses a fixed 20.0. An undefined location
        /// returns 0.0.
        /// </summary>
        public double GemiddeldeOmgevingstemperatuurWarmteopslag(double Teavgmi)
        {
            double Te = 0.0;
            if (plaatsOpslagvat == ZonneEnergieSysteemPlaatsOpslagvat.buiten)
            {
                Te = Teavgmi;
            }
            if (plaatsOpslagvat == ZonneEnergieSysteemPlaatsOpslagvat.onverwarmd)
            {
                Te = Formules.NEN7120.FormuleBijlageIpunt16(Teavgmi);
            }
            if (plaatsOpslagvat == ZonneEnergieSysteemPlaatsOpslagvat.verwarmd)
            {
                Te = 20.0;
            }
            return Te;
        }

        /// <summary>
        /// Looks up the pipe length Lu from the insulation flag. FormuleBijlageIpunt22 combines Lu
        /// with the collector area into Ac, and FormuleBijlageIpunt17 then combines a1, a2, Ac and
        /// the collector area.
        /// </summary>
        public double WarmteovergangscoefficientCollectorcircuit()
        {
            double UAci = 0.0;
            double a1 = Rekenwaarden(ZonneEnergieRekenwaarden.a1);
            double a2 = Rekenwaarden(ZonneEnergieRekenwaarden.a2);
            double Lu = TabellenNEN7120.TabelBijlageIpunt4(leidingenGeisoleerd);
            double Ac = Formules.NEN7120.FormuleBijlageIpunt22(Lu, collectorOppervlakte);
            UAci = Formules.NEN7120.FormuleBijlageIpunt17(a1, a2, Ac, collectorOppervlakte);
            return UAci;
        }

        /// <summary>
        /// A function other than the two listed leaves qrefi at 0.0 before FormuleBijlageIpunt18 is
        /// applied.
        /// </summary>
        public double ReferentieTemperatuurverschil(ZonneEnergieEnergieFunctie functie, double Teavgmi)
        {
            double dTe = 0.0;
            double qrefi = 0.0;
            if (functie == ZonneEnergieEnergieFunctie.verwarming)
            {
                qrefi = 100.0;
            }
            if (functie == ZonneEnergieEnergieFunctie.warmtapwater)
            {
                double Teref = 40.0;
                double ddT = 10.0;
                qrefi = Formules.NEN7120.FormuleBijlageIpunt19(Teref, ddT, Teavgmi);
            }
            dTe = Formules.NEN7120.FormuleBijlageIpunt18(qrefi, Teavgmi);
            return dTe;
        }

        /// <summary>
        /// Without an afterheater, 0.0 is passed both for the table factor b and for the
        /// afterheater volume, so only collector area and store volume count.
        /// </summary>
        public double CorrectiefactorOpslagvat()
        {
            double ddT = 0.0;
            if (typeZonneboiler != ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
            {
                double b = TabellenNEN7120.TabelBijlageIpunt5(typeNaverwarming);
                ddT = Formules.NEN7120.FormuleBijlageIpunt20(collectorOppervlakte, volumeOpslagvat, b, volumeNaverwarming);
            }
            else //zonneboiler met voorverwarming
            {
                ddT = Formules.NEN7120.FormuleBijlageIpunt20(collectorOppervlakte, volumeOpslagvat, 0.0, 0.0);
            }
            return ddT;
        }

        /// <summary>
        /// Computes all collector and storage values together, caches every one of them in the R
        /// fields, and returns the one asked for. In the forfaitary case a Zonnekeur label selects
        /// TabelBijlageIpunt3, otherwise TabelBijlageIpunt2, both keyed by collector type, cover
        /// and selectivity with columns 1 to 4.
        /// </summary>
        public double Rekenwaarden(ZonneEnergieRekenwaarden rekenwaarde)
        {
            double res = 0.0;
            double n0n = 0.0;
            double a1n = 0.0;
            double a2n = 0.0;
            double IAMn = 0.0;
            double nLoopn = 0.0;
            double lisn = 0.0;
            double disn = 0.0;
            double Astn = 0.0;
            if (rekenwaardenForfaitair == true)
            {
                if (zonnekeurLabel == true)
                {
                    n0n = TabellenNEN7120.TabelBijlageIpunt3(typeCollector, afdekking, spectraalSelectief, 1);
                    a1n = TabellenNEN7120.TabelBijlageIpunt3(typeCollector, afdekking, spectraalSelectief, 2);
                    a2n = TabellenNEN7120.TabelBijlageIpunt3(typeCollector, afdekking, spectraalSelectief, 3);
                    IAMn = TabellenNEN7120.TabelBijlageIpunt3(typeCollector, afdekking, spectraalSelectief, 4);
                }
                else
                {
                    n0n = TabellenNEN7120.TabelBijlageIpunt2(typeCollector, afdekking, spectraalSelectief, 1);
                    a1n = TabellenNEN7120.TabelBijlageIpunt2(typeCollector, afdekking, spectraalSelectief, 2);
                    a2n = TabellenNEN7120.TabelBijlageIpunt2(typeCollector, afdekking, spectraalSelectief, 3);
                    IAMn = TabellenNEN7120.TabelBijlageIpunt2(typeCollector, afdekking, spectraalSelectief, 4);
                }
                // Fixed forfaitary values: 0.85 for nloop and 0.05 each for insulation
                // conductivity and thickness. The storage area follows from the store volume
                // through FormuleBijlageIpunt24.
                nLoopn = 0.85;
                lisn = 0.05;
                disn = 0.05;
                Astn = Formules.NEN7120.FormuleBijlageIpunt24(volumeOpslagvat);
            }
            else
            {
                n0n = rendementZonnecollector;
                a1n = warmteverliesCoefficientZonnecollector;
                a2n = tempWarmteverliesCoefficientZonnecollector;
                IAMn = hoekafhankelijkheidsCoefficient;
                lisn = warmtegeleidingscoefficientIsolatie;
                disn = dikteIsolatie;
                Astn = oppervlakteOpslagvat;

                // With own values, nloop is computed through FormuleBijlageIpunt23 from
                // efficiency, collector area, loss coefficient and exchanger coefficient. Only
                // this branch refreshes UstoHxR.
                double Ustohxn = warmteoverdrachtCoefficientWarmtewisselaar;
                nLoopn = Formules.NEN7120.FormuleBijlageIpunt23(n0n, collectorOppervlakte, a1n, Ustohxn);
                UstoHxR = Ustohxn;
            }
            lisoR = lisn;
            disoR = disn;
            AstoR = Astn;
            n0R = n0n;
            a1R = a1n;
            a2R = a2n;
            IAMR = IAMn;
            nloopR = nLoopn;

            // A selector outside the listed members returns 0.0, but the cache is still refreshed.
            if (rekenwaarde == ZonneEnergieRekenwaarden.n0)
                res = n0n;
            if (rekenwaarde == ZonneEnergieRekenwaarden.a1)
                res = a1n;
            if (rekenwaarde == ZonneEnergieRekenwaarden.a2)
                res = a2n;
            if (rekenwaarde == ZonneEnergieRekenwaarden.IAM)
                res = IAMn;
            if (rekenwaarde == ZonneEnergieRekenwaarden.nloop)
                res = nLoopn;
            if (rekenwaarde == ZonneEnergieRekenwaarden.liso)
                res = lisn;
            if (rekenwaarde == ZonneEnergieRekenwaarden.diso)
                res = disn;
            if (rekenwaarde == ZonneEnergieRekenwaarden.Asto)
                res = Astn;
            return res;
        }

        /// <summary>
        /// Auxiliary energy applies only to collector-based types, so pvsysteem and regeneratie
        /// return 0. The pump part and the frost-protection part each go through
        /// Afronding.AfrondenVeelvoudNaarBoven with step 100.0. They are then combined by
        /// Formule19punt59, and the total is passed through the same rounding.
        /// </summary>
        public double HulpEnergie()
        {
            double Ehot = 0.0;
            if ((_type == ZonneEnergieSysteemType.zonneboiler) || (Type == ZonneEnergieSysteemType.zonnecombi) || (_type == ZonneEnergieSysteemType.zonneenergie))
            {
                double Ehelp1 = 0.0;
                double PPUMP = 0.0;
                double PCTR = 0.0;
                if (warmtetransportPomp)
                {
                    if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                    {
                        if (rekenwaardenCollectorpomp == ZonneEnergieSysteemRekenwaardenCollectorpomp.forfaitair)
                        {
                            // The forfaitary pump power comes from the collector area after
                            // AfrondenNaarBoven with 0 decimals, through Formule19punt62, and then
                            // SignificanteCijfersNaarBoven. The control power is fixed at 2.0.
                            double Ac_n = Afronding.AfrondenNaarBoven(collectorOppervlakte, 0);
                            PPUMP = Formules.NEN7120.Formule19punt62(Ac_n);
                            PCTR = 2.0;
                            PPUMP = Afronding.SignificanteCijfersNaarBoven(PPUMP);
                        }
                        else
                        {
                            PPUMP = vermogenCollectorpomp;
                            PCTR = vermogenPompRegeling;
                        }
                        Ehelp1 = Formules.NEN7120.Formule19punt60(PPUMP, PCTR);
                    }
                    else
                    {
                        Ehelp1 = hulpenergieCollectorpomp;
                    }
                    Ehelp1 = Afronding.AfrondenVeelvoudNaarBoven(Ehelp1, 100.0, 0);
                }
                // Stored even when there is no pump, so ppump and pctr are 0 then. With uitgebreid
                // they are also 0, because no powers are used.
                this.ppump = PPUMP;
                this.pctr = PCTR;
                double Ehelp2 = 0.0;
                if (vorstbeveiliging)
                {
                    if (methodeHulpenergie == ZonneEnergieSysteemMethodeHulpenergie.forfaitair)
                    {
                        double Pdefrost = vermogenVorstbeveiliging;
                        // The frost-protection energy uses the given power together with a fixed
                        // 455.0 passed as t_defrost to Formule19punt61.
                        double t_defrost = 455.0;
                        Ehelp2 = Formules.NEN7120.Formule19punt61(Pdefrost, t_defrost);
                    }
                    else
                    {
                        Ehelp2 = hulpenergieVorstbeveiliging;
                    }
                    Ehelp2 = Afronding.AfrondenVeelvoudNaarBoven(Ehelp2, 100.0, 0);
                }
                Ehot = Formules.NEN7120.Formule19punt59(Ehelp1, Ehelp2);
                Ehot = Afronding.AfrondenVeelvoudNaarBoven(Ehot, 100.0, 0);
            }
            return Ehot;
        }

        /// <summary>
        /// Sums the climate's monthly average irradiation for this collector's slope and
        /// orientation over each month from mei through september. The loop steps through the enum
        /// by integer value.
        /// </summary>
        public double ZonnestralingZomermaanden(Klimaat klimaat)
        {
            double Isola = 0.0;
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.mei; (int)rmaand <= (int)Rekenzone.RekenzoneMaand.september; rmaand = (Rekenzone.RekenzoneMaand)((int)rmaand + 1))
            {
                double zst = klimaat.MaandGemiddeldeZonnestraling(rmaand, hellingshoek, orientatie);
                Isola = Isola + zst;
            }
            return Isola;
        }

        /// <summary>
        /// Bepaal het jaarrendement uit de opgave of uit de tabel van de norm
        /// </summary>
        public double JaarrendementRegeneratie(double F)
        {
            // A declared efficiency is passed through SignificanteCijfersNaarBeneden. Without a
            // declaration the value comes from TabelBijlageDpunt2 for the given F.
            double nu_jaar = 0.0;
            if (opgaveJaarrendement == true)
            {
                nu_jaar = jaarrendement;
                // Afronden
                nu_jaar = Afronding.SignificanteCijfersNaarBeneden(nu_jaar);
            }
            else
            {
                nu_jaar = TabellenNEN7120.TabelBijlageDpunt2(F);
            }
            return nu_jaar;
        }

        /// <summary>
        /// Geef de jaarlijks geproduceerde elektriciteit
        /// </summary>
        public double GetJaarlijksGeproduceerdeElektriciteit()
        {
            return Eprelgi;
        }

        /// <summary>
        /// Zet de jaarlijks geproduceerde elektriciteit
        /// </summary>
        public void SetJaarlijksGeproduceerdeElektriciteit(double Eprelgian)
        {
            Eprelgi = Eprelgian;
        }

        /// <summary>
        /// Zet de opvallende zonnestraling voor een maand
        /// </summary>
        public void SetOpvallendeZonnestraling(Rekenzone.RekenzoneMaand rmaand, double isolmi)
        {
            // Month members outside januari..december are ignored. The value is stored at the
            // month's integer value, and the generic output later writes it as Isol.
            int maand = (int)rmaand;
            if (maand >= (int)Rekenzone.RekenzoneMaand.januari && maand <= (int)Rekenzone.RekenzoneMaand.december)
            {
                isol[maand] = isolmi;
            }
        }

        /// <summary>
        /// Element and attribute names shared by LeesXml and SchrijfXml. Several strings differ
        /// from the member names, for example Nummer is Number, VolumeNaverwarming is
        /// VolumeOpslagvatNaverwarmer and BepalingsMethode is Methode. Changing a string stops
        /// files that use the old name from being read.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Nummer = "Number";
            public const string AttNummer = "nummer";
            public const string Type = "Type";
            public const string TypeZonneboiler = "TypeZonneboiler";
            public const string PVTSysteem = "PVTSysteem";
            public const string TypePVT = "TypePVT";
            public const string ZonnekeurLabel = "ZonnekeurLabel";
            public const string CollectorOppervlakte = "CollectorOppervlakte";
            public const string TypeCollector = "TypeCollector";
            public const string Afdekking = "Afdekking";
            public const string SpectraalSelectief = "SpectraalSelectief";
            public const string Orientatie = "Orientatie";
            public const string Hellingshoek = "Hellingshoek";
            public const string TypeBelemmering = "TypeBelemmering";
            public const string KolomTabel = "KolomTabel";
            public const string SchaduwReductieFactor = "SchaduwReductieFactor";
            public const string Zonnecollector = "Zonnecollector";
            public const string LeidingenGeisoleerd = "LeidingenGeisoleerd";
            public const string VolumeOpslagvat = "VolumeOpslagvat";
            public const string VolumeNaverwarming = "VolumeOpslagvatNaverwarmer";
            public const string TypeNaverwarming = "TypeNaverwarming";
            public const string PlaatsOpslagvat = "PlaatsOpslagvat";
            public const string WarmteopslagOpgave = "OpgaveWarmteoverdrachtWarmteopslag";
            public const string Warmteoverdrachtcoefficient = "WarmteoverdrachtWarmteopslag";
            public const string RekenwaardenForfaitair = "RekenwaardenForfaitair";
            public const string RendementZonnecollector = "RendementZonnecollector";
            public const string WarmteverliesCoefficientZonnecollector = "WarmteverliesZonnecollector";
            public const string TempWarmteverliesCoefficientZonnecollector = "TemperatuurWarmteverliesZonnecollector";
            public const string HoekafhankelijkheidsCoefficient = "HoekafhankelijkheidsCoefficient";
            public const string WarmtegeleidingscoefficientIsolatie = "WarmtegeleidingIsolatie";
            public const string DikteIsolatie = "DikteIsolatie";
            public const string OppervlakteOpslagvat = "OppervlakteOpslagvat";
            public const string WarmteoverdrachtcoefficientWarmtewisselaar = "WarmteoverdrachtWarmtewisselaar";
            public const string BepalingsMethode = "Methode";
            public const string OpgaveJaarlijkseZonbijdrage = "OpgaveJaarlijkseZonbijdrage";
            public const string EnergieafgifteUitgang = "EnergieafgifteUitgang";
            public const string NaverwarmerBijdrage = "NaverwarmerBijdrage";
            public const string RekenmethodeHulpenergie = "RekenmethodeHulpenergie";
            public const string WarmtetransportPomp = "WarmtetransportMetPomp";
            public const string RekenwaardenCollectorpomp = "RekenwaardenCollectorpomp";
            public const string VermogenCollectorpomp = "VermogenCollectorpomp";
            public const string VermogenPompRegeling = "VermogenPompRegeling";
            public const string HulpenergieCollectorpomp = "HulpenergieCollectorpomp";
            public const string Vorstbeveiliging = "Vorstbeveiliging";
            public const string VermogenVorstbeveiliging = "VermogenVorstbeveiliging";
            public const string HulpenergieVorstbeveiliging = "HulpenergieVorstbeveiliging";
            public const string Zonnepaneel = "Zonnepaneel";
            public const string PiekVermogenBekend = "PiekVermogenBekend";
            public const string PiekVermogen = "PiekVermogen";
            public const string TypeCel = "TypeCel";
            public const string OppervlaktePanelen = "OppervlaktePanelen";
            public const string AfwijkendeOpbrengstfactor = "AfwijkendeOpbrengstFactor";
            public const string Opbrengstfactor = "OpbrengstFactor";
            public const string BouwIntegratie = "BouwIntegratie";
            public const string Regeneratie = "Regeneratie";
            public const string OpgaveJaarrendement = "OpgaveJaarrendement";
            public const string Jaarrendement = "Jaarrendement";

            public const string ZonneEnergieSysteem = "ZonneEnergieSysteem";
            public const string CodeOrientatie = "CodeOrientatie";
            public const string Fshoban = "Fshoban";
            public const string Spv = "Spv";
            public const string Rfpv = "Rfpv";
        }

        /// <summary>
        /// Enum met waarden voor de fouten in de zonne-energie-opgave
        /// </summary>
        public enum ZonneEnergieSysteemFoutNummer
        {
            /// <summary>
            /// Error codes start at 350 and rise by one in declaration order, so inserting a member
            /// shifts every code after it.
            /// </summary>
            nummer = 350,
            type,
            typePVT,
            typezonneboiler,
            orientatie,
            helling,
            methode,
            typecollector,
            afdekking,
            naverwarming,
            naverwarmerbijdrage,
            plaatsopslagvat,
            bouwintegratie,
            typecel,
            collectoroppervlakte,
            typebelemmering,
            kolomtabel,
            verwarmingssysteem,
            tapwatersysteem,
            jaarlijksezonbijdrage,
            volumenaverwarmer,
            geenvoorverwarmer,
            berverwarming,
            methodehulpenergie,
            rekenwaardenpomp
        }

        #endregion Methoden
    }
}
