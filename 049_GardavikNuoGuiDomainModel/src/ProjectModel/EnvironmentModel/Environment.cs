/*
 * Keeps the building's surroundings used by the calculations: the climate, the environment type,
 * the shelter level and a ground reflection fraction. Ground reflection follows the default-flag
 * pattern: HasDefaultGroundReflection decides whether the getter returns 0.2 or the stored value,
 * and IsReadOnly locks the property while the flag is set. The CalculationModuleUsage attributes
 * tag which modules read each property. Only Climate is tagged for heating and cooling needs as
 * well as the combined document.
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
    /// Holds the properties of the environment of a building
    /// </summary>
    [Serializable]
    public class Environment : DomainObject
    {
        /// <summary>
        /// Default for <see cref="GroundReflection"/>
        /// </summary>
        public static readonly Fraction DefaultGroundReflection = (Fraction)0.2;

        private readonly DomainProperty<Climate> _climate = new DomainProperty<Climate>("Climate", true);
        private readonly DomainProperty<EnvironmentType> _environmentType = new DomainProperty<EnvironmentType>("EnvironmentType", false);
        /// <summary>
        /// Initialised to the default, so clearing the flag before any assignment still reads 0.2.
        /// </summary>
        private readonly DomainProperty<Fraction> _groundReflection = new DomainProperty<Fraction>("GroundReflection", false, DefaultGroundReflection);
        /// <summary>
        /// Starts true, so new environments report 0.2 and lock the value.
        /// </summary>
        private readonly DomainProperty<bool> _hasDefaultGroundReflection = new DomainProperty<bool>("HasDefaultGroundReflection", false, true);
        private readonly DomainProperty<ShelterLevel> _shelterLevel = new DomainProperty<ShelterLevel>("ShelterLevel", false);

        [CalculationModuleUsage(CalculationModuleType.CombinedDocument)]
        public virtual EnvironmentType EnvironmentType
        {
            get => _environmentType.Value;
            set => _environmentType.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.CombinedDocument)]
        public virtual ShelterLevel ShelterLevel
        {
            get => _shelterLevel.Value;
            set => _shelterLevel.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.CombinedDocument)]
        public virtual bool HasDefaultGroundReflection
        {
            get => _hasDefaultGroundReflection.Value;
            set => _hasDefaultGroundReflection.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.CombinedDocument)]
        public virtual Fraction GroundReflection
        {
            // The setter stores even while the flag is on. For example, assigning 0.3 with the
            // flag true still reads 0.2 until the flag is cleared, and then reads 0.3.
            get => HasDefaultGroundReflection ? DefaultGroundReflection : _groundReflection.Value;
            set => _groundReflection.Value = value;
        }

        /// <summary>
        /// The combined flags tag Climate for three modules, while the other properties here are
        /// tagged for the combined document only.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatingNeeds | CalculationModuleType.CoolingNeeds | CalculationModuleType.CombinedDocument)]
        public virtual Climate Climate
        {
            get => _climate.Value;
            set => _climate.Value = value;
        }

        /// <summary>
        /// Only GroundReflection has a flag-driven read-only rule; every other name defers to the
        /// base class.
        /// </summary>
        protected override bool IsReadOnly(string propertyName)
        {
            switch (propertyName)
            {
                case "GroundReflection":
                    return HasDefaultGroundReflection;
            }

            return base.IsReadOnly(propertyName);
        }
    }
}
