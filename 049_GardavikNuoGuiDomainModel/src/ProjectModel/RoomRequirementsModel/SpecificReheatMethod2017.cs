/*
 * Stores the choices that decide a room's reheat factor under the 2017 method: the Type of method,
 * a user-entered factor, and wizard settings for cooling type, air change, night setback and
 * reheat time. Every setting starts from a public default constant, while the IsRelevant override
 * decides which of them apply from Type and, for non-residential buildings, CoolingType. No factor
 * is computed here; the class only holds the inputs and classifies them.
 */
#region Namespaces

using System;

using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

#endregion

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    #region Using Directives

    using QuantityTypeModel;

    #endregion

    #region Classes

    /// <summary>
    /// Specific reheat method, i.e. the way reheat factor is determined for the room.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
    public class SpecificReheatMethod2017 : DomainObject
    {
        #region Constants

        /// <summary>
        /// Public defaults used as the initial value of each matching property below, so a new
        /// instance is a residential wizard using ReheatTimeTypeResidential.TwoHours and
        /// NightSetbackTypeResidential.TwoKelvin, and its user-defined factor of 15.0 is stored but
        /// not relevant.
        /// </summary>
        public static readonly ReheatTypeMethod2017 DefaultReheatType = ReheatTypeMethod2017.WizardResidentialBuilding;
        public static readonly ReheatFactor DefaultReheatFactor = 15.0;
        /// <summary>
        /// The cooling and air change defaults only become relevant once Type is switched to
        /// WizardNonResidentialBuilding.
        /// </summary>
        public static readonly ReheatCoolingType DefaultCoolingType = ReheatCoolingType.LimitedCooling;
        public static readonly AirChangeType DefaultAirChangeType = AirChangeType.Low;
        /// <summary>
        /// Night setback defaults exist for all three branches, one per enum type, because each
        /// branch keeps its own property rather than sharing one.
        /// </summary>
        public static readonly NightSetbackTypeResidential DefaultNightSetbackTypeResidential = NightSetbackTypeResidential.TwoKelvin;
        public static readonly NightSetbackTypeNonResidentialLimited DefaultNightSetbackTypeNonResidentialLimited = NightSetbackTypeNonResidentialLimited.TwoKelvin;
        public static readonly NightSetbackTypeNonResidentialFree DefaultNightSetbackTypeNonResidentialFree = NightSetbackTypeNonResidentialFree.SixtyTwoHours;
        public static readonly ReheatTimeTypeResidential DefaultReheatTimeTypeResidential = ReheatTimeTypeResidential.TwoHours;
        public static readonly ReheatTimeTypeNonResidentialFree DefaultReheatTimeTypeNonResidentialFree = ReheatTimeTypeNonResidentialFree.ThreeHours;

        #endregion

        /// <summary>
        /// Each field is seeded with the matching default constant, and nothing in this class
        /// clears or resets them when Type or CoolingType changes.
        /// </summary>
        private readonly DomainProperty<ReheatTypeMethod2017> _type = new DomainProperty<ReheatTypeMethod2017>("Type", false, DefaultReheatType);
        private readonly DomainProperty<ReheatFactor> _reheatFactor = new DomainProperty<ReheatFactor>("ReheatFactor", false, DefaultReheatFactor);
        private readonly DomainProperty<ReheatCoolingType> _coolingType = new DomainProperty<ReheatCoolingType>("CoolingType", false, DefaultCoolingType);
        private readonly DomainProperty<AirChangeType> _airChangeType = new DomainProperty<AirChangeType>("AirChangeType", false, DefaultAirChangeType);
        private readonly DomainProperty<NightSetbackTypeResidential> _nightSetbackTypeResidential = new DomainProperty<NightSetbackTypeResidential>("NightSetbackTypeResidential", false, DefaultNightSetbackTypeResidential);
        private readonly DomainProperty<NightSetbackTypeNonResidentialLimited> _nightSetbackTypeNonResidentialLimited = new DomainProperty<NightSetbackTypeNonResidentialLimited>("NightSetbackTypeNonResidentialLimited", false, DefaultNightSetbackTypeNonResidentialLimited);
        private readonly DomainProperty<NightSetbackTypeNonResidentialFree> _nightSetbackTypeNonResidentialFree = new DomainProperty<NightSetbackTypeNonResidentialFree>("NightSetbackTypeNonResidentialFree", false, DefaultNightSetbackTypeNonResidentialFree);
        private readonly DomainProperty<ReheatTimeTypeResidential> _reheatTimeTypeResidential = new DomainProperty<ReheatTimeTypeResidential>("ReheatTimeTypeResidential", false, DefaultReheatTimeTypeResidential);
        private readonly DomainProperty<ReheatTimeTypeNonResidentialFree> _reheatTimeTypeNonResidentialFree = new DomainProperty<ReheatTimeTypeNonResidentialFree>("ReheatTimeTypeNonResidentialFree", false, DefaultReheatTimeTypeNonResidentialFree);

        #region Properties

        /// <summary>
        /// The type of reheat calculation method.
        /// </summary>
        public virtual ReheatTypeMethod2017 Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        /// <summary>
        /// User defined reheat factor.
        /// Only relevant if type is UserDefined.
        /// </summary>
        public virtual ReheatFactor ReheatFactor
        {
            get { return _reheatFactor.Value; }
            set { _reheatFactor.Value = value; }
        }

        /// <summary>
        /// Reheat cooling type
        /// Only relevant when type is Wizard - Non-Residential Building
        /// </summary>
        public virtual ReheatCoolingType CoolingType
        {
            get { return _coolingType.Value; }
            set { _coolingType.Value = value; }
        }

        /// <summary>
        /// Air change type
        /// Only relevant when type is Wizard - Non-Residential Building
        /// </summary>
        public virtual AirChangeType AirChangeType
        {
            get { return _airChangeType.Value; }
            set { _airChangeType.Value = value; }
        }

        /// <summary>
        /// Night setback type in residential buildings.
        /// </summary>
        public virtual NightSetbackTypeResidential NightSetbackTypeResidential
        {
            get { return _nightSetbackTypeResidential.Value; }
            set { _nightSetbackTypeResidential.Value = value; }
        }

        /// <summary>
        /// Night setback type in non-residential buildings with limited cooling.
        /// </summary>
        public virtual NightSetbackTypeNonResidentialLimited NightSetbackTypeNonResidentialLimited
        {
            get { return _nightSetbackTypeNonResidentialLimited.Value; }
            set { _nightSetbackTypeNonResidentialLimited.Value = value; }
        }

        /// <summary>
        /// Night setback type in non-residential buildings with free cooling.
        /// </summary>
        public virtual NightSetbackTypeNonResidentialFree NightSetbackTypeNonResidentialFree
        {
            get { return _nightSetbackTypeNonResidentialFree.Value; }
            set { _nightSetbackTypeNonResidentialFree.Value = value; }
        }


        /// <summary>
        /// Reheat time type in residential buildings or in the case of non-residential building limited cooling. 
        /// </summary>
        public virtual ReheatTimeTypeResidential ReheatTimeTypeResidential
        {
            get { return _reheatTimeTypeResidential.Value; }
            set { _reheatTimeTypeResidential.Value = value; }
        }

        /// <summary>
        ///  Reheat time type in non-residential buildings with free cooling. 
        /// </summary>
        public virtual ReheatTimeTypeNonResidentialFree ReheatTimeTypeNonResidentialFree
        {
            get { return _reheatTimeTypeNonResidentialFree.Value; }
            set { _reheatTimeTypeNonResidentialFree.Value = value; }
        }

        #endregion

        #region Method overrides

        /// <summary>
        /// Relevance follows a two-level choice: Type picks the building branch, and within
        /// WizardNonResidentialBuilding the CoolingType picks between the limited and free
        /// settings. For example, a non-residential wizard with LimitedCooling makes CoolingType,
        /// AirChangeType, NightSetbackTypeNonResidentialLimited and ReheatTimeTypeResidential
        /// relevant, and with FreeCooling the two Free properties replace the last two.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "ReheatFactor":
                    // Under UserDefined only ReheatFactor is relevant among the properties named
                    // here; every wizard setting is reported as not applying.
                    return Type == ReheatTypeMethod2017.UserDefined;
                case "CoolingType":
                case "AirChangeType":
                    return Type == ReheatTypeMethod2017.WizardNonResidentialBuilding;
                case "NightSetbackTypeResidential":
                    // A residential wizard uses only this night setback and
                    // ReheatTimeTypeResidential; its stored CoolingType and AirChangeType are
                    // reported as not applying.
                    return Type == ReheatTypeMethod2017.WizardResidentialBuilding;
                case "NightSetbackTypeNonResidentialLimited":
                    // Both conditions are required, so a residential wizard never sees the
                    // non-residential night setback even if its stored CoolingType is
                    // LimitedCooling.
                    return (Type == ReheatTypeMethod2017.WizardNonResidentialBuilding && CoolingType == ReheatCoolingType.LimitedCooling);
                case "NightSetbackTypeNonResidentialFree":
                    return (Type == ReheatTypeMethod2017.WizardNonResidentialBuilding && CoolingType == ReheatCoolingType.FreeCooling);
                case "ReheatTimeTypeResidential":
                    // Shared between the residential wizard and the limited-cooling
                    // non-residential case, so the same stored value is relevant in both;
                    // FreeCooling turns it off in favour of ReheatTimeTypeNonResidentialFree.
                    return (Type == ReheatTypeMethod2017.WizardResidentialBuilding || (Type == ReheatTypeMethod2017.WizardNonResidentialBuilding && CoolingType == ReheatCoolingType.LimitedCooling));
                case "ReheatTimeTypeNonResidentialFree":
                    // Uses the same condition as the free-cooling night setback, so the two Free
                    // settings are always relevant together.
                    return (Type == ReheatTypeMethod2017.WizardNonResidentialBuilding && CoolingType == ReheatCoolingType.FreeCooling);
                default:
                    // Names not listed, including Type itself, are left to the base class rule.
                    return base.IsRelevant(propertyName);
            }
        }

        #endregion
    }

    #endregion Classes

}
