/*
 * Describes a named climate time series: a reference Uri, an overall start and end date, and a
 * collection of ClimatePeriod entries, each carrying its own dates and ClimateData. The periods
 * are held in an association collection declared as a composite relation, so they belong to this
 * object.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Components;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    [Serializable]
    public class TimeDependentClimateData : NamedDomainObject
    {
        private readonly DomainProperty<Uri> _reference = new DomainProperty<Uri>("Reference", false);
        /// <summary>
        /// The overall dates are stored apart from each period's dates, and nothing here keeps them
        /// consistent with the periods in the collection.
        /// </summary>
        private readonly DomainProperty<DateTime> _periodStart = new DomainProperty<DateTime>("PeriodStart", false);
        private readonly DomainProperty<DateTime> _periodEnd = new DomainProperty<DateTime>("PeriodEnd", false);
        private readonly DomainProperty<IAssociationCollection<ClimatePeriod>> _climatePeriods = new DomainProperty<IAssociationCollection<ClimatePeriod>>("ClimatePeriods", isCompositeRelation: true);

        public virtual Uri Reference
        {
            get => _reference.Value;
            set => _reference.Value = value;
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

        public virtual IAssociationCollection<ClimatePeriod> ClimatePeriods
        {
            get => _climatePeriods.Value;
            set => _climatePeriods.Value = value;
        }

    }
}
