/*
 * Describes an indirect collective DHW system owned by a generator, with a flat-rate efficiency
 * flag and an insulation thickness. Relevance and read-only state come from overrides of the
 * DomainObject hooks. EfficiencyBasedOnFlatRate always reads true, so the insulation thickness is
 * relevant whenever the generator has an indirect collective DHW system, and the flag itself stays
 * read-only.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	[Serializable]
	public class IndirectCollectiveDhwSystem : DomainObject
	{
		private readonly DomainProperty<GeneratorDataBase> _generatorData;
		/// <summary>
		/// Leaves GeneratorData null; IsRelevant then fails when it dereferences the cast result.
		/// </summary>
		public IndirectCollectiveDhwSystem() : this(null) { }
		private readonly DomainProperty<bool> _efficiencyBasedOnFlatRate = new DomainProperty<bool>("EfficiencyBasedOnFlatRate", false, false);

		private readonly DomainProperty<DistributionDhwInsulationThickness> _systemInsulationThickness = new DomainProperty<DistributionDhwInsulationThickness>("SystemInsulationThickness", false, DistributionDhwInsulationThickness.SmallInsulationThickness);

		public IndirectCollectiveDhwSystem(GeneratorDataBase generatorData)
		{
			_generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
		}
		[Persistence(false)]
		public virtual GeneratorDataBase GeneratorData
		{
			get { return _generatorData.Value; }
			set { _generatorData.Value = value; }
		}
		/// <summary>
		/// The setter stores the value, but the getter always returns true, so the stored value
		/// never affects relevance, read-only state or equality.
		/// </summary>
		public virtual bool EfficiencyBasedOnFlatRate
		{
			get { return true; }
			set { _efficiencyBasedOnFlatRate.Value = value; }
		}
		public virtual DistributionDhwInsulationThickness SystemInsulationThickness
		{
			get { return _systemInsulationThickness.Value; }
			set { _systemInsulationThickness.Value = value; }
		}
		protected override bool IsRelevant(string propertyName)
		{
			// GeneratorData must be a DomesticHotWaterGeneratorData, or the cast throws
			// InvalidCastException. When there is no indirect collective DHW system, every
			// property is irrelevant.
			if (!((DomesticHotWaterGeneratorData)GeneratorData).HasIndirectCollectiveDhw)
			{
				return false;
			}
			if (propertyName == "SystemInsulationThickness")
			{
				return EfficiencyBasedOnFlatRate;
			}
			return base.IsRelevant(propertyName);
		}
		protected override bool IsReadOnly(string propertyName)
		{
			if (propertyName == "EfficiencyBasedOnFlatRate")
			{
				return EfficiencyBasedOnFlatRate;
			}
			return base.IsReadOnly(propertyName);
		}
        public virtual bool Equals(IndirectCollectiveDhwSystem other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            return HasEqualProperties(other);
        }

        /// <summary>
        /// Each value is compared only when relevant on this instance.
        /// </summary>
        private bool HasEqualProperties(IndirectCollectiveDhwSystem other)
        {
            return (!IsRelevant("EfficiencyBasedOnFlatRate") || EfficiencyBasedOnFlatRate == other.EfficiencyBasedOnFlatRate)
                && (!IsRelevant("SystemInsulationThickness") || SystemInsulationThickness == other.SystemInsulationThickness);
        }
	}
}
