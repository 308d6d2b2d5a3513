/*
 * Runs the EPG calculation end to end on an XML input written to a fresh temporary folder, and
 * checks its error list and the files it writes there; smaller tests call the error handling, a
 * formula, rounding and table lookups directly. The error handler and the XML parser are shared
 * singletons, so the constructor resets them before each test. The constructor also makes the
 * temporary folder the current directory, because the calculation and the assertions use bare file
 * names. Dispose restores the old directory and deletes the folder. Draai fixes the order of the
 * four calculation steps.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EPGberekeningModel;
using Formules;
using Fouten;
using IxvoNex;
using Tabellen;
using Xunit;

namespace EPGberekeningModel.Tests
{
    public class EpgTests : IDisposable
    {
        /// <summary>
        /// A new random folder under the temp path for each test instance; Dispose deletes it with
        /// everything written in it.
        /// </summary>
        private readonly string map = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Read during field initialisation, before the constructor changes the current directory,
        /// so Dispose can go back to it.
        /// </summary>
        private readonly string oudeMap = Directory.GetCurrentDirectory();

        public EpgTests()
        {
            // The singletons outlive a test: without this, errors logged by an earlier test would
            // break Assert.Empty and Assert.Single here.
            FoutAfhandeling.Instantie.Fouten.Clear();
            // Undoes a forced status such as the one GeforceerdeStatusTeltAlleenSysteemfouten
            // sets.
            FoutAfhandeling.Instantie.StatusStandaard();
            XmlParser.Parser.SluitXmlInDocument();
            Directory.CreateDirectory(map);
            // Output written by bare name, such as EpgInputOutput.xml or EpgInputErrors.xml, lands
            // in map.
            Directory.SetCurrentDirectory(map);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oudeMap);
            Directory.Delete(map, true);
        }

        /// <summary>
        /// Writes the input under the fixed name and runs reading, calculating and the two writing
        /// steps in that order. The steps' return values are ignored, so every step runs even after
        /// a failed read.
        /// </summary>
        private EPGberekening Draai(string invoer)
        {
            File.WriteAllText(Path.Combine(map, "EpgInput.xml"), invoer);
            var epg = new EPGberekening("EpgInput.xml");
            epg.LeesGegevens();
            epg.BerekenEPG();
            epg.SchrijfGeneriekeXML();
            epg.SchrijfResultaten();
            return epg;
        }

        /// <summary>
        /// The reference input copied beside the test assembly; other tests edit this text before
        /// passing it to Draai.
        /// </summary>
        private static string EigenInvoer() => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EpgInput.xml"));

        [Fact]
        public void BerekeningSchrijftToelaatbaarEnergiegebruikUitAgEnAls()
        {
            Draai(EigenInvoer());

            Assert.Empty(FoutAfhandeling.Instantie.Fouten);
            Assert.True(File.Exists("EPGgeneriek.xml"));
            // The expected value below works out as 31000 + 6800 + 9000 = 46800, and 46800 x 0.6 =
            // 28080. It is compared as text, so the written element must read exactly "28080".
            Assert.True(File.Exists("EPGUitvoer.txt"));
            // woning Ag 100 m2, Als 80 m2, EPC-eis 0.6: (310 x 100 + 85 x 80 + 9000 x 1) x 0.6
            Assert.Equal("28080", XDocument.Load("EpgInputOutput.xml").Root.Element("Resultaten")
                .Descendants("ToelaatbaarKarakteristiekEnergiegebruik").First().Value);
        }

        [Fact]
        public void CollectiefIndirectSysteemMetVoorraadvatWordtBerekend()
        {
            // Een collectief systeem met indirect verwarmd voorraadvat en niet-forfaitaire verliezen wordt na het lezen gecontroleerd.
            var invoer = EigenInvoer();
            // Substring(0, begin) keeps the text up to the first opening tag and Substring(eind)
            // keeps the text from its closing tag on. The inserted text has no closing tag of its
            // own and is closed by the original one. If either tag is missing, IndexOf gives -1
            // and Substring throws.
            int begin = invoer.IndexOf("<TapwaterSysteem>"), eind = invoer.IndexOf("</TapwaterSysteem>");
            Draai(invoer.Substring(0, begin) + @"<TapwaterSysteem><Number>1</Number><IndividueelSysteem>0</IndividueelSysteem>
              <TapwaterAfgifte><MethodeRendement>2</MethodeRendement><ToepassingWoning>1</ToepassingWoning><MiddellijnUittapLeiding>2</MiddellijnUittapLeiding><DWTW><Aanwezig>0</Aanwezig></DWTW></TapwaterAfgifte>
              <TapwaterDistributie><CirculatieSysteem><Aanwezig>0</Aanwezig></CirculatieSysteem></TapwaterDistributie>
              <TapwaterOpwekking><TypeCollectief>2</TypeCollectief>
                <CollectiefSysteemIndirect><VerliezenForfaitair>0</VerliezenForfaitair><ExterneWarmtewisselaar><Aanwezig>0</Aanwezig></ExterneWarmtewisselaar>
                  <VoorraadVaten><VoorraadVat><GegevensBekend>0</GegevensBekend><StilstandverliesMeting>1</StilstandverliesMeting><Stilstandverlies>1.5</Stilstandverlies><Aantal>1</Aantal></VoorraadVat></VoorraadVaten>
                </CollectiefSysteemIndirect>
                <TapwaterOpwekkers><TapwaterOpwekker><Type>3</Type><Energiedrager>2</Energiedrager><TypeKetel>5</TypeKetel><WaakvlamAanwezig>0</WaakvlamAanwezig><PlaatsingOpwekkerBinnen>1</PlaatsingOpwekkerBinnen>
                  <PreferenteOpwekker>1</PreferenteOpwekker><NominaalVermogen>20</NominaalVermogen><AfwijkendRendement>0</AfwijkendRendement><VatVolume>100</VatVolume><ToestelZonderHulpenergie>1</ToestelZonderHulpenergie></TapwaterOpwekker></TapwaterOpwekkers>
              </TapwaterOpwekking>" + invoer.Substring(eind));

            // Only fatal errors fail the test; warnings or plain errors from the collective system
            // are allowed.
            Assert.DoesNotContain(FoutAfhandeling.Instantie.Fouten, fout => fout.Type == FoutMelding.FoutType.fataal);
            Assert.True(File.Exists("EpgInputOutput.xml"));
        }

        [Fact]
        public void OntbrekendElementGeeftFoutenbestandEnGeenResultaat()
        {
            // Removing Program from Info makes the read fail; the later steps then write an errors
            // file instead of a result.
            Draai(EigenInvoer().Replace("<Program>Test</Program>", ""));

            Assert.False(File.Exists("EpgInputOutput.xml"));
            Assert.Contains("'Program' niet gevonden onder 'Info'", File.ReadAllText("EpgInputErrors.xml"));
        }

        [Fact]
        public void OntbrekendInvoerbestandIsFataalZonderUitvoer()
        {
            // No input file is written, so the read finds nothing.
            var epg = new EPGberekening("EpgInput.xml");

            Assert.False(epg.LeesGegevens());
            Assert.False(epg.SchrijfResultaten());
            FoutMelding fout = Assert.Single(FoutAfhandeling.Instantie.Fouten);
            Assert.Equal((int)xmlFoutNummer.nietgevonden, fout.Nummer);
            // A missing input leaves the folder empty: not even an errors file is written.
            Assert.Empty(Directory.GetFiles(map));
        }

        [Fact]
        public void AfvalverbrandingHeeftEenTypeInDeGeneriekeXml()
        {
            var drager = new EnergieDrager { Type = EnergieDrager.EnergiedragerBrandstof.afvalverbranding };
            drager.SetEnergieFunctie(EnergieDrager.EnergieFunctie.verwarming, 100);
            // The parser's document must be made and given a root before the energy carrier writes
            // into it; only then is it saved.
            XmlParser.Parser.MaakXmlInDocument();
            XmlParser.Parser.SchrijfRootElement("Energieprestatie");
            drager.SchrijfResultatenGeneriekeXML(EnergieDrager.Deelpost.totaal);
            XmlParser.Parser.SchrijfXmlNaarBestand("g.xml");

            Assert.Equal("afvalverbranding", (string)XDocument.Load("g.xml").Root.Element("Energiedrager").Attribute("type"));
        }

        [Fact]
        public void GeforceerdeStatusTeltAlleenSysteemfouten()
        {
            // Fouten is not cleared between the steps below, so this input error stays in the list
            // when the later calls check it.
            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, xmlFoutNummer.elementnietgevonden, "inhoud");
            FoutAfhandeling.Instantie.StatusGeforceerd();
            Assert.False(FoutAfhandeling.Instantie.IsFataleFout());
            FoutAfhandeling.Instantie.StatusStandaard();
            Assert.True(FoutAfhandeling.Instantie.IsFataleFout());

            // An error of this kind counts as fatal even under the forced status, unlike the one
            // logged above.
            FoutAfhandeling.Instantie.LogFout(FoutMelding.FoutType.fataal, xmlFoutNummer.rechten, "systeem");
            FoutAfhandeling.Instantie.StatusGeforceerd();
            Assert.True(FoutAfhandeling.Instantie.IsFataleFout());

            // The constructor stores geenwaarde as a plain error even when it is given as fatal.
            Assert.Equal(FoutMelding.FoutType.fout, new FoutMelding(FoutMelding.FoutType.fataal, (int)xmlFoutNummer.geenwaarde, "").Type);
        }

        [Fact]
        public void ToelaatbaarEnergiegebruikBegrenstVerliesoppervlakUtiliteit()
        {
            // The expected value uses the fifth argument, 2000, in place of the fourth, 3000:
            // (31000 + 170000) x 0.5 = 100500.
            Assert.Equal((310 * 100 + 85 * 2000) * 0.5, NEN7120.Formule5punt3b(310, 100, 85, 3000, 2000, 0.5));
            // Rounds up to a multiple of 0.01 with two decimals: 0.993 becomes 1.00 and 1.001
            // becomes 1.01.
            Assert.Equal(1.00, Afronding.AfrondenVeelvoudNaarBoven(0.993, 0.01, 2));
            Assert.Equal(1.01, Afronding.AfrondenVeelvoudNaarBoven(1.001, 0.01, 2));
        }

        [Fact]
        public void TabellenKiezenWaardePerKlasse()
        {
            // With true, the value depends on the class (1.1 unknown, 1.05 class A); with false,
            // it is 1.0.
            Assert.Equal(1.1, TabellenNEN8088.Tabel4(true, VentilatieSysteem.LuchtbehandelingKlasse.onbekend));
            Assert.Equal(1.05, TabellenNEN8088.Tabel4(true, VentilatieSysteem.LuchtbehandelingKlasse.klasseA));
            Assert.Equal(1.0, TabellenNEN8088.Tabel4(false, VentilatieSysteem.LuchtbehandelingKlasse.onbekend));
            Assert.Equal(450.0, TabellenNEN7120.Tabel12punt1(Gebouw.GebouwBouwType.gemengdzwaar));
            Assert.Equal(80.0, TabellenNEN7120.Tabel12punt1(Gebouw.GebouwBouwType.houtskelet));
        }
    }
}
