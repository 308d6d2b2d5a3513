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
    /// Class for InternalHeatGainExport for the standard case, using the room's own organisation data
    /// </summary>
    internal class InternalHeatGainExportStandard : InternalHeatGainExportBase
    {
        /// <summary>
        /// NativeRoomData
        /// </summary>
        private readonly NativeRoomData _roomData;

        /// <summary>
        /// constructor InternalHeatGainExportStandard
        /// </summary>
        /// <param name="modelExport">model export</param>
        /// <param name="uniqueNumbers"></param>
        /// <param name="room"></param>
        /// <param name="roomData">roomdata</param>
        public InternalHeatGainExportStandard(ModelExport modelExport, UniqueNumbers uniqueNumbers,
                    RoomBase room, NativeRoomData roomData) :
            base(modelExport, uniqueNumbers, room, roomData)
        {
            // Kept here because the standard case reads the organisation groups straight from the
            // room's own data.
            _roomData = roomData;
        }

        /// <summary>
        /// process the ihg data for this export
        /// </summary>
        protected override void ProcessIhgData()
        {
            // just get the rooms data and process it
            var organizationGroups = _roomData.Organization.OrganisationIhg.Groups;
            // The groups are passed on unchanged, so the schedules and gains written are exactly
            // those entered for the room.
            ProcessIhgScheduleForGroups(organizationGroups);
        }
    }
}
