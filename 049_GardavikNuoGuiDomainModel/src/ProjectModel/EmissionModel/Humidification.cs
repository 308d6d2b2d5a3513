/*
 * Holds an air handling unit's humidification settings: the humidifier type and a relative
 * humidity setpoint, which defaults to 30. IsRelevant exposes both only when the owning unit has
 * humidification. Ahu must therefore be assigned before relevance is queried.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

// ReSharper disable InconsistentNaming

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.Humidity)]
    public class Humidification : DomainObject
    {
        private const HumidificationType DefaultType = HumidificationType.GasDrivenSteamVaporizer;
        /// <summary>
        /// Static, so the field's initial setpoint reads the same value for every instance.
        /// </summary>
        private static readonly RelativeHumidity DefaultRelativeHumiditySetpoint = 30;
        private readonly DomainProperty<AhuData> _ahu;
        private readonly DomainProperty<RelativeHumidity> _relativeHumiditySetpoint = new DomainProperty<RelativeHumidity>("RelativeHumiditySetpoint", false, DefaultRelativeHumiditySetpoint);
        private readonly DomainProperty<HumidificationType> _type = new DomainProperty<HumidificationType>("Type", false, HumidificationType.GasDrivenSteamVaporizer);

        /// <summary>
        /// Leaves Ahu null. It must be set before IsRelevant runs, since that dereferences it.
        /// </summary>
        public Humidification() : this(null)
        {
        }

        public Humidification(AhuData ahu)
        {
            _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
        }

        [Persistence(false)]
        public virtual AhuData Ahu
        {
            get { return _ahu.Value; }
            set { _ahu.Value = value; }
        }

        public virtual HumidificationType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual RelativeHumidity RelativeHumiditySetpoint
        {
            get { return _relativeHumiditySetpoint.Value; }
            set { _relativeHumiditySetpoint.Value = value; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Both inputs are gated on the same unit flag. Any other property name falls through
            // to the base rule.
            if (propertyName == "RelativeHumiditySetpoint" || propertyName == "Type")
            {
                return Ahu.HasHumidification;
            }

            return base.IsRelevant(propertyName);
        }
    }
}
