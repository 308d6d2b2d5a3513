/*
 * Holds the winter design outside temperature used by the heating-needs module, switching between
 * a fixed default of -10.0 and a user value. The HasDefaultDesignOutsideTemperatureWinter flag is
 * read by the getter and by IsReadOnly. Unlike the cooling humidity, the setter here stores a
 * value even while the flag is on.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.HeatingNeeds)]
    public class ClimateHeatLossCalculation : DomainObject
    {
        /// <summary>
        /// Default for <see cref="DesignOutsideTemperatureWinter"/>
        /// </summary>
        public static readonly AirTemperature DefaultDesignOutsideTemperatureWinter = (AirTemperature)(-10.0);

        /// <summary>
        /// Initialised to the default, so clearing the flag before any assignment still reads
        /// -10.0.
        /// </summary>
        private readonly DomainProperty<AirTemperature> _designOutsideTemperatureWinter = new DomainProperty<AirTemperature>("DesignOutsideTemperatureWinter", false, DefaultDesignOutsideTemperatureWinter);
        /// <summary>
        /// Starts true, so new objects report -10.0 and show the temperature as read-only.
        /// </summary>
        private readonly DomainProperty<bool> _hasDefaultDesignOutsideTemperatureWinter = new DomainProperty<bool>("HasDefaultDesignOutsideTemperatureWinter", false, true);

        public virtual bool HasDefaultDesignOutsideTemperatureWinter
        {
            get => _hasDefaultDesignOutsideTemperatureWinter.Value;
            set => _hasDefaultDesignOutsideTemperatureWinter.Value = value;
        }

        public virtual AirTemperature DesignOutsideTemperatureWinter
        {
            // For example, with the flag true, assigning -15.0 stores it but reading gives -10.0;
            // once the flag is set to false, reading gives -15.0.
            get => HasDefaultDesignOutsideTemperatureWinter ? DefaultDesignOutsideTemperatureWinter : _designOutsideTemperatureWinter.Value;
            set => _designOutsideTemperatureWinter.Value = value;
        }

        /// <summary>
        /// Reports the winter temperature as read-only while the default flag is set; every other
        /// property name uses the base rule.
        /// </summary>
        protected override bool IsReadOnly(string propertyName)
        {
            switch (propertyName)
            {
                case "DesignOutsideTemperatureWinter":
                    return HasDefaultDesignOutsideTemperatureWinter;
            }

            return base.IsReadOnly(propertyName);
        }
    }
}
