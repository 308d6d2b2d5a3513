using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// Holds the <see cref="PersonDensityUnit" /> and the density value based on the <see cref="Unit"/>.
    /// </summary>
    [Serializable]
    public class PersonDensity : DomainObject
    {
        /// <summary>
        /// Defaults to an absolute number of persons, so ValueBasedOnUnit is then used directly.
        /// </summary>
        private readonly DomainProperty<PersonDensityUnit> _unit =
            new DomainProperty<PersonDensityUnit>(nameof(Unit), false, PersonDensityUnit.Persons);
        /// <summary>
        /// Gets or sets the person density unit.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss | CalculationModuleType.BuildingSimulation | CalculationModuleType.Epg)]
        [ExposedDataUsage(ExposedDataType.Data | ExposedDataType.Result)]
        public virtual PersonDensityUnit Unit
        {
            get => _unit.Value;
            set => _unit.Value = value;
        }

        private readonly DomainProperty<double> _valueBasedOnUnit = new DomainProperty<double>(nameof(ValueBasedOnUnit), false);
        /// <summary>
        /// Gets or sets the person density value based on the current value of the <see cref="Unit"/> property.
        /// </summary>
        /// <remarks>
        /// The interpretation of the value depends on the value of the <see cref="Unit"/>.
        /// </remarks>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss | CalculationModuleType.BuildingSimulation | CalculationModuleType.Epg)]
        [ExposedDataUsage(ExposedDataType.Data | ExposedDataType.Result)]
        public virtual double ValueBasedOnUnit
        {
            get => _valueBasedOnUnit.Value;
            set => _valueBasedOnUnit.Value = value;
        }

        /// <summary>
        /// Calculates the number of persons based on the values of this instance.
        /// </summary>
        /// <param name="room">The <see cref="Room"/> used for the calculation.</param>
        /// <param name="variant">The <see cref="Variant"/> used for the calculation.</param>
        /// <returns>The number of people based on this <see cref="PersonDensity"/>.</returns>
        public virtual double NumberOfPersons(Room room, Variant variant)
        {
            switch (Unit)
            {
                case PersonDensityUnit.Persons:
                    return ValueBasedOnUnit;

                case PersonDensityUnit.Meter2PerPerson:
                    // Divides area by square metres per person, e.g. 60 m² at 10 m² per person
                    // gives 6; a zero value gives infinity, or NaN with a zero area.
                    return (double) room.GetUsageAreaAbove150Centimeter(variant) / ValueBasedOnUnit;

                case PersonDensityUnit.PersonsPerMeter2:
                    // E.g. 0.1 persons per m² over 60 m² gives 6.
                    return ValueBasedOnUnit * (double) room.GetUsageAreaAbove150Centimeter(variant);

                default:
                    // Reached only for a unit value outside the three handled cases.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
