/*
 * Groups three ClimateStorage records, labelled average, summer and winter, with a ClimateLocation
 * under one named object. Each property delegates to a DomainProperty field keyed by a
 * PropertyNames constant. No code here ties the three storages together or checks that any of them
 * is filled.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Components;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
  public class ClimateExtended : NamedDomainObject
  {
    /// <summary>
    /// The three storage fields share one type, and only their name constants tell them apart.
    /// </summary>
    protected readonly DomainProperty<ClimateStorage> _ClimateAverage = new DomainProperty<ClimateStorage>(PropertyNames.ClimateAverage, true);
    public virtual ClimateStorage ClimateAverage
    {
      get { return _ClimateAverage.Value; }
      set { _ClimateAverage.Value = value; }
    }

    protected readonly DomainProperty<ClimateStorage> _ClimateSummer = new DomainProperty<ClimateStorage>(PropertyNames.ClimateSummer, true);
    public virtual ClimateStorage ClimateSummer
    {
      get { return _ClimateSummer.Value; }
      set { _ClimateSummer.Value = value; }
    }

    protected readonly DomainProperty<ClimateStorage> _ClimateWinter = new DomainProperty<ClimateStorage>(PropertyNames.ClimateWinter, true);
    public virtual ClimateStorage ClimateWinter
    {
      get { return _ClimateWinter.Value; }
      set { _ClimateWinter.Value = value; }
    }

    protected readonly DomainProperty<ClimateLocation> _Location = new DomainProperty<ClimateLocation>(PropertyNames.Location, true);
    public virtual ClimateLocation Location
    {
      get { return _Location.Value; }
      set { _Location.Value = value; }
    }

    /// <summary>
    /// Prints only the ID and leaves out the name inherited from NamedDomainObject.
    /// </summary>
    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    #region Property names
    /// <summary>
    /// Inherits the NamedDomainObject name constants, so name-based code sees these four alongside
    /// them.
    /// </summary>
    public class PropertyNames : NamedDomainObject.PropertyNames
    {
      public const string ClimateAverage = "ClimateAverage";
      public const string ClimateSummer  = "ClimateSummer";
      public const string ClimateWinter  = "ClimateWinter";
      public const string Location       = "Location";
    }
    #endregion
  }
}
