/*
 * Runs the heating part of an energy-performance calculation for one numbered heating system, from
 * reading and checking its input to writing its results. It owns one emission part, one
 * distribution part and one generation part, and it finds the calculation zones it serves by
 * matching their heating-system number. The monthly heat passes along a chain: demand becomes
 * emitted heat, then distributed heat, then heat net of solar, then energy per generator, and
 * auxiliary energy is added at the end. Each step stores twelve monthly values and an annual total
 * in fields that the next step reads. Flags record which steps have run, and the monthly getters
 * add a fatal message to the shared error list when a step is read before it has run. The steps
 * are called from outside in that order: emission, air handling, distribution, solar, generator
 * efficiency and fractions, generation, pilot flames, auxiliary energy.
 */
using System;
using System.Linq;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
  class VerwarmingsSysteem
  {
    #region Openbare typen, constanten en member variabelen

    #region Constanten voor xml verwijzingen

    /// <summary>
    /// Element and attribute names shared by the XML reader and the writers, so input and output
    /// use the same spelling. Changing a value changes both the accepted input and the produced
    /// output.
    /// </summary>
    public class EigenschapNamen
		{
      public const string Nummer = "Number";
      public const string Description = "Description";
			
      public const string AttNummer = "nummer";
			public const string Individueel = "IndividueelSysteem";
      public const string LokaalSysteem = "LokaalSysteem";
      public const string VerwarmingsSysteem = "HeatingSystem";

      public const string Rekenzones = "Rekenzones";
			public const string Rekenzone = "Rekenzone";
			public const string NummerNl = "Nummer";
			public const string NummerRekenzone = "SNummer";
			public const string NaamRekenzone = "Naam";
			public const string OmschrijvingRekenzone = "Omschrijving";
		}

		#endregion

    #region Enumeraties

    /// <summary>
    /// Error codes for this class. Only the first member has a value; the compiler numbers each
    /// later member one higher, so afgiftesystemen is 151, regelspreferent 182 and
    /// elektrischvermogen 185. Inserting a member in the middle shifts every code after it.
    /// </summary>
    public enum VerwarmingsSysteemFoutNummer : int
    {
      nummer = 150,
      afgiftesystemen,
      nummerafgiftesysteem,
      afgiftesysteem,
      positieradiatoren,
      warmtetransport,
      distributiewater,
      leidingenwater,
      luchtsysteem,
      kanalen,
      isolatieexterneleidingen,
      transportopgave,
      indelingLTHT,
      nummerzonsysteem,
      typeopwekker,
      energiedrager,
      typeketel,
      typewarmtepomp,
      bronwpwoning,
      bronwputil,
      energiefractie,
      geringvermogen,
      bijlageE,
      opwekkers,
      meerpreferent,
      bijverwarming,
      zonsysteem,
      typezonsysteem,
      distributierendement,
      overigeverwarming,
      tempwarmtepomp,
      omzettingsgetalWKK,
      regelspreferent,
      rendement,
      nominaalvermogen,
      elektrischvermogen,
      externewarmtelevering,
      externewarmteleveringCollectief,
      externedistributie,
      microwkk
    }
    #endregion

    #endregion


    #region Initialisatie

    /// <summary>
    /// Sets up an empty system: number 0, an individual system, new emission, distribution and
    /// generation parts, zeroed twelve-month arrays and all step flags cleared. Because the flags
    /// start false, any monthly getter called before its step runs records a fatal error.
    /// </summary>
    public VerwarmingsSysteem()
    {
      this.nummer = 0;
      this.omschrijving = "";
      this.individueelSysteem = true;
      this.afgifte = new AfgifteVerwarming();
      this.distributie = new DistributieVerwarming();
      this.opwekking = new OpwekkingVerwarming();
      // Stays utiliteit until BepaalGebruik runs; DistributieRendement and the generator table
      // choice read this value, so BepaalGebruik has to come before them.
      this.gebruik = Gebouw.GebouwType.utiliteit;
      this.afgifteBerekend = false;
      this.distributieBerekend = false;
      this.distributieDuurzaamBerekend = false;
      this.energiefractieNPaantal = false;
      this.opwekkingBerekend = false;
      // interne eindresultaten
      this.QHndsian = 0;
      this.QHemsi = new double[12];
      this.QHemsian = 0;
      this.QHdissi = new double[12];
      this.QHAHUsian = 0;
      this.QHdissian = 0;
      this.QHdisnrensi = new double[12];
      this.QHrensian = 0;
      this.QHdisnrensian = 0;
      this.EHsi = new double[12];
      this.nHgensitot = 0;
      this.EHsian = 0;
      // hulpenergie
      this.WHauxngen = new double[12];
      this.WHauxgen = new double[12];
      this.WHaux = new double[12];
      this.WHauxsolsi = 0;
      this.EHauxsi = 0;
      this.WHauxan = 0;
      this.WHPauxan = 0;
      this.EHPan = 0;
      this.aantalWaakvlammen = 0;
    }

    /// <summary>
    /// Zeroes the seven monthly arrays for all twelve months. Annual totals, the step flags and the
    /// pilot-flame count are left unchanged, and each calculation step later resets its own annual
    /// totals.
    /// </summary>
    public void InitResultaten()
    {
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        this.InitRekenMaand(rmaand);
      }
    }

    private void InitRekenMaand(Rekenzone.RekenzoneMaand rmaand)
    {
      int maandindex = (int)rmaand;
      // Guards the array index, so a month value outside 0 to 11 is ignored without an exception.
      if (maandindex >= 0 && maandindex < 12)
      {
        this.QHemsi[maandindex] = 0;
        this.QHdissi[maandindex] = 0;
        this.QHdisnrensi[maandindex] = 0;
        this.EHsi[maandindex] = 0;
        this.WHauxngen[maandindex] = 0;
        this.WHauxgen[maandindex] = 0;
        this.WHaux[maandindex] = 0;
      }
    }

    #endregion


    #region Invoer/uitvoer

    private string omschrijving;
    private int nummer;
    private bool individueelSysteem;
    private AfgifteVerwarming afgifte;
    private DistributieVerwarming distributie;
    private OpwekkingVerwarming opwekking;
    /// <summary>
    /// Usage class used only by this system's own zones, derived by BepaalGebruik; it can differ
    /// from the building type when the building is a combination.
    /// </summary>
    private Gebouw.GebouwType gebruik;

    #region XML functies

    /// <summary>
    /// LeesXml leest de XML invoer met behulp van de XML parser
    /// </summary>
    /// <param name="typeGebouw">type gebouw</param>
    /// <returns>geeft true indien geen fatale fout opgetreden is</returns>
    public bool LeesXml(Gebouw.GebouwType typeGebouw)
    {
      // Number and IndividueelSysteem are optional. When missing, the number stays 0, which
      // Controle later reports as fatal, and the individual flag keeps its current value, which is
      // true after construction.
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
      {
        this.nummer = XmlParser.Parser.LeesIntWaardeActieveElement();
      }
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Individueel))
      {
        this.individueelSysteem = XmlParser.Parser.LeesBoolWaardeActieveElement();
      }
			// The description is always built from the number and never read from the input, so
			// the written Description always has the form shown here.
			this.omschrijving = String.Format("Verwarmingssysteem {0}", this.nummer);
      // The individual flag has to be read first because the emission, distribution and generation
      // readers all receive it.
      this.afgifte.LeesXml(typeGebouw, this.individueelSysteem);
      this.distributie.LeesXml(typeGebouw, this.individueelSysteem);
      this.opwekking.LeesXml(this.individueelSysteem);
      // The result comes from the shared FoutAfhandeling.Instantie and not from the return values
      // of the calls above.
      if (FoutAfhandeling.Instantie.IsFataleFout())
      {
        return false;
      }
      return true;
    }

    #region controles

    /// <summary>
    /// Controle voert inhoudelijke controle uit op de ingelezen gegevens
    /// </summary>
    /// <param name="typeGebouw">type gebouw</param>
    /// <returns>geeft true indien geen fatale fout opgetreden is</returns>
    public bool Controle(Gebouw.GebouwType typeGebouw)
    {
      // Errors are only appended to the list, and checking goes on, so one run can collect several
      // messages before the final fatal check.
      if (this.nummer <= 0)
      {
        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteemFoutNummer.nummer,
          "Verwarming: nummer verwarmingssysteem niet goed opgegeven"));
      }
      // afgifte.Controle runs before the count check, so its own messages appear ahead of the "no
      // emission system" message.
      this.afgifte.Controle();
      if (this.afgifte.AfgifteSystemen.Count < 1)
      {
        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)VerwarmingsSysteemFoutNummer.afgiftesystemen,
          "Verwarming: geen afgiftesysteem in verwarmingssysteem opgegeven"));
      }
      this.distributie.Controle(typeGebouw, this.individueelSysteem);
      // Generation checking also gets the external-distribution flag from the distribution part,
      // so distribution has to be read before this point.
      this.opwekking.Controle(typeGebouw, this.individueelSysteem, this.distributie.ExterneDistributieAanwezig);
      if (FoutAfhandeling.Instantie.IsFataleFout())
      {
        return false;
      }
      return true;
    }

    #endregion

    /// <summary>
    /// Writes the input of this system, followed by the list of calculation zones that belong to
    /// it. Each SchrijfElement that succeeds is closed by one MaakOuderActief, which brings the
    /// writer back to the parent element; without that, later elements would be nested one level
    /// too deep.
    /// </summary>
    public bool SchrijfXml(Gebouw gebouw)
    {
      if (XmlParser.Parser.SchrijfElement(EigenschapNamen.VerwarmingsSysteem))
      {
        XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, this.nummer.ToString());
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, this.nummer);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Description, this.omschrijving);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Individueel, this.individueelSysteem);
        this.afgifte.SchrijfXml(gebouw.Type, this.individueelSysteem);
        this.distributie.SchrijfXml(gebouw.Type, this.individueelSysteem);
        this.opwekking.SchrijfXml(gebouw.BestaandeBouw, this.individueelSysteem, gebouw.Type, this);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebruik", (int)this.gebruik);
        // Only zones with Epceis set whose linked heating system has this number are listed. This
        // uses rekenzone.Verwarmingssysteem.Nummer, while the calculations match on
        // NummerVerwarmingsSysteem.
        if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzones))
        {
          foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
          {
            if (rekenzone.Epceis
              && rekenzone.Verwarmingssysteem.Nummer == this.nummer)
            {
              if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzone))
              {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerNl, rekenzone.Nummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerRekenzone, rekenzone.Snummer);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NaamRekenzone, rekenzone.Naam);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OmschrijvingRekenzone, rekenzone.Omschrijving);
                // Closes the Rekenzone element. The next MaakOuderActief closes Rekenzones and the
                // one after that closes HeatingSystem.
                XmlParser.Parser.MaakOuderActief();
              }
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

    /// <summary>
    /// Writes the annual results, rounded to whole numbers, in groups for supply, distribution and
    /// generation, plus overall totals. It reads the annual fields and the efficiency stored on the
    /// distribution part, so it only makes sense after all calculation steps have run.
    /// </summary>
    public bool SchrijfResultaten()
    {
      if (XmlParser.Parser.SchrijfElement(EigenschapNamen.VerwarmingsSysteem))
      {
        XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, this.nummer.ToString());
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, this.nummer); 
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Description, this.omschrijving);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Individueel, this.individueelSysteem);
        if (XmlParser.Parser.SchrijfElement("HeatSupply"))
        {
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieBehoefte", Afronding.Afronden(GetJaarlijkseBehoefte(), 0));
          if (XmlParser.Parser.SchrijfElement("HeatSupplySystems"))
          {
            foreach (AfgifteSysteemVerwarming afgiftesysteem in this.afgifte.AfgifteSystemen)
            {
              afgiftesysteem.SchrijfResultaten();
            }
            XmlParser.Parser.MaakOuderActief();
          }
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieAfgifte", Afronding.Afronden(GetJaarlijkseWarmteAfgifte(), 0));
          XmlParser.Parser.MaakOuderActief();
        }
        if (XmlParser.Parser.SchrijfElement("HeatDistibution"))
        {
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("WarmteTransport", (int)this.distributie.WarmteTransport);
          // NHdis is written as stored by DistributieRendement, without rounding, unlike the
          // energy values around it.
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DistributieRendement", this.distributie.NHdis);
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieLBK", Afronding.Afronden(GetJaarlijkseWarmteLBK(), 0));
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieDistributie", Afronding.Afronden(GetJaarlijkseWarmteDistributie(), 0));
          XmlParser.Parser.MaakOuderActief();
        }
        if (XmlParser.Parser.SchrijfElement("HeatGeneration"))
        {
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DuurzameEnergie", Afronding.Afronden(this.GetJaarlijkseDuurzameEnergie(),0));
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieDuurzameOpwekking", Afronding.Afronden(GetJaarlijkseDuurzameWarmteOpwekking(), 0));
          if (XmlParser.Parser.SchrijfElement("HeatGenerators"))
          {
            foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
            {
              opwekker.SchrijfResultaten();
            }
            XmlParser.Parser.MaakOuderActief();
          }
          XmlParser.Parser.MaakOuderActief();
        }
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieOpwekking", Afronding.Afronden(GetJaarlijkseWarmteOpwekking(), 0));
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ThermischeEnergie", Afronding.Afronden(this.GetJaarlijkseThermischeEnergie(), 0));
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("HulpEnergie", Afronding.Afronden(GetJaarlijkseHulpEnergie(), 0));
        XmlParser.Parser.MaakOuderActief();
      }
      if (FoutAfhandeling.Instantie.IsFataleFout())
      {
        return false;
      }
      return true;
    }

    #region schrijfschrijffuncties voor uitvoer Energieprestatie input.xml

    /// <summary>
    /// SchijfInvoerGeneriekeXML schrijft de invoer naar het XML outputbestand
    /// </summary>
    /// <param name="bestaandeBouw">true indien het gebouw een bestaand gebouw is, anders false</param>
    /// <returns>Geeft false indien er een fout is geweest bij het schrijven</returns>
    public bool SchrijfInvoerGeneriekeXML(bool bestaandeBouw)
    {
      // Writes the input in the generic format. The temperature level is derived from the
      // generation layout, and the pilot-flame count comes from EnergiegebruikWaakvlam, so that
      // method must run first or the count is 0.
      if (XmlParser.Parser.SchrijfElement("Verwarmingssysteem"))
      {
        XmlParser.Parser.VoegAttribuutToe("id", this.nummer.ToString());
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Verwarmingssysteem " + this.nummer.ToString());
        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Individueel", this.individueelSysteem);
        // Every layout other than LT is written as "Hoog".
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Temperatuurniveau",
           this.opwekking.SysteemIndeling == OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT ? "Laag" : "Hoog");
        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("EnergiefractieNietPrefObvAantToest", this.energiefractieNPaantal);
        // Maps the transport type to fixed text; nvt becomes an empty value. A transport value not
        // listed here writes no Warmtetransport element at all.
        switch (this.distributie.WarmteTransport)
        {
          case Rekenzone.Transport.nvt:
            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Warmtetransport", "");
            break;
          case Rekenzone.Transport.water:
            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Warmtetransport", "Water");
            break;
          case Rekenzone.Transport.waterenlucht:
            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Warmtetransport", "WaterEnLucht");
            break;
          case Rekenzone.Transport.lucht:
            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Warmtetransport", "Lucht");
            break;
        }
        if (XmlParser.Parser.SchrijfElement("Warmteopwekkers"))
        {
          foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
          {
            opwekker.SchrijfInvoerGeneriekeXML(bestaandeBouw, this);
          }
          XmlParser.Parser.MaakOuderActief();
        }
        // distributie
        this.distributie.SchrijfInvoerGeneriekeXML(this.individueelSysteem, this.gebruik);
        // hulpenergie
        if (XmlParser.Parser.SchrijfElement("Hulpenergie"))
        {
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("AantalToestMetWaakvlam", this.aantalWaakvlammen);
          XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("AanvCircPompAanwezig", this.distributie.AanvullendePompen);
          XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("PompRegelingHoofdCircPomp", this.distributie.PompSchakelingToerenRegeling);
          // The control of the extra pumps is written only when extra pumps exist, so readers of
          // this output cannot assume the element is always there.
          if (this.distributie.AanvullendePompen)
          {
            XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("PompRegelingAanvCircPomp", this.distributie.PompSchakelingAanvullend);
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

    /// <summary>
    /// SchijfResultatenGeneriekeXML schrijft de resultaten naar het XML outputbestand
    /// </summary>
    /// <param name="gebouw"></param>
    /// <returns>Geeft false indien er een fout is geweest bij het schrijven</returns>
    public bool SchrijfResultatenGeneriekeXML(Gebouw gebouw)
    {
      // Writes nothing; it only reports whether the shared error list holds a fatal error.
      if (FoutAfhandeling.Instantie.IsFataleFout())
      {
        return false;
      }
      return true;
    }

    #endregion

    #region schrijffuncties voor uitvoer Klimaatbibliotheek
    #endregion


    #region schrijffuncties naar tekstuitvoer

    /// <summary>
    /// Writes a plain-text summary: emission systems, distribution, individual or collective with
    /// HT or LT, the solar systems, the generators with all preferent ones listed first, and then
    /// the zones whose NummerVerwarmingsSysteem equals this number. It always returns true.
    /// </summary>
    public bool SchrijfTekstUitvoer(EnergieGebouwClass energieGebouw, System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
    {
      writer.WriteLine("Verwarmingssyteem {0}", this.nummer);
      writer.WriteLine("  Afgiftesystemen");
      foreach (AfgifteSysteemVerwarming afgiftesysteem in this.afgifte.AfgifteSystemen)
      {
        afgiftesysteem.SchrijfTekstUitvoer(writer, culture);
      }
      writer.WriteLine("  Distributie");
      this.distributie.SchrijfTekstUitvoer(this.gebruik, this.individueelSysteem, writer, culture);
      writer.WriteLine("  Opwekking");
      if (this.individueelSysteem)
      {
        writer.Write("    individueel systeem, ");
      }
      else
      {
        writer.Write("    collectief systeem, ");
      }
      if (this.opwekking.SysteemIndeling
        == OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.HT)
      {
        writer.WriteLine("HT");
      }
      else
      {
        writer.WriteLine("LT");
      }
			// Solar systems are listed only when the presence flag is set and the list is not
			// empty; either condition alone prints nothing.
			if (this.opwekking.ZonneEnergieSysteemAanwezig)
			{
				if(this.opwekking.Zonnesystemen.Any())
				{
					foreach (ZonneEnergieSysteem zonnesysteem in this.opwekking.Zonnesystemen)
					{
						writer.WriteLine("      zonne-energiesysteem {0}", zonnesysteem.Nummer);
					}
				}
			}
      writer.WriteLine("    Opwekkers");
      foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
      {
        if (opwekker.Preferent)
        {
          opwekker.SchrijfTekstUitvoer(writer, culture, this.opwekking);
        }
      }
      // A second pass over the same list prints the non-preferent generators, so the order within
      // each group stays the input order.
      foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
      {
        if (!opwekker.Preferent)
        {
          opwekker.SchrijfTekstUitvoer(writer, culture, this.opwekking);
        }
      }
      writer.WriteLine("  Rekenzones");
      foreach (Rekenzone rekenzone in energieGebouw.Rekenzones)
      {
        if (rekenzone.NummerVerwarmingsSysteem == this.nummer)
        {
          rekenzone.SchrijfSysteemTekstUitvoer(writer, culture);
        }
      }
      writer.WriteLine();
      return true;
    }

    /// <summary>
    /// Writes one fixed-width result row: number, demand, emitted heat, distributed heat, heat net
    /// of solar and generation energy, then three ratios.
    /// </summary>
    public bool SchrijfResultatenTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
    {
      string regel;
      regel = "";
      regel = regel + string.Format("  {0,3}", this.nummer.ToString("#0", culture));
      regel = regel + "               "; // plaats voor nummer warmteopwekker
      regel = regel + string.Format("  {0,9}", this.QHndsian.ToString("#0", culture));
      regel = regel + string.Format("  {0,9}", this.QHemsian.ToString("#0", culture));
      regel = regel + "  "; // plaats voor verlies
      regel = regel + string.Format("  {0,9}", this.QHdissian.ToString("#0", culture));
      regel = regel + "         "; // plaats voor verlies
      regel = regel + string.Format("  {0,9}", this.QHdisnrensian.ToString("#0", culture));
      regel = regel + string.Format("  {0,9}", this.EHsian.ToString("#0", culture));
      double vem = 0;
      double vdis = 0;
      double vgen = 0;
      // The ratios are nested: the distribution ratio is computed only when emitted heat exceeds
      // 0.1, and the generation ratio only when distribution also exceeds 0.1; otherwise they stay
      // 0. Example: demand 9000, emission 10000, distribution 10500, net 9500, generation 10000
      // gives 0.9, about 0.952 and 0.95.
      if (this.QHemsian > 0.1)
      {
        vem = this.QHndsian / this.QHemsian;
        vem = Afronding.AfrondenVeelvoud(vem, 0.001, 3);
        if (this.QHdissian > 0.1)
        {
          vdis = this.QHemsian / this.QHdissian;
          vdis = Afronding.AfrondenVeelvoud(vdis, 0.001, 3);
          if (this.EHsian > 0.1)
          {
            vgen = this.QHdisnrensian / this.EHsian;
            vgen = Afronding.AfrondenVeelvoud(vgen, 0.001, 3);
          }
        }
      }
      regel = regel + string.Format("    {0,6}", vem.ToString("#0.#00", culture));
      regel = regel + string.Format("    {0,6}", vdis.ToString("#0.#00", culture));
      regel = regel + string.Format("   {0,6}", vgen.ToString("#0.#00", culture));
      writer.WriteLine(regel);
      return true;
    }

    #endregion
    #endregion

    #endregion


    #region Toegang tot hulpvariabelen

    public int Nummer
    {
      get { return this.nummer; }
    }

    /// <summary>
    /// Public setter: changing this after LeesXml does not affect values the emission, distribution
    /// and generation parts already received.
    /// </summary>
    public bool IndividueelSysteem
    {
      get { return this.individueelSysteem; }
      set { this.individueelSysteem = value; }
    }

    public AfgifteVerwarming Afgifte
    {
      get { return this.afgifte; }
    }

    public DistributieVerwarming Distributie
    {
      get { return this.distributie; }
    }

    public OpwekkingVerwarming Opwekking
    {
      get { return this.opwekking; }
    }

    public Gebouw.GebouwType Gebruik
    {
      get { return this.gebruik; }
    }

    /// <summary>
    /// True once EnergiegebruikDistributie has run; callers can test it before reading distribution
    /// values.
    /// </summary>
    public bool DistributieBerekend
    {
      get { return this.distributieBerekend; }
    }

    /// <summary>
    /// Overall generation efficiency, set only by OpwekkingsRendementEnergiefractie; it stays 0
    /// until then.
    /// </summary>
    public double NHgensitot
    {
      get { return this.nHgensitot; }
    }


    #region Afgiftefuncties

    /// <summary>
    /// Sets the usage class to the building type. For a combination building it looks at the
    /// functions of this system's zones that have Epceis set: living or lodging counts as
    /// residential, any other function except overig and industrie counts as other.
    /// </summary>
    public void BepaalGebruik(Gebouw gebouw)
    {
      this.gebruik = gebouw.Type;
      if (gebouw.Type == Gebouw.GebouwType.combinatie)
      {
        bool gebruikWonen = false;
        bool gebruikOverig = false;
        foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
        {
          if (rekenzone.Epceis && rekenzone.NummerVerwarmingsSysteem > 0 && rekenzone.NummerVerwarmingsSysteem == this.nummer)
          {
            foreach (GebruiksFunctie gebruiksfunctie in rekenzone.GebruiksFuncties)
            {
              if (gebruiksfunctie.Type != GebruiksFunctie.GebruiksfunctieType.overig
                  && gebruiksfunctie.Type != GebruiksFunctie.GebruiksfunctieType.industrie)
              {
                if (gebruiksfunctie.Type == GebruiksFunctie.GebruiksfunctieType.woon
                    || gebruiksfunctie.Type == GebruiksFunctie.GebruiksfunctieType.nlogies)
                {
                  gebruikWonen = true;
                }
                else
                {
                  gebruikOverig = true;
                }
              }
            }
          }
        }
        // Both kinds found keeps combinatie. Only residential gives woning, only other gives
        // utiliteit. When neither is found, for example when every function is overig or
        // industrie, the value stays combinatie from the first assignment.
        if (gebruikWonen)
        {
          if (gebruikOverig)
          {
            this.gebruik = Gebouw.GebouwType.combinatie;
            return;
          }
        }
        if (gebruikWonen)
        {
          this.gebruik = Gebouw.GebouwType.woning;
        }
        if (gebruikOverig)
        {
          this.gebruik = Gebouw.GebouwType.utiliteit;
        }
      }
    }

    /// <summary>
    /// Returns the emission type of the emission system with this number. The loop does not stop at
    /// a match, so with duplicate numbers the last one wins; when no number matches the result is
    /// lokaal.
    /// </summary>
    public AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem GeefAfgifteSysteem(int afgifteSysteemNummer)
    {
      AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem afgiftesysteem = AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.lokaal;
      foreach (AfgifteSysteemVerwarming afgifteVerwarming in this.afgifte.AfgifteSystemen)
      {
        if (afgifteVerwarming.Nummer == afgifteSysteemNummer)
        {
          afgiftesysteem = afgifteVerwarming.TypeWarmteAfgifte;
        }
      }
      return afgiftesysteem;
    }

    /// <summary>
    /// Returns water for the water-based emission types and nvt for lokaal, buisstraler, infrarood
    /// and any unlisted type. As a side effect, water-based emission raises the system transport:
    /// nvt becomes water and lucht becomes waterenlucht; water and waterenlucht stay as they are.
    /// </summary>
    public Rekenzone.Transport BepaalWarmteTransport(AfgifteSysteemVerwarming afgifteSysteem)
    {
      Rekenzone.Transport transporttype = Rekenzone.Transport.nvt;
      switch (afgifteSysteem.TypeWarmteAfgifte)
      {
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.vloer:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.betonkern:
          transporttype = Rekenzone.Transport.water;
          if (this.distributie.WarmteTransport == Rekenzone.Transport.nvt)
          {
            this.distributie.WarmteTransport = Rekenzone.Transport.water;
          }
          if (this.distributie.WarmteTransport == Rekenzone.Transport.lucht)
          {
            this.distributie.WarmteTransport = Rekenzone.Transport.waterenlucht;
          }
          break;
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.radiator:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.wand:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.multisplit:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.ventilatoreenheid:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.inductie4p:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.inductie2p:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.inductie2pW:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.naverwarmer:
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.stralingspanelen:
          transporttype = Rekenzone.Transport.water;
          if (this.distributie.WarmteTransport == Rekenzone.Transport.nvt)
          {
            this.distributie.WarmteTransport = Rekenzone.Transport.water;
          }
          if (this.distributie.WarmteTransport == Rekenzone.Transport.lucht)
          {
            this.distributie.WarmteTransport = Rekenzone.Transport.waterenlucht;
          }
          break;
        // These types return nvt and leave the system transport unchanged.
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.lokaal:
          break;
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.buisstraler:
          break;
        case AfgifteSysteemVerwarming.AfgifteVerwarmingSysteem.infrarood:
          break;
      }
      return transporttype;
    }

    /// <summary>
    /// Fills the monthly emitted heat by adding, over the zones of this system with Epceis set,
    /// each zone's monthly heat demand converted with Formule14punt6 and that zone's emission
    /// efficiency. QHndsian collects the raw demand at the same time. Sets afgifteBerekend, which
    /// GetWarmteAfgifte checks.
    /// </summary>
    public void EnergiegebruikAfgifte(Gebouw gebouw)
    {
      this.QHndsian = 0;
      this.QHemsian = 0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        double QHemsimi = 0;
        foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
        {
          if (rekenzone.Epceis && rekenzone.NummerVerwarmingsSysteem == this.nummer)
          {
            // The zone efficiency is recomputed each month although it does not depend on the
            // month, and each computation also writes NHem on the zone's emission systems.
            double nemsimi = AfgifteRendement(rekenzone);
            double QHndsimi = rekenzone.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
            this.QHndsian += QHndsimi;
            double QHemsimiK = Formules.NEN7120.Formule14punt6(QHndsimi, nemsimi);
            QHemsimi += QHemsimiK;
          }
        }
        this.SetWarmteAfgifte(rmaand, QHemsimi);
        this.QHemsian += QHemsimi;
      }
      this.afgifteBerekend = true;
    }

    /// <summary>
    /// Averages the emission efficiencies of one zone's emission systems. A deviating efficiency
    /// from the input is rounded with AfrondenVeelvoudNaarBeneden at step 0.05; otherwise the value
    /// comes from Tabel14punt1. Example: systems at 0.90 and 0.96 give 1.86 / 2 = 0.93 before the
    /// final rounding with step 0.01.
    /// </summary>
    private double AfgifteRendement(Rekenzone rekenzone)
    {
      double vrendgem = 0;
      double afgiftesysteemteller = 0;
      double sumafgiftesysteemrendementen = 0;
      double rendementAfgifteSysteem;
      foreach (AfgifteSysteemVerwarming afgiftesysteem in rekenzone.AfgifteSystemenVerwarming)
      {
        rendementAfgifteSysteem = 0;
        if (afgiftesysteem.AfwijkendRendement)
        {
          rendementAfgifteSysteem = afgiftesysteem.Rendement;
          rendementAfgifteSysteem = Afronding.AfrondenVeelvoudNaarBeneden(rendementAfgifteSysteem, 0.05, 2);
        }
        else
        {
          rendementAfgifteSysteem = Tabellen.TabellenNEN7120.Tabel14punt1(
            rekenzone, this.afgifte, afgiftesysteem, rekenzone.IsWoonLogiesfunctie());
        }
        sumafgiftesysteemrendementen += rendementAfgifteSysteem;
        afgiftesysteemteller += 1;
        afgiftesysteem.NHem = rendementAfgifteSysteem;
      }
      // The count is a double, so this test means "at least one system". A zone with no emission
      // systems returns 0 after rounding.
      if (afgiftesysteemteller > 0.1)
      {
        vrendgem = sumafgiftesysteemrendementen / afgiftesysteemteller;
      }
      vrendgem = Afronding.AfrondenVeelvoudNaarBeneden(vrendgem, 0.01, 2);
      return vrendgem;
    }

    /// <summary>
    /// Lets every zone of this system with Epceis set work out its central air-handling heating for
    /// each month. It writes nothing into this class.
    /// </summary>
    public void BehoefteAHU(Gebouw gebouw, Klimaat klimaat)
    {
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
        {
          if (rekenzone.Epceis && rekenzone.NummerVerwarmingsSysteem == this.nummer)
          {
            rekenzone.BehoefteCentraleLuchtbehandelingVerwarming(rmaand, gebouw, klimaat);
          }
        }
      }
    }

    /// <summary>
    /// Sums each matching zone's monthly central air-handling heating energy into QHAHUsian.
    /// EnergiegebruikDistributie reads that total, so this has to run first.
    /// </summary>
    public void EnergiegebruikAHU(Gebouw gebouw, Klimaat klimaat)
    {
      this.QHAHUsian = 0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        double QHausimi = 0;
        foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
        {
          if (rekenzone.Epceis && rekenzone.NummerVerwarmingsSysteem == this.nummer)
          {
            QHausimi += rekenzone.EnergiegebruikCentraleLuchtbehandelingVerwarming(rmaand, gebouw, klimaat);
          }
        }
        this.QHAHUsian += QHausimi;
      }
    }

    #endregion


    #region Distributiefuncties

    /// <summary>
    /// Distributes each month's emitted heat together with the zones' air-handling heat through
    /// Formule14punt5, using a single yearly efficiency. Sets distributieBerekend, which
    /// GetWarmteDistributie checks.
    /// </summary>
    public void EnergiegebruikDistributie(Gebouw gebouw, Klimaat klimaat) 
    { 
      this.QHdissian = 0;
      // The efficiency is computed once from annual totals, so QHemsian and QHAHUsian must already
      // hold their values, and GetWarmteAfgifte below needs the emission step to be done.
      double ndis = DistributieRendement(gebouw, klimaat, this.QHemsian, this.QHAHUsian);
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        double QHemsimi = GetWarmteAfgifte(rmaand);
        double QHausimi = 0;
        foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
        {
          if (rekenzone.Epceis && rekenzone.NummerVerwarmingsSysteem == this.nummer)
          {
            QHausimi += rekenzone.Resultaten.GetEnergieCentraleLuchtbehandeling(rmaand, Rekenzone.RekenzoneBehoefte.warmte);
          }
        }
        double QHdissimi = Formules.NEN7120.Formule14punt5(QHemsimi, QHausimi, ndis);
        this.SetWarmteDistributie(rmaand, QHdissimi);
        this.QHdissian += QHdissimi;
      }
      this.distributieBerekend = true;
    }

    /// <summary>
    /// Computes the distribution efficiency from a system part and an external-pipe factor through
    /// Formule14punt8, with the remaining factor fixed at 1. The result is also stored as
    /// distributie.NHdis.
    /// </summary>
    private double DistributieRendement(Gebouw gebouw, Klimaat klimaat, double QHemsian, double QHAHUsian)
    {
      double ndis = 0;
      double ndismi = 0;
      // For utiliteit and combinatie use, the highest required temperature from Tabel14punt5 over
      // this system's zones sets the efficiency through Formule14punt10, rounded to two decimals.
      // With no matching zone Treq stays 0.
      if (this.gebruik == Gebouw.GebouwType.utiliteit
        || this.gebruik == Gebouw.GebouwType.combinatie)
      {
        ndismi = 1;
        double Treq = 0;
        foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
        {
          if (rekenzone.Epceis && rekenzone.NummerVerwarmingsSysteem == this.nummer)
          {
            double rTreq = Tabellen.TabellenNEN7120.Tabel14punt5(rekenzone, Rekenzone.RekenzoneBehoefte.warmte);
            if (rTreq > Treq)
            {
              Treq = rTreq;
            }
          }
        }
        ndismi = Formules.NEN7120.Formule14punt10(Treq);
        ndismi = Afronding.Afronden(ndismi, 2);
      }
      else
      {
        // For woning use, the efficiency comes from two pipe temperatures taken from tables. When
        // a buffer vessel sits in an unheated room, 0.03 is added as the third input.
        double TpipeA = Tabellen.TabellenNEN7120.Tabel14punt2(this);
        double TpipeS = Tabellen.TabellenNEN7120.Tabel14punt3(this);
        double dTpciorAD = 0;
        if (this.distributie.BuffervatOnverwarmdeRuimte)
        {
          dTpciorAD = 0.03;
        }
        ndismi = Formules.NEN7120.Formule14punt9(TpipeA, TpipeS, dTpciorAD);
      }
      // The external-pipe factor stays 1 for individual systems and for collective systems without
      // external distribution.
      double f1distext = 1;
      if (!this.individueelSysteem)
      {
        if (this.distributie.ExterneDistributieAanwezig)
        {
          // A flat-rate external efficiency gives 0.75. Otherwise monthly pipe losses are summed
          // over the year and combined with the yearly emitted and air-handling heat.
          if (this.distributie.ExternRendementForfaitair)
          {
            f1distext = 0.75;
          }
          else
          {
            double f1distext1 = 0;
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
            {
              double tm = klimaat.LengteMaand(rmaand);
              double tpum = Tabellen.TabellenNEN7120.Tabel14punt6(rmaand);
              // When the external pipes also carry hot tap water, the table pipe temperature is
              // replaced by 50 for an LT layout and 65 for any other layout.
              if (this.distributie.OokWarmTapwater)
              {
                if (this.opwekking.SysteemIndeling == OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT)
                {
                  tpum = 50;
                }
                else
                {
                  tpum = 65;
                }
              }
              double ttm = klimaat.Buitentemperatuur(rmaand);
              double UA1 = 0;
              foreach (LeidingExtern leiding in this.distributie.ExterneLeidingen)
              {
                double aa1 = leiding.Aantal;
                double la1 = aa1 * leiding.Lengte;
                // bepaal correctiefactor Fin.ua1
                double Fin_ua1 = 0.8;
                // The finishing correction starts at 0.8 and each matching type overwrites it, so
                // only the last matching test counts; a type not listed keeps 0.8.
                if (leiding.CorrectieAfwerking == LeidingExtern.LeidingCorrectieAfwerking.tweesleufzonder)
                {
                  Fin_ua1 = 1.05;
                }
                if (leiding.CorrectieAfwerking == LeidingExtern.LeidingCorrectieAfwerking.tweesleufmet)
                {
                  Fin_ua1 = 1.0;
                }
                if (leiding.CorrectieAfwerking == LeidingExtern.LeidingCorrectieAfwerking.tweeoudeleidingen)
                {
                  Fin_ua1 = 0.8;
                }
                if (leiding.CorrectieAfwerking == LeidingExtern.LeidingCorrectieAfwerking.enkelgeisoleerd)
                {
                  Fin_ua1 = 1.0;
                }
                // bepaal lambdaIsolatie
                double lambdaIsolatie = Afronding.AfrondenVeelvoud(leiding.LambdaIsolatie, 0.005, 3);
                double omgevingsfactor = 1.75;
                double Uinl1 = Formules.NEN7120.Formule14punt17(Fin_ua1, lambdaIsolatie, leiding.BuitenIsolatie, leiding.BuitenLeiding, omgevingsfactor, leiding.DekkingLeiding);
                // A pipe whose computed value is 0.1 or less is left out of the sum, which also
                // avoids division by zero.
                if (Uinl1 > 0.1)
                {
                  UA1 += la1 / Uinl1;
                }
              }
              double f1dist_ext_rmaand = Formules.NEN7120.Formule14punt16(tm, tpum, ttm, UA1);
              f1distext1 += f1dist_ext_rmaand;
            }

            double reqExtern = 0;
            // When the system efficiency is 0.1 or less, the external requirement stays 0 before
            // Formule14punt14.
            if (ndismi > 0.1)
            {
              reqExtern = Formules.NEN7120.Formule14punt15(QHemsian, QHAHUsian, ndismi);
            }
            f1distext = Formules.NEN7120.Formule14punt14(reqExtern, f1distext1);
            f1distext = Afronding.AfrondenVeelvoudNaarBeneden(f1distext, 0.05, 2);
          }
        }
      }
      double f1distres = 1;
      ndis = Formules.NEN7120.Formule14punt8(ndismi, f1distext, f1distres);
      this.distributie.NHdis = ndis;
      return ndis;
    }

    #endregion


    #region Opwekkingfuncties

    /// <summary>
    /// Derives a nominal generator power from the yearly sum of monthly heat net of solar through
    /// Formule14punt40. The building argument is not used. It reads through
    /// GetDuurzameWarmteOpwekking, so it records a fatal error if the solar step has not run.
    /// </summary>
    private double NominaalVermogenOpwekkingstoestel(Gebouw gebouw)
    {
      double NominaalVermogenWarmte = 0;
      double sumddwarmte = 0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        sumddwarmte = sumddwarmte + this.GetDuurzameWarmteOpwekking(rmaand);
      }
      NominaalVermogenWarmte = Formules.NEN7120.Formule14punt40(sumddwarmte);
      return NominaalVermogenWarmte;
    }

    /// <summary>
    /// For each month combines distributed heat with the solar contribution into the heat the
    /// generators must supply, and sums the solar contribution alone into QHrensian. Sets
    /// distributieDuurzaamBerekend, which the generation steps check.
    /// </summary>
    public void EnergiegebruikDuurzameOpwekking(Gebouw gebouw, Klimaat klimaat)
    {
      this.QHrensian = 0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        double QHdissimi = GetWarmteDistributie(rmaand);
        double QHzonsimi = BijdrageZonneEnergieSysteem(rmaand, gebouw, klimaat);
        double QHrennsimi = Formules.NEN7120.Formule14punt4(QHdissimi, QHzonsimi);
        this.SetDuurzameWarmteOpwekking(rmaand, QHrennsimi);
        this.QHrensian += QHzonsimi;
      }
      this.distributieDuurzaamBerekend = true;
    }

    /// <summary>
    /// Adds up the monthly contribution of every solar system of type zonnecombi or zonneenergie;
    /// other types and an absent solar flag give 0. Each system's result goes through
    /// Formule14punt23, or through Formule14punt24 with a table regime for PVT systems.
    /// </summary>
    private double BijdrageZonneEnergieSysteem(Rekenzone.RekenzoneMaand rmaand, Gebouw gebouw, Klimaat klimaat)
    {
      double QHzonsimi = 0;
      if (this.opwekking.ZonneEnergieSysteemAanwezig) // er is een zonne-energiesysteem gedefinieerd in het invoerbestand
      {
        foreach (ZonneEnergieSysteem zonnesysteem in this.opwekking.Zonnesystemen)
        {
          if (zonnesysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi
            || zonnesysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneenergie)
          {
            double QHndsimi = GetWarmteDistributie(rmaand);
            double fZEAzon = 1;
            // For a zonnecombi system, the share fZEAzon compares this system's distributed heat
            // with the rest of the total heat demand served by the same solar system; for plain
            // zonneenergie the share stays 1.
            if (zonnesysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonnecombi)
            {
              double QHndsimiZon = gebouw.EnergieGebouw.TotaleWarmtebehoefteZonneenergiesysteem(rmaand, zonnesysteem.Nummer);
              double QHndsimiZonII = QHndsimiZon - QHndsimi;
              fZEAzon = Formules.NEN7120.FormuleBijlageIpunt13(QHndsimi, QHndsimiZonII);
            }
            double UL = zonnesysteem.WarmteovergangscoefficientCollectorcircuit();
            double nloop = zonnesysteem.Rekenwaarden(ZonneEnergieSysteem.ZonneEnergieRekenwaarden.nloop);
            double ttm = klimaat.Buitentemperatuur(rmaand);
            double dTinm = zonnesysteem.ReferentieTemperatuurverschil(
              ZonneEnergieSysteem.ZonneEnergieEnergieFunctie.verwarming, ttm);
            double Fst = zonnesysteem.CorrectiefactorOpslagvat();
            double tm = klimaat.LengteMaand(rmaand);
            double IAMr = zonnesysteem.Rekenwaarden(ZonneEnergieSysteem.ZonneEnergieRekenwaarden.IAM);
            double n0r = zonnesysteem.Rekenwaarden(ZonneEnergieSysteem.ZonneEnergieRekenwaarden.n0);
            double Frfsh = zonnesysteem.BepaalBeschaduwingsReductieFactor(gebouw.BeschaduwingsreductieFactoren);
            double Glmij = klimaat.MaandGemiddeldeZonnestraling(rmaand, zonnesysteem.Hellingshoek, zonnesysteem.Orientatie);
            double fZEA1 = Formules.NEN7120.FormuleBijlageIpunt11(fZEAzon, zonnesysteem.CollectorOppervlakte, UL, nloop, dTinm, Fst, tm, QHndsimi); 
            double fZEA2 = Formules.NEN7120.FormuleBijlageIpunt12(fZEAzon, zonnesysteem.CollectorOppervlakte, IAMr, n0r, nloop, Frfsh, Glmij, tm, QHndsimi); 
            double k1stoz = zonnesysteem.WarmteoverdrachtcoefficientWarmteopslag();
            // The storage inflow temperature is fixed at 60 rather than taken from the input.
            double ttintm = 60; // vast
            double ttstm = zonnesysteem.GemiddeldeOmgevingstemperatuurWarmteopslag(ttm);
            double fZEA3 = Formules.NEN7120.FormuleBijlageIpunt14(fZEAzon, k1stoz, ttintm, ttstm, tm); 
            double QHzonsimiZon = Formules.NEN7120.FormuleBijlageIpunt10(
              fZEA2, fZEA1, QHndsimi, fZEA3);
            // bijdrage aan resultaat 
            zonnesysteem.SetOpvallendeZonnestraling(rmaand, Glmij);
            // For PVT systems the regime comes from Tabel19punt12 for the single-covered type and
            // from Tabel19punt13 for every other PVT type, both read by collector area and storage
            // volume.
            if (zonnesysteem.PVTSysteem)
            {
              double regime = 0;
              if (zonnesysteem.TypePVT == ZonneEnergieSysteem.ZonneEnergieSysteemTypePVT.enkelafgedekt)
              {
                regime = Tabellen.TabellenNEN7120.Tabel19punt12(zonnesysteem.CollectorOppervlakte,
               zonnesysteem.VolumeOpslagvat);
              }
              else
              { // per standaard dubbelafgedekt
                regime = Tabellen.TabellenNEN7120.Tabel19punt13(zonnesysteem.CollectorOppervlakte,
                zonnesysteem.VolumeOpslagvat);
              }
              QHzonsimi = QHzonsimi + Formules.NEN7120.Formule14punt24(regime, QHzonsimiZon);
            }
            else
            {
              QHzonsimi = QHzonsimi + Formules.NEN7120.Formule14punt23(QHzonsimiZon);
            }
          }
        }
      }
      return QHzonsimi;
    }

    /// <summary>
    /// Splits each month's heat net of solar over the generators: each one gets Formule14punt3 of
    /// that heat with its own fraction FHgen and efficiency NHgen, stored on the generator and
    /// summed for the system. FHgen and NHgen come from OpwekkingsRendementEnergiefractie, which
    /// therefore has to run first.
    /// </summary>
    public void EnergiegebruikOpwekking(Gebouw gebouw, Klimaat klimaat)
    {
      this.QHdisnrensian = 0;
      this.EHsian = 0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        double QHdisnrensimi = GetDuurzameWarmteOpwekking(rmaand);
        this.QHdisnrensian += QHdisnrensimi;
        double EHsgensimi = 0;
        foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
        {
          double fctrgi = opwekker.FHgen;
          double ngen = opwekker.NHgen;
          double EHsgenmitemp = Formules.NEN7120.Formule14punt3(QHdisnrensimi, fctrgi, ngen);
          opwekker.SetWarmteOpwekking(rmaand, EHsgenmitemp);
          EHsgensimi = EHsgensimi + EHsgenmitemp;
        }
        this.SetWarmteOpwekking(rmaand, EHsgensimi);
        this.EHsian += EHsgensimi;
      }
      this.opwekkingBerekend = true;
    }

    /// <summary>
    /// Sets each generator's efficiency and then its share of the heat. It must run after
    /// BepaalGebruik, which picks between the dwelling and non-dwelling tables, and after the solar
    /// step, because NominaalVermogenOpwekkingstoestel reads net heat. It can add fatal errors or
    /// warnings about the preferent generator.
    /// </summary>
    public void OpwekkingsRendementEnergiefractie(Gebouw gebouw, Klimaat klimaat)
    {
      int vTabelente5_4nr;
      foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
      {
        opwekker.NHgen = 0;
        // The selector starts at 0, and later tests overwrite earlier ones. A generator that
        // matches no test, such as lokaal with a carrier other than gas, oil or electricity, hits
        // no switch case and keeps NHgen 0.
        vTabelente5_4nr = 0;
        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.lokaal)
        {
          if (opwekker.Energiedrager == EnergieDrager.EnergiedragerBrandstof.aardgas
            || opwekker.Energiedrager == EnergieDrager.EnergiedragerBrandstof.stookolie)
          {
            vTabelente5_4nr = 1411;
          }
        }
        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.ketel
          || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.luchtverwarmer
          || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.stoomketel)
        {
          vTabelente5_4nr = 1411;
        }
        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.lokaal
          && opwekker.Energiedrager == EnergieDrager.EnergiedragerBrandstof.elektriciteit)
        {
          if (this.gebruik == Gebouw.GebouwType.utiliteit
            || this.gebruik == Gebouw.GebouwType.combinatie)
          {
            vTabelente5_4nr = 1416;
          }
          else
          { // default is woning
            vTabelente5_4nr = 1413;
          }
        }
        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp
          || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.elektrisch
          || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.split)
        {
          if (this.gebruik == Gebouw.GebouwType.utiliteit
            || this.gebruik == Gebouw.GebouwType.combinatie)
          {
            vTabelente5_4nr = 1416;
          }
          else
          { // default is woning
            vTabelente5_4nr = 1413;
          }
        }
        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.wkk
          || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.microwkk)
        {
          vTabelente5_4nr = 1417;
        }
        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.externelevering)
        {
          vTabelente5_4nr = 14645;
        }
        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.overig)
        {
          vTabelente5_4nr = 14646;
        }
        // indien gevuld wordt opwekker.NHgen altijd overschreven
        switch (vTabelente5_4nr)
        {
          case 1411: // ketel
            opwekker.NHgen = Tabellen.TabellenNEN7120.Tabel14punt11(opwekker, this);
            opwekker.HulpenergieInRendement = false;
            break;
          case 1412: // ketel; zie 1411, niet gebruikt onder verwijzing naar NEN7120 e.i.
            break;
          case 1413: // elektrisch (woning)
            opwekker.NHgen = Tabellen.TabellenNEN7120.Tabel14punt13(opwekker, this);
            // Only a heat pump without a deviating efficiency whose dwelling source is soil or
            // groundwater sets the building-wide regeneration flag; this never clears it.
            if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp
              && !opwekker.AfwijkendRendement)
            {
              if (opwekker.BronWarmtepompWoning == OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.bodem
                  || opwekker.BronWarmtepompWoning == OpwekkerVerwarming.OpwekkerVerwarmingBronWarmtepompWoning.grondwater)
              {
                gebouw.EnergieGebouw.WarmtepompVwRegeneratie = true;
              }
            }

            break;
          case 1414: // elektrisch; zie 1413, niet gebruikt onder verwijzing naar NEN7120 e.i.
            break;
          case 1415: // elektrisch; zie 1413, niet gebruikt onder verwijzing naar NEN7120 e.i.
            break;
          case 1416: // elektrisch (utiliteit)
            opwekker.NHgen = Tabellen.TabellenNEN7120.Tabel14punt16(opwekker, this);
            break;
          case 1417: // wkk
            bool vgbreeks = true;
            if (this.opwekking.SysteemIndeling == OpwekkingVerwarming.OpwekkerVerwarmingSysteemIndeling.LT)
            {
              vgbreeks = false;
            }
            // A missing electrical power is reported as fatal, but both conversion numbers are
            // still looked up so the run can go on collecting messages.
            if (opwekker.ElektrischVermogen < 0.1)
            {
              FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                (int)VerwarmingsSysteemFoutNummer.elektrischvermogen,
                "elektrisch vermogen (micro)WKK niet opgegeven"));
            }
            double Echpthsi
                = Tabellen.TabellenNEN7120.Tabel14punt17Verwarming(
                    gebouw.BestaandeBouw, opwekker, vgbreeks,
                    Tabellen.TabellenNEN7120.OmzettingsGetal.thermisch);
            double Echpelsi =
              Tabellen.TabellenNEN7120.Tabel14punt17Verwarming(
                gebouw.BestaandeBouw, opwekker, vgbreeks,
                Tabellen.TabellenNEN7120.OmzettingsGetal.elektrisch);
            // gebruik het thermisch rendement van de WKK
            opwekker.Echpthsi = Echpthsi;  // moet worden opgeslagen voor bepaling NGnompowSI
            opwekker.Echpelsi = Echpelsi;
            opwekker.NHgen = Echpthsi; // warmte-opwekkingsrendement
            break;
          // External supply uses the deviating efficiency when one is given and 1 otherwise, and
          // marks auxiliary energy as already included, so the auxiliary step skips it.
          case 14645: // derde leverancier
            if (opwekker.AfwijkendRendement)
            {
              opwekker.NHgen = opwekker.Rendement;
            }
            else
            {
              opwekker.NHgen = 1;
            }
            opwekker.HulpenergieInRendement = true;
            break;
          case 14646: // overig
            opwekker.NHgen = opwekker.Rendement;
            break;
        }
      }
      this.energiefractieNPaantal = false;
      // With two or more generators a preferent one is chosen or checked, and heat is shared by
      // nominal power; with one generator or none the else branch makes each generator preferent
      // with full share.
      if (this.opwekking.Opwekkers.Count() > 1)
      {
        // zoek preferente opwekker
        bool preferent = false;
        OpwekkerVerwarming preferentOpwekker = null;
        bool opwekkerIsWarmtepomp = false;
        OpwekkerVerwarming warmtepomp = null;
        bool opwekkerisWKK = false;
        OpwekkerVerwarming wKK = null;
        double hoogsteGenOpwNH = 0;
        OpwekkerVerwarming hoogsteGenOpw = null;
        // Records the last generator marked preferent, the first heat pump unless a later one is
        // preferent, likewise for WKK, and the generator with the highest efficiency. Ties keep
        // the first, because the test is strictly greater.
        foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
        {
          if (opwekker.Preferent)
          {
            preferent = true;
            preferentOpwekker = opwekker;
          }
          if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp)
          {
            opwekkerIsWarmtepomp = true;
            if (warmtepomp == null)
            {
              warmtepomp = opwekker; // neem de eerste
            }
            if (opwekker.Preferent)
            {
              warmtepomp = opwekker; // als preferent true, neem deze
            }
          }
          if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.wkk
            || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.microwkk)
          {
            opwekkerisWKK = true;
            if (wKK == null)
            {
              wKK = opwekker; // neem de eerste
            }
            if (opwekker.Preferent)
            {
              wKK = opwekker; // als preferent true, neem deze
            }
            // A WKK without nominal power gets one from its thermal to electrical ratio times
            // electrical power, for example 0.5 / 0.3 × 6 = 10. This needs the conversion numbers
            // set in the first loop.
            if (opwekker.NominaalVermogen < 0.1
              && opwekker.Echpelsi > 0.01)
            {
              opwekker.NominaalVermogen
                = (opwekker.Echpthsi / opwekker.Echpelsi) * opwekker.ElektrischVermogen;
            }
          }
          if (opwekker.NHgen > hoogsteGenOpwNH)
          {
            hoogsteGenOpw = opwekker;
            hoogsteGenOpwNH = opwekker.NHgen;
          }
        }
        // When a preferent is given, a heat pump has to be that preferent: if it is not, an
        // air-water pump gives a fatal error and any other pump a warning. Without a heat pump, a
        // WKK has to be preferent, and without either the preferent should have the highest
        // efficiency; those two cases only warn.
        if (preferent)
        {
          if (opwekkerIsWarmtepomp)
          {
            if (preferentOpwekker != warmtepomp)
            {
              if (warmtepomp.LuchtwaterWarmtepomp)
              {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                  (int)VerwarmingsSysteemFoutNummer.regelspreferent,
                  "Verwarming: lucht-water warmtepomp niet als preferente opwekker opgegeven"));
              }
              else
              {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.waarschuwing,
                  (int)VerwarmingsSysteemFoutNummer.regelspreferent,
                  "Verwarming: preferente opwekkers niet volgens de regels opgegeven (er is een warmtepomp opgegeven)"));
              }
            }
          }
          else
          {
            if (opwekkerisWKK)
            {
              if (preferentOpwekker != wKK)
              {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.waarschuwing,
                  (int)VerwarmingsSysteemFoutNummer.regelspreferent,
                  "Verwarming: preferente opwekkers niet volgens de regels opgegeven"));
              }
            }
            else
            {
              if (preferentOpwekker != hoogsteGenOpw)
              {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.waarschuwing,
                  (int)VerwarmingsSysteemFoutNummer.rendement,
                  "Verwarming: de preferent opgegeven opwekker heeft niet het hoogste rendement"));
              }
            }
          }
        }
        else
        {
          // Without any preferent, the choice is a heat pump, then a WKK, then the generator with
          // the highest efficiency. The chosen one is marked preferent, which changes the text
          // output and later runs.
          if (opwekkerIsWarmtepomp || opwekkerisWKK)
          {
            if (opwekkerIsWarmtepomp)
            {
              preferentOpwekker = warmtepomp;
            }
            else
            {
              preferentOpwekker = wKK;
            }
          }
          else
          {
            preferentOpwekker = hoogsteGenOpw;
            if (preferentOpwekker == null)
            {
              preferentOpwekker = this.opwekking.Opwekkers.First();
            }
          }
          // When there is no heat pump or WKK and every NHgen is 0, the first generator is taken.
          preferentOpwekker.Preferent = true;
        }
        // eind zoek preferente opwekker
        // maak FPgen, PHgen en BHgen
        double psum = 0; // minstens één preferente opwekker
        double npaantal = 0;
        double npsum = 0;
        // psum adds the power of all preferent generators and npsum that of the others. A single
        // non-preferent generator below 0.1 power switches every non-preferent share from
        // power-weighted (Formule14punt26) to count-based (Formule14punt27).
        foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
        {
          if (opwekker.Preferent)
          {
            psum += opwekker.NominaalVermogen;
          }
          else
          {
            if (opwekker.NominaalVermogen < 0.1)
            {
              this.energiefractieNPaantal = true;
            }
            npsum += opwekker.NominaalVermogen;
            npaantal++; // aantal niet preferente opwekkers opbouwen
          }
        }
        // The preferent share comes from preferent power against the nominal power derived from
        // net heat, corrected through Tabel14punt9 for individual or collective systems.
        double NGnompow = NominaalVermogenOpwekkingstoestel(gebouw);
        double FgenpowSI = Formules.NEN7120.Formule14punt29(psum, NGnompow);
        double FgenpowSIdef = Tabellen.TabellenNEN7120.Tabel14punt9(this.individueelSysteem, FgenpowSI);
        // A preferent air-water heat pump replaces the table share with its own input energy
        // fraction.
        if (preferentOpwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp
          && preferentOpwekker.LuchtwaterWarmtepomp)
        { // luchtwater elektrisch, ontdooicorrectie
          FgenpowSIdef = preferentOpwekker.EnergieFractie;
        }
        double QHgendef = 0;
        double EHgendef = 0;
        // The preferent generator gets the corrected share, the raw share and the preferent power;
        // non-preferent generators get their own power and their share of what remains. Energy
        // terms that feed the overall efficiency count only generators above small efficiency
        // thresholds, 0.01 for preferent and 0.1 for others.
        foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
        {
          if (opwekker.Preferent)
          {
            opwekker.FHgen = FgenpowSIdef;
            opwekker.BHgen = FgenpowSI;
            opwekker.PHgen = psum;
            if (opwekker.NHgen > 0.01)
            {
              double fec = Tabellen.TabellenNEN7120.Tabel5punt4(opwekker.Energiedrager,
                EnergieDrager.EnergieType.aangeleverd);
              QHgendef = Formules.NEN7120.Formule14punt28a(FgenpowSIdef, fec, opwekker.NHgen);
            }
          }
          else
          {
            double NGnompow1 = opwekker.NominaalVermogen;
            opwekker.PHgen = opwekker.NominaalVermogen;
            if (this.energiefractieNPaantal)
            {
              opwekker.FHgen = Formules.NEN7120.Formule14punt27(FgenpowSIdef, npaantal);
            }
            else
            {
              opwekker.FHgen = Formules.NEN7120.Formule14punt26(FgenpowSIdef, NGnompow1, npsum);
            }
            if (opwekker.NHgen > 0.1)
            {
              double fec = Tabellen.TabellenNEN7120.Tabel5punt4(opwekker.Energiedrager,
                EnergieDrager.EnergieType.aangeleverd);
              EHgendef = EHgendef + Formules.NEN7120.Formule14punt28a(opwekker.FHgen, fec, opwekker.NHgen);
            }
          }
        }
        this.nHgensitot = Formules.NEN7120.Formule14punt28(QHgendef, EHgendef);
      }
      else
      {
        // With one generator or none, each generator becomes preferent with share and raw share 1
        // and its own power as PHgen.
        double EHgensimt = 0;
        double npsum = 0;
        foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
        {
          opwekker.Preferent = true;
          opwekker.FHgen = 1;
          opwekker.BHgen = 1;
          opwekker.PHgen = opwekker.NominaalVermogen;
          if (opwekker.NHgen > 0.01)
          {
            double fec = Tabellen.TabellenNEN7120.Tabel5punt4(opwekker.Energiedrager,
              EnergieDrager.EnergieType.aangeleverd);
            EHgensimt = Formules.NEN7120.Formule14punt28a(opwekker.FHgen, fec, opwekker.NHgen);
          }
        }
        this.nHgensitot = Formules.NEN7120.Formule14punt28(EHgensimt, npsum);
      }
    }

    /// <summary>
    /// Gives every boiler or air heater with a pilot flame a fixed yearly value of 2500 and counts
    /// them; every other generator is set to 0. The count is written by SchrijfInvoerGeneriekeXML,
    /// and the values feed the annex C branch of the auxiliary step.
    /// </summary>
    public void EnergiegebruikWaakvlam()
    {
      this.aantalWaakvlammen = 0;
      foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
      {
        double WHauxan1mi = 0;
        if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.ketel
          || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.luchtverwarmer)
        {
          if (opwekker.Waakvlam)
          {
            WHauxan1mi = 2500;
            this.aantalWaakvlammen++;
          }
        }
        opwekker.SetEnergieWaakvlam(WHauxan1mi);
      }
    }

    /// <summary>
    /// Adds up auxiliary energy: monthly distribution pumps, then generators either by flat rate
    /// per month or per year from the input, then the pumps of plain solar systems. The total is
    /// converted to primary energy with the factor for electricity. It needs generator shares, net
    /// heat and, for the annex C branch, the generation and pilot-flame results.
    /// </summary>
    public void EnergiegebruikHulpEnergie(Gebouw gebouw, Klimaat klimaat)
    {
      this.WHauxan = 0;
      this.WHPauxan = 0;
      // vul totaal vloeroppervlak van te verwarmen rekenzones met de betreffende verwarmingsinstallatie
      double ag = 0;
      // Pump energy scales with the floor area of this system's zones that have Epceis set.
      foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
      {
        if (rekenzone.Epceis && rekenzone.NummerVerwarmingsSysteem == this.nummer)
        {
          ag = ag + rekenzone.Ag;
        }
      }
      // maandelijkse berekeningen
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        double WHauxngenmi = 0;
        double tm = klimaat.LengteMaand(rmaand);
        // hulpenergie verbruik pompen distributie; maandtotaal
        double WHpump1 = 0;
        double WHpump2 = 0;
        double WHpump3 = 0;
        // Main circulation pump energy counts only with flat-rate auxiliary energy and when at
        // least one generator is of a pumped type; otherwise WHpump1 and WHpump2 stay 0.
        if (this.opwekking.HulpEnergieForfaitair)
        {
          if (this.HulpenergiePompverbruikBerekenen())
          {
            double Pdistp = 0.25;
            WHpump1 = Formules.NEN7120.Formule14punt32(Pdistp, ag);
            // The main pump term has a floor of 70; with 0.25 per area unit, an area below 280
            // gives this floor if Formule14punt32 is a plain product.
            if (WHpump1 < 70)
            {
              WHpump1 = 70;
            }

            WHpump2 = 0;
            // With speed control, an individual dwelling system uses monthly net heat against the
            // derived nominal power; other systems use a fixed run weight of 0.5. Without speed
            // control the whole month length is used.
            if (this.distributie.PompSchakelingToerenRegeling)
            {
              if (this.gebruik == Gebouw.GebouwType.woning
                && this.individueelSysteem)
              {
                double QHgenoutmi = GetDuurzameWarmteOpwekking(rmaand);
                double NGnompow = NominaalVermogenOpwekkingstoestel(gebouw);
                WHpump2 = Formules.NEN7120.Formule14punt35(QHgenoutmi, NGnompow, tm);
              }
              else
              {
                double weightpumprun = 0.5;
                WHpump2 = Formules.NEN7120.Formule14punt36(tm, weightpumprun);
              }
            }
            else
            {
              WHpump2 = tm;
            }
          }
        }
        // hulpenergie aanvullende pompen per maand
        double WHpump3simi = 0;
        // Extra pumps count whether or not the flat rate applies, with a floor of 50 and a run
        // weight of 0.3 when switched and 1 otherwise.
        if (this.distributie.AanvullendePompen)
        {
          double Pdists = 1; //  W
          WHpump3 = Formules.NEN7120.Formule14punt33(Pdists, ag);
          if (WHpump3 < 50)
          {
            WHpump3 = 50;
          }
          double weightpumprun = 0;
          if (this.distributie.PompSchakelingAanvullend)
          {
            weightpumprun = 0.3;
          }
          else
          {
            weightpumprun = 1;
          }
          WHpump3simi = Formules.NEN7120.Formule14punt37(tm, weightpumprun);
        }
        WHauxngenmi = Formules.NEN7120.Formule14punt31(WHpump1, WHpump2, WHpump3, WHpump3simi);
        this.SetHulpEnergieDistributie(rmaand, WHauxngenmi);
        this.WHauxan += WHauxngenmi;
      }
      double WHauxgenie = 0;
      // hulpenergie opwekking
      if (this.opwekking.HulpEnergieForfaitair)
      {
        // In the flat-rate case each generator's monthly auxiliary energy is computed unless its
        // efficiency already includes it, and the monthly system totals go into WHauxgen.
        bool bhulpenergiepomp = false;
        for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
        {
          double WHauxgenieM = 0;
          foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
          {
            double WHauxgenmi = 0;
            double ctrgi = 1;
            double WHgenpympi = 0;
            double NGextm = 0;
            double NGextc = 0;
            if (!opwekker.HulpenergieInRendement) // anders: berekening zijn aanwezig in het rendement ketel
            {
              double tm = klimaat.LengteMaand(rmaand);
              WHgenpympi = 10;
              NGextm = 0;
              bool bnextopw = false;
              if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.ketel)
              {
                bnextopw = true;
              }
              if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.luchtverwarmer)
              {
                bnextopw = true;
              }
              if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.microwkk)
              {
                bnextopw = true;
              }
              if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.wkk)
              {
                bnextopw = true;
              }
              if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp)
              {
                if (opwekker.TypeWarmtepomp == OpwekkerVerwarming.OpwekkerVerwarmingTypeWarmtepomp.gasmotor
                  || opwekker.TypeWarmtepomp == OpwekkerVerwarming.OpwekkerVerwarmingTypeWarmtepomp.gasabsorptie)
                {
                  bnextopw = true;
                }
              }
              // Combustion generators (boiler, air heater, WKK, micro WKK and gas-driven heat
              // pumps) get an extra factor of 1; a gas absorption heat pump whose solution pump is
              // not included in its efficiency gets another 10.
              if (bnextopw)
              {
                NGextm = 1;
              }
              NGextc = 0;
              if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp
                && opwekker.TypeWarmtepomp == OpwekkerVerwarming.OpwekkerVerwarmingTypeWarmtepomp.gasabsorptie
                && !opwekker.OplossingspompInRendement) // extra pomp
              {
                NGextc = 10;
              }
              double NGsimnom = opwekker.NominaalVermogen;
              // A generator without nominal power uses the system's derived power, rounded up in
              // significant digits.
              if (NGsimnom < 0.1)
              {
                NGsimnom = NominaalVermogenOpwekkingstoestel(gebouw);
                NGsimnom = Afronding.SignificanteCijfersNaarBoven(NGsimnom);
              }
              double QHgensimmi = GetWarmteDistributie(rmaand);
              double fctrgisim = opwekker.FHgen;
              ctrgi = 1;
              if (opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.ketel
                || opwekker.Type == OpwekkerVerwarming.OpwekkerVerwarmingType.luchtverwarmer)
              {
                // Only modulating boilers and air heaters use their lower modulation limit, raised
                // to at least 0.4 and rounded to a multiple of 0.1; all others use 1.
                if (opwekker.ModulerendeVermogensRegeling)
                {
                  ctrgi = opwekker.OndergrensModulatie;
                  if (ctrgi < 0.4)
                  {
                    ctrgi = 0.4;
                  }
                  ctrgi = Afronding.AfrondenVeelvoud(ctrgi, 0.1, 1);
                }
              }
              double tmbep = Formules.NEN7120.Formule14punt39(QHgensimmi, fctrgisim, NGsimnom, ctrgi, tm);
              // Operating time is capped at the month length.
              if (tmbep > tm)
              {
                if (!bhulpenergiepomp)
                {
                  bhulpenergiepomp = true;
                }
                tmbep = tm;
              }
              WHauxgenmi = Formules.NEN7120.Formule14punt38(WHgenpympi, tm, NGextm, NGextc, NGsimnom, tmbep);
              WHauxgenieM = WHauxgenieM + WHauxgenmi;
            }
            // These values are written even for generators whose auxiliary energy is in the
            // efficiency, which then keep the defaults 1, 0 and 0.
            opwekker.FHgenctrgi = ctrgi;
            opwekker.PHauxgene = WHgenpympi;
            opwekker.PHauxgenspectot = NGextm + NGextc;
            opwekker.SetHulpenergieOpwekker(rmaand, WHauxgenmi);
          }
          WHauxgenie += WHauxgenieM;
          this.SetHulpEnergieOpwekking(rmaand, WHauxgenieM);
        }
        this.WHauxan += WHauxgenie;
        // After the monthly loop each generator's twelve monthly values are summed into its yearly
        // total.
        foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
        {
          double WHgen = 0;
          for (Rekenzone.RekenzoneMaand msim = Rekenzone.RekenzoneMaand.januari; (int)msim <= 11; msim++)
          {
            WHgen += opwekker.GetHulpenergieOpwekker(msim);
          }
          opwekker.SetJaarlijkseHulpenergieOpwekker(WHgen);
        }
      }
      else
      {
        // Without the flat rate, auxiliary energy is yearly per generator: by annex C from the
        // generator's yearly energy plus its pilot-flame value, or taken directly from the input.
        // Monthly generator arrays are not filled in this branch.
        foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
        {
          if (opwekker.HulpenergieVolgensBijlageC)
          { // bereken hulpenergie volgens bijlage C
            double hgen = 1;
            double hsimgen = 0;
            for (Rekenzone.RekenzoneMaand msim = Rekenzone.RekenzoneMaand.januari; (int)msim <= 11; msim++)
            {
              hsimgen += opwekker.GetWarmteOpwekking(msim);
            }
            hsimgen += opwekker.GetEnergieWaakvlam();
            double NGextm = Tabellen.TabellenNEN7120.Tabel5punt4(opwekker.Energiedrager, EnergieDrager.EnergieType.aangeleverd);
            double WGenAuxi = Formules.NEN7120.FormuleBijlageCpunt1(opwekker.ConstanteA, hgen, opwekker.ConstanteB,
              hsimgen, NGextm, opwekker.ConstanteC, opwekker.Bnom);
            opwekker.SetJaarlijkseHulpenergieOpwekker(WGenAuxi);
            this.WHauxan += WGenAuxi;
          }
          else
          { // ofwel ElHgen ofwel ElHgenPn - enkel de hulpenergie waterzijdig
            this.WHauxan += opwekker.ElektrischeHulpEnergie;
            opwekker.SetJaarlijkseHulpenergieOpwekker(opwekker.ElektrischeHulpEnergie);
          }
        }
      }
      // hulpenergie zonne-energiesysteem voor water
      this.WHauxsolsi = 0;
      // Only plain zonneenergie systems add solar pump energy here; zonnecombi systems add none in
      // this step.
      if (this.opwekking.ZonneEnergieSysteemAanwezig) // er is een zonneenergiesysteem gedefinieerd in het invoerbestand
      {
        foreach (ZonneEnergieSysteem zonnesysteem in this.opwekking.Zonnesystemen)
        {
          if (zonnesysteem.Type == ZonneEnergieSysteem.ZonneEnergieSysteemType.zonneenergie)
          {
            this.WHauxsolsi += zonnesysteem.HulpEnergie();
          }
        }
      }
      this.WHauxan += this.WHauxsolsi;
      double ffrec = Tabellen.TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit,
                                                 EnergieDrager.EnergieType.aangeleverd);
      this.WHPauxan = Formules.NEN7120.Formule5punt21b(this.WHauxan, ffrec);
    }

    // hulpenergie
    private bool HulpenergiePompverbruikBerekenen()
    {
      // True when at least one generator is a boiler, heat pump, WKK, micro WKK or external
      // supply; lokaal, split and stoomketel alone, or no generators, give false.
      bool hulpenergiepompverbruikberekenen = false;
      foreach (OpwekkerVerwarming opwekker in this.opwekking.Opwekkers)
      {
        switch (opwekker.Type)
        {
          case OpwekkerVerwarming.OpwekkerVerwarmingType.ketel:
          case OpwekkerVerwarming.OpwekkerVerwarmingType.warmtepomp:
          case OpwekkerVerwarming.OpwekkerVerwarmingType.wkk:
          case OpwekkerVerwarming.OpwekkerVerwarmingType.microwkk:
            hulpenergiepompverbruikberekenen = true;
            break;
          case OpwekkerVerwarming.OpwekkerVerwarmingType.externelevering:
            hulpenergiepompverbruikberekenen = true;
            break;
          case OpwekkerVerwarming.OpwekkerVerwarmingType.lokaal:
            break;
          case OpwekkerVerwarming.OpwekkerVerwarmingType.split:
            break;
          case OpwekkerVerwarming.OpwekkerVerwarmingType.stoomketel:
            break;
        }
      }
      return hulpenergiepompverbruikberekenen;
    }

    /// <summary>
    /// Sums the monthly heat net of solar for the year by reading through
    /// GetDuurzameWarmteOpwekking twelve times, so each call before the solar step adds twelve
    /// fatal messages.
    /// </summary>
    public double JaarlijkseDuurzameEnergie()
    {
      double EHrensi = 0;
      for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; (int)rmaand <= 11; rmaand++)
      {
        double QHrennsimi = GetDuurzameWarmteOpwekking(rmaand);
        EHrensi = EHrensi + QHrennsimi;
      }
      return EHrensi;
    }
    #endregion

    #endregion


    #region Toegang tot datafuncties

    /// <summary>
    /// The annual values below are plain field reads: they return 0 or stale totals before their
    /// step has run and record no error.
    /// </summary>
    public double GetJaarlijkseBehoefte()
    {
      return this.QHndsian;
    }

    /// <summary>
    /// Returns 0 for an out-of-range month. When the emission step has not run it still returns the
    /// stored value, but first appends a fatal error; the other checked monthly getters below work
    /// the same way.
    /// </summary>
    public double GetWarmteAfgifte(Rekenzone.RekenzoneMaand rmaand)
    {
      double QHemsimi = 0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        QHemsimi = this.QHemsi[i];
      }
      if (!this.afgifteBerekend)
      { // fatale fout: berekening is nog niet gedaan, maar wordt wel gebruikt.
        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
          (int)Gebouw.GebouwFoutNummer.berekening,
          "Interne fout: energie afgifte verwarmingssysteem is nog niet berekend maar wordt wel gebruikt"));
      }
      return QHemsimi;
    }

    public double GetJaarlijkseWarmteAfgifte()
    {
      return this.QHemsian;
    }

    public double GetWarmteDistributie(Rekenzone.RekenzoneMaand rmaand)
    {
      double QHdissimi = 0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        QHdissimi = this.QHdissi[i];
      }
      if (!this.distributieBerekend)
      { // fatale fout: berekening is nog niet gedaan, maar wordt wel gebruikt.
        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
          (int)Gebouw.GebouwFoutNummer.berekening,
          "Interne fout: energie distributie verwarmingssysteem is nog niet berekend maar wordt wel gebruikt"));
      }
      return QHdissimi;
    }

    public double GetJaarlijkseWarmteLBK()
    {
      return this.QHAHUsian;
    }

    public double GetJaarlijkseWarmteDistributie()
    {
      return this.QHdissian;
    }

    public double GetDuurzameWarmteOpwekking(Rekenzone.RekenzoneMaand rmaand)
    {
      double QHdisnrensimi = 0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        QHdisnrensimi = this.QHdisnrensi[i];
      }
      if (!this.distributieDuurzaamBerekend)
      { // fatale fout: berekening is nog niet gedaan, maar wordt wel gebruikt.
        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
          (int)Gebouw.GebouwFoutNummer.berekening,
          "Interne fout: energie duurzame distributie verwarmingssysteem is nog niet berekend maar wordt wel gebruikt"));
      }
      return QHdisnrensimi;
    }

    public double GetJaarlijkseDuurzameEnergie()
    {
      return this.QHrensian;
    }

    public double GetJaarlijkseDuurzameWarmteOpwekking()
    {
      return this.QHdisnrensian;
    }

    public double GetWarmteOpwekking(Rekenzone.RekenzoneMaand rmaand)
    {
      double EHsimi = 0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        EHsimi = this.EHsi[i];
      }
      if (!this.opwekkingBerekend)
      { // fatale fout: berekening is nog niet gedaan, maar wordt wel gebruikt.
        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
          (int)Gebouw.GebouwFoutNummer.berekening,
          "Interne fout: energie opwekking verwarmingssysteem is nog niet berekend maar wordt wel gebruikt"));
      }
      return EHsimi;
    }

    public double GetJaarlijkseWarmteOpwekking()
    {
      return this.EHsian;
    }

    /// <summary>
    /// The auxiliary-energy getters have no step check, so before the auxiliary step they return
    /// zeros without any message.
    /// </summary>
    public double GetHulpEnergieDistributie(Rekenzone.RekenzoneMaand rmaand)
    {
      double WHauxngenmi = 0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        WHauxngenmi = this.WHauxngen[i];
      }
      return WHauxngenmi;
    }

    public double GetHulpEnergieOpwekking(Rekenzone.RekenzoneMaand rmaand)
    {
      double WHauxgenmi = 0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        WHauxgenmi = this.WHauxgen[i];
      }
      return WHauxgenmi;
    }

    public double GetHulpEnergie(Rekenzone.RekenzoneMaand rmaand)
    {
      double WHauximi = 0;
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        WHauximi = this.WHaux[i];
      }
      return WHauximi;
    }

    /// <summary>
    /// EHauxsi, WHaux and EHPan are only written through their public setters; nothing in this
    /// class calculates them.
    /// </summary>
    public double GetJaarlijkseThermischeEnergie()
    {
      return this.EHauxsi;
    }

    public double GetJaarlijkseHulpEnergie()
    {
      return this.WHauxan;
    }

    public double GetJaarlijksePrimaireHulpEnergie()
    {
      return this.WHPauxan;
    }

    public double GetJaarlijksePrimaireEnergie()
    {
      return this.EHPan;
    }

    #endregion

    #region Toekenningsfuncties

    /// <summary>
    /// Each setter ignores a month outside 0 to 11 instead of throwing.
    /// </summary>
    public void SetWarmteAfgifte(Rekenzone.RekenzoneMaand rmaand, double QHemsimi)
    {
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        this.QHemsi[i] = QHemsimi;
      }
    }

    public void SetWarmteDistributie(Rekenzone.RekenzoneMaand rmaand, double QHdissimi)
    {
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        this.QHdissi[i] = QHdissimi;
      }
    }

    public void SetDuurzameWarmteOpwekking(Rekenzone.RekenzoneMaand rmaand, double QHdisnrensimi)
    {
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        this.QHdisnrensi[i] = QHdisnrensimi;
      }
    }

    public void SetWarmteOpwekking(Rekenzone.RekenzoneMaand rmaand, double EHsimi)
    {
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        this.EHsi[i] = EHsimi;
      }
    }

    public void SetHulpEnergieDistributie(Rekenzone.RekenzoneMaand rmaand, double WHauxngenmi)
    {
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        this.WHauxngen[i] = WHauxngenmi;
      }
    }

    public void SetHulpEnergieOpwekking(Rekenzone.RekenzoneMaand rmaand, double WHauxgenmi)
    {
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        this.WHauxgen[i] = WHauxgenmi;
      }
    }

    public void SetHulpEnergie(Rekenzone.RekenzoneMaand rmaand, double WHauxmi)
    {
      int i = (int)rmaand;
      if (i >= 0 && i < 12)
      {
        this.WHaux[i] = WHauxmi;
      }
    }

    public void SetJaarlijkseThermischeEnergie(double EHauxsifi)
    {
      this.EHauxsi = EHauxsifi;
    }

    public void SetJaarlijksePrimaireEnergie(double EHPsian)
    {
      this.EHPan = EHPsian;
    }
    #endregion


    #region Eindresultaten

    // behoefte, afgifte, distributie
    private double QHndsian;   // van rekenzones aan elk verwarmingssysteem gekoppeld
    /// <summary>
    /// Each array has twelve entries, one per month in order from januari (index 0).
    /// </summary>
    private double[] QHemsi;
    private double QHemsian;
    private double[] QHdissi;
    private double QHAHUsian;   // van rekenzones aan elk verwarmingssysteem gekoppeld
    private double QHdissian;
    // zonne-energie
    private double[] QHdisnrensi; // na aftrek zonne-energiesysteem
    private double QHrensian;  // som (maand)
    private double QHdisnrensian; // som (maand), na aftrek zonne-energiesysteem
    // opwekking
    private double[] EHsi;
    /// <summary>
    /// Overall generation efficiency from OpwekkingsRendementEnergiefractie.
    /// </summary>
    private double nHgensitot;
    private double EHsian;
    // hulpenergie en primaire energie
    private double[] WHauxngen;
    private double[] WHauxgen;
    private double[] WHaux;
    private double WHauxsolsi;
    private double EHauxsi;
    private double WHauxan;
    private double WHPauxan;
    private double EHPan;
    // Vergelijking van energiegebruik
    private bool afgifteBerekend;
    private bool distributieBerekend;
    private bool distributieDuurzaamBerekend;
    /// <summary>
    /// True when a non-preferent generator lacks nominal power, which switches shares to
    /// count-based; it is also written to the generic XML.
    /// </summary>
    private bool energiefractieNPaantal;
    private bool opwekkingBerekend;
    /// <summary>
    /// Number of generators with a pilot flame, counted by EnergiegebruikWaakvlam.
    /// </summary>
    private int aantalWaakvlammen;

    #endregion

  }
}
