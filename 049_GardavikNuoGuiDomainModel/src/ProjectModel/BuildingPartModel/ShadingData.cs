using System;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
	/// <summary>
	///   Represents the shading data.
	/// </summary>
	[Serializable]
	[CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
	public class ShadingData : NamedDomainObject
	{
		#region Fields

		/// <summary>
		/// A factor of 1.0 is the default for heating, used until a value is set.
		/// </summary>
		public static readonly Fraction DefaultShadingReductionFactorHeating = (Fraction) 1.0;
		private readonly DomainProperty<Fraction> _shadingReductionFactorHeating =
			new DomainProperty<Fraction>("ShadingReductionFactorHeating", false, DefaultShadingReductionFactorHeating);

		/// <summary>
		/// The cooling factor is kept separately from the heating one and also defaults to 1.0, so
		/// the two can be set apart.
		/// </summary>
		public static readonly Fraction DefaultShadingReductionFactorCooling = (Fraction)1.0;
		private readonly DomainProperty<Fraction> _shadingReductionFactorCooling =
			new DomainProperty<Fraction>("ShadingReductionFactorCooling", false, DefaultShadingReductionFactorCooling);

		#endregion

		#region ShadingData

		/// <summary>
		///   Gets or sets the shading reduction factor heating.
		/// </summary>
		/// <value>the shading factor heating.</value>
		public virtual Fraction ShadingReductionFactorHeating
		{
			get { return _shadingReductionFactorHeating.Value; }
			set { _shadingReductionFactorHeating.Value = value; }
		}

		/// <summary>
		///   Gets or sets the shading reduction factor cooling.
		/// </summary>
		/// <value>the shading factor to be used during cooling.</value>
		public virtual Fraction ShadingReductionFactorCooling
		{
			get { return _shadingReductionFactorCooling.Value; }
			set { _shadingReductionFactorCooling.Value = value; }
		}

		#endregion
	}
}
