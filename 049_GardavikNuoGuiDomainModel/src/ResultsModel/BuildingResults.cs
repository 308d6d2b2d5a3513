/*
 * Uses the same result dictionary as the base, with entries keyed by Building objects.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class BuildingResults : AggregationLevelResults<Building>
  {
  }
}
