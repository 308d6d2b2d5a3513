using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
	/// <summary>
	/// An energy performance requirement that can be set on a <see cref="BuildingDesignRequirements"/>.
	/// </summary>
	[Serializable]
	public class EnergyPerformanceRequirement : BuildingDesignRequirement
	{
		#region EnergyPerformanceRequirement

		/// <summary>
		/// Gets or sets the type of energy performance requirement.
		/// </summary>
		/// <value>The type of energy performance requirement.</value>
		public virtual EnergyPerformanceType Type
		{
			get { return _type.Value; }
			set { _type.Value = value; }
		}

		/// <summary>
		/// The type decides which of the two limits below applies, so changing it switches which
		/// value counts as relevant.
		/// </summary>
		private readonly DomainProperty<EnergyPerformanceType> _type =
			new DomainProperty<EnergyPerformanceType>("Type", false);

		/// <summary>
		/// Gets or sets the maximum EPC value to which the <see cref="EnergyPerformanceType.EpcSmallerThan"/> type refers.
		/// </summary>
		/// <value>The EPC maximum.</value>
		public virtual EpcValue EpcMaximum
		{
			get { return _epcMaximum.Value; }
			set { _epcMaximum.Value = value; }
		}

		private readonly DomainProperty<EpcValue> _epcMaximum =
			new DomainProperty<EpcValue>("EpcMaximum", false);

		/// <summary>
		/// Gets or sets the energy label to which the <see cref="EnergyPerformanceType.EnergyLabelEqualOrBetterThan"/> type refers.
		/// </summary>
		/// <value>The energy label.</value>
		public virtual EnergyLabelClass EnergyLabelLowerLimit
		{
			get { return _energyLabelLowerLimit.Value; }
			set { _energyLabelLowerLimit.Value = value; }
		}

		private readonly DomainProperty<EnergyLabelClass> _energyLabelLowerLimit =
			new DomainProperty<EnergyLabelClass>("EnergyLabelLowerLimit", false);

		/// <summary>
		/// Only the limit that belongs to the chosen type is relevant; the other one may keep a
		/// stale value that must not be used.
		/// </summary>
		protected override bool IsRelevant(string propertyName)
		{
			switch (propertyName)
			{
				// These case labels have to stay equal to the names passed to the domain
				// properties, because relevance is looked up by that string.
				case "EpcMaximum":
					return Type == EnergyPerformanceType.EpcSmallerThan;
				case "EnergyLabelLowerLimit":
					return Type == EnergyPerformanceType.EnergyLabelEqualOrBetterThan;
			}
			return base.IsRelevant(propertyName);
		}

		#endregion
	}
}
