/*
 * Builds the persons cluster for one room as a row layer holding, in order, the absent-persons
 * text, the persons value list and the weekday persons table. The value list's predicate requires
 * IhgPowerUnitPersons to have a value. The weekday table gets a results definition from the module
 * and a function that selects the current room's weekday groups.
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
  /// ClusterDefinition für den IhgPersons
  /// </summary>
  [Visible(false)]
  public class IhgPersonsClusterDefinition : ClusterDefinitionBase
  {
    /// <summary>
    /// Erzeugt eine neue <see cref="IhgPersonsClusterDefinition" />-Instanz.
    /// </summary>
    /// <param name="module">Das Modul.</param>
    /// <exception cref="ArgumentNullException"></exception>
    public IhgPersonsClusterDefinition([NotNull] ModuleBase module)
    {
      // Checked first, so a null module fails before any child definition or the captured lambda
      // is created.
      if (module == null)
        throw new ArgumentNullException(nameof(module));

      // Dependencies instanziieren
      var ihgPersonsAbsentText = new IhgPersonsAbsentTextDefinition();
      var ihgAllPersonsValueList = new IhgPersonsValueListDefinition(module);
      var weekDayIhgPersonsValueList = new WeekDayIhgPersonsTableDefinition(module.GetOrCreateResultDefinition<WeekDayIhgPersonsResultsDefinition>(() => new WeekDayIhgPersonsResultsDefinition(module)),
        dataContainerContext =>
        {
          RoomWeekDayGroupDefinition roomWeekDayGroupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
          // The filter is deferred until enumerated. It keeps groups of the
          // RoomWeekDayGroupDefinition type whose parsed tag equals the current room's ObjectId
          // and that hold WeekDayIhgPersonsData for this calculation process.
          return module.Host.Groups.Where(x => x.GroupDefinitionId == roomWeekDayGroupDefinition.TypeId &&
                                               RoomWeekDayGroupDefinition.ParseTag(x.Tag) == dataContainerContext.GetLastDataContainer<RoomBase>().ObjectId &&
                                               x.GetResultData<WeekDayIhgPersonsData>(dataContainerContext.CalculationProcess) != null);
        });

      // ClusterItem mit obiger Abhängigkeiten zusammenbauen
      var clusterItem = new ClusterLayer(ClusterLayerOrdering.Row);
      // Items keeps the order of addition: text first, then value list, then weekday table.
      clusterItem.Items.Add(new ClusterContent(ihgPersonsAbsentText));
      clusterItem.Items.Add(new ClusterContent(ihgAllPersonsValueList));
      clusterItem.Items.Add(new ClusterContent(weekDayIhgPersonsValueList));

      ClusterItem = clusterItem;
    }

    public override Guid TypeId { get; } = new Guid("CEFC4FED-158A-443B-84DF-FE81D79FCBE8");

    /// <summary>
    ///     Bestimmt den Caption für diese Definition.
    /// </summary>
    /// <value>
    ///     Der Caption.
    /// </value>
    public override string Caption => Resources.PersonsCaption;
  }
}
