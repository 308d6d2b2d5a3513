using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// This class contains all data associated to the recirculation process during night time to increase the
    /// heating temperature in the morning faster.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.MonthlyUsage | CalculationModuleType.YearlySimulation)]
    public class Recirculation : DomainObject
    {
        /// <summary> Initializes a new instance of the <see cref="Recirculation" /> class. </summary>
        public Recirculation()
            : this(null)
        {}

        /// <summary> Initializes a new instance of the <see cref="Recirculation" /> class. </summary>
        /// <param name="ahu">
        /// The air handling unit that this recirculation instance is used in.
        /// </param>
        public Recirculation(AhuData ahu)
        {
            // The parameterless constructor passes null here, so Ahu can be null until it is
            // assigned. IsRelevant reads Ahu.HasRecirculation, which means Ahu has to be set
            // before relevance is asked for either of the two recirculation properties.
            _ahu = new DomainProperty<AhuData>
                ( ExpressionHelper.PropertyName<Recirculation>(rc => rc.Ahu), false, ahu);
        }

        private readonly DomainProperty<AhuData> _ahu;

        /// <summary>
        /// The air handling unit that this recirculation instance is used in.
        /// </summary>
        [Persistence(false)]
        public virtual AhuData Ahu
        {
            get { return _ahu.Value; }
            set { _ahu.Value = value; }
        }

        /// <summary>
        /// 80 % outside air means RecirculatedAirPercentage starts at 20 %.
        /// </summary>
        private static readonly Percentage DefaultMinimumOutsideAirPercentage = (Percentage)80;

        private readonly DomainProperty<Percentage>
            _minimumOutsideAirPercentage = new DomainProperty<Percentage>
                ( ExpressionHelper.PropertyName<Recirculation>(o => o.MinimumOutsideAirPercentage), false,
                   DefaultMinimumOutsideAirPercentage );

        /// <summary> Gets or sets the minimum outside air. </summary>
        /// <value> The minimum outside air. </value>
        [CalculationModuleUsage(CalculationModuleType.MonthlyUsage | CalculationModuleType.YearlySimulation)]
        public virtual Percentage MinimumOutsideAirPercentage
        {
            get { return _minimumOutsideAirPercentage.Value; }
            set { _minimumOutsideAirPercentage.Value = value; }
        }

        /// <summary>
        /// This value is only used by the yearly simulation, per its module attribute. The minimum
        /// outside air percentage also applies to the monthly calculation.
        /// </summary>
        private static readonly AirTemperature DefaultMaximumOutsideAirTemperatureForMinimumOutsideAir
            = (AirTemperature)10;

        private readonly DomainProperty<AirTemperature>
            _maximumOutsideAirTemperatureForMinimumOutsideAir
                = new DomainProperty<AirTemperature>
                    ( ExpressionHelper.PropertyName<Recirculation>
                        (rc => rc.MaximumOutsideAirTemperatureForMinimumOutsideAir), false,
                        DefaultMaximumOutsideAirTemperatureForMinimumOutsideAir );

        /// <summary>
        /// Gets or sets the maximum outside temperature for which the minimum outside air
        /// value is used.
        /// </summary>
        /// <value> The maximum outside air temperature for minimum outside air. </value>
        [CalculationModuleUsage(CalculationModuleType.YearlySimulation)]
        public virtual AirTemperature MaximumOutsideAirTemperatureForMinimumOutsideAir
        {
            get { return _maximumOutsideAirTemperatureForMinimumOutsideAir.Value; }
            set
            {
                _maximumOutsideAirTemperatureForMinimumOutsideAir.Value = value;
            }
        }

        /// <summary> Gets the percentage used in the calculations for recirculated air. </summary>
        /// <value> The percentage used in the calculations for recirculated air. </value>
        public virtual Percentage RecirculatedAirPercentage
        {
            // This value is derived on every read and never stored, so it always follows
            // MinimumOutsideAirPercentage. For example, a minimum of 80 gives 20, and a minimum of
            // 100 gives 0. Nothing here clamps the input, so a minimum above 100 would give a
            // negative result.
            get { return (Percentage)(100 - MinimumOutsideAirPercentage); }
        }

        /// <summary>
        /// Determines if the given property name is relevant given the current state of the domain object.
        /// </summary>
        /// <param name="propertyName">The name of the property for which to determine the relevancy state.</param>
        /// <returns>
        /// True if, the supplied node type is relevant given the current state of the domain object.
        /// </returns>
        protected override bool IsRelevant(string propertyName)
        {
            // Both recirculation inputs are hidden whenever the air handling unit has no
            // recirculation; the values are kept but not shown.
            if (propertyName == ExpressionHelper.PropertyName<Recirculation>(o => o.MinimumOutsideAirPercentage)
                || propertyName == ExpressionHelper.PropertyName<Recirculation>
                                    (rc => rc.MaximumOutsideAirTemperatureForMinimumOutsideAir))
            {
                return this.Ahu.HasRecirculation;
            }

            return base.IsRelevant(propertyName);
        }
    }

}
