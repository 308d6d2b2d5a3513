/*
 * Holds the per-room breakdown of required heating power in watts. The breakdown covers
 * transmission losses to outside, to heated and unheated spaces, to ground and to an adjacent
 * building, plus infiltration and ventilation losses, heat gain, a reheat value and the total. Two
 * read-only text properties sit between these values and return a fixed resource string, placing
 * separator entries after HeatGain and after ReheatFactor. Serialization writes a version and
 * every field keyed by its field name. The protected constructor loads those keys only when the
 * stored version equals LatestVersion; otherwise every value keeps its default of 0.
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
    public class RoomRequiredPowerData : ISerializable
    {
        /// <summary>
        /// Used as the null text in every DisplayFormat below.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// These backing fields are also the serialization keys through nameof. Renaming one
        /// changes the key used on both write and read.
        /// </summary>
        private double _transmissionLossToOutside;
        private double _transmissionLossToHeatedSpaces;
        private double _transmissionLossToUnheatedSpaces;
        private double _transmissionLossToGround;
        private double _infiltrationLoss;
        private double _heatGain;
        private double _transmissionLossToAdjacentBuilding;
        private double _ventilationLoss;
        private double _reheatFactor;
        /// <summary>
        /// A plain stored value, not computed from the other fields: whatever is set is what gets
        /// shown and serialized.
        /// </summary>
        private double _heatLossTotal;

        #region Serialization

        /// <summary>
        /// Compared with the stored "_version" on load. Raising this number without handling the
        /// old one means data saved as version 1 loads with every value at 0.
        /// </summary>
        private const int LatestVersion = 1;
        private readonly int _version;

        #endregion Serialization

        /// <summary>
        /// Every member of this class carries Visible(false, true). Unlike the building results,
        /// these members use the standard DisplayFormat, with no column width. The format "0" shows
        /// whole watts.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.TransmissionLossToOutsideCaption),
            ShortName = nameof(PublicResources.TransmissionLossToOutsideShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToOutside
        {
            get => _transmissionLossToOutside;
            set => _transmissionLossToOutside = value;
        }

        /// <summary>
        /// Shares the unit, format and visibility of the outside transmission loss; only the
        /// caption keys and the backing field differ.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.TransmissionLossToHeatedSpacesCaption),
            ShortName = nameof(PublicResources.TransmissionLossToHeatedSpacesShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToHeatedSpaces
        {
            get => _transmissionLossToHeatedSpaces;
            set => _transmissionLossToHeatedSpaces = value;
        }

        /// <summary>
        /// Same pattern as the other transmission losses, with its own caption keys and
        /// serialization key.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.TransmissionLossToUnheatedSpacesCaption),
            ShortName = nameof(PublicResources.TransmissionLossToUnheatedSpacesShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToUnheatedSpaces
        {
            get => _transmissionLossToUnheatedSpaces;
            set => _transmissionLossToUnheatedSpaces = value;
        }

        /// <summary>
        /// Stored and serialized independently of the other transmission losses.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.TransmissionLossToGroundCaption),
            ShortName = nameof(PublicResources.TransmissionLossToGroundShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToGround
        {
            get => _transmissionLossToGround;
            set => _transmissionLossToGround = value;
        }

        /// <summary>
        /// Has the same unit and format as the transmission losses and is serialized under
        /// _infiltrationLoss.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.InfiltrationLossCaption),
            ShortName = nameof(PublicResources.InfiltrationLossShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double InfiltrationLoss
        {
            get => _infiltrationLoss;
            set => _infiltrationLoss = value;
        }

        /// <summary>
        /// Stored like the losses; nothing in this class subtracts it from HeatLossTotal.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.HeatGainCaption),
            ShortName = nameof(PublicResources.HeatGainShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double HeatGain
        {
            get => _heatGain;
            set => _heatGain = value;
        }

        /// <summary>
        /// This property has no setter and no backing field, so it is never serialized and always
        /// returns the same resource text. It comes right after HeatGain in declaration order.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        public string EmptyAfterBasicHeatLoss => Properties.Resources.EmptyValue;

        /// <summary>
        /// The first value after the EmptyAfterBasicHeatLoss entry.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.TransmissionLossToAdjacentBuildingCaption),
            ShortName = nameof(PublicResources.TransmissionLossToAdjacentBuildingShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToAdjacentBuilding
        {
            get => _transmissionLossToAdjacentBuilding;
            set => _transmissionLossToAdjacentBuilding = value;
        }

        /// <summary>
        /// Serialized under _ventilationLoss, like the other values, as a plain double.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.VentilationLossCaption),
            ShortName = nameof(PublicResources.VentilationLossShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double VentilationLoss
        {
            get => _ventilationLoss;
            set => _ventilationLoss = value;
        }

        /// <summary>
        /// This member and HeatLossTotal are the only ones given the HeatLoss2023 group name. It is
        /// shown with the unit W and format "0", like the losses.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.ReheatFactorCaption),
            ShortName = nameof(PublicResources.ReheatFactorShortCaption),
            GroupName = nameof(PublicResources.HeatLoss2023),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ReheatFactor
        {
            get => _reheatFactor;
            set => _reheatFactor = value;
        }

        /// <summary>
        /// Same as EmptyAfterBasicHeatLoss: it has no state, is not serialized, and comes right
        /// after ReheatFactor.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        public string EmptyAfterAdditionalHeatLoss => Properties.Resources.EmptyValue;

        /// <summary>
        /// Its captions use the design-power resource keys, while the property and its
        /// serialization key stay named HeatLossTotal and _heatLossTotal.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.DesignPowerRoomCaption),
            ShortName = nameof(PublicResources.DesignPowerRoomShortCaption),
            GroupName = nameof(PublicResources.HeatLoss2023),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double HeatLossTotal
        {
            get => _heatLossTotal;
            set => _heatLossTotal = value;
        }

        /// <summary>
        /// Maps a nullable flag to text: null gives null, false gives falseText, and true gives
        /// trueText.
        /// </summary>
        private static string ConvertBoolToText(bool? boolean, string trueText, string falseText)
        {
            if (boolean == null)
            {
                return null;
            }

            if (boolean == false)
            {
                return falseText;
            }

            return trueText;
        }

        /// <summary>
        /// Passes the localized Yes and No resources, so passing true returns
        /// Properties.Resources.Yes.
        /// </summary>
        private static string ConvertBoolToText(bool? boolean)
        {
            return ConvertBoolToText(boolean, Properties.Resources.Yes, Properties.Resources.No);
        }

        /// <summary>
        /// Sets _version to LatestVersion so that it matches what GetObjectData writes; all values
        /// start at 0.
        /// </summary>
        public RoomRequiredPowerData()
        {
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads the stored version and fills the fields only when it equals LatestVersion. For a
        /// stream holding version 2 or 0, the branch is skipped and every value stays 0.
        /// </summary>
        protected RoomRequiredPowerData(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");

            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            // Reset after the check, so the object carries the current version whatever number was
            // stored.
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads one key per field, exactly the set GetObjectData writes; a key missing from the
        /// data is left to GetBackingFieldValue to handle.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _transmissionLossToOutside = info.GetBackingFieldValue<double>(nameof(_transmissionLossToOutside));
            _transmissionLossToHeatedSpaces = info.GetBackingFieldValue<double>(nameof(_transmissionLossToHeatedSpaces));
            _transmissionLossToUnheatedSpaces = info.GetBackingFieldValue<double>(nameof(_transmissionLossToUnheatedSpaces));
            _transmissionLossToGround = info.GetBackingFieldValue<double>(nameof(_transmissionLossToGround));
            _infiltrationLoss = info.GetBackingFieldValue<double>(nameof(_infiltrationLoss));
            _heatGain = info.GetBackingFieldValue<double>(nameof(_heatGain));
            _transmissionLossToAdjacentBuilding = info.GetBackingFieldValue<double>(nameof(_transmissionLossToAdjacentBuilding));
            _ventilationLoss = info.GetBackingFieldValue<double>(nameof(_ventilationLoss));
            _reheatFactor = info.GetBackingFieldValue<double>(nameof(_reheatFactor));
            _heatLossTotal = info.GetBackingFieldValue<double>(nameof(_heatLossTotal));
        }

        /// <summary>
        /// Writes LatestVersion, so data saved from this type always passes the version check in
        /// the constructor on reload.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue(nameof(_transmissionLossToOutside), _transmissionLossToOutside);
            info.AddBackingFieldValue(nameof(_transmissionLossToHeatedSpaces), _transmissionLossToHeatedSpaces);
            info.AddBackingFieldValue(nameof(_transmissionLossToUnheatedSpaces), _transmissionLossToUnheatedSpaces);
            info.AddBackingFieldValue(nameof(_transmissionLossToGround), _transmissionLossToGround);
            info.AddBackingFieldValue(nameof(_infiltrationLoss), _infiltrationLoss);
            info.AddBackingFieldValue(nameof(_heatGain), _heatGain);
            info.AddBackingFieldValue(nameof(_transmissionLossToAdjacentBuilding), _transmissionLossToAdjacentBuilding);
            info.AddBackingFieldValue(nameof(_ventilationLoss), _ventilationLoss);
            info.AddBackingFieldValue(nameof(_reheatFactor), _reheatFactor);
            info.AddBackingFieldValue(nameof(_heatLossTotal), _heatLossTotal);
        }
    }
}
