/*
 * Holds one editable row for a building part: an editable name plus read-only room, other side,
 * construction, area, orientation and slope. Init binds the row to a building part, its first room
 * and a variant, and the getters then read live from those references, which are not serialized.
 * Serialization writes only a version number, so a deserialized object needs Init again before any
 * getter that touches the building part is used. Identity and hashing go through
 * ContainerObjectId, which Merge also relies on.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using ComponentModel.DataAnnotations;
    using CsvHelper.Configuration.Attributes;
    using Gardavik.Elements.Common;
    using JetBrains.Annotations;
    using NuoGui.DomainModel.Components.PluginFramework;
    using NuoGui.DomainModel.GeometryModel;
    using NuoGui.DomainModel.Interfaces;
    using NuoGui.DomainModel.Library.Localization;
    using NuoGui.DomainModel.ProjectManagementModel;
    using NuoGui.DomainModel.ProjectModel;
    using NuoGui.DomainModel.ProjectModel.BuildingPartModel;
    using Plugin.Framework;
    using Properties;
    using SimplifiedInput;

    [Serializable]
    [DisplayColumnMultiple(nameof(ContainerName), false)]
    public class BuildingPartEditableData : EditableData<BuildingPartEditableData>, ISerializable, INativeAccess
    {
        /// <summary>
        /// Version written by GetObjectData and compared when deserializing.
        /// </summary>
        private const int LatestVersion = 1;
        private readonly int _version;
        private const string NullDisplayText = "---";

        /// <summary>
        /// These references are excluded from serialization; Init sets the part, room and variant,
        /// and the property setters set the name and ID.
        /// </summary>
        [NonSerialized] private BuildingPart _buildingPart;
        [NonSerialized] private string _containerName;
        [NonSerialized] private Guid? _containerObjectId;
        [NonSerialized] private Room _room;
        [NonSerialized] private Variant _variant;

        public BuildingPartEditableData()
        {
        }

        protected BuildingPartEditableData([NotNull] SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            this._version = info.GetInt32("_version");

            // Only a matching version is loaded; for any other number the object keeps its
            // constructor defaults.
            if (this._version == LatestVersion)
            {
                LoadLatestVersion(info);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "In debug mode, the method cannot be static.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "info", Justification = "In debug mode, the parameter is required.")]
        private void LoadLatestVersion(SerializationInfo info)
        {
        }

        /// <summary>Used for serialization (versioning)</summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException(nameof(info));
            // Only the version number is stored; the building part and the other references come
            // back through Init.
            info.AddValue("_version", LatestVersion);
        }

        #region Initialization

        /// <summary>Fetches the object using the object ID, initializes it with the data container plugin and necessary object references.</summary>
        /// <param name="dataContainer">The data container that is the sender/parent of this data (used by <see cref="IPluginArgs" />)</param>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext,
            Variant variant)
        {
            // The variant is refreshed on every call, falling back to the current project
            // version's current variant when none is passed. This happens before the early return,
            // so a bound object still picks up a new variant.
            this._variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion
                                .CurrentVariant;

            // Once bound, the object keeps its first building part and room; later calls change
            // only the variant.
            if (this._buildingPart != null)
            {
                return;
            }

            if (dataContainer is BuildingPart buildingPart)
            {
                this._buildingPart = buildingPart;
                // The first room of the part is the one used for the other side, orientation and
                // slope; First throws if the part has no rooms.
                this._room = this._buildingPart.GetRooms().First();
            }
            else
            {
                // Any container other than a building part is rejected, which leaves the variant
                // set but no part bound.
                throw new ArgumentException(Resources.DataContainerIsNotBuildingPart, nameof(dataContainer));
            }
        }

        #endregion

        #region DISPLAY

        /// <summary>
        /// Two objects are equal when they are the same instance or share a ContainerObjectId;
        /// GetHashCode uses the same key, so equal objects hash alike.
        /// </summary>
        public override bool Equals(BuildingPartEditableData other)
            => other != null && (ReferenceEquals(this, other) || this.ContainerObjectId == other.ContainerObjectId);

        public override int GetHashCode() => this.ContainerObjectId.GetHashCode();

        public override bool Merge(BuildingPartEditableData other)
        {
            // Merging is only allowed between rows for the same building part, so mismatched
            // objects raise an exception instead of copying data.
            if (!this.Equals(other))
            {
                throw new InvalidOperationException("Data objects do not match");
            }

            // The result reports whether anything changed, and only the name is merged.
            var res = false;

            if (other.ContainerName != this.ContainerName)
            {
                this.ContainerName = other.ContainerName;
                res = true;
            }

            return res;
        }

        #endregion

        #region IDENTIFICATION

        [Visible(false, false)]
        public Guid ContainerObjectId
        {
            // Reads through GetField, passing the stored override and, as a second source, the
            // bound building part's ObjectId.
            get => this.GetField(this._containerObjectId, () => this._buildingPart.ObjectId);
            set => this._containerObjectId = value;
        }

        [Display(Name = "BuildingPartNameCaption", ResourceType = typeof(PublicResources))]
        [Visible(false, true)]
        [PropertyEdit(AllowEdit = true)]
        [Optional]
        public string ContainerName
        {
            get => this.GetField(this._containerName, () => this._buildingPart.Name);
            set
            {
                // The value is first stored and change-notified through SetField. When a part is
                // bound, the value is then written to the part and the local copy is cleared, so
                // the getter reads the part's name. Without a part, the value stays local.
                this.SetField(ref this._containerName, value, nameof(ContainerName));
                
                if (this._buildingPart == null)
                {
                    return;
                }

                this._buildingPart.Name = value;
                this._containerName = null;
            }
        }

        [Display(Name = "RoomNameCaption", ResourceType = typeof(PublicResources))]
        [Visible(false, true)]
        [Optional]
        public string RoomName => this._room.ToString();

        [Display(Name = "OtherSideCaption", ResourceType = typeof(PublicResources))]
        [Visible(false, true)]
        [Optional]
        public string OtherSide
        {
            get
            {
                // DetermineBoundary gives the boundary condition and the room across the part from
                // the bound room. A room is shown by its name; otherwise the boundary type is
                // shown as its localized enum text.
                var (boundaryConfitions, otherSideRoom) = this._buildingPart.DetermineBoundary(this._room, this._variant);
                return otherSideRoom?.ToString() ?? ResourceEnumConverter.ConvertToString(boundaryConfitions.Type);
            }
        }

        [Display(Name = "ConstructionCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [Visible(false, true)]
        [Optional]
        public virtual string ConstructionName => this._buildingPart.GetActualConstruction(this._variant)?.ToString();

        [Display(Name = "AreaCaption",
            ResourceType = typeof(PublicResources),
            ShortName = "AreaShortCaption",
            GroupName = "CenterToCenter")]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [Visible(false, true)]
        [Optional]
        public virtual double Area => this._buildingPart.GetArea(null, NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType.ExternalDimensions, this._variant);

        [Display(Name = "OrientationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [Visible(false, true)]
        [Optional]
        public double? Orientation => this._room == null || this._buildingPart.IsHorizontal
            ? (double?)null
            : this._buildingPart.GetOrientationFromNorth(this._room).Value;

        [Display(Name = "SlopeCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [Visible(false, true)]
        [Optional]
        public double Slope => this._buildingPart.GetSlopeFromVertical(this._room).Value;

        #endregion
    }
}
