/*
 * Describes a room's winter comfort requirement as a type, a minimum temperature and an hour
 * limit, each held in a domain property. IsRelevant makes the minimum temperature relevant only
 * for the LowerTemperatureAccepted type. It leaves every other name, including MaxNumberOfHours,
 * to the base class.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    public class WinterComfortRequirement : RoomDesignRequirement
    {
        /// <summary>
        /// Type and MaxNumberOfHours are constructed without a default value argument, unlike
        /// MinimumTemperature.
        /// </summary>
        private readonly DomainProperty<WinterComfortRequirementType> _type =
            new DomainProperty<WinterComfortRequirementType>(nameof(Type), false);

        /// <summary>
        /// Uses the static DefaultMinimumTemperature of 20, which is initialised before any
        /// instance is created even though it is declared below.
        /// </summary>
        private readonly DomainProperty<AirTemperature> _minimumTemperature =
            new DomainProperty<AirTemperature>(nameof(MinimumTemperature), false, DefaultMinimumTemperature);

        private readonly DomainProperty<int> _maxNumberOfHours =
            new DomainProperty<int>(nameof(MaxNumberOfHours), false);


        public static readonly AirTemperature DefaultMinimumTemperature = 20;

        public virtual WinterComfortRequirementType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        public virtual AirTemperature MinimumTemperature
        {
            get { return _minimumTemperature.Value; }
            set { _minimumTemperature.Value = value; }
        }

        public virtual int MaxNumberOfHours
        {
            get { return _maxNumberOfHours.Value; }
            set { _maxNumberOfHours.Value = value; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                // Any type other than LowerTemperatureAccepted hides the minimum temperature but
                // keeps its stored value.
                case nameof(MinimumTemperature):
                    return Type == WinterComfortRequirementType.LowerTemperatureAccepted;
            }

            return base.IsRelevant(propertyName);
        }
    }
}
