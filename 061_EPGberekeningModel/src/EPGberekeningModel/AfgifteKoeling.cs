using System.Collections.Generic;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
  /// <summary>
  /// Cooling supply in the input model. The list is never null, but LeesXml fills no systems into
  /// it.
  /// </summary>
  internal class AfgifteKoeling
  {
    public class EigenschapNamen
    {
      public const string AfgifteKoeling = "CoolingSupply";
      public const string AfgifteSystemenKoeling = "CoolingSupplySystems";
    }

    /// <summary>
    /// Default constructor
    /// </summary>
    public AfgifteKoeling()
    {
      lijstAfgifteSystemen = new List<AfgifteSysteemKoeling>();
    }

    #region XMLSectie
    /// <summary>
    /// Leest met de XmlParser de gegevens uit het xml-bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public bool LeesXml()
    {
      // If the element is found it is made active and then at once left again, so the parser ends
      // at the same level either way. No children are read.
      if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.AfgifteKoeling))
      {
        XmlParser.Parser.MaakOuderActief();
      }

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

    /// <summary>
    /// Controleer het model op geldigheid.
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public bool Controle()
    {
      foreach (var afgifteSysteem in lijstAfgifteSystemen)
      {
        afgifteSysteem.Controle();
      }
      
      if (FoutAfhandeling.Instantie.IsFataleFout())
      {
        return false;
      }
      else
      {
        return true;
      }
    }


#region XMLSectie
    /// <summary>
    /// Schrijf met de XmlParser de gegevens naar het xml-bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public bool SchrijfXml()
    {
      // Each successful SchrijfElement steps one level down, so each needs its own
      // MaakOuderActief. The inner call is nested so that the levels stay balanced when the inner
      // element fails.
      if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteKoeling))
      {
        if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSystemenKoeling))
        {
          // An empty list still writes an empty CoolingSupplySystems element.
          foreach (var afgifteSysteem in lijstAfgifteSystemen)
          {
            // The return value of each system is ignored. Failure shows only through the global
            // fatal-error check below.
            afgifteSysteem.SchrijfXml();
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
#endregion

    /// <summary>
    /// Getter geeft de lijst met afgifte systemen
    /// </summary>
    public List<AfgifteSysteemKoeling> AfgifteSystemen
    {
      get
      {
        return lijstAfgifteSystemen;
      }
    }


    List<AfgifteSysteemKoeling> lijstAfgifteSystemen;
  }
}
