/*
 * Names a climate site and keeps its GeoCoordinate, and ClimateExtended links to it through its
 * Location property. The coordinate is held in a DomainProperty field keyed by
 * PropertyNames.GeoLocation.
 */
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
  public class ClimateLocation : NamedDomainObject
  {
    protected readonly DomainProperty<GeoCoordinate> _GeoLocation = new DomainProperty<GeoCoordinate>(PropertyNames.GeoLocation);
    public virtual GeoCoordinate GeoLocation
    {
      get { return _GeoLocation.Value; }
      set { _GeoLocation.Value = value; }
    }

    /// <summary>
    /// Shows only the ID and leaves out both the name and the coordinate.
    /// </summary>
    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    #region Property names
    public class PropertyNames : NamedDomainObject.PropertyNames
    {
      public const string GeoLocation = "GeoLocation";
    }
    #endregion
  }
}
