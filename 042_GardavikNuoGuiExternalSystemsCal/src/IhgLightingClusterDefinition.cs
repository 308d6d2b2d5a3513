/*
 * Builds the lighting cluster for one room as a row layer holding, in order, the absent-lighting
 * text, the lighting value list and the weekday lighting table. The text and the weekday table use
 * opposite predicates on IhgPowerUnitLighting. The table's rows come from a function that picks
 * the current room's weekday groups.
 */
#region using

using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

#endregion

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// ClusterDefinition zum IhgLighting
  /// </summary>
  [Visible(false)]
  public class IhgLightingClusterDefinition : ClusterDefinitionBase
  {
    /// <summary>
    /// Erzeugt eine neue <see cref="IhgLightingClusterDefinition" />-Instanz.
    /// </summary>
    /// <param name="module">Das Modul.</param>
    /// <exception cref="ArgumentNullException"></exception>
    public IhgLightingClusterDefinition([NotNull] ModuleBase module)
    {
      if (module == null)
        throw new ArgumentNullException(nameof(module));

      // Dependencies instanziieren
      var ihgLightingAbsentText = new IhgLightingAbsentTextDefinition();
      var ihgAllLightingValueList = new IhgLightingValueListDefinition(module);
      // The lambda captures module and runs whenever it is invoked with a DataContainerContext,
      // fetching the group definition again on each call.
      var weekDayIhgLightingValueList = new WeekDayIhgLightingTableDefinition(module.GetOrCreateResultDefinition<WeekDayIhgLightingResultsDefinition>(() => new WeekDayIhgLightingResultsDefinition(module)),
        dataContainerContext =>
        {
          RoomWeekDayGroupDefinition roomWeekDayGroupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
          // Keeps groups of the RoomWeekDayGroupDefinition type whose parsed tag equals the
          // current room's ObjectId and that hold WeekDayIhgLightingData for this calculation
          // process; a room without such groups yields an empty sequence.
          return module.Host.Groups.Where(x => x.GroupDefinitionId == roomWeekDayGroupDefinition.TypeId &&
                                               RoomWeekDayGroupDefinition.ParseTag(x.Tag) == dataContainerContext.GetLastDataContainer<RoomBase>().ObjectId &&
                                               x.GetResultData<WeekDayIhgLightingData>(dataContainerContext.CalculationProcess) != null);
        });

      // ClusterItem mit obiger Abhängigkeiten zusammenbauen
      var clusterItem = new ClusterLayer(ClusterLayerOrdering.Row);
      clusterItem.Items.Add(new ClusterContent(ihgLightingAbsentText));
      clusterItem.Items.Add(new ClusterContent(ihgAllLightingValueList));
      clusterItem.Items.Add(new ClusterContent(weekDayIhgLightingValueList));

      ClusterItem = clusterItem;
    }

    public override Guid TypeId { get; } = new Guid("E8A49CD9-B33F-4CA5-AE5A-8FDAE6A02598");

    /// <summary>
    ///     Bestimmt den Caption für diese Definition.
    /// </summary>
    /// <value>
    ///     Der Caption.
    /// </value>
    public override string Caption => Resources.LightingCaption;
  }
}
