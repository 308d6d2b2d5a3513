/*
 * Holds building-level heat loss results for display and serialization: basic, additional and
 * total power in watts, power per square and per cubic metre, and an optional Cz value. Each
 * public property only reads or writes its backing field. The attributes on each property supply
 * the resource keys for its captions, the unit, the number format, the column width and the text
 * shown for a missing value. GetObjectData writes a version number followed by every backing
 * field, each keyed by its field name. The protected constructor reads the same keys back, so the
 * two must list the same fields under the same names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using PublicResources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    public class HeatLossBuildingResults2023 : ISerializable
    {
        /// <summary>
        /// Every property's display format uses this as its text for a null value, so changing it
        /// changes all six columns at once.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// These are the backing fields for the properties below. Their names, taken with nameof,
        /// are also the keys under which they are serialized. Renaming one changes the key that
        /// both GetObjectData and LoadLatestVersion use, so data written under the old name is
        /// looked up under the new one.
        /// </summary>
        private DomainModel.QuantityTypeModel.PowerInWatt _heatLossBasic;
        private DomainModel.QuantityTypeModel.PowerInWatt _heatLossAdditional;
        private DomainModel.QuantityTypeModel.PowerInWatt _heatLossTotal;
        private DomainModel.QuantityTypeModel.PowerInWattPerMeter2 _heatLossPerSquareMeter;
        private DomainModel.QuantityTypeModel.PowerInWattPerMeter3 _heatLossPerCubicMeter;
        /// <summary>
        /// Nullable so that a result can carry no Cz value at all; CzValueIsVisible checks exactly
        /// this.
        /// </summary>
        private double? _czValue;

        #region Serialization

        /// <summary>
        /// Written into every serialized object under "_version". The deserializing constructor
        /// reads it but then loads the same field set whatever number it finds.
        /// </summary>
        private const int LatestVersion = 1;
        /// <summary>
        /// Set only from serialized data; the parameterless constructor leaves it at 0.
        /// </summary>
        private readonly int _version;

        #endregion Serialization

        /// <summary>
        /// Caption keys are taken with nameof, so a renamed or removed entry in PublicResources
        /// shows up as a compile error. All five power values share the HeatLoss2023AllRooms group,
        /// and their column widths are given in view-width units.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.HeatLossBasicCaption),
            ShortName = nameof(PublicResources.HeatLossBasicShortCaption),
            GroupName = nameof(PublicResources.HeatLoss2023AllRooms),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.ViewWidth)]
        public DomainModel.QuantityTypeModel.PowerInWatt HeatLossBasic
        {
            get => _heatLossBasic;
            set => _heatLossBasic = value;
        }

        /// <summary>
        /// Uses the same group, unit and format as HeatLossBasic, but a narrower column of 1.7
        /// instead of 1.9.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.HeatLossAdditionalCaption),
            ShortName = nameof(PublicResources.HeatLossAdditionalShortCaption),
            GroupName = nameof(PublicResources.HeatLoss2023AllRooms),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.ViewWidth)]
        public DomainModel.QuantityTypeModel.PowerInWatt HeatLossAdditional
        {
            get => _heatLossAdditional;
            set => _heatLossAdditional = value;
        }

        /// <summary>
        /// Stored as set; nothing in this class adds HeatLossBasic and HeatLossAdditional to
        /// produce this value.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.HeatLossTotalCaption),
            ShortName = nameof(PublicResources.HeatLossTotalShortCaption),
            GroupName = nameof(PublicResources.HeatLoss2023AllRooms),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.ViewWidth)]
        public DomainModel.QuantityTypeModel.PowerInWatt HeatLossTotal
        {
            get => _heatLossTotal;
            set => _heatLossTotal = value;
        }

        /// <summary>
        /// The unit changes to W/m² and the column narrows to 1.5; the format "0" still shows no
        /// decimals.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.HeatLossPerSquareMeterCaption),
            ShortName = nameof(PublicResources.HeatLossPerSquareMeterShortCaption),
            GroupName = nameof(PublicResources.HeatLoss2023AllRooms),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.ViewWidth)]
        public DomainModel.QuantityTypeModel.PowerInWattPerMeter2 HeatLossPerSquareMeter
        {
            get => _heatLossPerSquareMeter;
            set => _heatLossPerSquareMeter = value;
        }

        [Display(
            Name = nameof(PublicResources.HeatLossPerCubicMeterCaption),
            ShortName = nameof(PublicResources.HeatLossPerCubicMeterShortCaption),
            GroupName = nameof(PublicResources.HeatLoss2023AllRooms),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m³")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.ViewWidth)]
        public DomainModel.QuantityTypeModel.PowerInWattPerMeter3 HeatLossPerCubicMeter
        {
            get => _heatLossPerCubicMeter;
            set => _heatLossPerCubicMeter = value;
        }

        /// <summary>
        /// Unlike the power properties, this has no short name, group, unit or column width. Its
        /// format "0.00" keeps two decimals, so 1.237 shows as 1.24.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.CzValueCaption),
            ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(visible: false, "CzValueIsVisible")]
        public double? CzValue
        {
            get => _czValue;
            set => _czValue = value;
        }

        /// <summary>
        /// The Visible attribute on CzValue names this method as a string, so renaming it means
        /// changing that string too. It returns true whenever a Cz value is present.
        /// </summary>
        private bool CzValueIsVisible() => CzValue != null;

        /// <summary>
        /// Leaves every field at its default, so CzValue starts as null.
        /// </summary>
        public HeatLossBuildingResults2023()
        {
        }

        /// <summary>
        /// This is the ISerializable rebuilding constructor. It reads "_version" first, then always
        /// loads the current field layout.
        /// </summary>
        protected HeatLossBuildingResults2023(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");
            LoadLatestVersion(info);
        }

        /// <summary>
        /// Each key must match what GetObjectData wrote; using nameof on the same field in both
        /// places keeps them in step.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _heatLossBasic = info.GetBackingFieldValue<DomainModel.QuantityTypeModel.PowerInWatt>(nameof(_heatLossBasic));
            _heatLossAdditional = info.GetBackingFieldValue<DomainModel.QuantityTypeModel.PowerInWatt>(nameof(_heatLossAdditional));
            _heatLossTotal = info.GetBackingFieldValue<DomainModel.QuantityTypeModel.PowerInWatt>(nameof(_heatLossTotal));
            _heatLossPerSquareMeter = info.GetBackingFieldValue<DomainModel.QuantityTypeModel.PowerInWattPerMeter2>(nameof(_heatLossPerSquareMeter));
            _heatLossPerCubicMeter = info.GetBackingFieldValue<DomainModel.QuantityTypeModel.PowerInWattPerMeter3>(nameof(_heatLossPerCubicMeter));
            _czValue = info.GetBackingFieldValue<double?>(nameof(_czValue));
        }

        /// <summary>
        /// Virtual so that a derived type can add its own entries; an override should still call
        /// this so the base fields get written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes LatestVersion rather than _version, so an object rebuilt from any stored
            // version is saved again as version 1.
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue(nameof(_heatLossBasic), _heatLossBasic);
            info.AddBackingFieldValue(nameof(_heatLossAdditional), _heatLossAdditional);
            info.AddBackingFieldValue(nameof(_heatLossTotal), _heatLossTotal);
            info.AddBackingFieldValue(nameof(_heatLossPerSquareMeter), _heatLossPerSquareMeter);
            info.AddBackingFieldValue(nameof(_heatLossPerCubicMeter), _heatLossPerCubicMeter);
            info.AddBackingFieldValue(nameof(_czValue), _czValue);
        }
    }
}
