/*
 * Defines the project-level result that carries a list of monthly building results plus a usage
 * area. It also defines the definition that registers that result under a fixed type id and a
 * localized caption.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;
using MonthlyBuildingResults = Gardavik.Plugin.BuildingSimulation.MonthlyBuildingResults;

namespace Gardavik.Plugin.BuildingSimulation.Results
{
	[Serializable]
	public class BuildingEnergyData
	{
		private IList<MonthlyBuildingResults> _value;
		private double _usageArea;

		[Visible(false)]
		public IList<MonthlyBuildingResults> Value
		{
			get { return _value; }
			set { _value = value; }
		}

		[Visible(false)]
		public double UsageArea
		{
			get { return _usageArea; }
			set { _usageArea = value; }
		}
	}

	public class BuildingEnergyDefinition : ResultDefinition<BuildingEnergyData>
	{
		/// <summary>
		/// The expression body builds a new Guid on each read, but every read gives the same value,
		/// so value comparisons stay stable.
		/// </summary>
		public override Guid TypeId => new Guid("67FCF38B-FD5B-413D-A1F5-54089A3070F4");

		public override string Caption
		{
			get { return Resources.BuildingEnergy; }
		}

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
	}
}
