/*
 * Defines a serializable holder for a project's payback figures: simulated productivity cost
 * saving, cost savings, payback time, non-productive hours and the year they apply to. It also
 * registers that holder as a result type with a fixed id and a localized caption. All fields start
 * at zero until they are set.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Results
{
	[Serializable]
	public class PaybackTimeData
	{
		private double _simulatedCostSavingProductivity;
		private double _costSavings;
		private double _paybackTime;
		private int _nonProductiveHours;
		private int _appliedToYear;

		/// <summary>
		/// Every property carries Visible(false) and is a plain get/set pair with no validation, so
		/// negative or zero values are stored exactly as given.
		/// </summary>
		[Visible(false)]
		public double SimulatedCostSavingProductivity
		{
			get { return _simulatedCostSavingProductivity; }
			set { _simulatedCostSavingProductivity = value; }
		}
		
		[Visible(false)]
		public double CostSavings
		{
			get { return _costSavings; }
			set { _costSavings = value; }
		}
		
		[Visible(false)]
		public double PaybackTime
		{
			get { return _paybackTime; }
			set { _paybackTime = value; }
		}
		
		[Visible(false)]
		public int NonProductiveHours
		{
			get { return _nonProductiveHours; }
			set { _nonProductiveHours = value; }
		}

		[Visible(false)]
		public int AppliedToYear
		{
			get { return _appliedToYear; }
			set { _appliedToYear = value; }
		}
	}

	/// <summary>
	/// Registers PaybackTimeData as a result type at the project coupling level.
	/// </summary>
	public class PaybackTimeDefinition : ResultDefinition<PaybackTimeData>
	{
		public override Guid TypeId { get; } = new Guid("C234F007-4FED-4E6E-813C-972E8D0293AC");

		public override string Caption => Resources.PaybackTime;

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
	}
}
