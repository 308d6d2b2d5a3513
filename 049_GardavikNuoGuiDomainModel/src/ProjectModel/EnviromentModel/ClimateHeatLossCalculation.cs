/*
 * Stores the winter design outside temperature, tagged by its attribute for the climate heat-loss
 * calculation module, together with a flag that chooses between a built-in default and a
 * user-entered value. The flag and the stored value interact in two places, the getter and
 * IsRelevant, so any change to the rule must be made in both.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
    [CalculationModuleUsage(CalculationModuleType.ClimateHeatLoss)]
    public class ClimateHeatLossCalculation : DomainObject
    {
        #region Fields & properties
        public static readonly bool DefaultHasDefaultDesignOutsideTemperatureWinter = true;
        protected readonly DomainProperty<bool> _HasDefaultDesignOutsideTemperatureWinter = new DomainProperty<bool>("HasDefaultDesignOutsideTemperatureWinter", false, DefaultHasDefaultDesignOutsideTemperatureWinter);
        public virtual bool HasDefaultDesignOutsideTemperatureWinter
        {
            get { return _HasDefaultDesignOutsideTemperatureWinter.Value; }
            set { _HasDefaultDesignOutsideTemperatureWinter.Value = value; }
        }

        public static readonly AirTemperature DefaultDesignOutsideTemperatureWinter = -10;
        protected readonly DomainProperty<AirTemperature> _DesignOutsideTemperatureWinter = new DomainProperty<AirTemperature>("DesignOutsideTemperatureWinter", false, DefaultDesignOutsideTemperatureWinter);
        public virtual AirTemperature DesignOutsideTemperatureWinter
        {
            // While the flag is true the stored value is ignored. If 5 is set while the flag is
            // true, reading still gives -10, and clearing the flag then gives 5. The setter always
            // stores, so a user value survives toggling the flag.
            get { return HasDefaultDesignOutsideTemperatureWinter ? DefaultDesignOutsideTemperatureWinter : _DesignOutsideTemperatureWinter.Value; }
            set { _DesignOutsideTemperatureWinter.Value = value; }
        }
        #endregion

        public ClimateHeatLossCalculation()
        {
        }

        public override string ToString()
        {
            return String.Format("[Id={0}]", ID);
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                // Uses the same condition as the getter: the stored temperature counts as relevant
                // only while the flag is false, which is exactly when the getter returns it.
                case PropertyNames.DesignOutsideTemperatureWinter:   return !HasDefaultDesignOutsideTemperatureWinter;

                // Every other name, including the flag itself, falls back to the base rule.
                default:                                return base.IsRelevant(propertyName);
            }
        }

        public class PropertyNames : DomainObject.PropertyNames
        {
            #region Fields
            /// <summary>The property name for HasDefaultDesignOutsideTemperatureWinter</summary>
            public const string HasDefaultDesignOutsideTemperatureWinter = "HasDefaultDesignOutsideTemperatureWinter";
            /// <summary>The property name for DesignOutsideTemperatureWinter</summary>
            public const string DesignOutsideTemperatureWinter = "DesignOutsideTemperatureWinter";
            #endregion
        }
    }
}
