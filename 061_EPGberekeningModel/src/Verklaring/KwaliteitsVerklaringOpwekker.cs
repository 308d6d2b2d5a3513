/*
 * Holds one quality declaration for a generator, where Type decides which of four numbers apply:
 * an efficiency, an energy fraction, or a thermal and/or electrical conversion number. The
 * constructor reads the applicable numbers from the shared XmlParser.Parser. The three overrides
 * write the same numbers back out as named XML elements, as generic Waarde elements labelled by a
 * naam attribute, or as aligned text lines. Every member uses the same Type grouping: OmzgetalklE
 * and OmzgetalklT each handle only their own half of the conversion pair, while Omzgetalvw and
 * Omzgetaltw handle both. Each method reports success by asking FoutAfhandeling.Instantie whether
 * a fatal error is present.
 */
using System.IO;
using System.Globalization;
using Fouten;
using IxvoNex;
using EPGberekeningModel;

namespace Verklaring
{
  public class KwaliteitsVerklaringOpwekker : KwaliteitsVerklaring
  {
    /// <summary>
    /// All four numbers are set to 0.0 before the switch, and only the matching branch reads from
    /// the parser, so numbers that do not apply to the Type stay at zero. Construction reads from
    /// the shared parser, so its result depends on the parser's state at the moment the object is
    /// created.
    /// </summary>
    public KwaliteitsVerklaringOpwekker(KwaliteitsVerklaring.TypeKwaliteitsVerklaring typeVerklaring,
      KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring typeOpwekker) : base(typeVerklaring)
    {
      Rendement = 0.0;
      EnergieFractie = 0.0;
      ThermischOmzettingsGetal = 0.0;
      ElektrischOmzettingsGetal = 0.0;
      TypeOpwekker = typeOpwekker;
            
      // A Type outside these groups reaches the default case, reads nothing and keeps all four
      // numbers at zero.
      switch (Type)
      { 
        case TypeKwaliteitsVerklaring.Rendementvw:
        case TypeKwaliteitsVerklaring.Rendementtw:
        case TypeKwaliteitsVerklaring.Rendementkl:
          Rendement = IxvoNex.XmlParser.Parser.LeesDouble("Rendement");
          break;
        case TypeKwaliteitsVerklaring.Fractievw:
        case TypeKwaliteitsVerklaring.Fractietw: 
          EnergieFractie = IxvoNex.XmlParser.Parser.LeesDouble("EnergieFractie");
          break;
        case TypeKwaliteitsVerklaring.Omzgetalvw:
        case TypeKwaliteitsVerklaring.Omzgetaltw:
        case TypeKwaliteitsVerklaring.OmzgetalklE:
        case TypeKwaliteitsVerklaring.OmzgetalklT:
          // The two tests split the pair by exclusion. For example, OmzgetalklE fails this test
          // and reads only the electrical number, while OmzgetalklT reads only the thermal one.
          // Omzgetalvw and Omzgetaltw pass both tests and read both numbers.
          if (Type != TypeKwaliteitsVerklaring.OmzgetalklE)
          {
            ThermischOmzettingsGetal = IxvoNex.XmlParser.Parser.LeesDouble("ThermischOmzettingsGetal");
          }
          if (Type != TypeKwaliteitsVerklaring.OmzgetalklT)
          {
            ElektrischOmzettingsGetal  = IxvoNex.XmlParser.Parser.LeesDouble("ElektrischOmzettingsGetal");
          }
    	  break;
        default:
          break;
      }
    }
    

    /// <summary>
    /// Schrijf de waarden naar het xml-bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public override bool SchrijfDataXml()
    {
      // TypeOpwekker is written as its integer value before the switch, for every Type. A Type
      // with no case therefore still produces this one element.
      XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("TypeOpwekker", (int)TypeOpwekker);
      
      switch (Type)
      {
        case TypeKwaliteitsVerklaring.Rendementvw:
        case TypeKwaliteitsVerklaring.Rendementtw:
        case TypeKwaliteitsVerklaring.Rendementkl:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Rendement", Rendement);
          break;
        case TypeKwaliteitsVerklaring.Fractievw:
        case TypeKwaliteitsVerklaring.Fractietw: 
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieFractie", EnergieFractie);
          break;
        case TypeKwaliteitsVerklaring.Omzgetalvw:
        case TypeKwaliteitsVerklaring.Omzgetaltw:
        case TypeKwaliteitsVerklaring.OmzgetalklE:
        case TypeKwaliteitsVerklaring.OmzgetalklT:
          // Uses the same exclusion and the same element names as the constructor, so each cooling
          // conversion type writes only the number it read.
          if (Type != TypeKwaliteitsVerklaring.OmzgetalklE)
          {
            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ThermischOmzettingsGetal", ThermischOmzettingsGetal);
          }
          if (Type != TypeKwaliteitsVerklaring.OmzgetalklT)
          {
            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("ElektrischOmzettingsGetal", ElektrischOmzettingsGetal);
          }
          break;
      }
      
      // The result comes from the shared FoutAfhandeling state after the writes, not from values
      // returned by the write calls themselves.
      return !FoutAfhandeling.Instantie.IsFataleFout();
    }


    /// <summary>
    /// Schrijft de waarden van de kwaliteitsverklaring in een generieke xml bestand
    /// </summary>
    /// <returns>true als geslaagd anders false</returns>
    public override bool SchrijfDataGeneriekeXml()
    {
      // Unlike SchrijfDataXml, this form leaves out TypeOpwekker and names each number through the
      // naam attribute of a Waarde element. For Omzgetalvw and Omzgetaltw, two Waarde elements are
      // written one after the other.
      switch (Type)
      {
        case TypeKwaliteitsVerklaring.Rendementvw:
        case TypeKwaliteitsVerklaring.Rendementtw:
        case TypeKwaliteitsVerklaring.Rendementkl:
          IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "opwekkingsrendement", Rendement);
          break;
        case TypeKwaliteitsVerklaring.Fractievw:
        case TypeKwaliteitsVerklaring.Fractietw:           
          IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "energiefractie", EnergieFractie);
          break;
        case TypeKwaliteitsVerklaring.Omzgetalvw:
        case TypeKwaliteitsVerklaring.Omzgetaltw:
        case TypeKwaliteitsVerklaring.OmzgetalklE:
        case TypeKwaliteitsVerklaring.OmzgetalklT:
          if (Type != TypeKwaliteitsVerklaring.OmzgetalklE)
          {
            IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "thermisch omzettingsgetal", ThermischOmzettingsGetal);
          }
          if (Type != TypeKwaliteitsVerklaring.OmzgetalklT)
          {
            IxvoNex.XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie("Waarde", "naam", "elektrisch omzettingsgetal", ElektrischOmzettingsGetal);
          }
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
      // The first switch writes the Type label, plus the number for efficiency and fraction types.
      // Conversion types get only their label here; their numbers come from the second switch. A
      // Type with no case leaves the Type line open until the final WriteLine ends it.
      switch (Type)
      {
        case TypeKwaliteitsVerklaring.Rendementvw:
          writer.WriteLine("rendement opwekker verwarming");
          // {0,6:N3} formats with three decimals, right-aligned in six characters, using the
          // culture's separators. So 0.9 becomes " 0.900" under the invariant culture. Wider
          // values such as 1234.5 are not cut off; they simply overflow the six characters.
          writer.WriteLine("  Rendement                 : {0}", string.Format(culture, "{0,6:N3}", Rendement));
          break;

        case TypeKwaliteitsVerklaring.Rendementtw:
          writer.WriteLine("rendement opwekker warm tapwater");
          writer.WriteLine("  Rendement                 : {0}", string.Format(culture, "{0,6:N3}", Rendement));
          break;

        case TypeKwaliteitsVerklaring.Rendementkl:
          writer.WriteLine("rendement opwekker koeling");
          writer.WriteLine("  Rendement                 : {0}", string.Format(culture, "{0,6:N3}", Rendement));
           break;

        case TypeKwaliteitsVerklaring.Fractievw:
          writer.WriteLine("energiefractie opwekker verwarming");
          writer.WriteLine("  Energiefractie            : {0}", string.Format(culture, "{0,6:N3}", EnergieFractie));
          break;

        case TypeKwaliteitsVerklaring.Fractietw:
          writer.WriteLine("energiefractie opwekker warm tapwater");
          writer.WriteLine("  Energiefractie            : {0}", string.Format(culture, "{0,6:N3}", EnergieFractie));
          break;

        case TypeKwaliteitsVerklaring.Omzgetalvw:
          writer.WriteLine("omzettingsgetallen opwekker verwarming");
          break;

        case TypeKwaliteitsVerklaring.Omzgetaltw:
          writer.WriteLine("omzettingsgetallen opwekker warm tapwater");
          break;

        case TypeKwaliteitsVerklaring.OmzgetalklE:
          writer.WriteLine("omzettingsgetal elektrisch opwekker koeling");
          break;

        case TypeKwaliteitsVerklaring.OmzgetalklT:
          writer.WriteLine("omzettingsgetal thermisch opwekker koeling");
          break;
      }

      // A second pass that only conversion types enter. It uses the same exclusion as reading and
      // writing, so OmzgetalklT prints only the thermal line and Omzgetalvw prints both lines.
      switch (Type)
      {
        case TypeKwaliteitsVerklaring.Omzgetalvw:
        case TypeKwaliteitsVerklaring.Omzgetaltw:
        case TypeKwaliteitsVerklaring.OmzgetalklE:
        case TypeKwaliteitsVerklaring.OmzgetalklT:
          if (Type != TypeKwaliteitsVerklaring.OmzgetalklE)
          {
            writer.WriteLine("  Thermisch omzettingsgetal : {0}", string.Format(culture, "{0,6:N3}", ThermischOmzettingsGetal));
          }
          if (Type != TypeKwaliteitsVerklaring.OmzgetalklT)
          {
            writer.WriteLine("  Elektrisch omzettingsgetal: {0}", string.Format(culture, "{0,6:N3}", ElektrischOmzettingsGetal));
          }
          break;
      }
      writer.WriteLine();

      return !FoutAfhandeling.Instantie.IsFataleFout();
    }




    /// <summary>
    /// The setter is private, and in this class only the constructor assigns it, from the parser.
    /// </summary>
    public double Rendement
    {
      get;
      private set;
    }
    
    public double EnergieFractie
    {
      get;
      private set;
    }
    
    public double ThermischOmzettingsGetal
    {
      get;
      private set;
    }
    
    public double ElektrischOmzettingsGetal
    {
      get;
      private set;
    }
    
    /// <summary>
    /// Unlike the four numbers, this is not read from the parser. It comes from the constructor
    /// argument and is written only by SchrijfDataXml.
    /// </summary>
    public KwaliteitsVerklaring.TypeOpwekkerKwaliteitsVerklaring TypeOpwekker
    {
      get;
      private set;
    }
    
  }
}
