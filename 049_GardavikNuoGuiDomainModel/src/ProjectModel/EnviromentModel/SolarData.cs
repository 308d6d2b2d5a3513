/*
 * Declares no properties of its own, and its PropertyNames adds no names to the base set.
 * ClimateData holds one of these, and it prints only its ID.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
  public class SolarData : DomainObject
  {
    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    #region Property names
    public class PropertyNames : DomainObject.PropertyNames
    {
    }
    #endregion
  }
}
