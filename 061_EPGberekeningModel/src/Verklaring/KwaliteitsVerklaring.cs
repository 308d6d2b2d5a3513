/*
 * Defines the abstract base for quality declarations: it numbers each new one from the size of the
 * shared KwaliteitsVerklaringen list, derives the post and output kind from the declaration type,
 * and writes the common part of three outputs. Controle must run before SchrijfXml, because Post
 * and TypeUitvoer are only mapped there and otherwise stay Nvt. SchrijfXml and SchrijfGeneriekeXml
 * open an XML element and write the shared fields. They then hand over to the virtual
 * SchrijfDataXml or SchrijfDataGeneriekeXml for the type-specific values, and step back to the
 * parent element. Each of these steps reports success as the absence of a fatal error in
 * FoutAfhandeling.
 */
namespace Verklaring
{
  using System;
  using System.Globalization;
  using System.IO;
  using System.Linq;

  using Fouten;
  using IxvoNex;

  /// <summary>
  /// Subclasses pass the declaration type to the constructor and override the three virtual
  /// writers; the base versions write nothing and return false.
  /// </summary>
  public abstract class KwaliteitsVerklaring
  {
    protected KwaliteitsVerklaring(KwaliteitsVerklaring.TypeKwaliteitsVerklaring typekv)
    {
      // The number is one more than the count in the shared list at the moment of construction,
      // e.g. with 3 declarations already listed this one gets 4; the constructor itself does not
      // add this instance to the list.
      this.Nummer = KwaliteitsVerklaringen.Lijst.Verklaringen.Count() + 1;
      // Text fields start empty rather than null, so the empty-title test in Controle can fill in
      // a default and the writers get a string.
      this.Titel = string.Empty;
      this.Documentnummer = string.Empty;
      this.GeldigTot = string.Empty;
      this.Uitgever = string.Empty;
      this.Url = string.Empty;
      this.Opmerkingen = string.Empty;
      this.Type = typekv;
      // Post and TypeUitvoer stay Nvt until Controle maps them from Type.
      this.Post = PostKwaliteitsverklaring.Nvt;
      this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Nvt;
    }

    public int Nummer { get; set; }

    public string Titel { get; set; }

    public string Documentnummer { get; set; }

    public string GeldigTot { get; set; }

    public string Uitgever { get; set; }

    public string Url { get; set; }

    public string Opmerkingen { get; set; }

    /// <summary>
    /// Fixed by the constructor argument; only a subclass could change it afterwards.
    /// </summary>
    public TypeKwaliteitsVerklaring Type { get; protected set; }

    /// <summary>
    /// Only the constructor and Controle assign this, through the private setter.
    /// </summary>
    public PostKwaliteitsverklaring Post { get; private set; }

    public TypeUitvoerKwaliteitsVerklaring TypeUitvoer { get; private set; }
    
    /// <summary>
    /// Maps Type to a post and output kind and fills a default title; the result reflects the
    /// global error state in FoutAfhandeling rather than a test of this declaration's values.
    /// </summary>
    public bool Controle()
    {
      // Nvt, or any value not listed, matches no case and leaves Post and TypeUitvoer at Nvt.
      switch (this.Type)
      {
        case TypeKwaliteitsVerklaring.Rendementvw:
          this.Post = PostKwaliteitsverklaring.Verwarming;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Rendement;
          break;
        case TypeKwaliteitsVerklaring.Rendementtw:
          this.Post = PostKwaliteitsverklaring.Tapwater;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Rendement;
          break;
        case TypeKwaliteitsVerklaring.Rendementkl:
          this.Post = PostKwaliteitsverklaring.Koeling;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Rendement;
          break;
        case TypeKwaliteitsVerklaring.Fractievw:
          this.Post = PostKwaliteitsverklaring.Verwarming;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Fractie;
          break;
        case TypeKwaliteitsVerklaring.Fractietw:
          this.Post = PostKwaliteitsverklaring.Tapwater;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Fractie;
          break;
        case TypeKwaliteitsVerklaring.Hulpenvw:
          this.Post = PostKwaliteitsverklaring.Verwarming;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Hulpenergie;
          break;
        case TypeKwaliteitsVerklaring.HulpenvwbijlageC:
          this.Post = PostKwaliteitsverklaring.Verwarming;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.HulpenergieC;
          break;
        case TypeKwaliteitsVerklaring.Omzgetalvw:
          this.Post = PostKwaliteitsverklaring.Verwarming;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Omzgetal;
          break;
        case TypeKwaliteitsVerklaring.Omzgetaltw:
          this.Post = PostKwaliteitsverklaring.Tapwater;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Omzgetal;
          break;
        // The electric and thermal cooling types map to the same post and output kind, so only
        // Type tells them apart.
        case TypeKwaliteitsVerklaring.OmzgetalklE:
          this.Post = PostKwaliteitsverklaring.Koeling;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Omzgetal;
          break;
        case TypeKwaliteitsVerklaring.OmzgetalklT:
          this.Post = PostKwaliteitsverklaring.Koeling;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Omzgetal;
          break;
        case TypeKwaliteitsVerklaring.Afgiftevw:
          this.Post = PostKwaliteitsverklaring.Verwarming;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Afgifterendement;
          break;
        case TypeKwaliteitsVerklaring.Energieafgifte:
          this.Post = PostKwaliteitsverklaring.Zonnewarmte;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Energieafgifte;
          break;
        case TypeKwaliteitsVerklaring.Naverwarmerbijdrage:
          this.Post = PostKwaliteitsverklaring.Zonnewarmte;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Naverwarmerbijdrage;
          break;
        // Heat recovery efficiency is reported under the Ventilatie post with the same Rendement
        // output kind used for the generation efficiencies.
        case TypeKwaliteitsVerklaring.Wtwrendement:
          this.Post = PostKwaliteitsverklaring.Ventilatie;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Rendement;
          break;
        case TypeKwaliteitsVerklaring.Wtwcorrectie:
          this.Post = PostKwaliteitsverklaring.Ventilatie;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Wtwcorrectie;
          break;
        case TypeKwaliteitsVerklaring.Rendementdwtw:
          this.Post = PostKwaliteitsverklaring.Tapwater;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Rendementdwtw;
          break;
        case TypeKwaliteitsVerklaring.Opbrengstfactor:
          this.Post = PostKwaliteitsverklaring.Zonnewarmte;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Opbrengstfactor;
          break;
        case TypeKwaliteitsVerklaring.Piekvermogen:
          this.Post = PostKwaliteitsverklaring.Zonnestroom;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Piekvermogen;
          break;
        case TypeKwaliteitsVerklaring.Terugregeling:
          this.Post = PostKwaliteitsverklaring.Ventilatie;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Terugregeling;
          break;
        case TypeKwaliteitsVerklaring.Recirculatie:
          this.Post = PostKwaliteitsverklaring.Ventilatie;
          this.TypeUitvoer = TypeUitvoerKwaliteitsVerklaring.Recirculatie;
          break;
      }

      // A title set by the caller is kept; only an empty one gets the default text for the type,
      // and Nvt leaves it empty.
      if (this.Titel == string.Empty)
      {
        switch (this.Type)
        {
          case TypeKwaliteitsVerklaring.Rendementvw:
            this.Titel = "Opwekkingsrendement verwarming";
            break;
          case TypeKwaliteitsVerklaring.Fractievw:
            this.Titel = "Energiefractie verwarming";
            break;
          case TypeKwaliteitsVerklaring.Omzgetalvw:
            this.Titel = "Omzettingsgetallen verwarming";
            break;
          case TypeKwaliteitsVerklaring.Afgiftevw:
            this.Titel = "Afgifterendement verwarming";
            break;
          case TypeKwaliteitsVerklaring.Hulpenvw:
          // Both auxiliary energy types share one default title.
          case TypeKwaliteitsVerklaring.HulpenvwbijlageC:
            this.Titel = "Hulpenergiegebruik verwarming";
            break;
          case TypeKwaliteitsVerklaring.Rendementtw:
            this.Titel = "Opwekkingsrendement warm tapwater";
            break;
          case TypeKwaliteitsVerklaring.Fractietw:
            this.Titel = "Energiefractie warm tapwater";
            break;
          case TypeKwaliteitsVerklaring.Omzgetaltw:
            this.Titel = "Omzettingsgetallen warm tapwater";
            break;
          case TypeKwaliteitsVerklaring.Rendementkl:
            this.Titel = "Opwekkingsrendement koeling";
            break;
          case TypeKwaliteitsVerklaring.OmzgetalklE:
            this.Titel = "Omzettingsgetal elektrisch koeling";
            break;
          case TypeKwaliteitsVerklaring.OmzgetalklT:
            this.Titel = "Omzettingsgetal thermisch koeling";
            break;
          case TypeKwaliteitsVerklaring.Energieafgifte:
            this.Titel = "Energieafgifte bij uitgang zonne-energiesysteem";
            break;
          case TypeKwaliteitsVerklaring.Naverwarmerbijdrage:
            this.Titel = "Naverwarmerbijdrage aan de warmteopslag";
            break;
          case TypeKwaliteitsVerklaring.Wtwrendement:
            this.Titel = "Rendement WTW";
            break;
          case TypeKwaliteitsVerklaring.Wtwcorrectie:
            this.Titel = "Praktijkrendementscorrectiefactor WTW";
            break;
          case TypeKwaliteitsVerklaring.Rendementdwtw:
            this.Titel = "Rendement DWTW";
            break;
          case TypeKwaliteitsVerklaring.Opbrengstfactor:
            this.Titel = "Opbrengstfactor zonnestroomsysteem";
            break;
          case TypeKwaliteitsVerklaring.Piekvermogen:
            this.Titel = "Piekvermogen zonnestroompaneel";
            break;
          case TypeKwaliteitsVerklaring.Terugregeling:
            this.Titel = "Terugregeling luchtvolumestroom";
            break;
          case TypeKwaliteitsVerklaring.Recirculatie:
            this.Titel = "Recirculatie van retourlucht";
            break;
        }
      }

      return FoutAfhandeling.Instantie.IsFataleFout() == false;
    }

    /// <summary>
    /// Writes Nummer, then the subclass values, then Post and TypeUitvoer inside one
    /// KwaliteitsVerklaring element; if that element cannot be opened, nothing is written.
    /// </summary>
    public bool SchrijfXml()
    {
      if (XmlParser.Parser.SchrijfElement(KwaliteitsVerklaring.EigenschapNamen.KwaliteitsVerklaring))
      {
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.Nummer, this.Nummer);

        // The subclass writes its values into the element just opened; its return value is not
        // checked here, so errors surface only through FoutAfhandeling.
        this.SchrijfDataXml();

        // Enums are written as their numeric position, so Nvt goes out as 0 when Controle has not
        // run.
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.Post, (int)this.Post);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.TypeUitvoer, (int)this.TypeUitvoer);

        // Steps the parser back to the parent, pairing with the SchrijfElement above, so the next
        // sibling lands at the right level.
        XmlParser.Parser.MaakOuderActief();
      }

      return FoutAfhandeling.Instantie.IsFataleFout() == false;
    }

    public virtual bool SchrijfDataXml()
    {
      return false;
    }

    /// <summary>
    /// Writes the generic form: an Id attribute, the descriptive text fields, and a nested Waardes
    /// element holding the subclass values.
    /// </summary>
    public bool SchrijfGeneriekeXml()
    {
      if (XmlParser.Parser.SchrijfElement("Kwaliteitsverklaring"))
      {
        // The invariant culture keeps the Id free of culture-specific digit grouping.
        XmlParser.Parser.VoegAttribuutToe(KwaliteitsVerklaring.EigenschapNamen.Id, this.Nummer.ToString(CultureInfo.InvariantCulture));

        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(KwaliteitsVerklaring.EigenschapNamen.Titel, this.Titel);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(KwaliteitsVerklaring.EigenschapNamen.Documentnummer, this.Documentnummer);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(KwaliteitsVerklaring.EigenschapNamen.GeldigTot, this.GeldigTot);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(KwaliteitsVerklaring.EigenschapNamen.Uitgever, this.Uitgever);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(KwaliteitsVerklaring.EigenschapNamen.Url, this.Url);
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(KwaliteitsVerklaring.EigenschapNamen.Opmerkingen, this.Opmerkingen);

        if (XmlParser.Parser.SchrijfElement(KwaliteitsVerklaring.EigenschapNamen.Waardes))
        {
          this.SchrijfDataGeneriekeXml();

          XmlParser.Parser.MaakOuderActief();
        }

        // Closes the outer element; the call inside the inner block closed Waardes, so each
        // MaakOuderActief pairs with a SchrijfElement that succeeded.
        XmlParser.Parser.MaakOuderActief();
      }

      return FoutAfhandeling.Instantie.IsFataleFout() == false;
    }

    public virtual bool SchrijfDataGeneriekeXml()
    {
      return false;
    }

    /// <summary>
    /// The base version writes nothing to the writer and returns false.
    /// </summary>
    public virtual bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture)
    {
      return false;
    }

    /// <summary>
    /// Declaration types chosen by subclasses; Nvt is the first member and gets no post, output
    /// kind or title in Controle.
    /// </summary>
    public enum TypeKwaliteitsVerklaring
    {
      Nvt,
      Rendementvw,
      Fractievw,
      Omzgetalvw,
      Afgiftevw,
      Hulpenvw,
      HulpenvwbijlageC,
      Rendementtw,
      Fractietw,
      Omzgetaltw,
      Rendementkl,
      OmzgetalklE,
      OmzgetalklT,
      Energieafgifte,
      Naverwarmerbijdrage,
      Wtwrendement,
      Wtwcorrectie,
      Rendementdwtw,
      Opbrengstfactor,
      Piekvermogen,
      Terugregeling,
      Recirculatie
    }

    public enum TypeOpwekkerKwaliteitsVerklaring
    {
      Nvt,
      Ketel,
      Warmtepomp,
      Luchtwaterwarmtepomp,
      Wkk,
      Microwkk,
      Elektroboiler,
      Gasboiler,
      Externelevering,
      Keukengeiser,
      Compressie,
      Absorptie,
      Koudeopslag,
      Dauwpunt,
      Split,
      Overig
    }

    /// <summary>
    /// SchrijfXml writes this as an integer, so the declaration order fixes the output numbers (Nvt
    /// 0, Verwarming 1 up to Zonnewarmte 6), and reordering changes the XML.
    /// </summary>
    public enum PostKwaliteitsverklaring
    {
      Nvt,
      Verwarming,
      Tapwater,
      Koeling,
      Ventilatie,
      Zonnestroom,
      Zonnewarmte
    }

    /// <summary>
    /// Also written as its integer position by SchrijfXml, so members must keep their order.
    /// </summary>
    public enum TypeUitvoerKwaliteitsVerklaring
    {
      Nvt,
      Rendement,
      Fractie,
      Omzgetal,
      Hulpenergie,
      HulpenergieC,
      Energieafgifte,
      Naverwarmerbijdrage,
      Wtwcorrectie,
      Rendementdwtw,
      Opbrengstfactor,
      Piekvermogen,
      Afgifterendement,
      Terugregeling,
      Recirculatie
    }

    /// <summary>
    /// Element and attribute names used for reading and writing; the string, not the constant's
    /// name, appears in the XML, e.g. Url is "URL" and Terugregel is "PercTerugregel".
    /// </summary>
    public class EigenschapNamen
    {
      public const string KwaliteitsVerklaring = "KwaliteitsVerklaring";
      public const string Nummer = "Nummer";
      public const string Codering = "Codering";
      public const string Omschrijving = "Omschrijving";
      public const string Fabrikant = "Fabrikant";
      public const string Rendement = "Rendement";
      public const string EnergieFractie = "EnergieFractie";
      public const string ThermischOmzettingsGetal = "ThermischOmzettingsGetal";
      public const string ElektrischOmzettingsGetal = "ElektrischOmzettingsGetal";
      public const string EnergieafgifteUitgang = "EnergieafgifteUitgang";
      public const string NaverwarmerBijdrage = "NaverwarmerBijdrage";
      public const string ThermischRendement = "ThermischRendement";
      public const string Opbrengstfactor = "OpbrengstFactor";
      public const string PiekVermogen = "PiekVermogen";
      public const string ElektrischeHulpEnergie = "ElektrischeHulpEnergie";
      public const string ConstanteA = "ConstanteA";
      public const string ConstanteB = "ConstanteB";
      public const string ConstanteC = "ConstanteC";
      public const string Bnom = "Bnom";
      public const string Terugregel = "PercTerugregel";
      public const string Recirculatie = "PercRecirculatie";
      public const string Id = "Id";
      public const string Titel = "Titel";
      public const string Documentnummer = "Documentnummer";
      public const string GeldigTot = "GeldigTot";
      public const string Uitgever = "Uitgever";
      public const string Url = "URL";
      public const string Opmerkingen = "Opmerkingen";
      public const string Waardes = "Waardes";
      public const string Waarde = "Waarde";
      public const string Naam = "naam";
      public const string Post = "Post";
      public const string TypeUitvoer = "TypeUitvoer";
      public const string TypeOpwekker = "TypeOpwekker";
    }
  }
}
