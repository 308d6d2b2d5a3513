/*
 * Holds cooling-need climate settings: the design outside temperature type and an average outside
 * humidity that is either a fixed default or a stored value. HasDefaultAverageOutsideHumidity
 * chooses between the two, and both the humidity property and IsRelevant follow that flag.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
    public class ClimateCoolingNeedCalculation : DomainObject
    {
        /// <summary>
        /// Starting values for the three settings; the humidity default is also what the getter
        /// returns while the flag is set.
        /// </summary>
        public static readonly DesignOutsideTemperatureType DefaultDesignOutsideTemperatureType = DesignOutsideTemperatureType.Nen5060RefTo2;
        public static readonly bool DefaultHasDefaultAverageOutsideHumidity = true;
        public static readonly Humidity DefaultAverageOutsideHumidity = (Humidity)10d;

        protected readonly DomainProperty<DesignOutsideTemperatureType> _designOutsideTemperatureType = new DomainProperty<DesignOutsideTemperatureType>(PropertyNames.DesignOutsideTemperatureType, false, DefaultDesignOutsideTemperatureType);
        protected readonly DomainProperty<bool> _hasDefaultAverageOutsideHumidity = new DomainProperty<bool>(PropertyNames.HasDefaultAverageOutsideHumidity, false, DefaultHasDefaultAverageOutsideHumidity);
        protected readonly DomainProperty<Humidity> _averageOutsideHumidity = new DomainProperty<Humidity>(PropertyNames.AverageOutsideHumidity, false, DefaultAverageOutsideHumidity);

        public virtual DesignOutsideTemperatureType DesignOutsideTemperatureType
        {
            get { return _designOutsideTemperatureType.Value; }
            set { _designOutsideTemperatureType.Value = value; }
        }

        public virtual bool HasDefaultAverageOutsideHumidity
        {
            get { return _hasDefaultAverageOutsideHumidity.Value; }
            set { _hasDefaultAverageOutsideHumidity.Value = value; }
        }

        public virtual Humidity AverageOutsideHumidity
        {
            // While the flag is true the default is returned and any stored value is kept but
            // hidden, so clearing the flag brings the stored value back.
            get { return (!HasDefaultAverageOutsideHumidity) ? _averageOutsideHumidity.Value : DefaultAverageOutsideHumidity; }
            // Writes made while the flag is true are dropped without error, so callers must clear
            // the flag before assigning a custom humidity.
            set { if (!HasDefaultAverageOutsideHumidity) { _averageOutsideHumidity.Value = value; } }
        }

        /// <summary>
        /// Reports AverageOutsideHumidity as irrelevant while the default is in force; every other
        /// name is decided by the base class.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case PropertyNames.AverageOutsideHumidity: return !HasDefaultAverageOutsideHumidity;
                default: return base.IsRelevant(propertyName);
            }
        }

        public class PropertyNames : DomainObject.PropertyNames
        {
            public const string DesignOutsideTemperatureType = "DesignOutsideTemperatureType";
            public const string HasDefaultAverageOutsideHumidity = "HasDefaultAverageOutsideHumidity";
            public const string AverageOutsideHumidity = "AverageOutsideHumidity";
        }
    }
}
