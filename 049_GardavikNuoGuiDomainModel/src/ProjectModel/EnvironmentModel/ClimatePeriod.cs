/*
 * Describes one time slice of climate data: a free-text description, start and end dates, and the
 * ClimateData that applies between them. Instances are collected in
 * TimeDependentClimateData.ClimatePeriods.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    [Serializable]
    public class ClimatePeriod : DomainObject
    {
        private readonly DomainStringProperty _description = new DomainStringProperty("Description");
        /// <summary>
        /// The two dates are stored independently and have no defaults; any ordering between start
        /// and end is left to callers.
        /// </summary>
        private readonly DomainProperty<DateTime> _periodStart = new DomainProperty<DateTime>("PeriodStart", false);
        private readonly DomainProperty<DateTime> _periodEnd = new DomainProperty<DateTime>("PeriodEnd", false);
        /// <summary>
        /// Passes true as the second argument, where the ClimateData members of ClimateStorage pass
        /// it by name as isCompositeRelation.
        /// </summary>
        private readonly DomainProperty<ClimateData> _climateData = new DomainProperty<ClimateData>("ClimateData", true);

        public virtual string Description
        {
            get => _description.Value;
            set => _description.Value = value;
        }

        public virtual DateTime PeriodStart
        {
            get => _periodStart.Value;
            set => _periodStart.Value = value;
        }

        public virtual DateTime PeriodEnd
        {
            get => _periodEnd.Value;
            set => _periodEnd.Value = value;
        }

        public virtual ClimateData ClimateData
        {
            get => _climateData.Value;
            set => _climateData.Value = value;
        }
    }
}
