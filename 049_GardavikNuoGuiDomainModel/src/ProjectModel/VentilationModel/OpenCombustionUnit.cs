using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// Contains the information for an open combustion.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.Epg)]
    public class OpenCombustionUnit : DomainObject
    {
        /// <summary>
        /// Defaults shared with the field initializers below, so callers can tell whether a unit
        /// still has its default values.
        /// </summary>
        public static readonly CombustionUnitType DefaultType = CombustionUnitType.FirePlace;
        public static readonly PowerInKiloWatt DefaultPower = (PowerInKiloWatt) 0.0;

        public OpenCombustionUnit() : this(null)
        {
        }

        /// <summary>
        /// The owning ventilation is not persisted and must be set again after loading, because
        /// IsRelevant dereferences it.
        /// </summary>
        public OpenCombustionUnit(Ventilation ventilation)
        {
            _ventilation = new DomainProperty<Ventilation>(nameof(Ventilation), false, ventilation);
        }

        private readonly DomainProperty<Ventilation> _ventilation;
        /// <summary>
        /// Gets the <see cref="Ventilation" /> this <see cref="OpenCombustionUnit" /> belongs to.
        /// </summary>
        [Persistence(false)]
        public virtual Ventilation Ventilation
        {
            get => _ventilation.Value;
            set => _ventilation.Value = value;
        }

        private readonly DomainProperty<CombustionUnitType> _type = new DomainProperty<CombustionUnitType>(nameof(Type), false, DefaultType);
        /// <summary>
        /// Gets or sets the type of the <see cref="OpenCombustionUnit"/>.
        /// </summary>
        public virtual CombustionUnitType Type
        {
            get => _type.Value;
            set => _type.Value = value;
        }

        private readonly DomainProperty<PowerInKiloWatt> _power = new DomainProperty<PowerInKiloWatt>(nameof(Power), false, DefaultPower);
        /// <summary>
        /// Gets or sets the power of the <see cref="OpenCombustionUnit"/>.
        /// </summary>
        public virtual PowerInKiloWatt Power
        {
            get => _power.Value;
            set => _power.Value = value;
        }

        /// <summary>
        /// Returns whether the specified property is relevant in a given context.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Type):
                case nameof(Power):
                    // Type and Power only matter when the zone declares an open combustion unit; a
                    // null Ventilation throws here.
                    return Ventilation.ZoneHasOpenCombustionUnit;

                default:
                    return base.IsRelevant(propertyName);
            }
        }
    }
}
