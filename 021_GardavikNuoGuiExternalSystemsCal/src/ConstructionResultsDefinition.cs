/*
 * Holds heat loss results for one construction: total, glass and frame areas and transmission
 * powers. All are nullable, so a missing value shows as the configured null display text. The
 * result definition ties these results to construction-level coupling. Saving always writes
 * version 2 with all six fields. Loading always reads the total and glass fields, and reads the
 * frame fields only when the stored version equals the latest.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    using ComponentModel.DataAnnotations;

    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Registers ConstructionResults as a result type coupled at construction level. Its coupling
    /// specification is created once per definition instance and read by the construction tables.
    /// </summary>
    public class ConstructionResultsDefinition : ResultDefinition<ConstructionResults>
    {
        /// <inheritdoc />
        public override Guid TypeId { get; } =
            new Guid("B4A8EF2B-2F81-422D-8261-C32FE7481EEE");

        /// <inheritdoc />
        public override string Caption => Resources.Caption_HeatLossConstructionLevel;

        /// <inheritdoc />
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);
    }

    /// <summary>
    /// Implements ISerializable so that stored data with the older field layout can still be loaded
    /// alongside the current one.
    /// </summary>
    [Serializable]
    public class ConstructionResults : ISerializable
    {
        /// <summary>
        /// Version stamped on every save; only data carrying this value has its frame fields read
        /// back.
        /// </summary>
        private const int LatestVersion = 2;
        /// <summary>
        /// Assigned only by the deserialization constructor and read only there. A newly
        /// constructed instance keeps 0.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Null means no value was set; the DisplayFormat attributes then show the null display
        /// text.
        /// </summary>
        private Area? _area;
        private Area? _areaGlass;
        private Area? _areaFrame;
        private PowerInWatt? _transmission;
        private PowerInWatt? _transmissionGlass;
        private PowerInWatt? _transmissionFrame;

        public ConstructionResults()
        {
        }

        /// <summary>
        /// The version is read first so the later steps know which fields to expect. Example:
        /// version 1 data fills area, glass area, transmission and glass transmission, while frame
        /// area and frame transmission stay null. Version 2 data fills all six.
        /// </summary>
        protected ConstructionResults(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32(nameof(_version));
            // Runs for every stored version, so these four fields are expected in all of them.
            ConvertFromVersionOneToLatestVersion(info);
            // Any other version, such as 1, skips the frame fields instead of trying to read them.
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }
        }

        /// <summary>
        /// Assigns the four fields straight from the stored values by name, with no transformation
        /// applied.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            _area = info.GetBackingFieldValue<Area?>(nameof(_area));
            _areaGlass = info.GetBackingFieldValue<Area?>(nameof(_areaGlass));
            _transmission = info.GetBackingFieldValue<PowerInWatt?>(nameof(_transmission));
            _transmissionGlass = info.GetBackingFieldValue<PowerInWatt?>(nameof(_transmissionGlass));
        }
        
        /// <summary>
        /// Sets only the two frame fields, which the first step leaves null.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _areaFrame = info.GetBackingFieldValue<Area?>(nameof(_areaFrame));
            _transmissionFrame = info.GetBackingFieldValue<PowerInWatt?>(nameof(_transmissionFrame));
        }

        /// <summary>
        /// Virtual so subclasses can add their own values. Because LatestVersion is always written,
        /// a loaded version 1 object is saved back in the newer layout with null frame fields.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_area), _area);
            info.AddBackingFieldValue(nameof(_areaGlass), _areaGlass);
            info.AddBackingFieldValue(nameof(_areaFrame), _areaFrame);
            info.AddBackingFieldValue(nameof(_transmission), _transmission);
            info.AddBackingFieldValue(nameof(_transmissionGlass), _transmissionGlass);
            info.AddBackingFieldValue(nameof(_transmissionFrame), _transmissionFrame);
        }

        /// <summary>
        /// Area and Transmission are the only properties placed in the heat loss display group. All
        /// three area properties carry reference 7.
        /// </summary>
        [Display(
             Name = nameof(PublicResources.AreaCaption),
             ResourceType = typeof(PublicResources),
             GroupName = nameof(DisplayPropertyGroup.HeatLoss2017),
             ShortName = nameof(PublicResources.AreaConstructionShortCaption))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [DisplayFormat(NullDisplayText = "---", DataFormatString = "0.00")]
        [ColorScheme(ColorScheme = ColorScheme.ConstructionResults)]
        [Reference(Reference = "7")]
        public Area? Area
        {
            get => _area;
            set => _area = value;
        }

        /// <summary>
        /// Glass and frame values have no GroupName, unlike the total area and total transmission.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.AreaGlassCaption),
            ResourceType = typeof(PublicResources),
            ShortName = nameof(PublicResources.AreaGlassConstructionShortCaption))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [DisplayFormat(NullDisplayText = "---", DataFormatString = "0.00")]
        [ColorScheme(ColorScheme = ColorScheme.ConstructionResults)]
        [Reference(Reference = "7")]
        public Area? AreaGlass
        {
            get => _areaGlass;
            set => _areaGlass = value;
        }

        [Display(
            Name = nameof(PublicResources.AreaFrameCaption),
            ResourceType = typeof(PublicResources),
            ShortName = nameof(PublicResources.AreaFrameShortCaption))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [DisplayFormat(NullDisplayText = "---", DataFormatString = "0.00")]
        [ColorScheme(ColorScheme = ColorScheme.ConstructionResults)]
        [Reference(Reference = "7")]
        public Area? AreaFrame
        {
            get => _areaFrame;
            set => _areaFrame = value;
        }

        /// <summary>
        /// The transmission properties carry no Reference attribute, unlike the area properties.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.TransmissionCaption),
            ResourceType = typeof(PublicResources),
            GroupName = nameof(DisplayPropertyGroup.HeatLoss2017),
            ShortName = nameof(PublicResources.TransmissionShortCaption))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(NullDisplayText = "---", DataFormatString = "0.00")]
        [ColorScheme(ColorScheme = ColorScheme.ConstructionResults)]
        public PowerInWatt? Transmission
        {
            get => _transmission;
            set => _transmission = value;
        }

        [Display(
            Name = nameof(PublicResources.TransmissionGlassCaption),
            ResourceType = typeof(PublicResources),
            ShortName = nameof(PublicResources.TransmissionGlassShortCaption))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(NullDisplayText = "---", DataFormatString = "0.00")]
        [ColorScheme(ColorScheme = ColorScheme.ConstructionResults)]
        public PowerInWatt? TransmissionGlass
        {
            get => _transmissionGlass;
            set => _transmissionGlass = value;
        }
        
        [Display(
            Name = nameof(PublicResources.TransmissionFrameCaption),
            ResourceType = typeof(PublicResources),
            ShortName = nameof(PublicResources.TransmissionFrameShortCaption))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(NullDisplayText = "---", DataFormatString = "0.00")]
        [ColorScheme(ColorScheme = ColorScheme.ConstructionResults)]
        public PowerInWatt? TransmissionFrame
        {
            get => _transmissionFrame;
            set => _transmissionFrame = value;
        }
    }
}
