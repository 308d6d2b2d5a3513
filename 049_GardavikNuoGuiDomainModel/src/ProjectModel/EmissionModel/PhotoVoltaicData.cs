using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Contains domain data and properties for the photovoltaic emission source.
    /// </summary>    
    [Serializable]
    public abstract class PhotoVoltaicData : DataContainerBase
    {
        /// <summary>
        /// Indicates whether peak power value is defined by the user or is based on type of photovoltaic cell.
        /// </summary>
        public static readonly bool DefaultHasUserDefinedPeakPower = false;

        /// <summary>
        /// Gets or sets a value indicating whether peak power value is defined by the user or is based
        /// on type of photovoltaic cell.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.MonthlyUsage)]
        public virtual bool HasUserDefinedPeakPower
        {
            get { return _hasUserDefinedPeakPower.Value; }
            set { _hasUserDefinedPeakPower.Value = value; }
        }

        /// <summary>
        /// The DomainProperty is built with the property name taken from the lambda, so a rename of
        /// the property carries through to the string that the relevance switches compare against.
        /// The literal case labels in those switches must be renamed by hand.
        /// </summary>
        private readonly DomainProperty<bool>
            _hasUserDefinedPeakPower = new DomainProperty<bool>(ExpressionHelper.PropertyName<PhotoVoltaicData>(p => p.HasUserDefinedPeakPower),
                                                                false, DefaultHasUserDefinedPeakPower);

        /// <summary>
        /// Gets or sets the value of the user defined peak power.
        /// </summary>
        public static readonly PowerInWattPerMeter2 DefaultUserDefinedPeakPower = 55;

        /// <summary>
        /// Gets or sets the value of the user defined peak power.
        /// </summary>       
        [CalculationModuleUsage(CalculationModuleType.MonthlyUsage)]
        public virtual PowerInWattPerMeter2 UserDefinedPeakPower
        {
            get { return _userDefinedPeakPower.Value; }
            set { _userDefinedPeakPower.Value = value; }
        }

        private readonly DomainProperty<PowerInWattPerMeter2>
           _userDefinedPeakPower = new DomainProperty<PowerInWattPerMeter2>(ExpressionHelper.PropertyName<PhotoVoltaicData>(
                                                                            p => p.UserDefinedPeakPower), false, DefaultUserDefinedPeakPower);

        /// <summary>
        /// Gets or sets the Type which determines peak power per 
        /// square meter of a photovoltaic.
        /// </summary>
        public static readonly PhotoVoltaicType DefaultPhotoVoltaicType
            = PhotoVoltaicType.AmorphousSiliconWithSingleJunction;

        /// <summary>
        /// Gets or sets the Type which determines peak power per 
        /// square meter of a photovoltaic.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.MonthlyUsage)]
        public virtual PhotoVoltaicType PhotoVoltaicType
        {
            get { return _photoVoltaicType.Value; }
            set { _photoVoltaicType.Value = value; }
        }

        private readonly DomainProperty<PhotoVoltaicType>
            _photoVoltaicType = new DomainProperty<PhotoVoltaicType>(ExpressionHelper.PropertyName<PhotoVoltaicData>(p => p.PhotoVoltaicType), false,
                                                                     DefaultPhotoVoltaicType);

        /// <summary>
        /// Indicates whether reduction fraction is user defined.
        /// </summary>
        public static readonly bool DefaultHasUserDefinedReductionFraction
            = false;

        /// <summary>
        /// Gets or sets a value indicating whether reduction fraction is user defined.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.MonthlyUsage)]
        public virtual bool HasUserDefinedReductionFraction
        {
            get { return _hasUserDefinedReductionFraction.Value; }
            set { _hasUserDefinedReductionFraction.Value = value; }
        }

        private readonly DomainProperty<bool>
            _hasUserDefinedReductionFraction = new DomainProperty<bool>(ExpressionHelper.PropertyName<PhotoVoltaicData>(p => p.HasUserDefinedReductionFraction),
                                                                        false, DefaultHasUserDefinedReductionFraction);

        /// <summary>
        /// Gets or sets the value of the reduction fraction.
        /// </summary>
        public static readonly Fraction DefaultUserDefinedReductionFraction = (Fraction)0.7;

        /// <summary>
        /// Gets or sets the value of the reduction fraction.
        /// </summary>   
        [CalculationModuleUsage(CalculationModuleType.MonthlyUsage)]
        public virtual Fraction UserDefinedReductionFraction
        {
            get { return _userDefinedReductionFraction.Value; }
            set { _userDefinedReductionFraction.Value = value; }
        }

        private readonly DomainProperty<Fraction>
           _userDefinedReductionFraction = new DomainProperty<Fraction>(
               ExpressionHelper.PropertyName<PhotoVoltaicData>(p => p.UserDefinedReductionFraction), false, DefaultUserDefinedReductionFraction);

        /// <summary>
        /// Gets or sets the ventilation type.
        /// </summary>
        public static readonly PhotoVoltaicVentilationType DefaultVentilationType = PhotoVoltaicVentilationType.NotVentilated;

        /// <summary>
        /// Gets or sets the ventilation type.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.MonthlyUsage | CalculationModuleType.YearlySimulation)]
        [ExposedDataUsage(ExposedDataType.Hvac)]
        public virtual PhotoVoltaicVentilationType VentilationType
        {
            get { return _ventilationType.Value; }
            set { _ventilationType.Value = value; }
        }

        private readonly DomainProperty<PhotoVoltaicVentilationType>
            _ventilationType = new DomainProperty<PhotoVoltaicVentilationType>(ExpressionHelper.PropertyName<PhotoVoltaicData>(p => p.VentilationType),
                                                                   false, DefaultVentilationType);

        /// <summary>
        /// Determines if the given property name is relevant for the supplied module, or the supplied module.
        /// </summary>
        /// <param name="modules">The modules.</param>
        /// <param name="exposedTypes">The exposed types.</param>
        /// <param name="propertyName">The name of the node for which to determine the relevancy or read only state.</param>
        /// <returns>
        /// True if, the supplied node type is relevant for the supplied module or modules, or <c>ModuleType.NoModule</c>.
        /// </returns>
        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {   
            // VentilationType is the one property with a rule that depends on the module; every
            // other name falls through to the base rule.
            switch (propertyName)
            {
                case "VentilationType":
                    // In the yearly simulation the ventilation type always counts. In the monthly
                    // calculation it only counts while the reduction fraction is derived rather
                    // than typed in by the user; once HasUserDefinedReductionFraction is true, the
                    // user value replaces whatever ventilation would have fed.
                    return ((modules & CalculationModuleType.YearlySimulation) == CalculationModuleType.YearlySimulation) ||
                           ((modules & CalculationModuleType.MonthlyUsage) == CalculationModuleType.MonthlyUsage && HasUserDefinedReductionFraction == false);

                default:
                    return base.IsRelevantForModule(modules, exposedTypes, propertyName);
            }
        }

        /// <summary>
        /// Determines if the given property name is relevant given the current state of the PV.
        /// </summary>
        /// <param name="propertyName">The name of the property for which to determine the relevancy state.</param>
        /// <returns>
        /// True if, the supplied node type is relevant given the current state of the PV.
        /// </returns>
        protected override bool IsRelevant(string propertyName)
        {
            // The flags pair each user value with its derived alternative, so exactly one of
            // UserDefinedPeakPower and PhotoVoltaicType is relevant at a time. Both keep their
            // stored values while hidden.
            switch (propertyName)
            {
                case "UserDefinedPeakPower":
                    return HasUserDefinedPeakPower;
                case "PhotoVoltaicType":
                    // With the default flag (false), the peak power comes from the cell type, so
                    // the default of 55 W/m² stays hidden until the user switches the flag on.
                    return !HasUserDefinedPeakPower;
                case "UserDefinedReductionFraction":
                    // Only the user value's relevance depends on this flag; VentilationType, the
                    // derived side, is handled per module in IsRelevantForModule.
                    return HasUserDefinedReductionFraction;
                default:
                    return base.IsRelevant(propertyName);
            }
        }
    }
}
