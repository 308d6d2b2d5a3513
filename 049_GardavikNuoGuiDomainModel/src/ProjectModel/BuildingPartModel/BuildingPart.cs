using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using LengthInMeter = Gardavik.NuoGui.DomainModel.QuantityTypeModel.LengthInMeter;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Helpers;
using System.Xml.Serialization;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeName(Name = "BuildingPart", ResourceType = typeof(PublicResources))]
    [Serializable()]
    public class BuildingPart : NamedDomainObject, IBuildingPart, IDataContainer, IUniqueObject, ILibraryItemUser
    {
        private const double Tolerance = 0.01;
        private readonly DomainProperty<Guid> _objectId;
        private readonly DomainProperty<CellFace> _face;
        private const double GroundTolerance = 0.001;

        /// <summary>Gets the current project version.</summary>
        /// <value>The current version.</value>
        private static ProjectVersion ProjectVersion
        {
            get
            {
                Contract.Ensures(Contract.Result<ProjectVersion>() != null);
                return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;
            }
        }

        /// <summary>Gets or sets the area info.</summary>
        /// <value>The area info.</value>
        public virtual AreaInfo AreaInfo
        {
            get { return _areaInfo.Value; }
            set { _areaInfo.Value = value; }
        }

        /// <summary>Gets or sets the perimeter info.</summary>
        /// <value>The perimeter info.</value>
        public virtual PerimeterInfo PerimeterInfo
        {
            get { return _perimeterInfo.Value; }
            set { _perimeterInfo.Value = value; }
        }

        /// <summary>
        /// Get or set the unique ID of this instance.
        /// </summary>
        public virtual Guid ObjectId
        {
            get
            {
                return _objectId.Value;
            }
            set
            {
                _objectId.Value = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="BuildingPart" /> class.</summary>
        public BuildingPart()
            : this(null)
        {
        }

        private readonly DomainProperty<AreaInfo> _areaInfo = new DomainProperty<AreaInfo>("AreaInfo", true);
        private readonly DomainProperty<PerimeterInfo> _perimeterInfo = new DomainProperty<PerimeterInfo>("PerimeterInfo", true);
        private readonly DomainProperty<bool> _hasConstruction = new DomainProperty<bool>("HasConstruction", false, false);
        private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);
        private readonly DomainProperty<bool> _isLoadBearingOverridden = new DomainProperty<bool>("IsLoadBearingOverridden", false, false);
        private readonly DomainProperty<LoadBearingType> _loadBearing = new DomainProperty<LoadBearingType>("LoadBearing", false, LoadBearingType.LoadBearing);
        private readonly DomainProperty<BuildingPartType> _buildingPartType = new DomainProperty<BuildingPartType>("BuildingPartType", false);
        private readonly DomainProperty<bool> _hasBoundaryConditions = new DomainProperty<bool>("HasBoundaryConditions", false);
        private readonly DomainProperty<BoundaryConditions> _boundaryConditions = new DomainProperty<BoundaryConditions>("BoundaryConditions", true);
        private readonly DomainProperty<AirExchange> _airExchange = new DomainProperty<AirExchange>("AirExchange", true);
        private readonly DomainProperty<bool> _isOpenable = new DomainProperty<bool>("IsOpenable", false);
        private readonly DomainProperty<Fraction> _openableFraction = new DomainProperty<Fraction>("OpenableFraction", false);
        private readonly DomainProperty<SpecificInfiltrationArea> _specificInfiltrationArea = new DomainProperty<SpecificInfiltrationArea>("SpecificInfiltrationArea", false);
        private readonly DomainProperty<SpecificInfiltrationPerimeter> _specificInfiltrationPerimeter = new DomainProperty<SpecificInfiltrationPerimeter>("SpecificInfiltrationPerimeter", false);
        private readonly DomainProperty<LinearHeatConduction> _specificUValueLinearThermalBridge = new DomainProperty<LinearHeatConduction>("PsiThermalBridge", false);
        private readonly DomainProperty<bool> _isVirtual = new DomainProperty<bool>("IsVirtual", false);
        private readonly DomainProperty<LengthInMilliMeter> _windowDepth = new DomainProperty<LengthInMilliMeter>("WindowDepth", false);
        private readonly DomainProperty<ShadingData> _shadingData = new DomainProperty<ShadingData>("ShadingData", true);
        private readonly DomainProperty<IAssociationCollection<BuildingPartAspect>> _moduleAspects = new DomainProperty<IAssociationCollection<BuildingPartAspect>>("ModuleAspects", true);
        private readonly DomainProperty<IAssociationCollection<BuildingPartResult>> _moduleResults = new DomainProperty<IAssociationCollection<BuildingPartResult>>("ModuleResults", true);

        /// <summary>Default external thickness for newly added construction wizard created constructions.</summary>
        public static readonly LengthInMilliMeter DefaultExternalThickness = 300;
        /// <summary>Default internal thickness for newly added construction wizard created constructions.</summary>
        public static readonly LengthInMilliMeter DefaultInternalThickness = 100;
        /// <summary>Default window depth for newly added construction wizard created constructions.</summary>
        public static readonly LengthInMilliMeter DefaultWindowDepth = 0;

        /// <summary>Initializes a new instance of the BuildingPart class.</summary>
        public BuildingPart(CellFace face)
        {
            _objectId = new DomainProperty<Guid>("ObjectId", false, Guid.NewGuid());
            _face = new DomainProperty<CellFace>("Face", false, face);
        }

        /// <summary>
        /// Flag for Has-Construction.
        /// </summary>
        public virtual bool HasConstruction
        {
            get { return _hasConstruction.Value; }
            set { _hasConstruction.Value = value; }
        }

        /// <summary>
        /// Overridden construction of the building part.
        /// </summary>
        /// <value>
        /// The construction.
        /// </value>
        public virtual Construction Construction
        {
            get { return _construction.Value; }
            set { _construction.Value = value; }
        }

        /// <summary>Gets or sets a value indicating whether this instance is load bearing overridden.</summary>
        /// <value><c>true</c> if this instance is load bearing overridden; otherwise, <c>false</c>.</value>
        public virtual bool IsLoadBearingOverridden
        {
            get { return _isLoadBearingOverridden.Value; }
            set { _isLoadBearingOverridden.Value = value; }
        }

        /// <summary>Gets or sets the load bearing type.</summary>
        /// <value>The load bearing type.</value>
        public virtual LoadBearingType LoadBearing
        {
            get { return _loadBearing.Value; }
            set { _loadBearing.Value = value; }
        }

        /// <summary>Determines whether [is load bearing relevant] [the specified construction].</summary>
        /// <returns>true if [is load bearing relevant] [the specified construction]; otherwise, false.</returns>
        public virtual bool IsLoadBearingRelevant(Variant variant)
        {
            Construction construction = GetActualConstruction(variant);
            return construction?.Data.Type == ConstructionType.Wall;
        }

        /// <summary>Gets the actual load bearing.</summary>
        /// <param name="variant">The load bearing variant.</param>
        /// <returns>The actual load bearing.</returns>
        /// <exception cref="NotSupportedException"><see cref="IsLoadBearingRelevant"/> is false.</exception>
        public virtual LoadBearingType GetActualLoadBearing(Variant variant)
        {
            if (!IsLoadBearingRelevant(variant))
            {
                throw new NotSupportedException();
            }

            if (IsLoadBearingOverridden)
            {
                return LoadBearing;
            }

            return GetActualConstruction(variant)?.Data.LoadBearing ?? LoadBearingType.LoadBearing;
        }

        /// <summary>
        /// The Face of the BuildingPart.
        /// </summary>
        /// <value>
        /// The face.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss)]
        public virtual CellFace Face
        {
            get { return _face.Value; }
            set { _face.Value = value; }
        }

        /// <summary>
        /// Type of the BuildingPart.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss)]
        public virtual BuildingPartType BuildingPartType
        {
            get { return _buildingPartType.Value; }
            protected set { _buildingPartType.Value = value; }
        }

        /// <summary>Sets the type of the building part.</summary>
        /// <param name="type">The type.</param>
        public virtual void SetBuildingPartType(BuildingPartType type)
        {
            // Only child faces (windows, doors and the like) may take an explicit type. Main faces
            // are always forced to the type derived from their slope.
            if (!(Face is ChildFace))
            {
                type = DefaultBuildingPartType;
            }

            _buildingPartType.Value = type;
        }

        /// <summary>
        /// Type based on the building part angle.
        /// </summary>
        /// <value>
        /// The type of the default building part.
        /// </value>
        /// <remarks>If you change SlopeFromVerticalLimit please also change it in CalculationModel.DomainClasses.ResultsObject.SetWindowSurfaceType().</remarks>
        public virtual BuildingPartType DefaultBuildingPartType
        {
            get
            {
                CellFace face = GetFace(null);
                bool isEnvelope = IsEnvelopePart;
                SlopeAngle slope = face.FaceGeometryEngine.SlopeFromVertical;

                // The slope ranges overlap. An envelope part at 30–80° is a sloping roof, because
                // the roof checks come first, while a non-envelope part at the same slope is a
                // wall. Anything outside these ranges is a floor.
                if (isEnvelope && slope <= 5)
                {
                    return BuildingPartType.FlatRoof;
                }

                if (isEnvelope && slope > 5 && slope <= 80)
                {
                    return BuildingPartType.SlopingRoof;
                }

                if (slope >= 30 && slope <= 150)
                {
                    return BuildingPartType.Wall;
                }
                return BuildingPartType.Floor;
            }
        }

        /// <summary>
        /// Flag for the Has-Boundary conditions.
        /// </summary>
        public virtual bool HasBoundaryConditions
        {
            get { return _hasBoundaryConditions.Value; }

            set
            {
                // A part that has a second main face is never switched to explicit boundary
                // conditions; the request is ignored, but clearing is always allowed.
                if (value && Face != null && !IsEnvelopePart)
                {
                    // not allowed to change.
                    return;
                }
                _hasBoundaryConditions.Value = value;
            }
        }

        /// <summary>
        /// The boundary conditions.
        /// </summary>
        /// <value>
        /// The boundary conditions.
        /// </value>
        public virtual BoundaryConditions BoundaryConditions
        {
            get { return _boundaryConditions.Value; }
            set
            {
                _boundaryConditions.Value = value;
            }
        }

        /// <summary>
        /// The air exchange.
        /// </summary>
        /// <value>
        /// The air exchange.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss | CalculationModuleType.BuildingSimulation)]
        [ExposedDataUsage(ExposedDataType.Geometry)]
        public virtual AirExchange AirExchange
        {
            get { return _airExchange.Value; }
            set { _airExchange.Value = value; }
        }

        /// <summary>
        /// Flag for Is-Openable.
        /// </summary>
        public virtual bool IsOpenable
        {
            get { return _isOpenable.Value; }
            set { _isOpenable.Value = value; }
        }

        /// <summary>
        /// The openable fraction.
        /// </summary>
        /// <value>
        /// The openable fraction.
        /// </value>
        public virtual Fraction OpenableFraction
        {
            get { return _openableFraction.Value; }
            set { _openableFraction.Value = value; }
        }

        /// <summary>
        /// The specific infiltration area.
        /// </summary>
        /// <value>
        /// The specific infiltration area.
        /// </value>
        public virtual SpecificInfiltrationArea SpecificInfiltrationArea
        {
            get { return _specificInfiltrationArea.Value; }
            set { _specificInfiltrationArea.Value = value; }
        }

        /// <summary>
        /// The specific infiltration perimeter.
        /// </summary>
        /// <value>
        /// The specific infiltration perimeter.
        /// </value>
        public virtual SpecificInfiltrationPerimeter SpecificInfiltrationPerimeter
        {
            get { return _specificInfiltrationPerimeter.Value; }
            set { _specificInfiltrationPerimeter.Value = value; }
        }

        /// <summary>
        /// The specific psi value (= Thermal bridges).
        /// </summary>
        /// <value>
        /// The specific psi value.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss)]
        public virtual LinearHeatConduction PsiThermalBridge
        {
            get { return _specificUValueLinearThermalBridge.Value; }
            set { _specificUValueLinearThermalBridge.Value = value; }
        }

        /// <summary>
        /// Thickness of the Building Part.
        /// </summary>
        /// <value>
        /// The thickness.
        /// </value>
        public virtual LengthInMilliMeter Thickness(Variant variant)
        {
            // A virtual door with Construction has Thickness 0
            // A virtual door without Construction has Thickness 0
            // A non-virtual door with Construction has 'Construction.Data.Thickness'

            if (IsReallyVirtual)
            {
                return 0;
            }

            Construction construction = GetActualConstruction(variant);
            return construction?.Data.GetThickness() ?? 0;
        }

        /// <summary>
        /// Thickness of the Building Part.
        /// </summary>
        /// <value>
        /// The thickness.
        /// </value>
        public virtual LengthInMilliMeter PlenumThickness(Variant variant)
        {
            if (GetActualConstruction(variant) != null)
            {
                return GetActualConstruction(variant).Data.GetPlenumThickness();
            }
            return 0;
        }

        /// <summary>Gets the actual frame.</summary>
        /// <returns>The actual frame.</returns>
        public virtual Frame Frame(Variant variant)
        {
            Construction construction = GetActualConstruction(variant);
            if (construction == null || construction.Data.IsTransparent == false ||
                construction.Data.TransparentConstructionData.HasFrame == false)
            {
                return null;
            }

            return construction.Data.TransparentConstructionData.Frame;
        }

        /// <summary>
        /// Flag for Is-Virtual.
        /// </summary>
        public virtual bool IsVirtual
        {
            get { return _isVirtual.Value; }
            set { _isVirtual.Value = value; }
        }

        /// <summary>
        /// The depth of the window including, for example, a shading device.
        /// </summary>
        /// <value>
        /// The depth of the window.
        /// </value>
        public virtual LengthInMilliMeter WindowDepth
        {
            get { return _windowDepth.Value; }
            set { _windowDepth.Value = value; }
        }

        /// <summary>
        /// Flag for Has-User-Defined Shading Data.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Cooling)]
        public virtual bool HasUserDefinedShadingData
        {
            get
            {
                return ProjectVersion.Settings.EpgCalculationSettings.ShadingBasedOnFlatRate
                    && ProjectVersion.Settings.EpgCalculationSettings.ShadingObstructionTypeForFlatRate ==
                    ShadingObstructionTypeForFlatRate.UserDefinedShadingReductionFactors;
            }
        }

        /// <summary>
        /// The shading data.
        /// </summary>
        /// <value>
        /// The shading data.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.Cooling)]
        public virtual ShadingData ShadingData
        {
            get { return _shadingData.Value; }
            set { _shadingData.Value = value; }
        }

        /// <summary>Gets or sets the module aspects.</summary>
        /// <value>The module aspects.</value>
        public virtual IAssociationCollection<BuildingPartAspect> ModuleAspects
        {
            get { return _moduleAspects.Value; }

            protected set { _moduleAspects.Value = value; }
        }

        /// <summary>Gets or sets the module results.</summary>
        /// <value>The module results.</value>
        public virtual IAssociationCollection<BuildingPartResult> ModuleResults
        {
            get { return _moduleResults.Value; }

            protected set { _moduleResults.Value = value; }
        }

        /// <summary>
        /// The children BuildingParts.
        /// </summary>
        /// <value>
        /// The children.
        /// </value>
        public virtual IEnumerable<BuildingPart> Children
        {
            get
            {
                List<BuildingPart> list = Face.ChildFaces.Select(cf => cf.BuildingPart).ToList();

                // Children from both main faces are gathered, so one inner part lists the openings
                // from either side.
                if (Face.IsMainFace)
                {
                    MainFace otherFace = Face.GetOtherMainFace();

                    if (otherFace != null)
                    {
                        list.AddRange(otherFace.ChildFaces.Select(cf => cf.BuildingPart).ToList());
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public virtual string ToString(Variant variant)
        {
            // If construction is not set than fall back to Name.
            Construction construction = GetActualConstruction(variant);
            // An empty construction string falls back to Name, and a null or empty Name yields an
            // empty string.
            return string.IsNullOrEmpty($"{construction}") 
                ? string.IsNullOrEmpty(Name) 
                    ? "" 
                    : Name 
                : $"{construction}";
        }

        /// <summary>Gets the rooms.</summary>
        /// <returns>The rooms adjacent to the BuildingPart.</returns>
        /// <remarks>Returns the PriorityCell first.</remarks>
        public virtual IEnumerable<Room> GetRooms()
        {
            // The priority room is always yielded, even when the cast gives null. The secondary
            // room is yielded only when it exists.
            yield return PriorityRoom as Room;

            var room = SecondaryRoom as Room;
            if (room != null)
            {
                yield return room;
            }
        }

        /// <summary>Determines whether this instance is floor.</summary>
        /// <param name="room">The room.</param>
        /// <returns>true if this instance is floor; otherwise, false.</returns>
        public virtual bool IsFloor(IRoom room)
        {
            return BuildingPartType == BuildingPartType.Floor && GetSlopeFromVertical(room) > 90;
        }

        /// <summary>
        /// Determines whether [is sloping floor] [the specified cell].
        /// </summary>
        /// <param name="room">The room.</param>
        /// <returns>
        /// 	<c>true</c> if [is slopingfloor] [the specified cell]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSlopingFloor(IRoom room)
        {
            SlopeAngle slope = GetSlopeFromVertical(room);
            return IsFloor(room) && slope > 5 && slope < 175;
        }

        /// <summary>Determines whether this instance is ceiling.</summary>
        /// <param name="room">The room.</param>
        /// <returns>true if this instance is ceiling; otherwise, false.</returns>
        public virtual bool IsCeiling(IRoom room)
        {
            return BuildingPartType == BuildingPartType.FlatRoof || BuildingPartType == BuildingPartType.SlopingRoof || ((BuildingPartType == BuildingPartType.Floor) && (GetSlopeFromVertical(room) <= 90));
        }

        /// <summary>
        /// Determines whether [is horizontal].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is horizontal]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsHorizontal
        {
            get
            {
                SlopeAngle slope = GetSlopeFromVertical(PriorityRoom);
                return slope <= 0 || slope >= 180;
            }
        }

        /// <summary>
        /// Determines the position of the BuildingPart in the room.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <returns>
        /// The position of the BuildingPart in the room.
        /// </returns>
        public virtual PositionInRoom GetPositionInRoom(IRoom room)
        {
            PositionInRoom positionInRoom;
            if (IsFloor(room))
            {
                positionInRoom = PositionInRoom.Floor;
            }
            else if (IsCeiling(room))
            {
                positionInRoom = PositionInRoom.Ceiling;
            }
            else
            {
                OrientationAngle gammaAt = GetOrientation(room);

                // Exactly 90° and 270° are tested first. Between them (exclusive) counts as south,
                // and the rest of the circle counts as north.
                if (gammaAt == 90)
                {
                    positionInRoom = PositionInRoom.SouthWall;
                }
                else if (gammaAt == 270)
                {
                    positionInRoom = PositionInRoom.NorthWall;
                }
                else if (gammaAt > 90 && gammaAt < 270)
                {
                    positionInRoom = PositionInRoom.SouthWall;
                }
                else
                {
                    positionInRoom = PositionInRoom.NorthWall;
                }
            }
            return positionInRoom;
        }

        /// <summary>
        /// Gets the orientation of a <see cref="BuildingPart" /> for a certain <see cref="Room" />.
        /// </summary>
        /// <param name="room">The room for which to calculate the orientation of the <see cref="BuildingPart" />.</param>
        /// <returns>The orientation of a <see cref="BuildingPart" /> for a certain <see cref="Room" />.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="room" /> is null.</exception>
        /// <exception cref="DiagnosticException"><paramref name="room" /> is not an adjacent <see cref="Room" />
        /// to this <see cref="BuildingPart" />.</exception>
        protected internal virtual OrientationAngle GetOrientation(IRoom room)
        {
#pragma warning disable 618
            return GetFace(null).GetOrientation(!IsPriorityRoom(room));
#pragma warning restore 618
        }

        /// <summary>
        /// Gets the construction of this BuildingPart (only the overridden Construction or the one defined in the Library).
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <returns>The Construction</returns>
        public virtual Construction GetActualConstruction(Variant variant)
        {
            if (HasConstruction && Construction != null)
            {
                return Construction;
            }

            // The cache is keyed by the proxy-aware instance, so a proxy and its target share one
            // entry.
            var buildingPart = (BuildingPart)ThisOrProxy;
            ServiceLocator.Container.TryResolve<IBuildingPartConstructionCache>(out var cache);
            var construction = cache?.Get(buildingPart, variant);
            if (construction != null)
            {
                return construction;
            }

            // If no cache is registered, every call resolves again through the room.
            construction = ((Room)DetermineBestRoomDependingOnPositionInRoom()).GetConstructionBasedOnAspect(buildingPart, variant);

            cache?.Add(buildingPart, variant, construction);

            return construction;
        }

        /// <summary>
        /// Gets the best room of a <see cref="BuildingPart" /> depending on its position in the room.
        /// </summary>
        /// <returns>The best room of a <see cref="BuildingPart" /> depending on its position in the room.</returns>
        protected internal virtual IRoom DetermineBestRoomDependingOnPositionInRoom()
        {
            if (IsEnvelopePart)
            {
                return PriorityRoom;
            }

            // Between two rooms, a floor or north wall belongs to the secondary room, and a
            // ceiling or south wall to the priority room. This decides whose construction and flow
            // rates apply.
            switch (GetPositionInRoom(PriorityRoom))
            {
                case PositionInRoom.Floor:
                    return SecondaryRoom;
                case PositionInRoom.Ceiling:
                    return PriorityRoom;
                case PositionInRoom.NorthWall:
                    return SecondaryRoom;
                case PositionInRoom.SouthWall:
                    return PriorityRoom;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, GetPositionInRoom(PriorityRoom)));
            }
        }

        /// <summary>
        /// Gets the face of the BuildingPart for a certain Room.
        /// </summary>
        /// <param name="room">The Room.</param>
        /// <returns>The face</returns>
        /// <exception cref="DiagnosticException">If the <paramref name="room" /> is not an adjacent room.</exception>
        public virtual CellFace GetFace(IRoom room)
        {
            CellFace face = Face;

            if (room != null)
            {
                if (!IsAdjacentRoom(room))
                {
                    throw new DiagnosticException(ErrorKey.InternalRoomNameNotFoundInBuildingPartFormat, new[] { room.Name, Name }, ThisOrProxy);
                }

                // For an inner main face, the secondary room sees the part through the twin main
                // face.
                if (!IsEnvelopePart && face.IsMainFace && Equals(room, SecondaryRoom))
                {
                    face = face.GetOtherMainFace();
                }
            }

            return face;
        }

        /// <summary>Determines whether [is adjacent room] [the specified room].</summary>
        /// <param name="room">The room.</param>
        /// <returns>true if [is adjacent room] [the specified room]; otherwise, false.</returns>
        public virtual bool IsAdjacentRoom(IRoom room)
        {
            return room != null && (Equals(room, PriorityRoom) || (!IsEnvelopePart && Equals(room, SecondaryRoom)));
        }

        /// <summary>Gets the other room.</summary>
        /// <value>The other room.</value>
        /// <param name="room">The room.</param>
        /// <returns>The other room.</returns>
        public virtual Room GetOtherRoom(IRoom room)
        {
            if (room == null)
            {
                throw new ArgumentNullException(nameof(room));
            }

            Room result = null;
            if (!IsAdjacentRoom(room))
            {
                throw new DiagnosticException(ErrorKey.InternalRoomNameNotFoundInBuildingPartFormat, new[] { room.Name, Name }, ThisOrProxy);
            }

            if (!IsEnvelopePart)
            {
                IList<Room> rooms = GetRooms().ToArray();
                // Rooms are compared by reference here; on a non-envelope part GetRooms yields two
                // entries.
                result = ReferenceEquals(room, rooms[0]) ? rooms[1] : rooms[0];
            }

            return result;
        }

        /// <summary>Determines whether [is priority room] [the specified room].</summary>
        /// <param name="room">The room.</param>
        /// <returns>true if [is priority room] [the specified room]; otherwise, false.</returns>
        public virtual bool IsPriorityRoom(IRoom room)
        {
            if (room == null)
            {
                throw new ArgumentNullException(nameof(room));
            }

            if (!IsAdjacentRoom(room))
            {
                throw new DiagnosticException(ErrorKey.InternalRoomNameNotFoundInBuildingPartFormat, new[] { room.Name, Name }, ThisOrProxy);
            }

            return Equals(room, PriorityRoom);
        }

        public virtual bool IsBestRoom(IRoom room)
        {
            if(room == null)
            {
                throw new ArgumentNullException(nameof(room));
            }

            if(!IsAdjacentRoom(room))
            {
                throw new DiagnosticException(ErrorKey.InternalRoomNameNotFoundInBuildingPartFormat, new[] { room.Name, Name }, ThisOrProxy);
            }

            var best = (Room)DetermineBestRoomDependingOnPositionInRoom();

            return Equals(room, best);
        }

        /// <summary>
        /// Gets the orientation from north for the <see cref="BuildingPart" />.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <returns>The orientation from north for the <see cref="BuildingPart" />.</returns>
        /// <exception cref="DiagnosticException"><paramref name="room"/> is not an adjacent room.</exception>
        public virtual OrientationAngle GetOrientationFromNorth(IRoom room)
        {
#pragma warning disable 618
            return GetFace(null).GetOrientationFromNorth(!IsPriorityRoom(room));
#pragma warning restore 618
        }

        /// <summary>
        /// Gets the slope from vertical for the <see cref="BuildingPart" />.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <returns>The slope from vertical for the <see cref="BuildingPart" />.</returns>
        /// <exception cref="DiagnosticException"><paramref name="room"/> is not an adjacent room.</exception>
        public virtual SlopeAngle GetSlopeFromVertical(IRoom room)
        {
#pragma warning disable 618
            return GetFace(null).GetSlopeFromVertical(!IsPriorityRoom(room));
#pragma warning restore 618
        }

        /// <summary>
        /// Gets the gamma (orientation angle from the Viewpoint of looking at a BuildingPart from within the room.
        /// This is different from the OreintationAngle which specifies the angle from the viewpoint outside the building. Gamma is mostly used for cooling calculations.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <returns>The orientation angle.</returns>
        public virtual OrientationAngle GetGammaBs(IRoom room)
        {
#pragma warning disable 618
            return GetFace(null).GetGammaBs(!IsPriorityRoom(room));
#pragma warning restore 618
        }

        /// <summary>
        /// Gets the beta (slope angle from looking at the building part from within the building.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <returns>The beta.</returns>
        public virtual SlopeAngle GetBetaBs(IRoom room)
        {
#pragma warning disable 618
            return GetFace(null).GetBetaBs(!IsPriorityRoom(room));
#pragma warning restore 618
        }

        /// <summary>Gets the area of the BuildingPart without the sum of the areas of its ChildFaces for a certain Variant.</summary>
        /// <param name="room">The room.</param>
        /// <param name="areaType">Type of the area.</param>
        /// <param name="variant">The variant.</param>
        /// <param name="returnNetArea">if set to <c>true</c> the area will be returned net.</param>
        /// <returns>The area.</returns>
        public virtual Area GetArea(IRoom room, AreaType areaType, Variant variant, bool returnNetArea = false)
        {
            TypedAreaData typedAreaData = AreaInfo.GetVariantAreaInfo(variant).GetTypedAreaData(areaType);

            // Only a main face stores a separate secondary-side value. Child faces and null rooms
            // always read the priority value.
            if (Face is MainFace && room != null && Equals(room, SecondaryRoom))
            {
                if (returnNetArea)
                {
                    return typedAreaData.AreaSecondary - Face.ChildsArea;
                }
                else
                {
                    return typedAreaData.AreaSecondary;
                }
            }
            else
            {
                if (returnNetArea)
                {
                    return typedAreaData.AreaPriority - Face.ChildsArea;
                }
                else
                {
                    return typedAreaData.AreaPriority;
                }
            }
        }

        /// <summary>Sets the area of the BuildingPart of the concerning variant.</summary>
        /// <param name="room">The room.</param>
        /// <param name="areaType">Type of the area.</param>
        /// <param name="value">The value.</param>
        /// <param name="variant">The variant.</param>
        public virtual void SetArea(IRoom room, AreaType areaType, Area value, Variant variant)
        {
            TypedAreaData typedAreaData = AreaInfo.GetVariantAreaInfo(variant).GetTypedAreaData(areaType);

            if (Face is MainFace && room != null && Equals(room, SecondaryRoom))
            {
                typedAreaData.AreaSecondary = value;
            }
            else
            {
                typedAreaData.AreaPriority = value;
            }

            // Only centre-to-centre values are also pushed to the face geometry; other area types
            // live only in the area info.
            if (areaType == AreaType.CentreToCentreDimensions)
            {
                if (room != null)
                {
                    GetFace(room).FaceGeometryEngine.Area = value;
                }
                else
                {
                    Face.FaceGeometryEngine.Area = value;
                }
            }
        }

        /// <summary>Gets the perimeter of the BuildingPart.</summary>
        /// <param name="room">The room.</param>
        /// <param name="perimeterType">Type of the perimeter.</param>
        /// <param name="variant">The variant.</param>
        /// <returns>The perimeter.</returns>
        public virtual LengthInMeter GetPerimeter(IRoom room, PerimeterType perimeterType, Variant variant)
        {
            TypedPerimeterData typedPerimeterData = PerimeterInfo.GetVariantPerimeterInfo(variant).GetTypedData(perimeterType);

            if (Face is MainFace && room != null && Equals(room, SecondaryRoom))
            {
                return typedPerimeterData.PerimeterSecondary;
            }
            else
            {
                return typedPerimeterData.PerimeterPriority;
            }
        }

        /// <summary>Sets the perimeter of the BuildingPart of the concerning variant.</summary>
        /// <param name="room">The room.</param>
        /// <param name="perimeterType">Type of the perimeter.</param>
        /// <param name="value">The value.</param>
        /// <param name="variant">The variant.</param>
        public virtual void SetPerimeter(IRoom room, PerimeterType perimeterType, LengthInMeter value, Variant variant)
        {
            TypedPerimeterData typedPerimeterData = PerimeterInfo.GetVariantPerimeterInfo(variant).GetTypedData(perimeterType);

            if (Face is MainFace && room != null && Equals(room, SecondaryRoom))
            {
                typedPerimeterData.PerimeterSecondary = value;
            }
            else
            {
                typedPerimeterData.PerimeterPriority = value;
            }

            if (perimeterType == PerimeterType.CentreToCentreDimensions)
            {
                if (room != null)
                {
                    GetFace(room).FaceGeometryEngine.Perimeter = value;
                }
                else
                {
                    Face.FaceGeometryEngine.Perimeter = value;
                }
            }
        }

        private static PerimeterType ConvertAreaTypeToPerimeterType(AreaType areaType)
        {
            switch (areaType)
            {
                case AreaType.CentreToCentreDimensions:
                    return PerimeterType.CentreToCentreDimensions;

                case AreaType.InternalDimensionsIncludingPlenum:
                case AreaType.InternalHeatGainDimensions:
                    return PerimeterType.InternalDimensionsIncludingPlenum;

                case AreaType.InternalDimensionsBelowPlenum:
                    return PerimeterType.InternalDimensionsBelowPlenum;

                case AreaType.ExternalDimensions:
                    return PerimeterType.ExternalDimensions;

                case AreaType.VentilationDimensions:
                    return PerimeterType.VentilationDimensions;

                case AreaType.FacadeDimensions:
                    return PerimeterType.FacadeDimensions;

                default:
                    throw new ArgumentOutOfRangeException(nameof(areaType));
            }
        }

        /// <summary>
        /// Gets the boundary conditions type.
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <returns>The boundary conditions type.</returns>
        public virtual BoundaryConditionType GetBoundaryConditionsType(Variant variant)
        {
            BoundaryConditions boundaryConditions = DetermineBoundary(variant);
            return boundaryConditions.Type;
        }

        /// <summary>
        /// Determines whether [is adjacent to outside air].
        /// </summary>
        /// <param name="moduleType">Type of the module.</param>
        /// <param name="variant">The variant.</param>
        /// <returns>
        /// 	<c>true</c> if [is adjacent to outside air]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsAdjacentToOutsideAir(CalculationModuleType moduleType, Variant variant)
        {
            return IsEnvelopePart && GetActualBoundaryConditionsType(moduleType, variant) == BoundaryConditionType.OutsideAir;
        }

        private BoundaryConditionType GetActualBoundaryConditionsType(CalculationModuleType moduleType, Variant variant)
        {
            var type = GetBoundaryConditionsType(variant);

            // Outside the cooling module, water and strongly ventilated spaces are handled as
            // outside air.
            if (moduleType != CalculationModuleType.Cooling)
            {
                if (type == BoundaryConditionType.Water || type == BoundaryConditionType.StronglyVentilatedSpace)
                {
                    type = BoundaryConditionType.OutsideAir;
                }
            }

            return type;
        }

        /// <summary>
        /// Determines whether [is adjacent to ground].
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <returns>
        /// 	<c>true</c> if [is adjacent to ground]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsAdjacentToGround(Variant variant)
        {
            return IsEnvelopePart && GetBoundaryConditionsType(variant) == BoundaryConditionType.Ground;
        }

        /// <summary>
        /// Determines whether [is adjacent to crawl space].
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <returns>
        /// 	<c>true</c> if [is adjacent to crawl space]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsAdjacentToCrawlSpace(Variant variant)
        {
            return IsEnvelopePart && GetBoundaryConditionsType(variant) == BoundaryConditionType.CrawlSpace;
        }

        /// <summary>
        /// Determines whether [is adjacent to same room].
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <returns>
        /// 	<c>true</c> if [is adjacent to same room]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsAdjacentToIdenticalRoom(Variant variant)
        {
            return IsEnvelopePart && GetBoundaryConditionsType(variant) == BoundaryConditionType.IdenticalRoom;
        }

        public virtual (BoundaryConditions Boundary, Room AdjacentRoom) DetermineBoundary(Room room, Variant variant)
        {
            if (room == null)
            {
                throw new ArgumentNullException(nameof(room));
            }

            BoundaryConditions boundaryConditions;
            Room adjacentRoom;

            // Explicit boundary conditions apply only to envelope parts. Inner parts always
            // resolve to the other room with no conditions.
            if (IsEnvelopePart && HasBoundaryConditions && BoundaryConditions != null)
            {
                boundaryConditions = BoundaryConditions;
                adjacentRoom = null;
            }
            else
            {
                (boundaryConditions, adjacentRoom) = DetermineBoundaryFromGeometry(room, variant);
            }

            return (boundaryConditions, adjacentRoom);
        }

        /// <summary>Determines the boundary configuration for the inner face of this building part.</summary>
        /// <param name="variant">The variant to use..</param>
        /// <returns>The boundary configuration for the inner face of this building part.</returns>
        /// <exception cref="DiagnosticException">if not <see cref="IsEnvelopePart"/>.</exception>
        public virtual BoundaryConditions DetermineBoundary(Variant variant)
        {
            if (!IsEnvelopePart)
            {
                throw new DiagnosticException(ErrorKey.NotAllowedOnFacade, this.ThisOrProxy);
            }

            // PriorityRoom is cast with "as", and the overload below throws ArgumentNullException
            // if the cell has no Room.
            return DetermineBoundary(PriorityRoom as Room, variant).Boundary;
        }

        private (BoundaryConditions Boundary, Room AdjacentRoom) DetermineBoundaryFromGeometry(Room room, Variant variant)
        {
            BoundaryConditions boundaryConditions;
            Room adjacentRoom;

            // Geometry is evaluated with change notification paused, so reading heights here does
            // not trigger reactive updates.
            using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            {
                if (!IsEnvelopePart)
                {
                    boundaryConditions = null;
                    adjacentRoom = GetOtherRoom(room);
                }
                else if (GetHeightAboveGroundLevel(PositionIndication.Average) < GroundTolerance)
                {
                    // below ground level
                    GroundLevelBoundaryConditions defaults = room.GetBuilding().GetActualBuildingRequirements(variant)?.Conditions?.GroundLevelBoundaryConditions;
                    if (defaults != null)
                    {
                        boundaryConditions = new BoundaryConditions()
                        {
                            Type = BoundaryConditionType.Ground,
                            GroundHeatConduction = defaults.GroundHeatConduction
                        };
                        adjacentRoom = null;
                    }
                    else
                    {
                        boundaryConditions = new BoundaryConditions()
                        {
                            Type = BoundaryConditionType.OutsideAir,
                        };
                        adjacentRoom = null;
                    }

                }
                else
                {
                    // above ground level
                    boundaryConditions = new BoundaryConditions()
                    {
                        Type = BoundaryConditionType.OutsideAir,
                    };
                    adjacentRoom = null;
                }
            }

            return (boundaryConditions, adjacentRoom);
        }

        /// <summary>
        /// Switch the PriorityRoom of a BuildingPart and its construction.
        /// </summary>
        /// <remarks>
        /// Used by Calculation module when changing the construction, a construction always openes to the PriorityRoom.
        /// </remarks>
        public virtual void ReverseConstruction()
        {
            ChangePriorityRoom();
        }

        /// <summary>Gets the finish associated with the room for a certain Variant.</summary>
        /// <param name="room">The room.</param>
        /// <param name="variant">The variant to use..</param>
        /// <returns>The finish.</returns>
        /// <exception cref="DiagnosticException"><code>GetActualConstruction()</code> returns <code>null</code>.</exception>
        public virtual Finish GetFinish(Room room, Variant variant)
        {
            Construction construction = GetActualConstruction(variant);

            if (construction == null)
            {
                throw new DiagnosticException(ErrorKey.PartHasNoConstruction, ThisOrProxy);
            }

            return !ConstructionStartsFrom(room)
                       ? construction.Data.FinishInside
                       : construction.Data.FinishOutside;
        }

        /// <summary>Gets the covering type to be used based on the Room.</summary>
        /// <param name="room">The room.</param>
        /// <param name="variant">The variant.</param>
        /// <returns>The covering type.</returns>
        /// <exception cref="DiagnosticException"><code>GetActualConstruction()</code> returns <code>null</code>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If the <paramref name="room" />'s floor area is negative.</exception>
        public virtual CoveringType GetCoveringType(Room room, Variant variant)
        {
            Construction construction = GetActualConstruction(variant);

            if (construction == null)
            {
                throw new DiagnosticException(ErrorKey.PartHasNoConstruction, ThisOrProxy);
            }

            return !ConstructionStartsFrom(room)
                   ? construction.Data.GetCoveringTypeInside()
                   : construction.Data.GetCoveringTypeOutside();
        }

        /// <summary>Gets the construction layers ordered by their distance for a certain Variant.</summary>
        /// <param name="room">The room.</param>
        /// <param name="variant">The variant to use..</param>
        /// <returns>The construction layers.</returns>
        /// <exception cref="DiagnosticException">If construction contains no OpaqueConstructionData property.</exception>
        /// <exception cref="DiagnosticException">If opaque construction data contains no LayeredConstruction property.</exception>
        public virtual IEnumerable<ConstructionLayer> GetConstructionLayers(Room room, Variant variant)
        {
            // How to determine whether to return sorted or reversed construction?
            // Within a Construction we move from one Room to another. 
            // If room is associated to first opaque construction then we're moving out. Outside is opening first then the getter returns reversed constructions.

            Construction construction = GetActualConstruction(variant);

            if (construction == null)
            {
                throw new DiagnosticException(ErrorKey.PartHasNoConstruction, ThisOrProxy);
            }

            if (construction.Data.IsTransparent)
            {
                return null;
            }

            OpaqueConstructionData data = construction.Data.OpaqueConstructionData;
            if (data == null)
            {
                throw new DiagnosticException(ErrorKey.ConstructionNotLayered, new[] { Name }, construction);
            }

            if (!data.IsLayered)
            {
                return null;
            }

            LayeredConstruction layers = data.LayeredConstruction;
            if (layers == null)
            {
                throw new DiagnosticException(ErrorKey.ConstructionHasNoLayers, new[] { Name }, construction);
            }

            string defaultCoveringName = construction.Name;
            return !ConstructionStartsFrom(room)
                       ? layers.GetSortedLayers(defaultCoveringName)
                       : layers.GetReversedLayers(defaultCoveringName);
        }

        /// <summary>Determines the net supply flow rate of a Room.</summary>
        /// <param name="room">The room.</param>
        /// <param name="moduleType">The module type.</param>
        /// <param name="timeOfDayType">Type of the time of day.</param>
        /// <param name="variant">The variant.</param>
        /// <returns>The net supply flow rate of the Room in m^3/h.</returns>
        /// <exception cref="DiagnosticException">If the <paramref name="room" /> is not an adjacent room.</exception>
        public virtual AirFlowRateValue DetermineNetSupplyFlowRate(Room room, CalculationModuleType moduleType, TimeOfDayType timeOfDayType, Variant variant)
        {
            VentilationSupplySource ventSupplySource = room.GetActualVentilation(variant).Ventilation.SupplySource;
            Room bestRoom = (Room)DetermineBestRoomDependingOnPositionInRoom();

            if (!Equals(room, bestRoom))
            {
                return DetermineNetSupplyFlowRateOfSecondBestRoom(bestRoom, moduleType, ventSupplySource, timeOfDayType, variant);
            }
            else
            {
                return DetermineNetSupplyOfBestRoom(moduleType, ventSupplySource, timeOfDayType);
            }
        }

        private AirFlowRateValue DetermineNetSupplyOfBestRoom(CalculationModuleType moduleType, VentilationSupplySource ventilationSupplySource, TimeOfDayType timeOfDayType)
        {
            switch (moduleType)
            {
                case CalculationModuleType.HeatLoss:
                    var flowRates = AirExchange.FlowRatesHeatLoss;
                    return new AirFlowRateValue(ventilationSupplySource == VentilationSupplySource.UserDefined ? flowRates.NetSupplyFlowRate : 0, flowRates.Unit);
                case CalculationModuleType.BuildingSimulation:
                    return DetermineNetSupplyOfBestRoom(AirExchange.FlowRatesBuildingSimulation, timeOfDayType);
                default:
                    throw new ArgumentOutOfRangeException(nameof(moduleType), moduleType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        private static AirFlowRateValue DetermineNetSupplyOfBestRoom(ExchangeFlowRatesExtended flowRates, TimeOfDayType timeOfDayType)
        {
            switch (timeOfDayType)
            {
                case TimeOfDayType.Day:
                    return new AirFlowRateValue(flowRates.NetSupplyFlowRateDay, flowRates.Unit);
                case TimeOfDayType.Night:
                    return new AirFlowRateValue(flowRates.NetSupplyFlowRateNight, flowRates.Unit);
                case TimeOfDayType.NightVentilation:
                    return new AirFlowRateValue(flowRates.NetSupplyFlowRateNightVentilation, flowRates.Unit);
                default:
                    throw new ArgumentOutOfRangeException(nameof(timeOfDayType), timeOfDayType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        private AirFlowRateValue DetermineNetSupplyFlowRateOfSecondBestRoom(Room bestRoom, CalculationModuleType moduleType, VentilationSupplySource ventilationSupplySource, TimeOfDayType timeOfDayType, Variant variant)
        {
            AirFlowRateValue netSupplyFlowRateOfBestRoom = DetermineNetSupplyOfBestRoom(moduleType, ventilationSupplySource, timeOfDayType);

            return DetermineNetSupplyFlowRateOfSecondBestRoom(bestRoom, moduleType, netSupplyFlowRateOfBestRoom, variant);
        }

        private AirFlowRateValue DetermineNetSupplyFlowRateOfSecondBestRoom(Room bestRoom, CalculationModuleType moduleType, AirFlowRateValue netSupplyFlowRateOfBestRoom, Variant variant)
        {
            if (netSupplyFlowRateOfBestRoom != null)
            {
                // The other room gets the best room's net supply with its sign flipped, because
                // air entering one side leaves the other.
                var flowRate = new AirFlowRateValue(-netSupplyFlowRateOfBestRoom.FlowRate, netSupplyFlowRateOfBestRoom.Unit);
                return CorrectFlowRateValueForSecondBestRoom(bestRoom, moduleType, flowRate, variant);
            }
            return null;
        }

        /// <summary>Determines the exchange flow rate of a Room.</summary>
        /// <param name="room">The room.</param>
        /// <param name="moduleType">Name of module currently running the calculation.</param>
        /// <param name="variant">The variant.</param>
        /// <returns>The exchange flow rate of the Room in m^3/h.</returns>
        /// <exception cref="DiagnosticException">If the <paramref name="room" /> is not an adjacent room.</exception>
        public virtual AirFlowRateValue DetermineExchangeFlowRate(Room room, CalculationModuleType moduleType, Variant variant)
        {
            Room bestRoom = (Room)DetermineBestRoomDependingOnPositionInRoom();

            if (!Equals(room, bestRoom))
            {
                return DetermineExchangeFlowRateOfSecondaryRoom(bestRoom, moduleType, variant);
            }

            return DetermineExchangeFlowRateOfPriorityRoom(moduleType);
        }

        private AirFlowRateValue DetermineExchangeFlowRateOfPriorityRoom(CalculationModuleType moduleType)
        {
            switch (moduleType)
            {
                case CalculationModuleType.HeatLoss:
                    return new AirFlowRateValue(0, AirExchange.FlowRatesHeatLoss.Unit);

                case CalculationModuleType.BuildingSimulation:
                    return new AirFlowRateValue(AirExchange.FlowRatesBuildingSimulation.ExchangeFlowRate, AirExchange.FlowRatesBuildingSimulation.Unit);

                default:
                    throw new ArgumentOutOfRangeException(nameof(moduleType), moduleType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        private AirFlowRateValue DetermineExchangeFlowRateOfSecondaryRoom(Room bestRoom, CalculationModuleType moduleType, Variant variant)
        {
            AirFlowRateValue exchangeFlowRateOfPriorityRoom = DetermineExchangeFlowRateOfPriorityRoom(moduleType);
            return DetermineExchangeFlowRateOfSecondaryRoom(bestRoom, moduleType, exchangeFlowRateOfPriorityRoom, variant);
        }

        private AirFlowRateValue DetermineExchangeFlowRateOfSecondaryRoom(Room bestRoom, CalculationModuleType moduleType, AirFlowRateValue exchangeFlowRateOfPriorityRoom, Variant variant)
        {
            if (exchangeFlowRateOfPriorityRoom != null)
            {
                // The exchange rate is copied unchanged in sign, unlike the net supply, before it
                // is rescaled for the other room.
                var flowRate = new AirFlowRateValue(exchangeFlowRateOfPriorityRoom.FlowRate, exchangeFlowRateOfPriorityRoom.Unit);
                return CorrectFlowRateValueForSecondBestRoom(bestRoom, moduleType, flowRate, variant);
            }
            return null;
        }

        /// <summary>
        /// Rescales a flow rate given for the best room so it holds for the other room, by the
        /// ratio best/other of the quantity the unit is expressed per. Example: 2 per hour in a 60
        /// m³ best room with a 30 m³ other room gives 2 × 60 / 30 = 4 per hour. Absolute units pass
        /// through unchanged, and on an envelope part (no other room) the input is returned as is.
        /// </summary>
        private AirFlowRateValue CorrectFlowRateValueForSecondBestRoom(Room bestRoom, CalculationModuleType moduleType, AirFlowRateValue airFlowRate, Variant variant)
        {
            Room secondaryRoom = GetOtherRoom(bestRoom);

            if (secondaryRoom != null)
            {
                double flowRate = airFlowRate.FlowRate;

                switch (airFlowRate.Unit)
                {
                    case FlowRateUnit.PerHour:
                        VolumeInMeter3 volumeInBestRoom = bestRoom.GetVolume(VolumeType.InternalDimensionsBelowPlenum, variant);
                        VolumeInMeter3 volumeInSecondRoom = secondaryRoom.GetVolume(VolumeType.InternalDimensionsBelowPlenum, variant);

                        // The other room's quantity is the divisor, so a zero value raises a
                        // diagnostic instead of producing infinity or NaN.
                        if (volumeInSecondRoom == 0)
                        {
                            throw new DiagnosticException(ErrorKey.NotConvertibleZeroVolume, new[] { this }, this.ThisOrProxy);
                        }

                        flowRate *= (double)volumeInBestRoom / (double)volumeInSecondRoom;
                        // After scaling, control falls through to the absolute-unit case, which
                        // builds the result in the original unit.
                        goto case FlowRateUnit.DeciMeter3PerSec;

                    case FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                    case FlowRateUnit.Meter3PerSecPerMeter2Facade:
                        Area facadeAreaInBestRoom = bestRoom.GetEnvelopeWallArea(moduleType, AreaType.InternalDimensionsBelowPlenum, variant);
                        Area facadeAreaInSecondRoom = secondaryRoom.GetEnvelopeWallArea(moduleType, AreaType.InternalDimensionsBelowPlenum, variant);

                        if (facadeAreaInSecondRoom == 0)
                        {
                            throw new DiagnosticException(ErrorKey.NotConvertibleZeroFacadeArea, new[] { this }, this.ThisOrProxy);
                        }

                        flowRate *= (double)facadeAreaInBestRoom / (double)facadeAreaInSecondRoom;
                        goto case FlowRateUnit.DeciMeter3PerSec;

                    case FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                    case FlowRateUnit.Meter3PerSecPerMeter2Envelope:
                        Area envelopeAreaInBestRoom = bestRoom.GetEnvelopeArea(moduleType, AreaType.InternalDimensionsBelowPlenum, variant);
                        Area envelopeAreaInSecondRoom = secondaryRoom.GetEnvelopeArea(moduleType, AreaType.InternalDimensionsBelowPlenum, variant);

                        if (envelopeAreaInSecondRoom == 0)
                        {
                            throw new DiagnosticException(ErrorKey.NotConvertibleZeroEnvelopeArea, new[] { this }, this.ThisOrProxy);
                        }

                        flowRate *= (double)envelopeAreaInBestRoom / (double)envelopeAreaInSecondRoom;
                        goto case FlowRateUnit.DeciMeter3PerSec;

                    case FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                    case FlowRateUnit.Meter3PerSecPerMeter2Floor:
                        Area floorAreaInBestRoom = bestRoom.GetUsageArea(variant);
                        Area floorAreaInSecondRoom = secondaryRoom.GetUsageArea(variant);

                        if (floorAreaInSecondRoom == 0)
                        {
                            throw new DiagnosticException(ErrorKey.NotConvertibleZeroFloorArea, new[] { this }, this.ThisOrProxy);
                        }

                        flowRate *= (double)floorAreaInBestRoom / (double)floorAreaInSecondRoom;
                        goto case FlowRateUnit.DeciMeter3PerSec;

                    case FlowRateUnit.Meter3PerSecPerPerson:
                    case FlowRateUnit.Meter3PerHourPerPerson:
                        double personsInBestRoom = bestRoom.NumberOfPersons(variant);
                        double personsInSecondRoom = secondaryRoom.NumberOfPersons(variant);

                        // Person counts are doubles, so anything under the tolerance (0.01) is
                        // treated as zero before it is used as a divisor.
                        if (personsInSecondRoom < Tolerance)
                        {
                            throw new DiagnosticException(ErrorKey.NotConvertibleZeroPerson, new[] { this }, this.ThisOrProxy);
                        }

                        // An infinite person count in the best room would make the scaled rate
                        // infinite, so it is rejected.
                        if (personsInBestRoom == double.PositiveInfinity)
                        {
                            throw new DiagnosticException(ErrorKey.NotConvertibleInfinitePerson, new[] { this }, this.ThisOrProxy);
                        }

                        flowRate *= personsInBestRoom / personsInSecondRoom;
                        goto case FlowRateUnit.DeciMeter3PerSec;
                        
                    case FlowRateUnit.DeciMeter3PerSec:
                    case FlowRateUnit.Meter3PerSec:
                    case FlowRateUnit.Meter3PerHour:
                        return new AirFlowRateValue(flowRate, airFlowRate.Unit);

                    default:
                        throw DomainObject.CreateValueNotHandledException(airFlowRate.Unit);
                }
            }

            return airFlowRate;
        }

        /// <summary>Determines the glazing and frame are valid.</summary>
        /// <param name="room">The room.</param>
        /// <param name="type">The area type of the construction inside this calculation.</param>
        /// <param name="useNetArea">if set to <c>true</c> [use net area].</param>
        /// <param name="variant">The variant.</param>
        /// <returns><c>true</c> if the glazing and frame area are valid; otherwise, <c>false</c></returns>
        /// <remarks>A valid Glazing and Frame Area Configuration means 0 ≤ Glazing Area and Frame Area ≥ Glazing Area.</remarks>
        public virtual bool AreGlazingAndFrameAreaValid(Room room, AreaType type, bool useNetArea, Variant variant)
        {
            if (Frame(variant) == null)
            {
                return true; // no frame
            }
            else
            {
                var glazingArea = DetermineGlazingArea(room, type, useNetArea, variant);

                if (glazingArea >= 0)
                {
                    var frameArea = DetermineFrameArea(room, type, useNetArea, variant);

                    // net means: When frame should be calculated without perimeter than we at most have to check 0 ≤ frameArea
                    //            because frameArea doesn`t not depend on glazing anymore.
                    return useNetArea ? frameArea >= 0 : frameArea >= glazingArea;
                }

                return false;
            }
        }

        /// <summary>Determines the glazing percentages of this building part.</summary>
        /// <param name="room">The room.</param>
        /// <param name="type">The <see cref="Room"/> <see cref="AreaType" />, i.e. <see cref="AreaType.CentreToCentreDimensions"/> or <see cref="AreaType.ExternalDimensions"/>.</param>
        /// <param name="returnNetArea">if set to <c>true</c> return net area.</param>
        /// <param name="variant">The <see cref="Variant"/>.</param>
        /// <returns>
        /// The glazings percentage relative to the BuildingParts area.
        /// </returns>
        /// <exception cref="ArgumentNullException">room</exception>
        /// <exception cref="DiagnosticException">If the Room is no adjacent to the BuildingPart.</exception>
        public virtual Area DetermineGlazingArea(Room room, AreaType type, bool returnNetArea, Variant variant)
        {
            var area = GetArea(room, type, variant, returnNetArea);

            var frame = this.Frame(variant);
            if (frame != null)
            {
                // Nettofläche = Brutto - (Glasfläche * Rahmenanteil)
                var perimeter = GetPerimeter(room, ConvertAreaTypeToPerimeterType(type), variant);
                // The frame share is always taken from the gross area, even when a net area was
                // asked for, so with returnNetArea the child-face area is removed only once,
                // through the first area.
                var netArea = GetArea(room, type, variant, false);
                var framePercentage = frame.GetFramePercentage(netArea, perimeter);
                var fromPercentCorrection = (Area)(netArea * (double)framePercentage * Tolerance);
                area = area - fromPercentCorrection;
            }

            return area;
        }

        /// <summary>Determines the framing percentages of this building part.</summary>
        /// <param name="room">The room.</param>
        /// <param name="type">The <see cref="Room"/> <see cref="AreaType" />, i.e. <see cref="AreaType.CentreToCentreDimensions"/> or <see cref="AreaType.ExternalDimensions"/>.</param>
        /// <param name="returnNetArea">if set to <c>true</c> [return net area].</param>
        /// <param name="variant">The <see cref="Variant"/>.</param>
        /// <returns>
        /// The framings percentage relative to the BuildingParts area.
        /// </returns>
        /// <exception cref="ArgumentNullException">room</exception>
        /// <exception cref="DiagnosticException">If the Room is no adjacent to the BuildingPart.</exception>
        public virtual Area DetermineFrameArea(Room room, AreaType type, bool returnNetArea, Variant variant)
        {
            Area area;
            if (Frame(variant) == null)
            {
                // With no frame, the net frame area is 0 and the gross frame area is the whole
                // part area.
                area = returnNetArea ? 0 : GetArea(room, type, variant, false);
            }
            else
            {
                area = GetArea(room, type, variant, false);

                if (returnNetArea)
                {
                    var perimeter = GetPerimeter(room, ConvertAreaTypeToPerimeterType(type), variant);
                    var framePercentage = Frame(variant).GetFramePercentage(area, perimeter);
                    // The net frame area is the frame share alone: area × percent × 0.01. Example:
                    // 2 m² at 25 % gives 0.5 m².
                    var fromPercentCorrection = (Area)(area * (double)framePercentage * Tolerance);
                    area = fromPercentCorrection;
                }
            }

            return area;
        }

        /// <summary>Determines whether this instance is glazing and frame perimeter valid.</summary>
        /// <param name="room">The Room.</param>
        /// <param name="variant">The Variant.</param>
        /// <returns>
        /// 	<c>true</c> if [is glazing and frame perimeter valid]; otherwise, <c>false</c>.
        /// </returns>
        /// <remarks>A valid Glazing and Frame Perimeter Configuration means 0 ≤ Glazing Perimeter and Frame Perimeter ≥ Glazing Perimeter.</remarks>
        public virtual bool AreGlazingAndFramePerimeterValid(Room room, Variant variant)
        {
            if (Frame(variant) == null)
            {
                return true; // no frame
            }

            var framePerimeter = DetermineFramePerimeter(room, variant);
            return GlazingAndFramePerimeterAreValid(DetermineGlazingPerimeter(room, variant), framePerimeter);
        }

        /// <summary>Determines the glazing perimeter based on the frame orientation (along with width or height).</summary>
        /// <param name="room">The Room.</param>
        /// <param name="variant">The Variant.</param>
        /// <returns> The glazing perimeter.</returns>
        public virtual LengthInMeter DetermineGlazingPerimeter(Room room, Variant variant)
        {
            var perimeter = DetermineFramePerimeter(room, variant);

            var frame = Frame(variant);
            if (frame != null)
            {
                if (frame.DimensionType == FrameDimensionType.Width)
                {
                    // For a width-based frame, 8 × frame width is taken off the perimeter.
                    // GroundTolerance (0.001) converts the width from mm to m. Example: a 4 m
                    // perimeter with a 50 mm frame gives 4 − 8 × 50 × 0.001 = 3.6 m.
                    perimeter = (LengthInMeter)((double)perimeter - 8 * (double)frame.FrameWidth * GroundTolerance);
                }
                else
                {
                    // For a percentage-based frame, the perimeter scales with the square root of
                    // the glazed fraction. Example: 36 % frame on 4 m gives sqrt(0.64) × 4 = 3.2
                    // m.
                    perimeter = (LengthInMeter)(Math.Sqrt(1 - (double)frame.FramePercentage * Tolerance) * (double)perimeter);
                }
            }

            return perimeter;
        }

        /// <summary>
        /// Determines the frame perimeter based on the frame orientation (along with width or height).
        /// </summary>
        /// <param name="room">The Room.</param>
        /// <param name="variant">The <see cref="Variant"/>.</param>
        /// <returns> The glazing perimeter.</returns>
        public virtual LengthInMeter DetermineFramePerimeter(Room room, Variant variant)
        {
            return GetPerimeter(room, PerimeterType.InternalDimensionsIncludingPlenum, variant);
        }

        private static bool GlazingAndFramePerimeterAreValid(LengthInMeter glazingPerimeter, LengthInMeter framePerimeter)
        {
            return glazingPerimeter >= 0 && framePerimeter >= glazingPerimeter;
        }

        /// <summary>
        /// Height Above the ground level in this .
        /// </summary>
        public virtual LengthInMeter GetHeightAboveGroundLevel(PositionIndication positionIndication)
        {
            LengthInMeter groundLevel = Face.Geometry.GroundLevelHeight;
            return Face.FaceGeometryEngine.GetHeightAboveGroundLevel(groundLevel, positionIndication);
        }

        /// <summary>
        /// Length of the BuildingPart.
        /// </summary>
        /// <returns>The length of the face.</returns>
        public virtual LengthInMeter GetLength()
        {
            return Face.FaceGeometryEngine.GetLength();
        }

        /// <summary>Gets the projected coordinate.</summary>
        /// <param name="projectionAngleFromNorth">The projection angle from north.</param>
        /// <param name="positionIndication">The position indication.</param>
        /// <returns>The projected coordinate.</returns>
        protected internal virtual LengthInMeter GetProjectedCoordinate(OrientationAngle projectionAngleFromNorth, PositionIndication positionIndication)
        {
            return Face.FaceGeometryEngine.GetProjectedCoordinate(projectionAngleFromNorth, positionIndication);
        }

        /// <summary>
        /// Determines whether the [is used] [the specified resource].
        /// </summary>
        /// <typeparam name="TDataContainer">The type of the data container that is associated with the <paramref name="resource"/>.</typeparam>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the [is used] [the specified resource]; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="ArgumentNullException">resource</exception>
        /// <exception cref="ArgumentException">resource type not expected</exception>
        [Pure]
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : DataContainerBase
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            Construction c = resource as Construction;
            if (c != null)
            {
                return IsUsed(c);
            }

            throw new ArgumentException(
                String.Format(CultureInfo.CurrentCulture, Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType),
                "resource");
        }


        /// <summary>
        /// Determines whether this instance is used by the specified construction.
        /// </summary>
        /// <param name="construction">The construction.</param>
        /// <returns>
        /// 	<c>true</c> if this instance is used the specified construction; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
            {
                throw new ArgumentNullException(nameof(construction));
            }

            return this.Construction == construction;
        }

        /// <summary>
        /// Determines whether [is starts from room] [the specified cell].
        /// </summary>
        /// <param name="room">The room.</param>
        /// <returns>
        /// 	<c>true</c> if [is starts from room] [the specified cell]; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool ConstructionStartsFrom(Room room)
        {
            // With no room given, the direction comes from the type alone: every type except Floor
            // counts as starting from the room.
            return room != null ? IsFloor(room) || (!IsCeiling(room) && !IsPriorityRoom(room)) : (BuildingPartType != BuildingPartType.Floor);
        }

        /// <summary>
        /// Is the BuildingPart an envelope part?
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is part of the envelope and therefore facing the outside air; otherwise, <c>false</c>.
        /// </value>
        /// <remarks>
        /// An envelope part can only have one priority room inside the building but not outside.
        /// </remarks>
        public virtual bool IsEnvelopePart => Face.GetOtherMainFace() == null;

        /// <summary>Gets a value indicating whether this instance is wall-like.</summary>
        /// <value><c>true</c> if this instance is wall-like; otherwise, <c>false</c>.</value>
        public virtual bool IsWallLike
        {
            get
            {
                // && binds tighter than ||, so a Wall is always wall-like, while a window, door or
                // panel is wall-like only when its slope-derived default is Wall.
                return (BuildingPartType == BuildingPartType.Wall) ||
                       ((BuildingPartType == BuildingPartType.Window) ||
                       (BuildingPartType == BuildingPartType.Door) ||
                       (BuildingPartType == BuildingPartType.Panel)) && DefaultBuildingPartType == BuildingPartType.Wall;
            }
        }

        /// <summary>Gets a value indicating whether this instance is a door or panel.</summary>
        /// <value><c>true</c> if this instance is a door or panel; otherwise, <c>false</c>.</value>
        public virtual bool IsDoorOrPanel(Variant variant)
        {
            Construction construction = GetActualConstruction(variant);

            if (construction == null)
            {
                throw new DiagnosticException(ErrorKey.PartHasNoConstruction, ThisOrProxy);
            }

            return construction.Data.IsDoorOrPanel;
        }

        /// <summary>Gets a value indicating whether this instance is window.</summary>
        /// <value><c>true</c> if this instance is window; otherwise, <c>false</c>.</value>
        public virtual bool IsWindow(Variant variant)
        {
            Construction construction = GetActualConstruction(variant);

            if (construction == null)
            {
                throw new DiagnosticException(ErrorKey.PartHasNoConstruction, ThisOrProxy);
            }

            return construction.Data.IsTransparent;
        }

        /// <summary>
        /// Determines whether this instance is standard window.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is standard window; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsStandardWindow(Variant variant)
        {
            // IsWindow throws when there is no construction, so the transparent data is read only
            // after a construction is known to exist and to be transparent.
            Construction construction = GetActualConstruction(variant);
            return IsWindow(variant) && !construction.Data.TransparentConstructionData.IsClimateWindow;
        }

        /// <summary>
        /// Determines whether this instance is dutch climate facade.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is dutch climate facade; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsDutchClimateFacade(Variant variant)
        {
            return IsStandardWindow(variant) && GetActualConstruction(variant).Data.TransparentConstructionData.IsDutchClimateFacade;
        }

        /// <summary>
        /// Determines whether this instance is climate window.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is climate window; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsClimateWindow(Variant variant)
        {
            Construction construction = GetActualConstruction(variant);
            return IsWindow(variant) && construction.Data.TransparentConstructionData.IsClimateWindow;
        }

        /// <summary>
        /// Determines whether this instance is window with frame.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is window with frame; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsWindowWithFrame(Variant variant)
        {
            Construction construction = GetActualConstruction(variant);
            return IsWindow(variant) && construction.Data.TransparentConstructionData.HasFrame;
        }

        /// <summary>Determines whether this instance is in facade.</summary>
        /// <returns>
        /// 	<c>true</c> if this instance is in facade; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsInFacade(CalculationModuleType moduleType, Variant variant)
        {
            return IsWallLike && IsAdjacentToOutsideAir(moduleType, variant);
        }

        /// <summary>
        /// Determines whether this instance is basement wall.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is basement wall; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsBasementWall(Variant variant)
        {
            return IsWallLike && IsAdjacentToGround(variant);
        }

        /// <summary>Gets or sets the parent building part.</summary>
        /// <value>The parent of this BuildingPart is the BuildingPart belonging to the corresponding Face.</value>
        public virtual BuildingPart ParentBuildingPart
        {
            get
            {
                return !Face.IsMainFace ? ((ChildFace)Face).ParentFace.BuildingPart : null;
            }
        }

        /// <summary>Gets the other BuildingPart.</summary>
        /// <value>The BuildingPart belonging to the other Face.</value>
        public virtual BuildingPart MainBuildingPart
        {
            get
            {
                return Face.GetMainFace().BuildingPart;
            }
        }

        /// <summary>Gets a value indicating whether this instance is main part.</summary>
        /// <value><c>true</c> if this instance is main part; otherwise, <c>false</c>.</value>
        public virtual bool IsMainPart
        {
            get { return this.ParentBuildingPart == null; }
        }

        /// <summary>
        /// Determines whether this instance is a virtual BuildingPart that lead to a room by itself and
        /// is not simply adjacent to a real wall.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is really virtual; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsReallyVirtual
        {
            get
            {
                // The envelope check must come first, because IsAdjacentToOtherBuilding throws on
                // envelope parts.
                return IsVirtual && !IsEnvelopePart && !IsAdjacentToOtherBuilding;
            }
        }

        /// <summary>Returns whether BuildingPart is adjacent to the other building.</summary>
        /// <value>
        /// <c>true</c> if this instance is adjacent to other building; otherwise, <c>false</c>.
        /// </value>
        /// <exception cref="System.InvalidOperationException">Method not applicaple for combined faces.</exception>
        private bool IsAdjacentToOtherBuilding
        {
            get
            {
                if (IsEnvelopePart)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.MethodNotApplicableForEnvelopePart));
                }

                // A virtual part counts as adjacent to another building when its two rooms belong
                // to two distinct buildings.
                return GetRooms().Select(x => x.GetBuilding()).Distinct().Count() == 2;
            }
        }

        /// <summary>Finds the priority room.</summary>
        /// <returns>Priority room or null if no priority room could be found.</returns>
        protected internal virtual IRoom PriorityRoom
        {
            get { return Face.GetCell().Room; }
        }

        /// <summary>Gets the room in the opposite direction of the prio room.</summary>
        /// <value>The neighbouring room.</value>
        protected internal virtual IRoom SecondaryRoom
        {
            get
            {
                return Face.GetOtherCell()?.Room;
            }
        }

        private void ChangePriorityRoom()
        {
            if (!IsEnvelopePart)
            {
                // The best room is captured before the face swap so the comparison afterwards sees
                // the change.
                var best = (Room)DetermineBestRoomDependingOnPositionInRoom();

                // A main face swaps to its twin and the stored priority and secondary areas are
                // swapped with it. A child face is moved under the opposite main face instead.
                if (Face is MainFace)
                {
                    Face = Face.GetOtherMainFace();
                    AreaInfo?.ReverseAreas();
                }
                else
                {
                    (Face as ChildFace)?.ReParent(Face.GetMainFace().GetOtherMainFace());
                }

                // Flows are reversed only when the swap changed which room is "best", because flow
                // rates are stored relative to that room.
                if(!Equals(DetermineBestRoomDependingOnPositionInRoom(), best))
                {
                    AirExchange?.ReverseFlows();
                }
            }
        }
        /// <summary>This methods checks if a certain property is relevant for the current DomainObject for a certain <see cref="CalculationModuleType"/>.</summary>
        /// <param name="modules">The modules.</param>
        /// <param name="exposedTypes">The exposed data types.</param>
        /// <param name="propertyName">The property name to check.</param>
        /// <returns>An indication whether a certain property is relevant.</returns>
        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            if (propertyName == "Name")
            {
                return (modules & CalculationModuleType.HeatLoss) == CalculationModuleType.HeatLoss;
            }

            return base.IsRelevantForModule(modules, exposedTypes, propertyName);
        }

        /// <summary>If the <paramref name="propertyName" /> is relevant to this object.</summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>true if is relevant; otherwise, false</returns>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                    case "BoundaryConditions":
                    return HasBoundaryConditions;

                case "Construction":
                    return HasConstruction;

                case "IsVirtual":
                    return !IsEnvelopePart;

                case "ShadingData":
                    return HasUserDefinedShadingData;

                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Switches the face.
        /// </summary>
        /// <param name="switchToFace">The face that should be switch to an become the new priority face.</param>
        public virtual void SwitchFace(CellFace switchToFace)
        {
            Face = switchToFace;
        }

        #region IBuildingPart Members

        /// <summary>
        /// The Tag Number.
        /// </summary>
        /// <value>
        /// The tag number.
        /// </value>
        [Persistence(false)]
        public virtual string TagNumber
        {
            get { return string.Empty; }
        }

        /// <summary>The level this container is associated to.</summary>
        /// <value>The level of the data container.</value>
        public virtual ContainerLevel ContainerLevel
        {
            get { return ContainerLevel.BuildingPart; }
        }

        /// <summary>Get the aspects for the BuildingPart that can be used by the plugin framework.</summary>
        /// <returns>The aspects.</returns>
        public virtual IList<IAppliedData> GetAppliedDataList()
        {
            IList<AppliedAspectBase> aspects = GetModuleAspects();
            IEnumerable<IAppliedData> results = GetModuleResults();

            IEnumerable<IAppliedData> appliedData = aspects.Concat(results);
            return appliedData.ToArray();
        }

        private IList<AppliedAspectBase> GetModuleAspects()
        {
            return ModuleAspects.Cast<AppliedAspectBase>().ToList();
        }

        /// <summary>Gets the default aspect template.</summary>
        /// <param name="aspectDefinitionId">The aspect definition id.</param>
        public virtual AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId)
        {
            return ProjectVersion.ModuleAspectTemplates.FirstOrDefault(template => template.Data.DefinitionId == aspectDefinitionId);
        }

        /// <summary>Adds the new aspect.</summary>
        /// <param name="aspectTemplate">The aspect template.</param>
        public virtual AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
            {
                throw new ArgumentNullException("aspectTemplate");
            }

            var newAspect = new BuildingPartAspect(aspectTemplate);
            ModuleAspects.Add(newAspect);
            return newAspect;
        }

        /// <summary>Adds the customaspectdata as a new aspect.</summary>
        /// <param name="customAspectData">The custom aspect data.</param>
        public virtual AppliedAspectBase AddNewAspect(ModuleAspect customAspectData)
        {
            if (customAspectData == null)
            {
                throw new ArgumentNullException("customAspectData");
            }

            var newAspect = new BuildingPartAspect(customAspectData);
            ModuleAspects.Add(newAspect);
            return newAspect;
        }

        /// <summary>Determines whether a certain Template is used.</summary>
        /// <param name="aspectTemplate">The aspect template.</param>
        public virtual bool IsUsed(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
            {
                throw new ArgumentNullException("aspectTemplate");
            }

            return ModuleAspects.Any(aspect => aspect.IsUsed(aspectTemplate));
        }


        private IList<ResultBase> GetModuleResults()
        {
            return ModuleResults.Cast<ResultBase>().ToList();
        }

        /// <summary>
        /// Adds the new result.
        /// </summary>
        /// <param name="definitionId">The definition id.</param>
        public virtual ResultBase AddNewResult(Guid definitionId)
        {
            var newResult = new BuildingPartResult(definitionId);
            ModuleResults.Add(newResult);
            return newResult;
        }

        /// <summary>
        /// Adds the new settings and removes the old settings.
        /// </summary>
        /// <param name="settingsData">The settings data.</param>
        public virtual void AddNewSettings(SettingsData settingsData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The ModuleDataContainer of this DataContainer.
        /// </summary>
        [Persistence(false)]
        public virtual IModuleDataContainer ModuleDataContainer { get; set; }

        #endregion

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            throw new InvalidOperationException("Cloning through the domain model is not supported due to undesirable side effects");
        }
    }
}
