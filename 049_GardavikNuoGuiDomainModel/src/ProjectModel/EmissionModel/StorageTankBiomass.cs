namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using Aspects;
	using ComponentModel.DataAnnotations;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;
	using ProjectModel;
	using Properties;

	/// <summary>
	/// Biomass storage tank domain object type implementation.
	/// </summary>
	[Serializable]
	public class StorageTankBiomass : DomainObject
	{
		private readonly DomainProperty<DomainObject> _parent;

		private readonly DomainProperty<DistributionDhwInsulationThickness> _systemInsulationThickness = new DomainProperty<DistributionDhwInsulationThickness>("SystemInsulationThickness", false, DistributionDhwInsulationThickness.SmallInsulationThickness);

	/// <summary>
	/// Initializes a new instance of the <see cref="StorageTankBiomass" /> class.
	/// </summary>
		public StorageTankBiomass()
			: this(null)
		{
		}
	/// <summary>
	/// Initializes a new instance of the <see cref="StorageTankBiomass" /> class.
	/// </summary>
	/// <param name="parent">The parent.</param>
		public StorageTankBiomass(DomainObject parent)
		{
			// The property is registered under the name "DomainObject", not "Parent".
			_parent = new DomainProperty<DomainObject>("DomainObject", false, parent);
		}

	/// <summary>
	/// Parent data item
	/// </summary>
	/// <value>The parent.</value>
		[Persistence(false)]
		public virtual DomainObject Parent
		{
			get { return _parent.Value; }
			set { _parent.Value = value; }
		}
		
		[CalculationModuleUsage(CalculationModuleType.DomesticHotWater)]
		public virtual DistributionDhwInsulationThickness SystemInsulationThickness
		{
			get { return _systemInsulationThickness.Value; }
			set { _systemInsulationThickness.Value = value; }
		}

		public virtual bool HasStorageTankBiomass
		{
			get
			{
				// A hot water generator parent decides through its own flag; a boiler parent only
				// counts when it burns biomass, and any other parent or none means no tank.
				var generatorDisplayData = Parent as DomesticHotWaterGeneratorData;
				if (generatorDisplayData != null)
				{
					return generatorDisplayData.HasStorageTankBiomass;
				}
				var boilerDisplayData = Parent as BoilerData;
				return boilerDisplayData != null && boilerDisplayData.IsBiomassDevice;
			}
		}

		/// <summary>
		/// Every property, not just insulation, is relevant only while a biomass tank applies.
		/// </summary>
		protected override bool IsRelevant(string propertyName)
		{
			return HasStorageTankBiomass;
		}

	/// <summary>
	/// Determines whether the specified <see cref="StorageTankBiomass"/> is equal to this instance.
	/// </summary>
	/// <param name="other">The object to compare with the current object.</param>
	/// <returns>
	///   <c>true</c> if the specified <see cref="StorageTankBiomass"/> is equal to this instance; otherwise, <c>false</c>.
	/// </returns>
		public virtual bool Equals(StorageTankBiomass other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return HasEqualProperties(other);
		}

		private bool HasEqualProperties(StorageTankBiomass other)
		{
			// Without a tank in use, two instances compare equal whatever their insulation
			// thickness.
			return !IsRelevant("SystemInsulationThickness") || SystemInsulationThickness == other.SystemInsulationThickness;
		}
	}
}
