/*
 * Builds the "Building" XML element for the cooling need calculation from one building group. It
 * writes an aggregated residential/non-residential type code, the daytime blind switch levels, one
 * Construction entry per distinct construction used by the rooms' building parts, a Schedules
 * element and one section per room. The room list is read from the group once, sorted and cached,
 * so every pass uses the same order. Schedules is added before the rooms because each room's
 * export is handed that element. Progress is reported per room, and a cancellation after any room
 * returns null instead of a partial element.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
   internal class BuildingExport
   {
      /// <summary>
      /// Filled on first read of Rooms and reused afterwards, so the sort runs only once per
      /// instance.
      /// </summary>
      private RoomBase[] _rooms;
      private readonly CalculationProcessBase _calculationProcess;
      private readonly Func<bool> _checkCancelationFunc;
      private readonly GroupBase _buildingGroup;
      private readonly ModuleBase _module;
      /// <summary>
      /// Shared with every ConstructionExport and RoomExport created here, so numbers and names for
      /// the whole building come from one instance.
      /// </summary>
      private readonly UniqueNumbers _uniqueNumbers;

      public BuildingExport(UniqueNumbers uniqueNumbers, GroupBase buildingGroup, ModuleBase module, CalculationProcessBase calculationProcess, Func<bool> checkCancelationFunc)
      {
         _calculationProcess = calculationProcess;
         _checkCancelationFunc = checkCancelationFunc;
         _uniqueNumbers = uniqueNumbers;
         _buildingGroup = buildingGroup;
         _module = module;
      }

      /// <summary>
      /// Gets the building section XML element and returns it.
      /// </summary>
      public XElement GetBuildingSection(CalculationProgress calculationProgress)
      {
         var buildingElement = new XElement("Building");

         // Organization type
         var aggregatedRoomOrganizationData = GetAggregatedRoomOrganizationData();
         buildingElement.Add(new XElement("Type", aggregatedRoomOrganizationData));

         // Blind control levels
         var (controlLevelManualBlinds, controlLevelAutomaticBlinds) = GetControlLevelBlinds();
         buildingElement.Add(new XElement("ControlLevelManualBlinds", controlLevelManualBlinds));
         buildingElement.Add(new XElement("ControlLevelAutomaticBlinds", controlLevelAutomaticBlinds));

         // Constructions
         var constructionsElement = new XElement("Constructions");
         buildingElement.Add(constructionsElement);

         // Every building part must yield a construction or the whole export fails. Distinct,
         // using the construction type's default equality, keeps a construction shared by several
         // parts from being written more than once.
         foreach (var construction in Rooms.SelectMany(room => room.GetBuildingParts()).Select(part =>
            {
               var construction = part.GetConstruction(_calculationProcess);
               if (construction == null)
                  throw new CoolingNeedCalculationException($"Building part '{part}' does not have a construction");
               return construction;
            }).Distinct())
         {
            if (construction != null)
            {
               var constructionExport = new ConstructionExport(construction, _uniqueNumbers, _calculationProcess);
               // A frame element, when present, is added as a sibling Construction directly after
               // the glazing construction it belongs to.
               constructionsElement.Add(constructionExport.GetConstructionSection(out var frameConstructionElement));
               if (frameConstructionElement != null)
               {
                  constructionsElement.Add(frameConstructionElement);
               }
            }
         }

         // Schedules
         var scheduleExport = new XElement("Schedules");
         buildingElement.Add(scheduleExport);

         // Rooms
         var rnNrOfRooms = Rooms.Length;
         var iRoomNr = 0;
         // Each room gets the same share of progress, for example 4 rooms report 0.25 each. With
         // no rooms the loop never runs, so the value is never reported.
         var iProgress = 1.0 / rnNrOfRooms;
         foreach (var room in Rooms)
         {
            // The pre-increment makes the room number in the message 1-based.
            calculationProgress.ReportProgress(iProgress, string.Format(Properties.Resources.CoolingNeedCalculation_ProgressUpdate_ExportRoom, ++iRoomNr));
            if (room != null)
            {
               var roomExport = new RoomExport(_uniqueNumbers, room, _module, _calculationProcess);
               buildingElement.Add(roomExport.GetRoomSection(scheduleExport));
            }

            // Cancellation is polled after each room. All work built so far is dropped and the
            // caller receives null.
            if (_checkCancelationFunc())
               return null;
         }

         return buildingElement;
      }

      /// <summary>
      /// Gets the blind levels of control from the building group.
      /// </summary>
      private (double controlLevelManualBlinds, double controlLevelAutomaticBlinds) GetControlLevelBlinds()
      {
         // MaxValue is what gets exported when the building has no daytime blind control settings.
         var controlLevelManualBlinds = double.MaxValue;
         var controlLevelAutomaticBlinds = double.MaxValue;
         BlindsControlSettings dayControl = _buildingGroup.GetAspectData<Elements.PluginHost.HostPluginModule.NativeBuildingData>(_calculationProcess)
                                                                                 .Control.BlindsControl?.ControlDay;
         if (dayControl != null)
         {
            controlLevelManualBlinds = dayControl.SwitchLevelForManualControl;
            controlLevelAutomaticBlinds = dayControl.SwitchLevelForAutomaticControl;
         }

         return (controlLevelManualBlinds, controlLevelAutomaticBlinds);
      }

      /// <summary>
      /// Gets the rooms array ordered by tag number or name of each room.
      /// </summary>
      private RoomBase[] Rooms
      {
         get
         {
            if (_rooms == null)
            {
               var dataContainers = _buildingGroup.GetDataContainers().Cast<RoomBase>();
               // Rooms are ordered by tag number, with ties broken by name. Both use an
               // alphanumeric comparer. Cast throws if a data container is not a RoomBase.
               _rooms = dataContainers.OrderBy(r => r.TagNumber, new Elements.Common.AlphanumericStringComparer())
                                           .ThenBy(r => r.Name, new Elements.Common.AlphanumericStringComparer())
                                           .ToArray();
            }

            return _rooms;
         }
      }

      /// <summary>
      /// Gets the aggregated value of the rooms organization data.
      /// </summary>
      private int GetAggregatedRoomOrganizationData()
      {
         /**************************************************************
         Compute the aggregated organizational data of all the rooms:
         - 0   : As yet undetermined
         - 1   : Only residential
         - 2   : Only non Residential
         - 3   : Mixed residential and non Residential
         ***************************************************************/
         var aggregatedRoomOrganizationData = 0;
         foreach (var room in Rooms)
         {
            var isResidential = room.GetAspectData<Elements.PluginHost.HostPluginModule.NativeRoomData>(_calculationProcess).Organization.IsResidential;
            // The value moves from 0 to 1 or 2 on the first room and to 3 on the first room of the
            // other kind. For example, residential then non-residential gives 1, then 3.
            switch (aggregatedRoomOrganizationData)
            {
               case 0:
                  aggregatedRoomOrganizationData = isResidential ? 1 : 2;
                  break;
               case 1:
                  if (isResidential == false)
                     aggregatedRoomOrganizationData = 3;
                  break;
               case 2:
                  if (isResidential)
                     aggregatedRoomOrganizationData = 3;
                  break;
            }

            // Once mixed, no later room can change the result, so the loop stops early.
            if (aggregatedRoomOrganizationData == 3)
               break;
         }

         // A building without rooms ends at 0 and is exported as mixed.
         if (aggregatedRoomOrganizationData == 0)
            aggregatedRoomOrganizationData = 3;
         return aggregatedRoomOrganizationData;
      }
   }
}
