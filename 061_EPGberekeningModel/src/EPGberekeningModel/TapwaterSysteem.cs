/*
 * Models one warm tap water system. Its input is read, checked and written through the shared
 * XmlParser.Parser, and its energy use is computed per month in a chain where each stage reads the
 * one before it. Afgifte (woning or utiliteit variant) fills the monthly emission.
 * EnergiegebruikDistributie divides that by a distribution efficiency, and
 * EnergiegebruikDuurzameOpwekking takes off the solar share. OpwekkingsRendementEnergiefractie
 * sets each generator's efficiency and fraction, after which EnergiegebruikOpwekking and
 * EnergiegebruikHulpEnergie turn the remainder into generator and auxiliary energy. Stages keep
 * twelve monthly values plus yearly sums, and several getters log a fatal internal error while
 * their stage flag is unset.
 */
using System;
using System.Globalization;
using System.Linq;
using XmlParser = IxvoNex.XmlParser;
using Fouten;

namespace EPGberekeningModel
{
  /// <summary>
  /// [TapwaterSysteem] Warmtapwater voorzieningen
  /// </summary>
  class TapwaterSysteem
  {
    // [TapwaterSysteem]
    public class EigenschapNamen
    {
      /// <summary>
      /// Element and attribute names used by LeesXml, SchrijfXml and SchrijfResultaten; the system
      /// number is read from the "Number" element but also written as the "nummer" attribute on the
      /// outer element.
      /// </summary>
      public const string WarmTapwaterSysteem = "TapwaterSysteem";
      public const string Nummer = "Number";
      public const string AttNummer = "nummer";
      public const string Individueel = "IndividueelSysteem";
      /// <summary>
      /// The trailing tag notes name other types and are not used by the code here.
      /// </summary>
      public const string TapwaterDistributie = "TapwaterDistributie"; // tag DistributieTapwaterSysteemType
      public const string TapwaterOpwekking = "TapwaterOpwekking"; // tag OpwekkingsTapwaterSysteemType
      public const string Rekenzones = "Rekenzones";
      public const string Rekenzone = "Rekenzone";
      /// <summary>
      /// These five names are used only when listing the linked rekenzones inside the Rekenzones
      /// element in SchrijfXml.
      /// </summary>
      public const string NummerNl = "Nummer";
      public const string NummerRekenzone = "SNummer";
      public const string NaamRekenzone = "Naam";
      public const string OmschrijvingRekenzone = "Omschrijving";
    }
    /// <summary>
    /// Codes passed to FoutAfhandeling.LogFout for this system's messages.
    /// </summary>
    public enum TapwaterSysteemFoutNummer
    {
      /// <summary>
      /// Members count up from 200 in declaration order, so inserting a member anywhere but the end
      /// changes the numeric code of every member after it.
      /// </summary>
      nummer = 200, methode, toepassing, middellijnuittap, lengteuittap,
      wijzeaansluiten, dwtwsysteem, circulatiesysteem, isolatieforfaitair, geencircleidingen,
      isolatiecirculatiebekend, isolatiecirculatieonbekend, middellijncirculatie, leidingmateriaal, isolatievoorraad,
      typeopwekker, keurmerk, typeketel, typewarmtepomp, typebivalentewarmtepomp,
      energiedrager, comfortklasse, geenopwekkers, meeropwekkers, warmwatertoestel,
      opwekkerszonneenergie, nummerzonsysteem, zonsysteem, typezonsysteem, afleverset,
      individueel, externelevering, blokverwarming, klassewarmtepomp, bivalent,
      elektrischvermogen, circulatiepompen, direct, indirect, rendementwarmtepomp,
      regelspreferent, rendement, nominaalvermogen, meerpreferent, woningenutiliteit,
      nummervwsysteem, isolatieopwekking, vwsysteem, opwekkervwsysteem, microwkk,
      wkk, typeindividueel, typecollectief, ventilatiesysteem, vatvolume
    }
    // [TapwaterSysteem]

    private int _nummer;
    /// <summary>
    /// Chooses the individueel or collectief branch in almost every step below, and is passed down
    /// when the afgifte, distributie and opwekking parts are read, checked and written.
    /// </summary>
    private bool _individueelSysteem;
    /// <summary>
    /// The three parts are created once and never replaced; this class reads their input and writes
    /// intermediate results back onto them (NWem, NWdis, Fon, FWgen, NWgengi) so that their own
    /// output methods can report them.
    /// </summary>
    private readonly AfgifteTapwater _afgifte;
    private readonly DistributieTapwater _distributie;
    private readonly OpwekkingTapwater _opwekking;

    /// <summary>
    /// Starts as utiliteit and is replaced by BepaalGebruik; it decides the DWTW rule, the
    /// forfaitair distribution table and what the afgifte part writes, so BepaalGebruik has to run
    /// before the afgifte calculation.
    /// </summary>
    private Gebouw.GebouwType _gebruik;

    /// <summary>
    /// Only stored and exposed through the Verwarmingssysteem property in this class.
    /// </summary>
    private VerwarmingsSysteem _verwarmingssysteem;

    /// <summary>
    /// Stage flags read by GetTapwaterAfgifte, GetTapwaterDistributie, GetDuurzameTapwaterOpwekking
    /// and GetTapwaterOpwekking; a getter still returns its stored value when the flag is false,
    /// but it first logs a fatal internal error.
    /// </summary>
    private bool _afgifteBerekend;
    private bool _distributieBerekend;
    private bool _distributieDuurzaamBerekend;
    /// <summary>
    /// _opwekkingBerekend is set by SetTapwaterOpwekking on its first call, not at the end of
    /// EnergiegebruikOpwekking.
    /// </summary>
    private bool _opwekkingBerekend;

    // rekenresultaten
    private double _qWndsian;
    /// <summary>
    /// Each of these arrays holds twelve monthly values indexed by (int)Rekenzone.RekenzoneMaand;
    /// the scalar fields around them hold yearly totals that the stage loops accumulate.
    /// </summary>
    private readonly double[] _qWnd;
    private readonly double[] _qWrcd;
    private double _qWrcdsian;
    private readonly double[] _qWemsi;
    private double _qWemsian;
    /// <summary>
    /// Circulation pipe loss used by DistributieRendement, and also read or replaced by
    /// EnergiegebruikHulpEnergie when it estimates pump power.
    /// </summary>
    private double _qWdisintextlsan;
    private readonly double[] _qWdissi;
    private double _qWdissian;
    private readonly double[] _qWrensi;
    private readonly double[] _qWdisnrensi;
    private double _qWrensian;
    private double _qWdisnrensian;
    /// <summary>
    /// Yearly storage vessel loss and yearly pipe and heat exchanger loss; only the non-forfaitair
    /// indirect collectief path fills them.
    /// </summary>
    private double _qWgenstolsan;
    private double _qWgenplsan;
    /// <summary>
    /// Storage efficiency used as a multiplier; it stays at 1.0 unless the forfaitair indirect path
    /// lowers it.
    /// </summary>
    private double _nWgensto;
    private readonly double[] _eWsi;
    private double _eWsian;
    /// <summary>
    /// Overall generation values produced only by the collectief indirect and blok path.
    /// </summary>
    private double _nWgengen;
    private double _nWgensi;
    private readonly double[] _wWaux;
    private double _wWauxsolsi;
    /// <summary>
    /// Changed only through SetJaarlijkseThermischeEnergie and reported as ThermischeEnergie by
    /// SchrijfResultaten.
    /// </summary>
    private double _eWauxsi;
    private double _wWauxan;
    private double _wwPauxan;
    private double _ewPan;
    // EPC berekeningen
    private double _aandeel;

    /// <summary>
    /// Constructor
    /// </summary>
    public TapwaterSysteem()
    {
      _nummer = 0;
      _individueelSysteem = true;
      _afgifte = new AfgifteTapwater();
      _distributie = new DistributieTapwater();
      _opwekking = new OpwekkingTapwater();
      _gebruik = Gebouw.GebouwType.utiliteit;
      _verwarmingssysteem = null;
      _afgifteBerekend = false;
      _distributieBerekend = false;
      _distributieDuurzaamBerekend = false;
      _opwekkingBerekend = false;

      // rekenresultaten
      _qWndsian = 0.0;
      _qWnd = new double[12];
      _qWrcd = new double[12];
      _qWrcdsian = 0.0;
      _qWemsi = new double[12];
      _qWemsian = 0.0;
      _qWdisintextlsan = 0.0;
      _qWdissi = new double[12];
      _qWdissian = 0.0;
      _qWrensi = new double[12];
      _qWdisnrensi = new double[12];
      _qWrensian = 0.0;
      _qWdisnrensian = 0.0;
      _qWgenstolsan = 0.0;
      _qWgenplsan = 0.0;
      // 1.0 is the neutral value for the storage efficiency, so a system that never reaches the
      // indirect path reports no storage loss.
      _nWgensto = 1.0;
      _eWsi = new double[12];
      _eWsian = 0.0;
      _nWgengen = 0.0;
      _nWgensi = 0.0;
      _wWaux = new double[12];
      _wWauxsolsi = 0.0;
      _eWauxsi = 0.0;
      _wWauxan = 0.0;
      _wwPauxan = 0.0;
      _ewPan = 0.0;

      // EPC berekeningen
      _aandeel = 1.0;

      // The loop runs from januari to december using the enum order, so the month enum values must
      // be 0 to 11 for the arrays to line up.
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        InitRekenMaand(rmaand);
      }
    }

    /// <summary>
    /// Values outside 0..11 are ignored instead of throwing; at construction this pass only
    /// rewrites zeros into freshly allocated arrays.
    /// </summary>
    private void InitRekenMaand(Rekenzone.RekenzoneMaand rmaand)
    {
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        _qWnd[i] = 0.0;
        _qWrcd[i] = 0.0;
        _qWemsi[i] = 0.0;
        _qWdissi[i] = 0.0;
        _qWrensi[i] = 0.0;
        _qWdisnrensi[i] = 0.0;
        _eWsi[i] = 0.0;
        _wWaux[i] = 0.0;
      }
    } // InitRekenMaand

    /// <summary>
    /// Lees de invoer van een xml-knoop 
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <returns>false bij een fout, anders true</returns>
    public bool LeesXml(Gebouw gebouw)
    {
      // Nummer and IndividueelSysteem are read first because the distributie and opwekking readers
      // take the individueel flag to decide which child elements to expect.
      _nummer = XmlParser.Parser.LeesInt(EigenschapNamen.Nummer);
      _individueelSysteem = XmlParser.Parser.LeesBool(EigenschapNamen.Individueel);

      // The afgifte part reads with the building reference, while the other two parts only get the
      // individueel flag.
      _afgifte.LeesXml(gebouw);
      _distributie.LeesXml(_individueelSysteem);
      _opwekking.LeesXml(_individueelSysteem);

      // IsFataleFout reports on the shared handler as a whole, so a fatal error logged before this
      // call also makes LeesXml return false.
      if (FoutAfhandeling.Instantie.IsFataleFout())
        return false;

      return true;
    } // LeesXml

    /// <summary>
    /// Controleer de invoer
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <returns>false bij een fout, anders true</returns>
    public bool Controle(Gebouw gebouw)
    {
      // Controle invoergegevens
      if (_nummer <= 0)
        FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.fataal, TapwaterSysteemFoutNummer.nummer, "Tapwater: nummer tapwatersysteem niet goed opgegeven");

      // Test 1. Algemene controles
      _afgifte.Controle(gebouw);
      // The part checks run even after the number check has logged a fatal error, so a single pass
      // logs every problem; the return value is only decided at the end.
      _distributie.Controle(_individueelSysteem);
      _opwekking.Controle(_individueelSysteem, gebouw);

      // A shower heat recovery unit in a collectief system with circulation is only accepted when
      // it is connected as douche; any other connection type is logged as fatal.
      if (_afgifte.DWTWAanwezig && !_individueelSysteem) // collectief
      {
        if (_distributie.CirculatieSysteem)
        {
          if (_afgifte.WijzeAansluiten != AfgifteTapwater.WijzeAansluitenDWTW.douche)
          {
            FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.fataal, TapwaterSysteemFoutNummer.dwtwsysteem, "Tapwater: DWTW systeem niet toegestaan bij circulatiesysteem warm tapwater");
          }
        }
      }

      // Test 2. Alleen bij collectief systeem
      if (!_individueelSysteem)
      {
        // For the three storage based collectief types without circulation, blokverwarming is
        // fatal, while direct and indirect only give a warning and the calculation goes on with
        // NWdisintext 1.0 from DistributieRendement.
        if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten
          || _opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten
          || _opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming)
        {
          if (!_distributie.CirculatieSysteem)
          {
            // Dit controleren nav. uitspraak RvO - waarschuwing en doorrekenen zonder rcirc
            if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming)
            {
              FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.fataal, TapwaterSysteemFoutNummer.circulatiesysteem, "Tapwater: voor collectief warmtapwatersysteem is geen circulatiesysteem opgegeven");
            }
            else
            {
              FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.waarschuwing, TapwaterSysteemFoutNummer.circulatiesysteem, "Tapwater: voor collectief warmtapwatersysteem is geen circulatiesysteem opgegeven. Er wordt gerekend zonder distributierendement voor circulatieleidingen.");
            }
          }
        }
      } // !_individueelSysteem

      // The result reflects every fatal error in the shared handler, including those logged by the
      // part checks.
      if (FoutAfhandeling.Instantie.IsFataleFout())
        return false;

      return true;
    } // Controle

    /// <summary>
    /// Schrijf de invoer naar een xml-knoop 
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <returns>false bij een fout, anders true</returns>
    public bool SchrijfXml(Gebouw gebouw)
    {
      // When the outer element can be written, the number goes out twice (as attribute and as
      // child), followed by the three parts, Gebruik as its integer enum value, and the linked
      // rekenzones.
      if (XmlParser.Parser.SchrijfElement(EigenschapNamen.WarmTapwaterSysteem))
      {
        XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, Convert.ToString(_nummer, CultureInfo.InvariantCulture));

        // The ZonderActivatie writes add a child without moving the writer's current node, unlike
        // SchrijfElement, which each time in this class is followed by a matching MaakOuderActief.
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, _nummer);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Individueel, _individueelSysteem);

        _afgifte.SchrijfXml(gebouw);
        _distributie.SchrijfXml(_individueelSysteem);
        // Only the opwekking part needs to know whether the building is existing construction when
        // writing.
        _opwekking.SchrijfXml(gebouw.BestaandeBouw, _individueelSysteem);

        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebruik", (int)_gebruik);

        if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzones))
        {
          // Only rekenzones with Epceis set are listed; a rekenzone that names this system number
          // more than once in TapwaterSysteemNummers is written once per match.
          foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
          {
            if (rekenzone.Epceis)
            {
              foreach (RekenzoneTapwater rekenzonetapwater in rekenzone.TapwaterSysteemNummers)
              {
                if (rekenzonetapwater.Nummer == _nummer)
                {
                  if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzone))
                  {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerNl, rekenzone.Nummer);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerRekenzone, rekenzone.Snummer);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NaamRekenzone, rekenzone.Naam);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OmschrijvingRekenzone, rekenzone.Omschrijving);
                    // Steps back from the Rekenzone element so the next zone becomes a sibling
                    // instead of a child.
                    XmlParser.Parser.MaakOuderActief();
                  }
                }
              }
            }
          }
          // Closes Rekenzones; the final MaakOuderActief then closes the TapwaterSysteem element,
          // so the two calls must stay in this order.
          XmlParser.Parser.MaakOuderActief();
        }

        XmlParser.Parser.MaakOuderActief();
      }

      if (FoutAfhandeling.Instantie.IsFataleFout())
        return false;

      return true;
    } // SchrijfXml

    /// <summary>
    /// Schrijf de resultaten naar een xml-knoop 
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <returns>false bij een fout, anders true</returns>
    public bool SchrijfResultaten(Gebouw gebouw)
    {
      // Results are nested under the same element name and number attribute as the input, so they
      // can be matched to the system on reading.
      if (XmlParser.Parser.SchrijfElement(EigenschapNamen.WarmTapwaterSysteem))
      {
        XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, Convert.ToString(_nummer, CultureInfo.InvariantCulture));
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, _nummer);

        // Each part gets this system so it can fetch the monthly and yearly results stored here;
        // the stages must have run before this call.
        _afgifte.SchrijfResultaten(this);
        _distributie.SchrijfResultaten(this);
        _opwekking.SchrijfResultaten(this);
        // Yearly generation, thermal and auxiliary energy are rounded to whole units;
        // ThermischeEnergie stays 0 unless SetJaarlijkseThermischeEnergie was called.
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieOpwekking", Afronding.Afronden(GetJaarlijkseTapwaterOpwekking(), 0)); // invoer basetool
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ThermischeEnergie", Afronding.Afronden(GetJaarlijkseThermischeEnergie(), 0)); // invoer basetool
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("HulpEnergie", Afronding.Afronden(GetJaarlijkseHulpEnergie(), 0)); // invoer basetool

        XmlParser.Parser.MaakOuderActief(); // TapwaterSysteem
      }
      if (FoutAfhandeling.Instantie.IsFataleFout())
        return false;

      return true;
    } // SchrijfResultaten

    /// <summary>
    /// Schrijf de invoer van het TapwaterSysteem in het EPGinvoer formaat naar een xml-knoop
    /// </summary>
    /// <returns>false bij fout, anders true</returns>
    public bool SchrijfInvoerGeneriekeXml()
    {
      // Writes the input in a second, generic format; the Omschrijving text is built from the
      // number, e.g. number 3 gives "Tapwatersysteem 3".
      if (XmlParser.Parser.SchrijfElement("Tapwatersysteem"))
      {
        XmlParser.Parser.VoegAttribuutToe("id", Convert.ToString(_nummer, CultureInfo.InvariantCulture));
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Tapwatersysteem " + Convert.ToString(_nummer, CultureInfo.InvariantCulture));
        if (_individueelSysteem)
        {
          // Collectief is written as the opposite of the individueel flag, and Direct and
          // Voorraadvaten follow only for collectief systems.
          XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Collectief", false);
        }
        else
        {
          XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Collectief", true);
          // Direct verwarmde voorraadvaten give Direct true and Voorraadvaten true, indirect gives
          // false and true, and blokverwarming and externe levering both fall to false and false.
          switch (_opwekking.TypeCollectief)
          {
            case OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten:
              XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Direct", true);
              XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Voorraadvaten", true);
              break;
            case OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten:
              XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Direct", false);
              XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Voorraadvaten", true);
              break;
            default:
              XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Direct", false);
              XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Voorraadvaten", false);
              break;
          }
        }

        // The generator data is written before the collective data block, distribution and
        // emission, so readers of this format get that element order.
        _opwekking.SchrijfInvoerGeneriekeXML(_individueelSysteem);

        if (!_individueelSysteem)
        {
          // The collective data block is written only for indirect, blok and extern systems;
          // direct systems get no block at all.
          if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten
            || _opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming
            || _opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.externelevering)
          {
            if (XmlParser.Parser.SchrijfElement("TapwaterCollectieveData"))
            {
              // Only blok and extern write the real afleverset flag and, when one is present, a
              // reference to the linked heating system; indirect always writes Afleverset false.
              if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming
                || _opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.externelevering)
              {
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Afleverset", _opwekking.AfleversetAanwezig);
                if (_opwekking.AfleversetAanwezig)
                {
                  if (XmlParser.Parser.SchrijfElement("GekoppeldVerwarmingssysteem"))
                  {
                    XmlParser.Parser.VoegAttribuutToe("ref", Convert.ToString(_opwekking.NummerVerwarmingsSysteem, CultureInfo.InvariantCulture));
                    XmlParser.Parser.MaakOuderActief();
                  }
                }
              }
              else
              {
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Afleverset", false);
              }

              if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
              {
                // VerliezenForfaitair is written only for indirect systems, the one type whose
                // storage losses can be entered in detail.
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("VerliezenForfaitair", _opwekking.VerliezenForfaitair);
              }

              XmlParser.Parser.MaakOuderActief();
            }
          }
        }
        _distributie.SchrijfInvoerGeneriekeXML(_individueelSysteem);

        _afgifte.SchrijfInvoerGeneriekeXML(_gebruik);

        // The Hulpenergie element is always written, but it has content only for a collectief
        // system with circulation; otherwise it stays empty.
        if (XmlParser.Parser.SchrijfElement("Hulpenergie"))
        {
          if (!_individueelSysteem)
          {
            if (_distributie.CirculatieSysteem)
            {
              // Fon is the value DistributieRendement stored on the distributie part, so this
              // output reflects the calculation only when it is written after that method has run.
              XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("FOn", _distributie.Fon);
              // When the circulation pump power is not entered, zero placeholders are written for
              // the pipe and pump values and all Eigenwaarde flags are false.
              if (!_distributie.VermogenCirculatiePompenBekend)
              {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("L1", 0.0);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("L2", 0.0);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("R1", 0.0);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("R2", 0.0);
              }
              XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WWDisAuxThAn", 0.0);
              if (!_distributie.VermogenCirculatiePompenBekend)
              {
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("EigenwaardeDeltaPPump", false);
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("EigenwaardePWDisPump", false);
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Eigenwaarde_ePump", false);
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Eigenwaarde_deltaTW", false);
              }
            }
          }
          XmlParser.Parser.MaakOuderActief();
        }
        XmlParser.Parser.MaakOuderActief(); // Tapwater
      }

      if (FoutAfhandeling.Instantie.IsFataleFout())
        return false;

      return true;

    } // SchrijfInvoerGeneriekeXml

    /// <summary>
    /// Schrijf de invoergegevens van het TapwaterSysteem naar een tekst bestand
    /// </summary>
    /// <param name="energieGebouw">EnergieGebouw object met invoergegevens</param>
    /// <param name="writer">StreamWriter naar een bestand</param>
    /// <param name="culture">Opmaak instellingen</param>
    /// <returns>false bij een fout, anders true</returns>
    public bool SchrijfTekstUitvoer(EnergieGebouwClass energieGebouw, System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
    {
      // [TapwaterSysteem]
      writer.WriteLine("Warmtapwatersysteem {0}", _nummer);
      // Unlike SchrijfXml, the text output lists every rekenzone that names this system, without
      // checking Epceis.
      writer.WriteLine("  Afgifte");
      _afgifte.SchrijfTekstUitvoer(_gebruik, writer, culture);
      _distributie.SchrijfTekstUitvoer(_individueelSysteem, writer, culture);
      writer.WriteLine("  Opwekking");
      _opwekking.SchrijfTekstUitvoer(_individueelSysteem, writer, culture);
      writer.WriteLine("  Rekenzones");
      // A rekenzone that names this system twice is written twice, once for each match.
      foreach (Rekenzone rekenzone in energieGebouw.Rekenzones)
      {
        foreach (RekenzoneTapwater rekenzonetapwater in rekenzone.TapwaterSysteemNummers)
        {
          if (rekenzonetapwater.Nummer == _nummer)
          {
            rekenzone.SchrijfSysteemTekstUitvoer(writer, culture);
          }
        }
      }
      writer.WriteLine();
      // [TapwaterSysteem]
      return true;
    } // SchrijfTekstUitvoer

    /// <summary>
    /// Schrijf de resultaten van het TapwaterSysteem naar een tekst bestand
    /// </summary>
    /// <param name="writer">StreamWriter naar een bestand</param>
    /// <param name="culture">Opmaak instellingen</param>
    /// <returns>false bij een fout, anders true</returns>
    public bool SchrijfResultatenTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
    {
      // Builds one fixed width row: number, a blank column, need, emission, distribution, net
      // demand after solar and generation, followed by three ratios.
      string s = "";
      // [TapwaterSysteem]
      s += string.Format("  {0,3}", _nummer.ToString("#0", culture));
      s += "               ";
      s += string.Format("  {0,9}", _qWndsian.ToString("#0", culture));
      s += string.Format("  {0,9}", _qWemsian.ToString("#0", culture));
      s += "  ";
      s += string.Format("  {0,9}", _qWdissian.ToString("#0", culture));
      s += "         ";
      s += string.Format("  {0,9}", _qWdisnrensian.ToString("#0", culture));
      s += string.Format("  {0,9}", _eWsian.ToString("#0", culture));

      // Each ratio stays 0.0 unless its denominator is above 0.1, and the checks are nested: b
      // also needs emission above 0.1 and c needs both earlier ones. Example: need 2000 and
      // emission 2500 give a = 0.800.
      double a = 0.0; //qWnda/qWema
      double b = 0.0; //qWema/qWdisa
      double c = 0.0; //qWdisnrena/eWa
      if (_qWemsian > 0.1)
      {
        a = _qWndsian / _qWemsian;
        // Rounded to a multiple of 0.001 with three decimals before formatting, so the printed
        // digits match the rounded value.
        a = Afronding.AfrondenVeelvoud(a, 0.001, 3);
        if (_qWdissian > 0.1)
        {
          b = _qWemsian / _qWdissian;
          b = Afronding.AfrondenVeelvoud(b, 0.001, 3);
          if (_eWsian > 0.1)
          {
            c = _qWdisnrensian / _eWsian;
            c = Afronding.AfrondenVeelvoud(c, 0.001, 3);
          }
        }
      }
      // The column widths match the header written elsewhere, so changing padding or widths shifts
      // every column after it.
      s += string.Format("    {0,6}", a.ToString("#0.#00", culture));
      s += string.Format("    {0,6}", b.ToString("#0.#00", culture));
      s += string.Format("   {0,6}", c.ToString("#0.#00", culture));
      writer.WriteLine(s);

      // [TapwaterSysteem]
      return true;
    } // SchrijfResultatenTekstUitvoer

    /// <summary>
    /// Bepaal het gebruik van het tapwatersysteem voor het gebouw
    /// </summary>
    /// <param name="gebouw">gebouw</param>
    public void BepaalGebruik(Gebouw gebouw)
    {
      // The building type is the default; only a combinatie building is narrowed down by looking
      // at the use functions of the rekenzones linked to this system.
      _gebruik = gebouw.Type; // default
      if (gebouw.Type == Gebouw.GebouwType.combinatie)
      {
        bool woonFunctieAanwezig = false;
        bool utiliteitsfunctieAanwezig = false;
        foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
        {
          if (rekenzone.Epceis)
          {
            foreach (RekenzoneTapwater rekenzonetapwater in rekenzone.TapwaterSysteemNummers)
            {
              // Number 0 is skipped here, so a rekenzone link with number 0 never counts, even if
              // this system's own number were 0.
              if (rekenzonetapwater.Nummer > 0 && rekenzonetapwater.Nummer == _nummer)
              {
                foreach (GebruiksFunctie gebruiksFunctie in rekenzone.GebruiksFuncties)
                {
                  // Overig and industrie count as neither type; woon and nlogies mark a woning,
                  // and any other function marks utiliteit.
                  if (gebruiksFunctie.Type != GebruiksFunctie.GebruiksfunctieType.overig
                    && gebruiksFunctie.Type != GebruiksFunctie.GebruiksfunctieType.industrie)
                  {
                    if (gebruiksFunctie.Type == GebruiksFunctie.GebruiksfunctieType.woon
                      || gebruiksFunctie.Type == GebruiksFunctie.GebruiksfunctieType.nlogies)
                    {
                      woonFunctieAanwezig = true;
                    }
                    else
                    {
                      utiliteitsfunctieAanwezig = true;
                    }
                  }
                }
              }
            }
          }
        } // voor alle rekenzones

        // When both kinds are found, a fatal error is logged and the method returns with _gebruik
        // left at combinatie.
        if (woonFunctieAanwezig)
        {
          if (utiliteitsfunctieAanwezig)
          {
            // Fout bij bepalen gebruik combinatie gebouw
            FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.fataal, TapwaterSysteemFoutNummer.woningenutiliteit, "tapwatersysteem opgegeven voor woning en utiliteit; nog geen rekenregels NEN 7120; geef hiervoor aparte systemen op");
            return; // Geen actie
          }
        }
        // Woning gebouw met woon rekenzones
        if (woonFunctieAanwezig)
        {
          _gebruik = Gebouw.GebouwType.woning;
        }
        // Utiliteits gebouw met andere dan woon rekenzones
        if (utiliteitsfunctieAanwezig)
        {
          _gebruik = Gebouw.GebouwType.utiliteit;
        }
      }
    } // BepaalGebruik

    /// <summary>
    /// Bereken de warmtebehoefte afgifte warmtapwater
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    public void EnergiegebruikAfgifteWoning(Gebouw gebouw)
    {
      // Needs _qWnd to be filled through SetNettoWarmtebehoefteTapwater and _gebruik from
      // BepaalGebruik; the three yearly totals are reset first so a rerun does not add twice.
      _qWndsian = 0.0;
      _qWrcdsian = 0.0;
      _qWemsian = 0.0;
      double aandeel;
      // The share of the need served is 1.0 for keuken plus badruimte, 0.2 for keuken only and 0.8
      // for any other toepassing. Example: 1000 of monthly need with badruimte only adds 800 to
      // the yearly need.
      if (_afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte)
      {
        aandeel = 1.0;
      }
      else
      {
        aandeel = (_afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keuken) ? AandeelWarmtevraagKeuken() : AandeelWarmtevraagBadruimte();
      }
      // The chosen share is kept in _aandeel so it can be read through the Aandeel property.
      _aandeel = aandeel;

      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        double nWem;
        // The DWTW contribution for the month is stored first and read back a few steps later;
        // AfgifteRendementWoning gives the same value every month and also writes its parts onto
        // _afgifte.
        WarmteterugwinningDouchewater(rmaand, gebouw);
        nWem = AfgifteRendementWoning();

        double qWnd = GetNettoWarmtebehoefteTapwater(rmaand);
        _qWndsian += qWnd * aandeel; // invull toelichting
        double qWrcd = GetWarmtebijdrageDwtw(rmaand);

        double qWem;
        // 19.6a combines share, need and efficiency; 19.6b then takes the DWTW contribution in its
        // second argument with the third set to 0.0.
        qWem = Formules.NEN7120.Formule19punt6a(aandeel, qWnd, nWem);
        qWem = Formules.NEN7120.Formule19punt6b(qWem, qWrcd, 0.0);

        SetTapwaterAfgifte(rmaand, qWem);
        // The yearly emission total adds each month through Formule19punt19, while the DWTW total
        // adds the raw monthly values.
        _qWemsian += Formules.NEN7120.Formule19punt19(qWem);
        _qWrcdsian += qWrcd + 0.0;
      }

      // Set only after all twelve months are stored, so GetTapwaterAfgifte stops logging its
      // internal error from here on.
      _afgifteBerekend = true;
    } // EnergiegebruikAfgifteWoning

    /// <summary>
    /// Bereken de energie afgifte warmtapwater
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    public void EnergiegebruikAfgifteUtiliteit(Gebouw gebouw)
    {
      // The share is fixed at 1.0, and need and emission come per rekenzone instead of from this
      // system's own monthly need array.
      _qWrcdsian = 0.0;
      _qWemsian = 0.0;
      _aandeel = 1.0;

      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        double qWrcd;
        WarmteterugwinningDouchewater(rmaand, gebouw);

        double qWem = 0.0;
        // Sums every rekenzone with Epceis that names this system number; a zone named twice is
        // counted twice, and the emission of each zone is also stored back on that zone's results.
        foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
        {
          if (rekenzone.Epceis)
          {
            foreach (RekenzoneTapwater rekenzonetapwater in rekenzone.TapwaterSysteemNummers)
            {
              if (rekenzonetapwater.Nummer == _nummer)
              {
                // The utiliteit efficiency depends only on the tap line length, so every zone and
                // month gets the same value.
                double nWem = AfgifteRendementUtiliteit();
                // qWnda per rekenzone opgeslagen
                double qWnd = rekenzone.Resultaten.GetNettoWarmtebehoefteTapwater(rmaand);
                _qWndsian += qWnd * 1.0; // invull toelichting
                double qWem2 = Formules.NEN7120.Formule19punt6a(1.0, qWnd, nWem);
                rekenzone.Resultaten.SetEnergieAfgifteTapwater(rmaand, qWem2);
                qWem += qWem2;
              }
            }
          }
        }

        // Unlike the woning variant, the DWTW contribution is added after the zone sum and passed
        // to 19.6b as its third argument, with the second set to 0.
        qWrcd = GetWarmtebijdrageDwtw(rmaand);

        qWem = Formules.NEN7120.Formule19punt6b(qWem, 0, qWrcd);

        SetTapwaterAfgifte(rmaand, qWem);
        _qWemsian += Formules.NEN7120.Formule19punt19(qWem);
        _qWrcdsian += 0.0 + qWrcd;
      }

      _afgifteBerekend = true;
    } // EnergiegebruikAfgifteUtiliteit

    /// <summary>
    /// Stores the month's DWTW heat contribution, which is 0.0 when no unit is present; for woning
    /// it applies only when the toepassing includes the badruimte, and for any other use it always
    /// applies.
    /// </summary>
    private void WarmteterugwinningDouchewater(Rekenzone.RekenzoneMaand rmaand, Gebouw gebouw)
    {
      double qWrcd = 0.0;
      if (_afgifte.DWTWAanwezig)
      {
        bool woningGebruik = false;
        switch (_gebruik)
        {
          case Gebouw.GebouwType.woning:
            if (_afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.badruimte
              || _afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte)
            {
              woningGebruik = true;
            }
            break;
          default:
            woningGebruik = true;
            break;
        }
        if (woningGebruik)
        {
          double fIncDWTW = Tabellen.TabellenNEN7120.Tabel19punt8(gebouw, _nummer);
          // The default thermal factor is 0.4; an entered efficiency is rounded down to a multiple
          // of 0.05, e.g. 0.57 becomes 0.55.
          double thermischeFactorDWTW = 0.4;
          if (_afgifte.AfwijkendRendement)
          {
            thermischeFactorDWTW = _afgifte.ThermischRendement;
            thermischeFactorDWTW = Afronding.AfrondenVeelvoudNaarBeneden(thermischeFactorDWTW, .05, 2);
          }
          // Kept on the afgifte part for reporting; fTrans comes from the way the unit is
          // connected.
          _afgifte.NWshrcd = thermischeFactorDWTW;
          double fTrans = Tabellen.TabellenNEN7120.Tabel19punt9(_afgifte.WijzeAansluiten);
          // Woning uses formula 19.28 and all other uses 19.29, both with the fixed 0.9 and this
          // system's own monthly net need.
          if (_gebruik == Gebouw.GebouwType.woning)
          {
            double qWnda = GetNettoWarmtebehoefteTapwater(rmaand);
            qWrcd = Formules.NEN7120.Formule19punt28(fIncDWTW, qWnda, thermischeFactorDWTW, 0.9, fTrans);
          }
          else
          {
            double qWnda = GetNettoWarmtebehoefteTapwater(rmaand);
            qWrcd = Formules.NEN7120.Formule19punt29(fIncDWTW, qWnda, thermischeFactorDWTW, 0.9, fTrans);
          }
        }
      }
      SetWarmtebijdrageDwtw(rmaand, qWrcd);
    } // WarmteterugwinningDouchewater

    /// <summary>
    /// Bereken het thermisch rendement van de afgifte voor een woning
    /// </summary>
    /// <returns>rendement</returns>
    public double AfgifteRendementWoning()
    {
      // The fixed 0.2 and 0.8 shares feed the weighted efficiency for keuken plus badruimte.
      double aandeelKeuken = AandeelWarmtevraagKeuken();
      double aandeelBadruimte = AandeelWarmtevraagBadruimte();

      double thermischRendementKeuken;
      double thermischRendementBadruimte;
      // Method A takes each efficiency from table 19.2 by toepassing, diameter and line length;
      // other methods use fixed values: keuken 0.36 for a diameter larger than 10 and 0.48
      // otherwise, badruimte 0.86.
      if (_afgifte.Methode == AfgifteTapwater.AfgifteTapwaterMethode.methodeA)
      {
        thermischRendementKeuken = Tabellen.TabellenNEN7120.Tabel19punt2(AfgifteTapwater.AfgifteTapwaterToepassing.keuken,
          _afgifte.Middellijn, _afgifte.LengteUittapAanrecht);
        thermischRendementBadruimte = Tabellen.TabellenNEN7120.Tabel19punt2(AfgifteTapwater.AfgifteTapwaterToepassing.badruimte,
          _afgifte.Middellijn, _afgifte.LengteUittapBadruimte);
      }
      else
      {
        thermischRendementKeuken = 0.36;
        if (_afgifte.Middellijn != AfgifteTapwater.AfgifteTapwaterMiddellijn.groter10)
        {
          thermischRendementKeuken = 0.48;
        }
        thermischRendementBadruimte = 0.86;
      }

      double thermischeFactor = 0.0;
      // Keuken plus badruimte combines both efficiencies with their shares through 19.16; a single
      // toepassing uses its own efficiency directly.
      if (_afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keukenbadruimte)
      {
        thermischeFactor = Formules.NEN7120.Formule19punt16(aandeelBadruimte, thermischRendementBadruimte,
          aandeelKeuken, thermischRendementKeuken);
      }
      else if (_afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keuken)
      {
        thermischeFactor = thermischRendementKeuken;
      }
      else
      {
        thermischeFactor = thermischRendementBadruimte;
      }
      // The combined and separate efficiencies and shares are stored on _afgifte so its output
      // methods can report them.
      _afgifte.NWem = thermischeFactor;
      _afgifte.NWemk = thermischRendementKeuken;
      _afgifte.NWemb = thermischRendementBadruimte;
      _afgifte.CWndk = aandeelKeuken;
      _afgifte.CWndb = aandeelBadruimte;
      return thermischeFactor;
    } // AfgifteRendementWoning    

    /// <summary>
    /// Bereken het thermisch rendement van de afgifte voor een utiliteitsgebouw
    /// </summary>
    /// <returns>rendement</returns>
    private double AfgifteRendementUtiliteit() // [UtiliteitsRekenzone]
    {
      // Looks up the efficiency from table 19.3 by tap line length alone and stores it on the
      // afgifte part.
      double thermischeFactor = Tabellen.TabellenNEN7120.Tabel19punt3(_afgifte.LengteUittap);
      _afgifte.NWem = thermischeFactor;
      return thermischeFactor;
    } // AfgifteRendementUtiliteit

    /// <summary>
    /// Fixed share of the tap water need for the kitchen; together with the badruimte share it adds
    /// up to 1.0.
    /// </summary>
    public double AandeelWarmtevraagKeuken()
    {
      double aandeel = 0.2;
      return aandeel;
    } // AandeelWarmtevraagKeuken

    public double AandeelWarmtevraagBadruimte()
    {
      double aandeel = 0.8;
      return aandeel;
    }

    /// <summary>
    /// Bereken de warmtebehoefte distributie warmtapwater
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <param name="klimaat">referentie naar klimaat</param>
    public void EnergiegebruikDistributie(Gebouw gebouw, Klimaat klimaat)
    {
      // The efficiency is computed once before the loop because it does not depend on the month;
      // it reads the yearly emission, so the afgifte stage must run first.
      _qWdissian = 0.0;
      double thermischeFactor = DistributieRendement();
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        // GetTapwaterAfgifte logs a fatal internal error if the afgifte stage has not run, but
        // still returns the stored value.
        double value = GetTapwaterAfgifte(rmaand);
        double qWdis = Formules.NEN7120.Formule19punt5(value, thermischeFactor);
        SetTapwaterDistributie(rmaand, qWdis);
        _qWdissian += qWdis;
      }
      _distributieBerekend = true;
    } // EnergiegebruikDistributie

    /// <summary>
    /// Bereken het distributierendement warmtapwater
    /// [NEN7120, 19.5.1 Collectieve tapwatervoorzieningen]
    /// </summary>
    /// <returns>rendement</returns>
    private double DistributieRendement()
    {
      // Individual systems use 1.0 for both factors. Collectief systems take NWdisintext from a
      // forfaitair table, from the circulation pipes, or use 1.0 without circulation, and a
      // correction applies only to blok or extern with an afleverset.
      double thermischeFactor;
      double NWdisintext = 0.0;
      double foneChrCorrectie;
      if (_individueelSysteem)
      {
        NWdisintext = 1.0;
        foneChrCorrectie = 1.0;
      }
      else
      {
        if (_distributie.CirculatieSysteem)
        {
          // [20141129_Gardavik_5]
          _qWdisintextlsan = 0.0;
          double relatieveTijdBuitenVerwarmdezone; // fone
          double ongelijkmatigheidsfactor; // fx
          if (_distributie.ForfaitairRendement)
          {
            // Forfaitair values by insulation: utiliteit 0.25, 0.4 and 0.5, other uses 0.4, 0.6
            // and 0.7; an insulation value outside these three cases leaves NWdisintext at 0.0.
            if (_gebruik == Gebouw.GebouwType.utiliteit)
            {
              switch (_distributie.IsolatieLeidingenForfaitair)
              {
                case DistributieTapwater.DistributieTapwaterLeidingenForfaitair.ongeisoleerd:
                  NWdisintext = 0.25;
                  break;
                case DistributieTapwater.DistributieTapwaterLeidingenForfaitair.minimaal10mm:
                  NWdisintext = 0.4;
                  break;
                case DistributieTapwater.DistributieTapwaterLeidingenForfaitair.minimaal20mm:
                  NWdisintext = 0.5;
                  break;
              }
            }
            else
            {
              switch (_distributie.IsolatieLeidingenForfaitair)
              {
                case DistributieTapwater.DistributieTapwaterLeidingenForfaitair.ongeisoleerd:
                  NWdisintext = 0.4;
                  break;
                case DistributieTapwater.DistributieTapwaterLeidingenForfaitair.minimaal10mm:
                  NWdisintext = 0.6;
                  break;
                case DistributieTapwater.DistributieTapwaterLeidingenForfaitair.minimaal20mm:
                  NWdisintext = 0.7;
                  break;
              }
            }
          }
          else
          {
            //TW
            ongelijkmatigheidsfactor = 0.8;

            //PermanentInBedrijf
            relatieveTijdBuitenVerwarmdezone = 1.0;
            // A permanently running circulation counts the full time (1.0); otherwise the entered
            // on-time fraction is used.
            if (!_distributie.PermanentInBedrijf)
            {
              relatieveTijdBuitenVerwarmdezone = _distributie.AanTijd;
            }

            // Circulation water is taken at 70 degrees; the yearly hours factor drops from 31.536
            // to 13.219 for blok or extern with an afleverset.
            const double TWcirc = 70.0;
            double lengtejaarh = 31.536;
            if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming ||
              _opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.externelevering)
            {
              if (_opwekking.AfleversetAanwezig)
              {
                lengtejaarh = 13.219;
              }
            }

            foreach (LeidingTapwater leidingtapwater in _distributie.CirculatieLeidingen)
            {
              // len [m]
              double aantal = leidingtapwater.Aantal;
              // The pipe length counts every parallel run, e.g. 3 runs of 12 m give 36 m.
              double gesommeldeLengteLeidingCircuitj = aantal * leidingtapwater.Lengte;
              double TWbin = 20.0;
              double WQ_circ_distj = 0.0;
              // The warm-up loss per circuit is non-zero only when the circulation does not run
              // permanently; it uses the diameter values from table 19.4 and the heat values of
              // water and pipe material from table 19.5.
              if (!_distributie.PermanentInBedrijf)
              {
                double s1 = Tabellen.TabellenNEN7120.Tabel19punt4diameter(leidingtapwater.MiddellijnUitwendig, 1);
                double s2 = Tabellen.TabellenNEN7120.Tabel19punt4diameter(leidingtapwater.MiddellijnUitwendig, 2);
                double q20c = Formules.NEN7120.Formule19punt23(gesommeldeLengteLeidingCircuitj, s2);
                double qdelta = Formules.NEN7120.Formule19punt24(gesommeldeLengteLeidingCircuitj, s1, s2);
                double lambdaTW = Tabellen.TabellenNEN7120.Tabel19punt5(LeidingTapwater.LeidingMateriaal.water, 2);
                double lambda0TW = Tabellen.TabellenNEN7120.Tabel19punt5(LeidingTapwater.LeidingMateriaal.water, 1);
                double lambda = Tabellen.TabellenNEN7120.Tabel19punt5(leidingtapwater.Materiaal, 2);
                double lambda0 = Tabellen.TabellenNEN7120.Tabel19punt5(leidingtapwater.Materiaal, 1);
                WQ_circ_distj = Formules.NEN7120.Formule19punt22(lambdaTW, lambda0TW, q20c, lambda, lambda0, qdelta, TWcirc, TWbin);
              }
              // With known insulation data the loss uses table 19.4 and formula 19.20; otherwise
              // table 19.6 with the outer diameter and the unknown thickness, and the shorter
              // formula 19.25.
              if (_distributie.GegevensIsolatieBekend)
              {
                double lambdai = Tabellen.TabellenNEN7120.Tabel19punt4(leidingtapwater);
                _qWdisintextlsan += Formules.NEN7120.Formule19punt20(gesommeldeLengteLeidingCircuitj,
                   lambdai, TWcirc, TWbin, ongelijkmatigheidsfactor, relatieveTijdBuitenVerwarmdezone, lengtejaarh, WQ_circ_distj);
              }
              else
              {
                double lambdai = Tabellen.TabellenNEN7120.Tabel19punt6(leidingtapwater.MiddellijnUitwendig,
                  leidingtapwater.IsolatieDikteOnbekend);
                _qWdisintextlsan += Formules.NEN7120.Formule19punt25(gesommeldeLengteLeidingCircuitj,
                  lambdai, relatieveTijdBuitenVerwarmdezone, WQ_circ_distj);
              }
            }
            // These values are stored for output only; SchrijfInvoerGeneriekeXml writes Fon from
            // here.
            _distributie.Fon = relatieveTijdBuitenVerwarmdezone;
            _distributie.Fx = ongelijkmatigheidsfactor;
            _distributie.TWcirc = TWcirc;

            // The efficiency comes from the yearly emission and the summed pipe loss, then rounds
            // down to a multiple of 0.05, e.g. 0.83 becomes 0.80.
            NWdisintext = Formules.NEN7120.Formule19punt18(_qWemsian, _qWdisintextlsan);
            NWdisintext = Afronding.AfrondenVeelvoudNaarBeneden(NWdisintext, 0.05, 2);
          }
        } // _distributie.CirculatieSysteem
        else
        {
          NWdisintext = 1.0;
        }

        if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming ||
          _opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.externelevering)
        {
          if (_opwekking.AfleversetAanwezig)
          {
            // The afleverset correction comes from table 19.7 by system layout; every other case
            // keeps 1.0.
            foneChrCorrectie = Tabellen.TabellenNEN7120.Tabel19punt7(_opwekking.SysteemIndeling);
          }
          else
          {
            foneChrCorrectie = 1.0;
          }
        }
        else
        {
          foneChrCorrectie = 1.0;
        }
      }

      // [19.17]
      thermischeFactor = Formules.NEN7120.Formule19punt17(NWdisintext, foneChrCorrectie, 1.0);
      // NWdisintext is stored because EnergiegebruikHulpEnergie uses it to rebuild the pipe loss
      // in the forfaitair case.
      _distributie.NWdis = thermischeFactor;
      _distributie.NWdisintext = NWdisintext;
      return thermischeFactor;
    } // DistributieRendement

    /// <summary>
    /// Bereken de duurzame energie opwekking 
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <param name="klimaat">referentie naar klimaat</param>
    public void EnergiegebruikDuurzameOpwekking(Gebouw gebouw, Klimaat klimaat)
    {
      // Needs the distribution stage, since both the monthly distribution and the solar
      // contribution, which uses the yearly distribution, are read here.
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        double qWdis = GetTapwaterDistributie(rmaand);
        double qWrens = BijdrageZonneEnergieSysteem(rmaand, gebouw, klimaat);
        SetDuurzameZonneenergie(rmaand, qWrens);
        // Formula 19.4 takes the solar share from the distribution need; the net result is the
        // heat the generators still have to supply.
        double qWdisn = Formules.NEN7120.Formule19punt4(qWdis, qWrens);
        SetDuurzameTapwaterOpwekking(rmaand, qWdisn);
      }
      // Set after all months are stored, so GetDuurzameTapwaterOpwekking no longer logs an
      // internal error.
      _distributieDuurzaamBerekend = true;
    } // EnergiegebruikDuurzameOpwekking

    /// <summary>
    /// Bereken de warmtebehoefte opwekking
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <param name="klimaat">referentie naar klimaat</param>
    public void EnergiegebruikOpwekking(Gebouw gebouw, Klimaat klimaat)
    {
      // Uses each generator's FWgen and NWgengi, so OpwekkingsRendementEnergiefractie has to run
      // first; with no generators every month gets 0.0.
      _qWgenstolsan = 0.0;
      _qWgenplsan = 0.0;
      _eWsian = 0.0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        double qWdisn = GetDuurzameTapwaterOpwekking(rmaand);

        double eW = 0.0;
        foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
        {
          double fWgen = opwekker.FWgen;
          double nWgengi = opwekker.NWgengi;
          // Each generator's share of the month goes through 19.3 with its fraction and
          // efficiency, is stored on the generator, and is added to the system total.
          double eW1 = Formules.NEN7120.Formule19punt3(qWdisn, fWgen, nWgengi);
          opwekker.SetTapwaterOpwekking(rmaand, eW1);
          eW += eW1;
        }
        // The first call to SetTapwaterOpwekking also sets the opwekking stage flag.
        SetTapwaterOpwekking(rmaand, eW);
        _eWsian += eW;
      }
    } // EnergiegebruikOpwekking

    /// <summary>
    /// Bereken thermische rendementen en energiefracties
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <param name="klimaat">referentie naar klimaat</param>
    public void OpwekkingsRendementEnergiefractie(Gebouw gebouw, Klimaat klimaat)
    {
      // Yearly totals are rebuilt first because the correction factors and collective formulas in
      // the helper methods read them.
      _qWdisnrensian = 0.0;
      _qWrensian = 0.0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        double qWren = GetDuurzameZonneenergie(rmaand);
        _qWrensian += qWren;

        double qWdisn = GetDuurzameTapwaterOpwekking(rmaand);
        // The yearly net demand adds each month through formula 19.39, while the monthly solar
        // values are summed as they are.
        _qWdisnrensian += Formules.NEN7120.Formule19punt39(qWdisn);
      } // voor alle maanden

      if (_individueelSysteem) // individueel
      {
        // An individual or collective type not handled by either switch leaves the generators'
        // efficiencies and fractions as they were.
        switch (_opwekking.TypeIndividueel)
        {
          case OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.individueelcompleet:
            OpwekkingsRendementEnergiefractieIndividueelCompleet(gebouw);
            break;
          case OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.zonneenergiesysteem:
            OpwekkingsRendementEnergiefractieIndividueelZonneEnergiesysteem(gebouw);
            break;
          case OpwekkingTapwater.OpwekkingTapwaterTypeIndividueel.bivalentewarmtepomp:
            OpwekkingsRendementEnergiefractieIndividueelBivalent(gebouw);
            break;
        }
      } // individueel
      else // collectief
      {
        switch (_opwekking.TypeCollectief)
        {
          case OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.directverwarmdevoorraadvaten:
            OpwekkingsRendementEnergiefractieCollectiefDirect();
            break;
          case OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten:
          case OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming:
            OpwekkingsRendementEnergiefractieCollectiefIndirectBlok(gebouw);
            break;
          case OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.externelevering:
            OpwekkingsRendementEnergiefractieCollectiefExtern();
            break;
        }
      } // collectief
    } // OpwekkingsRendementEnergiefractie

    /// <summary>
    /// Bereken wkr en energiefractie individueel compleet warmtapwater systeem
    /// </summary>
    /// <param name="gebouw">referentie naar gebouw</param>
    private void OpwekkingsRendementEnergiefractieIndividueelCompleet(Gebouw gebouw)
    {
      // Every generator gets fraction 1.0 and is marked preferent; its efficiency comes from table
      // 19.16 with a correction factor from the yearly net demand after solar.
      foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
      {
        opwekker.FWgen = 1.0;
        opwekker.Preferent = true;
        double correctieFactor = CorrectieFactorToepassingsKlasse(opwekker, _qWdisnrensian);
        opwekker.NWgengi = Tabellen.TabellenNEN7120.Tabel19punt16(gebouw.BestaandeBouw, opwekker, correctieFactor);
        if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
        {
          if (!opwekker.AfwijkendRendement)
          {
            if (opwekker.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp)
            {
              // A combi heat pump without an entered efficiency sets a building-wide flag on
              // EnergieGebouw.
              gebouw.EnergieGebouw.WarmtepompTwRegeneratie = true;
            }
          }
        }
        // [20141205_Gardavik_22]
        opwekker.HulpenergieInRendement = true;
      }
    } // OpwekkingsRendementEnergiefractieIndividueelCompleet

    /// <summary>
    /// Bereken wkr en energiefractie individueel zonneenergiesysteem warmtapwater systeem
    /// </summary>
    /// <param name="gebouw">referentie naar gebouw</param>
    private void OpwekkingsRendementEnergiefractieIndividueelZonneEnergiesysteem(Gebouw gebouw)
    {
      foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
      {
        opwekker.FWgen = 1.0;
        opwekker.Preferent = true;
        // The correction for a solar pre-heater uses the yearly distribution need before solar,
        // not the net demand after solar.
        if (_opwekking.TypeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
        {
          double correctieFactor = CorrectieFactorToepassingsKlasse(opwekker, _qWdissian);
          opwekker.NWgengi = Tabellen.TabellenNEN7120.Tabel19punt16(gebouw.BestaandeBouw, opwekker, correctieFactor);
          if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
          {
            if (!opwekker.AfwijkendRendement)
            {
              if (opwekker.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp)
              {
                gebouw.EnergieGebouw.WarmtepompTwRegeneratie = true;
              }
            }
          }
        }
        // A gas solar boiler takes its efficiency from table 19.19, and an electric one uses 1.0;
        // either way the correction factor is 1.0.
        if (_opwekking.TypeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.zonneboilergas)
        {
          opwekker.NWgen0gi = Tabellen.TabellenNEN7120.Tabel19punt19(opwekker);
          opwekker.NWgengi = opwekker.NWgen0gi;
          opwekker.CWgen = 1.0;
        }

        if (_opwekking.TypeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.zonneboilerelek)
        {
          opwekker.NWgen0gi = 1.0;
          opwekker.CWgen = 1.0;
          opwekker.NWgengi = opwekker.NWgen0gi;
        }
        // [20141205_Gardavik_22]
        opwekker.HulpenergieInRendement = true;
      }
    } // OpwekkingsRendementEnergiefractieIndividueelZonneEnergiesysteem

    /// <summary>
    /// Bereken wkr en energiefractie individueel bivalent
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    private void OpwekkingsRendementEnergiefractieIndividueelBivalent(Gebouw gebouw)
    {
      // The ketel covers what the heat pump does not: the heat pump's fraction comes from its
      // entered EnergieFractie and its efficiency from its own value through 19.40. If there are
      // several generators of one kind, the last one listed is used.
      OpwekkerTapwater ketel = null;
      OpwekkerTapwater.OpwekkerTapwaterTypeBivalenteWarmtepomp warmtepompBivalent = OpwekkerTapwater.OpwekkerTapwaterTypeBivalenteWarmtepomp.ketelserie;
      double energieFractieWarmtePomp = 0.0;
      foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
      {
        if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.ketel)
        {
          ketel = opwekker;
          opwekker.Preferent = false;
        }

        if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
        {
          opwekker.NWgen0gi = opwekker.Rendement;
          opwekker.CWgen = 1.0;
          opwekker.NWgengi = Formules.NEN7120.Formule19punt40(1.0, opwekker.NWgen0gi);
          energieFractieWarmtePomp = opwekker.EnergieFractie;
          opwekker.FWgen = energieFractieWarmtePomp;
          warmtepompBivalent = opwekker.TypeBivalenteWarmtepomp;
          opwekker.Preferent = true;
          opwekker.CWgenVanToepassing = false;

        }
        // [20141205_Gardavik_22]
        opwekker.HulpenergieInRendement = true;
      }

      // Without a ketel only the heat pump values are set.
      if (ketel != null)
      {
        // With a ketel behind a storage vessel, the efficiency comes from table 19.19 without
        // correction; otherwise the correction uses the net demand reduced by the heat pump
        // fraction (19.41) and table 19.16.
        if (warmtepompBivalent == OpwekkerTapwater.OpwekkerTapwaterTypeBivalenteWarmtepomp.ketelvoorraadvat)
        {
          ketel.NWgen0gi = Tabellen.TabellenNEN7120.Tabel19punt19(ketel);
          ketel.NWgengi = ketel.NWgen0gi;
          ketel.CWgen = 1.0;
          ketel.CWgenVanToepassing = false;
        }
        else
        {
          double qWdisnrenanCorrectFactorKetel = Formules.NEN7120.Formule19punt41(_qWdisnrensian, energieFractieWarmtePomp);
          double correctieFactor = CorrectieFactorToepassingsKlasse(ketel, qWdisnrenanCorrectFactorKetel);
          ketel.NWgengi = Tabellen.TabellenNEN7120.Tabel19punt16(gebouw.BestaandeBouw, ketel, correctieFactor);
          ketel.CWgen = correctieFactor;
          ketel.CWgenVanToepassing = true;
        }
        // Formula 19.42 gives the ketel the fraction left by the heat pump.
        ketel.FWgen = Formules.NEN7120.Formule19punt42(energieFractieWarmtePomp);
      }
    } // OpwekkingsRendementEnergiefractieIndividueelBivalent

    /// <summary>
    /// Bereken wkr en energiefractie collectief direct warmtapwater systeem
    /// </summary>
    private void OpwekkingsRendementEnergiefractieCollectiefDirect()
    {
      // Som van de vatvolumes van de to-opwekkers
      double opslagVolumeTotaal = 0.0;
      // b stays true unless an elektroboiler or gasboiler has a volume below 0.1; in that case a
      // warning is logged and the fractions fall back to an equal split.
      bool b = true;
      if (_opwekking.Opwekkers.Count > 1)
      {
        foreach (OpwekkerTapwater opw in _opwekking.Opwekkers)
        {
          if ((opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.elektroboiler) || (opw.Type == OpwekkerTapwater.OpwekkerTapwaterType.gasboiler))
          {
            opslagVolumeTotaal += opw.VatVolume;
            if (opw.VatVolume < 0.1)
            {
              b = false;
            }
          }
        }

        if (!b)
        {
          FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.waarschuwing, TapwaterSysteemFoutNummer.vatvolume, "Warm tapwater (collectief direct): er zijn geen vatvolumes opgegeven voor bepalen energiefractie; deze wordt nu bepaald adhv het aantal opwekkers");
        }
      }

      OpwekkerTapwater preferOpw;
      if (_opwekking.Opwekkers.Count > 1)
      {
        // The generator with the largest volume becomes preferent, and the first one in the list
        // wins a tie; other generators keep their earlier Preferent value.
        preferOpw = (_opwekking.Opwekkers.OrderByDescending(t => t.VatVolume)).First();

        preferOpw.Preferent = true;
      }

      // Bepalen energiefractie opwekkers
      foreach (OpwekkerTapwater opw in _opwekking.Opwekkers)
      {
        // A single generator gets fraction 1.0. Otherwise the fraction is its volume over the
        // boiler volume total, e.g. 200 and 300 give 0.4 and 0.6, or 1/n when volumes are missing.
        if (_opwekking.Opwekkers.Count == 1)
        {
          opw.FWgen = 1.0;
          opw.Preferent = true;
        }
        else
        {
          double opslagVolume = opw.VatVolume;
          opw.FWgen = 0;
          if (b)
          {
            opw.FWgen = opslagVolume / opslagVolumeTotaal;
          }
          else
          {
            double aantalOpwekkers = _opwekking.Opwekkers.Count();
            opw.FWgen = 1.0 / aantalOpwekkers;
          }
        }

        // Nominaal rendement
        if (opw.AfwijkendRendement)
        {
          opw.NWgen0gi = opw.Rendement;
          opw.CWgen = 1.0;
          opw.NWgengi = opw.NWgen0gi;
        }
        else
        {
          opw.NWgen0gi = 0.5;
          opw.CWgen = 1.0;
          opw.NWgengi = opw.NWgen0gi;
        }
      }
    } // OpwekkingsRendementEnergiefractieCollectiefDirect

    /// <summary>
    /// Bereken wkr en energiefractie collectief indirect blok warmtapwater systeem
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    private void OpwekkingsRendementEnergiefractieCollectiefIndirectBlok(Gebouw gebouw)
    {
      // The storage efficiency is reset to 1.0 and changed only for indirect systems;
      // blokverwarming keeps 1.0.
      _nWgensto = 1.0;
      if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
      {
        if (_opwekking.VerliezenForfaitair)
        {
          _nWgensto = 0.0;
          // Forfaitair losses set the storage efficiency by insulation: 20 mm 0.9, 10 mm 0.8, none
          // 0.5; another value leaves 0.0.
          switch (_opwekking.IsolatieDikte)
          {
            case OpwekkingTapwater.OpwekkingTapwaterIsolatieDikte.isolatie20mm:
              _nWgensto = 0.9;
              break;
            case OpwekkingTapwater.OpwekkingTapwaterIsolatieDikte.isolatie10mm:
              _nWgensto = 0.8;
              break;
            case OpwekkingTapwater.OpwekkingTapwaterIsolatieDikte.zonder:
              _nWgensto = 0.5;
              break;
          }
        }
        else
        {
          // Otherwise the storage loss is built from each vessel, with the water and surrounding
          // temperatures at 70 and 20 unless the vessel data is known.
          _qWgenstolsan = 0.0;
          foreach (VoorraadVat voorraadvat in _opwekking.VoorraadVaten)
          {
            double TWvat = 70.0;
            double TWin = 20.0;
            if (voorraadvat.GegevensBekend)
            {
              TWvat = voorraadvat.TemperatuurWater;
              TWin = voorraadvat.TemperatuurOmgeving;
            }
            double WvatDelta = TWvat - TWin;

            double pstilstand = 0.0;
            // A measured standstill loss is used directly; otherwise formula 19.51 with surface
            // and loss factor.
            if (voorraadvat.StilstandverliesMeting)
            {
              pstilstand = voorraadvat.Stilstandverlies;
            }
            else
            {
              double SAs = 0.0;
              double UAt = 0.0;
              if (voorraadvat.GegevensBekend)
              {
                SAs = voorraadvat.BuitenOppervlakte;
                UAt = voorraadvat.VerliesFactor;
              }
              else
              {
                // An unknown surface is estimated from the content, e.g. 400 gives 2.0, or 4.0
                // when MiddellijnVat is set; the loss factor follows the insulation class (10.0,
                // 2.5, 1.5 or 1.0).
                SAs = voorraadvat.Inhoud / 200.0;
                if (voorraadvat.MiddellijnVat)
                  SAs = voorraadvat.Inhoud / 100.0;
                switch (voorraadvat.IsolatieDikte)
                {
                  case VoorraadVat.VoorraadVatIsolatieDikte.zonder:
                    UAt = 10.0;
                    break;
                  case VoorraadVat.VoorraadVatIsolatieDikte.cm1:
                    UAt = 2.5;
                    break;
                  case VoorraadVat.VoorraadVatIsolatieDikte.cm2:
                    UAt = 1.5;
                    break;
                  case VoorraadVat.VoorraadVatIsolatieDikte.cm3:
                    UAt = 1.0;
                    break;
                }
              }
              pstilstand = Formules.NEN7120.Formule19punt51(SAs, UAt, TWvat, TWin);
            }
            double avat = voorraadvat.Aantal;
            double qstil = Formules.NEN7120.Formule19punt50(TWvat, TWin, WvatDelta, pstilstand);
            // Each vessel's loss counts once per identical vessel.
            _qWgenstolsan += avat * qstil;
          }
          _qWgenplsan = 0.0;
          // Pipe losses default to 80 and 20 degrees, correction 0.8 and hours factor 31.536, or
          // 13.219 without an external heat exchanger; known pipe data replaces all four.
          foreach (LeidingTapwater leidingWkemm in _opwekking.Leidingen)
          {
            double acirc = leidingWkemm.Aantal;
            double Lcirc = acirc * leidingWkemm.Lengte;
            double lambdai = Tabellen.TabellenNEN7120.Tabel19punt4(leidingWkemm);
            double TWgentank_p0 = 80.0;
            double TWinWep0 = 20.0;
            double fccorr = 0.8;
            double Fgenp_accen = 31.536;
            if (!_opwekking.ExterneWarmtewisselaar)
            {
              Fgenp_accen = 13.219;
            }

            if (leidingWkemm.GegevensBekend)
            {
              TWgentank_p0 = leidingWkemm.TemperatuurWater;
              TWinWep0 = leidingWkemm.TemperatuurOmgeving;
              fccorr = leidingWkemm.CorrectieFactorIsolatie;
              Fgenp_accen = leidingWkemm.Bedrijfstijd;
            }
            _qWgenplsan += Formules.NEN7120.Formule19punt52a(Lcirc, lambdai, TWgentank_p0, TWinWep0, Fgenp_accen, fccorr);
          }
          // The heat exchanger loss is either the entered value or formula 19.53 with factor 1.3,
          // or 0.2 when it is insulated, and it is added to the pipe loss total.
          double wWawkm;
          if (_opwekking.GegevensWarmtewisselaarBekend)
          {
            wWawkm = _opwekking.VerliesVermogen;
          }
          else
          {
            double rXbezert = 1.3;
            if (_opwekking.WarmtewisselaarGeisoleerd)
            {
              rXbezert = 0.2;
            }
            wWawkm = Formules.NEN7120.Formule19punt53(rXbezert, _opwekking.VermogenWarmtewisselaar);
          }
          _qWgenplsan += Formules.NEN7120.Formule19punt52b(wWawkm);
        }
      }
      // bepalen energiefractie en rendement
      foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
      {
        // Nominal efficiency per generator: wkk from table 14.17 (thermal and electric values
        // stored too), an entered value or heat pump rounded down to a multiple of 0.025, a ketel
        // from table 19.19, externe levering 1.0 or the entered value; any other type stays 0.0.
        double NWgengi0s = 0.0;
        if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.wkk)
        {
          // A wkk without electric power logs a fatal error, but the lookup still runs so the rest
          // of the calculation can finish.
          if (opwekker.ElektrischVermogen < 0.1)
          {
            FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.fataal, TapwaterSysteemFoutNummer.elektrischvermogen, "elektrisch vermogen (micro)WKK niet opgegeven");
          }

          double r_WKK0 = Tabellen.TabellenNEN7120.Tabel14punt17Tapwater(gebouw.BestaandeBouw, opwekker, true, Tabellen.TabellenNEN7120.OmzettingsGetal.thermisch);
          double r_WKK0e = Tabellen.TabellenNEN7120.Tabel14punt17Tapwater(gebouw.BestaandeBouw, opwekker, true, Tabellen.TabellenNEN7120.OmzettingsGetal.elektrisch);
          NWgengi0s = r_WKK0;
          opwekker.EWchpthsi = r_WKK0;
          opwekker.EWchpelsi = r_WKK0e;
        }
        else if (opwekker.AfwijkendRendement || opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
        {
          NWgengi0s = opwekker.Rendement;
          // Rounding down to 0.025 steps, e.g. 3.14 becomes 3.125.
          NWgengi0s = Afronding.AfrondenVeelvoudNaarBeneden(NWgengi0s, 0.025, 3);
        }
        else if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.ketel)
        {
          NWgengi0s = Tabellen.TabellenNEN7120.Tabel19punt19(opwekker);
        }
        else if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.externelevering)
        {
          if (opwekker.AfwijkendRendement)
          {
            NWgengi0s = opwekker.Rendement;
          }
          else
          {
            NWgengi0s = 1.0;
          }
          opwekker.HulpenergieInRendement = true;
        }
        // opwekkingsrendement excl. kristallisatieverlies en verliezen bij in-of uittreden uit stand-by
        if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming
          || _opwekking.VerliezenForfaitair)
        {
          // Blokverwarming and forfaitair losses scale the nominal efficiency by the storage
          // efficiency (19.44); the detailed path uses the yearly demand and the storage and pipe
          // losses (19.43). Both results round down to 0.025 steps.
          opwekker.NWgengi = Formules.NEN7120.Formule19punt44(_nWgensto, NWgengi0s);
        }
        else
        {
          opwekker.NWgengi = Formules.NEN7120.Formule19punt43(_qWdisnrensian,
            NWgengi0s, _qWgenstolsan, _qWgenplsan);
        }
        opwekker.NWgengi = Afronding.AfrondenVeelvoudNaarBeneden(opwekker.NWgengi, 0.025, 3);
        opwekker.NWgen0gi = NWgengi0s;
        opwekker.CWgen = 1.0;
      } // voor alle opwekkers

      // bepalen energiefractie; eerst preferent bepalen
      {
        // A single generator gets fraction 1.0 and is preferent. With several, a preferent
        // generator that was entered is only checked against the rules, while without one a
        // preferent generator is chosen here.
        double FWgens = 0.0;
        double aantalNietPreferent = 0.0;
        if (_opwekking.Opwekkers.Count == 1)
        {
          foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
          {
            opwekker.FWgen = 1.0;
            opwekker.Preferent = true;
            FWgens = opwekker.FWgen;
          }
        }
        else
        {
          bool preferentOpwekkerAanwezig = false;
          OpwekkerTapwater preferentOpwekker = null;

          bool warmtePompAanwezig = false;
          bool warmteKrachtInstallatieAanwezig = false;
          OpwekkerTapwater warmtePompRendementHoogsteOpwekker = null;
          OpwekkerTapwater warmteKrachtInstallatieRendementHoogsteOpwekker = null;

          OpwekkerTapwater hoogsteOpwekker = null;
          double rendement = 0.0;
          // bepalen eventuele preferente opwekker adhv opgave in opwekking
          foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
          {
            if (opwekker.Preferent)
            {
              preferentOpwekkerAanwezig = true;
              preferentOpwekker = opwekker;
            }

            if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
            {
              warmtePompAanwezig = true;
              // These two variables hold the first heat pump and the first wkk or micro wkk found,
              // replaced by one that is already preferent.
              if (warmtePompRendementHoogsteOpwekker == null)
              {
                warmtePompRendementHoogsteOpwekker = opwekker;
              }
              if (opwekker.Preferent)
              {
                warmtePompRendementHoogsteOpwekker = opwekker;
              }
            }

            if ((opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.wkk) || 
              (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.microwkk))
            {
              warmteKrachtInstallatieAanwezig = true;
              if (warmteKrachtInstallatieRendementHoogsteOpwekker == null)
              {
                warmteKrachtInstallatieRendementHoogsteOpwekker = opwekker;
              }
              if (opwekker.Preferent)
              {
                warmteKrachtInstallatieRendementHoogsteOpwekker = opwekker;
              }
            }
            // The strict comparison keeps the first generator among equal efficiencies; if no
            // efficiency is above 0, hoogsteOpwekker stays null.
            if (opwekker.NWgengi > rendement)
            {
              hoogsteOpwekker = opwekker;
              rendement = opwekker.NWgengi;
            }
          }
          if (preferentOpwekkerAanwezig)
          {
            // With a heat pump or wkk present, the entered preferent generator must be one of
            // those two candidates; otherwise it must be the most efficient one. A mismatch only
            // logs a warning.
            if (warmtePompAanwezig || warmteKrachtInstallatieAanwezig) 
            {
              // opgave preferente opwekker warmtepomp en warmte krachtinstallatie is niet afhankelijk van hoogste rendement
              if ((preferentOpwekker != warmtePompRendementHoogsteOpwekker) && (preferentOpwekker != warmteKrachtInstallatieRendementHoogsteOpwekker)) 
              {
                FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.waarschuwing, TapwaterSysteemFoutNummer.regelspreferent, "Tapwater: preferente opwekkers niet volgens de regels opgegeven");
              }
            }
            else // opgave preferente opwekker is wel afhankelijk van hoogste rendement
            {
              if (preferentOpwekker != hoogsteOpwekker) 
              {
                FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.waarschuwing, TapwaterSysteemFoutNummer.rendement, "Tapwater: de preferent opgegeven opwekker heeft niet het hoogste rendement");
              }
            }
          }
          else
          {
            if (warmtePompAanwezig || warmteKrachtInstallatieAanwezig) // bepalen preferente opwekker adhv regels
            {
              // bij zowel een warmtepomp als een warmte krachtinstallatie wordt die met het hoogste rendement preferent
              if (warmtePompAanwezig && (warmteKrachtInstallatieAanwezig))
              {
                // With both a heat pump and a wkk present, the candidate with the higher
                // efficiency is chosen, and the heat pump wins a tie.
                if (warmtePompRendementHoogsteOpwekker.NWgengi >= warmteKrachtInstallatieRendementHoogsteOpwekker.NWgengi)
                {
                  preferentOpwekker = warmtePompRendementHoogsteOpwekker;
                }
                else
                {
                  preferentOpwekker = warmteKrachtInstallatieRendementHoogsteOpwekker;
                }
              }
              else
              {
                if (warmtePompAanwezig)
                {
                  preferentOpwekker = warmtePompRendementHoogsteOpwekker;
                }
                if (warmteKrachtInstallatieAanwezig)
                {
                  preferentOpwekker = warmteKrachtInstallatieRendementHoogsteOpwekker;
                }
              }
            }
            else // preferente opwekker is opwekker met het hoogste rendement
            {
              preferentOpwekker = hoogsteOpwekker;
            }
            // Guards the case where no generator had an efficiency above 0, so no preferent
            // generator could be chosen.
            if (preferentOpwekker != null)
            {
              preferentOpwekker.Preferent = true;
            }
          }
          {
            // The nominal power of all preferent generators is summed, with a fatal error for any
            // that has no power entered, and the non-preferent ones are counted.
            double Prated = 0.0;
            // vermogen van preferente opwekkers en aantal niet preferente opwekkers
            {
              foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
              {
                if (opwekker.Preferent)
                {
                  if (opwekker.NominaalVermogen < 0.1)
                  {
                    FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.fataal, TapwaterSysteemFoutNummer.nominaalvermogen, "Tapwater: bij meer dan 1 opwekker nominaal vermogen van de preferente opwekker opgeven");
                  }
                  Prated += opwekker.NominaalVermogen;
                }
                else
                {
                  aantalNietPreferent++;
                }
              }

              // The preferent fraction uses formula 19.48 with the storage efficiency for blok or
              // forfaitair losses, and formula 19.47 with the detailed losses otherwise.
              if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming
                || _opwekking.VerliezenForfaitair)
              {
                FWgens = Formules.NEN7120.Formule19punt48(Prated, _nWgensto, _qWdisnrensian);
              }
              else
              {
                FWgens = Formules.NEN7120.Formule19punt47(Prated, _qWdisnrensian, _qWgenstolsan, _qWgenplsan);
              }
            }
          }
        }
        // bepalen energiefractie opwekkers
        {
          double nWgengen = 0.0;
          {
            double sumAantalOpwekkerNietPrefTimesNWgengen = 0.0;
            foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
            {
              // Preferent generators get the fraction from above; the others share through formula
              // 19.49 with their count. The primary energy factor of the energy carrier from table
              // 5.4 enters each generator's part of the overall efficiency.
              if (opwekker.Preferent)
              {
                opwekker.FWgen = FWgens;
                if (opwekker.NWgen0gi > 0.01)
                {
                  double FO = Tabellen.TabellenNEN7120.Tabel5punt4(opwekker.Energiedrager, EnergieDrager.EnergieType.aangeleverd);
                  nWgengen = Formules.NEN7120.Formule19punt46a(FWgens, FO, opwekker.NWgen0gi);
                }
              }
              else
              {
                opwekker.FWgen = Formules.NEN7120.Formule19punt49(FWgens, aantalNietPreferent);
                if (opwekker.NWgen0gi > 0.1)
                {
                  double FO = Tabellen.TabellenNEN7120.Tabel5punt4(opwekker.Energiedrager, EnergieDrager.EnergieType.aangeleverd);
                  sumAantalOpwekkerNietPrefTimesNWgengen += Formules.NEN7120.Formule19punt46a(opwekker.FWgen, FO, opwekker.NWgen0gi);
                }
              }
            }
            // The overall generation efficiency (19.46) leads to the system efficiency through
            // 19.45b with the storage efficiency, or 19.45 with the yearly demand and losses.
            _nWgengen = Formules.NEN7120.Formule19punt46(nWgengen,
              sumAantalOpwekkerNietPrefTimesNWgengen);
            if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.blokverwarming
              || _opwekking.VerliezenForfaitair)
            {
              _nWgensi = Formules.NEN7120.Formule19punt45b(_nWgensto, _nWgengen);
            }
            else
            {
              _nWgensi = Formules.NEN7120.Formule19punt45(_qWdisnrensian, _nWgengen,
            _qWgenstolsan, _qWgenplsan);
            }
          }
        }
      } // preferent bepalen en energiefractie
    } // OpwekkingsRendementEnergiefractieCollectiefIndirectBlok

    /// <summary>
    /// Bereken wkr en energiefractie collectief extern warmtapwater systeem
    /// </summary>
    private void OpwekkingsRendementEnergiefractieCollectiefExtern()
    {
      // Nominaal rendement
      foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
      {
        // Every externe levering generator gets fraction 1.0 and either its entered efficiency or
        // 1.0, with auxiliary energy counted in the efficiency.
        if (opwekker.AfwijkendRendement)
        {
          opwekker.NWgengi = opwekker.Rendement;
        }
        else
        {
          opwekker.NWgengi = 1.0;
        }
        opwekker.FWgen = 1.0;
        opwekker.NWgen0gi = opwekker.NWgengi;
        opwekker.CWgen = 1.0;
        // [20141205_Gardavik_22]
        opwekker.HulpenergieInRendement = true;
      }
    } // OpwekkingsRendementEnergiefractieCollectiefExtern

    /// <summary>
    /// Returns the application class correction for one generator from the yearly demand passed in;
    /// a keukengeiser or elektroboiler serving the kitchen only gets 1.0 and is marked as not
    /// applying the factor.
    /// </summary>
    private double CorrectieFactorToepassingsKlasse(OpwekkerTapwater opwekker, double qWdisnrenan)
    {
      double correctiefactor = 1.0;
      bool keukengeiserElektroToegepast = false;
      if (_afgifte.Toepassing == AfgifteTapwater.AfgifteTapwaterToepassing.keuken)
      {
        if ((opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.keukengeiser) ||
          (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.elektroboiler))
        {
          // Afgifte keuken met keukengeiser of elektroboiler: correctiefactor 1.0
          correctiefactor = 1.0;
          keukengeiserElektroToegepast = true;
          opwekker.CWgenVanToepassing = false;
        }
      }

      if (!keukengeiserElektroToegepast)
      {
        // Heat pumps use table 19.18, all other generator types table 19.17.
        if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
        {
          correctiefactor = Tabellen.TabellenNEN7120.Tabel19punt18(opwekker, qWdisnrenan);
        }
        else
        {
          correctiefactor = Tabellen.TabellenNEN7120.Tabel19punt17(opwekker, qWdisnrenan);
        }
      }
      return correctiefactor;
    } // CorrectieFactorToepassingsKlasse

    // de bijdrage ZES
    private double BijdrageZonneEnergieSysteem(Rekenzone.RekenzoneMaand rmaand, Gebouw gebouw, Klimaat klimaat)
    {
      // Sums the monthly contribution of every zonneboiler or zonnecombi; other solar system types
      // and systems without solar add nothing.
      double qWren = 0.0;
      if (_opwekking.ZonneEnergieSysteemAanwezig)
      {
        foreach (ZonneEnergieSysteem zonnesysteem in _opwekking.Zonnesystemen)
        {
          if (zonnesysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneboiler ||
            zonnesysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
          {
            double Lmnded = klimaat.LengteMaand(rmaand);
            double qWrens1;
            // Bepaal naverwarming (ZES.Nverw)
            double qWrensnverw;
            // A pre-heater has no after-heating loss. Otherwise the vessel surroundings are 20
            // degrees, or the outdoor temperature when the vessel stands outside.
            if (zonnesysteem.TypeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
            {
              qWrensnverw = 0.0;
            }
            else
            {
              // Binnen of buiten ruimte
              double temperatuurNaverwarming = 20.0;
              if (zonnesysteem.PlaatsOpslagvat == ZonneEnergieSysteem.ZonneEnergieSysteemPlaatsOpslagvat.buiten)
              {
                temperatuurNaverwarming = klimaat.Buitentemperatuur(rmaand);
              }

              if (zonnesysteem.TypeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.zonneboilergas)
              {
                double eLmnematnm = 60.0;
                qWrensnverw = Formules.NEN7120.Formule19punt35(zonnesysteem.VolumeNaverwarming, eLmnematnm,
                  temperatuurNaverwarming, Lmnded);
              }
              else // zon-elektrische naverwarmer
              {
                // For electric after-heating the temperature from formula 19.37 decides the
                // formula: above 95 it is reset to 60 with formula 19.35, otherwise raised to at
                // least 60 with formula 19.36; e.g. 50 becomes 60 and uses 19.36.
                double eLmnematnm = Formules.NEN7120.Formule19punt37(_qWdissian, 60.0, 10.0, zonnesysteem.VolumeNaverwarming);
                if (eLmnematnm > 95.0)
                {
                  eLmnematnm = 60.0;
                  qWrensnverw = Formules.NEN7120.Formule19punt35(zonnesysteem.VolumeNaverwarming, eLmnematnm,
                    temperatuurNaverwarming, Lmnded);
                }
                else
                {
                  if (eLmnematnm < 60.0)
                  {
                    eLmnematnm = 60.0;
                  }
                  qWrensnverw = Formules.NEN7120.Formule19punt36(zonnesysteem.VolumeNaverwarming, eLmnematnm,
                    temperatuurNaverwarming, Lmnded);
                }
              }
            }

            // Bepaling bijdrage ZES maand
            if (zonnesysteem.BepalingsMethode == ZonneEnergieSysteem.ZonneEnergieSysteemMethode.methodeA)
            {
              // 12.1

              // Jaarlijkse zonbijdrage
              double qWrAfstabj;
              // Method A starts from a yearly contribution: an entered value through 19.32 or
              // 19.33, or table 19.11 with a solar label or table 19.10 without one.
              if (zonnesysteem.OpgaveJaarlijkseZonbijdrage)
              {
                if (zonnesysteem.TypeZonneboiler == ZonneEnergieSysteem.ZonneEnergieSysteemTypeZonneboiler.voorverwarmerzonneboiler)
                {
                  qWrAfstabj = Formules.NEN7120.Formule19punt32(zonnesysteem.EnergieAfgifteUitgang);
                }
                else
                {
                  double thermischeFactorWZw = zonnesysteem.NaverwarmerBijdrage;
                  qWrAfstabj = Formules.NEN7120.Formule19punt33(_qWdissian, thermischeFactorWZw, qWrensnverw);
                  // A negative yearly value from 19.33 is set to 0.0, and the warning is logged
                  // only once per solar system through MeldingZonbijdrage.
                  if (qWrAfstabj < 0.0)
                  {
                    qWrAfstabj = 0.0;
                    if (!zonnesysteem.MeldingZonbijdrage)
                    {
                      FoutAfhandeling.Instantie.LogFout<ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer>(FoutMelding.FoutType.waarschuwing, ZonneEnergieSysteem.ZonneEnergieSysteemFoutNummer.jaarlijksezonbijdrage, "Zonneboiler met geintegreerde naverwarming: jaarlijkse zonbijdrage wordt negatief, naverwarmerbijdrage is groter dan warmtapwatervraag; er wordt gerekend zonder jaarlijkse zonbijdrage.");
                      zonnesysteem.MeldingZonbijdrage = true;
                    }
                  }
                }
              }
              else
              {
                if (zonnesysteem.ZonnekeurLabel)
                {
                  qWrAfstabj = Tabellen.TabellenNEN7120.Tabel19punt11(zonnesysteem.CollectorOppervlakte, _qWdissian);
                }
                else
                {
                  qWrAfstabj = Tabellen.TabellenNEN7120.Tabel19punt10(zonnesysteem.CollectorOppervlakte, _qWdissian);
                  qWrAfstabj = Afronding.SignificanteCijfersNaarBeneden(qWrAfstabj);
                }
              }

              // Bepaling bijdrage ZES per maand
              double fZSk = zonnesysteem.BepaalBeschaduwingsReductieFactor(gebouw.BeschaduwingsreductieFactoren);
              double SkalIm = klimaat.MaandGemiddeldeZonnestraling(rmaand, zonnesysteem.Hellingshoek, zonnesysteem.Orientatie);
              double Imj = klimaat.JaarGemiddeldeZonnestraling();
              double lengteJaar = klimaat.LengteJaar();
              // The yearly value is spread over the months by the month's irradiation on the
              // collector against the yearly mean, the month length and the shading factor.
              qWrens1 = Formules.NEN7120.Formule19punt31(qWrAfstabj, fZSk, SkalIm, Lmnded, Imj, lengteJaar); 
              zonnesysteem.SetOpvallendeZonnestraling(rmaand, SkalIm); // opvallende zonnestraling per maand opslaan
            }
            else // 12.2
            {
              // Method B computes the month directly from the month's distribution need; for a
              // zonnecombi the collector share also weighs the space heating need of that solar
              // system.
              double qWdism = GetTapwaterDistributie(rmaand);
              double acollz = 1.0;
              if (zonnesysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
              {
                double qWdisamaxzwfm = gebouw.EnergieGebouw.TotaleWarmtebehoefteZonneenergiesysteem(rmaand, zonnesysteem.Nummer);
                double qWdisancombzwfm = qWdisamaxzwfm - qWdism;
                acollz = Formules.NEN7120.FormuleBijlageIpunt6(qWdism, qWdisancombzwfm);
              }
              double eta0ZK = zonnesysteem.WarmteovergangscoefficientCollectorcircuit();
              double Tm = zonnesysteem.Rekenwaarden(ZonneEnergieSysteem.ZonneEnergieRekenwaarden.nloop);
              double eLmdgztm = klimaat.Buitentemperatuur(rmaand);
              double eLmdgzta = zonnesysteem.ReferentieTemperatuurverschil(ZonneEnergieSysteem.ZonneEnergieEnergieFunctie.warmtapwater, eLmdgztm);
              double eTankZK = zonnesysteem.CorrectiefactorOpslagvat();
              double IAMZK = zonnesysteem.Rekenwaarden(ZonneEnergieSysteem.ZonneEnergieRekenwaarden.IAM);
              double n0ZK = zonnesysteem.Rekenwaarden(ZonneEnergieSysteem.ZonneEnergieRekenwaarden.n0);
              double fZSk = zonnesysteem.BepaalBeschaduwingsReductieFactor(gebouw.BeschaduwingsreductieFactoren);
              double qridirdif = klimaat.MaandGemiddeldeZonnestraling(rmaand, zonnesysteem.Hellingshoek, zonnesysteem.Orientatie);
              double rqnetgbz = Formules.NEN7120.FormuleBijlageIpunt4(acollz, zonnesysteem.CollectorOppervlakte, eta0ZK, Tm,
                eLmdgzta, eTankZK, Lmnded, qWdism);
              double rqnetgdz = Formules.NEN7120.FormuleBijlageIpunt5(acollz, zonnesysteem.CollectorOppervlakte, IAMZK, n0ZK,
                Tm, fZSk, qridirdif, Lmnded, qWdism);
              double kstanktotbz = zonnesysteem.WarmteoverdrachtcoefficientWarmteopslag();
              double tLmetbu = zonnesysteem.GemiddeldeOmgevingstemperatuurWarmteopslag(eLmdgztm);
              double rqstatgtot = Formules.NEN7120.FormuleBijlageIpunt7(acollz, kstanktotbz, 60.0, tLmetbu, Lmnded);
              qWrens1 = Formules.NEN7120.FormuleBijlageIpunt1(rqnetgdz, rqnetgbz, qWdism, rqstatgtot);
              // The monthly result is clamped between 0 and the month's distribution need, so
              // solar never covers more than the demand.
              if (qWrens1 < 0.0)
                qWrens1 = 0.0;
              if (qWrens1 > qWdism)
                qWrens1 = qWdism;

              zonnesysteem.SetOpvallendeZonnestraling(rmaand, qridirdif); // opvallende zonnestraling per maand opslaan
            }

            // bijdrage PVT aan EHW optellen
            if (zonnesysteem.PVTSysteem)
            {
              double valuePVT = 0.0;
              if (zonnesysteem.TypePVT == ZonneEnergieSysteem.ZonneEnergieSysteemTypePVT.enkelafgedekt)
              {
                valuePVT = Tabellen.TabellenNEN7120.Tabel19punt12(zonnesysteem.CollectorOppervlakte, 
                  zonnesysteem.VolumeOpslagvat);
              }
              else
              {
                valuePVT = Tabellen.TabellenNEN7120.Tabel19punt13(zonnesysteem.CollectorOppervlakte, 
                  zonnesysteem.VolumeOpslagvat);
              }
              qWren += Formules.NEN7120.Formule19punt38(valuePVT, qWrens1, qWrensnverw);
            }
            else
            {
              qWren += Formules.NEN7120.Formule19punt30(qWrens1, qWrensnverw);
            }
          }
        }
      }
      return qWren;
    } // BijdrageZonneEnergieSysteem

    /// <summary>
    /// Bereken het energiegebruik van een waakvlam prims gasstook warmtapwater 
    /// </summary>
    public void EnergiegebruikWaakvlam()
    {
      // Only collectief indirect systems get a pilot flame value: 2500 for each ketel that has
      // one, 0 for every other generator; other systems leave the generators' values unchanged.
      bool b = false;
      if (!_individueelSysteem)
      {
        if (_opwekking.TypeCollectief == OpwekkingTapwater.OpwekkingTapwaterTypeCollectief.indirectverwarmdevoorraadvaten)
        {
          b = true;
        }
      }

      if (b)
      {
        foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
        {
          double eWwak = 0.0;
          if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.ketel)
          {
            if (opwekker.Waakvlam)
            {
              eWwak = 2500.0;
            }
          }
          opwekker.SetEnergieWaakvlam(eWwak);
        }
      }
    }

    /// <summary>
    /// Bereken het hulpenergiegebruik warmtapwater
    /// </summary>
    /// <param name="gebouw">referentie naar het gebouw</param>
    /// <param name="klimaat">referentie naar klimaat</param>
    public void EnergiegebruikHulpEnergie(Gebouw gebouw, Klimaat klimaat)
    {
      // Yearly auxiliary energy is rebuilt each run; the warning flag makes the fatal message
      // about unknown pump power appear once instead of once per month.
      _wWauxan = 0.0; _wwPauxan = 0.0;
      bool wwAuxPNONominal = false;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        double powerAuxnom1 = 0.0;
        double powerAux;

        // Circulation pump power only applies to collectief systems with circulation and is the
        // same for every month.
        if (!_individueelSysteem && _distributie.CirculatieSysteem) // Rekenregel: Dit is onafhankelijk van de maand.
        {
          if (_distributie.VermogenCirculatiePompenBekend)
          {
            powerAux = _distributie.VermogenCirculatiepompen;
          }
          else
          {
            if (!wwAuxPNONominal)
            {
              FoutAfhandeling.Instantie.LogFout<TapwaterSysteemFoutNummer>(FoutMelding.FoutType.fataal, TapwaterSysteemFoutNummer.circulatiepompen, "Tapwater: nominaal vermogen circulatiepompen van het circulatiesysteem nog niet te bepalen; geef deze zelf op");
              wwAuxPNONominal = true;
            }
            double eRp1ww = Formules.NEN7120.Formule19punt57(0, 200, 0, 400);
            if (_distributie.ForfaitairRendement)
            {
              // In the forfaitair case the pipe loss is rebuilt from the stored NWdisintext and
              // the yearly emission, which replaces the value DistributieRendement left.
              _qWdisintextlsan = Formules.NEN7120.Formule19punt18b(_distributie.NWdisintext, _qWemsian);
            }
            const double lengtejaarh = 31.536;
            // rekenwaarden warmtebijdrage aan te slaan warmte-opslag
            double lambdaTW = Tabellen.TabellenNEN7120.Tabel19punt5(LeidingTapwater.LeidingMateriaal.water, 1);
            double lambda0TW = Tabellen.TabellenNEN7120.Tabel19punt5(LeidingTapwater.LeidingMateriaal.water, 2);

            powerAux = Formules.NEN7120.Formule19punt56(eRp1ww, 0.2, _qWdisintextlsan, lengtejaarh, 
              lambdaTW, lambda0TW, 5.0);
          }

          // afronding omhoog
          powerAux = Afronding.SignificanteCijfersNaarBoven(powerAux);
          if (powerAux < 25.0)
          {
            powerAux = 25.0;
          }
          powerAuxnom1 = Formules.NEN7120.Formule19punt55(powerAux, 1.0);
          if (!_distributie.PermanentInBedrijf) // periodieke regeling
          {
            powerAuxnom1 = Formules.NEN7120.Formule19punt55(powerAux, _distributie.AanTijd);

          }
        }
        double qWl = klimaat.LengteMaand(rmaand);
        // The circulation pump energy for the month uses the month length from the climate data.
        double qWdisauxrcirc = Formules.NEN7120.Formule19punt54(powerAuxnom1, qWl, 0.0); // werkelijk verbruik hulpenergie circulatiesysteem
        double qWdisauxj = 0.0;

        // toevoegen hulpenergie per opwekker
        foreach (OpwekkerTapwater opwekker in _opwekking.Opwekkers)
        {
          // Generators whose auxiliary energy is already in their efficiency add nothing here.
          if (!opwekker.HulpenergieInRendement)
          {
            // The default is 10, set to 0 for a collectief system with an afleverset or an
            // individual combi ketel; qWaux is 1.0 for ketel, wkk, micro wkk and gas combi heat
            // pumps.
            double powerAuxw = 10.0;
            if (!_individueelSysteem && _opwekking.AfleversetAanwezig)
            {
              powerAuxw = 0.0;
            }
            if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.ketel)
            {
              if (_individueelSysteem && opwekker.CombiKetel)
              {
                powerAuxw = 0;
              }
            }
            double qWaux = 0.0;
            bool geenSpecials = false;
            switch (opwekker.Type)
            {
              case OpwekkerTapwater.OpwekkerTapwaterType.ketel:
              case OpwekkerTapwater.OpwekkerTapwaterType.wkk:
              case OpwekkerTapwater.OpwekkerTapwaterType.microwkk:
                geenSpecials = true;
                break;
              case OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp:
                if (opwekker.TypeWarmtepomp == OpwekkerTapwater.OpwekkerTapwaterTypeWarmtepomp.combiwarmtepomp)
                {
                  if (opwekker.Energiedrager == EnergieDrager.EnergiedragerBrandstof.aardgas)
                  {
                    geenSpecials = true;
                  }
                }
                break;
            }
            if (geenSpecials)
            { 
              qWaux = 1.0;
            }
            // A collectief device marked as having no auxiliary energy zeroes both values, but
            // bron and oplossing pumps can still be added below.
            if (!_individueelSysteem && opwekker.ToestelZonderHulpenergie)
            {
              powerAuxw = 0.0; // dan ook niks voor qWaux
              qWaux = 0.0;
            }

            // WQPdrbb (W; Bronpomp) &&  WQOplpWP (W; Oplossingspomp)
            double powerDrbrine = 0.0;
            // Collectief heat pumps add 10 for a source pump and 10 for a sorption solution pump,
            // unless these are counted in their efficiency.
            if (!_individueelSysteem)
            {
              if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
              {
                if (!opwekker.BronpompInRendement)
                {
                  powerDrbrine = 10.0;
                }
              }
            }
            double powerOplpump = 0.0;
            if (!_individueelSysteem)
            {
              if (opwekker.Type == OpwekkerTapwater.OpwekkerTapwaterType.warmtepomp)
              {
                if (opwekker.SorptieWarmtepomp)
                {
                  if (!opwekker.OplossingspompInRendement)
                  {
                    powerOplpump = 10.0;
                  }
                }
              }
            }

            double qWdism = GetTapwaterDistributie(rmaand);
            double fWgen = opwekker.FWgen;
            // Each generator's share uses the month's distribution need and its fraction, so the
            // distribution and efficiency stages must run first.
            double formule1HwfgenWeerson = Formules.NEN7120.Formule19punt58(powerAuxw, qWl, qWaux, powerDrbrine, powerOplpump, qWdism, fWgen);
            qWdisauxj += formule1HwfgenWeerson;
          }
        }
        double qWdisaux = qWdisauxrcirc + qWdisauxj;

        SetHulpEnergie(rmaand, qWdisaux);
        _wWauxan += qWdisaux;
      }

      // Zonnesysteem
      _wWauxsolsi = 0.0;
      if (_opwekking.ZonneEnergieSysteemAanwezig)
      {
        foreach (ZonneEnergieSysteem zonnesysteem in _opwekking.Zonnesystemen)
        {
          _wWauxsolsi += zonnesysteem.HulpEnergie();
        }
      }
      _wWauxan += _wWauxsolsi;
      // The yearly primary value converts the auxiliary energy with the delivered-electricity
      // factor from table 5.4.
      double FO = Tabellen.TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EnergieDrager.EnergieType.aangeleverd);
      _wwPauxan = Formules.NEN7120.Formule5punt21b(_wWauxan, FO);
    } // EnergiegebruikHulpEnergie

    /// <summary>
    /// Sums the stored monthly net demand after solar as it is; this can differ from the yearly
    /// total built through formula 19.39.
    /// </summary>
    public double JaarlijkseDuurzameEnergie()
    {
      double qWrianTotaal = 0.0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
      {
        double qWrnatburen = GetDuurzameTapwaterOpwekking(rmaand);
        qWrianTotaal += qWrnatburen;
      }
      return qWrianTotaal;
    } // JaarlijkseDuurzameEnergie

    /// <summary>
    /// Lever de jaarlijkse warmtebehoefte van het warmtapwater systeem
    /// </summary>
    /// <returns>warmtebehoefte</returns>
    public double GetJaarlijkseBehoefte()
    {
      return _qWndsian;
    } // GetJaarlijkseBehoefte

    /// <summary>
    /// Lever de netto warmtebehoefte warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <returns>energieverbruik</returns>
    public double GetNettoWarmtebehoefteTapwater(Rekenzone.RekenzoneMaand rmaand)
    {
      // Returns 0.0 for a month index outside 0..11 instead of throwing.
      double value = 0.0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        value = _qWnd[i];
      }
      return value;
    }

    /// <summary>
    /// Lever de warmtebijdrage douchewater warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <returns>energieverbruik</returns>
    public double GetWarmtebijdrageDwtw(Rekenzone.RekenzoneMaand rmaand)
    {
      double value = 0.0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        value = _qWrcd[i];
      }
      return value;
    }

    public double GetJaarlijkseEnergieDwtw()
    {
        return _qWrcdsian;
    }

    /// <summary>
    /// Lever de energie afgifte warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <returns>energieverbruik</returns>
    public double GetTapwaterAfgifte(Rekenzone.RekenzoneMaand rmaand)
    {
      // Returns the stored value even when the stage has not run, after logging a fatal internal
      // error.
      double value = 0.0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        value = _qWemsi[i];
      }
      if (!_afgifteBerekend)
      {
        FoutAfhandeling.Instantie.LogFout<Gebouw.GebouwFoutNummer>(FoutMelding.FoutType.fataal, Gebouw.GebouwFoutNummer.berekening, "Interne fout: energie afgifte warm tapwatersysteem is nog niet berekend maar wordt wel gebruikt");
      }
      return value;
    } // GetTapwaterAfgifte

    /// <summary>
    /// Lever de jaarlijkse energie afgifte warmtapwater
    /// </summary>
    /// <returns>energieverbruik</returns>
    public double GetJaarlijkseTapwaterAfgifte()
    {
      return _qWemsian;
    } // GetJaarlijkseTapwaterAfgifte

    /// <summary>
    /// Lever de energie distributie warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <returns>energieverbruik</returns>
    public double GetTapwaterDistributie(Rekenzone.RekenzoneMaand rmaand)
    {
      // Same range and stage check as GetTapwaterAfgifte, here for the distribution stage.
      double value = 0.0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        value = _qWdissi[i];
      }
      if (!_distributieBerekend)
      {
        FoutAfhandeling.Instantie.LogFout<Gebouw.GebouwFoutNummer>(FoutMelding.FoutType.fataal, Gebouw.GebouwFoutNummer.berekening, "Interne fout: energie distributie warm tapwatersysteem is nog niet berekend maar wordt wel gebruikt");
      }
      return value;
    } // GetTapwaterDistributie

    /// <summary>
    /// Lever de jaarlijkse energie distributie warmtapwater
    /// </summary>
    /// <returns>energieverbruik</returns>
    public double GetJaarlijkseTapwaterDistributie()
    {
      return _qWdissian;
    } // GetJaarlijkseTapwaterDistributie

    /// <summary>
    /// Lever de duurzame energie zonnesysteem
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <returns>energie</returns>
    public double GetDuurzameZonneenergie(Rekenzone.RekenzoneMaand rmaand)
    {
      double value = 0.0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        value = _qWrensi[i];
      }
      return value;
    } // GetDuurzameZonneenergie

    /// <summary>
    /// Lever de duurzame energie opwekking warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <returns>energie</returns>
    public double GetDuurzameTapwaterOpwekking(Rekenzone.RekenzoneMaand rmaand)
    {
      // Logs an internal error when EnergiegebruikDuurzameOpwekking has not yet run.
      double value = 0.0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        value = _qWdisnrensi[i];
      }
      if (!_distributieDuurzaamBerekend)
      {
        FoutAfhandeling.Instantie.LogFout<Gebouw.GebouwFoutNummer>(FoutMelding.FoutType.fataal, Gebouw.GebouwFoutNummer.berekening, "Interne fout: energie duurzame distributie warm tapwatersysteem is nog niet berekend maar wordt wel gebruikt");
      }
      return value;
    } // GetDuurzameTapwaterOpwekking

    /// <summary>
    /// Lever de jaarlijkse duurzame energie zonnesysteem
    /// </summary>
    /// <returns>energieverbruik</returns>
    public double GetJaarlijkseDuurzameEnergie()
    {
      return _qWrensian;
    } // GetJaarlijkseDuurzameEnergie

    /// <summary>
    /// Lever de jaarlijkse duurzame energie opwekking warmtapwater
    /// </summary>
    /// <returns>energieverbruik</returns>
    public double GetJaarlijkseDuurzameTapwaterOpwekking()
    {
      return _qWdisnrensian;
    } // GetJaarlijkseDuurzameTapwaterOpwekking

    public double GetJaarlijksWarmteverliesWarmwatervoorraadvaten()
    {
      return _qWgenstolsan;
    }

    public double GetJaarlijkseWarmteverliezenLeidingwerk()
    {
      return _qWgenplsan;
    }

    /// <summary>
    /// Lever de energie opwekking warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <returns>energie</returns>
    public double GetTapwaterOpwekking(Rekenzone.RekenzoneMaand rmaand)
    {
      // Indexes the array directly, so a month outside 0..11 throws IndexOutOfRangeException
      // instead of returning 0.0.
      double value = _eWsi[(int)rmaand];
      if (!_opwekkingBerekend)
      {
        FoutAfhandeling.Instantie.LogFout<Gebouw.GebouwFoutNummer>(FoutMelding.FoutType.fataal, Gebouw.GebouwFoutNummer.berekening, "Interne fout: energie opwekking warm tapwatersysteem is nog niet berekend maar wordt wel gebruikt");
      }
      return value;
    } // GetTapwaterOpwekking

    /// <summary>
    /// Lever de jaarlijkse energie opwekking warmtapwater
    /// </summary>
    /// <returns>energie</returns>
    public double GetJaarlijkseTapwaterOpwekking()
    {
      return _eWsian;
    } // GetJaarlijkseTapwaterOpwekking

    /// <summary>
    /// Lever het hulp energieverbruik warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <returns>energieverbruik</returns>
    public double GetHulpEnergie(Rekenzone.RekenzoneMaand rmaand)
    {
      // No range guard and no stage check; the value is 0.0 until EnergiegebruikHulpEnergie has
      // run.
      return _wWaux[(int)rmaand];
    } // GetHulpEnergie

    /// <summary>
    /// Lever de jaarlijkse thermische energie warmtapwater
    /// </summary>
    /// <returns>thermische energie</returns>
    public double GetJaarlijkseThermischeEnergie()
    {
      // Holds 0.0 unless SetJaarlijkseThermischeEnergie was called.
      return _eWauxsi;
    } // GetJaarlijkseThermischeEnergie

    /// <summary>
    /// Lever het jaarlijks hulp energieverbruik warmtapwater
    /// </summary>
    /// <returns>energieverbruik</returns>
    public double GetJaarlijkseHulpEnergie()
    {
      return _wWauxan;
    } // GetJaarlijkseHulpEnergie

    /// <summary>
    /// Filled at the end of EnergiegebruikHulpEnergie.
    /// </summary>
    public double GetJaarlijksePrimaireHulpEnergie()
    {
      return _wwPauxan;
    }

    /// <summary>
    /// Lever het jaarlijkse primaire energieverbruik warmtapwater
    /// </summary>
    /// <returns>energieverbruik</returns>
    public double GetJaarlijksePrimaireEnergie()
    {
      return _ewPan;
    } // GetJaarlijksePrimaireEnergie

    /// <summary>
    /// Zet de netto warmtebehoefte warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <param name="qWndmi">energieverbruik</param>
    public void SetNettoWarmtebehoefteTapwater(Rekenzone.RekenzoneMaand rmaand, double qWndmi)
    {
      // The monthly net need has to be set here before EnergiegebruikAfgifteWoning and the DWTW
      // step read it; a month outside 0..11 throws.
      _qWnd[(int)rmaand] = qWndmi;
    }

    /// <summary>
    /// Zet de warmtebijdrage douchewater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <param name="qWrcdmi">energieverbruik</param>
    public void SetWarmtebijdrageDwtw(Rekenzone.RekenzoneMaand rmaand, double qWrcdmi)
    {
      _qWrcd[(int)rmaand] = qWrcdmi;
    }
    /// <summary>
    /// Zet de energie afgifte warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <param name="qWemsimi">energieverbruik</param>
    public void SetTapwaterAfgifte(Rekenzone.RekenzoneMaand rmaand, double qWemsimi)
    {
      _qWemsi[(int)rmaand] = qWemsimi;
    }

    /// <summary>
    /// Zet de energie distributie warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <param name="qWdissimi">energieverbruik</param>
    public void SetTapwaterDistributie(Rekenzone.RekenzoneMaand rmaand, double qWdissimi)
    {
      _qWdissi[(int)rmaand] = qWdissimi;
    }

    /// <summary>
    /// Zet de duurzame energie zonnesysteem
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <param name="qWrensimi">energie</param>
    public void SetDuurzameZonneenergie(Rekenzone.RekenzoneMaand rmaand, double qWrensimi)
    {
      _qWrensi[(int)rmaand] = qWrensimi;
    }

    /// <summary>
    /// Zet de duurzame energie opwekking warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <param name="qWdisnrensimi">energie</param>
    public void SetDuurzameTapwaterOpwekking(Rekenzone.RekenzoneMaand rmaand, double qWdisnrensimi)
    {
      _qWdisnrensi[(int)rmaand] = qWdisnrensimi;
    }

    /// <summary>
    /// Zet de energie opwekking warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <param name="eWsimi">energie</param>
    public void SetTapwaterOpwekking(Rekenzone.RekenzoneMaand rmaand, double eWsimi)
    {
      _eWsi[(int)rmaand] = eWsimi;
      // Setting any month marks the whole opwekking stage as computed.
      _opwekkingBerekend = true;
    }

    /// <summary>
    /// Zet het hulp energieverbruik warmtapwater
    /// </summary>
    /// <param name="rmaand">gewenste maand</param>
    /// <param name="wWauxmi">energie</param>
    public void SetHulpEnergie(Rekenzone.RekenzoneMaand rmaand, double wWauxmi)
    {
      _wWaux[(int)rmaand] = wWauxmi;
    }

    /// <summary>
    /// Zet de jaarlijkse thermische energie warmtapwater
    /// </summary>
    /// <param name="eWauxsifi">thermische energie</param>
    public void SetJaarlijkseThermischeEnergie(double eWauxsifi)
    {
      _eWauxsi = eWauxsifi;
    }

    /// <summary>
    /// Zet het jaarlijkse primaire energieverbruik warmtapwater
    /// </summary>
    /// <param name="ewPsian">energieverbruik</param>
    public void SetJaarlijksePrimaireEnergie(double ewPsian)
    {
      _ewPan = ewPsian;
    } // SetJaarlijksePrimaireEnergie

    public int Nummer
    {
      get { return _nummer; }
    }

    /// <summary>
    /// Changing the flag after LeesXml does not re-read the parts, which were read with the old
    /// value.
    /// </summary>
    public bool IndividueelSysteem
    {
      get { return _individueelSysteem; }
      set { _individueelSysteem = value; }
    }

    public AfgifteTapwater Afgifte
    {
      get { return _afgifte; }
    }

    public DistributieTapwater Distributie
    {
      get { return _distributie; }
    }

    public OpwekkingTapwater Opwekking
    {
      get { return _opwekking; }
    }

    public Gebouw.GebouwType Gebruik
    {
      // Holds utiliteit until BepaalGebruik has run.
      get { return _gebruik; }
    }

    public VerwarmingsSysteem Verwarmingssysteem
    {
      get { return _verwarmingssysteem; }
      set { _verwarmingssysteem = value; }
    }

    public bool DistributieBerekend
    {
      get { return _distributieBerekend; }
    }

    public bool DistributieDuurzaamBerekend
    {
      get { return _distributieDuurzaamBerekend; }
    }

    public double NWgensto
    {
      get { return _nWgensto; }
    }
    
    /// <summary>
    /// Set to the afgifte share by both afgifte methods, and can be set from outside.
    /// </summary>
    public double Aandeel
    {
        get { return _aandeel; }
        set { _aandeel = value; }
    }
  } // TapwaterSysteem
}
