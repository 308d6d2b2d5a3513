/*
 * Holds the heat-distribution input for a heating system. It reads that input from the shared
 * XmlParser.Parser cursor, checks it, and writes it back out in three forms: the model's own XML,
 * a generic input XML under different element names, and an indented text report. Which child
 * elements are touched depends on the building type (woning, utiliteit or combinatie), on the
 * chosen warmteTransportInvoer (water, lucht or waterenlucht), and on whether the system is
 * individual, which suppresses external distribution. Every read is optional, so the constructor
 * defaults stay in force for absent elements. The XML and validation methods report failure
 * through the shared FoutAfhandeling.Instantie error list rather than their own result.
 */
using System.Collections.Generic;

using IxvoNex;
using Fouten;

namespace EPGberekeningModel
{
    class DistributieVerwarming
    {
        #region Publieke interface

        /// <summary>
        /// namen van de eigenschappen in Xml
        /// </summary>
        public class EigenschapNamen
        {
            /// <summary>
            /// Name of the container element that LeesXml enters and SchrijfXml creates; every
            /// other name below except ExterneLeidingen is a direct child of it or of
            /// ExterneDistributie.
            /// </summary>
            public const string DistributieVerwarming = "HeatDistribution";
            public const string TypeVerwarmingsSysteem = "TypeVerwarmingsSysteem";
            public const string WarmteTransport = "WarmteTransport";
            public const string WaterDistributieSysteem = "WaterDistributieSysteem";
            public const string Koelmiddel = "Koelmiddel";
            public const string InterneLeidingen = "InterneLeidingen";
            public const string BufferVatOnverwarmd = "BuffervatOnverwarmdeRuimte";
            public const string LuchtVerwarmingsSysteem = "IndividueelLuchtverwarmingsSysteem";
            public const string KanalenBinnenGebouw = "KanalenBinnenGebouw";
            public const string Kanalen = "IsolatieKanalen";
            public const string IndividueleRegeling = "IndividueleRegeling";
            public const string PompSchakeling = "PompSchakeling";
            public const string AanvullendePompen = "AanvullendeCirculatiepompen";
            public const string PompSchakelingAanvullend = "PompSchakelingAanvullend";
            public const string ExterneDistributie = "ExterneDistributie";
            /// <summary>
            /// Child of the ExterneDistributie element, not of HeatDistribution, so it is read and
            /// written only after that nested element has been entered.
            /// </summary>
            public const string ExterneDistributieAanwezig = "Present";
            public const string ExternRendementForfaitair = "Forfaitair";
            public const string OokWarmTapwater = "OokWarmTapwater";
            /// <summary>
            /// Container for the external pipe entries; only SchrijfXml uses this name, and it
            /// writes the container only when external distribution is present and not forfaitair.
            /// </summary>
            public const string ExterneLeidingen = "Pipes";
        }

        /// <summary>
        /// leest invoer xml en stelt waarden in
        /// </summary>
        public bool LeesXml(Gebouw.GebouwType typeGebouw, bool individueelSysteem)
        {
            // When the container is found it becomes the active element, so every child lookup
            // below is relative to it until the MaakOuderActief call at the end of this block
            // restores the parent. When it is absent, nothing is read and every field keeps its
            // current value.
            if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.DistributieVerwarming))
            {
                // Each child is read only when present; otherwise the field keeps its constructor
                // default, here water.
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WarmteTransport))
                {
                    // The integer is cast to the enum without a range check, so a value such as 0
                    // or 7 is stored as-is and is first rejected by Controle.
                    warmteTransportInvoer = (DistributieVerwarmingTransport)XmlParser.Parser.LeesIntWaardeActieveElement();
                }

                // alsleen utiliteitsgebouw dan niet
                if (typeGebouw == Gebouw.GebouwType.woning || typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    // Water-related details for dwellings are read only when the transport
                    // involves water; a lucht or lokaal choice leaves waterDistributie,
                    // interneLeidingen and buffervatOnverwarmdeRuimte at their defaults.
                    if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WaterDistributieSysteem))
                        {
                            waterDistributie = (DistributieVerwarmingWaterSysteem)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                        // For combinatie this element is read here and again in the utility block
                        // below; both reads target the same child, so the field ends up with the
                        // same value.
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.InterneLeidingen))
                        {
                            interneLeidingen = (DistributieVerwarmingLeidingen)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BufferVatOnverwarmd))
                        {
                            buffervatOnverwarmdeRuimte = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                    }
                    // waterenlucht satisfies both this test and the water test above, so both
                    // groups of dwelling details are read for it.
                    if (warmteTransportInvoer == DistributieVerwarmingTransport.lucht || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LuchtVerwarmingsSysteem))
                        {
                            luchtSysteem =(DistributieVerwarmingLuchtSysteem) XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Kanalen))
                        {
                            kanalen = (DistributieVerwarmingKanalen)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                    }
                }
                // combinatie deliberately falls into both this block and the dwelling block, so it
                // gets the union of both sets of settings.
                if (typeGebouw == Gebouw.GebouwType.utiliteit || typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.InterneLeidingen))
                        {
                            interneLeidingen = (DistributieVerwarmingLeidingen)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Koelmiddel))
                        {
                            koelmiddel = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                    }
                    // Unlike the other utility settings, IndividueleRegeling is read regardless of
                    // the transport type.
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.IndividueleRegeling))
                    {
                        individueleRegeling = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                }
                // Pump settings apply to every building type, but only when water carries the
                // heat.
                if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PompSchakeling))
                    {
                        pompSchakelingToerenRegeling = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AanvullendePompen))
                    {
                        aanvullendePompen = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                    // The AanvullendePompen read above must come first, because this gate uses its
                    // freshly read value; with no extra pumps, PompSchakelingAanvullend keeps its
                    // default of true.
                    if (aanvullendePompen)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PompSchakelingAanvullend))
                        {
                            pompSchakelingAanvullend = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                    }
                }

                if (individueelSysteem)
                {
                    // The ExterneDistributie element is not visited at all in this branch, so any
                    // external settings in the input are ignored.
                    externeDistributieAanwezig = false; // bij een individueel systeem kan er geen sprake zijn van externe distributie              
                }
                else
                {
                    // A second nesting level: the MaakOuderActief inside this block returns to
                    // HeatDistribution, and the outer one returns past it. Dropping or reordering
                    // either call would leave later reads relative to the wrong element.
                    if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.ExterneDistributie))
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ExterneDistributieAanwezig))
                        {
                            externeDistributieAanwezig = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                        if (externeDistributieAanwezig)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.ExternRendementForfaitair))
                            {
                                externRendementForfaitair = XmlParser.Parser.LeesBoolWaardeActieveElement();
                            }
                            // With the default forfaitair value of true, OokWarmTapwater is read
                            // only if the input explicitly sets Forfaitair to false.
                            if (!externRendementForfaitair)
                            {
                                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.OokWarmTapwater))
                                {
                                    ookWarmTapwater = XmlParser.Parser.LeesBoolWaardeActieveElement();
                                }
                            }
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }
                }
                XmlParser.Parser.MaakOuderActief();
            }
            // The result reflects the whole shared error list, so a fatal error recorded by any
            // earlier step also makes this return false.
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            else
                return true;
        }

        /// <summary>
        /// controleert de invoer zoals ingelezen en opgeslagen in de variabelen
        /// </summary>
        public bool Controle(Gebouw.GebouwType typeGebouw, bool individueelSysteem)
        {
            // The range 1..5 matches DistributieVerwarmingTransport from lokaal=1 to overig=5.
            // Errors are appended rather than returned, so every check below still runs and all
            // problems are collected in one pass.
            if ((int)warmteTransportInvoer < 1 || (int)warmteTransportInvoer > 5)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, ((int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.warmtetransport), "Verwarming: warmtetransport distributie niet goed opgegeven"));
            }
            // alleen utiliteitsgebouw dan niet
            if (typeGebouw == Gebouw.GebouwType.woning || typeGebouw == Gebouw.GebouwType.combinatie)
            {
                if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                {
                    // 1..3 covers gevelleidingen, geisoleerdeverdeler and ongeisoleerdeverdeler.
                    if ((int)waterDistributie < 1 || (int)waterDistributie > 3)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, ((int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.distributiewater), "Verwarming: distributie waterverwarmingssysteem (gevelleidingen, ongeisoleerde-/geisoleerde verdeler) niet goed opgegeven"));
                    }
                    // 1..2 covers geisoleerd and ongeisoleerd.
                    if ((int)interneLeidingen < 1 || (int)interneLeidingen > 2)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, ((int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.leidingenwater), "Verwarming: leidingen waterverwarmingssysteem (wel of niet geisoleerd) niet goed opgegeven"));
                    }
                }
                // As in LeesXml, waterenlucht passes both this test and the water test, so both
                // sets of checks run for it.
                if (warmteTransportInvoer == DistributieVerwarmingTransport.lucht || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                {
                    // 1..2 covers centraleinblaas and inblaasgevels.
                    if ((int)luchtSysteem < 1 || (int)luchtSysteem > 2)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, ((int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.luchtsysteem), "Verwarming: luchtverwarmingssysteem (centrale inblaas of aan de gevels) niet goed opgegeven"));
                    }
                    // 1..3 covers inpandig, geisoleerd and ongeisoleerd.
                    if ((int)kanalen < 1 || (int)kanalen > 3)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, ((int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.kanalen), "Verwarming: kanalen luchtverwarmingssysteem (inpandig en/of geisoleerd) niet goed opgegeven"));
                    }
                }
            }
            // For combinatie with water, an invalid interneLeidingen is reported both here and in
            // the dwelling block above, so the same message appears twice in the list.
            if (typeGebouw == Gebouw.GebouwType.utiliteit || typeGebouw == Gebouw.GebouwType.combinatie)
            {
                if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                {
                    if ((int)interneLeidingen < 1 || (int)interneLeidingen > 2)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, ((int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.leidingenwater), "Verwarming: leidingen waterverwarmingssysteem (wel of niet geisoleerd) niet goed opgegeven"));
                    }
                }
            }
            if (!individueelSysteem)
            {
                // Pipe entries are checked only when external distribution is present and its
                // efficiency is not forfaitair; that is the same condition under which SchrijfXml
                // writes them.
                if (externeDistributieAanwezig && !externRendementForfaitair)
                {
                    foreach (LeidingExtern leiding in lijstExterneLeidingen)
                    {
                        leiding.Controle(); // let deze methode altijd goed op als EMotion geimplementeerd wordt
                    }
                }
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            else 
                return true;
        }

        /// <summary>
        /// schrijft de XML
        /// </summary>
        public bool SchrijfXml(Gebouw.GebouwType typeGebouw, bool individueelSysteem)
        {
            // The conditions here mirror LeesXml branch for branch, so output written here reads
            // back into the same fields. The one difference is that the top-level WarmteTransport
            // value is always written, whereas reading it is optional.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.DistributieVerwarming))
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WarmteTransport, (int)warmteTransportInvoer);

                // alleen utiliteitsgebouw dan niet
                if (typeGebouw == Gebouw.GebouwType.woning || typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WaterDistributieSysteem, (int)waterDistributie);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.InterneLeidingen, (int)interneLeidingen);
                        // Written for every water dwelling, even though it is a boolean; LeesXml
                        // reads it back through its bool reader.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BufferVatOnverwarmd, buffervatOnverwarmdeRuimte);
                    }
                    if (warmteTransportInvoer == DistributieVerwarmingTransport.lucht || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LuchtVerwarmingsSysteem, (int)luchtSysteem);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Kanalen, (int)kanalen);
                    }
                }
                if (typeGebouw == Gebouw.GebouwType.utiliteit || typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.InterneLeidingen, (int)interneLeidingen);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Koelmiddel, koelmiddel);
                    }
                    // Written for utiliteit and combinatie regardless of transport, matching the
                    // unconditional read in LeesXml.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.IndividueleRegeling, individueleRegeling);
                }
                if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PompSchakeling, pompSchakelingToerenRegeling);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AanvullendePompen, aanvullendePompen);
                    // Same gate as in LeesXml; without extra pumps the element is omitted, and on
                    // reading the field keeps its default.
                    if (aanvullendePompen)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PompSchakelingAanvullend, pompSchakelingAanvullend);
                    }
                }

                // Writes the externally assigned warmteTransport, not the input choice. LeesXml
                // has no matching read, so after reading this value stays nvt until a caller sets
                // WarmteTransport.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WarmteTransportUtiliteit", (int)warmteTransport);

                if (!individueelSysteem)
                {
                    // Skipped entirely for an individual system, matching LeesXml, which forces
                    // externeDistributieAanwezig to false in that case.
                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ExterneDistributie))
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ExterneDistributieAanwezig, externeDistributieAanwezig);
                        if (externeDistributieAanwezig)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ExternRendementForfaitair, externRendementForfaitair);
                            if (!externRendementForfaitair)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OokWarmTapwater, ookWarmTapwater);
                                // Each LeidingExtern writes its own content under the Pipes
                                // container. The three MaakOuderActief calls that follow close
                                // Pipes, then ExterneDistributie, then HeatDistribution, and must
                                // stay in that order to match the nesting.
                                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.ExterneLeidingen))
                                {
                                    foreach (LeidingExtern leiding in lijstExterneLeidingen)
                                    {
                                        leiding.SchrijfXml();
                                    }
                                    XmlParser.Parser.MaakOuderActief();
                                }
                            }
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }
                }
                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            else 
                return true;
        }

        /// <summary>
        /// schrijft de XML ten behoeve van de generieke invoer van EnergieDeskundige; bij individueel systeem worden leidingen niet apart ingevuld. Dan aanzetten bij informatie uitschrijven onder 'individueelSysteem'!
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML(bool individueelSysteem, Gebouw.GebouwType gebruik)
        {
            // A separate output format with literal element names that differ from
            // EigenschapNamen; booleans go through the TrueFalse writer variant.
            if (XmlParser.Parser.SchrijfElement("Warmtedistributie"))
            {
                // declaratie als als gebouw i.p.v. rekenzonde, dus geen Leidingdelen-Plaatsing veranderd bij wisseling van schil van deel naar gebouw
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Koelmiddel", koelmiddel);

                // Not gated on individueelSysteem, unlike SchrijfXml. After LeesXml an individual
                // system always has this false, so only the false flag is written and the nested
                // elements are skipped.
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GebouwgebondenWarmte", externeDistributieAanwezig);
                if (externeDistributieAanwezig)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("ExtDistrForfaitair", externRendementForfaitair);
                    if (!externRendementForfaitair)
                    {
                        // The pipe list is written under Leidingdelen through each pipe's own
                        // generic writer, using the same present-and-not-forfaitair condition as
                        // Controle.
                        if (XmlParser.Parser.SchrijfElement("Leidingdelen"))
                        { 
                            foreach (LeidingExtern leiding in lijstExterneLeidingen)
                            {
                                leiding.SchrijfInvoerGeneriekeXML();
                            }
                            XmlParser.Parser.MaakOuderActief();
                        }
                    }
                }
                // Only dwellings get the detailed flags; utiliteit and combinatie both take the
                // else branch below.
                if (gebruik == Gebouw.GebouwType.woning)
                { 
                    if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                    {
                        // Isolated internal pipes map to a consistent set of true/false flags. The
                        // crawl-space pair is added only for an individual system. For example,
                        // ongeisoleerd with an individual system writes Kruipruimte false/true,
                        // BinnenOnverwRuimte false/true and GeisoleerdeLeidingen false.
                        if (interneLeidingen == DistributieVerwarmingLeidingen.geisoleerd)
                        {
                            if (individueelSysteem)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GeisoleerdeLeidingenKruipruimte", true);
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OngeisoleerdeLeidingenKruipruimte", false);
                            }
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GeisoleerdeLeidingenBinnenOnverwRuimte", true);
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OngeisoleerdeLeidingenBinnenOnverwRuimte", false);
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GeisoleerdeLeidingen", true);

                        }
                        else
                        {
                            if (individueelSysteem)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GeisoleerdeLeidingenKruipruimte", false);
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OngeisoleerdeLeidingenKruipruimte", true);
                            }
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GeisoleerdeLeidingenBinnenOnverwRuimte", false);
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OngeisoleerdeLeidingenBinnenOnverwRuimte", true);
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GeisoleerdeLeidingen", false);

                        }
                        // The flag ends up true only for ongeisoleerdeverdeler: gevelleidingen
                        // writes false here, and geisoleerdeverdeler makes the comparison in the
                        // else branch false.
                        if (waterDistributie == DistributieVerwarmingWaterSysteem.gevelleidingen)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OngeisoleerdeVerdelerVerzamelaar", false);
                        }
                        else
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OngeisoleerdeVerdelerVerzamelaar", waterDistributie == DistributieVerwarmingWaterSysteem.ongeisoleerdeverdeler);
                        }
                    }
                    if (warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht || warmteTransportInvoer == DistributieVerwarmingTransport.lucht)
                    {
                        // Channel flags are written only for an individual system that blows in at
                        // the facades; centraleinblaas and collective systems write no channel
                        // flags.
                        if (individueelSysteem && luchtSysteem == DistributieVerwarmingLuchtSysteem.inblaasgevels)
                        {
                            // Both inpandig and geisoleerd count as isolated channels;
                            // ongeisoleerd, or any other value, falls through to the uninsulated
                            // pair.
                            if (kanalen == DistributieVerwarmingKanalen.inpandig)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("InblGevelGeisoleerdeKanalen", true);
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("InblGevelOngeisoleerdeKanalen", false);
                            }
                            else if (kanalen == DistributieVerwarmingKanalen.geisoleerd)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("InblGevelGeisoleerdeKanalen", true);
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("InblGevelOngeisoleerdeKanalen", false);

                            }
                            else
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("InblGevelGeisoleerdeKanalen", false);
                                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("InblGevelOngeisoleerdeKanalen", true);

                            }
 
                        }
                    }
                    // Written for every dwelling, whatever the transport, so a non-water system
                    // reports the default value false.
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("BuffervatBuitenVerwRuimte", buffervatOnverwarmdeRuimte);
                }
                else
                {
                    // True only when the internal pipes are geisoleerd; for a lucht system this
                    // reports the default, which is false.
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GeisoleerdeLeidingen", interneLeidingen == DistributieVerwarmingLeidingen.geisoleerd);
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("IndividueleRegeling", individueleRegeling);
                }
                XmlParser.Parser.MaakOuderActief();
             }
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            else
                return true;
        }

        /// <summary>
        /// Schrijft de gegevens naar bestand
        /// </summary>
        public bool SchrijfTekstUitvoer(Gebouw.GebouwType gebruik, bool individueelSysteem, System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
        {
            // Dwellings are described from the input choices, while other building types use the
            // externally set warmteTransport. Each matching condition writes one
            // four-space-indented line, and a value that matches no condition writes nothing.
            if (gebruik == Gebouw.GebouwType.woning)
            {
                if (warmteTransportInvoer ==DistributieVerwarmingTransport.lokaal)
                {
                    writer.WriteLine("    lokale systemen");
                }

                // For waterenlucht this block and the air block below both run, so the report
                // lists both the water and the air details.
                if (warmteTransportInvoer == DistributieVerwarmingTransport.water || warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht)
                {
                    if (waterDistributie == DistributieVerwarmingWaterSysteem.gevelleidingen)
                    {
                        writer.WriteLine("    leidingen langs gevels");
                    }
                    if (waterDistributie == DistributieVerwarmingWaterSysteem.geisoleerdeverdeler)
                    {
                        writer.WriteLine("    geisoleerde verdeler/verzamelaar");
                    }
                    if (waterDistributie == DistributieVerwarmingWaterSysteem.ongeisoleerdeverdeler)
                    {
                        writer.WriteLine("    ongeisoleerde verdeler/verzamelaar");
                    }
                    if (interneLeidingen == DistributieVerwarmingLeidingen.geisoleerd)
                    {
                        writer.WriteLine("    geisoleerde leidingen in onverwarmde ruimte en/of door kruipruimte");
                    }
                    if (interneLeidingen == DistributieVerwarmingLeidingen.ongeisoleerd)
                    {
                        writer.WriteLine("    ongeisoleerde leidingen in onverwarmde ruimte en/of door kruipruimte");
                    }
                }

                // EMotion Distrib
                if (warmteTransportInvoer == DistributieVerwarmingTransport.waterenlucht || warmteTransportInvoer == DistributieVerwarmingTransport.lucht)
                {
                    if (luchtSysteem == DistributieVerwarmingLuchtSysteem.centraleinblaas)
                    {
                        writer.WriteLine("    met uitsluitend centrale inblaas");
                    }
                    if (luchtSysteem == DistributieVerwarmingLuchtSysteem.inblaasgevels)
                    {
                        if (kanalen == DistributieVerwarmingKanalen.inpandig)
                        {
                            writer.WriteLine("    met inblaas aan de gevels en inpandige kanalen");
                        }
                        if (kanalen == DistributieVerwarmingKanalen.geisoleerd)
                        {
                            writer.WriteLine("    met inblaas aan de gevels en geisoleerde kanalen");
                        }
                        if (kanalen == DistributieVerwarmingKanalen.ongeisoleerd)
                        {
                            writer.WriteLine("    met inblaas aan de gevels en ongeisoleerde kanalen");
                        }
                    }
                }

                if (warmteTransportInvoer == DistributieVerwarmingTransport.overig)
                {
                    writer.WriteLine("    overige installaties");
                }
            }
            else // utiliteitsbouw
            {
                // Any value other than geisoleerd, including an out-of-range one, is reported as
                // ongeisoleerd.
                string opsteltype = "ongeisoleerd";
                if (interneLeidingen == DistributieVerwarmingLeidingen.geisoleerd)
                {
                    opsteltype = "geisoleerd";
                }
                // A Rekenzone.Transport value not listed in the cases writes no line. With the
                // default nvt the report reads as local systems.
                switch (warmteTransport)
                {
                    case Rekenzone.Transport.nvt:
                            writer.WriteLine("    lokale systemen");
                            break;
                    case Rekenzone.Transport.water:
                        // The {0} placeholder is filled with opsteltype by the
                        // StreamWriter.WriteLine format overload.
                        writer.WriteLine("    warmtetransport door water (leidingen {0})", opsteltype);
                        break;
                    case Rekenzone.Transport.lucht:
                        writer.WriteLine("    warmtetransport door lucht");
                        break;
                    case Rekenzone.Transport.waterenlucht:
                        writer.WriteLine("    warmtetransport door water en lucht (leidingen {0})", opsteltype);
                        break;
                }
            }
            // Always returns true; unlike the other methods, it does not consult the shared error
            // list.
            return true;
        }
        #endregion

        #region properties

        /// <summary>
        /// The input-derived properties are read-only; their fields change only through the
        /// constructor and LeesXml.
        /// </summary>
        public DistributieVerwarmingTransport WarmteTransportInvoer { get { return warmteTransportInvoer; } }

        public DistributieVerwarmingWaterSysteem WaterDistributie { get { return waterDistributie; } }

        public bool Koelmiddel { get { return koelmiddel; } }

        public DistributieVerwarmingLeidingen InterneLeidingen { get { return interneLeidingen; } }

        public bool BuffervatOnverwarmdeRuimte { get { return buffervatOnverwarmdeRuimte; } }

        public DistributieVerwarmingLuchtSysteem LuchtSysteem { get { return luchtSysteem; } }

        public DistributieVerwarmingKanalen Kanalen { get { return kanalen; } }

        public bool IndividueleRegeling { get { return individueleRegeling; } }

        public bool PompSchakelingToerenRegeling { get { return pompSchakelingToerenRegeling; } }

        public bool AanvullendePompen { get { return aanvullendePompen; } }

        public bool PompSchakelingAanvullend { get { return pompSchakelingAanvullend; } }

        public bool ExterneDistributieAanwezig { get { return externeDistributieAanwezig; } }

        public bool ExternRendementForfaitair { get { return externRendementForfaitair; } }

        public bool OokWarmTapwater { get { return ookWarmTapwater; } }

        /// <summary>
        /// Returns the list instance itself, so items a caller adds are seen by Controle and by
        /// both XML writers.
        /// </summary>
        public List<LeidingExtern> ExterneLeidingen { get { return lijstExterneLeidingen; } }

        /// <summary>
        /// Settable from outside and not derived from warmteTransportInvoer anywhere in this class.
        /// It drives the WarmteTransportUtiliteit element and the non-dwelling text report.
        /// </summary>
        public Rekenzone.Transport WarmteTransport
        {
            get { return warmteTransport; }
            set { warmteTransport = value; }
        }

        /// <summary>
        /// This class only stores the value: it starts at 0 and is read and written through this
        /// property alone.
        /// </summary>
        public double NHdis
        {
            get { return nHdis; }
            set { nHdis = value; }
        }
        #endregion properties

        #region Interne sortering
        
        /// <summary>
        /// Numbering starts at 1, so 0, the default of an unset enum, falls outside the ranges
        /// Controle accepts. The values are written to XML as these integers.
        /// </summary>
        public enum DistributieVerwarmingTransport {lokaal=1, water, lucht, waterenlucht, overig};

        /// <summary>
        /// Numbers 1..3, matching the range check in Controle.
        /// </summary>
        public enum DistributieVerwarmingWaterSysteem { gevelleidingen = 1, geisoleerdeverdeler, ongeisoleerdeverdeler};

        /// <summary>
        /// Numbers 1..2; geisoleerd is the only value treated as insulated by the writers.
        /// </summary>
        public enum DistributieVerwarmingLeidingen { geisoleerd = 1, ongeisoleerd };

        /// <summary>
        /// Numbers 1..2; only inblaasgevels leads to channel details in the text and generic
        /// output.
        /// </summary>
        public enum DistributieVerwarmingLuchtSysteem { centraleinblaas = 1, inblaasgevels };

        /// <summary>
        /// Numbers 1..3; the generic writer treats inpandig the same as geisoleerd.
        /// </summary>
        public enum DistributieVerwarmingKanalen { inpandig = 1, geisoleerd, ongeisoleerd };
        
        #endregion Interne sortering

        #region Private variabelen
        
        // invoer uit xml
        private DistributieVerwarmingTransport warmteTransportInvoer;
        private DistributieVerwarmingWaterSysteem waterDistributie;
        private bool koelmiddel;
        private DistributieVerwarmingLeidingen interneLeidingen;
        private bool buffervatOnverwarmdeRuimte;
        private DistributieVerwarmingLuchtSysteem luchtSysteem;
        private DistributieVerwarmingKanalen kanalen;
        private bool individueleRegeling;
        private bool pompSchakelingToerenRegeling;
        private bool aanvullendePompen;
        private bool pompSchakelingAanvullend;

        // extern aangevoerd rendement
        private bool externeDistributieAanwezig;
        private bool externRendementForfaitair;
        private bool ookWarmTapwater;
        /// <summary>
        /// Filled from outside through ExterneLeidingen; this class only iterates it.
        /// </summary>
        private List<LeidingExtern> lijstExterneLeidingen;

        // interne opslag
        private Rekenzone.Transport warmteTransport;
        /// <summary>
        /// Held only for callers through NHdis; it plays no part in reading, checking or writing.
        /// </summary>
        private double nHdis;

        #endregion Private variabelen
       
        #region constructor
        
        /// <summary>
        /// constructor
        /// </summary>
        public DistributieVerwarming()
        {
            // stel invoervariabelen in op slechtste waarden
            warmteTransportInvoer = DistributieVerwarmingTransport.water;
            // All defaults lie inside the ranges that Controle accepts, so input that omits these
            // elements still passes validation.
            waterDistributie = DistributieVerwarmingWaterSysteem.gevelleidingen;
            koelmiddel = false;
            interneLeidingen = DistributieVerwarmingLeidingen.ongeisoleerd;
            buffervatOnverwarmdeRuimte = false;
            luchtSysteem = DistributieVerwarmingLuchtSysteem.centraleinblaas;
            kanalen = DistributieVerwarmingKanalen.ongeisoleerd;
            // Default for utility buildings when the IndividueleRegeling element is absent.
            individueleRegeling = true;
            pompSchakelingToerenRegeling = true;
            aanvullendePompen = false;
            // Matters only when aanvullendePompen becomes true but PompSchakelingAanvullend is
            // missing from the input.
            pompSchakelingAanvullend = true;
            externeDistributieAanwezig = false;
            // Defaulting to forfaitair means that, without explicit input, OokWarmTapwater is
            // never read and the pipe list is neither checked nor written.
            externRendementForfaitair = true;
            ookWarmTapwater = false;
            // Created empty here so that Controle and the writers can iterate it without a null
            // check.
            lijstExterneLeidingen = new List<LeidingExtern>();

            // interne opslag
            warmteTransport = Rekenzone.Transport.nvt;
            // Starts at zero; this class never changes it, and only the NHdis setter can assign
            // another value.
            nHdis = 0;
        }
        #endregion constructor
    }
}
