using System.IO;
using System.Globalization;
using Fouten;
using IxvoNex;
using EPGberekeningModel;

namespace Verklaring
{
  /// <summary>
  /// Air flow declaration. The constructor reads nothing from XML, so PercTerugregeling and
  /// PercRecirculatie have to be set through their public setters before writing.
  /// </summary>
  public class KwaliteitsVerklaringVolumestroom : KwaliteitsVerklaring
  {
    public KwaliteitsVerklaringVolumestroom(KwaliteitsVerklaring.TypeKwaliteitsVerklaring typeVerklaring) : base(typeVerklaring)
    {
    }



    /// <summary>
    /// Schrijf de waarden naar het xml-bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public override bool SchrijfDataXml()
    {
      switch (Type)
      {
      case TypeKwaliteitsVerklaring.Terugregeling:
        // The element name PercTerugregel differs from the property name PercTerugregeling.
        // Readers of the file depend on this name.
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PercTerugregel", PercTerugregeling);
        break;
      case TypeKwaliteitsVerklaring.Recirculatie:
        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PercRecirculatie", PercRecirculatie);
        break;
      }  
      return !FoutAfhandeling.Instantie.IsFataleFout();
    }
    
    
    /// <summary>
    /// Schrijft de waarden van de kwaliteitsverklaring in een generieke xml bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public override bool SchrijfDataGeneriekeXml()
    {
      switch (Type)
      {
      case TypeKwaliteitsVerklaring.Terugregeling:
        IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "terugregeling tot percentage", PercTerugregeling);
        break;
      case TypeKwaliteitsVerklaring.Recirculatie:
        IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "percentage recirculatie", PercRecirculatie);
        break;
      } 
      return !FoutAfhandeling.Instantie.IsFataleFout();
    }


    /// <summary>
    /// Schrijf de waarden van de kwaliteitsverklaring naar een tekstbestand.
    /// </summary>
    /// <param name="writer">het writer object dat gebruikt wordt om de uitvoer naar te schrijven</param>
    /// <param name="culture">de uitvoert wordt in deze culture opgemaakt</param>
    /// <returns>true als geslaagd anders false</returns>    
    public override bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture)
    {
      writer.WriteLine("Kwaliteitsverklaring");
      writer.Write("  Type                      : ");
      switch (Type)
      {
        case TypeKwaliteitsVerklaring.Terugregeling:
          writer.WriteLine("terugregeling luchtvolumestroom");
		  // The rounded percentage is right-aligned in 3 characters, for example 7.4 becomes "  7
		  // %".
		  writer.WriteLine("  Terugregeling tot         : {0,3} %", PercTerugregeling.ToString("#0", culture));
          break;
        case TypeKwaliteitsVerklaring.Recirculatie:
          writer.WriteLine("recirculatie van retourlucht");
		  writer.WriteLine("  Percentage retourlucht    : {0,3} %", PercRecirculatie.ToString("#0", culture));
          break;
      }
      writer.WriteLine();
      
      return !FoutAfhandeling.Instantie.IsFataleFout();
    }
    
    
    
    
    public double PercTerugregeling
    {
      get;
      set; 
    }
    
    public double PercRecirculatie
    {
      get;
      set; 
    }
  }
}
