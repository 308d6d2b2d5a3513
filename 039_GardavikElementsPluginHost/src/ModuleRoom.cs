/*
 * Presents a project Room to plugin modules as a RoomBase, reading identity and room values from
 * the wrapped room and routing every aspect and result data call to a DataContainerFacade.
 * Overloads that take a CalculationProcessBase cast it to CalculationProcess and pass its Variant
 * to the facade as the project version. The overloads without a process call the facade with no
 * version. Volume and area queries convert unit types to the host's forms and back, and building
 * part queries return the module wrapper stored on each project building part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using VolumeType = Gardavik.Plugin.Framework.VolumeType;

namespace Gardavik.Elements.PluginHost
{
    public class ModuleRoom : RoomBase, IModuleDataContainer
    {
        /// <summary>
        /// The wrapped room; WrappedDataContainer returns it unchanged.
        /// </summary>
        private readonly Room _room;
        /// <summary>
        /// Resolves aspect and result data by definition id or data type, with or without a project
        /// version.
        /// </summary>
        private readonly DataContainerFacade _dataContainerFacade;

        /// <summary>
        /// Internal, so wrappers come only from this assembly; neither argument is checked for
        /// null.
        /// </summary>
        internal ModuleRoom(Room room, DataContainerFacade dataContainerFacade)
        {
            _room = room;
            _dataContainerFacade = dataContainerFacade;
        }

        public override Guid ObjectId => _room.ObjectId;

        public override string TagNumber => _room.TagNumber;

        public override string Name => _room.Name;

        public override string Description => _room.Description;

        // CalculationProcess

        public override bool TryGetAspectData(Guid aspectDefinitionId, CalculationProcessBase calculationProcess, out object data)
        {
            // The direct cast throws InvalidCastException for any other CalculationProcessBase
            // type, and a null process throws at Variant; every process overload below repeats
            // this.
            var projectVersion = ((CalculationProcess) calculationProcess).Variant;
            return _dataContainerFacade.TryGetData(aspectDefinitionId, projectVersion, out data);
        }

        public override object GetAspectData(Guid aspectDefinitionId, CalculationProcessBase calculationProcess)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.GetData(aspectDefinitionId, projectVersion);
        }

        /// <summary>
        /// Looks up by the data's type instead of a definition id; which definition that type
        /// resolves to is left to the facade.
        /// </summary>
        public override bool TryGetAspectData(Type aspectDataType, CalculationProcessBase calculationProcess, out object data)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.TryGetData(aspectDataType, projectVersion, out data);
        }

        public override object GetAspectData(Type aspectDataType, CalculationProcessBase calculationProcess)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.GetData(aspectDataType, projectVersion);
        }

        /// <summary>
        /// Answers through the facade's HasData for the process variant; there is no matching check
        /// for aspect data.
        /// </summary>
        public override bool HasResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.HasData(resultDefinitionId, projectVersion);
        }

        public override void SetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess, object resultData)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            _dataContainerFacade.SetData(resultDefinitionId, projectVersion, resultData);
        }

        public override void SetResultData(Type resultDataType, CalculationProcessBase calculationProcess, object resultData)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            _dataContainerFacade.SetData(resultDataType, projectVersion, resultData);
        }

        /// <summary>
        /// Aspect and result reads call the same facade methods, so the id or type alone picks the
        /// entry, not whether it was asked for as aspect or result.
        /// </summary>
        public override bool TryGetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess, out object data)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.TryGetData(resultDefinitionId, projectVersion, out data);
        }

        public override object GetResultData(Guid resultDefinitionId, CalculationProcessBase calculationProcess)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.GetData(resultDefinitionId, projectVersion);
        }

        public override bool TryGetResultData(Type resultDataType, CalculationProcessBase calculationProcess, out object data)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.TryGetData(resultDataType, projectVersion, out data);
        }

        public override object GetResultData(Type resultDataType, CalculationProcessBase calculationProcess)
        {
            var projectVersion = ((CalculationProcess)calculationProcess).Variant;
            return _dataContainerFacade.GetData(resultDataType, projectVersion);
        }

        // No CalculationProcess

        public override bool TryGetAspectData(Guid aspectDefinitionId, out object data)
        {
            // Without a process no version is passed, and the version used is up to the facade.
            return _dataContainerFacade.TryGetData(aspectDefinitionId, out data);
        }

        public override object GetAspectData(Guid aspectDefinitionId)
        {
            return _dataContainerFacade.GetData(aspectDefinitionId);
        }

        public override bool TryGetAspectData(Type aspectDataType, out object data)
        {
            return _dataContainerFacade.TryGetData(aspectDataType, out data);
        }

        public override object GetAspectData(Type aspectDataType)
        {
            return _dataContainerFacade.GetData(aspectDataType);
        }

        public override void SetResultData(Guid resultDefinitionId, object resultData)
        {
            _dataContainerFacade.SetData(resultDefinitionId, resultData);
        }

        public override void SetResultData(Type resultDataType, object resultData)
        {
            _dataContainerFacade.SetData(resultDataType, resultData);
        }

        public override bool TryGetResultData(Guid resultDefinitionId, out object data)
        {
            return _dataContainerFacade.TryGetData(resultDefinitionId, out data);
        }

        public override object GetResultData(Guid resultDefinitionId)
        {
            return _dataContainerFacade.GetData(resultDefinitionId);
        }

        public override bool TryGetResultData(Type resultDataType, out object data)
        {
            return _dataContainerFacade.TryGetData(resultDataType, out data);
        }

        public override object GetResultData(Type resultDataType)
        {
            return _dataContainerFacade.GetData(resultDataType);
        }

        public override string RoomNumber => _room.RoomNumber;

        /// <summary>
        /// True when the room is flagged for use in calculations.
        /// </summary>
        public override bool Calculated => _room.UseInCalculations;

        public override VolumeInCubicMeter GetVolume(VolumeType volumeType, CalculationProcessBase calculationProcess)
        {
            var process = (CalculationProcess) calculationProcess;
            // Converts the plugin volume type to the host's, asks the room for the process
            // variant's volume and wraps the host value as cubic meters.
            return _room.GetVolume(volumeType.ToVolumeTypeHost(), process.Variant).ToVolumeInCubicMeter();
        }

        public override AreaInSquareMeter GetFloorArea(AreaType areaType, CalculationProcessBase calculationProcess)
        {
            var process = (CalculationProcess) calculationProcess;
            // Same pattern as GetVolume, for the floor area of the given area type.
            return _room.GetFloorArea(areaType.ToAreaTypeHost(), process.Variant).ToAreaInSquareMeter();
        }

        public override AreaInSquareMeter GetUsageArea(CalculationProcessBase calculationProcess)
        {
            var process = (CalculationProcess)calculationProcess;
            return _room.GetUsageArea(process.Variant).ToAreaInSquareMeter();
        }

        public override IEnumerable<BuildingPartBase> GetMainBuildingParts()
        {
            // Each building part is cast to BuildingPartBase through its ModuleDataContainer. The
            // cast throws InvalidCastException if that container is another type, and Select
            // defers it until the result is enumerated.
            return _room.GetMainBuildingParts().Select(x => (BuildingPartBase) x.ModuleDataContainer);
        }

        public override IEnumerable<BuildingPartBase> GetBuildingParts()
        {
            return _room.GetBuildingParts().Select(x => (BuildingPartBase)x.ModuleDataContainer);
        }

        /// <summary>
        /// Exposes the wrapped Room, letting callers match this wrapper back to its project object
        /// by reference.
        /// </summary>
        public virtual IDataContainer WrappedDataContainer => _room;
    }
}
