/*
 * Represents a calculation zone built on a project space. It gives the calculation its usage area,
 * its rooms paired with their lighting, and its emission data for the project's current variant.
 * The usage area is read once from the zone data and cached, while emission data is fetched afresh
 * on every call. Three flags report whether the zone's calculated rooms are served by more than
 * one heating generation system, cooling generation system or air handling unit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    public class EpgZone:EpgSpace
    {
        #region RoomAndLuminaires declaration

        /// <summary>
        /// Pairs one calculated room with the lighting library items from its organisation's
        /// internal heat gain groups.
        /// </summary>
        public class RoomAndLuminaires
        {
            public Room Room;
            public IEnumerable<LibraryItem<IhgLightingData>> Luminaires;
        }

        #endregion

        public EpgZone(EpgCalculationSupport calculationSupport, Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel.EpgSpace projectSpace)
            : base(calculationSupport, projectSpace)
        {
        }

        public override string ToString()
        {
            return string.Format("Zone - {0}", base.ToString());
        }

        /// <summary>
        /// Cache for UsageArea; it stays null until the first read.
        /// </summary>
        private Area? _usageArea;
        public virtual Area UsageArea
        {
            get
            {
                if (_usageArea == null)
                {
                    // doesn't change per heat demand calculation
                    _usageArea = ProjectSpace.ZoneData.UsageArea;
                }
                return _usageArea.Value;
            }
        }

        public IEnumerable<RoomAndLuminaires> GetRoomsAndLuminaires()
        {
            // Only lighting-type groups with a non-null lighting item are kept, so a room with
            // three lighting groups, one lacking an item, yields two luminaires. Both the per-room
            // lists and the outer sequence are built with ToArray, so later data changes don't
            // show through.
            var result = CalculatedRooms.Select(
                room => new RoomAndLuminaires
                {
                    Room = room,
                    Luminaires = room.Organisation.ActualData.OrganisationIhg.Groups.Where(
                        group => group.IhgType == IhgType.Lighting).Select(group => group.IhgLighting).Where(
                            luminaire => luminaire != null).ToArray()
                }).ToArray();
            return result;
        }

        public virtual bool HasMultipleHeatGenerationSystems
        {
            get
            {
                // Collects every heating net of every room's emission, maps each net to its
                // generation system and counts the distinct systems. Rooms sharing generator G1
                // give a count of 1 and return false; G1 and G2 give true. Rooms without heating
                // nets add nothing.
                return CalculatedRooms.Select(room => room.ActualEmission).SelectMany(
                    emissionData => emissionData.GetEmissionDeviceNets(SystemType.Heating)).Select(
                        distributionNet => distributionNet.Data.Generation).Distinct().Count() > 1;
            }
        }

        public virtual bool HasMultipleColdGenerationSystems
        {
            get
            {
                // Uses the same distinct count as the heating check, but over cooling nets.
                return CalculatedRooms.Select(room => room.ActualEmission).SelectMany(emissionData => emissionData.GetEmissionDeviceNets(SystemType.Cooling)).Select(distributionNet => distributionNet.Data.Generation).Distinct().Count() > 1;
            }
        }

        public virtual bool HasMultipleAhuSystems
        {
            get
            {
                // Compares each room's air handling unit by default equality. A room with no unit
                // contributes a null that Distinct treats as a value of its own, so one room
                // without a unit and one with a unit gives true.
                return CalculatedRooms.Select(room => room.ActualEmission).Select(emissionData => emissionData.AirHandlingUnit).Distinct().Count() > 1;
            }
        }

        public EmissionData GetEmission()
        {
            // Unlike UsageArea, this is not cached: the representative emission is looked up for
            // the current variant on every call, so a change of variant shows up in the result.
            return ProjectSpace.ZoneData.RepresentativeEmission(CalculationSupport.Calculation.CurrentProject.CurrentVariant); 
        }

        public IEnumerable<EmissionDevice> EmissionDevices
        {
            get { return ProjectSpace.ZoneData.RepresentativeEmission(CalculationSupport.Calculation.CurrentProject.CurrentVariant).EmissionDevices; }
        }
        
        public EmissionDhwData GetEmissionDhw()
        {
            return ProjectSpace.ZoneData.RepresentativeEmissionDhw(CalculationSupport.Calculation.CurrentProject.CurrentVariant);
        }

        /// <summary>
        /// Always the whole building, whatever the zone's storeys.
        /// </summary>
        public MultiStoreyZoneType MultiStoreyZoneType
        {
            get
            {
                return MultiStoreyZoneType.WholeBuilding;
            }
        }
    }
}
