/*
 * Holds the input the cooling-needs module reads: which design outside temperature type to use,
 * and an average outside humidity that can follow a fixed default. The
 * HasDefaultAverageOutsideHumidity flag drives the humidity getter, the humidity setter and the
 * IsReadOnly override together. A custom humidity can therefore only be stored and shown after the
 * flag has been cleared.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    /// <summary>
    /// Object to store input for cooling needs calculations
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.CoolingNeeds)]
    public class ClimateCoolingNeedCalculation : DomainObject
    {
        /// <summary>
        /// Default for <see cref="DesignOutsideTemperatureType"/>
        /// </summary>
        public static readonly DesignOutsideTemperatureType DefaultDesignOutsideTemperatureType = DesignOutsideTemperatureType.Nen5060RefTo2;

        /// <summary>
        /// Default for <see cref="AverageOutsideHumidity"/>
        /// </summary>
        public static readonly Humidity DefaultAverageOutsideHumidity = (Humidity)10.0;

        /// <summary>
        /// Starts at the default humidity, so clearing the flag without ever assigning a value
        /// still reads 10.0.
        /// </summary>
        private readonly DomainProperty<Humidity> _averageOutsideHumidity = new DomainProperty<Humidity>("AverageOutsideHumidity", false, DefaultAverageOutsideHumidity);
        private readonly DomainProperty<DesignOutsideTemperatureType> _designOutsideTemperatureType = new DomainProperty<DesignOutsideTemperatureType>("DesignOutsideTemperatureType", false, DefaultDesignOutsideTemperatureType);
        /// <summary>
        /// Starts true, so a new object reports the default humidity and treats it as read-only.
        /// </summary>
        private readonly DomainProperty<bool> _hasDefaultAverageOutsideHumidity = new DomainProperty<bool>("HasDefaultAverageOutsideHumidity", false, true);

        public virtual DesignOutsideTemperatureType DesignOutsideTemperatureType
        {
            get => _designOutsideTemperatureType.Value;
            set => _designOutsideTemperatureType.Value = value;
        }

        public virtual bool HasDefaultAverageOutsideHumidity
        {
            get => _hasDefaultAverageOutsideHumidity.Value;
            set => _hasDefaultAverageOutsideHumidity.Value = value;
        }

        public virtual Humidity AverageOutsideHumidity
        {
            // While the flag is true the stored field is bypassed. For example, with the flag set,
            // assigning 50 changes nothing and reading still gives 10.0.
            get => HasDefaultAverageOutsideHumidity ? DefaultAverageOutsideHumidity : _averageOutsideHumidity.Value;
            set
            {
                // Writes made while the flag is true are dropped, not kept for later, so set the
                // flag to false first and then assign the humidity.
                if (!HasDefaultAverageOutsideHumidity)
                    _averageOutsideHumidity.Value = value;
            }
        }

        /// <summary>
        /// Marks AverageOutsideHumidity read-only exactly while the default flag is set, which
        /// matches the setter discarding writes; any other property name falls through to the base
        /// rule.
        /// </summary>
        protected override bool IsReadOnly(string propertyName)
        {
            switch (propertyName)
            {
                case "AverageOutsideHumidity":
                    return HasDefaultAverageOutsideHumidity;
            }

            return base.IsReadOnly(propertyName);
        }
    }
}
