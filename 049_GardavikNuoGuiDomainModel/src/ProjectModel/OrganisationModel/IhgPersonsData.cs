/*
 * Holds the person-based internal heat gain settings: the gain itself as an IhgPowerPersons
 * object, plus sensible and convective fractions that can each fall back to a fixed default. Each
 * fraction's getter checks its default flag and returns the static default instead of the stored
 * value. The convective default is forced on whenever the sensible default is on. IsRelevant and
 * IsReadOnly tie the fraction properties to those flags and to the gain's unit, and LatentFraction
 * is derived as the complement of the effective sensible fraction.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    using System;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

    /// <summary>
    /// Defines all properties needed in case of persons based IHG 
    /// </summary>
    [Serializable]
    public class IhgPersonsData : IhgData
    {
        /// <summary>
        /// The default sensible fraction.
        /// </summary>
        public static readonly Fraction DefaultSensibleFraction = 0.6;

        /// <summary>
        /// The default convective fraction.
        /// </summary>
        public static readonly Fraction DefaultConvectiveFraction = 0.5;

        private readonly DomainProperty<Fraction> _convectiveFraction = new DomainProperty<Fraction>(nameof(ConvectiveFraction), false);
        private readonly DomainProperty<bool> _hasDefaultConvectiveFraction = new DomainProperty<bool>(nameof(HasDefaultConvectiveFraction), false, true);
        private readonly DomainProperty<bool> _hasDefaultSensibleFraction = new DomainProperty<bool>(nameof(HasDefaultSensibleFraction), false, true);
        private readonly DomainProperty<IhgPowerPersons> _ihg = new DomainProperty<IhgPowerPersons>(nameof(Ihg), true);
        private readonly DomainProperty<Fraction> _sensibleFraction = new DomainProperty<Fraction>(nameof(SensibleFraction), false);

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation | CalculationModuleType.CoolingNeedCalculation)]
        public virtual bool HasDefaultSensibleFraction
        {
            get
            {
                return _hasDefaultSensibleFraction.Value;
            }

            set
            {
                _hasDefaultSensibleFraction.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation | CalculationModuleType.CoolingNeedCalculation)]
        public virtual Fraction SensibleFraction
        {
            get
            {
                // The stored value is kept but ignored while the default flag is set. Clearing the
                // flag makes it visible again.
                return HasDefaultSensibleFraction ? DefaultSensibleFraction : _sensibleFraction.Value;
            }

            set
            {
                _sensibleFraction.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual Fraction ConvectiveFraction
        {
            get
            {
                // This also yields 0.5 whenever the sensible default is on, because
                // HasDefaultConvectiveFraction reports true in that case.
                return HasDefaultConvectiveFraction ? DefaultConvectiveFraction : _convectiveFraction.Value;
            }

            set
            {
                _convectiveFraction.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual bool HasDefaultConvectiveFraction
        {
            get
            {
                // A default sensible fraction overrides the stored convective flag: with
                // HasDefaultSensibleFraction true this returns true even if the convective flag
                // was set to false.
                return HasDefaultSensibleFraction || _hasDefaultConvectiveFraction.Value;
            }

            set
            {
                _hasDefaultConvectiveFraction.Value = value;
            }
        }

        public virtual IhgPowerPersons Ihg
        {
            get
            {
                return _ihg.Value;
            }

            set
            {
                _ihg.Value = value;
            }
        }

        /// <summary>
        /// Gets the latent fraction.
        /// </summary>
        public virtual Fraction LatentFraction
        {
            get { return GetLatentFraction(SensibleFraction); }
        }

        /// <summary>
        /// Gets the latent fraction based on specific sensible fraction.
        /// </summary>
        /// <param name="sensibleFraction">The sensible fraction.</param>
        /// <returns>The latent fraction of workplace ihg.</returns>
        public static Fraction GetLatentFraction(Fraction sensibleFraction)
        {
            // With the default sensible fraction of 0.6 the latent fraction is 0.4, so sensible
            // and latent always sum to one.
            return 1.0 - sensibleFraction;
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(HasDefaultSensibleFraction):
                case nameof(SensibleFraction):
                {
                    // Ihg is dereferenced here, so it must be set before relevance is queried. The
                    // fractions count only when the gain's unit is not one of the person-based
                    // units.
                    return !Ihg.UnitIsBasedOnPersons;
                }

                case nameof(HasDefaultConvectiveFraction):
                case nameof(ConvectiveFraction):
                {
                    // Convective settings are also hidden when the sensible default is on, since
                    // the convective default is then forced regardless of its own flag.
                    return !Ihg.UnitIsBasedOnPersons && !HasDefaultSensibleFraction;
                }

                default:
                {
                    return base.IsRelevant(propertyName);
                }
            }
        }

        protected override bool IsReadOnly(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(SensibleFraction):
                {
                    // Read-only while the default is in force, because the getter would ignore any
                    // entered value.
                    return HasDefaultSensibleFraction;
                }

                case nameof(ConvectiveFraction):
                {
                    // This follows the effective flag, so the field is also locked whenever the
                    // sensible default is on.
                    return HasDefaultConvectiveFraction;
                }

                default:
                {
                    return base.IsReadOnly(propertyName);
                }
            }
        }
    }
}
