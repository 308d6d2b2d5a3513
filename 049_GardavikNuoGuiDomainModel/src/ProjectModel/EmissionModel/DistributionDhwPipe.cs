/*
 * Describes one Dhw distribution pipe run as plain data: count, length, external diameter,
 * material and insulation thickness. Each value is held in a DomainProperty that starts from a
 * public default. Insulation is kept twice, as a simple level and as a detailed thickness, and the
 * two are stored independently. Nothing here decides which one is used, and IsRelevant is not
 * overridden.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
  [Serializable]
  public class DistributionDhwPipe : DomainObject
  {
    /// <summary>
    /// These public defaults let other code read the values a new pipe starts with: one pipe, 1 m,
    /// a 22 mm external diameter, medium simple insulation, 20 mm detailed insulation and PexAl
    /// material.
    /// </summary>
    public const int DefaultNumber = 1;
    public static readonly LengthInMeter DefaultLength = (LengthInMeter)1;
    public static readonly ExternalDiameterType DefaultExternalDiamater = ExternalDiameterType.Diameter22Mm;
    public static readonly DistributionDhwInsulationThicknessSimple DefaultInsulationThicknessSimple = DistributionDhwInsulationThicknessSimple.MediumInsulationThickness;
    public static readonly DistributionDhwInsulationThicknessDetailed DefaultInsulationThicknessDetailed = DistributionDhwInsulationThicknessDetailed.Insulation20Mm;
    public static readonly MaterialType DefaultMaterial = MaterialType.PexAl;
    /// <summary>
    /// Each field is initialised from the matching default above, so the parameterless constructor
    /// has nothing left to set.
    /// </summary>
    private readonly DomainProperty<int> _number = new DomainProperty<int>("Number", false, DefaultNumber);
    private readonly DomainProperty<LengthInMeter> _length = new DomainProperty<LengthInMeter>("Length", false, DefaultLength);
    private readonly DomainProperty<ExternalDiameterType> _externalDiameter = new DomainProperty<ExternalDiameterType>("ExternalDiameter", false, DefaultExternalDiamater);
    private readonly DomainProperty<DistributionDhwInsulationThicknessSimple> _insulationThicknessSimple = new DomainProperty<DistributionDhwInsulationThicknessSimple>("InsulationThicknessSimple", false, DefaultInsulationThicknessSimple);
    private readonly DomainProperty<DistributionDhwInsulationThicknessDetailed> _insulationThicknessDetailed = new DomainProperty<DistributionDhwInsulationThicknessDetailed>("InsulationThicknessDetailed", false, DefaultInsulationThicknessDetailed);
    private readonly DomainProperty<MaterialType> _material = new DomainProperty<MaterialType>("Material", false, DefaultMaterial);

    /// <summary>
    /// Constructor for new DistributionDhwPipe objects
    /// </summary>
    public DistributionDhwPipe()
    {
    }

    /// <summary>
    /// A plain int with no unit type, unlike Length; whatever value is set is stored as is.
    /// </summary>
    public virtual int Number
    {
      get { return _number.Value; }
      set { _number.Value = value; }
    }

    public virtual LengthInMeter Length
    {
      get { return _length.Value; }
      set { _length.Value = value; }
    }

    public virtual ExternalDiameterType ExternalDiameter
    {
      get { return _externalDiameter.Value; }
      set { _externalDiameter.Value = value; }
    }

    /// <summary>
    /// Simple and detailed thickness are separate properties; changing one does not update the
    /// other.
    /// </summary>
    public virtual DistributionDhwInsulationThicknessSimple InsulationThicknessSimple
    {
      get { return _insulationThicknessSimple.Value; }
      set { _insulationThicknessSimple.Value = value; }
    }

    public virtual DistributionDhwInsulationThicknessDetailed InsulationThicknessDetailed
    {
      get { return _insulationThicknessDetailed.Value; }
      set { _insulationThicknessDetailed.Value = value; }
    }

    public virtual MaterialType Material
    {
      get { return _material.Value; }
      set { _material.Value = value; }
    }
  }
}
