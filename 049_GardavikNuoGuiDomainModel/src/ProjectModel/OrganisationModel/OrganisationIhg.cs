using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// Sets of internal heat gains.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
    public class OrganisationIhg : DomainObject
    {
        private readonly DomainProperty<IAssociationCollection<OrganisationGroup>> _groups = new DomainProperty<IAssociationCollection<OrganisationGroup>>("Groups", true);

        /// <summary>
        /// Gets or sets the groups.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
        public virtual IAssociationCollection<OrganisationGroup> Groups
        {
            get { return _groups.Value; }
            set { _groups.Value = value; }
        }

        /// <summary>
        /// Determines whether the specified <paramref name="resource" /> is used.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        ///     <c>true</c> if the specified resource is used; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsUsed(DomainObject resource)
        {
            if (resource == null)
                throw new ArgumentNullException("resource");

            // A null resource is rejected here before any group sees it; with no groups the answer
            // is false.
            return Groups.Any(g => g.IsUsed(resource));
        }
    }

    /// <summary>
    /// Set of internal heat gains for a specific zone and period.
    /// </summary>
    [Serializable]
    public class OrganisationGroup : NamedDomainObject
    {
        private readonly DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.IhgCost> _cost = new DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.IhgCost>("Cost", true);

        public virtual Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.IhgCost Cost
        {
            get { return _cost.Value; }
            set { _cost.Value = value; }
        }

        private readonly DomainProperty<IhgEquipment> _ihgEquipment = new DomainProperty<IhgEquipment>("IhgEquipment", false);
        private readonly DomainProperty<IhgLighting> _ihgLighting = new DomainProperty<IhgLighting>("IhgLighting", false);
        private readonly DomainProperty<IhgPersons> _ihgPersons = new DomainProperty<IhgPersons>("IhgPersons", false);
        private readonly DomainProperty<IhgType> _ihgType = new DomainProperty<IhgType>("IhgType", false);
        private readonly DomainProperty<FractionSchedule> _occupancyPeriod = new DomainProperty<FractionSchedule>("OccupancyPeriod", false);

        public OrganisationGroup()
            : base("[interne warmtelastitem]")
        { }

        /// <summary>
        /// Gets or sets the IHG type.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
        public virtual IhgType IhgType
        {
            get { return _ihgType.Value; }
            set { _ihgType.Value = value; }
        }

        /// <summary>
        /// Gets or sets the IHG persons.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation)]
        public virtual IhgPersons IhgPersons
        {
            get { return _ihgPersons.Value; }
            set { _ihgPersons.Value = value; }
        }

        /// <summary>
        /// Gets or sets the IHG lighting.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
        public virtual IhgLighting IhgLighting
        {
            get { return _ihgLighting.Value; }
            set { _ihgLighting.Value = value; }
        }

        /// <summary>
        /// Gets or sets the IHG equipment.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation)]
        public virtual IhgEquipment IhgEquipment
        {
            get { return _ihgEquipment.Value; }
            set { _ihgEquipment.Value = value; }
        }

        public virtual string IhgName
        {
            // Empty when the part selected by IhgType is not set; an IhgType outside the three
            // handled values throws.
            get { return GetInternalHeatGainNameByType(); }
        }

        /// <summary>
        /// Gets or sets the occupancy period.
        /// </summary>
        /// <value>
        /// The occupancy period.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation)]
        public virtual FractionSchedule OccupancyPeriod
        {
            get { return _occupancyPeriod.Value; }
            set { _occupancyPeriod.Value = value; }
        }

        /// <summary>
        /// Determines if a property is relevant.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>True if the property is relevant; false otherwise.</returns>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "IhgEquipment":
                    // Each IHG part is relevant only when the group's IhgType selects it, so
                    // exactly one of the three is relevant at a time.
                    return IhgType == IhgType.Equipment;

                case "IhgLighting":
                    return IhgType == IhgType.Lighting;

                case "IhgPersons":
                    return IhgType == IhgType.Persons;
            }
            return base.IsRelevant(propertyName);
        }

        /// <summary>
        /// Determines whether the specified <paramref name="resource" /> is used.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        ///     <c>true</c> if the specified resource is used; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsUsed(DomainObject resource)
        {
            if (resource == null)
                throw new ArgumentNullException("resource");

            // The checks run by runtime type and stop at the first match; a resource of any other
            // type reaches the ArgumentException below.
            var persons = resource as IhgPersons;
            if (persons != null)
                return IsUsed(persons);

            var equipment = resource as IhgEquipment;
            if (equipment != null)
                return IsUsed(equipment);

            var lighting = resource as IhgLighting;
            if (lighting != null)
                return IsUsed(lighting);

            var schedule = resource as FractionSchedule;
            if (schedule != null)
                return IsUsed(schedule);

            // ProxyAwareType is used in the message so that the reported type is the domain type
            // rather than a proxy type.
            throw new ArgumentException(String.Format(Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
        }

        /// <summary>
        /// Determines whether the specified IHG persons is used.
        /// </summary>
        /// <param name="ihgPersons">The IHG persons.</param>
        /// <returns>
        ///     <c>true</c> if the specified IHG persons is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(IhgPersons ihgPersons)
        {
            if (ihgPersons == null)
                throw new ArgumentNullException("ihgPersons");

            // Comparison is by reference unless the domain type overloads the equality operator,
            // so an equal copy of the resource does not count as used.
            return IhgPersons == ihgPersons;
        }

        /// <summary>
        /// Determines whether the specified IHG equipment is used.
        /// </summary>
        /// <param name="ihgEquipment">The IHG equipment.</param>
        /// <returns>
        ///     <c>true</c> if the specified IHG equipment is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(IhgEquipment ihgEquipment)
        {
            if (ihgEquipment == null)
                throw new ArgumentNullException("ihgEquipment");

            return IhgEquipment == ihgEquipment;
        }

        /// <summary>
        /// Determines whether the specified IHG lighting is used.
        /// </summary>
        /// <param name="ihgLighting">The IHG lighting.</param>
        /// <returns>
        ///     <c>true</c> if the specified IHG lighting is used; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">ihgLighting</exception>
        protected virtual bool IsUsed(IhgLighting ihgLighting)
        {
            if (ihgLighting == null)
                throw new ArgumentNullException("ihgLighting");

            return IhgLighting == ihgLighting;
        }

        /// <summary>
        /// Determines whether the specified schedule is used.
        /// </summary>
        /// <param name="schedule">The schedule.</param>
        /// <returns>
        ///     <c>true</c> if the specified schedule is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(FractionSchedule schedule)
        {
            if (schedule == null)
                throw new ArgumentNullException("schedule");

            // Only the occupancy schedule is checked; a schedule referenced elsewhere in the group
            // is not reported by this method.
            return OccupancyPeriod == schedule;
        }

        /// <summary>
        /// Names come only from the part matching IhgType, so a group of type Lighting with persons
        /// set still returns the lighting name or empty.
        /// </summary>
        private string GetInternalHeatGainNameByType()
        {
            switch (IhgType)
            {
                case IhgType.Persons:
                    return IhgPersons != null ? IhgPersons.Name : string.Empty;
                case IhgType.Equipment:
                    return IhgEquipment != null ? IhgEquipment.Name : string.Empty;
                case IhgType.Lighting:
                    return IhgLighting != null ? IhgLighting.Name : string.Empty;
            }
            // Reached only for an IhgType value not listed above, for example a value added to the
            // enum later or cast from an integer.
            throw new ArgumentOutOfRangeException("IhgType");
        }
    }

    /// <summary>
    /// Day light control.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
    public class DayLightControl : DomainObject
    {
        /// <summary>
        /// The default day light intensity for lighting on.
        /// </summary>
        private static readonly LightIntensity DefaultDayLightIntensityForLightingOn = 600;

        /// <summary>
        /// The day light intensity for lighting on when always on
        /// </summary>
        public static readonly LightIntensity DayLightIntensityForLightingOnWhenAlwaysOn = 0;

        /// <summary>
        /// The default day light intensity for lighting off.
        /// </summary>
        private static readonly LightIntensity DefaultDayLightIntensityForLightingOff = 1200;

        /// <summary>
        /// The day light intensity for lighting off when always on
        /// </summary>
        public static readonly LightIntensity DayLightIntensityForLightingOffWhenAlwaysOn = 9999;

        /// <summary>
        /// Defaults to OnAndOff, so a new control switches lighting both on at 600 and off at 1200
        /// until changed.
        /// </summary>
        private readonly DomainProperty<DayLightControlType> _dayLightControlType =
            new DomainProperty<DayLightControlType>("DayLightControlType", false, DayLightControlType.OnAndOff);

        private readonly DomainProperty<LightIntensity> _dayLightIntensityForLightingOff =
            new DomainProperty<LightIntensity>("DayLightIntensityForLightingOff", false, DefaultDayLightIntensityForLightingOff);

        private readonly DomainProperty<LightIntensity> _dayLightIntensityForLightingOn =
            new DomainProperty<LightIntensity>("DayLightIntensityForLightingOn", false, DefaultDayLightIntensityForLightingOn);

        private readonly DomainProperty<IhgLightingData> _ihgLighting;

        /// <summary>
        /// Without lighting data the IsRelevant checks below dereference a null IhgLighting and
        /// throw, so the data must be set before relevance is queried.
        /// </summary>
        public DayLightControl()
            : this(null)
        { }

        public DayLightControl(IhgLightingData ihgLighting)
        {
            _ihgLighting = new DomainProperty<IhgLightingData>("IhgLighting", false, ihgLighting);
        }

        /// <summary>
        /// Not persisted, so after loading the lighting data has to be assigned again by the owner.
        /// </summary>
        [Persistence(false)]
        public virtual IhgLightingData IhgLighting
        {
            get { return _ihgLighting.Value; }
            set { _ihgLighting.Value = value; }
        }

        /// <summary>
        /// Gets or sets the day light control type.
        /// </summary>
        public virtual DayLightControlType DayLightControlType
        {
            get { return _dayLightControlType.Value; }
            set { _dayLightControlType.Value = value; }
        }

        /// <summary>
        /// Gets or sets the day light intensity for lighting on.
        /// </summary>
        public virtual LightIntensity DayLightIntensityForLightingOn
        {
            get { return _dayLightIntensityForLightingOn.Value; }
            set { _dayLightIntensityForLightingOn.Value = value; }
        }

        /// <summary>
        /// Gets or sets the day light intensity for lighting off.
        /// </summary>
        public virtual LightIntensity DayLightIntensityForLightingOff
        {
            get
            {
                // For AlwaysOn the stored off threshold is ignored and 9999 is returned, so
                // lighting in practice never switches off on daylight; the stored value stays for
                // a later switch back to OnAndOff.
                if (DayLightControlType == DayLightControlType.OnlyOn)
                    return DayLightIntensityForLightingOffWhenAlwaysOn;

                return _dayLightIntensityForLightingOff.Value;
            }
            // The setter always writes the stored value, even in AlwaysOn mode where the getter
            // will not return it.
            set { _dayLightIntensityForLightingOff.Value = value; }
        }

        /// <summary>
        /// Indicates whether the specified property is relevant.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        /// <returns>
        /// true if the specified property is relevant; otherwise, false.
        /// </returns>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "DayLightControlType":
                case "DayLightIntensityForLightingOn":
                    // The control type and the on threshold only matter when the lighting has
                    // daylight control at all.
                    return IhgLighting.HasDayLightControl;

                case "DayLightIntensityForLightingOff":
                    // The off threshold only matters for OnAndOff, because AlwaysOn replaces it
                    // with a fixed value.
                    return IhgLighting.HasDayLightControl && DayLightControlType == DayLightControlType.OnAndOff;
            }

            return base.IsRelevant(propertyName);
        }
    }
}
