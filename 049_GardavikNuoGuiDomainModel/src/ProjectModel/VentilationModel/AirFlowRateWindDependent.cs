/*
 * Models an air flow rate given at wind speeds 0, 3 and 6 and turns those three samples into the
 * coefficients of a quadratic in wind speed. GetPolynomialCoefficientsForUnitOnePerHour is the
 * public entry point. It calls GetPolynomialCoefficients, which first runs AdaptFlowRates to fill
 * in missing samples, and then scales the coefficients by a room-specific per-hour factor. The
 * object is a child held by an owner through Parent, and IsRelevant asks that owner whether an
 * explicit flow rate is in use.
 */
using System;
using System.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    [Serializable]
    public class AirFlowRateWindDependent : DomainObject
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AirFlowRateWindDependent));
        /// <summary>
        /// Volumes whose absolute value is below this count as zero, so the per-hour division never
        /// divides by an empty room volume.
        /// </summary>
        private const double VolumePrecision = 0.000000001;
        private readonly DomainProperty<DomainObject> _parent;

        /// <summary>
        /// Chains with no owner, so Parent starts null and IsRelevant reports the rates and unit as
        /// irrelevant until an owner is assigned.
        /// </summary>
        public AirFlowRateWindDependent() : this(null)
        {
        }

        public AirFlowRateWindDependent(DomainObject parent)
        {
            // Not composite: the owner is referenced, not owned. Owners such as
            // InfiltrationFlowRateBuildingSimulation set this back-reference in their FlowRate
            // setter and again after deep copies.
            _parent = new DomainProperty<DomainObject>("Parent", isCompositeRelation: false, defaultvalue: parent);
        }

        [Persistence(false)]
        public virtual DomainObject Parent
        {
            get { return _parent.Value; }
            set
            {
                _parent.Value = value;
            }
        }

        private readonly DomainProperty<double> _flowRateAtWindSpeed0 = new DomainProperty<double>("FlowRateAtWindSpeed0", isCompositeRelation: false);

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual double FlowRateAtWindSpeed0
        {
            get { return _flowRateAtWindSpeed0.Value; }
            set
            {
                _flowRateAtWindSpeed0.Value = value;
            }
        }
        private readonly DomainProperty<double> _flowRateAtWindSpeed3 = new DomainProperty<double>("FlowRateAtWindSpeed3", isCompositeRelation: false);

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual double FlowRateAtWindSpeed3
        {
            get { return _flowRateAtWindSpeed3.Value; }
            set
            {
                _flowRateAtWindSpeed3.Value = value;
            }
        }
        private readonly DomainProperty<double> _flowRateAtWindSpeed6 = new DomainProperty<double>("FlowRateAtWindSpeed6", isCompositeRelation: false);

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual double FlowRateAtWindSpeed6
        {
            get { return _flowRateAtWindSpeed6.Value; }
            set
            {
                _flowRateAtWindSpeed6.Value = value;
            }
        }
        private readonly DomainProperty<FlowRateUnit> _unit = new DomainProperty<FlowRateUnit>("Unit", isCompositeRelation: false, defaultvalue: DefaultUnits.GetDefaultFlowRateUnit());

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual FlowRateUnit Unit
        {
            get { return _unit.Value; }
            set
            {
                _unit.Value = value;
            }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // The three samples and their unit matter only when the owner uses an explicit flow
            // rate; every other property is decided by the base class.
            if(propertyName == "FlowRateAtWindSpeed0" || propertyName == "FlowRateAtWindSpeed3" || propertyName == "FlowRateAtWindSpeed6"
                || propertyName == "Unit")
            {
                if(Parent != null)
                {
                    if(Parent is InfiltrationFlowRate infiltrationFlowRate)
                    {
                        return infiltrationFlowRate.HasFlowRate;
                    }

                    if(Parent is VentilationFlowRates ventilationFlowRates)
                    {
                        return ventilationFlowRates.HasFlowRates;
                    }
                }

                // A null Parent, or an owner of any other type, makes these four properties
                // irrelevant.
                return false;
            }

            return base.IsRelevant(propertyName);
        }

        /// <summary>
        /// Calculates the coefficients
        /// for p(x) = c0 + c1 * x + c2 * x^2
        /// where x = 0, 3 or 6 (wind speed)
        /// 
        /// The constraints are chosen so that c0=p(0):
        /// p(0) = c0
        /// p(3) = c0 + 3 * c1 + 9 * c2
        /// p(6) = c0 + 6 * c1 + 36 * c2
        /// c2 * 54 = 3 * p(6) - 6 * p(3) + 3 * c0
        /// c2 = (6 * p(3) - 3 * p(6) - 3 * c0) / -54
        /// c1 = (p(3) - c0 - 9 * c2) / 3
        /// </summary>
        private double[] GetPolynomialCoefficients()
        {
            var coeff = new double[3];
            double v0, v3, v6;
            // Samples come through AdaptFlowRates rather than straight from the properties, so a
            // lone nonzero rate at 0 yields a flat curve.
            AdaptFlowRates(out v0, out v3, out v6);
            coeff[0] = v0;
            // 6*(p3-c0) - 3*(p6-c0) cancels c1 and leaves -54*c2. Example: v0=10, v3=16, v6=28
            // gives (36 - 54) / -54 = 1/3.
            coeff[2] = (6 * (v3 - v0) - 3 * (v6 - v0)) / -54;
            // Continuing the example, (16 - 10 - 9/3) / 3 = 1, so p(x) = 10 + x + x²/3, and p(6) =
            // 10 + 6 + 12 = 28 checks out.
            coeff[1] = (v3 - v0 - coeff[2] * 3 * 3) / 3;
            return coeff;
        }

        private void AdaptFlowRates(out double flowRate0, out double flowRate3, out double flowRate6)
        {
            flowRate0 = FlowRateAtWindSpeed0;
            // Only a rate at 0 above 0.001 with both others below 0.001 triggers the substitution.
            // For example, 5, 0, 0 becomes 5, 5, 5, giving coefficients 5, 0, 0. Any other mix,
            // including all zeros, passes through unchanged.
            if(FlowRateAtWindSpeed0 > 0.001 && FlowRateAtWindSpeed3 < 0.001 && FlowRateAtWindSpeed6 < 0.001)
            {
                flowRate3 = flowRate0;
                flowRate6 = flowRate0;
                Logger.NotifyUser(ErrorKey.WindSensitivityFlowRateAtWindSpeedXIsZero, this);
                return;
            }

            flowRate3 = FlowRateAtWindSpeed3;
            flowRate6 = FlowRateAtWindSpeed6;
        }

        /// <summary>
        /// converts the flowrates given for 0, 3 and 6 m/s at a certain room into
        /// unit 1 / hour by dividing by the internal volume of the room
        /// </summary>
        public virtual double[] GetPolynomialCoefficientsForUnitOnePerHour(Room room, Variant variant)
        {
            var coeff = GetPolynomialCoefficients();
            // The m³/h figure for a value of 1 in the stored Unit, for this room and variant;
            // multiplying by it moves the coefficients from Unit into m³/h.
            var airFlowRatePerHourInM3 = (double) room.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.BuildingSimulation, new AirFlowRateValue(1, Unit), variant);
            var volume = (double) room.GetVolume(VolumeType.InternalDimensionsBelowPlenum, variant);

            if(Math.Abs(volume) < VolumePrecision)
                throw new DiagnosticException(ErrorKey.VolumeInStaticLoadBalanceZero, room);

            // Example: if one Unit gives 100 m³/h and the volume is 200 m³, the factor is 0.5, so
            // coefficients 10, 1, 1/3 become 5, 0.5, 1/6. A new array is returned, and the stored
            // rates are left unchanged.
            var conversionToPerHour = airFlowRatePerHourInM3 / volume;
            return coeff.Select(x => x * conversionToPerHour).ToArray();
        }
    }
}
