using IxvoNex;
using Fouten;

namespace EPGberekeningModel
{
/// <summary>
/// Address block of the input model. All fields start as empty strings, so none is null even when
/// its element is absent in the XML.
/// </summary>
internal class AdresGegevens
  {
    /// <summary>
    /// These names are both the XML element names and the names read back, so reading and writing
    /// stay in step.
    /// </summary>
    public class EigenschapNamen
    {
      public const string Adres = "Adres";
      public const string Nummer = "Nummer";
      public const string Toevoeging = "Toevoeging";
      public const string Postcode = "Postcode";
      public const string Plaats = "Plaats";
      public const string Provincie = "Provincie";
      public const string Land = "Land";
    }

    public AdresGegevens()
    {
      adres = "";
      nummer = "";
      toevoeging = "";
      postcode = "";
      plaats = "";
      provincie = "";
      land = "";
    }

    #region XMLSectie

    /// <summary>
    /// Leest met XmlParser de gegevens uit het xml-bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public bool LeesXml()
    {
      // Each element is optional. A missing element leaves the earlier value, which is "" after
      // construction.
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Adres))
      {
        adres = XmlParser.Parser.LeesStringWaardeActieveElement();
      }
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
      {
        nummer = XmlParser.Parser.LeesStringWaardeActieveElement();
      }
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Toevoeging))
      {
        toevoeging = XmlParser.Parser.LeesStringWaardeActieveElement();
      }
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Postcode))
      {
        postcode = XmlParser.Parser.LeesStringWaardeActieveElement();
      }
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Plaats))
      {
        plaats = XmlParser.Parser.LeesStringWaardeActieveElement();
      }
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Provincie))
      {
        provincie = XmlParser.Parser.LeesStringWaardeActieveElement();
      }
      if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Land))
      {
        land = XmlParser.Parser.LeesStringWaardeActieveElement();
      }

      // Success depends only on the global error state, so an error raised elsewhere earlier also
      // makes this return false.
      if (FoutAfhandeling.Instantie.IsFataleFout())
      {
        return false;
      }
      else
      {
        return true;
      }
    }

    /// <summary>
    /// Schrijft met XmlParser de gegevens naar het xml-bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public bool SchrijfXml()
    {
      // All seven elements are always written, empty ones included, in this fixed order.
      XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Adres, adres);
      XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);
      XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Toevoeging, toevoeging);
      XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Postcode, postcode);
      XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Plaats, plaats);
      XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Provincie, provincie);
      XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Land, land);

      if (FoutAfhandeling.Instantie.IsFataleFout())
      {
        return false;
      }
      else
      {
        return true;
      }
    }
    #endregion

    #region Data
    /// <summary>
    /// Attribute wat in het xml-bestand onder 'Adres' staat
    /// </summary>
    public string Adres
    {
      get
      {
        return adres;
      }
      set
      {
        adres = value;
      }
    }
    /// <summary>
    /// Attribute wat in het xml-bestand onder 'Nummer' staat
    /// </summary>
    public string Nummer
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
    /// Attribute wat in het xml-bestand onder 'Toevoeging' staat
    /// </summary>

    public string Toevoeging
    {
      get
      {
        return toevoeging;
      }
      set
      {
        toevoeging = value;
      }
    }
    /// <summary>
    /// Attribute wat in het xml-bestand onder 'Postcode' staat
    /// </summary>
    public string Postcode
    {
      get
      {
        return postcode;
      }
      set
      {
        postcode = value;
      }
    }
    /// <summary>
    /// Attribute wat in het xml-bestand onder 'Plaats' staat
    /// </summary>
    public string Plaats
    {
      get
      {
        return plaats;
      }
      set
      {
        plaats = value;
      }
    }
    /// <summary>
    /// Attribute wat in het xml-bestand onder 'Provincie' staat
    /// </summary>
    public string Provincie
    {
      get
      {
        return provincie;
      }
      set
      {
        provincie = value;
      }
    }
    /// <summary>
    /// Attribute wat in het xml-bestand onder 'Land' staat
    /// </summary>
    public string Land
    {
      get
      {
        return land;
      }
      set
      {
        land = value;
      }
    }
    #endregion

    private string adres;
    private string nummer;
    private string toevoeging;
    private string postcode;
    private string plaats;
    private string provincie;
    private string land;
  }
}
