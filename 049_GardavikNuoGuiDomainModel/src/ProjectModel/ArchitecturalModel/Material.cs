/*
 * Wraps material data as a library item and exposes its thermal value in one of two forms.
 * Data.HasHeatConductivity decides which: when true only HeatConductivity has a value, otherwise
 * only HeatResistance does, so exactly one of the two properties is non-null.
 */
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
  [System.Serializable, TypeName(Name = "Material", ResourceType = typeof(PublicResources))]
  public class Material : LibraryItem<MaterialData>
  {
    #region Constructors

    [SuppressMessage("ReSharper", "ConvertToAutoProperty"), SuppressMessage("ReSharper", "RedundantBaseConstructorCall")]
    public Material()
    {}

    /// <summary>
    /// Passes the name and data straight to the library item base.
    /// </summary>
    public Material(string name, MaterialData data) : base(name, data)
    {}

    #endregion

    #region Properties

    /// <summary>
    ///   HeatConductivity
    /// </summary>
    public virtual HeatConductivity? HeatConductivity { get { return Data.HasHeatConductivity ? (HeatConductivity?)Data.HeatConductivity : null; } }

    /// <summary>
    ///   HeatResistance
    /// </summary>
    public virtual HeatResistance? HeatResistance { get { return Data.HasHeatConductivity ? null : (HeatResistance?)Data.HeatResistance; } }

    #endregion
  }
}
