namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Common;
    using ComponentModel.DataAnnotations;

    /// <summary>
    /// Data that describes a total report result based on text from integrated WOK.
    /// </summary>
    [Serializable]
    public class ReportTextResults : ISerializable
    {
        /// <summary>
        /// Written by GetObjectData as the stored version; the deserialization constructor loads
        /// fields only when the stored version equals this value.
        /// </summary>
        private const int LatestVersion = 1;

        /// <summary>
        /// Set only by the deserialization constructor; a default-constructed instance keeps zero
        /// here and never writes it, since GetObjectData always writes LatestVersion.
        /// </summary>
        private readonly int _version;

        private bool _isFullReport;
        private byte[] _text;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportTextResults"/> class.
        /// </summary>
        public ReportTextResults()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportTextResults"/> class.<para />
        /// This constructor is used for deserialization.
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo"/> object containing
        /// the information required to deserialize a <see cref="ReportTextResults"/>
        /// object.</param>
        /// <param name="context">The source and destination of the serialized stream
        /// associated with the <see cref="ReportTextResults"/> object.</param>
        protected ReportTextResults(SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentNullException(nameof(info));

            // Throws if the stream holds no version entry, so data without it cannot be loaded by
            // this constructor.
            _version = info.GetInt32(nameof(_version));
            // Any other stored version leaves the fields at their defaults: not a full report and
            // null text.
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }
        }

        /// <summary>
        /// Loads the latest version.
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo"/> object containing the information.</param>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // Keys must match the names written in GetObjectData; renaming either field changes
            // the key and breaks reading earlier data.
            _isFullReport = info.GetBackingFieldValue<bool>(nameof(_isFullReport));
            _text = info.GetBackingFieldValue<byte[]>(nameof(_text));
        }

        /// <summary>
        /// Populates a <see cref="SerializationInfo"/> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination (see <see cref="StreamingContext"/>) for this serialization.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentNullException(nameof(info));

            // The current version is always written, whatever version the instance was loaded
            // from.
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_isFullReport), _isFullReport);
            // The array reference is stored as is; a null text is serialized as null.
            info.AddBackingFieldValue(nameof(_text), _text);
        }

        /// <summary>
        /// Gets or sets a boolean indicating whether the report text is considered a full report or a fragment.
        /// </summary>
        [Visible(false)]
        public virtual bool IsFullReport
        {
            get => _isFullReport;
            set => _isFullReport = value;
        }

        /// <summary>
        /// Gets or sets the report text.
        /// </summary>
        [Visible(false)]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Property since serialization is needed")]
        public virtual byte[] Text
        {
            get => _text;
            // The caller's array is kept by reference, so later changes to it show in this result.
            set => _text = value;
        }
    }
}
