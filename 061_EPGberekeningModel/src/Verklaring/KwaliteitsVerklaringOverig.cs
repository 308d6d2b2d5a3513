/*
 * Holds one quality declaration of a miscellaneous kind, where Type selects a single number: one
 * of three efficiencies (Afgiftevw, Wtwrendement, Rendementdwtw), EnergieAfgifteUitgang,
 * NaverwarmerBijdrage, OpbrengstFactor or PiekVermogen. The constructor reads that number from the
 * shared XmlParser.Parser. The three overrides write it back as a named XML element, as a generic
 * Waarde element with a naam label, or as a formatted text line. The three efficiency types share
 * the Rendement property and are told apart only by element names and labels. Success is reported
 * from FoutAfhandeling.Instantie's fatal-error state.
 */
using System.IO;
using System.Globalization;
using Fouten;
using IxvoNex;
using EPGberekeningModel;

namespace Verklaring
{
  public class KwaliteitsVerklaringOverig : KwaliteitsVerklaring
  {
    /// <summary>
    /// Nothing is zeroed first, so properties outside the Type's case keep the language default of
    /// 0.0. A Type with no case reads nothing from the parser.
    /// </summary>
    public KwaliteitsVerklaringOverig(KwaliteitsVerklaring.TypeKwaliteitsVerklaring typeVerklaring) : base(typeVerklaring)
    {
	  switch (Type)
      {
        case TypeKwaliteitsVerklaring.Afgiftevw:
        case TypeKwaliteitsVerklaring.Wtwrendement:
          Rendement = IxvoNex.XmlParser.Parser.LeesDouble("Rendement");
          break;
        // Rendementdwtw stores its value in the same Rendement property but reads it under the
        // element name ThermischRendement. SchrijfDataXml writes it back under that same name.
        case TypeKwaliteitsVerklaring.Rendementdwtw:
          Rendement = IxvoNex.XmlParser.Parser.LeesDouble("ThermischRendement");
          break;
        case TypeKwaliteitsVerklaring.Energieafgifte:
          EnergieAfgifteUitgang= IxvoNex.XmlParser.Parser.LeesDouble("EnergieafgifteUitgang");
          break;
        case TypeKwaliteitsVerklaring.Naverwarmerbijdrage:
          NaverwarmerBijdrage = IxvoNex.XmlParser.Parser.LeesDouble("NaverwarmerBijdrage");
    	  break;
        case TypeKwaliteitsVerklaring.Opbrengstfactor:
          OpbrengstFactor = IxvoNex.XmlParser.Parser.LeesDouble("OpbrengstFactor");
    	  break;
        case TypeKwaliteitsVerklaring.Piekvermogen:
          PiekVermogen = IxvoNex.XmlParser.Parser.LeesDouble("PiekVermogen");
          break;    	
      }
    }


    /// <summary>
    /// Schrijft de waarden naar als xml
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public override bool SchrijfDataXml()
    {
      // Element names here match those read in the constructor, so Afgiftevw and Wtwrendement both
      // write Rendement, while Rendementdwtw writes ThermischRendement. A Type without a case
      // writes nothing.
      switch (Type)
      {
        case TypeKwaliteitsVerklaring.Afgiftevw:
        case TypeKwaliteitsVerklaring.Wtwrendement:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Rendement", Rendement);
          break;
        case TypeKwaliteitsVerklaring.Rendementdwtw:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ThermischRendement", Rendement);
          break;
        case TypeKwaliteitsVerklaring.Energieafgifte:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieafgifteUitgang", EnergieAfgifteUitgang);
          break;
        case TypeKwaliteitsVerklaring.Naverwarmerbijdrage:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("NaverwarmerBijdrage", NaverwarmerBijdrage);
          break;
        case TypeKwaliteitsVerklaring.Opbrengstfactor:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("OpbrengstFactor", OpbrengstFactor);
          break;
        case TypeKwaliteitsVerklaring.Piekvermogen:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("PiekVermogen", PiekVermogen);
          break;
      }
      
      // The result comes from the shared FoutAfhandeling state after the write, not from the write
      // call's own outcome.
      return !FoutAfhandeling.Instantie.IsFataleFout();
    }

    
    /// <summary>
    /// Schrijft de waarden van de kwaliteitsverklaring in een generieke xml bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public override bool SchrijfDataGeneriekeXml()
    {
      // Here each efficiency type gets its own naam label, so the three types that share Rendement
      // can still be told apart in the generic output.
      switch (Type)
      {
        case TypeKwaliteitsVerklaring.Afgiftevw:
          IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "afgifterendement", Rendement);
          break;
        case TypeKwaliteitsVerklaring.Wtwrendement:
          IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "wtw rendement", Rendement);
          break;
        case TypeKwaliteitsVerklaring.Rendementdwtw:
          IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "dwtw rendement", Rendement);
          break;
        case TypeKwaliteitsVerklaring.Energieafgifte:
          IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "energieafgifte bij de uitgang", EnergieAfgifteUitgang);
          break;
        case TypeKwaliteitsVerklaring.Naverwarmerbijdrage:
          IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "naverwarmerbijdrage warmteopslag", NaverwarmerBijdrage);
          break;
        case TypeKwaliteitsVerklaring.Opbrengstfactor:
          IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "opbrengstfactor", OpbrengstFactor);
          break;
        case TypeKwaliteitsVerklaring.Piekvermogen:
          XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "piekvermogen", PiekVermogen);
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
      // A Type without a case writes only the header and the open Type line, which the closing
      // WriteLine ends.
      switch (Type)
      {
        case TypeKwaliteitsVerklaring.Afgiftevw:
		  writer.WriteLine("afgifterendement verwarming");
          writer.WriteLine("  Rendement                 : {0}", string.Format(culture, "{0,6:N3}", Rendement));
          break;
        case TypeKwaliteitsVerklaring.Wtwrendement:
          writer.WriteLine("rendement WTW");
          writer.WriteLine("  Rendement                 : {0}", string.Format(culture, "{0,6:N3}", Rendement));
          break;
        case TypeKwaliteitsVerklaring.Rendementdwtw:
          writer.WriteLine("rendement DWTW");
          writer.WriteLine("  Rendement                 : {0}", string.Format(culture, "{0,6:N3}", Rendement));
          break;
        case TypeKwaliteitsVerklaring.Energieafgifte:
		  writer.WriteLine("energieafgifte bij uitgang zonne-energiesysteem");
		  // "#0" rounds to a whole number with no group separator, so 1234.6 prints as 1235,
		  // followed by the MJ unit.
		  writer.WriteLine("  Energieafgifte uitgang    : {0} MJ", EnergieAfgifteUitgang.ToString("#0", culture));
          break;
        case TypeKwaliteitsVerklaring.Naverwarmerbijdrage:
		  writer.WriteLine("naverwarmerbijdrage aan de warmteopslag");
		  writer.WriteLine("  Naverwarmerbijdrage       : {0} MJ", NaverwarmerBijdrage.ToString("#0", culture));
          break;
        case TypeKwaliteitsVerklaring.Opbrengstfactor:
  		  writer.WriteLine("opbrengstfactor zonnestroomsysteem");
		  // {0,5:N2} rounds to two decimals, right-aligned in five characters, so 0.8 prints as "
		  // 0.80", with the separator taken from the culture.
		  writer.WriteLine("  Opbrengstfactor           : {0}", string.Format(culture, "{0,5:N2}", OpbrengstFactor));
          break;
        case TypeKwaliteitsVerklaring.Piekvermogen:
  		  writer.WriteLine("piekvermogen zonnestroompaneel");
          // Uses two decimals but a six-character field, so 120 prints as "120.00" and exactly
          // fills it.
          writer.WriteLine("  Piekvermogen              : {0} W/m2", string.Format(culture, "{0,6:N2}", PiekVermogen));
          break;
      }
      writer.WriteLine();

      return !FoutAfhandeling.Instantie.IsFataleFout();
    }

     
    /// <summary>
    /// Shared by Afgiftevw, Wtwrendement and Rendementdwtw. In this class only the constructor sets
    /// it, through the private setter.
    /// </summary>
    public double Rendement
    {
      get;
      private set;
    }
    
    /// <summary>
    /// Printed in the text output as a whole number of MJ, while the XML outputs write the
    /// unrounded value.
    /// </summary>
    public double EnergieAfgifteUitgang
    {
      get;
      private set;
    }
    
    public double NaverwarmerBijdrage
    {
      get;
      private set;
    }
    
    public double OpbrengstFactor
    {
      get;
      private set;
    }
    
    public double PiekVermogen
    {
      get;
      private set;
    }
    
  }
}
