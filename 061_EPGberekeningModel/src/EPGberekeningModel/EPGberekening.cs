/*
 * Reads one energy-performance input XML file into an object model, checks it, runs the
 * calculation on it and writes an XML result file, a generic XML file, an error XML file and a
 * text report. A caller creates the object with the input path, then calls LeesGegevens, then
 * BerekenEPG, then SchrijfResultaten and/or SchrijfGeneriekeXML. The private flags gelezen and
 * berekend let each stage run only after the one before it has succeeded. Exceptions are not
 * passed to the caller. They become entries in the shared FoutAfhandeling.Instantie list. Every
 * stage first checks that list for a fatal entry and stops if it finds one.
 */
using EPG.Berekening;
using System.IO;
using System.Windows.Forms;   // Messages

namespace EPGberekeningModel
{
    using Fouten;

    /// <summary>
    /// One instance drives one calculation run for one input file. Its fields hold the object model
    /// built while reading, and the file paths worked out from the input location. Callers learn
    /// how a stage went only from the boolean it returns and from the error list in
    /// FoutAfhandeling.Instantie.
    /// </summary>
    class EPGberekening
    {
        // Versie – wijzig na iedere wijziging van berekeningen in de EP-code (anything with an effect on the outcome)

        //Disclaimer kan gewijzigd worden (bij voorkeur niet gedurende het jaar), EDS-versies worden ook in help aangepast (let op spreektaal)
        private const string EPG_versie = "1.25";

        // Constructor: laden input data en parameters voor EPG-berekening

        #region Constructor: laden input data en parameters factoren

        //------ Gegevens, berekeningsvariabelen, uitvoervariabelen, overig --------------

        #region gegevens

        // berichten
        enum EPGstructuur
        {
            /// <summary>
            /// Each member's integer value is used as an element id, both in MaakInvoerStructuur
            /// and in the switch of LeesGegevens. Values follow declaration order, so None is 0 and
            /// acts as the parent id of the root element. Inserting a member shifts the numbers of
            /// all later members; that stays consistent inside this class because every use goes
            /// through the member names.
            /// </summary>
            None,
            epg,
            info,
            settings,
            projectdata,
            gebouw,
            heatingsystems,
            heatingsystem,
            heatsupply,
            heatsupplysystems,
            heatsupplysystem,
            heatdistribution,
            externaldistribution,
            pipes,
            pipe,
            heatgeneration,
            /// <summary>
            /// The V and W suffixes, like the C, U and S suffixes further down, give XML elements
            /// that share a name a separate id for each parent. Examples are ZonneEnergieSysteem,
            /// HeatingSystem, BuildingPart and HeatBridge. This lets the read loop tell which owner
            /// a child belongs to.
            /// </summary>
            zonnesystemenV,
            zonnesysteemV,
            heatgenerators,
            heatgenerator,
            coolingsystems,
            coolingsystem,
            coolingsupply,
            coolingsupplysystems,
            coolingsupplysystem,
            coolinggeneration,
            coolinggenerators,
            coolinggenerator,
            tapwatersystems,
            tapwatersystem,
            tapwaterafgifte,
            tapwaterdistributie,
            tapwatercirculatie,
            circulatieleidingen,
            circulatieleiding,
            tapwateropwekking,
            collectiefsysteem,
            voorraadvaten,
            voorraadvat,
            tapleidingen,
            tapleiding,
            zonnesystemenW,
            zonnesysteemW,
            tapwateropwekkers,
            tapwateropwekker,
            ventilationsystems,
            ventilationsystem,
            fans,
            fan,
            zonnesystemen,
            zonnesysteem,
            energybuilding,
            calculationzones,
            calculationzone,
            /// <summary>
            /// These ids stand for the elements nested inside CalculationZone. Of the C members,
            /// only heatsupplyC, coolingsupplyC and tapwatersysteemC have their own branch in
            /// LeesGegevens. The container ids among them end in the default branch.
            /// </summary>
            heatingsystemC,
            heatsuppliesC,
            heatsupplyC,
            coolingsystemC,
            coolingsuppliesC,
            coolingsupplyC,
            tapwatersystemenC,
            tapwatersysteemC,
            buildingfunctions,
            buildingfunction,
            toestellen,
            toestel,
            iwp,
            verlichting,
            armaturen,
            armatuur,
            bouwdelen,
            bouwdeel,
            thermischebruggen,
            thermischebrug,
            unheatedspaces,
            unheatedspace,
            buildingpartsU,
            buildingpartU,
            thermischebruggenU,
            thermischebrugU,
            sunspaces,
            sunspace,
            buildingpartsS,
            buildingpartS,
            thermischebruggenS,
            thermischebrugS,
            constructions,
            construction,
            materials,
            material
        }

        #endregion gegevens

        // Constructor
        public EPGberekening(string xmlBestand)
        {
            // The flags are cleared before the "versie" early exit. Every instance therefore
            // starts with all three stages marked as not done.
            gelezen = false;
            berekend = false;
            geschreven = false;

            // The literal argument "versie" only shows the version and returns. It returns before
            // the error status is set, before the data objects are created and before the paths
            // are worked out. On such an instance info, settings, gebouw, klimaat and every path
            // field stay null.
            if (xmlBestand == "versie")
            {
                MessageBox.Show(@"EPG rekenkern versie " + EPG_versie);
                return;
            }

            try
            {
                // The handler is reached through a static Instantie, so all stages and all
                // instances share one error list. The status is set here, before any work. It is
                // the same standard status that both XML writers return to after forcing out the
                // error file.
                FoutAfhandeling.Instantie.StatusStandaard();

                // gegevens
                info = new Info();
                // Settings starts empty. The UitvoerBestand and FoutenBestand names it supplies
                // are only used after LeesGegevens has read the Settings element, when they
                // replace the default output paths set below.
                settings = new Settings();
                project = new ProjectGegevens();
                gebouw = new Gebouw();
                // Klimaat is created here and is not filled from the input anywhere in this class.
                // It is passed unchanged to gebouw.Bereken, and ControleInvoer fails if it is
                // null.
                klimaat = new Klimaat();

                // Path.GetDirectoryName returns the part before the last separator. For example,
                // @"D:\proj\invoer.xml" gives @"D:\proj", and a bare "invoer.xml" gives an empty
                // string.
                string locatieXML= Path.GetDirectoryName(xmlBestand);

                // For a null argument GetDirectoryName returns null. Reading Length then throws,
                // and the general catch below records a fatal "onbekende fout". No later stage
                // then runs.
                if (locatieXML.Length > 0)
                {
                    // A separator is appended by hand, so every output file lands beside the input
                    // file. Worked example: @"D:\proj\invoer.xml" gives mapXML @"D:\proj\",
                    // uitvoerXML @"D:\proj\EpgInputOutput.xml" and foutenXML
                    // @"D:\proj\EpgInputErrors.xml". The input path is kept exactly as given.
                    mapXML = locatieXML + @"\";
                    invoerXML = xmlBestand;
                    uitvoerXML = mapXML + "EpgInputOutput.xml";
                    generiekXML = mapXML + "EPGgeneriek.xml";
                    uitvoerTekstNL = mapXML + "EPGUitvoer.txt";
                    foutenXML = mapXML + "EpgInputErrors.xml";
                }
                else
                {
                    // With no directory part, all names are relative to the working directory.
                    // invoerXML becomes the fixed name "EpgInput.xml" rather than the argument.
                    // For example, a call with "invoer.xml" reads "EpgInput.xml".
                    mapXML = "";
                    invoerXML = "EpgInput.xml";
                    uitvoerXML = "EpgInputOutput.xml";
                    generiekXML = "EPGgeneriek.xml";
                    uitvoerTekstNL = "EPGUitvoer.txt";
                    foutenXML = "EpgInputErrors.xml";
                }
            }
            catch (System.OutOfMemoryException) { FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.geheugen, "problemen met geheugentoewijzing")); }
            catch { FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.onbekend, "onbekende fout")); }
        }

        #endregion Constructor: laden input data en parameters factoren

        //------ Interface met parser (externe programma's vragen EPG-resultaten op) --------#region Interface met externe programma's

        #region Lees gegevens.

        /// <summary>
        /// Lees de gegevens van het XML bestand.
        /// </summary>
        /// <returns>true als de gegevens gelezen zijn.</returns>
        public bool LeesGegevens()
        {
            // A fatal entry from the constructor, or from any earlier call, blocks reading
            // altogether. Without this check, a failed setup would go on to open a null or default
            // input path and add more fatal messages.
            if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; } // stop eventueel verdere verwerkingen om bijkomende foutmeldingen te vermijden

            #region variabelen

            // The whole read runs at most once per instance. A second call skips everything and
            // returns false, even when the first call succeeded, so callers must keep the first
            // result.
            if (!gelezen)
            {
                // structuren

                VentilatieSysteem ventilatieSysteem = null;

                // These locals hold the most recently read parent of each kind. The child cases
                // below attach to whichever object is current, so a child element always lands
                // under the last parent element of its kind that came before it in document order.
                // Each starts as null, so a child that appears before any parent fails its null
                // check and is skipped.
                VerwarmingsSysteem verwarmingsSysteem = null;

                KoelSysteem koelSysteem = null;

                TapwaterSysteem tapwaterSysteem = null;

                ZonneEnergieSysteem zonneEnergieSysteem = null;

                VoorraadVat voorraadVat = null;

                LeidingTapwater leiding = null;

                Rekenzone rekenzone = null;

                RekenzoneTapwater rekenzoneTapwater = null;

                // Unheated spaces (ar) and sun spaces (asu) keep separate current objects. Their
                // BuildingPart and HeatBridge children arrive with distinct ids, and each id must
                // find its own owner.
                AORenAOS ar = null, asu = null;

                Constructie constructie = null;


                // gegevens

                string fout = invoerXML;


                #endregion variabelen

                // fout names the file shown in the catch messages below. It starts as the input
                // path, so a failure to open or parse reports the input file. It is switched to
                // each output file just before that file is deleted, so an error during a deletion
                // names the file being deleted.
                try
                {
                    // The input document is opened and the element tree is registered before the
                    // first AutoLeesVolgendElementXml call. That call needs both, because it
                    // resolves each element it reads to one of the registered ids.
                    IxvoNex.XmlParser.Parser.OpenLeesXmlInDocument(invoerXML);

                    MaakInvoerStructuur();

                    // The fatal check comes before each element is fetched. A fatal entry raised
                    // by any LeesXml call therefore stops the walk at that point instead of
                    // reading the rest of the file. The loop also ends normally when the parser
                    // reports no further element.
                    while (!FoutAfhandeling.Instantie.IsFataleFout() && IxvoNex.XmlParser.Parser.AutoLeesVolgendElementXml())
                    {
                        // The parser hands back the id registered for the current element and its
                        // parent. Ids that are registered but have no branch of their own end in
                        // default.
                        switch ((EPGstructuur)IxvoNex.XmlParser.Parser.GeefAutoElementNummer())
                        {
                            case EPGstructuur.info:
                                // Info is the only reader given the version string.
                                if (info != null) { info.LeesXml(EPG_versie); } // controle op hoofdversie gebeurt in de genoemde functies
                                break;
                            case EPGstructuur.settings:
                                if (settings != null) { settings.LeesXml(); }
                                break;
                            case EPGstructuur.projectdata:
                                if (project != null) { project.LeesXml(); }
                                break;
                            case EPGstructuur.gebouw:
                                if (gebouw != null) { gebouw.LeesXml(); }
                                break;

                            // Container elements such as HeatingSystems need no object of their
                            // own here. Their child cases reach the lists through the building or
                            // the current parent, so these branches only consume the element.
                            case EPGstructuur.heatingsystems:
                                break;
                            case EPGstructuur.heatingsystem:
                                if (gebouw != null && gebouw.VerwarmingsSystemen != null)
                                {
                                    // The new system becomes the current verwarmingsSysteem before
                                    // any of its children are read. The HeatSupplySystem, Pipe,
                                    // ZonneEnergieSysteem and HeatGenerator cases that follow
                                    // attach to it until the next HeatingSystem replaces it. It
                                    // enters the building list right after its own LeesXml.
                                    verwarmingsSysteem = new VerwarmingsSysteem();
                                    if (verwarmingsSysteem != null)
                                    {
                                        verwarmingsSysteem.LeesXml(gebouw.Type);
                                        gebouw.VerwarmingsSystemen.Add(verwarmingsSysteem);
                                    }
                                }
                                break;
                            case EPGstructuur.heatsupply:
                                break;
                            case EPGstructuur.heatsupplysystems:
                                break;
                            case EPGstructuur.heatsupplysystem:
                                // gebouw is not null-checked here. verwarmingsSysteem is only ever
                                // created inside a gebouw != null branch, and gebouw is not
                                // reassigned after the constructor, so gebouw.Type can be read
                                // safely.
                                if (verwarmingsSysteem != null && verwarmingsSysteem.Afgifte != null && verwarmingsSysteem.Afgifte.AfgifteSystemen != null)
                                {
                                    AfgifteSysteemVerwarming afgifteSysteem = new AfgifteSysteemVerwarming();
                                    if (afgifteSysteem != null)
                                    {
                                        afgifteSysteem.LeesXml(gebouw.Type);
                                        verwarmingsSysteem.Afgifte.AfgifteSystemen.Add(afgifteSysteem);
                                    }
                                }
                                break;
                            case EPGstructuur.heatdistribution:
                                break;
                            case EPGstructuur.externaldistribution:
                                break;
                            case EPGstructuur.pipes:
                                break;
                            case EPGstructuur.pipe:
                                // Pipe elements are read only for a collective system that has
                                // external distribution, uses no flat-rate external efficiency and
                                // has a leidingen list. For example, when IndividueelSysteem is
                                // true every Pipe element is passed over without being read into
                                // any object.
                                if (verwarmingsSysteem != null && !verwarmingsSysteem.IndividueelSysteem &&
                                    verwarmingsSysteem.Distributie != null && verwarmingsSysteem.Distributie.ExterneDistributieAanwezig
                                    && !verwarmingsSysteem.Distributie.ExternRendementForfaitair &&
                                    verwarmingsSysteem.Distributie.ExterneLeidingen != null)
                                {
                                    LeidingExtern leidingExtern = new LeidingExtern();
                                    if (leidingExtern != null)
                                    {
                                        leidingExtern.LeesXml();
                                        verwarmingsSysteem.Distributie.ExterneLeidingen.Add(leidingExtern);
                                    }
                                }
                                break;

                            case EPGstructuur.zonnesysteemV:
                                // A solar element under heat generation does not become a list
                                // entry. It is read into the current heating system's Opwekking
                                // through LeesXmlZonneenergieSysteem. Unlike the generator case,
                                // Opwekking itself is not null-checked here.
                                if (verwarmingsSysteem != null)
                                { verwarmingsSysteem.Opwekking.LeesXmlZonneenergieSysteem(); }
                                break;

                            case EPGstructuur.heatgenerators:
                                break;
                            case EPGstructuur.heatgenerator:
                                // The generator's reader receives the building's existing-build
                                // flag, the building type and the owning system itself, so the
                                // generator can consult the system that holds it.
                                if (verwarmingsSysteem != null && verwarmingsSysteem.Opwekking != null && verwarmingsSysteem.Opwekking.Opwekkers != null)
                                {
                                    OpwekkerVerwarming opwekkerVerwarming = new OpwekkerVerwarming();
                                    if (opwekkerVerwarming != null)
                                    {
                                        opwekkerVerwarming.LeesXml(gebouw.BestaandeBouw, gebouw.Type, verwarmingsSysteem);
                                        verwarmingsSysteem.Opwekking.Opwekkers.Add(opwekkerVerwarming);
                                    }
                                }
                                break;

                            case EPGstructuur.coolingsystems:
                                break;
                            case EPGstructuur.coolingsystem:
                                // CoolingSystems is registered with the status maxeenmalig. When
                                // it is absent, koelSysteem stays null and all cooling child cases
                                // fall through their null checks.
                                if (gebouw != null && gebouw.KoelSystemen != null)
                                {
                                    koelSysteem = new KoelSysteem();
                                    if (koelSysteem != null)
                                    {
                                        koelSysteem.LeesXml(gebouw.Type);
                                        gebouw.KoelSystemen.Add(koelSysteem);
                                    }
                                }
                                break;
                            case EPGstructuur.coolingsupply:
                                break;
                            case EPGstructuur.coolingsupplysystems:
                                break;
                            case EPGstructuur.coolingsupplysystem:
                                // Cooling supply systems attach to the current koelSysteem. Unlike
                                // their heating counterpart, their LeesXml receives no building
                                // type.
                                if (koelSysteem != null && koelSysteem.Afgifte != null && koelSysteem.Afgifte.AfgifteSystemen != null)
                                {
                                    AfgifteSysteemKoeling afgifteSysteem = new AfgifteSysteemKoeling();
                                    if (afgifteSysteem != null)
                                    {
                                        afgifteSysteem.LeesXml();
                                        koelSysteem.Afgifte.AfgifteSystemen.Add(afgifteSysteem);
                                    }
                                }
                                break;
                            case EPGstructuur.coolinggeneration:
                                break;
                            case EPGstructuur.coolinggenerators:
                                break;
                            case EPGstructuur.coolinggenerator:
                                if (koelSysteem != null && koelSysteem.Opwekking != null && koelSysteem.Opwekking.Opwekkers != null)
                                {
                                    OpwekkerKoeling opwekkerKoeling = new OpwekkerKoeling();
                                    if (opwekkerKoeling != null)
                                    {
                                        // Only the existing-build flag is passed here, whereas the
                                        // heating generator also gets the building type and its
                                        // system.
                                        opwekkerKoeling.LeesXml(gebouw.BestaandeBouw);
                                        koelSysteem.Opwekking.Opwekkers.Add(opwekkerKoeling);
                                    }
                                }
                                break;

                            case EPGstructuur.tapwatersystems:
                                break;
                            case EPGstructuur.tapwatersystem:
                                if (gebouw != null)
                                {
                                    // The tapwater reader receives the whole building object
                                    // rather than single flags. The current tapwaterSysteem then
                                    // receives the storage vessel, pipe, solar, generator and
                                    // circulation children that follow it.
                                    tapwaterSysteem = new TapwaterSysteem();
                                    if (tapwaterSysteem != null)
                                    {
                                        tapwaterSysteem.LeesXml(gebouw);
                                        gebouw.TapwaterSystemen.Add(tapwaterSysteem);
                                    }
                                }
                                break;
                            case EPGstructuur.tapwateropwekking:
                                break;
                            case EPGstructuur.collectiefsysteem:
                                break;
                            case EPGstructuur.voorraadvaten:
                                break;
                            case EPGstructuur.voorraadvat:
                                // A storage vessel is read only when the system is collective, is
                                // heated indirectly through storage vessels, and does not use
                                // flat-rate losses. For example, an individual system or any other
                                // TypeCollectief leaves the VoorraadVat element unread. The
                                // Leiding case below uses the same condition.
                                if (tapwaterSysteem != null && !tapwaterSysteem.IndividueelSysteem && tapwaterSysteem.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten && !tapwaterSysteem.Opwekking.VerliezenForfaitair)
                                {
                                    voorraadVat = new VoorraadVat();
                                    if (voorraadVat != null)
                                    {
                                        voorraadVat.LeesXml();
                                        tapwaterSysteem.Opwekking.VoorraadVaten.Add(voorraadVat);
                                    }
                                }
                                break;
                            case EPGstructuur.tapleidingen:
                                break;
                            case EPGstructuur.tapleiding:
                                if (tapwaterSysteem != null && !tapwaterSysteem.IndividueelSysteem && tapwaterSysteem.Opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten && !tapwaterSysteem.Opwekking.VerliezenForfaitair)
                                {
                                    // These pipes are created with the tapwateropwekking type,
                                    // which separates them from circulation pipes of the same
                                    // class. The fixed false argument sits in the place where the
                                    // circulation case passes Distributie.GegevensIsolatieBekend.
                                    leiding = new LeidingTapwater(LeidingTapwater.LeidingType.tapwateropwekking);
                                    if (leiding != null)
                                    {
                                        leiding.LeesXml(false);
                                        tapwaterSysteem.Opwekking.Leidingen.Add(leiding);
                                    }
                                }
                                break;
                            case EPGstructuur.zonnesysteemW:
                                // As with heating, solar data under tapwater generation is read
                                // into the current system's Opwekking and does not become a
                                // separate list entry.
                                if (tapwaterSysteem != null) { tapwaterSysteem.Opwekking.LeesXmlZonneenergieSysteem(); }
                                break;
                            case EPGstructuur.tapwateropwekkers:
                                break;
                            case EPGstructuur.tapwateropwekker:
                                if (tapwaterSysteem != null)
                                {
                                    bool maakOpwekker = true;

                                    if (maakOpwekker)
                                    {
                                        OpwekkerTapwater opwekkerTapwater = new OpwekkerTapwater();
                                        if (opwekkerTapwater != null)
                                        {
                                            // The generator's reader receives whether the building
                                            // is existing build, whether the tapwater system is
                                            // individual, and the individual generation type that
                                            // was already read into the system's Opwekking.
                                            opwekkerTapwater.LeesXml(gebouw.BestaandeBouw, tapwaterSysteem.IndividueelSysteem, tapwaterSysteem.Opwekking.TypeIndividueel);
                                            tapwaterSysteem.Opwekking.Opwekkers.Add(opwekkerTapwater);
                                        }
                                    }
                                }
                                break;

                            case EPGstructuur.tapwatercirculatie:
                                break;
                            case EPGstructuur.circulatieleidingen:
                                break;
                            case EPGstructuur.circulatieleiding:
                                // Circulation pipes are read only for a collective system that has
                                // circulation and does not use a flat-rate distribution
                                // efficiency. The system's GegevensIsolatieBekend flag, read
                                // earlier, is handed to each pipe's reader.
                                if (tapwaterSysteem != null && !tapwaterSysteem.IndividueelSysteem && tapwaterSysteem.Distributie.CirculatieSysteem && !tapwaterSysteem.Distributie.ForfaitairRendement)
                                {
                                    LeidingTapwater circulatieLeiding = new LeidingTapwater(LeidingTapwater.LeidingType.tapwatercirculatie);
                                    if (circulatieLeiding != null)
                                    {
                                        circulatieLeiding.LeesXml(tapwaterSysteem.Distributie.GegevensIsolatieBekend);
                                        tapwaterSysteem.Distributie.CirculatieLeidingen.Add(circulatieLeiding);
                                    }
                                }
                                break;

                            case EPGstructuur.ventilationsystems:
                                break;
                            case EPGstructuur.ventilationsystem:
                                if (gebouw != null)
                                {
                                    // The new system becomes current, so the Fan elements that
                                    // follow attach to it.
                                    ventilatieSysteem = new VentilatieSysteem();
                                    if (ventilatieSysteem != null)
                                    {
                                        ventilatieSysteem.LeesXml(gebouw);
                                        gebouw.VentilatieSystemen.Add(ventilatieSysteem);
                                    }
                                }
                                break;
                            case EPGstructuur.fan:
                                // Fans are skipped entirely when the building uses flat-rate fan
                                // values. VentilatorForfaitair is taken from gebouw as it stands
                                // when the Fan element is reached, after Building has been read.
                                if (gebouw != null && ventilatieSysteem != null && !gebouw.VentilatorForfaitair && ventilatieSysteem.Ventilatoren != null)
                                {
                                    Ventilator ventilator = new Ventilator();
                                    if (ventilator != null)
                                    {
                                        ventilator.LeesXml();
                                        ventilatieSysteem.Ventilatoren.Add(ventilator);
                                    }
                                }
                                break;

                            case EPGstructuur.zonnesystemen:
                                break;
                            case EPGstructuur.zonnesysteem:
                                if (gebouw != null)
                                {
                                    // Building-level solar systems go into
                                    // gebouw.ZonneEnergieSystemen. They are separate from the
                                    // solar data read into heating and tapwater generation above.
                                    // The building's shading reduction factors are passed to their
                                    // reader.
                                    zonneEnergieSysteem = new ZonneEnergieSysteem();
                                    if (zonneEnergieSysteem != null)
                                    {
                                        zonneEnergieSysteem.LeesXml(gebouw.BeschaduwingsreductieFactoren);
                                        gebouw.ZonneEnergieSystemen.Add(zonneEnergieSysteem);
                                    }
                                }
                                break;

                            case EPGstructuur.calculationzone:
                                // gebouw is not null-checked because the constructor created it.
                                // The variable is replaced whether or not LeesXml accepts the
                                // zone, so later zone children attach to the new object in either
                                // case. Only an accepted zone enters the Rekenzones list.
                                rekenzone = new Rekenzone();
                                if (rekenzone != null && rekenzone.LeesXml(gebouw)) { gebouw.EnergieGebouw.Rekenzones.Add(rekenzone); }
                                break;

                            case EPGstructuur.heatsupplyC:
                                // A zone's heating supply entry is read into the current zone
                                // itself instead of into a new object.
                                if (rekenzone != null) { rekenzone.LeesXmlAfgifteVerwarmingsSysteem(); }
                                break;

                            case EPGstructuur.coolingsupplyC:
                                if (rekenzone != null) { rekenzone.LeesXmlAfgifteKoelSysteem(); }
                                break;

                            case EPGstructuur.tapwatersysteemC:
                                if (rekenzone != null)
                                {
                                    // Each TapwaterSysteem under a zone becomes a
                                    // RekenzoneTapwater in the zone's TapwaterSysteemNummers list.
                                    // That list is separate from the building-level
                                    // TapwaterSystemen built from the elements of the same name.
                                    rekenzoneTapwater = new RekenzoneTapwater();
                                    if (rekenzoneTapwater != null)
                                    {
                                        rekenzoneTapwater.LeesXml();
                                        rekenzone.TapwaterSysteemNummers.Add(rekenzoneTapwater);
                                    }
                                }
                                break;

                            case EPGstructuur.buildingfunction:
                                if (rekenzone != null)
                                {
                                    // Building functions are added to the current zone without any
                                    // extra condition beyond the zone existing.
                                    GebruiksFunctie gebFunctie = new GebruiksFunctie();
                                    if (gebFunctie != null)
                                    {
                                        gebFunctie.LeesXml();
                                        rekenzone.GebruiksFuncties.Add(gebFunctie);
                                    }
                                }
                                break;

                            case EPGstructuur.toestellen:
                                break;
                            case EPGstructuur.toestel:
                                if (rekenzone != null && rekenzone.Toestellen != null)
                                {
                                    // Open combustion appliances need both a current zone and its
                                    // Toestellen list.
                                    OpenVerbrandingsToestel toestel = new OpenVerbrandingsToestel();
                                    if (toestel != null)
                                    {
                                        toestel.LeesXml();
                                        rekenzone.Toestellen.Add(toestel);
                                    }
                                }
                                break;

                            case EPGstructuur.bouwdeel:
                                if (gebouw != null && rekenzone != null)
                                {
                                    // Zone building parts use the building's shading reduction
                                    // factors, just as the parts of unheated spaces and sun spaces
                                    // do.
                                    Bouwdeel bouwdeel = new Bouwdeel();
                                    if (bouwdeel != null)
                                    {
                                        bouwdeel.LeesXml(gebouw.BeschaduwingsreductieFactoren);
                                        rekenzone.Bouwdelen.Add(bouwdeel);
                                    }
                                }
                                break;

                            case EPGstructuur.thermischebrug:
                                // Heat bridges are read only when psi values are not flat-rate,
                                // and they are stored only when their own LeesXml returns true.
                                if (rekenzone != null && gebouw != null && !gebouw.PsiwaardenForfaitair)
                                {
                                    ThermischeBrug thermischeBrug = new ThermischeBrug();
                                    if (thermischeBrug != null && thermischeBrug.LeesXml()) { rekenzone.Koudebruggen.Add(thermischeBrug); }
                                }
                                break;
                            case EPGstructuur.armatuur:
                                // Armatures require the building not to use flat-rate lighting and
                                // the zone to have a Verlichting object. The zone's IWP object
                                // itself is not null-checked.
                                if (gebouw != null && rekenzone != null && !gebouw.VerlichtingForfaitair && rekenzone.IWP.Verlichting != null)
                                {
                                    Armatuur armatuur = new Armatuur();
                                    if (armatuur != null && armatuur.LeesXml()) { rekenzone.IWP.Verlichting.Armaturen.Add(armatuur); }
                                }
                                break;

                            case EPGstructuur.unheatedspace:
                                // A new AOR object replaces ar whether or not it is accepted. Only
                                // an accepted one is added to gebouw.AORs.
                                ar = new AORenAOS(Gebouwdeel.GebouwdeelType.AOR);
                                if (ar != null && ar.LeesXml()) { gebouw.AORs.Add(ar); }
                                break;
                            case EPGstructuur.buildingpartU:
                                // Building parts of an unheated space attach to ar, the most
                                // recent unheated space. Heat bridges do the same in the next
                                // case.
                                if (gebouw != null && ar != null)
                                {
                                    Bouwdeel bouwdeelAOR = new Bouwdeel();
                                    if (bouwdeelAOR != null)
                                    {
                                        bouwdeelAOR.LeesXml(gebouw.BeschaduwingsreductieFactoren);
                                        ar.Bouwdelen.Add(bouwdeelAOR);
                                    }
                                }
                                break;
                            case EPGstructuur.thermischebrugU:
                                if (gebouw != null && ar != null && !gebouw.PsiwaardenForfaitair)
                                {
                                    ThermischeBrug thermischeBrug = new ThermischeBrug();
                                    if (thermischeBrug != null && thermischeBrug.LeesXml()) { ar.Koudebruggen.Add(thermischeBrug); }
                                }
                                break;

                            case EPGstructuur.sunspace:
                                // Sun spaces mirror unheated spaces but use the AOS type, the asu
                                // variable and the gebouw.AOSs list.
                                asu = new AORenAOS(Gebouwdeel.GebouwdeelType.AOS);
                                if (asu != null && asu.LeesXml()) { gebouw.AOSs.Add(asu); }
                                break;
                            case EPGstructuur.buildingpartS:
                                if (gebouw != null && asu != null)
                                {
                                    Bouwdeel bouwdeelAOS = new Bouwdeel();
                                    if (bouwdeelAOS != null)
                                    {
                                        bouwdeelAOS.LeesXml(gebouw.BeschaduwingsreductieFactoren);
                                        asu.Bouwdelen.Add(bouwdeelAOS);
                                    }
                                }
                                break;
                            case EPGstructuur.thermischebrugS:
                                if (gebouw != null && asu != null && !gebouw.PsiwaardenForfaitair)
                                {
                                    ThermischeBrug thermischeBrug = new ThermischeBrug();
                                    if (thermischeBrug != null && thermischeBrug.LeesXml()) { asu.Koudebruggen.Add(thermischeBrug); }
                                }
                                break;

                            case EPGstructuur.construction:
                                // A construction's reader receives whether the building is a
                                // utility building and whether it is existing build. The
                                // construction stays current for the Material elements that
                                // follow, whether or not it is accepted.
                                constructie = new Constructie();
                                if (constructie != null && constructie.LeesXml(gebouw.IsUtiliteit(), gebouw.BestaandeBouw)) { gebouw.Constructies.Add(constructie); }
                                break;

                            case EPGstructuur.material:
                                // Materials are read only for the vlak, deur, paneel and
                                // passiefzes construction types, and only when the construction
                                // says it has materials. Every other case passes the Material
                                // elements over without reading them.
                                if (constructie != null && (constructie.Type == Constructie.ConstructieType.vlak || constructie.Type == Constructie.ConstructieType.deur || constructie.Type == Constructie.ConstructieType.paneel || constructie.Type == Constructie.ConstructieType.passiefzes) && constructie.MetMaterialen)
                                {
                                    Materiaal materiaal = new Materiaal();
                                    if (materiaal != null && materiaal.LeesXml()) { constructie.Materialen.Add(materiaal); }
                                }
                                break;


                            // Registered ids that have no branch above, such as the wrapper
                            // elements inside CalculationZone and the lists of spaces, end here.
                            default:
                                break;
                        }
                    }

                    // The input is closed before the output names are rebuilt, so the parser is
                    // free for the writer methods.
                    IxvoNex.XmlParser.Parser.SluitXmlInDocument();

                    // The output and error file names now come from Settings and replace the
                    // constructor defaults. The generic and text names are set to the same values
                    // as before. Example: mapXML @"D:\proj\" with FoutenBestand "fouten.xml" gives
                    // @"D:\proj\fouten.xml".
                    uitvoerXML = mapXML + settings.UitvoerBestand; // evt. vervallen, zolang afhankelijk van invoer
                    generiekXML = mapXML + "EPGgeneriek.xml";
                    foutenXML = mapXML + settings.FoutenBestand;
                    uitvoerTekstNL = mapXML + "EPGUitvoer.txt";

                    // Old output files are deleted only after a read without fatal errors. A
                    // failed read leaves any earlier output files where they are.
                    if(!FoutAfhandeling.Instantie.IsFataleFout())
                    {
                        if (File.Exists(uitvoerXML))
                        {
                            fout = uitvoerXML;
                            File.Delete(uitvoerXML); // opschonen, evt. vervallen, zolang afhankelijk van invoer
                        }
                        if (File.Exists(generiekXML))
                        {
                            fout = generiekXML;
                            File.Delete(generiekXML);
                        }
                        if (File.Exists(foutenXML))
                        {
                            fout = foutenXML;
                            File.Delete(foutenXML);
                        }
                        if (File.Exists(uitvoerTekstNL))
                        {
                            fout = uitvoerTekstNL;
                            File.Delete(uitvoerTekstNL); // opschonen, evt. vervallen, zolang afhankelijk van invoer
                        }

                        // gelezen becomes true only after the cross-checks in ControleInvoer pass.
                        // Otherwise the method falls through to return false, and BerekenEPG will
                        // refuse to run.
                        if (ControleInvoer()) { gelezen = true; return true; }
                    }
                }
                catch (System.OutOfMemoryException) { FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.geheugen, "problemen met geheugentoewijzing")); }
                catch (System.IO.FileNotFoundException) { string melding = "'" + fout + "' niet gevonden"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.nietgevonden, melding)); }
                catch (System.IO.FileLoadException) { string melding = "'" + fout + "' niet in te lezen"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.nietgevonden, melding)); }
                catch (System.Xml.XmlException) { string melding = "'" + fout + "' niet te parsen of te laden"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.parsen, melding)); }
                catch (System.UnauthorizedAccessException) { string melding = "'" + fout + "' heeft geen lees/schrijf rechten"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
                catch (System.IO.IOException) { string melding = "'" + fout + "' heeft geen lees/schrijf rechten"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
                catch (System.FormatException) { string melding = "string format niet correct"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
                catch { string melding = "onbekende fout bij verwerken '" + fout + "'"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.onbekend, melding)); }
            }

            // This is reached on a repeated call, after a fatal error, after a caught exception,
            // or when ControleInvoer fails.
            return false;
        }
        #endregion

        #region Bereken.

        /// <summary>
        /// Bereken de Energieprestatie.
        /// </summary>
        public bool BerekenEPG()
        {
            // A fatal entry from reading or from setup stops the calculation before it touches a
            // half-built model.
            if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; } // stop eventueel verdere verwerkingen om bijkomende foutmeldingen te vermijden

            // The calculation needs a successful read and runs at most once. A repeated call
            // returns false without recalculating.
            if (gelezen && !berekend)
            {
                try
                {
                    // klimaat is the object created in the constructor, handed over exactly as it
                    // was created there.
                    gebouw.Bereken(klimaat);
                }
                catch (System.OutOfMemoryException) { FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.geheugen, "problemen met geheugentoewijzing")); }
                catch (System.StackOverflowException) { FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.geheugen, "stack overflow exception")); }
                catch (System.NullReferenceException) { FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.nullreference, "null reference exception")); }
                catch { string melding="onbekende fout bij berekenen EPG"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.onbekend, melding)); }

                // Every exception caught above was logged as fataal. This check therefore keeps
                // berekend false after any exception. It also stops on any fatal entry present in
                // the handler after the calculation.
                if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; }

                // berekend is set only here, and together with gelezen it opens both XML writers.
                berekend = true; return true;
            }

            return false;
        }
        #endregion

        #region Schrijf resultaten

        /// <summary>
        /// Schrijf de resultaten naar de uitvoer xml.
        /// </summary>
        public bool SchrijfResultaten()
        {
            // fout starts as the result file and is switched to the error file and then to the
            // text file. An exception message then names the file that was being written.
            string fout = uitvoerXML;

            try
            {
                // The result document is built only after a read and a calculation without fatal
                // errors. For example, after a failed read this block is skipped and only the
                // error section below can run.
                if (!FoutAfhandeling.Instantie.IsFataleFout() && gelezen && berekend && !geschreven)
                {
                    IxvoNex.XmlParser.Parser.MaakXmlInDocument();

                    IxvoNex.XmlParser.Parser.SchrijfCommentaar("Results calculation Gardavik EPG - Gardavik Software B.V.\n");
                    // Info, Settings and ProjectData are written directly under the root, in that
                    // order.
                    if (IxvoNex.XmlParser.Parser.SchrijfRootElement("EnergyPerformance"))
                    {
                        info.SchrijfXml();
                        settings.SchrijfXml();
                        project.SchrijfXml();

                        // SchrijfElement makes the new element the active one. MaakOuderActief
                        // steps back to the root afterwards, so Invoer becomes a sibling of
                        // Resultaten instead of its child.
                        if (IxvoNex.XmlParser.Parser.SchrijfElement("Resultaten"))
                        {
                            gebouw.SchrijfResultaten();
                            IxvoNex.XmlParser.Parser.MaakOuderActief();
                        }

                        if (IxvoNex.XmlParser.Parser.SchrijfElement("Invoer"))
                        {
                            gebouw.SchrijfXml();
                            IxvoNex.XmlParser.Parser.MaakOuderActief();
                        }
                    }

                    // The document is saved under the name taken from Settings and is then closed,
                    // which frees the parser for the error document.
                    IxvoNex.XmlParser.Parser.SchrijfXmlNaarBestand(uitvoerXML);
                    IxvoNex.XmlParser.Parser.SluitXmlInDocument();
                }
                // The error file is written whenever any entry exists, fatal or not, even when no
                // result was written. This is how a failed read or calculation is reported.
                if (FoutAfhandeling.Instantie.Fouten.Count > 0)
                {
                    fout = foutenXML;
                    // The forced status brackets the error output and is reset to standard
                    // afterwards. The handler is then in the same status that later stages and
                    // calls expect.
                    FoutAfhandeling.Instantie.StatusGeforceerd();

                    IxvoNex.XmlParser.Parser.MaakXmlInDocument();

                    IxvoNex.XmlParser.Parser.SchrijfCommentaar("Errors calculation Gardavik EPG - Gardavik Software B.V.\n");
                    if (IxvoNex.XmlParser.Parser.SchrijfRootElement("EnergyPerformance"))
                    {
                        // Only Info is written before the error messages, so the error file
                        // carries the input's identifying data but no building data.
                        info.SchrijfXml();

                        // Each message writes itself into the open document. Entries added by
                        // exceptions during this method's own writing are not in the list yet when
                        // the list is written.
                        foreach (FoutMelding mld in FoutAfhandeling.Instantie.Fouten) { mld.SchrijfXml(); }
                    }

                    IxvoNex.XmlParser.Parser.SchrijfXmlNaarBestand(foutenXML);
                    IxvoNex.XmlParser.Parser.SluitXmlInDocument();

                    FoutAfhandeling.Instantie.StatusStandaard();
                }

                // The text report follows only when there is no fatal entry. fout is switched
                // first, so a file error inside SchrijfTekstUitvoer, which has no catch of its
                // own, is reported under the text file's name by the catches below.
                if (!FoutAfhandeling.Instantie.IsFataleFout()) { fout = uitvoerTekstNL; SchrijfTekstUitvoer(); }
            }
            catch (System.OutOfMemoryException) { FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.geheugen, "problemen met geheugentoewijzing")); }
            catch (System.Xml.XmlException) { string melding = "'" + fout + "' niet te parsen"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.parsen, melding)); }
            catch (System.UnauthorizedAccessException) { string melding = "'" + fout + "' heeft geen lees/schrijf rechten"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
            catch (System.IO.IOException) { string melding = "'" + fout + "' heeft geen lees/schrijf rechten"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
            catch (System.FormatException) { string melding = "string format niet correct"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
            catch { string melding = "onbekende fout bij verwerken '" + fout + "'"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.onbekend, melding)); }

            // Only a fatal entry produces false. Warnings still give true, so the caller continues
            // to the other outputs.
            if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; }

            return true; // ga ook door tot alle mogelijke uitvoer is weggeschreven en evt. xml-foutmeldingen
        }

        public bool SchrijfGeneriekeXML()
        {
            // fout starts as the generic file name and is switched to the error file for the error
            // block, so each catch message names the file being written.
            string fout = generiekXML;

            try
            {
                // This method uses the same gate as SchrijfResultaten and can be called before or
                // after it, since neither sets a flag that the other checks.
                if (!FoutAfhandeling.Instantie.IsFataleFout() && gelezen && berekend && !geschreven)
                {
                    IxvoNex.XmlParser.Parser.MaakXmlInDocument();
                    IxvoNex.XmlParser.Parser.SchrijfCommentaar("Generieke XML EPG - Gardavik Software BV\n");
                    if (IxvoNex.XmlParser.Parser.SchrijfRootElement("Energieprestatie"))
                    {
                        // The namespace attribute, a fixed Versie value of 2 and the Software
                        // value from info.Berekening are written before any building data.
                        IxvoNex.XmlParser.Parser.VoegAttribuutToe("xmlns", "urn:nl.nen.7120.export");
						IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Versie", 2);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Software", info.Berekening);
                        // The building writes the rest of this document itself and receives info
                        // and project, so it can include their data.
                        gebouw.SchrijfGeneriekeXML(info, project);
                    }

                    IxvoNex.XmlParser.Parser.SchrijfXmlNaarBestand(generiekXML);
                    IxvoNex.XmlParser.Parser.SluitXmlInDocument();
                }
                // This error block is the same as the one in SchrijfResultaten. When both writers
                // are called after errors, the error file is produced twice from the same list.
                if (FoutAfhandeling.Instantie.Fouten.Count > 0)
                {
                    fout = foutenXML;
                    FoutAfhandeling.Instantie.StatusGeforceerd();

                    IxvoNex.XmlParser.Parser.MaakXmlInDocument();

                    IxvoNex.XmlParser.Parser.SchrijfCommentaar("Errors calculation Gardavik EPG - Gardavik Software B.V.\n");
                    if (IxvoNex.XmlParser.Parser.SchrijfRootElement("EnergyPerformance"))
                    {
                        info.SchrijfXml();

                        foreach (FoutMelding mld in FoutAfhandeling.Instantie.Fouten) { mld.SchrijfXml(); }
                    }

                    IxvoNex.XmlParser.Parser.SchrijfXmlNaarBestand(foutenXML);
                    IxvoNex.XmlParser.Parser.SluitXmlInDocument();

                    FoutAfhandeling.Instantie.StatusStandaard();
                }
            }
            catch (System.OutOfMemoryException) { FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.geheugen, "problemen met geheugentoewijzing")); }
            catch (System.Xml.XmlException) { string melding = "'" + fout + "' niet te parsen"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.parsen, melding)); }
            catch (System.UnauthorizedAccessException) { string melding = "'" + fout + "' heeft geen lees/schrijf rechten"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
            catch (System.IO.IOException) { string melding = "'" + fout + "' heeft geen lees/schrijf rechten"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
            catch (System.FormatException) { string melding = "string format niet correct"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.rechten, melding)); }
            catch { string melding = "onbekende fout bij verwerken '" + fout + "'"; FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)IxvoNex.xmlFoutNummer.onbekend, melding)); }

            // As in SchrijfResultaten, only a fatal entry makes the result false.
            if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; }

            return true; // ga ook door tot alle mogelijke uitvoer is weggeschreven en evt. xml-foutmeldingen
        }

        public bool SchrijfTekstUitvoer()
        {
            // The invariant culture is passed both to the writer and to the building's own text
            // writer, so the two share one culture instead of the machine's settings.
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            StreamWriter uitvoerMaaiveld = null;

            // This method has no catch of its own. When it is called from SchrijfResultaten, a
            // failure to create or write the file is caught there. Called directly, any exception
            // reaches the caller.
            uitvoerMaaiveld = new EPG.Berekening.FormattingStreamWriter(uitvoerTekstNL, invariant);

            // The report is written as the info header, then the building sections, then the fixed
            // legend and disclaimer below.
            info.SchrijfTekstUitvoer(uitvoerMaaiveld);
            gebouw.SchrijfTekstUitvoer(uitvoerMaaiveld, invariant);


            // The legend explains the abbreviations kruip, aor, aos and asgr that label the far
            // side of zone building parts in the sections above.
            uitvoerMaaiveld.WriteLine();
            uitvoerMaaiveld.WriteLine(@"Verklarende tekst:");
            uitvoerMaaiveld.WriteLine(@"  Keerzijde bouwdelen rekenzone:");
            uitvoerMaaiveld.WriteLine(@"    kruip - begane grondvloer boven kruipruimte");
            uitvoerMaaiveld.WriteLine(@"    aor   - aangrenzend onverwarmde ruimte");
            uitvoerMaaiveld.WriteLine(@"    aos   - aangrenzend onverwarmde serre");
            uitvoerMaaiveld.WriteLine(@"    asgr  - aangrenzend sterk geventileerde ruimte");
            uitvoerMaaiveld.WriteLine();
            uitvoerMaaiveld.WriteLine();
            uitvoerMaaiveld.WriteLine(@"Disclaimer:");
            uitvoerMaaiveld.WriteLine(@" Voor de EPG-berekening is een disclaimer van toepassing. Zie de help van Gardavik Elements ('Wijzigingen in versies').");
            // Close flushes the buffered text to disk, so the file is complete only after this
            // call.
            uitvoerMaaiveld.Close();

            // Writing this file adds no errors itself, so this result reflects fatal entries from
            // earlier stages.
            if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; }

            return true; // ga ook door tot alle mogelijke uitvoer is weggeschreven en evt. xml-foutmeldingen
        }
        #endregion

        //------ Procedures ----------------------

        #region Controle invoer gegevens

        private bool ControleInvoer()
        {
            // Running the checks after a fatal read error would only pile up more messages about
            // an incomplete model.
            if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; } // stop eventueel verdere verwerkingen om bijkomende foutmeldingen te vermijden

            // The checks need info, gebouw and klimaat. If any of them is null the method returns
            // false without adding an error of its own.
            if (info != null && gebouw != null && klimaat != null)
            {
                // The building's own checks come first. The reference checks only run when those
                // leave no fatal entry, so ControleVerwijzingen works on a model that has already
                // passed its first check.
                gebouw.Controle();
                if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; } // stop eventueel verdere verwerkingen om bijkomende foutmeldingen te vermijden
                gebouw.ControleVerwijzingen();
                if (FoutAfhandeling.Instantie.IsFataleFout()) { return false; } // stop eventueel verdere verwerkingen om bijkomende foutmeldingen te vermijden

                // true here means neither check added a fatal entry. LeesGegevens sets gelezen
                // only on this result.
                return true;
            }
            return false;
        }
        #endregion

        #region Input structuur voor automatische invoer.

        /// <summary>
        /// Maak input structuur voor automatische invoer.
        /// </summary>
        private void MaakInvoerStructuur()
        {
            // voeg de structuur in de parser in.
            // inhoud OUD bouwen: geactualiseerde structuur dd 9apr2014
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.epg, "EnergyPerformance", (int)EPGstructuur.None, IxvoNex.xmlElementStatus.eenmalig));

            // Each registration gives an element id, the XML element name, the parent's id and a
            // status value from xmlElementStatus. The root EnergyPerformance hangs under None, and
            // every parent here is registered above its children.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.info, "Info", (int)EPGstructuur.epg, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.settings, "Settings", (int)EPGstructuur.epg, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.projectdata, "ProjectData", (int)EPGstructuur.epg, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.gebouw, "Building", (int)EPGstructuur.epg, IxvoNex.xmlElementStatus.eenmalig));


            // verwarmingssysteem (toegevoegd 18jan2012)

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatingsystems, "HeatingSystems", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.eenmalig));
            // HeatingSystem is registered with mineenmalig under HeatingSystems. Its child
            // containers are registered right after it, down to the single HeatSupplySystem, Pipe,
            // ZonneEnergieSysteem and HeatGenerator entries.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatingsystem, "HeatingSystem", (int)EPGstructuur.heatingsystems, IxvoNex.xmlElementStatus.mineenmalig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatsupply, "HeatSupply", (int)EPGstructuur.heatingsystem, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatsupplysystems, "HeatSupplySystems", (int)EPGstructuur.heatsupply, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatsupplysystem, "HeatSupplySystem", (int)EPGstructuur.heatsupplysystems, IxvoNex.xmlElementStatus.mineenmalig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatdistribution, "HeatDistribution", (int)EPGstructuur.heatingsystem, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.externaldistribution, "ExterneDistributie", (int)EPGstructuur.heatdistribution, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.pipes, "Pipes", (int)EPGstructuur.externaldistribution, IxvoNex.xmlElementStatus.maxeenmalig));
            // Pipe is nested as ExterneDistributie, then Pipes, then Pipe. The matching read case
            // also depends on the distribution flags of the system, so a registered Pipe can still
            // be passed over.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.pipe, "Pipe", (int)EPGstructuur.pipes, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatgeneration, "HeatGeneration", (int)EPGstructuur.heatingsystem, IxvoNex.xmlElementStatus.eenmalig));
            // The name ZonneEnergieSystemen is registered three times, under HeatGeneration, under
            // TapwaterOpwekking and under Building. Each time it has its own id, so the read loop
            // can send solar data to the right owner.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.zonnesystemenV, "ZonneEnergieSystemen", (int)EPGstructuur.heatgeneration, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.zonnesysteemV, "ZonneEnergieSysteem", (int)EPGstructuur.zonnesystemenV, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatgenerators, "HeatGenerators", (int)EPGstructuur.heatgeneration, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatgenerator, "HeatGenerator", (int)EPGstructuur.heatgenerators, IxvoNex.xmlElementStatus.mineenmalig));


            // tapwatersysteem (toegevoegd 18jan2012)
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwatersystems, "TapwaterSystemen", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwatersystem, "TapwaterSysteem", (int)EPGstructuur.tapwatersystems, IxvoNex.xmlElementStatus.mineenmalig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwaterafgifte, "TapwaterAfgifte", (int)EPGstructuur.tapwatersystem, IxvoNex.xmlElementStatus.eenmalig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwaterdistributie, "TapwaterDistributie", (int)EPGstructuur.tapwatersystem, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwatercirculatie, "CirculatieSysteem", (int)EPGstructuur.tapwaterdistributie, IxvoNex.xmlElementStatus.eenmalig));
            // Leidingen and Leiding are also registered twice, under CirculatieSysteem and under
            // CollectiefSysteemIndirect. The circulatieleiding and tapleiding ids keep circulation
            // pipes apart from generation pipes.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.circulatieleidingen, "Leidingen", (int)EPGstructuur.tapwatercirculatie, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.circulatieleiding, "Leiding", (int)EPGstructuur.circulatieleidingen, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwateropwekking, "TapwaterOpwekking", (int)EPGstructuur.tapwatersystem, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.collectiefsysteem, "CollectiefSysteemIndirect", (int)EPGstructuur.tapwateropwekking, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.voorraadvaten, "VoorraadVaten", (int)EPGstructuur.collectiefsysteem, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.voorraadvat, "VoorraadVat", (int)EPGstructuur.voorraadvaten, IxvoNex.xmlElementStatus.willekeurig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapleidingen, "Leidingen", (int)EPGstructuur.collectiefsysteem, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapleiding, "Leiding", (int)EPGstructuur.tapleidingen, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.zonnesystemenW, "ZonneEnergieSystemen", (int)EPGstructuur.tapwateropwekking, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.zonnesysteemW, "ZonneEnergieSysteem", (int)EPGstructuur.zonnesystemenW, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwateropwekkers, "TapwaterOpwekkers", (int)EPGstructuur.tapwateropwekking, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwateropwekker, "TapwaterOpwekker", (int)EPGstructuur.tapwateropwekkers, IxvoNex.xmlElementStatus.willekeurig));


            // koelsysteem (toegevoegd 23jan2012)
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolingsystems, "CoolingSystems", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.maxeenmalig));
            // Cooling is the only system group registered with maxeenmalig for the container and
            // willekeurig for the system. Heating, tapwater and ventilation use eenmalig and
            // mineenmalig.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolingsystem, "CoolingSystem", (int)EPGstructuur.coolingsystems, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolingsupply, "CoolingSupply", (int)EPGstructuur.coolingsystem, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolingsupplysystems, "CoolingSupplySystems", (int)EPGstructuur.coolingsupply, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolingsupplysystem, "CoolingSupplySystem", (int)EPGstructuur.coolingsupplysystems, IxvoNex.xmlElementStatus.mineenmalig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolinggeneration, "CoolingGeneration", (int)EPGstructuur.coolingsystem, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolinggenerators, "CoolingGenerators", (int)EPGstructuur.coolinggeneration, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolinggenerator, "CoolingGenerator", (int)EPGstructuur.coolinggenerators, IxvoNex.xmlElementStatus.mineenmalig));


            // ventilisysteem (toegevoegd 23jan2012)
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.ventilationsystems, "VentilationSystems", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.ventilationsystem, "VentilationSystem", (int)EPGstructuur.ventilationsystems, IxvoNex.xmlElementStatus.mineenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.fans, "Fans", (int)EPGstructuur.ventilationsystem, IxvoNex.xmlElementStatus.maxeenmalig));
            // Fan sits under Fans, which sits directly under VentilationSystem. The read loop
            // attaches each Fan to the most recent VentilationSystem.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.fan, "Fan", (int)EPGstructuur.fans, IxvoNex.xmlElementStatus.mineenmalig));


            // zonne-energiesysteem (toegevoegd 23jan2012)
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.zonnesystemen, "ZonneEnergieSystemen", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.zonnesysteem, "ZonneEnergieSysteem", (int)EPGstructuur.zonnesystemen, IxvoNex.xmlElementStatus.willekeurig));


            // Energetisch gebouw
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.energybuilding, "EnergyBuilding", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.calculationzones, "CalculationZones", (int)EPGstructuur.energybuilding, IxvoNex.xmlElementStatus.eenmalig));
            // Everything from here to the lighting entries hangs below CalculationZone, so these
            // ids resolve to the current rekenzone while reading.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.calculationzone, "CalculationZone", (int)EPGstructuur.calculationzones, IxvoNex.xmlElementStatus.mineenmalig));

            // HeatingSystem is registered a second time, here under CalculationZone with the
            // heatingsystemC id. It is therefore not confused with the building-level
            // HeatingSystem registered under HeatingSystems.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatingsystemC, "HeatingSystem", (int)EPGstructuur.calculationzone, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatsuppliesC, "HeatSupplySystems", (int)EPGstructuur.heatingsystemC, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.heatsupplyC, "HeatSupplySystem", (int)EPGstructuur.heatsuppliesC, IxvoNex.xmlElementStatus.mineenmalig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolingsystemC, "CoolingSystem", (int)EPGstructuur.calculationzone, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolingsuppliesC, "CoolingSupplySystems", (int)EPGstructuur.coolingsystemC, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.coolingsupplyC, "CoolingSupplySystem", (int)EPGstructuur.coolingsuppliesC, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwatersystemenC, "TapwaterSystemen", (int)EPGstructuur.calculationzone, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.tapwatersysteemC, "TapwaterSysteem", (int)EPGstructuur.tapwatersystemenC, IxvoNex.xmlElementStatus.mineenmalig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.buildingfunctions, "BuildingFunctions", (int)EPGstructuur.calculationzone, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.buildingfunction, "BuildingFunction", (int)EPGstructuur.buildingfunctions, IxvoNex.xmlElementStatus.mineenmalig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.toestellen, "OpenVerbrandingsToestellen", (int)EPGstructuur.calculationzone, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.toestel, "OpenVerbrandingsToestel", (int)EPGstructuur.toestellen, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.bouwdelen, "BuildingParts", (int)EPGstructuur.calculationzone, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.bouwdeel, "BuildingPart", (int)EPGstructuur.bouwdelen, IxvoNex.xmlElementStatus.mineenmalig));
            // HeatBridges hangs directly under CalculationZone, beside BuildingParts, rather than
            // inside it.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.thermischebruggen, "HeatBridges", (int)EPGstructuur.calculationzone, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.thermischebrug, "HeatBridge", (int)EPGstructuur.thermischebruggen, IxvoNex.xmlElementStatus.willekeurig));

            // IHP leads through Lighting and Armatures to Armature. The read loop reaches the
            // zone's Verlichting through its IWP object.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.iwp, "IHP", (int)EPGstructuur.calculationzone, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.verlichting, "Lighting", (int)EPGstructuur.iwp, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.armaturen, "Armatures", (int)EPGstructuur.verlichting, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.armatuur, "Armature", (int)EPGstructuur.armaturen, IxvoNex.xmlElementStatus.willekeurig));


            // toegevoegd 16jan2012
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.unheatedspaces, "UnheatedSpaces", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.maxeenmalig));
            // UnheatedSpace and SunSpace each get their own BuildingParts and HeatBridges ids. The
            // same names are used under CalculationZone, so three parents share each name.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.unheatedspace, "UnheatedSpace", (int)EPGstructuur.unheatedspaces, IxvoNex.xmlElementStatus.willekeurig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.buildingpartsU, "BuildingParts", (int)EPGstructuur.unheatedspace, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.buildingpartU, "BuildingPart", (int)EPGstructuur.buildingpartsU, IxvoNex.xmlElementStatus.mineenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.thermischebruggenU, "HeatBridges", (int)EPGstructuur.unheatedspace, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.thermischebrugU, "HeatBridge", (int)EPGstructuur.thermischebruggenU, IxvoNex.xmlElementStatus.willekeurig));

            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.sunspaces, "SunSpaces", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.sunspace, "SunSpace", (int)EPGstructuur.sunspaces, IxvoNex.xmlElementStatus.willekeurig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.buildingpartsS, "BuildingParts", (int)EPGstructuur.sunspace, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.buildingpartS, "BuildingPart", (int)EPGstructuur.buildingpartsS, IxvoNex.xmlElementStatus.mineenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.thermischebruggenS, "HeatBridges", (int)EPGstructuur.sunspace, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.thermischebrugS, "HeatBridge", (int)EPGstructuur.thermischebruggenS, IxvoNex.xmlElementStatus.willekeurig));

            // Constructions hang under Building, and Material lives under Materials under
            // Construction. The read loop attaches materials to the most recent construction.
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.constructions, "Constructions", (int)EPGstructuur.gebouw, IxvoNex.xmlElementStatus.eenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.construction, "Construction", (int)EPGstructuur.constructions, IxvoNex.xmlElementStatus.mineenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.materials, "Materials", (int)EPGstructuur.construction, IxvoNex.xmlElementStatus.maxeenmalig));
            IxvoNex.XmlParser.Parser.ElementStructuur(new IxvoNex.xmlStructuurElement((int)EPGstructuur.material, "Material", (int)EPGstructuur.materials, IxvoNex.xmlElementStatus.mineenmalig));
        }
        #endregion

        //------ Variabelen --------------
        #region Variabelen

        #region Berichten

        // status
        private bool gelezen;
        /// <summary>
        /// berekend is set only by BerekenEPG after a run without fatal errors. Together with
        /// gelezen it opens both XML writers.
        /// </summary>
        private bool berekend;
        /// <summary>
        /// geschreven is cleared in the constructor and tested by both XML writers.
        /// </summary>
        private bool geschreven;
        #endregion

        #region Gegevens

        // gegevens
        private Info info;
        /// <summary>
        /// settings also supplies the output and error file names after reading, so it must not be
        /// null when LeesGegevens finishes.
        /// </summary>
        private Settings settings;
        private ProjectGegevens project;
        /// <summary>
        /// gebouw owns almost the whole model. The read loop fills its lists, and the calculation,
        /// the checks and every writer go through it.
        /// </summary>
        private Gebouw gebouw;

        /// <summary>
        /// klimaat is only created and passed on by this class, and is not filled from the input
        /// here.
        /// </summary>
        private Klimaat klimaat;

        #endregion

        #region Overige variabelen
        // locaties
        private string mapXML, invoerXML, uitvoerXML, generiekXML, foutenXML, uitvoerTekstNL;
        #endregion
        #endregion Variabelen

        //------ Enums -------------

        #region Enums

        public enum Maanden { januari = 1, februari, maart, april, mei, juni, juli, augustus, september, oktober, november, december };

        #endregion Enums
    }
}
