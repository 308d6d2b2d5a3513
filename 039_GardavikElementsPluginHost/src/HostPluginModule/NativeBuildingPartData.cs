/*
 * Exposes one native building part to calculation modules and translates between module-side
 * wrappers and native domain objects. Init binds the native building part once and chooses the
 * variant. Every other member then forwards to that building part. Before forwarding, a member
 * unwraps any RoomBase argument into its native Room, and it maps a returned room or building part
 * back to its module data container. Init must run before any other member, because both fields
 * are null until then, including after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    /// <summary>
    /// Only the class is serializable; both references are NonSerialized, so a deserialized
    /// instance is unbound until Init runs again.
    /// </summary>
    [Serializable]
    public class NativeBuildingPartData : INativeAccess
    {
        [NonSerialized] private BuildingPart _buildingPart;
        [NonSerialized] private Variant _variant;

        /// <summary>
        /// The variant is replaced on every call and falls back to the current variant of the
        /// current project version when none is given. The building part, by contrast, is bound
        /// only on the first call: later calls keep it and never look at dataContainer again. A
        /// container that is not a BuildingPart therefore throws only while nothing is bound yet.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            if (_buildingPart == null)
            {
                if (dataContainer is BuildingPart buildingPart)
                {
                    _buildingPart = buildingPart;
                }
                else
                {
                    throw new ArgumentException(Resources.DataContainerIsNotBuildingPart, nameof(dataContainer));
                }
            }
        }

        /// <summary>
        /// Unwraps a module room into the native Room it wraps. A null room yields null through the
        /// null-conditional, while a RoomBase that is not a ModuleRoom fails the cast with
        /// InvalidCastException.
        /// </summary>
        private static Room GetWrappedRoom(RoomBase room)
        {
            return (Room)((ModuleRoom)room)?.WrappedDataContainer;
        }

        /// <summary>
        /// Null when the native part has no parent; otherwise the parent's module-side container.
        /// </summary>
        public virtual BuildingPartBase ParentBuildingPart => (BuildingPartBase)_buildingPart.ParentBuildingPart?.ModuleDataContainer;

        public virtual CellFace GetFace(RoomBase room)
        {
            return _buildingPart.GetFace(GetWrappedRoom(room));
        }
        
        /// <summary>
        /// Maps the native main part to its module container; unlike ParentBuildingPart it has no
        /// null-conditional.
        /// </summary>
        public virtual BuildingPartBase MainBuildingPart => (BuildingPartBase)_buildingPart.MainBuildingPart.ModuleDataContainer;
        public virtual bool IsMainPart => _buildingPart.IsMainPart;
        public virtual bool IsReallyVirtual => _buildingPart.IsReallyVirtual;
        /// <summary>
        /// Members passing _variant answer for the variant picked in Init, while the room-based
        /// geometry queries such as GetFace, IsCeiling and IsFloor pass no variant.
        /// </summary>
        public virtual bool IsBasementWall => _buildingPart.IsBasementWall(_variant);
        public virtual bool IsInFacade(CalculationModuleType moduleType) => _buildingPart.IsInFacade(moduleType, _variant);
        public virtual bool IsCeiling(RoomBase room) => _buildingPart.IsCeiling(GetWrappedRoom(room));
        public virtual bool IsFloor(RoomBase room) => _buildingPart.IsFloor(GetWrappedRoom(room));
        public virtual bool IsSlopingFloor(RoomBase room) => _buildingPart.IsSlopingFloor(GetWrappedRoom(room));

        public virtual bool IsWindow => _buildingPart.IsWindow(_variant);
        public virtual bool IsWindowWithFrame => _buildingPart.IsWindowWithFrame(_variant);
        public virtual bool IsStandardWindow => _buildingPart.IsStandardWindow(_variant);
        public virtual bool IsClimateWindow => _buildingPart.IsClimateWindow(_variant);
        public virtual bool IsDutchClimateFacade => _buildingPart.IsDutchClimateFacade(_variant);

        /// <summary>
        /// The variant is appended from the field, so callers give only the room, the area type and
        /// the net-area flag.
        /// </summary>
        public virtual double GetArea(RoomBase room, AreaType areaType, bool returnNetArea)
        {
            return _buildingPart.GetArea(GetWrappedRoom(room), areaType, _variant, returnNetArea);
        }

        public virtual bool AreGlazingAndFrameAreaValid(RoomBase room, AreaType type, bool useNetArea)
        {
            return _buildingPart.AreGlazingAndFrameAreaValid(GetWrappedRoom(room), type, useNetArea, _variant);
        }
        
        /// <summary>
        /// The glazing and frame calls pass the net-area flag before the variant, the reverse of
        /// the argument order GetArea uses.
        /// </summary>
        public virtual double DetermineGlazingArea(RoomBase room, AreaType type, bool returnNetArea )
        {
            return _buildingPart.DetermineGlazingArea(GetWrappedRoom(room), type, returnNetArea, _variant);
        }
        
        public virtual double DetermineFrameArea(RoomBase room, AreaType type, bool returnNetArea)
        {
            return _buildingPart.DetermineFrameArea(GetWrappedRoom(room), type, returnNetArea, _variant);
        }

        public virtual bool AreGlazingAndFramePerimeterValid(RoomBase room)
        {
            return _buildingPart.AreGlazingAndFramePerimeterValid(GetWrappedRoom(room), _variant);
        }

        public virtual double DetermineGlazingPerimeter(RoomBase room)
        {
            return _buildingPart.DetermineGlazingPerimeter(GetWrappedRoom(room), _variant);
        }

        /// <summary>
        /// Hidden from the UI. Returns the boundary seen from this room together with the room on
        /// the other side, converted from the native Room back to its module container; that room
        /// is null when the native call gives none.
        /// </summary>
        [Visible(false)]
        public virtual (BoundaryConditions boundaryConditions, RoomBase otherRoom) DetermineBoundary(RoomBase room)
        {
            var theRoom = GetWrappedRoom(room);
            var (boundaryConditions, otherRoom) = _buildingPart.DetermineBoundary(theRoom, _variant);
            var moduleOtherRoom = (RoomBase) otherRoom?.ModuleDataContainer;
            return (boundaryConditions, moduleOtherRoom);
        }

        /// <summary>
        /// Room-independent boundary, taken from the native overload that receives only the
        /// variant.
        /// </summary>
        public virtual BoundaryConditions Boundary => _buildingPart.DetermineBoundary(_variant);
        
        public virtual bool IsAdjacentToOutsideAir(CalculationModuleType moduleType) => _buildingPart.IsAdjacentToOutsideAir(moduleType, _variant);
        public virtual bool IsAdjacentToGround => _buildingPart.IsAdjacentToGround(_variant);

        public virtual AirFlowRateValue DetermineNetSupplyFlowRate(RoomBase room, CalculationModuleType moduleType, TimeOfDayType timeOfDayType)
        {
            return _buildingPart.DetermineNetSupplyFlowRate(GetWrappedRoom(room), moduleType, timeOfDayType, _variant);
        }

        /// <summary>
        /// Both forward to the native GetGammaBs and GetBetaBs with the unwrapped room; no variant
        /// is involved.
        /// </summary>
        public virtual double GetGammaBuildingSimulation(RoomBase room) => _buildingPart.GetGammaBs(GetWrappedRoom(room));
        public virtual double GetBetaBuildingSimulation(RoomBase room) => _buildingPart.GetBetaBs(GetWrappedRoom(room));

        public virtual double WindowDepth => _buildingPart.WindowDepth;

        public virtual PositionInRoom GetPositionInRoom(RoomBase room)
        {
            return (_buildingPart.GetPositionInRoom(GetWrappedRoom(room)));
        }

        /// <summary>
        /// The layer sequence comes straight from the native part without any mapping to module
        /// types.
        /// </summary>
        public virtual IEnumerable<ConstructionLayer> GetConstructionLayers(RoomBase room)
        {
            return _buildingPart.GetConstructionLayers(GetWrappedRoom(room), _variant);
        }
        
    }
}
