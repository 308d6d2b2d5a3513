using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// This container is used for decentralized ventilation units that offer heat recovery.
    /// It is dependent on <see cref="LocalHeatRecoverySystemXUnit"/> and <see cref="ValueBasedOnUnit"/> - depending on which
    /// <see cref="LocalHeatRecoverySystemXUnit"/> is selected this container will fill the variable dependent on <see cref="ValueBasedOnUnit"/>.
    /// </summary>
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.Epg)]
    public class LocalHeatRecoverySystemX : DomainObject
    {
        /// <summary>
        /// Defaults are a fraction unit with value 0.5, meaning 50% when read as a fraction.
        /// </summary>
        public LocalHeatRecoverySystemX()
        {
        }

        /// <summary>
        /// Unit of the LHRS.
        /// </summary>
        private readonly DomainProperty<LocalHeatRecoverySystemXUnit> _unit =
            new DomainProperty<LocalHeatRecoverySystemXUnit>(nameof(Unit), false,
                LocalHeatRecoverySystemXUnit.Fraction);

        /// <summary>
        /// The value of the LHRS based on the <see cref="LocalHeatRecoverySystemXUnit"/>
        /// </summary>
        private readonly DomainProperty<double>
            _valueBasedOnUnit = new DomainProperty<double>(nameof(ValueBasedOnUnit), false, 0.5);

        /// <summary>
        /// The value of the LHRS based on the <see cref="LocalHeatRecoverySystemXUnit"/>
        /// </summary>
        public virtual double ValueBasedOnUnit
        {
            get => _valueBasedOnUnit.Value;
            set => _valueBasedOnUnit.Value = value;
        }

        /// <summary>
        /// The unit of the LHRS based on the <see cref="LocalHeatRecoverySystemXUnit"/>
        /// </summary>
        public virtual LocalHeatRecoverySystemXUnit Unit
        {
            get => _unit.Value;
            set => _unit.Value = value;
        }
    }
}
