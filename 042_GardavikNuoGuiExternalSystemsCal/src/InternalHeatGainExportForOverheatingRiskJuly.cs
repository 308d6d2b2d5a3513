/*
 * Builds the internal heat gain input for the July overheating-risk calculation from a single
 * average specific gain instead of the room's own organisation groups. The room's organisation
 * decides the total: twice the average for a living room or kitchen, the average for other
 * habitable rooms, and zero otherwise. That total is split into three equal parts. Each part
 * becomes one organisation group, for equipment, lighting or persons, with fixed settings and an
 * occupancy schedule built from the constant fraction 1.0. The groups are produced lazily and
 * passed to the base class's ProcessIhgScheduleForGroups, and SpecificInternalHeatGain is set as a
 * side effect once they are enumerated.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// class for ihg export for the overheating risk july 
    /// </summary>
    internal class InternalHeatGainExportForOverheatingRiskJuly : InternalHeatGainExportBase
    {
        /// <summary>
        /// specific internal heat gain
        /// </summary>
        internal PowerInWattPerMeter2 SpecificInternalHeatGain { get; private set; }

        /// <summary>
        /// NativeRoomData
        /// </summary>
        private readonly NativeRoomData _roomData;

        /// <summary>
        /// average specific heat gain
        /// </summary>
        private readonly PowerInWattPerMeter2 _averageSpecificInternalHeatGain;

        /// <summary>
        /// constructor for InternalHeatGainExportForOverheatingRiskJuly
        /// </summary>
        /// <param name="averageSpecificInternalHeatGain"></param>
        public InternalHeatGainExportForOverheatingRiskJuly(
                ModelExport modelExport, UniqueNumbers uniqueNumbers, RoomBase room, NativeRoomData roomData,  PowerInWattPerMeter2 averageSpecificInternalHeatGain) :
            base(modelExport, uniqueNumbers, room, roomData)
        {
            // Kept here because GetSpecificInternalHeatGain reads the room's organisation flags;
            // the base class receives the same object through its constructor.
            _roomData = roomData;
            _averageSpecificInternalHeatGain = averageSpecificInternalHeatGain;
        }

        /// <summary>
        /// process ihg-data for july
        /// </summary>
        protected override void ProcessIhgData()
        {
            // living rooms and kitchens get twice the average internal heat gain, other habitable rooms the average,
            // equally distributed over equipment, lighting and persons
            var organizationGroups = CreateOrganizationGroups();
            // Because the groups are yielded lazily, the gain is computed and
            // SpecificInternalHeatGain is set only once the groups are enumerated, not by the call
            // to CreateOrganizationGroups itself.
            ProcessIhgScheduleForGroups(organizationGroups);
        }

        /// <summary>
        /// create the organizationGroups
        /// </summary>
        /// <returns></returns>
        private IEnumerable<OrganisationGroup> CreateOrganizationGroups()
        {
            // Set at the start of enumeration as a side effect. Until the sequence is first
            // enumerated the property holds its default, and each new enumeration recomputes it.
            SpecificInternalHeatGain = GetSpecificInternalHeatGain();
            // Example: an average of 5 W/m² in a living room gives 10 W/m², so each of the three
            // groups gets about 3.33 W/m². A non-habitable room gives 0 for all three.
            var specificInternalHeatGainPerType = (PowerInWattPerMeter2)((double)SpecificInternalHeatGain / 3);
            yield return CreateEquipmentGroup(specificInternalHeatGainPerType);
            yield return CreateLightingGroup(specificInternalHeatGainPerType);
            yield return CreatePersonsGroup(specificInternalHeatGainPerType);
        }

        /// <summary>
        /// get the specific Internal Heat Gain, based on roomdata, or zero
        /// </summary>
        /// <returns></returns>
        private PowerInWattPerMeter2 GetSpecificInternalHeatGain()
        {
            // Checked first, so a room flagged both as living room or kitchen and as habitable
            // gets the doubled value.
            if (_roomData.Organization.IsLivingRoomOrKitchen)
            {
                return (PowerInWattPerMeter2)((double)_averageSpecificInternalHeatGain * 2);
            }
            if (_roomData.Organization.IsHabitable)
            {
                return _averageSpecificInternalHeatGain;
            }
            // Non-habitable rooms still get all three groups, each with zero power.
            return (PowerInWattPerMeter2)0.0;
        }

        /// <summary>
        /// create an organizationsGroup for Equipment
        /// </summary>
        /// <param name="specificInternalHeatGain">specificInternalHeatGain</param>
        /// <returns></returns>
        private static OrganisationGroup CreateEquipmentGroup(PowerInWattPerMeter2 specificInternalHeatGain)
        {
            var organizationGroup = CreateOrganizationGroup(IhgType.Equipment);
            var ihgEquipment = new IhgEquipment();
            organizationGroup.IhgEquipment = ihgEquipment;
            // A sensible fraction of 1.0, with the default flag off, puts the whole equipment
            // power into the sensible part and none into the latent part.
            ihgEquipment.Data = new IhgEquipmentData
                                {
                                    HasDefaultSensibleFraction = false,
                                    SensibleFraction = (Fraction)1.0,
                                    Ihg = new IhgPower
                                          {
                                              Power = (double)specificInternalHeatGain,
                                              Unit = IhgPowerUnit.WattPerMeter2
                                          }
                                };
            return organizationGroup;
        }

        /// <summary>
        /// create an organizationsGroup for Lighting
        /// </summary>
        /// <param name="specificInternalHeatGain">specificInternalHeatGain</param>
        /// <returns></returns>
        private static OrganisationGroup CreateLightingGroup(PowerInWattPerMeter2 specificInternalHeatGain)
        {
            var organizationGroup = CreateOrganizationGroup(IhgType.Lighting);
            var ihgLighting = new IhgLighting();
            organizationGroup.IhgLighting = ihgLighting;
            // Lighting uses fixed exhaust and control settings, independent of the room: exhaust
            // via the plenum at the 20 m³/h per 100 W flow-rate option, with manual control.
            ihgLighting.Data = new IhgLightingData
                               {
                                   HasLightingEquipmentExhaust = true,
                                   LightingEquipmentExhaustAmountType = LightingEquipmentExhaustAmountType.FlowRate20Meter3PerHourPer100Watt,
                                   LightingEquipmentExhaustType = LightingEquipmentExhaustType.ViaPlenum,
                                   LightingControlType = LightingControlType.ManualControl,
                                   Ihg = new IhgPower
                                         {
                                             Power = (double)specificInternalHeatGain,
                                             Unit = IhgPowerUnit.WattPerMeter2
                                         }
                               };
            return organizationGroup;
        }

        /// <summary>
        /// create an organizationsGroup for Persons
        /// </summary>
        /// <param name="specificInternalHeatGain">specificInternalHeatGain</param>
        /// <returns></returns>
        private static OrganisationGroup CreatePersonsGroup(PowerInWattPerMeter2 specificInternalHeatGain)
        {
            var organizationGroup = CreateOrganizationGroup(IhgType.Persons);
            var ihgPersons = new IhgPersons();
            organizationGroup.IhgPersons = ihgPersons;
            // Persons are modelled at rest at 1.1 met, wearing the indoor winter suit for both the
            // winter and the summer clothing setting. A sensible fraction of 1.0 again makes the
            // whole power sensible.
            ihgPersons.Data = new IhgPersonsData
                              {
                                  HasDefaultSensibleFraction = false,
                                  SensibleFraction = (Fraction)1.0,
                                  Ihg = new IhgPowerPersons
                                        {
                                            Power = (double)specificInternalHeatGain,
                                            Unit = IhgPowerPersonsUnit.WattPerMeter2,
                                            ActivityType = ActivityType.Resting,
                                            ActivityValue = (MetValue)1.1,
                                            CloTypeWinter = ClothingType.IndoorWinterSuit,
                                            CloTypeSummer = ClothingType.IndoorWinterSuit
                                        }
                              };
            return organizationGroup;
        }

        /// <summary>
        /// create an organizationsGroup
        /// </summary>
        /// <param name="ihgType">ihgType</param>
        /// <returns></returns>
        private static OrganisationGroup CreateOrganizationGroup(IhgType ihgType)
        {
            // Each of the three groups gets its own schedule object created from the constant
            // fraction 1.0, so occupancy never comes from the room data.
            var occupancyPeriod = new FractionSchedule();
            var organizationGroup = new OrganisationGroup
            {
                IhgType = ihgType,
                OccupancyPeriod = occupancyPeriod
            };
            // The schedule data is attached after the group is built; the group already references
            // this same FractionSchedule instance.
            occupancyPeriod.Data = ScheduleData<Fraction>.CreateSchedule((Fraction)1.0);
            return organizationGroup;
        }
    }
}
