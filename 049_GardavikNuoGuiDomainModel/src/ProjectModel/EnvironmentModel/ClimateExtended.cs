/*
 * Names a climate and ties together three ClimateStorage sets, for average, summer and winter
 * conditions, plus the location they apply to. All four members are declared as composite
 * relations, so the storages and the location belong to this object. The properties simply pass
 * values through to their fields, without defaults or checks.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Components;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    [System.Serializable]
    public class ClimateExtended : NamedDomainObject
    {
        /// <summary>
        /// No default value is passed, so each storage stays unset until a caller assigns one.
        /// </summary>
        private readonly DomainProperty<ClimateStorage> _climateAverage = new DomainProperty<ClimateStorage>("ClimateAverage", isCompositeRelation: true);
        private readonly DomainProperty<ClimateStorage> _climateSummer = new DomainProperty<ClimateStorage>("ClimateSummer", isCompositeRelation: true);
        private readonly DomainProperty<ClimateStorage> _climateWinter = new DomainProperty<ClimateStorage>("ClimateWinter", isCompositeRelation: true);
        private readonly DomainProperty<ClimateLocation> _location = new DomainProperty<ClimateLocation>("Location", isCompositeRelation: true);

        public virtual ClimateStorage ClimateAverage
        {
            get => _climateAverage.Value;
            set => _climateAverage.Value = value;
        }

        public virtual ClimateStorage ClimateSummer
        {
            get => _climateSummer.Value;
            set => _climateSummer.Value = value;
        }

        public virtual ClimateStorage ClimateWinter
        {
            get => _climateWinter.Value;
            set => _climateWinter.Value = value;
        }

        public virtual ClimateLocation Location
        {
            get => _location.Value;
            set => _location.Value = value;
        }
    }
}
