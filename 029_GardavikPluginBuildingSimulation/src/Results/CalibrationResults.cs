/*
 * Holds calibration figures for a building and tests values against fixed inclusive bounds. For
 * each energy carrier there is a twelve-slot monthly array and a nullable value for each of two
 * measures, plus a nullable total for each measure. The arrays have no setters, so callers fill
 * them in place, while the nullable values are assigned from outside. The compliance checks take
 * whatever double is passed to them rather than reading the stored fields. The definition class
 * registers this holder with the result framework at project coupling level.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Results
{
	[Serializable]
	public class CalibrationData
	{
		/// <summary>
		/// Each monthly array is allocated once with one slot per month, index 0 to 11, and starts
		/// as all zeros; readonly fixes the reference, not the contents.
		/// </summary>
		private readonly double[] _mbeGasPerMonth = new double[NumberOfMonths];
		private readonly double[] _mbeElectricityPerMonth = new double[NumberOfMonths];
		private readonly double[] _mbeExternalHeatPerMonth = new double[NumberOfMonths];
		private readonly double[] _mbeExternalColdPerMonth = new double[NumberOfMonths];
		private readonly double[] _mbeBiomassPerMonth = new double[NumberOfMonths];
		private readonly double[] _mbeOilPerMonth = new double[NumberOfMonths];

		/// <summary>
		/// These values start as null, and null means no value has been assigned yet.
		/// </summary>
		private double? _mbeGas, _mbeElectricity, _mbeExternalHeat, _mbeExternalCold, _mbeBiomass, _mbeOil, _mbeTotal;
		private double? _cvRmseGas, _cvRmseElectricity, _cvRmseExternalHeat, _cvRmseExternalCold, _cvRmseBiomass, _cvRmseOil, _cvRmseTotal;
		private const int NumberOfMonths = 12;

		/// <summary>
		/// Bounds used by the two compliance checks below; both ends of each range count as
		/// passing.
		/// </summary>
		private const double MinimumMbe = -5;
		private const double MaximumMbe = 5;
		private const double MinimumCvRmse = 0;
		private const double MaximumCvRmse = 15;

		[Visible(false)]
		public double[] MbeGasPerMonth
		{
			get { return _mbeGasPerMonth; }
		}

		[Visible(false)]
		public double[] MbeElectricityPerMonth
		{
			get { return _mbeElectricityPerMonth; }
		}

		[Visible(false)]
		public double[] MbeExternalHeatPerMonth
		{
			get { return _mbeExternalHeatPerMonth; }
		}

		[Visible(false)]
		public double[] MbeExternalColdPerMonth
		{
			get { return _mbeExternalColdPerMonth; }
		}

		[Visible(false)]
		public double[] MbeBiomassPerMonth
		{
			get { return _mbeBiomassPerMonth; }
		}

		[Visible(false)]
		public double[] MbeOilPerMonth
		{
			get { return _mbeOilPerMonth; }
		}

		[Visible(false)]
		public double? MbeGas
		{
			get { return _mbeGas; }
			set { _mbeGas = value; }
		}

		[Visible(false)]
		public double? MbeElectricity
		{
			get { return _mbeElectricity; }
			set { _mbeElectricity = value; }
		}


		[Visible(false)]
		public double? MbeExternalHeat
		{
			get { return _mbeExternalHeat; }
			set { _mbeExternalHeat = value; }
		}

		[Visible(false)]
		public double? MbeExternalCold
		{
			get { return _mbeExternalCold; }
			set { _mbeExternalCold = value; }
		}


		[Visible(false)]
		public double? MbeBiomass
		{
			get { return _mbeBiomass; }
			set { _mbeBiomass = value; }
		}

		[Visible(false)]
		public double? MbeOil
		{
			get { return _mbeOil; }
			set { _mbeOil = value; }
		}

		[Visible(false)]
		public double? MbeTotal
		{
			get { return _mbeTotal; }
			set { _mbeTotal = value; }
		}

		[Visible(false)]
		public double? CvRmseGas
		{
			get { return _cvRmseGas; }
			set { _cvRmseGas = value; }
		}

		[Visible(false)]
		public double? CvRmseElectricity
		{
			get { return _cvRmseElectricity; }
			set { _cvRmseElectricity = value; }
		}


		[Visible(false)]
		public double? CvRmseExternalHeat
		{
			get { return _cvRmseExternalHeat; }
			set { _cvRmseExternalHeat = value; }
		}

		[Visible(false)]
		public double? CvRmseExternalCold
		{
			get { return _cvRmseExternalCold; }
			set { _cvRmseExternalCold = value; }
		}


		[Visible(false)]
		public double? CvRmseBiomass
		{
			get { return _cvRmseBiomass; }
			set { _cvRmseBiomass = value; }
		}

		[Visible(false)]
		public double? CvRmseOil
		{
			get { return _cvRmseOil; }
			set { _cvRmseOil = value; }
		}

		[Visible(false)]
		public double? CvRmseTotal
		{
			get { return _cvRmseTotal; }
			set { _cvRmseTotal = value; }
		}

		/// <summary>
		/// Passes for values from -5 to 5 inclusive, so 5 passes and 5.1 fails; NaN fails because
		/// both comparisons are false.
		/// </summary>
		public bool MbeComplies(double mbeValue)
		{
			return (mbeValue >= MinimumMbe) && (mbeValue <= MaximumMbe);
		}

		/// <summary>
		/// Passes for values from 0 to 15 inclusive, so any negative value fails, as do 15.2 and
		/// NaN.
		/// </summary>
		public bool CvRmseComplies(double cvRmseValue)
		{
			return (cvRmseValue >= MinimumCvRmse) && (cvRmseValue <= MaximumCvRmse);
		}
	}

	/// <summary>
	/// Registers CalibrationData as a result type at the project coupling level.
	/// </summary>
	public class CalibrationDefinition : ResultDefinition<CalibrationData>
	{
		/// <summary>
		/// Initialized once per instance, unlike the expression-bodied id in the building energy
		/// definition.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("DDA373B1-E139-4623-848D-0EF9CD600969");

		public override string Caption => Resources.Calibration;

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
	}
}
