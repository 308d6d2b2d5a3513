/*
 * Models one ventilation system of the energy-performance calculation: its design choices, their
 * checking, and the monthly fan energy and air-flow corrections it derives from the building's
 * calculation zones. LeesXml fills the fields. BepaalGebruik decides whether the system serves
 * homes or utiliteit and resolves the qv,10 value. Controle clamps ranges, turns the stated
 * turn-down and recirculation fractions into 20 % steps and registers quality declarations. The
 * calculation methods then read zone results, write per-zone values back and fill six twelve-month
 * arrays, and the writer methods export both input and derived values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using IxvoNex;

namespace EPGberekeningModel
{
    /// <summary>
    /// Ventilatiesysteem (tabel 4.8). Het ontwerp wordt vertegenwoordigd door een object van deze klasse.
    /// </summary>
    internal class VentilatieSysteem
    {
        /// <summary>
        /// Ventilatie: type ventilatiesysteem tabel 4.8
        /// </summary>
        public enum TypeVentilatieSysteem : int
        {
            /// <summary>
            /// A natuurlijke toe- en afvoer
            /// </summary>
            systeemA = 1,

            /// <summary>
            /// B mechanische toevoer en natuurlijke afvoer
            /// </summary>
            systeemB = 2,

            /// <summary>
            /// C natuurlijke toevoer en mechanische afvoer
            /// </summary>
            systeemC = 3,

            /// <summary>
            /// D mechanische toe- en afvoer en gebalanceerde ventilatie
            /// </summary>
            systeemD = 4,

            /// <summary>
            /// X andere systemen
            /// </summary>
            systeemX = 5
        }

        /// <summary>
        /// Ventilatie: luchtbehandelingsklasse
        /// </summary>
        public enum LuchtbehandelingKlasse : int
        {
            /// <summary>
            /// Onbekend
            /// </summary>
            onbekend = 0,

            /// <summary>
            /// klasse A
            /// </summary>
            klasseA = 1,

            /// <summary>
            /// klasse B
            /// </summary>
            klasseB = 2,

            /// <summary>
            /// klasse C
            /// </summary>
            klasseC = 3,

            /// <summary>
            /// klasse D
            /// </summary>
            klasseD = 4,
        }

        /// <summary>
        /// Ventilatie: type regelsysteem
        /// </summary>
        public enum LuchtbehandelingRegelSysteem : int
        {
            /// <summary>
            /// A.1
            /// </summary>
            A1 = 1,

            /// <summary>
            /// A.2a
            /// </summary>
            A2a = 2,

            /// <summary>
            /// A.2b
            /// </summary>
            A2b = 3,

            /// <summary>
            /// A.2c
            /// </summary>
            A2c = 4,

            /// <summary>
            /// B.1
            /// </summary>
            B1 = 5,

            /// <summary>
            /// B.2
            /// </summary>
            B2 = 6,

            /// <summary>
            /// B.3
            /// </summary>
            B3 = 7,

            /// <summary>
            /// C.1
            /// </summary>
            C1 = 8,

            /// <summary>
            /// C.2a
            /// </summary>
            C2a = 9,

            /// <summary>
            /// C.2b
            /// </summary>
            C2b = 10,

            /// <summary>
            /// C.2c
            /// </summary>
            C2c = 11,

            /// <summary>
            /// C.3a
            /// </summary>
            C3a = 12,

            /// <summary>
            /// C.3b
            /// </summary>
            C3b = 13,

            /// <summary>
            /// C.3c
            /// </summary>
            C3c = 14,

            /// <summary>
            /// C.4a
            /// </summary>
            C4a = 15,

            /// <summary>
            /// C.4b
            /// </summary>
            C4b = 16,

            /// <summary>
            /// C.4c
            /// </summary>
            C4c = 17,

            /// <summary>
            /// D.1
            /// </summary>
            D1 = 18,

            /// <summary>
            /// D.2a
            /// </summary>
            D2a = 19,

            /// <summary>
            /// D.2b1
            /// </summary>
            D2b1 = 20,

            /// <summary>
            /// D.2b2
            /// </summary>
            D2b2 = 21,

            /// <summary>
            /// D.3
            /// </summary>
            D3 = 22,

            /// <summary>
            /// D.4a
            /// </summary>
            D4a = 23,

            /// <summary>
            /// D.4b
            /// </summary>
            D4b = 24,

            /// <summary>
            /// D.5a
            /// </summary>
            D5a = 25,

            /// <summary>
            /// D.5b
            /// </summary>
            D5b = 26,

            /// <summary>
            /// X.1
            /// </summary>
            X1 = 27
        }

        /// <summary>
        /// Ventilatie: spui-voorziening luchtbehandeling
        /// </summary>
        public enum LuchtbehandelingSpuiVoorziening : int
        {
            /// <summary>
            /// Geen spuivoorziening aanwezig
            /// </summary>
            geen = 1,

            /// <summary>
            /// Spuivoorziening aanwezig in de vorm van roosters
            /// </summary>
            roosters = 2,

            /// <summary>
            /// Spuivoorziening alleen in de vorm van te openen ramen
            /// </summary>
            ramen = 3
        }

        /// <summary>
        /// Ventilatie: type motorventilator woning
        /// </summary>
        public enum TypeMotorVentilatorWoning : int
        {
            /// <summary>
            /// Motorventilator werkt op wisselstroom
            /// </summary>
            wisselstroom = 1,

            /// <summary>
            /// Motorventilator werkt op gelijkstroom
            /// </summary>
            gelijkstroom = 2
        }

        /// <summary>
        /// Ventilatie: type voorziening ventilatorregeling woning
        /// </summary>
        public enum VentilatieVentilatorRegeling : int
        {
            /// <summary>
            /// Geen (van toepassing)
            /// </summary>
            geen = 0,

            /// <summary>
            /// Smoorregeling
            /// </summary>
            smoor = 1,

            /// <summary>
            /// De inlaatklep wordt verstelt
            /// </summary>
            inlaatklep = 2,

            /// <summary>
            /// Verstelling schoep blazers
            /// </summary>
            waaierschoep = 3,

            /// <summary>
            /// Toerenregeling eventueel met elektronische drukregeling 
            /// </summary>
            toeren = 4
        }

        /// <summary>
        /// Ventilatie: wtw systeemtype 
        /// </summary>
        public enum VentilatieWTWSysteem : int
        {
            /// <summary>
            /// Koude laden met lage bronbeschikbaarheid (nu "Koude laden")
            /// </summary>
            koudeladen = 1,

            /// <summary>
            /// Platen-of buizenwarmtewisselaar (nu "Platen- of buizenwarmtewisselaar")
            /// </summary>
            platenbuizen = 2,

            /// <summary>
            /// Kruisstroomwarmtewisselaar (blijft nog steeds)
            /// </summary>
            kruisstroom = 3,

            /// <summary>
            /// Twee-elementensysteem (blijft nog steeds)
            /// </summary>
            tweeelementen = 4,

            /// <summary>
            /// Warmtebuisapparaat (blijft nog steeds)
            /// </summary>
            warmtebuisapparaat = 5,

            /// <summary>
            /// Langzaam roterende of intermitterende warmtewisselaar met interne LBK (nu "Langzaam roterende of intermitterende warmtewisselaar")
            /// </summary>
            roterend = 6,

            /// <summary>
            /// Enthalpiewisselaar met hygroscopisch (waterabsorberend) materiaal (nu "Enthalpiewisselaar")
            /// </summary>
            enthalpie = 7,

            /// <summary>
            /// Tegenstroomwarmtewisselaar met aluminium platen (nu "Tegenstroomwarmtewisselaar met aluminium platen")
            /// </summary>
            tegenstroomaluminium = 8,

            /// <summary>
            /// Tegenstroomwarmtewisselaar met kunststof platen (nu "Tegenstroomwarmtewisselaar met kunsstof platen")
            /// </summary>
            tegenstroomkunststof = 9
        }

        /// <summary>
        /// Ventilatie: type bevochtiger
        /// </summary>
        public enum VentilatieTypeBevochtiging : int
        {
            /// <summary>
            /// Stoombevochtigers niet (nu "Stoom (niet-elektrisch)")
            /// </summary>
            stoom = 1,

            /// <summary>
            /// Stoombevochtigers elektrisch (nu "Stoom (elektrisch)")
            /// </summary>
            stoomelek = 2,

            /// <summary>
            /// Ultrasone bevochtiger (blijft hetzelfde)
            /// </summary>
            ultrasoon = 3,

            /// <summary>
            /// Adiabatische bevochtiger (nu ook stoom en nu benoemd als "Adiabatische bevochtiger")
            /// </summary>
            adiabatisch = 4
        }

        /// <summary>
        /// Recirculatie percentages
        /// </summary>
        public enum PercentageRecirculatie : int
        {
            /// <summary>
            /// 0% Recirculatie
            /// </summary>
            Percentage0 = 1,

            /// <summary>
            /// 20% Recirculatie
            /// </summary>
            Percentage20 = 2,

            /// <summary>
            /// 40% Recirculatie
            /// </summary>
            Percentage40 = 3,

            /// <summary>
            /// 60% Recirculatie
            /// </summary>
            Percentage60 = 4,

            /// <summary>
            /// 80% Recirculatie
            /// </summary>
            Percentage80 = 5,
        }

        /// <summary>
        /// Terugregeling percentages
        /// </summary>
        public enum PercentageTerugregeling : int
        {
            /// <summary>
            /// 100% Terugregeling
            /// </summary>
            Percentage100 = 1,

            /// <summary>
            /// 80% Terugregeling
            /// </summary>
            Percentage80 = 2,

            /// <summary>
            /// 60% Terugregeling
            /// </summary>
            Percentage60 = 3,

            /// <summary>
            /// 40% Terugregeling
            /// </summary>
            Percentage40 = 4,

            /// <summary>
            /// 20% Terugregeling
            /// </summary>
            Percentage20 = 5
        }

        /// <summary>
        /// Ventilatie: type bypass
        /// </summary>
        public enum LuchtbehandelingBypass : int
        {
            /// <summary>
            /// Geen bypass
            /// </summary>
            zonder = 1,

            /// <summary>
            /// Gedeeltelijke bypass
            /// </summary>
            gedeeltelijk = 2,

            /// <summary>
            /// Volledige Bypass
            /// </summary>
            volledig = 3
        }

        /// <summary>
        /// Ventilatie: type debietregeling
        /// </summary>
        public enum VentilatieTerugregeling : int
        {
            /// <summary>
            /// Niet van toepassing
            /// </summary>
            Nvt = 0,

            /// <summary>
            /// Terugregeling is ten minste x 80%
            /// </summary>
            Terugregeling80 = 1,

            /// <summary>
            /// Er wordt recirculatie toegepast waarbij de ontwerpventilatiecapaciteit wordt verminderd met de 
            /// recirculatiehoeveelheid, waarbij ten minste x = 20% van de recirculatiehoeveelheid bestaat uit retourlucht
            /// </summary>
            Recirculatie20 = 2,

            /// <summary>
            /// Terugregeling met kwaliteitsverklaring volgens hoofdstuk 60
            /// </summary>
            Kwterugregeling = 3,

            /// <summary>
            /// Recirculatie volgens kwaliteitsverklaring hoofdstuk 60
            /// </summary>
            Kwrecirculatie = 4
        }

        /// <summary>
        /// Ventilatie: foutnummers
        /// </summary>
        public enum VentilatieSysteemFoutNummer : int
        {
            /// <summary>
            /// Ventilatie: nummer
            /// </summary>
            nummer = 300,

            /// <summary>
            /// Ventilatie: fout opgave type systeem ventilatie
            /// </summary>
            type = 301,

            /// <summary>
            /// Ventilatie: fout opgave regelsysteem conform ontwerp
            /// </summary>
            regelsysteem = 302,

            /// <summary>
            /// Ventilatie: fout opgave regelsysteem conform tabel 2 NEN 8088 bij woningbouw
            /// </summary>
            regelsysteemtab2 = 303,

            /// <summary>
            /// Ventilatie: spui voorziening aanwezig
            /// </summary>
            spuivoorziening = 304,

            /// <summary>
            /// Ventilatie: type motorventilator woningbouw
            /// </summary>
            motorventilator = 305,

            /// <summary>
            /// Ventilatie: ventilatieregeling utiliteitsbouw
            /// </summary>
            ventilatorregeling = 306,

            /// <summary>
            /// Ventilatie: luchtbehandelingsklasse
            /// </summary>
            klasse = 307,

            /// <summary>
            /// Ventilatie:systeemtype
            /// </summary>
            wtwsysteem = 308,

            /// <summary>
            /// Ventilatie:bypass aanwezig
            /// </summary>
            bypass = 309,

            /// <summary>
            /// Ventilatie: ventilatorvermogen
            /// </summary>
            ventvermogens = 310,

            /// <summary>
            /// Ventilatie: verschillende gebruiksfuncties binnen ventilatiesysteem
            /// </summary>
            combinatie = 311,

            /// <summary>
            /// Ventilatie: qv,10 waarde
            /// </summary>
            qv10 = 312,

            /// <summary>
            /// Ventilatie: type bevochtigingsapparaat
            /// </summary>
            typebevochtiging = 313,

            /// <summary>
            /// Ventilatie: systeem X
            /// </summary>
            systeemX = 314,

            /// <summary>
            /// Ventilatie: systeem X, geen WTW
            /// </summary>
            systeemXwtw = 315,

            /// <summary>
            /// Ventilatie: systeem X, geen kanalen
            /// </summary>
            systeemXkanalen = 316,

            /// <summary>
            /// Ventilatie: Recirculatie opgegeven
            /// </summary>
            Recirculatie = 317
        }

        /// <summary>
        /// Namen voor op te slaan eigenschappen in bijvoorbeeld xml files
        /// </summary>
        public class EigenschapNamen
        {
            /// <summary>
            /// Ventilatiesystemen
            /// </summary>
            public const string Nummer = "Number";

            /// <summary>
            /// Attribuut nummer binnen ventilatiesysteem
            /// </summary>
            public const string AttNummer = "nummer";

            /// <summary>
            /// Ventilatiesysteem
            /// </summary>
            public const string TypeVentilatieSysteemStr = "VentilationSystemType";

            /// <summary>
            /// aanvoervolumestroom lucht door decentrale wtw
            /// </summary>
            public const string OppDecentraleWtw = "AgHRU";

            /// <summary>
            /// Individueel ventilatiesysteem
            /// </summary>
            public const string IndividueelSysteem = "IndividueelVentilatieSysteem";

            /// <summary>
            /// Ventilatiesysteem
            /// </summary>
            public const string RegelSysteem = "VentilationControlSystem";

            /// <summary>
            /// Maximale benutting ventilatie
            /// </summary>
            public const string BenuttingVentilatie = "BenuttingVentilatie";

            /// <summary>
            /// Spui voorziening
            /// </summary>
            public const string SpuiVoorziening = "SpuiVoorziening";

            /// <summary>
            /// Maximale benutting spui ventilatie
            /// </summary>
            public const string BenuttingSpuiVentilatie = "BenuttingSpuiVentilatie";

            /// <summary>
            /// Opgave werkelijke ventilatiecapaciteit uitgebreide methode
            /// </summary>
            public const string WerkelijkeVentilatieCapaciteit = "HogereVentilatieCapaciteit";

            /// <summary>
            /// Opgave alleen werkelijke ventilatiecapaciteit bijzondere situaties
            /// </summary>
            public const string AlleenBijzondereSituaties = "HogereCapaciteitBijzondereSituaties";

            /// <summary>
            /// Ventilatiecapaciteit 
            /// </summary>
            public const string VentilatieCapaciteit = "VentilatieCapaciteit";

            /// <summary>
            /// aantal regelstanden
            /// </summary>
            public const string RegelStanden = "AantalRegelstanden";

            /// <summary>
            /// Woningbouw
            /// </summary>
            public const string TypeMotorVentilatorWoningStr = "TypeMotorVentilatorWoning";

            /// <summary>
            /// Ventilator regeling
            /// </summary>
            public const string Regeling = "VentilatorRegeling";

            /// <summary>
            /// Aandeel debietregeling
            /// </summary>
            public const string AandeelDebietRegeling = "AandeelDebietRegeling";

            /// <summary>
            /// Ventilatiesysteem
            /// </summary>
            public const string LuchtBehandeling = "CentraleLuchtBehandeling";

            /// <summary>
            /// met LBK
            /// </summary>
            public const string MetLuchtkanalen = "MetLuchtkanalen";

            /// <summary>
            /// Luchtbehandelingsklasse
            /// </summary>
            public const string Klasse = "AirTightness";

            /// <summary>
            /// Luchtkanalen geïsoleerd
            /// </summary>
            public const string KanalenGeisoleerd = "KanalenGeisoleerd";

            /// <summary>
            /// Verwarmingsbatterij
            /// </summary>
            public const string VerwarmingLbk = "PreHeatedAir";

            /// <summary>
            /// Koelingsbatterij
            /// </summary>
            public const string KoelingLbk = "PreCooledAir";

            /// <summary>
            /// WTW
            /// </summary>
            public const string WTW = "WTW";

            /// <summary>
            /// WTW rendement
            /// </summary>
            public const string AfwijkendRendementWTW = "AfwijkendRendement";

            /// <summary>
            /// WTW rendement
            /// </summary>
            public const string RendementWTW = "Rendement";

            /// <summary>
            /// WTW
            /// </summary>
            public const string WTWSysteem = "WTWSysteem";

            /// <summary>
            /// WTW rendementcorrectiefactor
            /// </summary>
            public const string AfwijkendCorrectiefactorWTW = "AfwijkendeCorrectieFactor";

            /// <summary>
            /// WTW rendementcorrectiefactor
            /// </summary>
            public const string CorrectiefactorWTW = "CorrectieFactor";

            /// <summary>
            /// Opgave dissipatie
            /// </summary>
            public const string DissipatieRendement = "DissipatieInRendement";

            /// <summary>
            /// Bypass in WTW-rendement
            /// </summary>
            public const string Bypass = "Bypass";

            /// <summary>
            /// Factor koeling
            /// </summary>
            public const string BypassFactor = "BypassFactorKoeling";

            /// <summary>
            /// Recirculatie
            /// </summary>
            public const string Recirculatie = "Recirculatie";

            /// <summary>
            /// Recirculatie
            /// </summary>
            public const string AandeelRetourlucht = "AandeelRetourlucht";

            /// <summary>
            /// Ventilatoren forfaitair
            /// </summary>
            public const string VentilatorenForfaitair = "VermogenVentilatorenForfaitair";

            /// <summary>
            /// Ventilatoren
            /// </summary>
            public const string VermogenVentilatoren = "VermogenVentilatoren";

            /// <summary>
            /// Bevochtiging
            /// </summary>
            public const string Bevochtiging = "Bevochtiging";

            /// <summary>
            /// Bevochtiging
            /// </summary>
            public const string BevochtigingAanwezig = "BevochtigingAanwezig";

            /// <summary>
            /// Type
            /// </summary>
            public const string TypeBevochtiging = "Type";

            /// <summary>
            /// Vochtterugwinning
            /// </summary>
            public const string VochtTerugwinning = "VochtTerugwinning";

            /// <summary>
            /// Algemene eigenschappen ventilatiesysteem
            /// </summary>
            public const string VentilatieSysteem = "VentilationSystem";

            /// <summary>
            /// Ventilatoren
            /// </summary>
            public const string Ventilatoren = "Fans";

            /// <summary>
            /// Algemeen beschreving van de energieprestatie van de rekenzones
            /// </summary>
            public const string Rekenzones = "Rekenzones";

            /// <summary>
            /// Beschrijving van de werkelijke reken zone
            /// </summary>
            public const string Rekenzone = "Rekenzone";

            /// <summary>
            /// NummerRekenzone
            /// </summary>
            public const string NummerNl = "Nummer";

            /// <summary>
            /// NummerRekenzone
            /// </summary>
            public const string NummerRekenzone = "SNummer";

            /// <summary>
            /// NaamRekenzone
            /// </summary>
            public const string NaamRekenzone = "Naam";

            /// <summary>
            /// Omschrijving rekenzone
            /// </summary>
            public const string OmschrijvingRekenzone = "Omschrijving";

            //aanpassing kwaliteitsverklaringen
            /// <summary>
            /// Rendement percentage WTW
            /// </summary>
            public const string NHru = "nHru";

            /// <summary>
            /// WTW rendement factor
            /// </summary>
            public const string Frend = "Frend";

            /// <summary>
            /// Opgave aandeel WTW bij decentrale wtw
            /// </summary>
            public const string OpgaveAandeelWTW = "OpgaveAandeelWTW";

            /// <summary>
            /// Gebruiksoppervlakte aandeel WTW
            /// </summary>
            public const string OppervlakteWTW = "OppervlakteWTW";

            /// <summary>
            /// Fractie aandeel WTW
            /// </summary>
            public const string FractieWTW = "FractieWTW";

            /// <summary>
            /// Ventilatiecapaciteit uitgebreide methode
            /// </summary>
            public const string Qvinst = "Qvinst";

            //aanpassing terugregeling
            /// <summary>
            /// Terugregeling
            /// </summary>
            public const string Terugregeling = "Terugregeling";

            /// <summary>
            /// Terugregeling percentage bij kwaliteitsverklaring
            /// </summary>
            public const string Percentage = "Percentage";
        }

        /// <summary>
        /// System number used as the link key. A zone belongs to this system when its
        /// Ventilatiesysteem.Nummer (or NummerVentilatieSysteem in some methods) equals this value.
        /// It also becomes the id attribute and part of the description in the generic XML.
        /// Controle treats zero or a negative number as a fatal error.
        /// </summary>
        private int _nummer;
        /// <summary>
        /// System letter A, B, C, D or X. It decides which elements LeesXml reads and SchrijfXml
        /// writes, which control variants Controle accepts, which NEN 8088 formulas
        /// MechanischOpgewekteLuchtvolumestroom applies and which report sections appear. It is
        /// system D until input is read.
        /// </summary>
        private TypeVentilatieSysteem _typeSysteem;
        /// <summary>
        /// Whether the system uses air ducts. It is forced to false for system A. Only when it is
        /// true is the duct airtightness class read, range-checked, written and printed.
        /// </summary>
        private bool _metLuchtkanalen;
        /// <summary>
        /// Duct airtightness class. Controle accepts onbekend (0) as well as classes A to D. The
        /// generic XML writes an empty value for onbekend and the letter otherwise.
        /// </summary>
        private LuchtbehandelingKlasse _klasse;
        /// <summary>
        /// Stays true unless LeesXml reads it. That only happens for systems B and D with a heating
        /// battery in a utiliteit or combinatie building, so every other case counts as insulated
        /// ducts.
        /// </summary>
        private bool _kanalenGeisoleerd;
        private bool _maxBenuttingVentilatie;
        /// <summary>
        /// Purge provision. Pure home buildings get ramen in LeesXml without reading the element.
        /// Controle only warns about an undefined value.
        /// </summary>
        private LuchtbehandelingSpuiVoorziening _spuiVoorziening;
        private bool _volledigeBenuttingSpuiVentilatie;
        /// <summary>
        /// Control variant from table 2 of NEN 8088. Controle requires its letter to match
        /// _typeSysteem: A1–A2c for A, B1–B3 for B, C1–C4c for C, D1–D5b for D, and only X1 for X.
        /// BepaalGebruik may replace some variants with the standard one for utiliteit.
        /// </summary>
        private LuchtbehandelingRegelSysteem _regelSysteem;
        /// <summary>
        /// When false, the forfaitaire capacity is used. The ventilator regulation is then forced
        /// to geen, recirculation is switched off and no flow-reduction quality declaration is
        /// created. System A always ends up false.
        /// </summary>
        private bool _werkelijkeVentilatieCapaciteit;
        /// <summary>
        /// Number of fan settings. It is read only for existing homes and is 3 otherwise. Controle
        /// clamps it to 1–3. FactorOmrekenenNominaalVermogen uses it as the number of table C.2
        /// rows it adds up.
        /// </summary>
        private int _regelStanden;
        /// <summary>
        /// Motor type of home fans. It is read and written only for home or combinatie buildings.
        /// It selects a row of table 16 and the Gelijkstroom flag in the generic XML.
        /// </summary>
        private TypeMotorVentilatorWoning _typeMotorWoning;
        /// <summary>
        /// How the fans are turned down. It only survives as something other than geen when
        /// installed capacity is used. It picks the weighting from table 17 in
        /// WerkelijkOpgesteldVermogenVentilatorenUtiliteit.
        /// </summary>
        private VentilatieVentilatorRegeling _ventilatorRegeling;
        /// <summary>
        /// Fraction of the design flow the fans can be turned down to; 1.0 by default. Controle
        /// clamps it to 0–1 and rounds it up in 0.2 steps to set _percTerugregeling.
        /// </summary>
        private double _aandeelDebietRegeling;
        /// <summary>
        /// Cooling bypass factor. It is read only for a partial bypass and clamped by Controle to
        /// 0–1. The text report prints it next to the bypass type.
        /// </summary>
        private double _bypassFactor;
        /// <summary>
        /// Heating battery in the air handling unit. Only B and D systems can keep it; Controle
        /// clears it for the others. It is reported through CentraleLuchtbehandeling.
        /// </summary>
        private bool _verwarmingLbk;
        private bool _koelingLbk;
        /// <summary>
        /// Heat recovery flag. It is read only for systems D and X, and system X without it is a
        /// fatal error in Controle.
        /// </summary>
        private bool _wtw;
        private VentilatieWTWSysteem _wtwSysteem;
        /// <summary>
        /// When true, the WTW efficiency comes from a registered quality declaration instead of the
        /// WTW system type. NrKwaliteitsverklaringRendementWtw keeps that declaration's number for
        /// the attribute in the generic XML.
        /// </summary>
        private bool _afwijkendRendementWtw;
        private double _rendementWtw;
        /// <summary>
        /// When true, a user-given WTW correction factor is read and clamped to 0–1 by Controle.
        /// Otherwise _correctiefactorWtw stays 0.
        /// </summary>
        private bool _afwijkendeCorrectiefactorWtw;
        private double _correctiefactorWtw;
        /// <summary>
        /// True means fan dissipation is already counted in the WTW efficiency.
        /// VentilatorDissipatie uses it to drop the dissipation factor to 0.
        /// </summary>
        private bool _dissipatieRendement;
        private LuchtbehandelingBypass _bypass;
        private bool _recirculatie;
        /// <summary>
        /// Share of return air used for recirculation. It is 0–1 after Controle, which rounds it
        /// down in 0.2 steps into _percRecirculatie.
        /// </summary>
        private double _aandeelRetour;
        private double vermogenVentilatoren; // het opgegeven vermogen obv diverse componenten
        private bool _bevochtiging;
        private VentilatieTypeBevochtiging _typeBevochtiging;
        private bool _vochtTerugwinning;
        /// <summary>
        /// Fans with their nominal power, exposed through Ventilatoren. They are only used when the
        /// building does not use the forfaitaire fan power. Controle renumbers them 1 to n in list
        /// order.
        /// </summary>
        private List<Ventilator> lijstVentilatoren;

        /// <summary>
        /// Starts as utiliteit. BepaalGebruik sets it from the building type and, for combinatie
        /// buildings, from the functions of the linked zones. It stays combinatie when both kinds,
        /// or neither, are found.
        /// </summary>
        private Gebouw.GebouwType _gebruik; // woning of utiliteit
        /// <summary>
        /// Several reports and factors show or apply the fan regulation only for utiliteit systems
        /// and for home systems where this is false.
        /// </summary>
        private bool _individueelSysteem; // woning: individueel systeem is waar

        /// <summary>
        /// Sum of Ag over the linked zones with Epceis set, computed by BepaalGebruiksoppervlakte.
        /// It spreads the heat pump's minimum flow over the zones by area share and feeds formula
        /// E.46b.
        /// </summary>
        private double _ag; // oppervlakte van alle rekenzones bij ventilatiesyteem

        /// <summary>
        /// WTW efficiency as used in the output, written as nHru, as nWTW and in the text report.
        /// In this class it only changes through the nHRU property.
        /// </summary>
        private double _nhru;
        /// <summary>
        /// Opgave kwaliteitsverklaring rendement WTW
        /// </summary>
        public int NrKwaliteitsverklaringRendementWtw { get; set; }
        /// <summary>
        /// WTW bypass fraction. It is set only through Fbypass and written as FBypass in the
        /// generic XML.
        /// </summary>
        private double _fbypass;
        /// <summary>
        /// WTW correction factor as computed outside this class through the Frend property. It is
        /// written and printed in place of the input field _correctiefactorWtw.
        /// </summary>
        private double _frend;
        /// <summary>
        /// Area served by decentral WTW units. It is summed in Ventilatiecapaciteit for system X
        /// only.
        /// </summary>
        private double _agHru;
        /// <summary>
        /// Total installed ventilation capacity: the sum of QvInstreken over the linked zones,
        /// taken in Ventilatiecapaciteit. It also scales the recirculation flow written to the
        /// generic XML.
        /// </summary>
        private double _qvInst;

        /// <summary>
        /// Set to true by SysteemontwerpafhankelijkeMinimaleLuchtvolumestroom when a heat pump
        /// needs more air than the ventilation supplies. Apart from the constructor and the
        /// property setter, nothing here sets it back to false.
        /// </summary>
        private bool _overventilatieWp; // overventilatie warmtepomp
        /// <summary>
        /// Recomputed for every month in SysteemontwerpafhankelijkeMinimaleLuchtvolumestroom. After
        /// that method it holds the value of the last month processed.
        /// </summary>
        private double _qvehp; // minimale luchtvolumestroom voor warmtepomp
        /// <summary>
        /// Set by BepaalGebruik. It is true only when every linked zone supplies its own qv,10
        /// value, and _qv10 then holds the largest of those values.
        /// </summary>
        private bool _qv10Beschikbaar; // verschillende qv,10 waarden binnen rekenzone 
        private double _qv10;
        /// <summary>
        /// Specific qv,10 value. It is set only through Qv10spec and written as qv10Spec.
        /// </summary>
        private double _qv10Spec;

        /// <summary>
        /// Forfaitaire nominal fan power, set only in EffectiefVentilatorvermogenWoningbouw by
        /// formula 26. For utiliteit systems it stays 0. It is written as Pnom for the single
        /// forfaitaire fan in the generic XML.
        /// </summary>
        private double _pnomelForfaitair;
        private double _peff; // Het effectieve onderdrukvermogen van de elektrisch aangedreven ventilatoren van het
        // gebouw wordt gelijkgesteld aan de grootste effectieve onderdrukvermogen behorende 
        // bij de hoogste totale mechanisch opgewekte volumestroom in een rekenjaar

        private double _qhumndsi; // luchtvolumestroom bevochtiger
        private double _ehumsi; // ventilator drijfenergie bevochtiger
        private int _numH; // NumH = 0betekent dat het energiesysteem niet is gekoppeld aan een ventilatiesysteem. Getal geeft aan welk ventilatiesysteem
        private EnergieDrager.EnergiedragerBrandstof _energiedrager; // brandstof voor de wtw
        /// <summary>
        /// Generator efficiency for humidification. It is set from outside through NHgen and
        /// written as nHgen in the humidification XML.
        /// </summary>
        private double _nHgen;

        /// <summary>
        /// Recirculation share in 20 % steps. It is Percentage0 (0 %) unless Controle derives
        /// another step from _aandeelRetour.
        /// </summary>
        private PercentageRecirculatie _percRecirculatie;
        /// <summary>
        /// Turn-down level in 20 % steps. The enum counts downward (Percentage100 = 1), so code
        /// compares named members rather than integers. The default Percentage100 gives a factor of
        /// 1.0 in GeefAandeelTerugregeling.
        /// </summary>
        private PercentageTerugregeling _percTerugregeling;
        /// <summary>
        /// Kind of flow reduction. Controle derives it first from _percTerugregeling and then, when
        /// recirculation applies, overwrites it from _percRecirculatie. It selects which quality
        /// declaration is created and how the generic XML describes the reduction.
        /// </summary>
        private VentilatieTerugregeling _terugRegeling;
        /// <summary>
        /// Opgave kwaliteitsverklaring bij terugregeling of recirculatie
        /// </summary>
        public int NrKwaliteitsverklaringTerugregeling { get; set; }
        #region Berekeningsvariabelen
        /// <summary>
        /// Each of the six arrays has one entry per month, indexed by the integer value of
        /// Rekenzone.RekenzoneMaand, and the getters and setters below ignore indexes outside 0–11.
        /// fsys and freg are filled from outside through their setters. EVel is filled by
        /// EnergiegebruikVentilatorenMechanischeVentilatie, and fThpOn by the heat-pump
        /// overventilation step.
        /// </summary>
        private double[] fsysH; // Correctiefactor luchtvolumestroom verwarming
        private double[] fsysC; // Correctiefactor luchtvolumestroom koeling
        private double[] fregH; // correctiefactor ventilator op energiegebruik bij verwarming
        private double[] fregC; // correctiefactor ventilator op energiegebruik bij koeling
        private double[] EVel; // energiegebruik ventilatoren
        private double[] fThpOn; // tijdsfractie ventilatielucht warmtepomp
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public VentilatieSysteem()
        {
            _nummer = 0;
            // These defaults are what a field keeps when LeesXml does not read it for the chosen
            // system and building type. For example, a system A keeps the plastic counterflow WTW
            // type and a closed WTW flag, but neither is used because WTW is read only for D and
            // X.
            _typeSysteem = TypeVentilatieSysteem.systeemD;
            _metLuchtkanalen = false;
            _klasse = LuchtbehandelingKlasse.onbekend;
            // True until read, so ducts count as insulated wherever the insulation question does
            // not apply.
            _kanalenGeisoleerd = true;
            _maxBenuttingVentilatie = false;
            _spuiVoorziening = LuchtbehandelingSpuiVoorziening.geen;
            _volledigeBenuttingSpuiVentilatie = false;
            _regelSysteem = LuchtbehandelingRegelSysteem.A1;
            _werkelijkeVentilatieCapaciteit = false;
            // Three settings is also the value LeesXml assigns for new homes, so new and existing
            // homes start alike.
            _regelStanden = 3;
            _typeMotorWoning = TypeMotorVentilatorWoning.wisselstroom;
            _ventilatorRegeling = VentilatieVentilatorRegeling.geen;
            // 1.0 means no turn-down. It only changes when a ventilator regulation other than geen
            // is read.
            _aandeelDebietRegeling = 1.0;
            _bypassFactor = 0.0;
            _verwarmingLbk = false;
            _koelingLbk = false;
            _wtw = false;
            // Preselected WTW type. It only matters when WTW is on and no deviating efficiency is
            // given, in which case LeesXml reads the real type over it.
            _wtwSysteem = VentilatieWTWSysteem.tegenstroomkunststof;
            _afwijkendRendementWtw = false;
            _rendementWtw = 0;
            _afwijkendeCorrectiefactorWtw = false;
            _correctiefactorWtw = 0;
            // True means dissipation is counted in the WTW efficiency, which makes
            // VentilatorDissipatie return 0 whenever WTW is present (for cooling, only without a
            // bypass). LeesXml overwrites it only when WTW is on.
            _dissipatieRendement = true;
            _bypass = LuchtbehandelingBypass.zonder;
            _recirculatie = false;
            _aandeelRetour = 0;
            vermogenVentilatoren = 0;
            _bevochtiging = false;
            _typeBevochtiging = VentilatieTypeBevochtiging.stoom;
            _vochtTerugwinning = false;
            lijstVentilatoren = new List<Ventilator>();

            // Utiliteit until BepaalGebruik runs, so the text report and generic XML treat the
            // system as utiliteit if that step is skipped.
            _gebruik = Gebouw.GebouwType.utiliteit;
            // The default is an individual system. For homes, this hides the fan regulation in the
            // text report and generic XML, which show it only for non-individual home systems or
            // utiliteit.
            _individueelSysteem = true;
            _ag = 0;

            _nhru = 0;
            NrKwaliteitsverklaringRendementWtw = 0;
            _fbypass = 0;
            _frend = 0;
            _agHru = 0;
            _qvInst = 0;
            _overventilatieWp = false;
            _qvehp = 0;
            _qv10Beschikbaar = false;
            _qv10 = 0;
            _qv10Spec = 0;
            _pnomelForfaitair = 0;
            _peff = 0;
            _qhumndsi = 0;
            _ehumsi = 0;
            _numH = 0;
            _nHgen = 0;
            // Natural gas is the default carrier for humidification, written as gas in the generic
            // humidification XML.
            _energiedrager = EnergieDrager.EnergiedragerBrandstof.aardgas;
            _percRecirculatie = PercentageRecirculatie.Percentage0;
            // Percentage100 together with Nvt means no flow reduction until Controle derives
            // another value.
            _percTerugregeling = PercentageTerugregeling.Percentage100;
            _terugRegeling = VentilatieTerugregeling.Nvt;
            NrKwaliteitsverklaringTerugregeling = 0;

            // Berekeningsvariabelen
            fsysH = new double[12];
            fsysC = new double[12];
            fregH = new double[12];
            fregC = new double[12];
            EVel = new double[12];
            fThpOn = new double[12];
            // Zeroes every monthly slot through InitRekenMaand. That method writes without a
            // bounds check, so each RekenzoneMaand value has to be a valid index into the
            // twelve-entry arrays.
            foreach (Rekenzone.RekenzoneMaand rmaand in Enum.GetValues(typeof(Rekenzone.RekenzoneMaand)).Cast<Rekenzone.RekenzoneMaand>())
            {
                InitRekenMaand(rmaand);
            }
        }

        /// <summary>
        /// Resets all six monthly results for one month to zero; it is used only by the
        /// constructor.
        /// </summary>
        private void InitRekenMaand(Rekenzone.RekenzoneMaand rmaand)
        {
            fsysH[(int)rmaand] = 0;
            fsysC[(int)rmaand] = 0;
            fregH[(int)rmaand] = 0;
            fregC[(int)rmaand] = 0;
            EVel[(int)rmaand] = 0;
            fThpOn[(int)rmaand] = 0;
        }

        /// <summary>
        /// Leest het ventilatiesysteem vanuit de XML file
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>Onwaar als er een fatale fout is opgetreden</returns>
        public bool LeesXml(Gebouw gebouw)
        {
            // Values are read from the parser's current element in this order. Which elements are
            // read depends on the building type and on values already read, under the same
            // conditions SchrijfXml uses when writing them, so a change to one of these conditions
            // has to be made in both methods.
            _nummer = XmlParser.Parser.LeesInt(EigenschapNamen.Nummer);
            // Enums are passed by ref, so the parser receives the current field value (the
            // constructor default on a first read).
            XmlParser.Parser.LeesEnum(EigenschapNamen.TypeVentilatieSysteemStr, ref _typeSysteem);
            XmlParser.Parser.LeesEnum(EigenschapNamen.RegelSysteem, ref _regelSysteem);
            _maxBenuttingVentilatie = XmlParser.Parser.LeesBool(EigenschapNamen.BenuttingVentilatie);

            // alleen bij utiliteitsbouw
            if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                // Only utiliteit and combinatie buildings state a purge provision. Pure home
                // buildings are treated as having openable windows (ramen).
                XmlParser.Parser.LeesEnum(EigenschapNamen.SpuiVoorziening, ref _spuiVoorziening);
            }
            else
            {
                _spuiVoorziening = LuchtbehandelingSpuiVoorziening.ramen;
            }
            // Full use of purge ventilation is read only when a purge provision exists. For pure
            // homes it is therefore always read, because of the ramen assignment above.
            if (_spuiVoorziening != LuchtbehandelingSpuiVoorziening.geen)
            {
                _volledigeBenuttingSpuiVentilatie = XmlParser.Parser.LeesBool(EigenschapNamen.BenuttingSpuiVentilatie);
            }

            // Natural supply and exhaust has no fans or ducts. The installed-capacity option and
            // ducts are forced off and their elements are not read.
            if (_typeSysteem == TypeVentilatieSysteem.systeemA)
            {
                _werkelijkeVentilatieCapaciteit = false;
                _metLuchtkanalen = false;
            }
            else
            {
                _werkelijkeVentilatieCapaciteit = XmlParser.Parser.LeesBool(EigenschapNamen.WerkelijkeVentilatieCapaciteit);

                // alleen bij woningbouw
                if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    // New homes use 3 fan settings without reading the element. Existing homes
                    // read it, and Controle later clamps it to 1–3; for example, 4 becomes 3.
                    _regelStanden = gebouw.BestaandeBouw
                        ? XmlParser.Parser.LeesInt(EigenschapNamen.RegelStanden)
                        : 3;
                    // The motor type is read for home and combinatie buildings of systems other
                    // than A.
                    XmlParser.Parser.LeesEnum(EigenschapNamen.TypeMotorVentilatorWoningStr, ref _typeMotorWoning);
                }

                // ventilator regeling
                if (_werkelijkeVentilatieCapaciteit)
                {
                    // The regulation type and its turn-down share only matter with installed
                    // capacity. Without it, the regulation is reset to geen so later steps skip
                    // the turn-down.
                    XmlParser.Parser.LeesEnum(EigenschapNamen.Regeling, ref _ventilatorRegeling);
                    if (_ventilatorRegeling != VentilatieVentilatorRegeling.geen)
                    {
                        // Read only for a real regulation; otherwise the default 1.0 stays,
                        // meaning no turn-down.
                        _aandeelDebietRegeling = XmlParser.Parser.LeesDouble(EigenschapNamen.AandeelDebietRegeling);
                    }
                }
                else
                {
                    _ventilatorRegeling = VentilatieVentilatorRegeling.geen;
                }

                // LBK
                _metLuchtkanalen = XmlParser.Parser.LeesBool(EigenschapNamen.MetLuchtkanalen);
                // The airtightness class is only meaningful for ducted systems, so it is read only
                // then.
                if (_metLuchtkanalen)
                {
                    XmlParser.Parser.LeesEnum(EigenschapNamen.Klasse, ref _klasse);
                }
            }
            // Heating and cooling batteries exist only with mechanical supply (systems B and D).
            if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD)
            {
                _verwarmingLbk = XmlParser.Parser.LeesBool(EigenschapNamen.VerwarmingLbk);
                _koelingLbk = XmlParser.Parser.LeesBool(EigenschapNamen.KoelingLbk);

                // alleen bij utiliteitsbouw 
                if (_verwarmingLbk && (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie))
                {
                    // Duct insulation is read only where it is used: a heating battery in a
                    // utiliteit or combinatie building.
                    _kanalenGeisoleerd = XmlParser.Parser.LeesBool(EigenschapNamen.KanalenGeisoleerd);
                }
            }

            // Heat recovery is read for balanced (D) and other (X) systems. Every WTW detail below
            // depends on the WTW flag.
            if (_typeSysteem == TypeVentilatieSysteem.systeemD || _typeSysteem == TypeVentilatieSysteem.systeemX)
            {
                _wtw = XmlParser.Parser.LeesBool(EigenschapNamen.WTW);
                if (_wtw)
                {
                    _afwijkendRendementWtw = XmlParser.Parser.LeesBool(EigenschapNamen.AfwijkendRendementWTW);
                    if (_afwijkendRendementWtw)
                    {
                        // A deviating efficiency creates a WTW-efficiency quality declaration
                        // object. Its Rendement becomes the efficiency, it is added to the shared
                        // declaration list and its number is stored. The WTWSysteem element is
                        // then not read.
                        var kv = new Verklaring.KwaliteitsVerklaringOverig(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Wtwrendement);
                        _rendementWtw = kv.Rendement;
                        Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kv);
                        NrKwaliteitsverklaringRendementWtw = kv.Nummer;
                    }
                    else
                    {
                        XmlParser.Parser.LeesEnum(EigenschapNamen.WTWSysteem, ref _wtwSysteem);
                    }

                    _afwijkendeCorrectiefactorWtw = XmlParser.Parser.LeesBool(EigenschapNamen.AfwijkendCorrectiefactorWTW);
                    if (_afwijkendeCorrectiefactorWtw)
                    {
                        // A deviating correction factor is read only when flagged; Controle clamps
                        // it to 0–1.
                        _correctiefactorWtw = XmlParser.Parser.LeesDouble(EigenschapNamen.CorrectiefactorWTW);
                    }

                    // The dissipation flag and bypass type are read for every system with WTW,
                    // whether the efficiency is declared or taken from the type.
                    _dissipatieRendement = XmlParser.Parser.LeesBool(EigenschapNamen.DissipatieRendement);
                    XmlParser.Parser.LeesEnum(EigenschapNamen.Bypass, ref _bypass);
                    if (_bypass == LuchtbehandelingBypass.gedeeltelijk)
                    {
                        // This literal name equals the value of EigenschapNamen.BypassFactor, the
                        // name SchrijfXml writes, so the bypass factor is read back under the same
                        // name it was written with.
                        _bypassFactor = XmlParser.Parser.LeesDouble("BypassFactorKoeling");
                    }
                }
                // Recirculation is only possible for system D with installed capacity. System X,
                // and D without installed capacity, always get false.
                if (_typeSysteem == TypeVentilatieSysteem.systeemD && _werkelijkeVentilatieCapaciteit)
                {
                    _recirculatie = XmlParser.Parser.LeesBool(EigenschapNamen.Recirculatie);
                    if (_recirculatie)
                    {
                        _aandeelRetour = XmlParser.Parser.LeesDouble(EigenschapNamen.AandeelRetourlucht);
                    }
                }
                else
                {
                    _recirculatie = false;
                }
            }


            // ventilator
            // voor woning alleen bij individueel systeem, bij utiliteit ook bij niet-individueel systeem
            // bij GEEN regeling volstaat dan één ventilator

            // alleen utiliteitsbouw
            if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                // Humidification is read only for utiliteit or combinatie buildings with
                // mechanical supply. It sits in an optional child element: KindElementMetActivatie
                // makes it current, and MaakOuderActief below returns to the ventilation system
                // element, so the two calls have to stay paired.
                if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD)
                {
                    // bevochtiging
                    if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.Bevochtiging))
                    {
                        _bevochtiging = XmlParser.Parser.LeesBool(EigenschapNamen.BevochtigingAanwezig);
                        if (_bevochtiging)
                        {
                            XmlParser.Parser.LeesEnum(EigenschapNamen.TypeBevochtiging, ref _typeBevochtiging);
                            if (_typeSysteem == TypeVentilatieSysteem.systeemD)
                            {
                                // Moisture recovery is only asked for system D, which has the
                                // balanced exhaust it needs.
                                _vochtTerugwinning = XmlParser.Parser.LeesBool(EigenschapNamen.VochtTerugwinning);
                            }
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }
                }
            }

            // The result comes from the shared error handler, so a fatal error recorded earlier by
            // any other part also makes this return false.
            return !Fouten.FoutAfhandeling.Instantie.IsFataleFout();

        }

        /// <summary>
        /// Controle ventilatiesysteem
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>FALSE als er een fatale fout is geconstateerd</returns>
        public bool Controle(Gebouw gebouw)
        {
            // Controle checks the read values, clamps fractions to their ranges and derives the
            // stepped percentages and quality declarations. Fatal messages do not stop the
            // remaining checks; the final IsFataleFout call reports them all at once.
            if (_nummer <= 0)
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                    new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        (int)VentilatieSysteemFoutNummer.nummer,
                        "Ventilatiesysteem: nummer ventilatiesysteem niet goed opgegeven"));
            }

            // An undefined type also matches no case in the switch below, so no second
            // control-variant error is added for it.
            if (!Enum.IsDefined(typeof(TypeVentilatieSysteem), _typeSysteem))
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                    new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        (int)VentilatieSysteemFoutNummer.type,
                        "Ventilatiesysteem: type ventilatiesysteem (A tm D) niet goed opgegeven"));
            }
            // System X is only accepted with a (local) WTW unit; without one the error is fatal.
            if (_typeSysteem == TypeVentilatieSysteem.systeemX)
            {
                if (_wtw == false)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                        new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                            (int)VentilatieSysteemFoutNummer.systeemXwtw,
                            "Ventilatiesysteem: systeem X is opgegeven zonder (lokaal) WTW-systeem"));
                }
            };

            // The control variant has to belong to the same letter family as the system type. For
            // example, system C with D1 falls into the default branch and adds a fatal
            // regelsysteem error, while C with C3b passes.
            switch (_typeSysteem)
            {
                case TypeVentilatieSysteem.systeemA:
                    switch (_regelSysteem)
                    {
                        case LuchtbehandelingRegelSysteem.A1:
                        case LuchtbehandelingRegelSysteem.A2a:
                        case LuchtbehandelingRegelSysteem.A2b:
                        case LuchtbehandelingRegelSysteem.A2c:
                            break;
                        default:
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                    (int)VentilatieSysteemFoutNummer.regelsysteem,
                                    "Ventilatiesysteem: regelsysteem ventilatie volgens tabel 2 NEN 8088 niet goed opgegeven"));
                            break;
                    }
                    break;
                case TypeVentilatieSysteem.systeemB:
                    switch (_regelSysteem)
                    {
                        case LuchtbehandelingRegelSysteem.B1:
                        case LuchtbehandelingRegelSysteem.B2:
                        case LuchtbehandelingRegelSysteem.B3:
                            break;
                        default:
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                    (int)VentilatieSysteemFoutNummer.regelsysteem,
                                    "Ventilatiesysteem: regelsysteem ventilatie volgens tabel 2 NEN 8088 niet goed opgegeven"));
                            break;
                    }
                    break;
                case TypeVentilatieSysteem.systeemC:
                    switch (_regelSysteem)
                    {
                        case LuchtbehandelingRegelSysteem.C1:
                        case LuchtbehandelingRegelSysteem.C2a:
                        case LuchtbehandelingRegelSysteem.C2b:
                        case LuchtbehandelingRegelSysteem.C2c:
                        case LuchtbehandelingRegelSysteem.C3a:
                        case LuchtbehandelingRegelSysteem.C3b:
                        case LuchtbehandelingRegelSysteem.C3c:
                        case LuchtbehandelingRegelSysteem.C4a:
                        case LuchtbehandelingRegelSysteem.C4b:
                        case LuchtbehandelingRegelSysteem.C4c:
                            break;
                        default:
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                    (int)VentilatieSysteemFoutNummer.regelsysteem,
                                    "Ventilatiesysteem: regelsysteem ventilatie volgens tabel 2 NEN 8088 niet goed opgegeven"));
                            break;
                    }
                    break;
                case TypeVentilatieSysteem.systeemD:
                    switch (_regelSysteem)
                    {
                        case LuchtbehandelingRegelSysteem.D1:
                        case LuchtbehandelingRegelSysteem.D2a:
                        case LuchtbehandelingRegelSysteem.D2b1:
                        case LuchtbehandelingRegelSysteem.D2b2:
                        case LuchtbehandelingRegelSysteem.D3:
                        case LuchtbehandelingRegelSysteem.D4a:
                        case LuchtbehandelingRegelSysteem.D4b:
                        case LuchtbehandelingRegelSysteem.D5a:
                        case LuchtbehandelingRegelSysteem.D5b:
                            break;
                        default:
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                    (int)VentilatieSysteemFoutNummer.regelsysteem,
                                    "Ventilatiesysteem: regelsysteem ventilatie volgens tabel 2 NEN 8088 niet goed opgegeven"));
                            break;
                    }
                    break;
                case TypeVentilatieSysteem.systeemX:
                    switch (_regelSysteem)
                    {
                        case LuchtbehandelingRegelSysteem.X1:
                            break;
                        default:
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                    (int)VentilatieSysteemFoutNummer.regelsysteem,
                                    "Ventilatiesysteem: regelsysteem ventilatie volgens tabel 2 NEN 8088 niet goed opgegeven"));
                            break;
                    }
                    break;
            }

            // An invalid purge provision is only a warning, so the calculation can continue.
            if (!Enum.IsDefined(typeof(LuchtbehandelingSpuiVoorziening), _spuiVoorziening))
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                    new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing,
                        (int)VentilatieSysteemFoutNummer.spuivoorziening,
                        "Ventilatiesysteem: type spuivoorziening niet goed opgegeven"));
            }

            // The system-A reset from LeesXml is applied again here before the other checks.
            if (_typeSysteem == TypeVentilatieSysteem.systeemA)
            {
                _werkelijkeVentilatieCapaciteit = false;
                _metLuchtkanalen = false;
            }
            else
            {
                // alleen bij woningbouw
                if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    // Clamps the number of settings to 1–3, because table C.2 is summed over that
                    // many rows. For example, 0 becomes 1 and 5 becomes 3.
                    if (_regelStanden < 1) { _regelStanden = 1; }
                    else if (_regelStanden > 3) { _regelStanden = 3; }
                    if (!Enum.IsDefined(typeof(TypeMotorVentilatorWoning), _typeMotorWoning))
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing,
                            (int)VentilatieSysteemFoutNummer.motorventilator,
                            "Ventilatiesysteem: type motor ventilator woning niet goed opgegeven"));
                    }
                };

                // ventilator regeling
                if (_werkelijkeVentilatieCapaciteit)
                {
                    // An undefined regulation type is fatal only when installed capacity is used,
                    // because only then is the regulation applied.
                    if (!Enum.IsDefined(typeof(VentilatieVentilatorRegeling), _ventilatorRegeling))
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                (int)VentilatieSysteemFoutNummer.ventilatorregeling,
                                "Ventilatiesysteem: ventilatorregeling utiliteit niet goed opgegeven"));
                    }
                    // The turn-down share is clamped to 0–1, rounded up to a multiple of 0.2, then
                    // mapped to a step: 0 or 0.2 → Percentage20; 0.4, 0.6, 0.8 → their own steps;
                    // anything else (1.0) → Percentage100. For example, 0.55 rounds up to 0.6 and
                    // gives Percentage60.
                    if (_ventilatorRegeling != VentilatieVentilatorRegeling.geen)
                    {
                        if (_aandeelDebietRegeling < 0) { _aandeelDebietRegeling = 0.0; }
                        else if (_aandeelDebietRegeling > 1) { _aandeelDebietRegeling = 1.0; }
                        // bepalen terugregeling
                        var afgerond = _aandeelDebietRegeling;
                        afgerond = Afronding.AfrondenVeelvoudNaarBoven(afgerond, 0.2, 1);
                        if (Afronding.WaardeGelijk(afgerond, 0) || Afronding.WaardeGelijk(afgerond, 0.2))
                        {
                            _percTerugregeling = PercentageTerugregeling.Percentage20;
                        }
                        else if (Afronding.WaardeGelijk(afgerond, 0.4))
                        {
                            _percTerugregeling = PercentageTerugregeling.Percentage40;
                        }
                        else if (Afronding.WaardeGelijk(afgerond, 0.6))
                        {
                            _percTerugregeling = PercentageTerugregeling.Percentage60;
                        }
                        else if (Afronding.WaardeGelijk(afgerond, 0.8))
                        {
                            _percTerugregeling = PercentageTerugregeling.Percentage80;
                        }
                        else
                        {
                            _percTerugregeling = PercentageTerugregeling.Percentage100;
                        }
                        // terugregeling bij gebruik waarden referentiemethode
                        switch (_percTerugregeling)
                        {
                            // 100 % means no reduction (Nvt). 80 % uses the fixed method
                            // Terugregeling80. Every lower step (60, 40 or 20 %) needs a quality
                            // declaration (Kwterugregeling).
                            case PercentageTerugregeling.Percentage100:
                                _terugRegeling = VentilatieTerugregeling.Nvt;
                                break;
                            case PercentageTerugregeling.Percentage80:
                                _terugRegeling = VentilatieTerugregeling.Terugregeling80;
                                break;
                            default:
                                _terugRegeling = VentilatieTerugregeling.Kwterugregeling;
                                break;
                        }
                    }
                }
                else
                {
                    _ventilatorRegeling = VentilatieVentilatorRegeling.geen;
                }

                // LBK
                if (_metLuchtkanalen)
                {
                    // The range check runs over the integer values and accepts onbekend (0) as
                    // well as classes A to D.
                    if ((int)_klasse < (int)LuchtbehandelingKlasse.onbekend ||
                        (int)_klasse > (int)LuchtbehandelingKlasse.klasseD)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                            (int)VentilatieSysteemFoutNummer.klasse,
                            "Ventilatiesysteem: luchtdichtheidsklasse luchtkanalen niet goed opgegeven"));
                    }
                }
            }

            // WTW details are checked only for D and X systems with WTW, the same cases in which
            // LeesXml reads them.
            if (_typeSysteem == TypeVentilatieSysteem.systeemD || _typeSysteem == TypeVentilatieSysteem.systeemX)
            {
                if (_wtw)
                {
                    if (_afwijkendRendementWtw)
                    {
                        // A deviating efficiency is only bounded below: negative values become 0
                        // and no upper limit is applied.
                        if (_rendementWtw < 0) { _rendementWtw = 0.0; }
                    }
                    else
                    {
                        // Without a declaration, the WTW type must lie between koudeladen (1) and
                        // tegenstroomkunststof (9); otherwise the error is fatal.
                        if ((int)_wtwSysteem < (int)VentilatieWTWSysteem.koudeladen ||
                            (int)_wtwSysteem > (int)VentilatieWTWSysteem.tegenstroomkunststof)
                        {
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                                (int)VentilatieSysteemFoutNummer.wtwsysteem,
                                "Ventilatiesysteem: WTW-systeem niet goed opgegeven"));
                        }
                    }
                    // The deviating correction factor is clamped to 0–1; for example, 1.3 becomes
                    // 1.0.
                    if (_afwijkendeCorrectiefactorWtw)
                    {
                        if (_correctiefactorWtw < 0) { _correctiefactorWtw = 0.0; }
                        if (_correctiefactorWtw > 1) { _correctiefactorWtw = 1.0; }
                    }
                    // The bypass must be zonder, gedeeltelijk or volledig, checked by integer
                    // range 1–3.
                    if ((int)_bypass < (int)LuchtbehandelingBypass.zonder ||
                        (int)_bypass > (int)LuchtbehandelingBypass.volledig)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                            (int)VentilatieSysteemFoutNummer.bypass,
                            "Ventilatiesysteem: bypass-aandeel WTW niet goed opgegeven"));
                    }
                    // A partial bypass factor is clamped to 0–1, like the other fractions.
                    if (_bypass == LuchtbehandelingBypass.gedeeltelijk)
                    {
                        if (_bypassFactor < 0) { _bypassFactor = 0.0; }
                        if (_bypassFactor > 1) { _bypassFactor = 1.0; }
                    }
                    // Recirculatie
                    if (_typeSysteem != TypeVentilatieSysteem.systeemD)
                    {
                        // Recirculation is only kept for system D, so for system X with WTW it is
                        // cleared together with the return-air share.
                        _recirculatie = false;
                        _aandeelRetour = 0;
                    }
                }
            }
            // Recirculatie
            if (_typeSysteem == TypeVentilatieSysteem.systeemD && _werkelijkeVentilatieCapaciteit)
            {
                // This runs after the regulation step, so when recirculation is active its result
                // replaces the _terugRegeling set above.
                if (_recirculatie)
                {
                    // The return-air share is clamped to 0–1 before rounding, so 1.2 is treated as
                    // 1.0.
                    if (_aandeelRetour < 0) { _aandeelRetour = 0.0; }
                    if (_aandeelRetour > 1) { _aandeelRetour = 1.0; }
                    // afronding naar beneden op 0 of 0, 20%, 40%, 60% of 80% om terugregeling te bepalen
                    var afgerond = _aandeelRetour;
                    // Rounds down to a multiple of 0.2 and maps 1 or 0.8 → 80 %, 0.6, 0.4 and 0.2
                    // → their steps, and anything lower → 0 %. For example, 0.5 rounds down to
                    // 0.4, giving Percentage40 and so Kwrecirculatie; 1.0 is capped at
                    // Percentage80.
                    afgerond = Afronding.AfrondenVeelvoudNaarBeneden(afgerond, 0.2, 1);
                    if (Afronding.WaardeGelijk(afgerond, 1) || Afronding.WaardeGelijk(afgerond, 0.8))
                    {
                        _percRecirculatie = PercentageRecirculatie.Percentage80;
                    }
                    else if (Afronding.WaardeGelijk(afgerond, 0.6))
                    {
                        _percRecirculatie = PercentageRecirculatie.Percentage60;
                    }
                    else if (Afronding.WaardeGelijk(afgerond, 0.4))
                    {
                        _percRecirculatie = PercentageRecirculatie.Percentage40;
                    }
                    else if (Afronding.WaardeGelijk(afgerond, 0.2))
                    {
                        _percRecirculatie = PercentageRecirculatie.Percentage20;
                    }
                    else
                    {
                        _percRecirculatie = PercentageRecirculatie.Percentage0;
                    }

                    // bij recirculatie
                    switch (_percRecirculatie)
                    {
                        // Below 20 % no recirculation is counted. _terugRegeling becomes Nvt,
                        // which also discards any reduction derived from the fan regulation; hence
                        // the warning when a regulation was given.
                        case PercentageRecirculatie.Percentage0:
                            _terugRegeling = VentilatieTerugregeling.Nvt;
                            if (_ventilatorRegeling != VentilatieVentilatorRegeling.geen)
                            {
                                Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                    new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing,
                                    (int)VentilatieSysteemFoutNummer.Recirculatie,
                                    "Ventilatiesysteem: er is 0 % recirculatielucht opgegeven. Er wordt nu niet gerekend met de terugregeling van de ventilatoren"));
                            }
                            break;
                        case PercentageRecirculatie.Percentage20:
                            // Exactly 20 % uses the fixed method Recirculatie20. Higher steps fall
                            // to the default and require a recirculation quality declaration.
                            _terugRegeling = VentilatieTerugregeling.Recirculatie20;
                            break;
                        default:
                            _terugRegeling = VentilatieTerugregeling.Kwrecirculatie;
                            break;

                    }

                }
            }
            else
            {
                // Every system other than D with installed capacity ends without recirculation.
                // _aandeelRetour keeps whatever value it had here.
                _recirculatie = false;
            }
            // Kwaliteitsverklaring Terugregeling
            if (_werkelijkeVentilatieCapaciteit)
            {
                // kwaliteitsverklaring terugregelen
                if (_terugRegeling == VentilatieTerugregeling.Kwterugregeling)
                {
                    // A new quality declaration is created and added to the shared list every time
                    // this branch runs. Its percentage is the stepped reduction (for example,
                    // Percentage60 gives 60.0), and its number is kept for the attribute in the
                    // generic XML.
                    var kwa = new Verklaring.KwaliteitsVerklaringVolumestroom(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Terugregeling);
                    // bepalen percentage voor terugregeling
                    var perct = 100.0 * GeefAandeelTerugregeling();
                    kwa.PercTerugregeling = perct;
                    Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwa);
                    NrKwaliteitsverklaringTerugregeling = kwa.Nummer;

                }

                // kwaliteitsverklaring recirculatie
                if (_terugRegeling == VentilatieTerugregeling.Kwrecirculatie)
                {
                    // The same happens for recirculation; for example, Percentage40 gives 40.0.
                    // NrKwaliteitsverklaringTerugregeling holds whichever declaration was created,
                    // since _terugRegeling can hold only one of the two kinds.
                    var kwa = new Verklaring.KwaliteitsVerklaringVolumestroom(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Recirculatie);
                    // bepalen percentage voor recirculatie
                    var perct = 100.0 * GeefAandeelRecirculatieLucht();
                    kwa.PercRecirculatie = perct;
                    Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwa);
                    NrKwaliteitsverklaringTerugregeling = kwa.Nummer;
                }
            }

            // alleen systemen met mechanische toevoer
            if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD)
            {
                // bevochtiging
                if (_bevochtiging)
                {
                    // The humidifier type must lie between stoom (1) and adiabatisch (4); this is
                    // checked only for B and D systems with humidification.
                    if ((int)_typeBevochtiging < (int)VentilatieTypeBevochtiging.stoom ||
                        (int)_typeBevochtiging > (int)VentilatieTypeBevochtiging.adiabatisch)
                    {
                        Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                            new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                            (int)VentilatieSysteemFoutNummer.typebevochtiging,
                            "Ventilatiesysteem: type bevochtiging niet goed opgegeven"));
                    }
                }
            }
            else
            {
                // Systems without mechanical supply cannot have heating or cooling batteries, so
                // both flags are cleared for A, C and X.
                _verwarmingLbk = false;
                _koelingLbk = false;
            }

            // woningbouw alleen bij individueel systeem
            // utiliteitsbouw ook bij niet-individueel systeem
            // VentilatorForfaitair indien ingeschakeld aantal ventilatoren hoeft niet te kloppen zal opgetopt worden
            if (!gebouw.VentilatorForfaitair && _typeSysteem != TypeVentilatieSysteem.systeemA)
            {
                // With stated fans (not forfaitair) and a system other than A, every fan is
                // checked, numbered 1 to n for later messages, and its nominal power is summed. No
                // fans, or a total below 0.1, gives only a warning.
                var nummer = 0;
                var nomVermSom = 0.0;
                foreach (var ventilator in lijstVentilatoren)
                {
                    ventilator.Controle();
                    nummer++;
                    nomVermSom += ventilator.NominaalVermogen;
                    // nummer doorgeven voor eventuele latere andere fouten
                    ventilator.Nummer = nummer;
                }
                if ((nummer == 0) || (nomVermSom < 0.1))
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                        new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing,
                            (int)VentilatieSysteemFoutNummer.ventvermogens,
                            "Ventilatiesysteem: geen ventilatorvermogen opgegeven bij uitgebreide methode ventilatorvermogen"));
                }
            }

            // As in LeesXml, this reflects every fatal error recorded so far, not only those added
            // by this method.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) { return false; }
            return true;
        }

        /// <summary>
        /// Schrijft het ventilatiesysteem naar de XML file
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>Onwaar als er een fatale fout is opgetreden</returns>
        public bool SchrijfXml(Gebouw gebouw)
        {
            // Writes a VentilationSystem element under the parser's current element and returns to
            // the parent at the end. The input part mirrors the conditions in LeesXml; it is
            // followed by derived values (Qvinst, Terugregeling, Percentage, Gebruik, Individueel,
            // nHru, Frend and the zone list) that LeesXml does not read.
            if (XmlParser.Parser.SchrijfElement("VentilationSystem"))
            {
                // The number appears twice: as the nummer attribute and as the Number child
                // element.
                XmlParser.Parser.VoegAttribuutToe(VentilatieSysteem.EigenschapNamen.AttNummer, _nummer.ToString(CultureInfo.InvariantCulture));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, _nummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeVentilatieSysteemStr, (int)_typeSysteem);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RegelSysteem, (int)_regelSysteem);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BenuttingVentilatie, _maxBenuttingVentilatie);

                // SpuiVoorziening is written for every building type, whereas LeesXml reads it
                // only for utiliteit and combinatie.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.SpuiVoorziening, (int)_spuiVoorziening);
                if (_spuiVoorziening != LuchtbehandelingSpuiVoorziening.geen)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BenuttingSpuiVentilatie, _volledigeBenuttingSpuiVentilatie);
                }

                // System A writes none of the capacity, regulation or duct elements, matching what
                // LeesXml skips.
                if (_typeSysteem != TypeVentilatieSysteem.systeemA)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WerkelijkeVentilatieCapaciteit, _werkelijkeVentilatieCapaciteit);
                    if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RegelStanden, _regelStanden);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeMotorVentilatorWoningStr, (int)_typeMotorWoning);
                    }
                    if (_werkelijkeVentilatieCapaciteit)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Regeling, (int)_ventilatorRegeling);
                        if (_ventilatorRegeling != VentilatieVentilatorRegeling.geen)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                EigenschapNamen.AandeelDebietRegeling, _aandeelDebietRegeling);
                        }
                    }

                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                        EigenschapNamen.MetLuchtkanalen, _metLuchtkanalen);
                    if (_metLuchtkanalen)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Klasse, (int)_klasse);
                    }
                }
                // Battery flags are written only for B and D. Duct insulation is written only with
                // a heating battery in utiliteit or combinatie.
                if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                        EigenschapNamen.VerwarmingLbk, _verwarmingLbk);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.KoelingLbk, _koelingLbk);
                    if (_verwarmingLbk && (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie))
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.KanalenGeisoleerd, _kanalenGeisoleerd);
                    }
                }

                // For D and X the WTW flag is always written. Its details follow only when it is
                // true; either the deviating efficiency or the WTW type is written, never both.
                if (_typeSysteem == TypeVentilatieSysteem.systeemD || _typeSysteem == TypeVentilatieSysteem.systeemX)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WTW, _wtw);
                    if (_wtw)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                            EigenschapNamen.AfwijkendRendementWTW, _afwijkendRendementWtw);
                        if (_afwijkendRendementWtw)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RendementWTW, _rendementWtw);
                        }
                        else
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WTWSysteem, (int)_wtwSysteem);
                        }
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                            EigenschapNamen.AfwijkendCorrectiefactorWTW, _afwijkendeCorrectiefactorWtw);
                        if (_afwijkendeCorrectiefactorWtw)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CorrectiefactorWTW, _correctiefactorWtw);
                        }
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                            EigenschapNamen.DissipatieRendement, _dissipatieRendement);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bypass, (int)_bypass);
                        if (_bypass == LuchtbehandelingBypass.gedeeltelijk)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BypassFactor, _bypassFactor);
                        }
                    }
                }

                // recirculatie
                if (_typeSysteem == TypeVentilatieSysteem.systeemD && _werkelijkeVentilatieCapaciteit)
                {
                    // Recirculation and its return-air share are written under the same condition
                    // under which LeesXml reads them.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Recirculatie, _recirculatie);
                    if (_recirculatie)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AandeelRetourlucht, _aandeelRetour);
                    }
                }

                // alleen bij utiliteitsbouw
                if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    // bevochtiging
                    if (_typeSysteem == TypeVentilatieSysteem.systeemB ||
                        _typeSysteem == TypeVentilatieSysteem.systeemD)
                    {
                        // The humidification child element is opened, filled and closed with
                        // MaakOuderActief, matching the child element LeesXml enters.
                        if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Bevochtiging))
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                EigenschapNamen.BevochtigingAanwezig, _bevochtiging);
                            if (_bevochtiging)
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TypeBevochtiging,
                                                (int)_typeBevochtiging);
                                if (_typeSysteem == TypeVentilatieSysteem.systeemD)
                                {
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
                                        EigenschapNamen.VochtTerugwinning, _vochtTerugwinning);
                                }
                            }
                            XmlParser.Parser.MaakOuderActief();
                        }
                    }
                }

                //aanpassing kwaliteitsverklaringen
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Qvinst, _qvInst);
                //aanpassing terugregeling
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Terugregeling, (int)_terugRegeling);
                // For a turn-down declaration, the stepped percentage is written as a whole
                // number. The switch covers every step below 100, so Percentage100 keeps the
                // starting value 100.
                if (_terugRegeling == VentilatieTerugregeling.Kwterugregeling)
                {
                    var perct = 100;
                    switch (_percTerugregeling)
                    {
                        case PercentageTerugregeling.Percentage80:
                            perct = 80;
                            break;
                        case PercentageTerugregeling.Percentage60:
                            perct = 60;
                            break;
                        case PercentageTerugregeling.Percentage40:
                            perct = 40;
                            break;
                        case PercentageTerugregeling.Percentage20:
                            perct = 20;
                            break;
                    }
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Percentage, perct);
                }
                if (_terugRegeling == VentilatieTerugregeling.Kwrecirculatie)
                {
                    // For a recirculation declaration, Percentage0 keeps the starting value 0; for
                    // example, Percentage60 writes 60.
                    var perct = 0;
                    switch (_percRecirculatie)
                    {
                        case PercentageRecirculatie.Percentage20:
                            perct = 20;
                            break;
                        case PercentageRecirculatie.Percentage40:
                            perct = 40;
                            break;
                        case PercentageRecirculatie.Percentage60:
                            perct = 60;
                            break;
                        case PercentageRecirculatie.Percentage80:
                            perct = 80;
                            break;
                    }
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Percentage, perct);
                }

                // Fan details are written only when stated fans are used. Each Ventilator writes
                // itself inside the Fans element, which is closed afterwards.
                if (!gebouw.VentilatorForfaitair)
                {
                    if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Ventilatoren))
                    {
                        foreach (var ventilator in lijstVentilatoren)
                        {
                            ventilator.SchrijfXml();
                        }
                        XmlParser.Parser.MaakOuderActief();
                    }
                }

                // Gebruik is written as its enum integer and Individueel as the current flag, both
                // as computed before writing.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebruik", (int)_gebruik);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Individueel", _individueelSysteem);

                // aanpassing (WTW) kwaliteitsverklaringen
                if (_typeSysteem == TypeVentilatieSysteem.systeemD || _typeSysteem == TypeVentilatieSysteem.systeemX)
                {
                    if (_wtw)
                    {
                        // nHru and Frend are written only when a D or X system has WTW. They use
                        // the computed efficiency and correction factor rather than the input
                        // fields.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NHru, _nhru);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Frend, _frend);
                    }
                }

                // Records at system level whether forfaitaire fan power applies, since that
                // building-wide choice decides whether the Fans element is present.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("VentilatorVermogenForfaitair", gebouw.VentilatorForfaitair);

                // Lists the linked zones (Epceis set and matching number) by number, identifier,
                // name and description. For system X, home zones with a stated WTW share also get
                // how the share was given and the matching area or fraction.
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzones))
                {
                    foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                    {
                        if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                        {
                            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzone))
                            {
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerNl, rekenzone.Nummer);
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerRekenzone, rekenzone.Snummer);
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NaamRekenzone, rekenzone.Naam);
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OmschrijvingRekenzone, rekenzone.Omschrijving);
                                if (_typeSysteem == TypeVentilatieSysteem.systeemX)
                                {
                                    if (rekenzone.IsWoonLogiesfunctie() && rekenzone.AandeelWTWopgegeven)
                                    {
                                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OpgaveAandeelWTW, (int)rekenzone.OpgaveAandeelWTW);
                                        if (rekenzone.OpgaveAandeelWTW == Rekenzone.KeuzeAandeelWTW.gebruiksoppervlakte)
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OppervlakteWTW, rekenzone.OppervlakteWTW);
                                        if (rekenzone.OpgaveAandeelWTW == Rekenzone.KeuzeAandeelWTW.aandeel)
                                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.FractieWTW, rekenzone.FractieWTW);
                                    }
                                }
                                // Closes this zone element. After the loop, the next two calls
                                // close Rekenzones and then VentilationSystem.
                                XmlParser.Parser.MaakOuderActief();
                            }
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                XmlParser.Parser.MaakOuderActief();
            }


            // The return value again depends only on the shared error handler.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) { return false; }
            return true;
        }

        /// <summary>
        /// Schrijft de invoer van het ventilatiesysteem bevochtiging naar de generieke XML file
        /// </summary>
        /// <returns>Onwaar als er een fatale fout is opgetreden</returns>
        public bool SchrijfInvoerGeneriekeXMLBevochtiging()
        {
            // Writes a Bevochtigingssysteem element only for systems that BepaalGebruik marked as
            // utiliteit, that have mechanical supply (B or D) and that have humidification. The id
            // and description reuse the ventilation system number; for example, system 2 gives id
            // 2 and "Bevochtigingssysteem 2".
            if (_gebruik == Gebouw.GebouwType.utiliteit)
            {
                // alleen systemen met mechanische toevoer
                if (_typeSysteem == TypeVentilatieSysteem.systeemB ||
                   _typeSysteem == TypeVentilatieSysteem.systeemD)
                {
                    // bevochtiging
                    if (_bevochtiging)
                    {
                        // Bevochtiging
                        if (XmlParser.Parser.SchrijfElement("Bevochtigingssysteem"))
                        {
                            XmlParser.Parser.VoegAttribuutToe("id", _nummer.ToString(CultureInfo.InvariantCulture));
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Bevochtigingssysteem " + _nummer.ToString(CultureInfo.InvariantCulture));
                            // Maps the humidifier type to the generic XML vocabulary; adiabatisch
                            // is written as Water.
                            switch (_typeBevochtiging)
                            {
                                case VentilatieTypeBevochtiging.stoomelek:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "StoomElektrisch");
                                    break;
                                case VentilatieTypeBevochtiging.stoom:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "StoomNietElektrisch");
                                    break;
                                case VentilatieTypeBevochtiging.adiabatisch:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Water");
                                    break;
                                case VentilatieTypeBevochtiging.ultrasoon:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Ultrasoon");
                                    break;
                            }
                            // Moisture recovery is written in the true/false form, next to the
                            // generator efficiency set through NHgen.
                            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Vochtterugwinning", _vochtTerugwinning);
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nHgen", _nHgen);
                            // At most one of these conditions matches the carrier. A carrier not
                            // listed here writes no Energiedrager element at all.
                            if (_energiedrager == EnergieDrager.EnergiedragerBrandstof.elektriciteit) { XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "elektriciteit"); }
                            if (_energiedrager == EnergieDrager.EnergiedragerBrandstof.aardgas) { XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "gas"); }
                            if (_energiedrager == EnergieDrager.EnergiedragerBrandstof.stookolie) { XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "olie"); }
                            if (_energiedrager == EnergieDrager.EnergiedragerBrandstof.hout) { XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "hout"); }
                            if (_energiedrager == EnergieDrager.EnergiedragerBrandstof.biomassa) { XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "biomassa"); }
                            if (_energiedrager == EnergieDrager.EnergiedragerBrandstof.externewarmtelevering) { XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "warmte"); }
                            if (_energiedrager == EnergieDrager.EnergiedragerBrandstof.externekoudelevering) { XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Energiedrager", "koude"); }
                            XmlParser.Parser.MaakOuderActief();
                        }
                    }
                }
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) { return false; }
            return true;
        }

        /// <summary>
        /// Schrijft de invoer van het ventilatiesysteem naar de generieke XML file
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>Onwaar als er een fatale fout is opgetreden</returns>
        public bool SchrijfInvoerGeneriekeXml(Gebouw gebouw)
        {
            // Builds the Ventilatiesysteem element of the generic XML from both input and
            // calculated values, so it needs the results of the capacity, WTW and fan calculations
            // first. It also writes building-level data (dimensions, facade and building type) and
            // the combustion appliances of the linked zones.
            if (XmlParser.Parser.SchrijfElement("Ventilatiesysteem"))
            {
                XmlParser.Parser.VoegAttribuutToe("id", _nummer.ToString(CultureInfo.InvariantCulture));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Ventilatiesysteem " + _nummer.ToString(CultureInfo.InvariantCulture));
                // Converts the control variant to its dotted code; for example, D2b1 becomes
                // D.2b1. An undefined variant writes no Systeemvariant.
                switch (_regelSysteem)
                {
                    case LuchtbehandelingRegelSysteem.A1:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "A.1"); break;
                        }
                    case LuchtbehandelingRegelSysteem.A2a:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "A.2a"); break;
                        }
                    case LuchtbehandelingRegelSysteem.A2b:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "A.2b"); break;
                        }
                    case LuchtbehandelingRegelSysteem.A2c:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "A.2c"); break;
                        }
                    case LuchtbehandelingRegelSysteem.B1:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "B.1"); break;
                        }
                    case LuchtbehandelingRegelSysteem.B2:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "B.2"); break;
                        }
                    case LuchtbehandelingRegelSysteem.B3:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "B.3"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C1:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.1"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C2a:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.2a"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C2b:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.2b"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C2c:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.2c"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C3a:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.3a"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C3b:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.3b"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C3c:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.3c"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C4a:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.4a"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C4b:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.4b"); break;
                        }
                    case LuchtbehandelingRegelSysteem.C4c:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "C.4c"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D1:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.1"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D2a:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.2a"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D2b1:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.2b1"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D2b2:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.2b2"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D3:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.3"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D4a:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.4a"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D4b:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.4b"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D5a:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.5a"); break;
                        }
                    case LuchtbehandelingRegelSysteem.D5b:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "D.5b"); break;
                        }
                    case LuchtbehandelingRegelSysteem.X1:
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Systeemvariant", "X.1"); break;
                        }
                }
                // qvInstForfaitair is the inverse of the installed-capacity flag.
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("qvInstForfaitair", !_werkelijkeVentilatieCapaciteit);
                // aanpassing kwaliteitsverklaringen
                var qven1A = 0.0;
                // Sums the four QveInst components over the linked zones. For example, two zones
                // with QveInst1a of 30 and 45 write qveInst1a as 75.
                var qven1B = 0.0;
                var qven1C = 0.0;
                var qven1D = 0.0;
                foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                {
                    if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                    {
                        qven1A += rekenzone.QveInst1a;
                        qven1B += rekenzone.QveInst1b;
                        qven1C += rekenzone.QveInst1c;
                        qven1D += rekenzone.QveInst1d;
                    }
                }
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qveInst1a", qven1A);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qveInst1b", qven1B);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qveInst1c", qven1C);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qveInst1d", qven1D);
                // aanpassing kwaliteitsverklaringen
                if (_werkelijkeVentilatieCapaciteit)
                {
                    // Written only when installed capacity applies, and then always as true.
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OverventilatieBBGezondheid", true);
                }
                if (_typeSysteem != TypeVentilatieSysteem.systeemA)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("MetKanaaltoevoer", _metLuchtkanalen);
                    if (_metLuchtkanalen)
                    {
                        switch (_klasse)
                        {
                            case LuchtbehandelingKlasse.klasseA:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Luchtdichtheidsklasse", "A");
                                break;
                            case LuchtbehandelingKlasse.klasseB:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Luchtdichtheidsklasse", "B");
                                break;
                            case LuchtbehandelingKlasse.klasseC:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Luchtdichtheidsklasse", "C");
                                break;
                            case LuchtbehandelingKlasse.klasseD:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Luchtdichtheidsklasse", "D");
                                break;
                            // An unknown airtightness class writes an empty value, while classes A
                            // to D write their letter.
                            case LuchtbehandelingKlasse.onbekend:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Luchtdichtheidsklasse", "");
                                break;
                        }
                    }
                }

                // Written for every system; the purge section below depends on the purge provision
                // instead.
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("MaxVentCapaciteit", _maxBenuttingVentilatie);
                if (_werkelijkeVentilatieCapaciteit)
                {
                    var aandeelRecirculatie = 0.0;
                    // The recirculation flow is the installed capacity times the stepped share;
                    // for example, 1200 dm³/s at Percentage40 gives 480. It stays 0 for the other
                    // kinds.
                    if (_terugRegeling == VentilatieTerugregeling.Recirculatie20 || _terugRegeling == VentilatieTerugregeling.Kwrecirculatie)
                    {
                        aandeelRecirculatie = _qvInst * GeefAandeelRecirculatieLucht();
                    }
                    // The declaration number is turned into text once here for the two declaration
                    // cases below.
                    var ind = NrKwaliteitsverklaringTerugregeling.ToString(CultureInfo.InvariantCulture);
                    switch (_terugRegeling)
                    {
                        // Nvt writes an empty Terugregeling. Terugregeling80 writes fixed text
                        // with 20.0 as TerugregPerc. The two declaration kinds carry the
                        // declaration number as an attribute; the turn-down kind adds the stepped
                        // percentage from GeefAandeelTerugregeling (for example, 60.0), and the
                        // recirculation kinds add the recirculation flow.
                        case VentilatieTerugregeling.Nvt:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Terugregeling", "");
                            break;
                        case VentilatieTerugregeling.Terugregeling80:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Terugregeling", "Terugregeling is ten minste 20%");
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TerugregPerc", 20.0);
                            break;
                        case VentilatieTerugregeling.Recirculatie20:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Terugregeling", "Recirculatie is 20% van retourlucht");
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qveInstRecirc", aandeelRecirculatie);
                            break;
                        case VentilatieTerugregeling.Kwterugregeling:
                            XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Terugregeling", "kwaliteitsverklaring", ind, "Kwaliteitsverklaring, terugregeling");
                            var percterug = 100.0 * GeefAandeelTerugregeling();
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TerugregPerc", percterug);
                            break;
                        case VentilatieTerugregeling.Kwrecirculatie:
                            XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Terugregeling", "kwaliteitsverklaring", ind, "Kwaliteitsverklaring, recirculatie");
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qveInstRecirc", aandeelRecirculatie);
                            break;
                    }
                }


                // Maps the purge provision to the generic vocabulary. Full use of purge capacity
                // follows only when a provision exists.
                switch (_spuiVoorziening)
                {
                    case LuchtbehandelingSpuiVoorziening.geen:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Spuivoorziening", "");
                        break;
                    case LuchtbehandelingSpuiVoorziening.roosters:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Spuivoorziening", "Ventilatierooster");
                        break;
                    case LuchtbehandelingSpuiVoorziening.ramen:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Spuivoorziening", "RaamOpen");
                        break;
                }
                if (_spuiVoorziening != LuchtbehandelingSpuiVoorziening.geen)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("MaxSpuicapaciteit", _volledigeBenuttingSpuiVentilatie);
                }
                // A deviating efficiency refers to its declaration number; otherwise the WTW type
                // is written as text. Efficiency, bypass fraction and correction factor come from
                // the computed properties, and DissipatieMeegenomen is written as the inverse of
                // _dissipatieRendement.
                if (_wtw)
                {
                    // XML attribuuttoevoeging
                    if (_afwijkendRendementWtw)
                    {
                        var ind = NrKwaliteitsverklaringRendementWtw.ToString(CultureInfo.InvariantCulture);
                        XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("WTWtype", "kwaliteitsverklaring", ind, "Kwaliteitsverklaring");
                    }
                    else
                    {
                        switch (_wtwSysteem)
                        {
                            case VentilatieWTWSysteem.koudeladen:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Koude laden met LBK");
                                break;
                            case VentilatieWTWSysteem.platenbuizen:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Platen-of buizenwarmtewisselaar");
                                break;
                            case VentilatieWTWSysteem.kruisstroom:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Kruisstroomwarmtewisselaar");
                                break;
                            case VentilatieWTWSysteem.tweeelementen:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Twee-elementensysteem");
                                break;
                            case VentilatieWTWSysteem.warmtebuisapparaat:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Warmtebuisapparaat");
                                break;
                            case VentilatieWTWSysteem.roterend:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Roterende of intermitterende warmtewisselaar");
                                break;
                            case VentilatieWTWSysteem.enthalpie:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Enthalpiewisselaar");
                                break;
                            case VentilatieWTWSysteem.tegenstroomaluminium:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Tegenstroomwarmtewisselaar, aluminium");
                                break;
                            case VentilatieWTWSysteem.tegenstroomkunststof:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "Tegenstroomwarmtewisselaar, kunststof");
                                break;
                        }
                    }

                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nWTW", nHRU);
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("DissipatieMeegenomen", !_dissipatieRendement);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("FBypass", _fbypass);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Frend", _frend);
                }
                else
                {
                    // Without WTW only an empty WTWtype is written.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WTWtype", "");
                }

                // The monthly heat-pump time fractions and the minimum heat-pump flow are written
                // only when overventilation was found.
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("OverventilatieWP", _overventilatieWp);
                if (_overventilatieWp)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("fThpOn", UitvoerClass.Maandwaarden(fThpOn));
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qveHp", _qvehp);
                }

                // qv,10 availability and the specific value are written for every system.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EigenWaardeqv10Spec", _qv10Beschikbaar);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("qv10Spec", _qv10Spec);

                // Building dimensions are copied from the building for every ventilation system.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Lengte", gebouw.LengteGebouw);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Hoogte", gebouw.HoogteGebouw);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Breedte", gebouw.BreedteGebouw);

                // The facade type is written only for multi-storey buildings. The building type is
                // then written from the matching sub-type enum; an unmatched value writes nothing.
                if (gebouw.Gebouwtype == Gebouw.GebouwTypeTabel9.meerlaags)
                {
                    switch (gebouw.GevelType)
                    {
                        case Gebouw.GebouwGevelType.standaard:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Geveltype", "Standaard");
                            break;
                        case Gebouw.GebouwGevelType.huidgevelonderbroken:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Geveltype", "VoorzetOpen");
                            break;
                        case Gebouw.GebouwGevelType.huidgeveldoorlopend:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Geveltype", "VoorzetDicht");
                            break;
                        case Gebouw.GebouwGevelType.volgevel:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Geveltype", "Volgevel");
                            break;
                    }
                }
                switch (gebouw.Gebouwtype)
                {
                    case Gebouw.GebouwTypeTabel9.gebouwkap:
                        switch (gebouw.TypeGebouwMetKap)
                        {
                            case Gebouw.GebouwTypeKap.tussen:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "TussenKap");
                                break;
                            case Gebouw.GebouwTypeKap.kop:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "HoekKap");
                                break;
                            case Gebouw.GebouwTypeKap.vrijstaandpunt:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "Vrijkap");
                                break;
                            case Gebouw.GebouwTypeKap.vrijstaandhalfplat:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "VrijHalfKap");
                                break;
                        }
                        break;
                    case Gebouw.GebouwTypeTabel9.gebouwplatdak:
                        switch (gebouw.TypeGebouwPlat)
                        {
                            case Gebouw.GebouwTypePlat.tussen:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "TussenPlat");
                                break;
                            case Gebouw.GebouwTypePlat.kop:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "HoekPlat");
                                break;
                            case Gebouw.GebouwTypePlat.vrijstaand:
                                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "Vrij_Plat");
                                break;
                        }
                        break;
                    case Gebouw.GebouwTypeTabel9.meerlaags:
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebouwtype", "AppGeheel");
                        break;
                }

                // Combustion appliances from every linked zone are collected under one element,
                // each writing itself.
                if (XmlParser.Parser.SchrijfElement("Verbrandingstoestellen"))
                {
                    foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                    {
                        if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                        {
                            foreach (var toestel in rekenzone.Toestellen)
                            {
                                toestel.SchrijfInvoerGeneriekeXML();
                            }
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // Gelijkstroom is written only for home systems. With forfaitaire fan power, one
                // fan with id 1 is written using _pnomelForfaitair and the highest monthly
                // effective power _peff. Otherwise each stated fan writes itself and receives this
                // system for context.
                if (XmlParser.Parser.SchrijfElement("Ventilatoren"))
                {
                    // Gelijkstroom
                    if (_gebruik == Gebouw.GebouwType.woning)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Gelijkstroom", _typeMotorWoning == TypeMotorVentilatorWoning.gelijkstroom);
                    }
                    // ventilator
                    if (gebouw.VentilatorForfaitair)
                    {
                        if (XmlParser.Parser.SchrijfElement("Ventilator"))
                        {
                            XmlParser.Parser.VoegAttribuutToe("id", "1");
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Ventilator");
                            SchrijfVentilatorregelingGeneriekeXml();
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Installatiejaar", gebouw.Bouwjaar);
                            // forfaitaire invoer vereist
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Pnom", _pnomelForfaitair);
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Peff", _peff);
                            XmlParser.Parser.MaakOuderActief();
                        }
                    }
                    else
                    {
                        foreach (var ventilator in lijstVentilatoren)
                        {
                            ventilator.SchrijfInvoerGeneriekeXML(this);
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                // Closes the Ventilatiesysteem element so that the caller's element is current
                // again.
                XmlParser.Parser.MaakOuderActief();
            }
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout()) { return false; }
            return true;
        }

        /// <summary>
        /// Schrijft de ventilatorregeling naar de XML
        /// </summary>
        /// <returns>Geeft aan of het goed is gegaan</returns>
        public bool SchrijfVentilatorregelingGeneriekeXml()
        {
            //ventilatorregeling
            if (_werkelijkeVentilatieCapaciteit)
            {
                // The regulation type is written only for installed capacity in utiliteit (or
                // combinatie) systems and non-individual home systems; there, geen becomes Overig.
                // Every other case writes an empty value.
                if (_gebruik != Gebouw.GebouwType.woning || !_individueelSysteem)
                {
                    switch (_ventilatorRegeling)
                    {
                        case VentilatieVentilatorRegeling.smoor:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatorregeling", "Smoorregeling");
                            break;
                        case VentilatieVentilatorRegeling.waaierschoep:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatorregeling", "Waaierschoep");
                            break;
                        case VentilatieVentilatorRegeling.toeren:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatorregeling", "Toerenregeling");
                            break;
                        case VentilatieVentilatorRegeling.inlaatklep:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatorregeling", "Inlaatklep");
                            break;
                        case VentilatieVentilatorRegeling.geen:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatorregeling", "Overig");
                            break;
                    }
                }
                else
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatorregeling", "");
                }
            }
            else
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ventilatorregeling", "");
            }
            // Reports the shared fatal-error state; this method adds no errors itself.
            return !Fouten.FoutAfhandeling.Instantie.IsFataleFout();
        }

        /// <summary>
        /// Schrijft het ventilatiesysteem naar een tekst uitvoer file
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        /// <param name="writer">Writer</param>
        /// <param name="culture">Culture formattering</param>
        /// <returns>Waar als het goed is gegaan, onwaar bij een leesfout</returns>
        public bool SchrijfTekstUitvoer(Gebouw gebouw, StreamWriter writer, CultureInfo culture)
        {
            // Writes a fixed-width, human-readable summary. Labels are padded so that values line
            // up, and sections appear only for the system types and uses they apply to. It always
            // returns true.
            writer.WriteLine($"Ventilatiesysteem {_nummer}");

            writer.Write("  Systeem                    : ");
            // Exactly one of these lines matches a defined type. An undefined type leaves the
            // label without a line ending.
            if (_typeSysteem == TypeVentilatieSysteem.systeemA) { writer.WriteLine("A natuurlijke toe- en afvoer"); }
            if (_typeSysteem == TypeVentilatieSysteem.systeemB) { writer.WriteLine("B mechanische toevoer en natuurlijke afvoer"); }
            if (_typeSysteem == TypeVentilatieSysteem.systeemC) { writer.WriteLine("C natuurlijke toevoer en mechanische afvoer"); }
            if (_typeSysteem == TypeVentilatieSysteem.systeemD) { writer.WriteLine("D mechanische toe- en afvoer; gebalanceerde ventilatie"); }
            if (_typeSysteem == TypeVentilatieSysteem.systeemX) { writer.WriteLine("X andere systemen"); }

            writer.Write("  Regelsysteem               : ");
            // As with the type, exactly one variant text matches; each carries its dotted code and
            // a short description.
            if (_regelSysteem == LuchtbehandelingRegelSysteem.A1) { writer.WriteLine("A.1 standaard"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.A2a) { writer.WriteLine("A.2a winddrukgestuurde toevoer (dp <= 1 Pa)"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.A2b) { writer.WriteLine("A.2b winddrukgestuurde toevoer (1 Pa < dp <= 5 Pa)"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.A2c) { writer.WriteLine("A.2c winddrukgestuurde toevoer (5 Pa < dp <= 10 Pa)"); }

            if (_regelSysteem == LuchtbehandelingRegelSysteem.B1) { writer.WriteLine("B.1 standaard"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.B2) { writer.WriteLine("B.2 tijdsturing zonder zonering"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.B3) { writer.WriteLine("B.3 CO2-sturing per verblijfsruimte"); }

            if (_regelSysteem == LuchtbehandelingRegelSysteem.C1) { writer.WriteLine("C.1 standaard"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C2a) { writer.WriteLine("C.2a winddrukgestuurde toevoer (dp <= 1 Pa)"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C2b) { writer.WriteLine("C.2b winddrukgestuurde toevoer (1 Pa < dp <= 5 Pa)"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C2c) { writer.WriteLine("C.2c winddrukgestuurde toevoer (5 Pa < dp <= 10 Pa)"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C3a) { writer.WriteLine("C.3a tijdsturing afvoer zonder zonering"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C3b) { writer.WriteLine("C.3b winddrukgestuurde toevoer, tijdsturing op afvoer zonder zonering"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C3c) { writer.WriteLine("C.3c tijdsturing toevoer en afvoer zonder zonering"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C4a) { writer.WriteLine("C.4a winddrukgestuurde toevoer, CO2 sturing kooktoestel en op afvoer zonder zonering"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C4b) { writer.WriteLine("C.4b CO2-sturing indirect op toevoer per verblijfsruimte, zonder zonering"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.C4c) { writer.WriteLine("C.4c winddrukgestuurde toevoer, CO2 sturing op afvoer per verblijfsruimte, zonder zonering"); }

            if (_regelSysteem == LuchtbehandelingRegelSysteem.D1) { writer.WriteLine("D.1 standaard"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.D2a) { writer.WriteLine("D.2a WTW zonder zonering, zonder sturing en zonder bypass"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.D2b1) { writer.WriteLine("D.2.b1 WTW zonder zonering, zonder sturing met gedeeltelijke bypass"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.D2b2) { writer.WriteLine("D.2.b2 WTW zonder zonering, zonder sturing met volledige bypass"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.D3) { writer.WriteLine("D.3 CO2-sturing alleen afvoer"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.D4a) { writer.WriteLine("D.4a tijdsturing afvoer zonder zonering"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.D4b) { writer.WriteLine("D.4b tijdsturing met 2 of meer zones"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.D5a) { writer.WriteLine("D.5a CO2-sturing met 2 of meer zones"); }
            if (_regelSysteem == LuchtbehandelingRegelSysteem.D5b) { writer.WriteLine("D.5b decentrale WTW en CO2=sturing op afvoer met 2 of meer zones"); }

            if (_regelSysteem == LuchtbehandelingRegelSysteem.X1) { writer.WriteLine("X.1 zones nat. toe- en mech afvoer en decentrale WTW, CO2-sturing op afvoer"); }

            // The WTW section shows the computed efficiency and correction factor (_nhru, _frend)
            // with two decimals and a minimum width of 4. For example, 0.9 prints as 0.90, using
            // the culture's decimal separator.
            if (_typeSysteem == TypeVentilatieSysteem.systeemD || _typeSysteem == TypeVentilatieSysteem.systeemX)
            {
                writer.Write("  WTW                        : ");
                if (_wtw)
                {
                    writer.WriteLine("ja");
                    if (!_afwijkendRendementWtw)
                    {
                        switch (_wtwSysteem)
                        {
                            case VentilatieWTWSysteem.koudeladen:
                                writer.WriteLine($"    WTW-systeem              : koude laden");
                                break;
                            case VentilatieWTWSysteem.platenbuizen:
                                writer.WriteLine($"    WTW-systeem              : platen- of buizenwarmtewisselaar");
                                break;
                            case VentilatieWTWSysteem.kruisstroom:
                                writer.WriteLine($"    WTW-systeem              : kruisstroomwarmtewisselaar");
                                break;
                            case VentilatieWTWSysteem.tweeelementen:
                                writer.WriteLine($"    WTW-systeem              : twee-elementensysteem");
                                break;
                            case VentilatieWTWSysteem.warmtebuisapparaat:
                                writer.WriteLine($"    WTW-systeem              : warmtebuisapparaat (heat pipe)");
                                break;
                            case VentilatieWTWSysteem.roterend:
                                writer.WriteLine($"    WTW-systeem              : langzaam roterende of intermitterende warmtewisselaar");
                                break;
                            case VentilatieWTWSysteem.enthalpie:
                                writer.WriteLine($"    WTW-systeem              : enthalpiewisselaar");
                                break;
                            case VentilatieWTWSysteem.tegenstroomaluminium:
                                writer.WriteLine($"    WTW-systeem              : tegenstroomwarmtewisselaar aluminium");
                                break;
                            case VentilatieWTWSysteem.tegenstroomkunststof:
                                writer.WriteLine($"    WTW-systeem              : tegenstroomwarmtewisselaar kunststof");
                                break;
                        }
                    }
                    writer.WriteLine($"    rendement                : {string.Format(culture, "{0,4:N2}", _nhru)}");
                    writer.WriteLine($"    rendementscorrectiefactor: {string.Format(culture, "{0,4:N2}", _frend)}");
                    writer.Write("    bypass                   : ");
                    if (_bypass == LuchtbehandelingBypass.zonder) { writer.WriteLine("zonder"); }
                    if (_bypass == LuchtbehandelingBypass.gedeeltelijk) { writer.WriteLine($"gedeeltelijk, fbypass {string.Format(culture, "{0,4:N2}", _bypassFactor)}"); }
                    if (_bypass == LuchtbehandelingBypass.volledig) { writer.WriteLine("volledig"); }
                }
                else { writer.WriteLine("nee"); }
            }

            // Capacity prints with at most two decimals, for example 1234.567 as 1234.57, labelled
            // as installed or forfaitair.
            if (_werkelijkeVentilatieCapaciteit)
            {
                writer.WriteLine($"  Ventilatiecapaciteit       : {_qvInst.ToString("#0.##", culture)} dm3/s  (werkelijk geinstalleerd)");
            }
            else
            {
                writer.WriteLine($"  Ventilatiecapaciteit       : {_qvInst.ToString("#0.##", culture)} dm3/s  (forfaitair)");
            }

            if (_typeSysteem != TypeVentilatieSysteem.systeemA)
            {
                if (_metLuchtkanalen)
                {
                    // The class text starts as onbekend and is replaced only for classes A to D.
                    var loutput = "onbekend";
                    writer.WriteLine($"  Luchtkanalen               : ja");
                    if (_klasse == LuchtbehandelingKlasse.klasseA) { loutput = "A"; }
                    if (_klasse == LuchtbehandelingKlasse.klasseB) { loutput = "B"; }
                    if (_klasse == LuchtbehandelingKlasse.klasseC) { loutput = "C"; }
                    if (_klasse == LuchtbehandelingKlasse.klasseD) { loutput = "D"; }
                    writer.WriteLine($"  Luchtdichtheidsklasse      : {loutput}");
                }
                else
                {
                    writer.WriteLine($"  Luchtkanalen               : nee");
                }

                // woning specifiek
                if (_gebruik == Gebouw.GebouwType.woning)
                {
                    // Home-specific lines: individual flag, number of settings and motor type,
                    // where anything other than gelijkstroom prints as wisselstroom.
                    writer.WriteLine($"  Individueel systeem        : {(_individueelSysteem ? "ja" : "nee")}");
                    writer.WriteLine($"  Aantal regelstanden        : {_regelStanden}");
                    if (_typeMotorWoning == TypeMotorVentilatorWoning.gelijkstroom) { writer.WriteLine("  Motor ventilatoren         : gelijkstroom"); }
                    else { writer.WriteLine("  Motor ventilatoren         : wisselstroom"); }
                }
                // werkelijke capaciteit
                if (_werkelijkeVentilatieCapaciteit)
                {
                    // woning, alleen bij individuele systemen
                    // utiliteit altijd
                    if (_gebruik == Gebouw.GebouwType.utiliteit || (_gebruik == Gebouw.GebouwType.woning && !_individueelSysteem))
                    {
                        // Regulation details are shown only where they affect the calculation
                        // (utiliteit, or non-individual home systems). When recirculation is on,
                        // it is shown instead of the regulation, as a whole percentage
                        // right-aligned in three characters; for example, 40 prints as " 40 %".
                        if (_recirculatie)
                        {
                            var perc = GeefAandeelRecirculatieLucht() * 100.0;
                            writer.WriteLine($"  Recirculatie               : ja");
                            writer.WriteLine($"  Percentage retourlucht     : {perc.ToString("#0", culture),3} %");
                        }
                        else
                        {
                            // bij alle systemen, behalve systeem A
                            if (_typeSysteem != TypeVentilatieSysteem.systeemA)
                            {
                                switch (_ventilatorRegeling)
                                {
                                    case VentilatieVentilatorRegeling.smoor:
                                        writer.WriteLine($"  Regeling ventilatoren      : smoorregeling (kleppen)");
                                        break;
                                    case VentilatieVentilatorRegeling.inlaatklep:
                                        writer.WriteLine($"  Regeling ventilatoren      : inlaatklepverstelling");
                                        break;
                                    case VentilatieVentilatorRegeling.waaierschoep:
                                        writer.WriteLine($"  Regeling ventilatoren      : waaierschoepverstelling");
                                        break;
                                    case VentilatieVentilatorRegeling.toeren:
                                        writer.WriteLine($"  Regeling ventilatoren      : toerenregeling");
                                        break;
                                    case VentilatieVentilatorRegeling.geen:
                                        writer.WriteLine($"  Regeling ventilatoren      : geen");
                                        break;
                                }
                            }
                            // The turn-down level is printed only for a real regulation, for
                            // example Percentage60 as " 60 %".
                            if (_ventilatorRegeling != VentilatieVentilatorRegeling.geen)
                            {
                                var perc = GeefAandeelTerugregeling() * 100.0;
                                writer.WriteLine($"  Terugregeling tot          : {perc.ToString("#0", culture),3} %");
                            }
                        }
                    }
                }
            }


            // Battery lines appear only for mechanical supply. Duct insulation is printed only
            // with a heating battery.
            if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD)
            {
                if (_verwarmingLbk)
                {
                    writer.WriteLine($"  Verwarmingsbatterij        : ja");
                    if (_kanalenGeisoleerd) { writer.WriteLine($"  Luchtkanalen               : geisoleerd"); }
                    else { writer.WriteLine($"  Luchtkanalen               : ongeisoleerd"); }
                }
                else { writer.WriteLine($"  Verwarmingsbatterij        : nee"); }
                if (_koelingLbk) { writer.WriteLine($"  Koelbatterij               : ja"); }
                else { writer.WriteLine($"  Koelbatterij               : nee"); }
            }

            // The purge provision is printed for every system.
            switch (_spuiVoorziening)
            {
                case LuchtbehandelingSpuiVoorziening.geen:
                    writer.WriteLine($"  Spuivoorziening            : geen"); break;
                case LuchtbehandelingSpuiVoorziening.roosters:
                    writer.WriteLine($"  Spuivoorziening            : ventilatieroosters"); break;
                case LuchtbehandelingSpuiVoorziening.ramen:
                    writer.WriteLine($"  Spuivoorziening            : te openen ramen"); break;
            }

            // alleen utiliteit
            if (_gebruik == Gebouw.GebouwType.utiliteit)
            {
                // alleen systemen met mechanische toevoer
                if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD)
                {
                    // bevochtiging
                    if (_bevochtiging)
                    {
                        writer.WriteLine($"  Bevochtiging               : ja");
                        switch (_typeBevochtiging)
                        {
                            case VentilatieTypeBevochtiging.stoom:
                                writer.WriteLine($"    Type                     : stoom (niet-elektrisch)"); break;
                            case VentilatieTypeBevochtiging.stoomelek:
                                writer.WriteLine($"    Type                     : stoom (elektrisch)"); break;
                            case VentilatieTypeBevochtiging.ultrasoon:
                                writer.WriteLine($"    Type                     : ultrasoon"); break;
                            case VentilatieTypeBevochtiging.adiabatisch:
                                writer.WriteLine($"    Type                     : adiabatisch"); break;
                        }
                        writer.WriteLine($"    Vochtterugwinning        : {(_vochtTerugwinning ? "ja" : "nee")}");
                    }
                    else { writer.WriteLine($"  Bevochtiging               : geen"); }
                }
            }

            // The fan list appears only with stated fans; each fan prints its own lines.
            if (!gebouw.VentilatorForfaitair)
            {
                writer.WriteLine($"  Ventilatoren");
                foreach (var ventilator in lijstVentilatoren)
                {
                    ventilator.SchrijfTekstUitvoer(writer, culture);
                }
            }
            writer.WriteLine($"  Rekenzones");
            foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
            {
                // Zones are selected here by NummerVentilatieSysteem alone, without the Epceis
                // check used elsewhere.
                if (rekenzone.NummerVentilatieSysteem == _nummer)
                {
                    rekenzone.SchrijfSysteemTekstUitvoer(writer, culture);
                }
            }

            writer.WriteLine();
            // A blank line separates consecutive systems in the report.
            return true;
        }

        /// <summary>
        /// Bepaling van het ventilatiesysteemgebruik (woning of utiliteit)
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        public void BepaalGebruik(Gebouw gebouw)
        {
            // Must run before the methods that depend on _gebruik. A pure home or utiliteit
            // building passes its type straight through; a combinatie building looks at the
            // functions of its linked zones.
            _gebruik = gebouw.Type; // eerst bepalen woning/utiliteit/combinatie
            if (gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                bool woning = false, utiliteit = false;
                foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                {
                    // Only zones with Epceis set and a positive system number equal to this one
                    // are counted.
                    if (rekenzone.Epceis && rekenzone.NummerVentilatieSysteem > 0 && rekenzone.NummerVentilatieSysteem == _nummer)
                    {
                        foreach (var gebruiksfunctie in rekenzone.GebruiksFuncties)
                        {
                            // Overig and industrie functions are ignored. Woon and nlogies mark
                            // home use, and every other function marks utiliteit. For example, a
                            // woon zone plus a zone with any other counted function sets both
                            // flags.
                            if (gebruiksfunctie.Type == GebruiksFunctie.GebruiksfunctieType.overig) { continue; }
                            if (gebruiksfunctie.Type == GebruiksFunctie.GebruiksfunctieType.industrie) { continue; }
                            if (gebruiksfunctie.Type == GebruiksFunctie.GebruiksfunctieType.woon || gebruiksfunctie.Type == GebruiksFunctie.GebruiksfunctieType.nlogies) { woning = true; }
                            else { utiliteit = true; }
                        }
                    }
                }
                // Both kinds in one system is fatal and leaves _gebruik at combinatie. If only
                // industrie or overig functions are found, it also stays combinatie.
                if (woning && utiliteit)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                        new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        (int)VentilatieSysteemFoutNummer.combinatie,
                        "Ventilatie: ventilatiesysteem opgegeven voor woning en utiliteit; nog geen rekenregels NEN 7120; geef hiervoor aparte systemen op"));
                }
                else
                {
                    if (woning) { _gebruik = Gebouw.GebouwType.woning; }
                    if (utiliteit) { _gebruik = Gebouw.GebouwType.utiliteit; }
                }
            }

            // For utiliteit, table 2 of NEN 8088 does not allow C4a, C4c, D2a, D2b1 or D2b2. These
            // are reset to the standard C1 or D1 with one warning, and system X is fatal.
            if (_gebruik == Gebouw.GebouwType.utiliteit)
            {
                // utiliteit
                // volgens tabel 2 NEN 8088
                bool wijzig = false;
                if (_typeSysteem == TypeVentilatieSysteem.systeemC)
                {
                    if (_regelSysteem == LuchtbehandelingRegelSysteem.C4a || _regelSysteem == LuchtbehandelingRegelSysteem.C4c)
                    {
                        _regelSysteem = LuchtbehandelingRegelSysteem.C1; wijzig = true;
                    }
                }
                if (_typeSysteem == TypeVentilatieSysteem.systeemD)
                {
                    if (_regelSysteem == LuchtbehandelingRegelSysteem.D2a || _regelSysteem == LuchtbehandelingRegelSysteem.D2b1 || _regelSysteem == LuchtbehandelingRegelSysteem.D2b2)
                    {
                        _regelSysteem = LuchtbehandelingRegelSysteem.D1; wijzig = true;
                    }
                }
                if (wijzig)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                        new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing,
                        (int)VentilatieSysteemFoutNummer.regelsysteemtab2,
                        "Ventilatiesysteem: regelsysteem ventilatie volgens tabel 2 NEN 8088 voor utiliteit niet toegestaan (standaard wordt aangehouden)"));
                }
                if (_typeSysteem == TypeVentilatieSysteem.systeemX)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                        new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        (int)VentilatieSysteemFoutNummer.systeemX,
                        "Ventilatiesysteem: systeem X kan niet worden toegepast voor utiliteit."));
                }
            }

            // woning en utiliteit
            // qv10 alleen opnemen bij alle rekenzones eq, anders forfaitaire waarde gebruiken
            {
                // Decides whether a measured qv,10 can be used, which requires every linked zone
                // to state one. For example, zones with 0.5 and 0.7 give _qv10 = 0.7 and a
                // warning, while one zone without a value makes the whole system forfaitair.
                bool verschillend1 = false;
                {
                    bool qv10bsch1 = false, qv10fort1 = false;
                    {
                        double qv101 = 0.0;
                        foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                        {
                            if (rekenzone.Epceis && rekenzone.NummerVentilatieSysteem > 0 && rekenzone.NummerVentilatieSysteem == _nummer)
                            {
                                if (rekenzone.Qv10Beschikbaar)
                                {
                                    qv10bsch1 = true;
                                    // A running value below 0.01 counts as no value yet, so the
                                    // next zone's value replaces it without being flagged as a
                                    // difference.
                                    if (qv101 < 0.01) { qv101 = rekenzone.Qv10; }
                                    else if (!Afronding.WaardeGelijk(qv101, rekenzone.Qv10))
                                    {
                                        // A differing value is flagged, and the larger of the two
                                        // is kept.
                                        verschillend1 = true;
                                        if (rekenzone.Qv10 > qv101) { qv101 = rekenzone.Qv10; }
                                    }
                                }
                                else { qv10fort1 = true; }
                            }
                        }
                        // A mix of measured and forfaitair zones warns and falls back to
                        // forfaitair; forfaitair zones alone fall back silently. Both cases
                        // return, which ends the method.
                        if (qv10fort1)
                        {
                            if (qv10bsch1)
                            {
                                Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                    new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing,
                                    (int)VentilatieSysteemFoutNummer.qv10,
                                    "Ventilatie: qv,10 waarde binnen ventilatiesysteem (rekenzones) verschillend opgegeven (volgens meting en forfaitair volgens NEN 8088); deze wordt nu forfaitair bepaald volgens NEN 8088"));
                                _qv10Beschikbaar = false;
                                return;
                            }
                        }
                        if (qv10fort1)
                        {
                            _qv10Beschikbaar = false;
                            return;
                        }
                        // With no linked zones both flags stay false, so qv,10 is marked available
                        // with a value of 0.
                        _qv10Beschikbaar = true;
                        _qv10 = qv101;
                        if (verschillend1)
                        {
                            Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                                new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.waarschuwing,
                                (int)VentilatieSysteemFoutNummer.qv10,
                                "Ventilatie: verschillende waarden voor de qv,10 binnen ventilatiesysteem (rekenzones) opgegeven; de maximale waarde wordt nu aangehouden"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bepaling van de totale gebruiksoppervlakte van het ventilatiesysteem binnen het gebouw
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        public void BepaalGebruiksoppervlakte(Gebouw gebouw)
        {
            // Recomputes _ag from zero on each call by summing Ag over the linked zones with
            // Epceis; for example, 120 and 80 m² give 200.
            _ag = 0;
            foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
            {
                if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                {
                    _ag += rekenzone.Ag;
                }
            }
        }

        /// <summary>
        /// Geef aan of het systeem centrale luchtbehandeling kent
        /// </summary>
        /// <param name="behoefte">Verwarmen of koelen</param>
        /// <returns>Waar als er een verwarmings- of koelbatterij is</returns>
        public bool CentraleLuchtbehandeling(Rekenzone.RekenzoneBehoefte behoefte)
        {
            // Only B and D can have batteries. The result is true for warmte with a heating
            // battery or koude with a cooling battery, and false in every other case.
            if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte && _verwarmingLbk) { return true; }
                if (behoefte == Rekenzone.RekenzoneBehoefte.koude && _koelingLbk) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Geeft aan of te rekenen is met de werkelijk geïnstalleerde ventilatiecapaciteit
        /// </summary>
        /// <param name="behoefte">Verwarming of koeling</param>
        /// <returns>Waar als er rekening moet worden gehouden met de werkelijk geinstalleerde ventilatiecapaciteit</returns>
        public bool RekenenMetWerkelijkeVentilatieCapaciteit(Rekenzone.RekenzoneBehoefte behoefte)
        {
            // Without installed capacity the answer is always false. For cooling it is true. For
            // heating it is true except in home systems using demand control: system A or X
            // always, and B3, C4a–C4c, D3, D5a and D5b. Utiliteit and combinatie systems get true.
            // Any other demand value gives false.
            if (_werkelijkeVentilatieCapaciteit)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    // alleen bij woningen
                    if (_gebruik == Gebouw.GebouwType.woning)
                    {
                        switch (_typeSysteem)
                        {
                            case TypeVentilatieSysteem.systeemA:
                                return false;
                            case TypeVentilatieSysteem.systeemB:
                                if (_regelSysteem == LuchtbehandelingRegelSysteem.B3) { return false; }
                                break;
                            case TypeVentilatieSysteem.systeemC:
                                if (_regelSysteem == LuchtbehandelingRegelSysteem.C4a || _regelSysteem == LuchtbehandelingRegelSysteem.C4b || _regelSysteem == LuchtbehandelingRegelSysteem.C4c) { return false; }
                                break;
                            case TypeVentilatieSysteem.systeemD:
                                if (_regelSysteem == LuchtbehandelingRegelSysteem.D3 || _regelSysteem == LuchtbehandelingRegelSysteem.D5a || _regelSysteem == LuchtbehandelingRegelSysteem.D5b) { return false; }
                                break;
                            case TypeVentilatieSysteem.systeemX:
                                return false;
                        }
                    }
                    return true; // alle anderen gevallen
                }
                if (behoefte == Rekenzone.RekenzoneBehoefte.koude) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Correctiefactor terugregeling verse lucht
        /// </summary>
        /// <param name="behoefte">Verwarming of koeling</param>
        /// <returns>Correctiefactor</returns>
        public double CorrectiefactorTerugregelingVerseLucht(Rekenzone.RekenzoneBehoefte behoefte)
        {
            // 1 means no correction. It is reduced only for heating in utiliteit or non-individual
            // home systems that use installed capacity.
            double fters = 1;

            // recirculatie is anders dan terugregelen
            if (RekenenMetWerkelijkeVentilatieCapaciteit(behoefte))
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    // alleen voor woningen en utiliteit: voor combinatie is dit al genegeerd bij controle ventilatiesystemen
                    bool uv = false;
                    if (_gebruik == Gebouw.GebouwType.woning && !_individueelSysteem) { uv = true; }
                    if (_gebruik == Gebouw.GebouwType.utiliteit) { uv = true; }
                    if (uv)
                    {
                        // Recirculation reduces fresh air by the recirculated share; for example,
                        // Percentage40 gives 0.6. Otherwise a fan regulation passes the turn-down
                        // share on directly; for example, Percentage60 also gives 0.6.
                        if (_recirculatie)
                        {
                            fters = 1 - GeefAandeelRecirculatieLucht(); // in tegenstelling tot regelbare ventilator!!!
                        }
                        else
                        {
                            if (_typeSysteem != TypeVentilatieSysteem.systeemA && _ventilatorRegeling != VentilatieVentilatorRegeling.geen)
                            {
                                fters = GeefAandeelTerugregeling();
                            }
                        }
                    }
                }

            }

            return fters;
        }

        /// <summary>
        /// Opgave ventilatordissipatie
        /// </summary>
        /// <param name="behoefte">Verwarming of koeling</param>
        /// <returns>Dissipatiefactor</returns>
        public double VentilatorDissipatie(Rekenzone.RekenzoneBehoefte behoefte)
        {
            // deze geldt alleen voor voldoende groot bijdrage tot de ruimteverwarming of ruimtekoeling van de ruimten
            double fdissTh = 1.0;
            // Starts at 1.0 for heating and 1.5 for cooling.
            if (behoefte == Rekenzone.RekenzoneBehoefte.koude) { fdissTh = 1.5; }
            // volgens 4.13.18.2 mogen de WTW en warmtepomp niet elkaar uitsluiten 
            if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD || _typeSysteem == TypeVentilatieSysteem.systeemX)
            {
                // With WTW whose efficiency already includes dissipation, the factor becomes 0:
                // always for heating, and for cooling only without a bypass. Systems A and C keep
                // the starting value.
                if (_wtw)
                {
                    if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                    {
                        if (_dissipatieRendement) { fdissTh = 0; }
                    }
                    else
                    {
                        if (_dissipatieRendement && _bypass == LuchtbehandelingBypass.zonder) { fdissTh = 0; }
                    }
                }
            }
            return fdissTh;
        }

        /// <summary>
        /// Systeemontwerpafhankelijke minimale luchtvolumestroom
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        /// <param name="klimaat">Klimaatgegevens</param>
        /// <returns>Waar als de gegevens van een opwekker niet bepaald zijn</returns>
        public bool SysteemontwerpafhankelijkeMinimaleLuchtvolumestroom(Gebouw gebouw, Klimaat klimaat)
        {
            // Returns true when a qualifying heat pump lacks computed efficiency data. Once set,
            // the flag stays true for every later month and tapwater system, and it blocks their
            // flow adjustment.
            var isfout = false;
            // individuele warmtepomp in gebruik bij huishoudelijk warm water
            foreach (var tapwatersysteem in gebouw.EnergieGebouw.TapwaterSystemen)
            {
                // binnen rekenzone met ventilatiesysteem aanwezig
                var inap = false;
                // A tapwater system counts when any linked zone lists its number.
                foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                {
                    if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                    {
                        foreach (var tapsys in rekenzone.TapwaterSysteemNummers)
                        {
                            if (tapsys.Nummer == tapwatersysteem.Nummer) { inap = true; }
                        }
                    }
                }
                if (inap)
                {
                    foreach (Rekenzone.RekenzoneMaand rmaand in Enum.GetValues(typeof(Rekenzone.RekenzoneMaand)).Cast<Rekenzone.RekenzoneMaand>())
                    {
                        // For each month, _qvehp restarts at 0 and accumulates manufacturer
                        // minimum flows, while dhwio accumulates thermal power. With several heat
                        // pumps, dhwdu, dhwaf and dhwif come from the last one that has computed
                        // data.
                        _qvehp = 0;
                        var isip = false;
                        var dhwdu = 0.0;
                        var dhwaf = 0.0;
                        var dhwif = 0.0;
                        var dhwio = 0.0;
                        // Only complete individual tapwater systems with an ordinary or HR heat
                        // pump take part.
                        if (tapwatersysteem.IndividueelSysteem && tapwatersysteem.Opwekking.TypeIndividueel == OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet)
                        {
                            foreach (var ddhw in tapwatersysteem.Opwekking.Opwekkers)
                            {
                                if (ddhw.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
                                {
                                    if (ddhw.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.warmtepomp || ddhw.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.warmtepompHR)
                                    {
                                        isip = true;
                                        // Any qualifying heat pump flags the building for
                                        // recalculation, even when its data later turn out to be
                                        // missing.
                                        gebouw.EnergieGebouw.HerberekeningNoodzakelijk = true;
                                        if (ddhw.WarmtepompOpgaveFabrikant)
                                        {
                                            dhwio += ddhw.ThermischVermogen;
                                            _qvehp += ddhw.MinimaleLuchtvolumestroom;
                                        }
                                        if (tapwatersysteem.DistributieDuurzaamBerekend && ddhw.RendementBepaald)
                                        {
                                            dhwdu = tapwatersysteem.GetDuurzameTapwaterOpwekking(rmaand);
                                            dhwaf = ddhw.FWgen;
                                            dhwif = ddhw.NWgen0gi;
                                        }
                                        else { isfout = true; }
                                    }
                                }
                            }
                        }
                        if (isip && !isfout)
                        {
                            // Loops over every RekenzoneBehoefte value from warmte up to integer
                            // value 2, so which demands are handled depends on that enum's
                            // numbering.
                            for (var ieih1 = Rekenzone.RekenzoneBehoefte.warmte; (int)ieih1 <= 2; ieih1++)
                            {
                                double qven = 0;
                                // Total flow delivered by the linked zones for this month and
                                // demand, compared below with the heat pump's need.
                                foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                                {
                                    if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                                    {
                                        qven += rekenzone.Resultaten.GetLuchtvolumestroomVentilatievoorziening(rmaand, ieih1);
                                    }
                                }
                                // Without a manufacturer flow (below 0.1), the minimum flow comes
                                // from formula E.46b applied to the system area _ag.
                                if (_qvehp < 0.1)
                                {
                                    _qvehp = Formules.NEN7120.FormuleBijlageEpunt46b(_ag);
                                }
                                // Overventilation is applied only when the heat pump needs more
                                // air than the linked zones supply together.
                                if (_qvehp > qven)
                                {
                                    _overventilatieWp = true;
                                    var maanduren = klimaat.LengteMaand(rmaand);
                                    var dhwpo = dhwio;
                                    // Without a stated thermal power, formula E.46a derives one
                                    // from _qvehp and fixed constants.
                                    if (dhwpo < 0.01)
                                    {
                                        var roll = 1.205;
                                        var cplv = 1008.0;
                                        var dcpv = 20.0;
                                        var etauve = 3.0;
                                        dhwpo = Formules.NEN7120.FormuleBijlageEpunt46a(roll, cplv, _qvehp, dcpv, etauve);
                                    }
                                    var dhwqw = Formules.NEN7120.FormuleBijlageEpunt46(dhwdu, dhwaf, maanduren, dhwpo, dhwif);
                                    var dhwwi = Formules.NEN7120.FormuleBijlageEpunt47();
                                    var dhwfe = Formules.NEN7120.FormuleBijlageEpunt44(dhwqw, dhwwi);
                                    if (ieih1 == Rekenzone.RekenzoneBehoefte.warmte)
                                    {
                                        // The time fraction is stored once per month, from the
                                        // heating pass.
                                        SetTijdfractieVentilatieluchtWarmtepomp(rmaand, dhwfe);
                                    }
                                    foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                                    {
                                        if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                                        {
                                            var qher = rekenzone.Resultaten.GetLuchtvolumestroomVentilatievoorziening(rmaand, ieih1);
                                            var qhep = 0.0;
                                            // Each zone's share of _qvehp follows its area; for
                                            // example, Ag 50 out of an _ag of 200 with _qvehp 40
                                            // gives 10. With _ag of 0.1 or less the share is 0.
                                            // Formula 3b.1 then replaces the zone's flow for this
                                            // month and demand.
                                            if (_ag > 0.1) { qhep = rekenzone.Ag / _ag * _qvehp; }
                                            var eben = Formules.NEN8088.Formule3b1(dhwfe, qher, qhep);
                                            rekenzone.Resultaten.SetLuchtvolumestroomVentilatievoorziening(rmaand, ieih1, eben);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return isfout;
        }

        /// <summary>
        /// Bepaling van het energiegebruik van de ventilatoren van het ventilatiesysteem
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        /// <param name="klimaat">Klimaatgegevens</param>
        /// <returns>Energiegebruik ventilatoren in kWh</returns>
        public double EnergiegebruikVentilatorenMechanischeVentilatie(Gebouw gebouw, Klimaat klimaat)
        {
            // Sums the monthly fan energy; each month is also stored through
            // SetEnergiegebruikVentilatoren. _peff ends up as the highest monthly effective power,
            // which the generic XML writes for the forfaitaire fan.
            var evenme = 0.0;
            _peff = 0;
            var qvemechmax = 0.0;
            // een maximale waarde aanhouden
            if (_gebruik == Gebouw.GebouwType.woning) { qvemechmax = HoogsteWaardeLuchtvolumestroomWoningbouw(gebouw); }
            foreach (Rekenzone.RekenzoneMaand rmaand in Enum.GetValues(typeof(Rekenzone.RekenzoneMaand)).Cast<Rekenzone.RekenzoneMaand>())
            {
                var evenv = 0.0;
                var maanduren = klimaat.LengteMaand(rmaand);
                var peff = 0.0;
                var ffanv = 0.0;
                var eventve = 0.0;
                var eventte = 0.0;
                // Homes take one effective power for the whole system. Utiliteit computes it per
                // zone, stores power and energy on each zone and sums the energy. Only one of
                // eventve and eventte is non-zero, and formula 21 combines them.
                if (_gebruik == Gebouw.GebouwType.woning)
                {
                    peff = EffectiefVentilatorvermogenWoningbouw(qvemechmax, rmaand, gebouw); // uniform ventilatiesysteem p10 = 0 in 8088
                    ffanv = Tabellen.TabellenNEN8088.Tabel1Woningbouw(2); // default regelmethode
                    eventve = Formules.NEN8088.Formule21punt2(peff, ffanv, maanduren); // Formule 21.2 
                }
                else
                {
                    // utiliteit
                    var pineff = ForfaitairEffectiefVermogenVentilatorenUtiliteit(rmaand, gebouw); // uniform effectief vermogen ventilatoren
                    // Both system totals are computed once per month, before the zone loop that
                    // compares each zone with them.
                    var pineffw = WerkelijkOpgesteldVermogenVentilatorenUtiliteit(rmaand, gebouw); // uniform werkelijk opgesteld effectief vermogen ventilatoren
                    foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
                    {
                        if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                        {
                            peff = EffectiefVentilatorvermogenUtiliteit(rmaand, pineffw, pineff, rekenzone, gebouw);
                            ffanv = Tabellen.TabellenNEN8088.Tabel1(rekenzone, 2); // default regelmethode
                            var ers = Formules.NEN8088.Formule21punt2(peff, ffanv, maanduren); // Formule 21.2 
                            eventte += ers;
                            rekenzone.Resultaten.SetEffectiefVentilatorvermogen(rmaand, peff);
                            rekenzone.Resultaten.SetEnergiegebruikVentilatoren(rmaand, ers);
                        }
                    }
                }
                // For utiliteit, peff holds the last linked zone's value of the month when it is
                // compared with _peff.
                if (peff > _peff) { _peff = peff; }
                evenv = Formules.NEN8088.Formule21punt1(eventve, eventte); // Formule 21
                SetEnergiegebruikVentilatoren(rmaand, evenv);
                evenme += evenv;
            }

            return evenme;
        }

        /// <summary>
        /// Bepaling hoogste waarde luchtvolumestomen woningbouw voor alle maanden
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>Maximale waarde luchtvolumestromen</returns>
        public double HoogsteWaardeLuchtvolumestroomWoningbouw(Gebouw gebouw)
        {
            // Highest of the twelve monthly sums; for example, monthly totals of 80, 95 and 90
            // give 95.
            var qvemax = 0.0;
            foreach (Rekenzone.RekenzoneMaand rmaand in Enum.GetValues(typeof(Rekenzone.RekenzoneMaand)).Cast<Rekenzone.RekenzoneMaand>())
            {
                var qveme = MaandWaardeLuchtvolumestroomWoningbouw(rmaand, gebouw);
                if (qveme > qvemax) { qvemax = qveme; }
            }
            return qvemax;
        }

        private double MaandWaardeLuchtvolumestroomWoningbouw(Rekenzone.RekenzoneMaand rmaand, Gebouw gebouw)
        {
            // Only linked zones with a home or lodging function add to the sum.
            var qveme = 0.0;
            // alleen woningen
            foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
            {
                if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer && rekenzone.IsWoonLogiesfunctie())
                {
                    qveme += MechanischOpgewekteLuchtvolumestroom(rmaand, rekenzone);
                }
            }
            return qveme;
        }

        /// <summary>
        /// Bepaling van het effectieve vermogen
        /// </summary>
        /// <param name="qvemechmax">maximale sommatie luchtvolumestroom alle rekenzones van het ventilatiesysteem</param>
        /// <param name="rmaand">Maand</param>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>Het effectieve vermogen</returns>
        public double EffectiefVentilatorvermogenWoningbouw(double qvemechmax, Rekenzone.RekenzoneMaand rmaand, Gebouw gebouw)
        {
            // Also stores fspnr as the regulation correction factor on every linked zone, not only
            // on home zones.
            var qveme = MaandWaardeLuchtvolumestroomWoningbouw(rmaand, gebouw);
            // fspnr depends on fregH for this month, which has to be set beforehand through
            // SetCorrectiefactorRegelsysteem.
            var fspnr = FactorOmrekenenNominaalVermogen(rmaand);
            foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
            {
                if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                {
                    rekenzone.Resultaten.SetCorrectiefactorRegelsysteem(rmaand, fspnr);
                }
            }
            // volgens tabel 1 voor uniform systeem (zie 21.1.2.2)
            var ffanv = Tabellen.TabellenNEN8088.Tabel1Woningbouw(2);
            // volgens tabel 16
            var ptotal = Tabellen.TabellenNEN8088.Tabel16(gebouw.BestaandeBouw, gebouw.Bouwjaar, _typeMotorWoning);
            // toekennen nominaal vermogen
            _pnomelForfaitair = Formules.NEN8088.Formule26(ptotal, qvemechmax, ffanv);
            // alleen Forfaitaire waarde wordt uit aantal ventilatoren opgebouwd
            var peffsf1 = Formules.NEN8088.Formule22(qveme, qvemechmax, fspnr, _pnomelForfaitair);
            // The forfaitaire effective power is the starting point. With stated fans whose
            // nominal powers above 0.1 add up to more than 0.1, that sum is rounded up to
            // significant digits, passed through formula 22, and used only when the result is
            // lower.
            var peffw = peffsf1;
            if (!gebouw.VentilatorForfaitair)
            {
                // alleen geldig bij ventilator met werkelijke waarden
                var pinuc = 0.0;
                foreach (var ventilator in lijstVentilatoren)
                {
                    if (ventilator.NominaalVermogen > 0.1) { pinuc += ventilator.NominaalVermogen; }
                }
                if (pinuc > 0.1)
                {
                    pinuc = Afronding.SignificanteCijfersNaarBoven(pinuc);
                    var peffw1 = Formules.NEN8088.Formule22(qveme, qvemechmax, fspnr, pinuc);
                    if (peffw1 < peffsf1) { peffw = peffw1; }
                }
            }

            return peffw;
        }

        /// <summary>
        /// De minimale luchtvolumestroom behorende bij het mechanische gedeelte van het ventilatiesysteem
        /// </summary>
        /// <param name="rsubmaand">Maand</param>
        /// <param name="rekenzone">Rekenzone</param>
        /// <returns>Geeft de minimale luchtvolumestroom</returns>
        private double MechanischOpgewekteLuchtvolumestroom(Rekenzone.RekenzoneMaand rsubmaand, Rekenzone rekenzone)
        {
            // Reads the heating flows from the zone. fdissTh is fixed at 0 here so that
            // dissipation does not change the mechanical flow.
            var qveme1 = rekenzone.Resultaten.GetLuchtvolumestroomVentilatievoorziening(rsubmaand, Rekenzone.RekenzoneBehoefte.warmte);
            var qvocm1 = rekenzone.Resultaten.GetLuchtvolumestroomVerbrandingstoestellen(rsubmaand, Rekenzone.RekenzoneBehoefte.warmte);
            var fdissTh = 0.0; // gevraagde niet toepassen

            // kan per maand anders zijn (bijv. koeling)
            double qters1 = 1;
            // With installed capacity, the flows are scaled by the fresh-air correction; for
            // example, 0.6 at 40 % recirculation.
            if (RekenenMetWerkelijkeVentilatieCapaciteit(Rekenzone.RekenzoneBehoefte.warmte))
            {
                // als nodig anders, is Frecirculatie
                qters1 = CorrectiefactorTerugregelingVerseLucht(Rekenzone.RekenzoneBehoefte.warmte);
            }
            var qvemecha = 0.0;
            var qvemecha1 = 0.0;
            var qvemecha2 = 0.0;
            var qvemechb = 0.0;
            var fnat = rekenzone.Fnat;
            // Each system letter picks two formulas for the supply and exhaust parts; only D and X
            // add a balanced part, and formula 24 combines all three. An undefined type leaves all
            // three at 0.
            switch (_typeSysteem)
            {
                // systeem A
                case TypeVentilatieSysteem.systeemA:
                    // volgens formule 25ac.1
                    qvemecha1 = Formules.NEN8088.Formule25ac1();
                    // volgens formule 25ab.2
                    qvemecha2 = Formules.NEN8088.Formule25ab2();
                    break;

                // systeem B
                case TypeVentilatieSysteem.systeemB:
                    // volgens formule 25bd.1
                    qvemecha1 = Formules.NEN8088.Formule25bd1(fdissTh, qters1, qveme1, qvocm1);
                    // volgens formule 25ab.2
                    qvemecha2 = Formules.NEN8088.Formule25ab2();
                    break;

                // systeem C
                case TypeVentilatieSysteem.systeemC:
                    // volgens formule 25ac.1
                    qvemecha1 = Formules.NEN8088.Formule25ac1();
                    // volgens formule 25cd.2
                    qvemecha2 = Formules.NEN8088.Formule25cd2(fdissTh, qters1, qveme1, qvocm1);
                    break;

                // systeem D
                case TypeVentilatieSysteem.systeemD:
                    // volgens formule 25bd.1
                    qvemecha1 = Formules.NEN8088.Formule25bd1(fdissTh, qters1, qveme1, qvocm1);
                    // volgens formule 25cd.2
                    qvemecha2 = Formules.NEN8088.Formule25cd2(fdissTh, qters1, qveme1, qvocm1);
                    qvemechb = Formules.NEN8088.Formule25e(fdissTh, qters1, qveme1, qvocm1);
                    break;

                // systeem X
                case TypeVentilatieSysteem.systeemX:
                    // volgens formule 25x.1
                    qvemecha1 = Formules.NEN8088.Formule25x1(fnat, fdissTh, qters1, qveme1, qvocm1);
                    // volgens formule 25x.2
                    qvemecha2 = Formules.NEN8088.Formule25x2(fdissTh, qters1, qveme1, qvocm1);
                    qvemechb = Formules.NEN8088.Formule25e(fdissTh, qters1, qveme1, qvocm1);
                    break;
            }
            qvemecha = Formules.NEN8088.Formule24(qvemecha1, qvemecha2, qvemechb);
            return qvemecha;
        }

        /// <summary>
        /// Bepaling van de factor voor omrekenen nominaal vermogen naar de effectieve waarde
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <returns>De factor voor het omrekenen van nominaal naar effectief vermogen</returns>
        private double FactorOmrekenenNominaalVermogen(Rekenzone.RekenzoneMaand rmaand)
        {
            // Uses fregH for the month, so the regulation factor has to be set before this runs.
            var freglk = GetCorrectiefactorRegelsysteem(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
            // volgens tabel 2 en 16
            var fspnr = 0.0;
            // System A keeps fspnr at 0. Other systems sum the product of the two columns of table
            // C.2 over settings 1 to _regelStanden; for example, 3 settings add three products.
            if (_typeSysteem != TypeVentilatieSysteem.systeemA)
            {
                // systemen anders dan systeem A
                for (int k = 1; k <= _regelStanden; k++)
                {
                    var farbe = Tabellen.TabellenNEN8088.TabelCpunt2(k, 1);
                    var fklep = Tabellen.TabellenNEN8088.TabelCpunt2(k, 2);
                    fspnr = fspnr + farbe * fklep;
                }
            }
            return Formules.NEN8088.Formule23(freglk, fspnr);
        }

        // uniform vermogen
        /// <summary>
        /// Bepaling van het forfaitaire vermogen voor utiliteit
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>Som van het forfaitaire effectieve ventilatorvermogen</returns>
        private double ForfaitairEffectiefVermogenVentilatorenUtiliteit(Rekenzone.RekenzoneMaand rmaand, Gebouw gebouw)
        {
            var somff = 0.0;
            foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
            {
                // alleen binnen ventilatiesysteem
                if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                {
                    // The scale factor starts at 3. A and C zones without extra circulation use 0
                    // (A) or 1.2 (C). B and D zones without a cooling battery and without extra
                    // circulation use 2. For example, system C with no extra circulation gives
                    // 1.2.
                    var fschip = 3.0;
                    if (_typeSysteem == TypeVentilatieSysteem.systeemA || _typeSysteem == TypeVentilatieSysteem.systeemC)
                    {
                        // forfaitair is de waarde 3
                        if (!rekenzone.ExtraCirculatie) { fschip = 0; if (_typeSysteem == TypeVentilatieSysteem.systeemC) { fschip = 1.2; } }
                    }
                    else if (_typeSysteem == TypeVentilatieSysteem.systeemB || _typeSysteem == TypeVentilatieSysteem.systeemD)
                    {
                        // mechanische toevoer
                        // Voor systeem B en D is de waarde 3, tenzij er een verwarmings- of
                        // koelbatterij is geplaatst. Het kan bij systeem B in bepaalde gevallen
                        // voorkomen dat er geen recirculatie wordt voorzien; het kan dan nodig
                        // zijn om de waarde 2 te nemen
                        if (!_koelingLbk && !rekenzone.ExtraCirculatie) { fschip = 2; }
                    }
                    // Ventilatorvermogen bepalen
                    var qhhve = rekenzone.Resultaten.GetDaadwerkelijkeVentilatiecapaciteit(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
                    // Formula 28 applies the factor to the zone's actual heating capacity for the
                    // month. The result is stored on the zone and added to the total.
                    var peff = Formules.NEN8088.Formule28(fschip, qhhve);
                    rekenzone.Resultaten.SetForfaitairEffectiefVentilatorvermogen(rmaand, peff);
                    somff += peff;
                }
            }
            return somff;
        }

        /// <summary>
        /// Werkelijk opgesteld vermogen uitbreide methode voor alleen utiliteit
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>Waarde vermogen kW</returns>
        private double WerkelijkOpgesteldVermogenVentilatorenUtiliteit(Rekenzone.RekenzoneMaand rmaand, Gebouw gebouw)
        {
            // Returns 0 when there is no stated power: forfaitaire fans, or no fan above 0.1.
            // Otherwise each fan's nominal power is weighted by table 17 for its regulation and
            // turn-down share, and the sum is rounded up to significant digits.
            double powee1 = 0;
            if (!gebouw.VentilatorForfaitair)
            {
                bool vtdok = false;
                foreach (var ventilator in lijstVentilatoren)
                {
                    double poddf = ventilator.NominaalVermogen;
                    if (poddf > 0.1)
                    {
                        double lodfa = 0;
                        // Without installed capacity, table 17 is read for geen at full flow.
                        if (RekenenMetWerkelijkeVentilatieCapaciteit(Rekenzone.RekenzoneBehoefte.warmte))
                        {
                            double dhwrq = CorrectiefactorTerugregelingVerseLucht(Rekenzone.RekenzoneBehoefte.warmte);
                            lodfa = Tabellen.TabellenNEN8088.Tabel17(_ventilatorRegeling, dhwrq);
                        }
                        else
                        {
                            lodfa = Tabellen.TabellenNEN8088.Tabel17(VentilatieVentilatorRegeling.geen, 1.0);
                        }
                        powee1 += Formules.NEN8088.Formule30(poddf, lodfa);
                        vtdok = true;
                    }
                }
                if (vtdok)
                {
                    return Afronding.SignificanteCijfersNaarBoven(powee1);
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Bereken het effectieve vermogen voor een individuele test zone bij de uitgebreide methode
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <param name="pEffWerkelijk"> Effectief vermogen</param>
        /// <param name="pEffForfaitair">Geinstantiseerd vermogen</param>
        /// <param name="rekenzone">Rekenzone</param>
        /// <param name="gebouw">Gebouw</param>
        /// <returns>Effectief vermogen</returns>
        public double EffectiefVentilatorvermogenUtiliteit(Rekenzone.RekenzoneMaand rmaand, double pEffWerkelijk, double pEffForfaitair, Rekenzone rekenzone, Gebouw gebouw)
        {
            // The zone's own forfaitaire power, stored earlier by
            // ForfaitairEffectiefVermogenVentilatorenUtiliteit, is used for forfaitaire fans, when
            // no stated power exists, or when the stated total exceeds the forfaitaire total.
            // Otherwise formula 29 combines the zone value with the two totals.
            var peff = 0.0;
            var ipdes = rekenzone.Resultaten.GetForfaitairEffectiefVentilatorvermogen(rmaand);
            // indien forfaitaire berekening => forfaitair vermogen
            if (gebouw.VentilatorForfaitair || pEffWerkelijk < 0.1)
            {
                peff = ipdes;
            }
            else
            {
                peff = Formules.NEN8088.Formule29(pEffWerkelijk, ipdes, pEffForfaitair);
                if (pEffWerkelijk > pEffForfaitair)
                {
                    peff = ipdes;
                }
            }
            return peff;
        }

        /// <summary>
        /// Bepaling van de ventilatiecapaciteit
        /// </summary>
        /// <param name="gebouw">Gebouw</param>
        public void Ventilatiecapaciteit(Gebouw gebouw)
        {
            // Resets and sums capacity over the linked zones. For system X, the WTW area adds
            // either the stated area or the fraction times Ag; for example, 0.5 of 80 m² gives 40.
            _qvInst = 0;
            _agHru = 0;
            foreach (var rekenzone in gebouw.EnergieGebouw.Rekenzones)
            {
                if (rekenzone.Epceis && rekenzone.Ventilatiesysteem.Nummer == _nummer)
                {
                    _qvInst += rekenzone.QvInstreken;
                    // totale decentrale wtw units
                    if (_typeSysteem == TypeVentilatieSysteem.systeemX)
                    {
                        if (rekenzone.OpgaveAandeelWTW == Rekenzone.KeuzeAandeelWTW.gebruiksoppervlakte)
                        {
                            _agHru += rekenzone.OppervlakteWTW;
                        }
                        else
                        {
                            _agHru += rekenzone.FractieWTW * rekenzone.Ag;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Geeft het aandeel terugregeling aan
        /// </summary>
        /// <returns>Aandeel van de terugregeling ten opzichtte van de capaciteit</returns>
        public double GeefAandeelTerugregeling()
        {
            // Converts the step to a fraction, from 100 % → 1.0 down to 20 % → 0.2. A value
            // outside the enum returns 0.
            var terugreg = 0.0;
            switch (_percTerugregeling)
            {
                case PercentageTerugregeling.Percentage100:
                    terugreg = 1.0;
                    break;
                case PercentageTerugregeling.Percentage80:
                    terugreg = 0.8;
                    break;
                case PercentageTerugregeling.Percentage60:
                    terugreg = 0.6;
                    break;
                case PercentageTerugregeling.Percentage40:
                    terugreg = 0.4;
                    break;
                case PercentageTerugregeling.Percentage20:
                    terugreg = 0.2;
                    break;
            }
            return terugreg;
        }

        /// <summary>
        /// Geeft het aandeel recirculatie aan
        /// Recirculatielucht wordt aan retourlucht ontrokken
        /// </summary>
        /// <returns>Aandeel van de recirclatielucht ten opzichte van de capaciteit</returns>
        public double GeefAandeelRecirculatieLucht()
        {
            // Converts the step to a fraction, from 0 % → 0 up to 80 % → 0.8. A value outside the
            // enum returns 0.
            double aandeelrecirculatielucht = 0;
            switch (_percRecirculatie)
            {
                case PercentageRecirculatie.Percentage0:
                    aandeelrecirculatielucht = 0;
                    break;
                case PercentageRecirculatie.Percentage20:
                    aandeelrecirculatielucht = 0.2;
                    break;
                case PercentageRecirculatie.Percentage40:
                    aandeelrecirculatielucht = 0.4;
                    break;
                case PercentageRecirculatie.Percentage60:
                    aandeelrecirculatielucht = 0.6;
                    break;
                case PercentageRecirculatie.Percentage80:
                    aandeelrecirculatielucht = 0.8;
                    break;
            }
            return aandeelrecirculatielucht;
        }

        /// <summary>
        /// Geeft van maand de luchtvolumestroomfactor
        /// </summary>
        /// <param name="rmaand">Rekenmaand</param>
        /// <param name="behoefte">verwarmen of koelen</param>
        /// <returns>Waarde</returns>
        public double GetLuchtvolumestroomfactor(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            // Months outside 0–11 give 0. Any demand other than warmte reads the cooling array.
            var waarde = 0.0;
            int idx = (int)rmaand;
            if (idx >= 0 && idx < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte) { waarde = fsysH[idx]; } else { waarde = fsysC[idx]; }
            }
            return waarde;
        }

        /// <summary>
        /// Geeft de correctiefactor voor het regelsysteem van de ventilatie
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <param name="behoefte">Verwarming of koeling</param>
        /// <returns>Waarde van de correctiefactor</returns>
        public double GetCorrectiefactorRegelsysteem(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            // Same guard as above. Any demand other than warmte reads fregC.
            var waarde = 0.0;
            int idx = (int)rmaand;
            if (idx >= 0 && idx < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte) { waarde = fregH[idx]; } else { waarde = fregC[idx]; }
            }
            return waarde;
        }

        /// <summary>
        /// Geeft het energiegebruik van ventilatoren van het ventilatiesysteem in een bepaalde maand
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <returns>waarde</returns>
        public double GetEnergiegebruikVentilatoren(Rekenzone.RekenzoneMaand rmaand)
        {
            // Months outside 0–11 give 0.
            var waarde = 0.0;
            int idx = (int)rmaand;
            if (idx >= 0 && idx < 12) { waarde = EVel[idx]; }
            return waarde;
        }

        /// <summary>
        /// Set luchtvolumestroomfactor
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <param name="behoefte">Warmte/koude</param>
        /// <param name="fsys">Waarde</param>
        public void SetLuchtvolumestroomfactor(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte, double fsys)
        {
            // Out-of-range months are ignored. Any demand other than warmte writes the cooling
            // array.
            int idx = (int)rmaand;
            if (idx >= 0 && idx < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte) { fsysH[idx] = fsys; } else { fsysC[idx] = fsys; }
            }
        }

        /// <summary>
        /// Set correctiefactor regelsysteem
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <param name="behoefte">Warmte/koude</param>
        /// <param name="freg">Waarde</param>
        public void SetCorrectiefactorRegelsysteem(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte, double freg)
        {
            // Same rule for the regulation factor, which FactorOmrekenenNominaalVermogen reads
            // back for warmte.
            int idx = (int)rmaand;
            if (idx >= 0 && idx < 12)
            {
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte) { fregH[idx] = freg; } else { fregC[idx] = freg; }
            }
        }

        /// <summary>
        /// Set energiegebruik ventilatoren
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <param name="EVelmi">Waarde</param>
        public void SetEnergiegebruikVentilatoren(Rekenzone.RekenzoneMaand rmaand, double EVelmi)
        {
            // Out-of-range months are ignored.
            int idx = (int)rmaand;
            if (idx >= 0 && idx < 12)
            {
                EVel[idx] = EVelmi;
            }
        }

        /// <summary>
        /// Set tijdfractie ventilatielucht warmtepomp
        /// </summary>
        /// <param name="rmaand">Maand</param>
        /// <param name="fThOnmi">Waarde</param>
        public void SetTijdfractieVentilatieluchtWarmtepomp(Rekenzone.RekenzoneMaand rmaand, double fThOnmi)
        {
            // Out-of-range months are ignored. The value is written to the generic XML when
            // overventilation applies.
            int idx = (int)rmaand;
            if (idx >= 0 && idx < 12)
            {
                fThpOn[idx] = fThOnmi;
            }
        }

        #region Properties
        /// <summary>
        /// Eigen nummer
        /// </summary>
        public int Nummer { get { return _nummer; } }
        /// <summary>
        /// Type ventilatiesysteem
        /// </summary>
        public TypeVentilatieSysteem TypeSysteem { get { return _typeSysteem; } }
        /// <summary>
        /// Lucht kanalen waar/niet waar
        /// </summary>
        public bool MetLuchtkanalen { get { return _metLuchtkanalen; } }
        /// <summary>
        /// Luchtbehandelingsklasse (kanalen)
        /// </summary>
        public LuchtbehandelingKlasse Klasse { get { return _klasse; } }
        /// <summary>
        /// Luchtkanalen geïsoleerd waar/niet waar
        /// </summary>
        public bool KanalenGeisoleerd { get { return _kanalenGeisoleerd; } }
        /// <summary>
        /// Maximale benutting van ventilatie waar/niet waar
        /// </summary>
        public bool MaxBenuttingVentilatie { get { return _maxBenuttingVentilatie; } }
        /// <summary>
        /// Spui-voorziening
        /// </summary>
        public LuchtbehandelingSpuiVoorziening SpuiVoorziening { get { return _spuiVoorziening; } }
        /// <summary>
        /// Benutting van spui in ventilatieberekening waar/onwaar
        /// </summary>
        public bool VolledigeBenuttingSpuiVentilatie { get { return _volledigeBenuttingSpuiVentilatie; } }
        /// <summary>
        /// Ventilatie regelsysteem
        /// </summary>
        public LuchtbehandelingRegelSysteem RegelSysteem { get { return _regelSysteem; } }
        /// <summary>
        /// Hogere ventilatiecapaciteit waar/onwaar
        /// </summary>
        public bool WerkelijkeVentilatieCapaciteit { get { return _werkelijkeVentilatieCapaciteit; } }
        /// <summary>
        /// Aantal regelstanden
        /// </summary>
        public int RegelStanden { get { return _regelStanden; } }
        /// <summary>
        /// Motor ventilator woning
        /// </summary>
        public TypeMotorVentilatorWoning TypeMotorWoning { get { return _typeMotorWoning; } }
        /// <summary>
        /// Ventilator regeling
        /// </summary>
        public VentilatieVentilatorRegeling VentilatorRegeling { get { return _ventilatorRegeling; } }
        /// <summary>
        /// Bypassfactor koeling
        /// </summary>
        public double BypassFactor { get { return _bypassFactor; } }
        /// <summary>
        /// Verwarmingslbk waar/onwaar
        /// </summary>
        public bool VerwarmingLBK { get { return _verwarmingLbk; } }
        /// <summary>
        /// Koelingslbk waar/onwaar
        /// </summary>
        public bool KoelingLBK { get { return _koelingLbk; } }
        /// <summary>
        /// Wtw waar/onwaar
        /// </summary>
        public bool Wtw { get { return _wtw; } }
        /// <summary>
        /// WTW systeem
        /// </summary>
        public VentilatieWTWSysteem WtwSysteem { get { return _wtwSysteem; } }
        /// <summary>
        /// Afwijkend rendement wtw waar/onwaar
        /// </summary>
        public bool AfwijkendRendementWtw { get { return _afwijkendRendementWtw; } set { _afwijkendRendementWtw = value; } }
        /// <summary>
        /// Rendement wtw
        /// </summary>
        public double RendementWTW { get { return _rendementWtw; } }
        /// <summary>
        /// Afwijkende correctiefactor wtw waar/onwaar
        /// </summary>
        public bool AfwijkendeCorrectiefactorWtw { get { return _afwijkendeCorrectiefactorWtw; } set { _afwijkendeCorrectiefactorWtw = value; } }
        /// <summary>
        /// Correctiefactor wtw
        /// </summary>
        public double CorrectiefactorWTW { get { return _correctiefactorWtw; } }
        /// <summary>
        /// Opgave dissipatie waar/onwaar
        /// </summary>
        public bool DissipatieRendement { get { return _dissipatieRendement; } }
        /// <summary>
        /// Bypass
        /// </summary>
        public LuchtbehandelingBypass Bypass { get { return _bypass; } }
        /// <summary>
        /// Recirculatie waar/onwaar
        /// </summary>
        public bool Recirculatie { get { return _recirculatie; } }
        /// <summary>
        /// Vermogen ventilatoren
        /// </summary>
        public double VermogenVentilatoren { get { return vermogenVentilatoren; } }
        /// <summary>
        /// Bevochtiging waar/onwaar
        /// </summary>
        public bool Bevochtiging { get { return _bevochtiging; } }
        /// <summary>
        /// Type bevochtiger
        /// </summary>
        public VentilatieTypeBevochtiging TypeBevochtiging { get { return _typeBevochtiging; } }
        /// <summary>
        /// Bevochtigingswarmte wordt via WTW gedeeltelijk teruggewonnen waar/onwaar
        /// </summary>
        public bool VochtTerugwinning { get { return _vochtTerugwinning; } }
        /// <summary>
        /// Lijst van ventilatoren
        /// </summary>
        public List<Ventilator> Ventilatoren { get { return lijstVentilatoren; } }
        /// <summary>
        /// Gebruik woning of utiliteit
        /// </summary>
        public Gebouw.GebouwType Gebruik { get { return _gebruik; } }
        /// <summary>
        /// Individueel systeem waar/onwaar
        /// </summary>
        public bool IndividueelSysteem { get { return _individueelSysteem; } set { _individueelSysteem = value; } }
        /// <summary>
        /// Oppervlakte van de rekenzones binnen ventilatiesysteem
        /// </summary>
        public double Ag { get { return _ag; } set { _ag = value; } }
        //aanpssing kwaliteitsverklaringen
        /// <summary>
        /// Rendement WTW-unit
        /// </summary>
        public double nHRU { get { return _nhru; } set { _nhru = value; } }
        /// <summary>
        /// Bypassfractie WTW-unit
        /// </summary>
        public double Fbypass { get { return _fbypass; } set { _fbypass = value; } }
        //aanpassing kwaliteitsverklaringen
        /// <summary>
        /// WTW-rendementscorrectiefactor van de WTW-unit
        /// </summary>
        public double Frend { get { return _frend; } set { _frend = value; } }
        /// <summary>
        /// aanvoervolumestroom van buitenlucht door WTW-unit
        /// </summary>
        public double AgHRU { get { return _agHru; } set { _agHru = value; } }
        /// <summary>
        /// Ventilatiecapaciteit
        /// </summary>
        public double QvInst { get { return _qvInst; } set { _qvInst = value; } }
        /// <summary>
        /// Over ventilatie voor warmtepomp
        /// </summary>
        public bool OverventilatieWp { get { return _overventilatieWp; } set { _overventilatieWp = value; } }
        /// <summary>
        /// De minimale luchtvolumestroom benodigd voor de WP
        /// </summary>
        public double Qvehp { get { return _qvehp; } }
        /// <summary>
        /// Waarde qv,10 van tabel 13 anders waar/onwaar
        /// </summary>
        public bool Qv10Beschikbaar { get { return _qv10Beschikbaar; } set { _qv10Beschikbaar = value; } }
        /// <summary>
        /// Ventilatiecapaciteit weergegeven in factor luchtdichtheidsklasse
        /// </summary>
        public double Qv10 { get { return _qv10; } }
        /// <summary>
        /// Ventilatiecapaciteit weergegeven in factor luchtdichtheidsklasse specifiek
        /// </summary>
        public double Qv10spec { get { return _qv10Spec; } set { _qv10Spec = value; } }
        /// <summary>
        /// Hoogste effectieve ventilatorvermogen
        /// </summary>
        public double Peff { get { return _peff; } }
        /// <summary>
        /// Luchtvolumestroom bevochtiger in [dm³/s]
        /// </summary>
        public double Qhumndsi { get { return _qhumndsi; } set { _qhumndsi = value; } }
        /// <summary>
        /// Ventilatordrijfenergie bevochtiger in [kWh]
        /// </summary>
        public double Ehumsi { get { return _ehumsi; } set { _ehumsi = value; } }
        /// <summary>
        /// Koppelingswaarde om aan te geven dat het systeem aan een generiek ventilatiesysteem is gekoppeld.
        /// NumH = 0 betekent dat het energiesysteem niet is gekoppeld aan een ventilatiesysteem
        /// voor bevochting.
        /// </summary>
        public int NumH { get { return _numH; } set { _numH = value; } }
        /// <summary>
        /// Energiedrager voor bevochtiging
        /// </summary>
        public EnergieDrager.EnergiedragerBrandstof Energiedrager { get { return _energiedrager; } set { _energiedrager = value; } }
        /// <summary>
        /// Rendement van de opwekker voor bevochtigingssysteem
        /// </summary>
        public double NHgen { get { return _nHgen; } set { _nHgen = value; } }
        /// <summary>
        /// Opgegeven percentage recirculatie
        /// </summary>
        public PercentageRecirculatie PercRecirculatie { get { return _percRecirculatie;} }
        /// <summary>
        /// Opgegeven percentage terugregeling
        /// </summary>
        public PercentageTerugregeling PercTerugregeling { get { return _percTerugregeling; } }
        //aanpassing terugregeling
        /// <summary>
        /// Type terugregeling of recirculatie
        /// </summary>
        public VentilatieTerugregeling TerugRegeling { get { return _terugRegeling; } set { _terugRegeling = value; } }
        #endregion

    }
}
