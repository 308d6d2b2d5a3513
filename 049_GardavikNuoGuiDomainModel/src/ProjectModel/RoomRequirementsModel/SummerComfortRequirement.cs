/*
 * Describes a room's summer comfort requirement, storing every parameter group side by side as
 * domain properties: temperature-overrun limits, adaptive temperature-limit settings and a
 * predicted mean vote. The requirement Type selects which group applies. IsRelevant ties each
 * group to Type, and for the adaptive limits also to the chosen calculation methodology, so only
 * the active group's parameters are reported relevant. The defaults select adaptive limits with
 * Isso74, which makes the methodology, the A-to-D class and the class type relevant on a new
 * instance.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    public class SummerComfortRequirement : RoomDesignRequirement
    {
        /// <summary>
        /// Because the default type is AdaptiveTemperatureLimits, the overrun fields and
        /// PredictedMeanVote start irrelevant.
        /// </summary>
        private readonly DomainProperty<SummerComfortRequirementType> _type =
            new DomainProperty<SummerComfortRequirementType>(nameof(Type), false, SummerComfortRequirementType.AdaptiveTemperatureLimits);

        /// <summary>
        /// DefaultTemperature1 is declared further down, yet its value of 25 is available here
        /// because static fields are initialised before any instance field initialiser runs.
        /// </summary>
        private readonly DomainProperty<AirTemperature> _temperature1 =
            new DomainProperty<AirTemperature>(nameof(Temperature1), false, DefaultTemperature1);

        /// <summary>
        /// The default hour limit is 150 here and 50 for MaxNumberOfHours2. MaxNumberOfHours1 is
        /// the only overrun field that is also relevant for WeighedTemperatureOverrun.
        /// </summary>
        private readonly DomainProperty<int> _maxNumberOfHours1 =
            new DomainProperty<int>(nameof(MaxNumberOfHours1), false, 150);

        private readonly DomainProperty<AirTemperature> _temperature2 =
            new DomainProperty<AirTemperature>(nameof(Temperature2), false, DefaultTemperature2);

        private readonly DomainProperty<int> _maxNumberOfHours2 =
            new DomainProperty<int>(nameof(MaxNumberOfHours2), false, 50);

        private readonly DomainProperty<AtgCalculationMethodologyType> _atgCalculationMethodologyType =
            new DomainProperty<AtgCalculationMethodologyType>(nameof(AtgCalculationMethodologyType), false,
    AtgCalculationMethodologyType.Isso74);

        /// <summary>
        /// The A-to-D and A-to-C class choices exclude each other: under adaptive limits exactly
        /// one is relevant, depending on whether the methodology is Isso74.
        /// </summary>
        private readonly DomainProperty<AtgRequirementsClassAToDType> _atgRequirementsClassAToD =
            new DomainProperty<AtgRequirementsClassAToDType>(
                nameof(AtgRequirementsClassAToD), false, AtgRequirementsClassAToDType.ClassA);

        private readonly DomainProperty<AtgRequirementsClassAToCType> _atgRequirementsClassAToC =
                new DomainProperty<AtgRequirementsClassAToCType>(
            nameof(AtgRequirementsClassAToC), false, AtgRequirementsClassAToCType.ClassA);

        private DomainProperty<AtgClassType> _atgClassType =
            new DomainProperty<AtgClassType>(nameof(AtgClassType), false, AtgClassType.Alpha);

        /// <summary>
        /// Kept even while Type is something other than PredictedMeanVote; the default is 0.5.
        /// </summary>
        private readonly DomainProperty<double> _predictedMeanVote =
            new DomainProperty<double>(nameof(PredictedMeanVote), false, 0.5);


        public static readonly AirTemperature DefaultTemperature1 = 25;
        public static readonly AirTemperature DefaultTemperature2 = 28;

        public virtual SummerComfortRequirementType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        public virtual AirTemperature Temperature1
        {
            get { return _temperature1.Value; }
            set { _temperature1.Value = value; }
        }

        public virtual int MaxNumberOfHours1
        {
            get { return _maxNumberOfHours1.Value; }
            set { _maxNumberOfHours1.Value = value; }
        }

        public virtual AirTemperature Temperature2
        {
            get { return _temperature2.Value; }
            set { _temperature2.Value = value; }
        }

        public virtual int MaxNumberOfHours2
        {
            get { return _maxNumberOfHours2.Value; }
            set { _maxNumberOfHours2.Value = value; }
        }

        public virtual AtgCalculationMethodologyType AtgCalculationMethodologyType
        {
            get { return _atgCalculationMethodologyType.Value; }
            set { _atgCalculationMethodologyType.Value = value; }
        }

        public virtual AtgRequirementsClassAToDType AtgRequirementsClassAToD
        {
            get { return _atgRequirementsClassAToD.Value; }
            set { _atgRequirementsClassAToD.Value = value; }
        }

        public virtual AtgRequirementsClassAToCType AtgRequirementsClassAToC
        {
            get { return _atgRequirementsClassAToC.Value; }
            set { _atgRequirementsClassAToC.Value = value; }
        }

        public virtual AtgClassType AtgClassType
        {
            get { return _atgClassType.Value; }
            set { _atgClassType.Value = value; }
        }


        public virtual double PredictedMeanVote
        {
            get { return _predictedMeanVote.Value; }
            set { _predictedMeanVote.Value = value; }
        }

        /// <summary>
        /// Trace: TemperatureOverrun makes both temperatures and both hour limits relevant,
        /// WeighedTemperatureOverrun makes only MaxNumberOfHours1 relevant, and PredictedMeanVote
        /// makes only the vote relevant. Type itself falls through to the base class.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(MaxNumberOfHours1):
                    return Type == SummerComfortRequirementType.TemperatureOverrun || Type == SummerComfortRequirementType.WeighedTemperatureOverrun;

                case nameof(MaxNumberOfHours2):
                case nameof(Temperature1):
                case nameof(Temperature2):
                    return Type == SummerComfortRequirementType.TemperatureOverrun;

                // Every Atg field requires AdaptiveTemperatureLimits, so moving Type away from it
                // hides them all without clearing their values.
                case nameof(AtgCalculationMethodologyType):
                    return Type == SummerComfortRequirementType.AdaptiveTemperatureLimits;

                case nameof(AtgRequirementsClassAToD):
                    return Type == SummerComfortRequirementType.AdaptiveTemperatureLimits &&
                           AtgCalculationMethodologyType == AtgCalculationMethodologyType.Isso74;

                case nameof(AtgRequirementsClassAToC):
                    return Type == SummerComfortRequirementType.AdaptiveTemperatureLimits &&
                           AtgCalculationMethodologyType != AtgCalculationMethodologyType.Isso74;

                // Applies under adaptive limits for every methodology except NenEn15251, so with
                // Isso74 it is relevant alongside the A-to-D class.
                case nameof(AtgClassType):
                    return Type == SummerComfortRequirementType.AdaptiveTemperatureLimits &&
                           AtgCalculationMethodologyType != AtgCalculationMethodologyType.NenEn15251;

                case nameof(PredictedMeanVote):
                    return Type == SummerComfortRequirementType.PredictedMeanVote;
            }

            return base.IsRelevant(propertyName);
        }
    }
}
