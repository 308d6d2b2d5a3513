/*
 * Fixes AggregationLevelResults to BuildingPart, so each result entry is keyed by a BuildingPart
 * instance.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class BuildingPartResults : AggregationLevelResults<BuildingPart>
  {
  }
}
