/*
 * Holds the length, width and height of a building complex group, either as values the user typed
 * or as values computed from the rooms in that group. Init binds the instance to its group once.
 * Each dimension getter then either returns its stored field or walks from the group to its groups
 * of rooms, their rooms and the rooms' main building parts, and measures those parts. The group
 * link is not serialized, so a deserialized instance keeps only the flag and the three stored
 * numbers and needs Init before computed dimensions can be read.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost.Properties;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.Helpers.Mathematics.MinimalBoundingBox;
    using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;

    [Serializable]
    [TypeName(Name = nameof(PublicResources.BuildingComplexDataCaption), ResourceType = typeof(PublicResources))]
    public class BuildingComplexData : INativeAccess, ISerializable
    {
        private const string NullDisplayText = "---";
        private const string NumberWithPrecisionTwo = "0.00";

        [NonSerialized]
        private Group _buildingComplexGroup;

        private bool _hasUserDefinedDimensions;
        private double _length;
        private double _width;
        private double _height;

        public void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // Only the first call binds the group; later calls return at once without checking the
            // new container, so the instance stays tied to the group it first saw. A container
            // that is not a Group, or a Group with another definition id, throws
            // ArgumentException.
            if (_buildingComplexGroup == null)
            {
                var group = dataContainer as Group;
                if (group == null || group.DefinitionId != BuildingComplexGroupDefinition.BuildingComplexGroupDefinitionId)
                {
                    throw new ArgumentException(Resources.DataContainerIsNotBuildingComplexGroup, nameof(dataContainer));
                }

                _buildingComplexGroup = group;
            }
        }

        [Display(Name = nameof(PublicResources.HasUserDefinedDimensionsCaption), ResourceType = typeof(PublicResources))]
        [Visible(true, false)]
        public virtual bool HasUserDefinedDimensions
        {
            get => _hasUserDefinedDimensions;
            set => _hasUserDefinedDimensions = value;
        }

        [Display(Name = nameof(PublicResources.LengthCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [DisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ApplyFormatInEditMode = true)]
        [ReadOnly(ReadOnlyMethodName = nameof(DimensionPropertyIsReadOnly))]
        [Visible(true, true)]
        public virtual double Length
        {
            // With user-defined dimensions off, Length reads the Height member of the size from
            // CalculateBuildingSize, while Width reads its Width member. The stored _length is
            // still set by the setter but is ignored until the flag is turned on.
            get => HasUserDefinedDimensions ? _length : (double)CalculateBuildingSize().Height;
            set => _length = value;
        }

        /// <summary>
        /// The ReadOnly attributes on Length, Width and Height name this method, so those three
        /// values are editable only while HasUserDefinedDimensions is true.
        /// </summary>
        public bool DimensionPropertyIsReadOnly()
        {
            return !HasUserDefinedDimensions;
        }

        [Display(Name = nameof(PublicResources.WidthCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [DisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ApplyFormatInEditMode = true)]
        [ReadOnly(ReadOnlyMethodName = nameof(DimensionPropertyIsReadOnly))]
        [Visible(true, true)]
        public virtual double Width
        {
            get => HasUserDefinedDimensions ? _width : (double)CalculateBuildingSize().Width;
            set => _width = value;
        }

        [Display(Name = nameof(PublicResources.HeightCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [DisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ApplyFormatInEditMode = true)]
        [ReadOnly(ReadOnlyMethodName = nameof(DimensionPropertyIsReadOnly))]
        [Visible(true, true)]
        public virtual double Height
        {
            get => HasUserDefinedDimensions ? _height : (double)CalculateBuildingHeight();
            set => _height = value;
        }

        private NuoGui.DomainModel.GeometryModel.Size2D CalculateBuildingSize()
        {
            // Projects the vertices of every main building part face onto the XY plane and removes
            // duplicates. MinimalBoundingBox then reports the extents of the enclosing rectangle
            // in dimensions.
            MinimalBoundingBox.Calculate(
                GetComplexRooms()
                    .SelectMany(room => room.GetMainBuildingParts())
                    .SelectMany(bp => bp.Face.FaceGeometryEngine.GetVertices().Select(v => new Vector2d(v.X, v.Y)))
                    .Distinct()
                    .ToArray(),
                out var dimensions);

            // The smaller extent goes in first and the larger second, whatever the box
            // orientation. Extents X=12 and Y=8 become (8, 12), and so do X=8 and Y=12.
            return new NuoGui.DomainModel.GeometryModel.Size2D(
                geometry: null, Math.Min(dimensions.X, dimensions.Y), Math.Max(dimensions.X, dimensions.Y));
        }

        private NuoGui.DomainModel.QuantityTypeModel.LengthInMeter CalculateBuildingHeight()
        {
            var buildingParts = GetComplexRooms().SelectMany(room => room.GetMainBuildingParts()).ToArray();
            // Guards the Max call below; a group with no main building parts gets a height of 0.
            if (buildingParts.Any())
            {
                // The result is the largest height above ground level, taken at the Maximum
                // position, among all the parts. For example, parts reaching 6.5 and 9.0 give 9.0.
                return buildingParts.Max(part => part.GetHeightAboveGroundLevel(NuoGui.DomainModel.GeometryModel.PositionIndication.Maximum));
            }

            return 0d;
        }

        private System.Collections.Generic.IEnumerable<NuoGui.DomainModel.ProjectModel.Room> GetComplexRooms()
        {
            // Every data container in the group is cast to GroupOfRooms, so a container of any
            // other type throws InvalidCastException. The rooms of all groups are flattened into
            // one sequence. If Init has not bound a group, the result is null and the callers'
            // SelectMany throws.
            return _buildingComplexGroup?.GetDataContainers().Cast<GroupOfRooms>().SelectMany(x => x.Rooms);
        }

        #region Serialization

        private const int LatestVersion = 1;

        /// <summary>
        ///     The version of the object when serialized output is created.
        /// </summary>
        private readonly int _version;

        public BuildingComplexData()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="BuildingComplexData" /> class.
        ///     Deserialization constructor.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo">info</see>.</param>
        /// <param name="context">The <see cref="StreamingContext">context</see>.</param>
        protected BuildingComplexData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // A stream with any version other than LatestVersion leaves all four fields at their
            // defaults of false and zeros, so computed dimensions are used.
            _version = info.GetInt32("_version");
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // The keys are the field names, and they must match the ones GetObjectData writes.
            // Renaming a field therefore changes the key that is read.
            _hasUserDefinedDimensions = info.GetBackingFieldValue<bool>(nameof(_hasUserDefinedDimensions));
            _length = info.GetBackingFieldValue<double>(nameof(_length));
            _width = info.GetBackingFieldValue<double>(nameof(_width));
            _height = info.GetBackingFieldValue<double>(nameof(_height));
        }

        /// <summary>
        ///     Populates a <see cref="SerializationInfo" /> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo">info</see> to populate with data.</param>
        /// <param name="context">The <see cref="StreamingContext" /> for this serialization.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // This always writes LatestVersion rather than _version, so an object loaded from
            // another version is saved as the latest version with its current field values.
            info.AddValue("_version", LatestVersion);

            info.AddBackingFieldValue(nameof(_hasUserDefinedDimensions), _hasUserDefinedDimensions);
            info.AddBackingFieldValue(nameof(_length), _length);
            info.AddBackingFieldValue(nameof(_width), _width);
            info.AddBackingFieldValue(nameof(_height), _height);
        }
        #endregion
    }
}
