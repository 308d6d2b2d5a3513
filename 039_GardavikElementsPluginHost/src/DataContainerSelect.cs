using System;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Class for displaying data container selections to the user.
    /// </summary>
    [Serializable]
    [TypeName(Name = "DataContainerSelectionCaption", ResourceType = typeof(PublicResources))]
    [DisplayColumnMultiple("TagNumber", false)]
    [DisplayColumnMultiple("Name", false)]
    [DisplayColumnMultiple("Selected")]
    public class DataContainerSelect : ISerializable, IEquatable<DataContainerSelect>, ICloneable
    {
        /// <summary>
        /// The latest version serialization constant.
        /// </summary>
        private const int LatestVersion = 1;

        /// <summary>
        /// The version used for serialization.
        /// </summary>
        private readonly int _version;

        /* serialized members */
        private Guid _objectId;
        /// <summary>
        /// Only the id and the selection are serialized; tag number and name are display values and
        /// are empty after deserialization until set again.
        /// </summary>
        private bool _selected;

        /* non serialized members */
        [NonSerialized]
        private string _tagNumber;
        [NonSerialized]
        private string _name;

        public const string TagNumberMemberName = nameof(TagNumber);
        public const string NameMemberName = nameof(Name);
        public const string SelectedMemberName = nameof(Selected);

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerSelect" /> class.
        /// </summary>
        public DataContainerSelect()
        {
            _version = LatestVersion;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerSelect" /> class from deserialized data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        /// <exception cref="ArgumentNullException">info is null.</exception>
        protected DataContainerSelect(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // Data of an unknown version is not loaded, leaving the id empty and the selection
            // false while the instance still reports the latest version.
            _version = info.GetInt32("_version");
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            // Always reset to the latest version, so a later save writes the current layout.
            _version = LatestVersion;
        }

        /// <summary>
        /// Loads the latest version from the deserialized data.
        /// </summary>
        /// <param name="info">The info.</param>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // Names must match those written in GetObjectData, or stored data cannot be read back.
            _objectId = info.GetBackingFieldValue<Guid>("_objectId");
            _selected = info.GetBackingFieldValue<bool>("_selected");
        }

        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> to populate with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext" />) for this serialization.</param>
        /// <exception cref="ArgumentNullException">info is null.</exception>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // The version is written first by convention and is read before anything else on load.
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_objectId", _objectId);
            info.AddBackingFieldValue("_selected", _selected);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataContainerSelect" /> class.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        public DataContainerSelect(Guid objectId)
            : this()
        {
            _objectId = objectId;
        }

        /// <summary>
        /// Gets the object id.
        /// </summary>
        /// <value>The object id.</value>
        [Visible(false)]
        public Guid ObjectId
        {
            get { return _objectId; }
        }

        /// <summary>
        /// Gets the tag number of the underlying data container.
        /// </summary>
        /// <value>The tag number.</value>
        [LocalizedDisplayName("TagNumberCaption", ResourceType = typeof(PublicResources))]
        public string TagNumber
        {
            get { return _tagNumber; }
            internal set
            {
                _tagNumber = value;
            }
        }

        /// <summary>
        /// Gets the name of the underlying data container.
        /// </summary>
        /// <value>The name.</value>
        [LocalizedDisplayName("NameCaption", ResourceType = typeof(PublicResources))]
        public string Name
        {
            get { return _name; }
            internal set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DataContainerSelect"/> is selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if selected; otherwise, <c>false</c>.
        /// </value>
        [LocalizedDisplayName("SelectedCaption", ResourceType = typeof(PublicResources))]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(DataContainerSelect other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality uses only the id and the selection; two entries differing only in tag
            // number or name are equal.
            return _objectId.Equals(other._objectId) && _selected == other._selected;
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((DataContainerSelect)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        [Visible(false)]
        public override int GetHashCode()
        {
            unchecked
            {
                // The hash uses the same two fields as Equals; because the selection is part of
                // it, toggling Selected changes the hash of an entry already in a hash set.
                return (_objectId.GetHashCode() * 397) ^ _selected.GetHashCode();
            }
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        [Visible(false)]
        public object Clone()
        {
            // The copy includes the non-serialized display values, unlike a serialization round
            // trip.
            return new DataContainerSelect(_objectId)
            {
                _tagNumber = _tagNumber,
                _name = _name,
                _selected = _selected,
            };
        }

        /// <summary>
        /// Implements the ==.
        /// </summary>
        /// <param name="left">The left side.</param>
        /// <param name="right">The right side.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(DataContainerSelect left, DataContainerSelect right)
        {
            // Goes through object.Equals, which handles null on either side before calling the
            // overridden Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the !=.
        /// </summary>
        /// <param name="left">The left side.</param>
        /// <param name="right">The right side.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(DataContainerSelect left, DataContainerSelect right)
        {
            return !Equals(left, right);
        }
    }
}
