using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    /// <summary>
    /// Represents blinds object which belongs to transparent construction
    /// </summary>
    [Serializable]
    public class Blinds : DomainObject
    {
        /// <summary>
        /// Maximum string length for the blinds description
        /// </summary>
        private const int DescriptionMaximumLength = 500;
        /// <summary>
        /// Default blinds type
        /// </summary>
        private const BlindsType DefaultType = BlindsType.Moderate;
        /// <summary>
        /// Default blinds position
        /// </summary>
        private const BlindsPosition DefaultBlindsPosition = BlindsPosition.ExternalBlinds;
        /// <summary>
        /// Default blinds convection factor lighting
        /// </summary>
        private static readonly Fraction DefaultConvectionFactorLighting = 0.5;
        /// <summary>
        /// Defined predefined blinds properties by type
        /// </summary>
        private static Dictionary<BlindsPosition, Dictionary<BlindsType, BlindsProperties>> _predefinedBlindsProperties;

        /// <summary>
        /// Initializes a new instance of the <see cref="Blinds"/> class.
        /// </summary>
        public Blinds() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Blinds"/> class.
        /// </summary>
        /// <param name="transparentConstructionData">The transparent construction included blinds</param>
        public Blinds(TransparentConstructionData transparentConstructionData)
        {
            // The default constructor passes null here, so the owner may be unset until
            // TransparentConstructionData is assigned; IsRelevant reads it without a null check.
            _transparentConstructionData = new DomainProperty<TransparentConstructionData>("TransparentConstructionData", false, transparentConstructionData);
        }

        /// <summary>
        /// DomainProperty for TransparentConstructionData
        /// </summary>
        private readonly DomainProperty<TransparentConstructionData> _transparentConstructionData;
        /// <summary>
        /// Gets or sets transparent construction for the window.
        /// </summary>
        [Persistence(false)]
        public virtual TransparentConstructionData TransparentConstructionData
        {
            get { return _transparentConstructionData.Value; }
            set { _transparentConstructionData.Value = value; }
        }

        /// <summary>
        /// Field initializers seed the stored fractions from the External/Moderate preset, matching
        /// DefaultBlindsPosition and DefaultType. A later switch to UserDefined therefore starts
        /// from those numbers rather than from zero. The lookup works here because
        /// PredefinedBlindsProperties builds its table on first access.
        /// </summary>
        private readonly DomainProperty<Fraction> _absorptionFraction =
        new DomainProperty<Fraction>("AbsorptionFraction", false, GetBlindsPropertiesByType(DefaultBlindsPosition, DefaultType).AbsorptionFraction);
        private readonly DomainProperty<BlindsControlType> _blindsControlType =
        new DomainProperty<BlindsControlType>("BlindsControlType", false, BlindsControlType.ManualControl);
        private readonly DomainProperty<BlindsPosition> _blindsPosition =
        new DomainProperty<BlindsPosition>("BlindsPosition", false, DefaultBlindsPosition);
        private readonly DomainProperty<Fraction> _convectionFactorLighting =
        new DomainProperty<Fraction>("ConvectionFactorLighting", false, DefaultConvectionFactorLighting);
        /// <summary>
        /// Length is capped at DescriptionMaximumLength; the StringLength attribute on Description
        /// uses the same constant, so the two limits cannot drift apart.
        /// </summary>
        private readonly DomainStringProperty _description =
        new DomainStringProperty("Description", string.Empty, DescriptionMaximumLength);
        private readonly DomainProperty<Fraction> _luminousOutsideReflectionFraction =
        new DomainProperty<Fraction>("LuminousOutsideReflectionFraction", false, GetBlindsPropertiesByType(DefaultBlindsPosition, DefaultType).LuminousOutsideReflectionFraction);
        private readonly DomainProperty<Fraction> _luminousTransmissionFraction =
        new DomainProperty<Fraction>("LuminousTransmissionFraction", false, GetBlindsPropertiesByType(DefaultBlindsPosition, DefaultType).LuminousTransmissionFraction);
        private readonly DomainProperty<Fraction> _transmissionFraction =
        new DomainProperty<Fraction>("TransmissionFraction", false, GetBlindsPropertiesByType(DefaultBlindsPosition, DefaultType).TransmissionFraction);
        private readonly DomainProperty<BlindsType> _type = new DomainProperty<BlindsType>("Type", false, DefaultType);

        #region Properties

        /// <summary>
        /// Gets or sets 'BlindsPosition'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Wind | CalculationModuleType.CoolingLoad)]
        public virtual BlindsPosition BlindsPosition
        {
            get { return _blindsPosition.Value; }
            set { _blindsPosition.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'Type'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingLoad)]
        public virtual BlindsType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'Description'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds' and 'Type'.
        /// </summary>
        [StringLength(DescriptionMaximumLength)]
        [CalculationModuleUsage(CalculationModuleType.CoolingLoad)]
        public virtual string Description
        {
            get { return _description.Value; }
            set { _description.Value = value; }
        }

        /// <summary>
        /// Gets 'DescriptionDependingOnBlindsType'. Returns 'Description' if 'Type' is set to 'UserDefined'. Else, the display name of 'Type' is returned.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingLoad)]
        public virtual string DescriptionDependingOnBlindsType
        {
            // Only UserDefined blinds show the free-text description, with null turned into an
            // empty string. Every preset type shows the display name of its enum value instead.
            get { return Type == BlindsType.UserDefined ? Description ?? string.Empty : Type.GetDisplayName(); }
        }

        /// <summary>
        /// Gets or sets 'TransmissionFraction'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds' and 'Type'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingLoad)]
        public virtual Fraction TransmissionFraction
        {
            get
            {
                // Preset types always read from the table for the current position and type, so a
                // value written through the setter stays stored but hidden. It becomes visible
                // only once Type is UserDefined. The same pattern applies to the other three
                // optical fractions.
                if (Type != BlindsType.UserDefined)
                {
                    return GetBlindsPropertiesByType(BlindsPosition, Type).TransmissionFraction;
                }
                return _transmissionFraction.Value;
            }
            // Writes are stored whatever Type is; IsReadOnly is what blocks editing for preset
            // types.
            set { _transmissionFraction.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'AbsorptionFraction'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds' and 'Type'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingLoad)]
        public virtual Fraction AbsorptionFraction
        {
            get
            {
                if (Type != BlindsType.UserDefined)
                {
                    return GetBlindsPropertiesByType(BlindsPosition, Type).AbsorptionFraction;
                }
                return _absorptionFraction.Value;
            }
            set
            {
                _absorptionFraction.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets 'LuminousTransmissionFraction'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds' and 'Type'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Daylight)]
        public virtual Fraction LuminousTransmissionFraction
        {
            get
            {
                if (Type != BlindsType.UserDefined)
                {
                    return GetBlindsPropertiesByType(BlindsPosition, Type).LuminousTransmissionFraction;
                }
                return _luminousTransmissionFraction.Value;
            }
            set { _luminousTransmissionFraction.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'LuminousOutsideReflectionFraction'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds' and 'Type'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Daylight)]
        public virtual Fraction LuminousOutsideReflectionFraction
        {
            get
            {
                if (Type != BlindsType.UserDefined)
                {
                    return GetBlindsPropertiesByType(BlindsPosition, Type).LuminousOutsideReflectionFraction;
                }
                return _luminousOutsideReflectionFraction.Value;
            }
            set { _luminousOutsideReflectionFraction.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'BlindsControlType'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Wind | CalculationModuleType.CoolingLoad)]
        public virtual BlindsControlType BlindsControlType
        {
            get { return _blindsControlType.Value; }
            set { _blindsControlType.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'ConvectionFactorLighting'. Relevance of this property depends on 'TransparentConstructionData.HasBlinds'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.ThermalComfort)]
        public virtual Fraction ConvectionFactorLighting
        {
            // The preset convection factor depends only on Type, not on BlindsPosition, even
            // though IsRelevant shows this property only for internal blinds.
            get
            {
                if (Type != BlindsType.UserDefined)
                {
                    return GetConvectionFactorLightingByBlindsType(Type);
                }
                return _convectionFactorLighting.Value;
            }

            set { _convectionFactorLighting.Value = value; }
        }

        /// <summary>
        /// Gets 'ReflectionFraction'
        /// </summary><remarks>
        /// value based on 'AbsorptionFraction' and 'TransmissionFraction'
        /// </remarks>
        [CalculationModuleUsage(CalculationModuleType.CoolingLoad)]
        public virtual Fraction ReflectionFraction
        {
            // Derived as the remainder of the energy balance, so it is never stored. Example,
            // external Moderate: 1.0 - 0.43 - 0.12 = 0.45. UserDefined values that sum above 1
            // yield a negative result here, because nothing in this class constrains them.
            get { return 1.0 - AbsorptionFraction - TransmissionFraction; }
        }

        /// <summary>
        /// Gets 'LuminousAbsorptionFraction'
        /// </summary><remarks>
        /// value based on 'LuminousTransmissionFraction' and 'LuminousOutsideReflectionFraction'
        /// </remarks>
        [CalculationModuleUsage(CalculationModuleType.Daylight)]
        public virtual Fraction LuminousAbsorptionFraction
        {
            // Same remainder rule for daylight. Example, external Moderate: 1.0 - 0.11 - 0.48 =
            // 0.41; internal Good: 1.0 - 0.06 - 0.74 = 0.20.
            get { return 1.0 - LuminousTransmissionFraction - LuminousOutsideReflectionFraction; }
        }

        #endregion

        #region Predefined Blinds Properties

        /// <summary>
        /// Predefined blinds properties grouped by blinds type
        /// </summary>
        private static Dictionary<BlindsPosition, Dictionary<BlindsType, BlindsProperties>> PredefinedBlindsProperties
        {
            get
            {
                // Built once on first access and cached in the static field; the inner tables are
                // created only at that time. Only InternalBlinds and ExternalBlinds are keys, so
                // any other position must be mapped before lookup.
                if (_predefinedBlindsProperties == null)
                {
                    _predefinedBlindsProperties = new Dictionary<BlindsPosition, Dictionary<BlindsType, BlindsProperties>>
                    {
                        {
                            BlindsPosition.InternalBlinds,
                            PredefinedBlindsPropertiesForInternalBlinds
                        },
                        {
                            BlindsPosition.ExternalBlinds,
                            PredefinedBlindsPropertiesForExternalBlinds
                        }
                    };
                }
                return _predefinedBlindsProperties;
            }
        }

        /// <summary>
        /// Predefined blinds properties grouped by blinds type for internal blinds
        /// </summary>
        private static Dictionary<BlindsType, BlindsProperties> PredefinedBlindsPropertiesForInternalBlinds
        {
               get
            {
                // A new dictionary is returned on every call; it is only read once, when the outer
                // cache is filled. For every preset here, TransmissionFraction +
                // AbsorptionFraction and LuminousTransmissionFraction +
                // LuminousOutsideReflectionFraction stay at or below 1, so the derived fractions
                // are not negative.
                return new Dictionary<BlindsType, BlindsProperties>
                {
                   {
                        BlindsType.Bad,
                        new BlindsProperties
                        {
                            TransmissionFraction = 0.10,
                            AbsorptionFraction = 0.81,
                            LuminousTransmissionFraction = 0.10,
                            LuminousOutsideReflectionFraction = 0.09
                        }
                    },
                    {
                        BlindsType.Moderate,
                        new BlindsProperties
                        {
                            TransmissionFraction = 0.05,
                            AbsorptionFraction = 0.52,
                            LuminousTransmissionFraction = 0.04,
                            LuminousOutsideReflectionFraction = 0.42
                        }
                    },
                    {
                        BlindsType.Good,
                        new BlindsProperties
                        {
                            TransmissionFraction = 0.05,
                            AbsorptionFraction = 0.20,
                            LuminousTransmissionFraction = 0.06,
                            LuminousOutsideReflectionFraction = 0.74
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Predefined blinds properties grouped by blinds type for external blinds
        /// </summary>
        private static Dictionary<BlindsType, BlindsProperties> PredefinedBlindsPropertiesForExternalBlinds
        {
             get
            {
                // The external presets follow the same rule; for example, Good gives a reflection
                // of 1.0 - 0.92 - 0.03 = 0.05.
                return new Dictionary<BlindsType, BlindsProperties>()
                {
                    {
                        BlindsType.Bad,
                        new BlindsProperties
                        {
                            TransmissionFraction = 0.19,
                            AbsorptionFraction = 0.14,
                            LuminousTransmissionFraction = 0.19,
                            LuminousOutsideReflectionFraction = 0.76
                        }
                    },
                    {
                        BlindsType.Moderate,
                        new BlindsProperties
                        {
                            TransmissionFraction = 0.12,
                            AbsorptionFraction = 0.43,
                            LuminousTransmissionFraction = 0.11,
                            LuminousOutsideReflectionFraction = 0.48
                        }
                    },
                    {
                        BlindsType.Good,
                        new BlindsProperties
                        {
                            TransmissionFraction = 0.03,
                            AbsorptionFraction = 0.92,
                            LuminousTransmissionFraction = 0.03,
                            LuminousOutsideReflectionFraction = 0.05
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Gets properties of blinds depending on position and type
        /// </summary>
        /// <param name="position">The position of blinds</param>
        /// <param name="type">The type of blinds</param>
        /// <returns>The properties of blinds depending on position and type</returns>
        private static BlindsProperties GetBlindsPropertiesByType(BlindsPosition position, BlindsType type)
        {
            // Blinds between panes have no preset table of their own and take the external values.
            BlindsPosition blindsPosition = position == BlindsPosition.BlindsBetweenPanes ? BlindsPosition.ExternalBlinds : position;
            // Only Bad, Moderate and Good are inner keys, so UserDefined, or any other type,
            // throws KeyNotFoundException here. Callers must check Type != UserDefined first, as
            // the property getters do.
            return PredefinedBlindsProperties[blindsPosition][type];
        }

        /// <summary>
        /// Gets value for 'ConvectionFactorLighting' depends on 'Type'
        /// </summary>
        /// <param name="type">the type of blinds</param>
        /// <returns>the convection factor lighting for the given blinds type</returns>
        private Fraction GetConvectionFactorLightingByBlindsType(BlindsType type)
        {
            // Bad gives 0.46, while Moderate and Good share 0.47. UserDefined falls back to the
            // stored value, and an unknown enum value throws.
            switch (type)
            {
                case BlindsType.Bad:
                    return 0.46;
                case BlindsType.Moderate:
                case BlindsType.Good:
                    return 0.47;
                case BlindsType.UserDefined:
                    return _convectionFactorLighting.Value;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        #endregion

        #region IsRelevant + IsReadOnly

        /// <summary>
        /// Determines the relevance of the do property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>
        /// <c>True</c> if the domain property is relevant.
        /// </returns>
        protected override bool IsRelevant(string propertyName)
        {
            // Blinds count as relevant only when the owning construction is transparent and has
            // blinds. Every case below combines with this condition.
            bool isBasicConditionForBlindsFulfilled = TransparentConstructionData.ConstructionData.IsTransparent && TransparentConstructionData.HasBlinds;

            switch (propertyName)
            {
                case "BlindsPosition":
                case "BlindsControlType":
                case "Type":
                case "AbsorptionFraction":
                case "ReflectionFraction":
                case "TransmissionFraction":
                case "LuminousTransmissionFraction":
                case "LuminousOutsideReflectionFraction":
                case "LuminousAbsorptionFraction":
                    return isBasicConditionForBlindsFulfilled;
                case "Description":
                    // Description and DescriptionDependingOnBlindsType are mutually exclusive:
                    // exactly one of them is relevant while the basic condition holds.
                    return isBasicConditionForBlindsFulfilled && Type == BlindsType.UserDefined;
                case "DescriptionDependingOnBlindsType":
                    return isBasicConditionForBlindsFulfilled && Type != BlindsType.UserDefined;
                case "ConvectionFactorLighting":
                    // Position-dependent, unlike the getter, which ignores position.
                    return isBasicConditionForBlindsFulfilled && BlindsPosition == BlindsPosition.InternalBlinds;

                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Determines whether the domain property is read only.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// <c>True</c> if the domain property is read only.
        /// </returns>
        protected override bool IsReadOnly(string propertyName)
        {
            switch (propertyName)
            {
                case "Description":
                case "TransmissionFraction":
                case "AbsorptionFraction":
                case "LuminousTransmissionFraction":
                case "LuminousOutsideReflectionFraction":
                case "ConvectionFactorLighting":
                    // Preset types lock the fractions and the description, because their getters
                    // would ignore any edit anyway.
                    return Type != BlindsType.UserDefined;
                case "ReflectionFraction":
                case "DescriptionDependingOnBlindsType":
                case "LuminousAbsorptionFraction":
                    // These are always computed from other properties and have no backing store to
                    // write.
                    return true;
                default:
                    return base.IsReadOnly(propertyName);
            }
        }

        #endregion

        #region Nested classes

        /// <summary>
        /// structure for blinds properties
        /// </summary>
        private struct BlindsProperties
        {
            /// <summary>
            /// The four stored fractions of one preset; reflection and luminous absorption are
            /// derived from them by the outer class.
            /// </summary>
            public Fraction TransmissionFraction { get; set; }
            public Fraction AbsorptionFraction { get; set; }
            public Fraction LuminousTransmissionFraction { get; set; }
            public Fraction LuminousOutsideReflectionFraction { get; set; }
        }
        #endregion
    }
}
