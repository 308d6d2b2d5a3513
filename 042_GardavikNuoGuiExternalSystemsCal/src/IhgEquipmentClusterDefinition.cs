/*
 * Builds the equipment cluster for one room as a row layer holding, in order, the absent-equipment
 * text, the equipment value list and the weekday equipment table. The text and the value list use
 * opposite predicates on IhgPowerUnitEquipment. The weekday table gets a results definition from
 * the module plus a function that picks the current room's weekday groups.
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
  /// ClusterDefinition für IhgEquipment
  /// </summary>
  [Visible(false)]
  public class IhgEquipmentClusterDefinition : ClusterDefinitionBase
  {
    /// <summary>
    /// Erzeugt eine neue <see cref="IhgEquipmentClusterDefinition" />-Instanz.
    /// </summary>
    /// <param name="module">Das Modul.</param>
    /// <exception cref="ArgumentNullException"></exception>
    public IhgEquipmentClusterDefinition([NotNull] ModuleBase module)
    {
      // Checked before any child is built, so a null module fails here instead of inside a child
      // constructor or the captured lambda.
      if (module == null)
        throw new ArgumentNullException(nameof(module));

      // Dependencies instanziieren
      var ihgEquipmentAbsentText = new IhgEquipmentAbsentTextDefinition();
      var ihgAllEquipmentValueList = new IhgEquipmentValueListDefinition(module);
      var weekDayIhgEquipmentValueList = new WeekDayIhgEquipmentTableDefinition(module.GetOrCreateResultDefinition<WeekDayIhgEquipmentResultsDefinition>(() => new WeekDayIhgEquipmentResultsDefinition(module)),
        dataContainerContext =>
        {
          RoomWeekDayGroupDefinition roomWeekDayGroupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
          // Where is deferred, so this filter runs when the sequence is enumerated. It keeps
          // groups of the RoomWeekDayGroupDefinition type whose parsed tag equals the current
          // room's ObjectId and that hold WeekDayIhgEquipmentData for this calculation process.
          return module.Host.Groups.Where(x => x.GroupDefinitionId == roomWeekDayGroupDefinition.TypeId &&
                                               RoomWeekDayGroupDefinition.ParseTag(x.Tag) == dataContainerContext.GetLastDataContainer<RoomBase>().ObjectId &&
                                               x.GetResultData<WeekDayIhgEquipmentData>(dataContainerContext.CalculationProcess) != null);
        });

      // ClusterItem mit obiger Abhängigkeiten zusammenbauen
      var clusterItem = new ClusterLayer(ClusterLayerOrdering.Row);
      clusterItem.Items.Add(new ClusterContent(ihgEquipmentAbsentText));
      clusterItem.Items.Add(new ClusterContent(ihgAllEquipmentValueList));
      clusterItem.Items.Add(new ClusterContent(weekDayIhgEquipmentValueList));

      ClusterItem = clusterItem;
    }

    public override Guid TypeId { get; } = new Guid("CD1FF850-FF84-4BAE-AED8-AC54BB9CE411");

    /// <summary>
    ///     Bestimmt den Caption für diese Definition.
    /// </summary>
    /// <value>
    ///     Der Caption.
    /// </value>
    public override string Caption => Resources.EquipmentCaption;
  }
}
