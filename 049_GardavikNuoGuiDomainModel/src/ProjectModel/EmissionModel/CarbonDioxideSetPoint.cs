/*
 * Holds the day and night CO2 concentration set points used by the ventilation module. Each set
 * point is a named domain property whose default is chosen once, at construction.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;
	using ProjectModel;

	/// <summary>
	/// CO2 set point domain object type implementation.
	/// </summary>
	[Serializable]
	[CalculationModuleUsage(CalculationModuleType.Ventilation)]
	public class CarbonDioxideSetPoint : DomainObject
	{
		/// <summary>
		/// This field is assigned in the constructor rather than where it is declared, because its
		/// default depends on the constructor argument.
		/// </summary>
		private readonly DomainProperty<int> _concentrationDay;

		private const int DefaultConcentrationDay = 800;
		private const int DefaultConcentrationDayLower = 380;

		private readonly DomainProperty<int> _concentrationNight;

		private const int DefaultConcentrationNight = 1200;
		private const int DefaultConcentrationNightLower = 380;

		public CarbonDioxideSetPoint()
			: this(false)
		{
		}

		/// <summary>
		/// With isLowerConcentration true, both set points start at 380. Otherwise day starts at
		/// 800 and night at 1200. The parameterless constructor takes the second choice.
		/// </summary>
		public CarbonDioxideSetPoint(bool isLowerConcentration)
		{
			_concentrationDay = new DomainProperty<int>("ConcentrationDay", false, isLowerConcentration ? DefaultConcentrationDayLower : DefaultConcentrationDay);
			_concentrationNight = new DomainProperty<int>("ConcentrationNight", false, isLowerConcentration ? DefaultConcentrationNightLower : DefaultConcentrationNight);
		}

		public virtual int ConcentrationDay
		{
			get { return _concentrationDay.Value; }
			set { _concentrationDay.Value = value; }
		}

		public virtual int ConcentrationNight
		{
			get { return _concentrationNight.Value; }
			set { _concentrationNight.Value = value; }
		}
	}
}
