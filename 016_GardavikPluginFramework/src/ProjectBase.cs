namespace Gardavik.Plugin.Framework
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Represents the base for classes that represent context (<see cref="ProjectBase"/>) for use by GARDAVIK modules.
    /// </summary>
    public abstract class ProjectBase : DataContainerBase
    {
        /// <summary>
        /// The version of the project that is set by the host and acts as an alternative for time stamp.
        /// </summary>
        public abstract string Version { get; }
    }

    /// <summary>
    /// Represents the base for classes that represent a room in a building.
    /// </summary>
    public abstract class RoomBase : DataContainerBase, ICalculated
    {
        /// <summary> Gets the volume of the room. </summary>
        /// <param name="volumeType"></param>
        /// <param name="calculationProcess"></param>
        /// <returns> The volume of the room in cubic meter. </returns>
        public abstract VolumeInCubicMeter GetVolume(VolumeType volumeType, CalculationProcessBase calculationProcess);

        /// <summary> Gets the floor area of the room. </summary>
        /// <param name="areaType"></param>
        /// <param name="calculationProcess"></param>
        /// <returns> The floor area of the room in square meter. </returns>
        public abstract AreaInSquareMeter GetFloorArea(AreaType areaType, CalculationProcessBase calculationProcess);

        /// <summary>
        /// Unlike GetVolume and GetFloorArea, there is no area type to choose; the host decides
        /// what counts as usage area.
        /// </summary>
        public abstract AreaInSquareMeter GetUsageArea(CalculationProcessBase calculationProcess);

        /// <summary>
        /// Gets the building parts that are considered main for this room.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Every call may return a new (LINQ) instance")]
        public abstract System.Collections.Generic.IEnumerable<BuildingPartBase> GetMainBuildingParts();

        /// <summary>
        /// Gets the building parts that surround this room.
        /// </summary>
        /// <remarks>
        /// Should not be used for rooms that are enclosed in the interior of the building.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Every call may return a new (LINQ) instance")]
        public abstract System.Collections.Generic.IEnumerable<BuildingPartBase> GetBuildingParts();

        /// <summary>
        /// The GARDAVIK specified room number for the room.
        /// </summary>
        public abstract string RoomNumber { get; }

        /// <summary>
        /// ICalculated flag; ModuleBase.CalculatedResolved returns it as is unless a module
        /// overrides that method.
        /// </summary>
        public abstract bool Calculated { get; }

        /// <summary>
        /// Double dispatch: the module decides, so modules can apply their own rule to a room.
        /// Passing a null module throws a NullReferenceException.
        /// </summary>
        public virtual bool CalculatedResolved(ModuleBase pluginModule)
        {
            return pluginModule.CalculatedResolved(this);
        }
    }
}
