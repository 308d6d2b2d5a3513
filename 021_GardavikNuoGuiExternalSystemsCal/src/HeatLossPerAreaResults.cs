/*
 * Holds a single heat-loss-per-square-meter value and serializes it with a version number, so data
 * saved before versioning still loads. Writing always stores version 2 under the backing-field
 * name. Reading sends any version below 2 through a tolerant loader that reads the old
 * property-named value, sends version 2 through the backing-field loader, and then marks the
 * object as the latest version.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    public class HeatLossPerAreaResults : ISerializable
    {
        #region Data Members

        private const int LatestVersion = 2;
        private readonly int _version;
        private PowerInWattPerMeter2 _heatLossPerSquareMeter;

        #endregion

        #region Constructors

        public HeatLossPerAreaResults()
        {
        }

        protected HeatLossPerAreaResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // When no _version key exists, GetInt32 throws and the data counts as version 1.
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }
            // Only versions below 2 and exactly 2 are handled. A higher stored version reads
            // nothing and leaves the value unset, yet _version is still set to 2 afterwards.
            if (_version < 2)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }
            if (_version == 2)
            {
                LoadLatestVersion(info);
            }
            _version = LatestVersion;
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // A missing old entry is swallowed, so the value stays unset instead of failing the
            // whole load. The version 2 loader has no such guard and lets the exception through.
            try
            {
                _heatLossPerSquareMeter = info.GetAutoPropertyFieldValue<PowerInWattPerMeter2>(@"HeatLossPerSquareMeter");
            }
            catch (SerializationException)
            {
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _heatLossPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2>(@"_heatLossPerSquareMeter");
        }

        #endregion

        #region ISerializable Members

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            // This key must match the name LoadLatestVersion reads.
            info.AddBackingFieldValue(@"_heatLossPerSquareMeter", _heatLossPerSquareMeter);
        }

        #endregion

        #region Public Properties

        [Display(Name = "HeatLossPerSquareMeterCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"W/m²")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [Visible(false)]
        public PowerInWattPerMeter2 HeatLossPerSquareMeter
        {
            get { return _heatLossPerSquareMeter; }
            set { _heatLossPerSquareMeter = value; }
        }

        #endregion
    }
}
