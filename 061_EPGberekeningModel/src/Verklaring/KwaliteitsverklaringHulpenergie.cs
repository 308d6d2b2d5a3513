/*
 * Holds an auxiliary-energy quality declaration in one of two forms: a single yearly electric
 * auxiliary energy for Hulpenvw, or the constants A, B, C and Bnom for HulpenvwbijlageC. The
 * constructor reads the values of the chosen form from XmlParser.Parser. The three writers output
 * just those values, as plain elements, as named Waarde elements, or as aligned text lines. Values
 * of the other form stay 0 and are not written.
 */
namespace Verklaring
{
  using System.Globalization;
  using System.IO;

  using Fouten;

  using IxvoNex;

  public class KwaliteitsVerklaringHulpenergie : KwaliteitsVerklaring
  {
    /// <summary>
    /// The base constructor runs first, so Type is set before the switch; each value is read by
    /// element name, and any other type reads nothing and leaves all values at 0.
    /// </summary>
    public KwaliteitsVerklaringHulpenergie(TypeKwaliteitsVerklaring typeVerklaring)
      : base(typeVerklaring)
    {
      switch (this.Type)
      {
        case KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Hulpenvw:
          this.ElektrischeHulpEnergie = XmlParser.Parser.LeesDouble(KwaliteitsVerklaring.EigenschapNamen.ElektrischeHulpEnergie);
          break;
        case KwaliteitsVerklaring.TypeKwaliteitsVerklaring.HulpenvwbijlageC:
          this.ConstanteA = XmlParser.Parser.LeesDouble(KwaliteitsVerklaring.EigenschapNamen.ConstanteA);
          this.ConstanteB = XmlParser.Parser.LeesDouble(KwaliteitsVerklaring.EigenschapNamen.ConstanteB);
          this.ConstanteC = XmlParser.Parser.LeesDouble(KwaliteitsVerklaring.EigenschapNamen.ConstanteC);
          this.Bnom = XmlParser.Parser.LeesDouble(KwaliteitsVerklaring.EigenschapNamen.Bnom);
          break;
      }
    }

    public double ElektrischeHulpEnergie { get; private set; } // relevant als Type == Type.hulpenergievw

    public double ConstanteA { get; private set; }

    public double ConstanteB { get; private set; }

    public double ConstanteC { get; private set; }

    /// <summary>
    /// Nominal load, labelled "nominale belasting" in the generic output and shown with a kW unit
    /// in the text output.
    /// </summary>
    public double Bnom { get; private set; }

    /// <summary>
    /// Uses the same element names the constructor reads for each type.
    /// </summary>
    public override bool SchrijfDataXml()
    {
      switch (this.Type)
      {
        case KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Hulpenvw:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.ElektrischeHulpEnergie, this.ElektrischeHulpEnergie);
          break;
        case KwaliteitsVerklaring.TypeKwaliteitsVerklaring.HulpenvwbijlageC:
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.ConstanteA, this.ConstanteA);
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.ConstanteB, this.ConstanteB);
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.ConstanteC, this.ConstanteC);
          XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.Bnom, this.Bnom);
          break;
      }

      return FoutAfhandeling.Instantie.IsFataleFout() == false; // en de rest volgens fout afhandeling
    }

    /// <summary>
    /// Each value becomes a Waarde element whose naam attribute carries a readable label, placed
    /// inside the Waardes element opened by the base class.
    /// </summary>
    public override bool SchrijfDataGeneriekeXml()
    {
      switch (this.Type)
      {
        case KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Hulpenvw:
          XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.Waarde,
            KwaliteitsVerklaring.EigenschapNamen.Naam,
            "elektrische hulpenergie",
            this.ElektrischeHulpEnergie);
          break;
        case KwaliteitsVerklaring.TypeKwaliteitsVerklaring.HulpenvwbijlageC:
          XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.Waarde,
            KwaliteitsVerklaring.EigenschapNamen.Naam,
            "constante A",
            this.ConstanteA);
          XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.Waarde,
            KwaliteitsVerklaring.EigenschapNamen.Naam,
            "constante B",
            this.ConstanteB);
          XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.Waarde,
            KwaliteitsVerklaring.EigenschapNamen.Naam,
            "constante C",
            this.ConstanteC);
          XmlParser.Parser.SchrijfElementMetAttribuutMetWaardeZonderActivatie(
            KwaliteitsVerklaring.EigenschapNamen.Waarde,
            KwaliteitsVerklaring.EigenschapNamen.Naam,
            "nominale belasting",
            this.Bnom);
          break;
      }

      // en de rest volgens fout afhandeling
      return FoutAfhandeling.Instantie.IsFataleFout() == false;
    }

    /// <summary>
    /// Writes a heading, the type label and its values with fixed widths in the given culture, then
    /// a blank line; for any other type only the label prefix and the blank line appear.
    /// </summary>
    public override bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture)
    {
      writer.WriteLine("Kwaliteitsverklaring");

      writer.Write("  Type                      : ");
      switch (this.Type)
      {
        case KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Hulpenvw:
          writer.WriteLine("hulpenergiegebruik verwarming");

          // N0 with width 5 rounds to whole megajoules and pads on the left, e.g. 1234.4 in the
          // invariant culture prints "1,234".
          writer.WriteLine(
            "  Jaarlijkse hulpenergie    : {0}  MJ", string.Format(culture, "{0,5:N0}", this.ElektrischeHulpEnergie));
          break;
        case KwaliteitsVerklaring.TypeKwaliteitsVerklaring.HulpenvwbijlageC:
          writer.WriteLine("hulpenergiegebruik centrale verwarming bijlage C");

          writer.WriteLine(
            "  A                         : {0}     kWh", string.Format(culture, "{0,7:N3}", this.ConstanteA));
          // B gets six decimals in a width of 10, e.g. 0.0125 in the invariant culture prints "
          // 0.012500".
          writer.WriteLine(
            "  B                         : {0}  kW", string.Format(culture, "{0,10:N6}", this.ConstanteB));
          writer.WriteLine(
            "  C                         : {0}     MJ", string.Format(culture, "{0,7:N3}", this.ConstanteC));
          writer.WriteLine("  Bnom                      : {0}       kW", string.Format(culture, "{0,5:N1}", this.Bnom));
          break;
      }

      writer.WriteLine();

      return FoutAfhandeling.Instantie.IsFataleFout() == false;
    }
  }
}
