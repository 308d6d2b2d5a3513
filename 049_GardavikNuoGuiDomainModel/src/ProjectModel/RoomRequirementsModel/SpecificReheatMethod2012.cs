/*
 * Holds how a room's reheat factor is determined under the 2012 method and computes it. Type
 * selects one of three sources: a user-entered factor, a residential settings object, or a
 * non-residential settings object whose own GetReheatFactor does the work. IsRelevant marks only
 * the property matching the current Type as relevant, and GetReheatFactor reads only that source,
 * throwing when the selected settings object is missing.
 */
#region Namespaces

using System;

using Gardavik.Elements.Diagnostics;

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
    public class SpecificReheatMethod2012 : DomainObject
    {
        #region Constants

        /// <summary>
        /// Public defaults, also used as the initial values of Type and ReheatFactor below, so a
        /// new instance reports a user-defined factor of 5.0.
        /// </summary>
        public static readonly ReheatType DefaultReheatType = ReheatType.UserDefined;
        public static readonly ReheatFactor DefaultReheatFactor = 5.0;

        #endregion

        private readonly DomainProperty<ReheatType> _type = new DomainProperty<ReheatType>("Type", false, DefaultReheatType);
        private readonly DomainProperty<ReheatFactor> _reheatFactor = new DomainProperty<ReheatFactor>("ReheatFactor", false, DefaultReheatFactor);
        /// <summary>
        /// The two settings objects are given no initial value here, and GetReheatFactor checks the
        /// selected one for null before use.
        /// </summary>
        private readonly DomainProperty<ReheatResidentialBuilding> _reheatResidentialBuilding = new DomainProperty<ReheatResidentialBuilding>("ReheatResidentialBuilding", true);
        private readonly DomainProperty<ReheatNonResidentialBuilding> _reheatNonResidentialBuilding = new DomainProperty<ReheatNonResidentialBuilding>("ReheatNonResidentialBuilding", true);

        #region Properties

        /// <summary>
        /// The type of reheat calculation method.
        /// </summary>
        public virtual ReheatType Type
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
        /// The reheat settings for residential buildings.
        /// Only relevant if type is WizardResidentialBuilding
        /// </summary>
        public virtual ReheatResidentialBuilding ReheatResidentialBuilding
        {
            get { return _reheatResidentialBuilding.Value; }
            set { _reheatResidentialBuilding.Value = value; }
        }

        /// <summary>
        /// The reheat settings for non-residential buildings.
        /// Only relevant if type is WizardNonResidentialBuilding
        /// </summary>
        public virtual ReheatNonResidentialBuilding ReheatNonResidentialBuilding
        {
            get { return _reheatNonResidentialBuilding.Value; }
            set { _reheatNonResidentialBuilding.Value = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Dispatches on Type and collects the factor as a double before returning it as a
        /// ReheatFactor; with the defaults it returns 5.0 without touching either settings object.
        /// </summary>
        public virtual ReheatFactor GetReheatFactor()
        {
            double result;

            switch (Type)
            {
                case ReheatType.WizardNonResidentialBuilding:
                    // A wizard type with no settings object attached is reported as a diagnostic
                    // error carrying ThisOrProxy, rather than failing with a null reference.
                    if (ReheatNonResidentialBuilding == null)
                    {
                        throw new DiagnosticException(ErrorKey.RHA2012_ReheatNRB_IsNull, ThisOrProxy);
                    }
                    result = ReheatNonResidentialBuilding.GetReheatFactor();
                    break;
                case ReheatType.WizardResidentialBuilding:
                    if (ReheatResidentialBuilding == null)
                    {
                        throw new DiagnosticException(ErrorKey.RHA2012_ReheatRB_IsNull, ThisOrProxy);
                    }
                    // The residential object supplies its factor as a property, whereas the
                    // non-residential one computes it through a method call.
                    result = ReheatResidentialBuilding.ReheatFactor;
                    break;
                case ReheatType.UserDefined:
                    result = ReheatFactor;
                    break;
                default:
                    // Any Type value outside the three handled cases throws.
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }

        #endregion

        #region Method overrides

        /// <summary>
        /// Each of the three sources is relevant only when Type selects it, so for UserDefined both
        /// settings objects are reported irrelevant; other names fall back to the base rule.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "ReheatFactor":
                    return Type == ReheatType.UserDefined;
                case "ReheatNonResidentialBuilding":
                    return Type == ReheatType.WizardNonResidentialBuilding;
                case "ReheatResidentialBuilding":
                    return Type == ReheatType.WizardResidentialBuilding;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        #endregion
    }

    #endregion Classes

}
