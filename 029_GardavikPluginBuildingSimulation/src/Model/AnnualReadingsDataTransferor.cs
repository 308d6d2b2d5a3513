/*
 * Moves annual energy readings between a per-year model and a grid-shaped view. The model is a
 * dictionary from calendar year to a record of seven readings. The view is seven rows, one per
 * kind of reading, and each row holds ten cells addressed by how many years ago they lie.
 * Construction copies the model's last ten years into the view, and PushAnnualReadingsDataToModel
 * later copies one edited cell back. Both directions use the same row index and the same
 * conversion from year to years-ago through CurrentYear.
 */
using System;
using System.Collections.Generic;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
	public class ReadingsMultipleYearData
	{
		/// <summary>
		/// Number of cells per row; GetValueByYearsAgo and SetValueByYearsAgo accept offsets 1
		/// through this value.
		/// </summary>
		public const int NumberOfYearsAgo = 10;

		public double TenYearsAgo { get; set; }
		public double NineYearsAgo { get; set; }
		public double EightYearsAgo { get; set; }
		public double SevenYearsAgo { get; set; }
		public double SixYearsAgo { get; set; }
		public double FiveYearsAgo { get; set; }
		public double FourYearsAgo { get; set; }
		public double ThreeYearsAgo { get; set; }
		public double TwoYearsAgo { get; set; }
		public double OneYearAgo { get; set; }

		/// <summary>
		/// Maps a years-ago offset to its property: 1 is OneYearAgo and 10 is TenYearsAgo. Zero,
		/// negatives and anything above 10 throw ArgumentOutOfRangeException.
		/// </summary>
		public double GetValueByYearsAgo(int yearsAgo)
		{
			switch (yearsAgo)
			{
				case 1:
					return OneYearAgo;

				case 2:
					return TwoYearsAgo;

				case 3:
					return ThreeYearsAgo;

				case 4:
					return FourYearsAgo;

				case 5:
					return FiveYearsAgo;

				case 6:
					return SixYearsAgo;

				case 7:
					return SevenYearsAgo;

				case 8:
					return EightYearsAgo;

				case 9:
					return NineYearsAgo;

				case 10:
					return TenYearsAgo;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Same mapping as GetValueByYearsAgo, with the same 1 to 10 range and the same exception
		/// for any other offset.
		/// </summary>
		public void SetValueByYearsAgo(int yearsAgo, double value)
		{
			switch (yearsAgo)
			{
				case 1:
					OneYearAgo = value;
					break;

				case 2:
					TwoYearsAgo = value;
					break;

				case 3:
					ThreeYearsAgo = value;
					break;

				case 4:
					FourYearsAgo = value;
					break;

				case 5:
					FiveYearsAgo = value;
					break;

				case 6:
					SixYearsAgo = value;
					break;

				case 7:
					SevenYearsAgo = value;
					break;

				case 8:
					EightYearsAgo = value;
					break;

				case 9:
					NineYearsAgo = value;
					break;

				case 10:
					TenYearsAgo = value;
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}

	/// <summary>
	/// Seven readings for one calendar year; the transferor maps them to view rows 0 to 6 in the
	/// order declared here, gas first and oil last.
	/// </summary>
	[Serializable]
	public class ReadingsPerYearData
	{
		private double _gasConsumption;
		private double _electricityPurchase;
		private double _electricityRefund;
		private double _heatConsumption;
		private double _coldConsumption;
		private double _biomassConsumption;
		private double _oilConsumption;

		public double GasConsumption
		{
			get { return _gasConsumption; }
			set { _gasConsumption = value; }
		}

		public double ElectricityPurchase
		{
			get { return _electricityPurchase; }
			set { _electricityPurchase = value; }
		}

		public double ElectricityRefund
		{
			get { return _electricityRefund; }
			set { _electricityRefund = value; }
		}

		public double HeatConsumption
		{
			get { return _heatConsumption; }
			set { _heatConsumption = value; }
		}

		public double ColdConsumption
		{
			get { return _coldConsumption; }
			set { _coldConsumption = value; }
		}

		public double BiomassConsumption
		{
			get { return _biomassConsumption; }
			set { _biomassConsumption = value; }
		}

		public double OilConsumption
		{
			get { return _oilConsumption; }
			set { _oilConsumption = value; }
		}
	}

	public class AnnualReadingsDataTransferor
	{
		/// <summary>
		/// The constructor stores the caller's dictionary reference, so writes made by
		/// PushAnnualReadingsDataToModel change that same dictionary.
		/// </summary>
		public Dictionary<int, ReadingsPerYearData> AnnualReadingsDataModel { get; }

		/// <summary>
		/// Exactly seven rows, indexed by kind of reading: 0 gas, 1 electricity purchase, 2
		/// electricity refund, 3 heat, 4 cold, 5 biomass, 6 oil. Cells for years missing from the
		/// model keep the default 0.
		/// </summary>
		public List<ReadingsMultipleYearData> AnnualReadingsDataView { get; } = new List<ReadingsMultipleYearData>
		{
			{ new ReadingsMultipleYearData() },
			{ new ReadingsMultipleYearData() },
			{ new ReadingsMultipleYearData() },
			{ new ReadingsMultipleYearData() },
			{ new ReadingsMultipleYearData() },
			{ new ReadingsMultipleYearData() },
			{ new ReadingsMultipleYearData() }
		};

		/// <summary>
		/// Read once when the type initializes, so every instance converts years with the same
		/// current year for the life of the process.
		/// </summary>
		public static readonly int CurrentYear = DateTime.Now.Year;

		public AnnualReadingsDataTransferor(Dictionary<int, ReadingsPerYearData> annualReadings)
		{
			AnnualReadingsDataModel = annualReadings;
			TransferModel2View();
		}

		/// <summary>
		/// Copies one view cell back into the model. rowIndex must be 0 to 6, and year must lie
		/// from CurrentYear-10 to CurrentYear-1, or the view lookup throws. The year must also
		/// already be a key in the model, because the dictionary indexer throws
		/// KeyNotFoundException and no entry is created here.
		/// </summary>
		public void PushAnnualReadingsDataToModel(int rowIndex, int year)
		{
			var readAnnualReadingsDataFromView = GetAnnualReadingsDataFromView(rowIndex, year);

			switch (rowIndex)
			{
				case 0:
					AnnualReadingsDataModel[year].GasConsumption = readAnnualReadingsDataFromView;
					break;

				case 1:
					AnnualReadingsDataModel[year].ElectricityPurchase = readAnnualReadingsDataFromView;
					break;

				case 2:
					AnnualReadingsDataModel[year].ElectricityRefund = readAnnualReadingsDataFromView;
					break;

				case 3:
					AnnualReadingsDataModel[year].HeatConsumption = readAnnualReadingsDataFromView;
					break;

				case 4:
					AnnualReadingsDataModel[year].ColdConsumption = readAnnualReadingsDataFromView;
					break;

				case 5:
					AnnualReadingsDataModel[year].BiomassConsumption = readAnnualReadingsDataFromView;
					break;

				case 6:
					AnnualReadingsDataModel[year].OilConsumption = readAnnualReadingsDataFromView;
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private double GetAnnualReadingsDataFromView(int rowIndex, int year)
		{
			// Example: with CurrentYear Y and year Y-3, the offset is 3 and the ThreeYearsAgo cell
			// is read; year Y itself gives offset 0 and throws.
			return AnnualReadingsDataView[rowIndex].GetValueByYearsAgo(CurrentYear - year);
		}

		/// <summary>
		/// The loop covers CurrentYear-10 up to CurrentYear-1, which gives offsets 10 down to 1,
		/// the exact range SetValueByYearsAgo accepts. Including CurrentYear would give offset 0
		/// and throw.
		/// </summary>
		private void TransferModel2View()
		{
			// Mind: `year` is the correct year value for publishing into `AnnualReadingsDataModel[year]`,
			//       and `CurrentYear - year` is the correct `yearsAgo` value for publishing into `AnnualReadingsDataView`
			for (var year = CurrentYear - ReadingsMultipleYearData.NumberOfYearsAgo; year < CurrentYear; year++)
			{
				// Years absent from the dictionary are skipped, not created, so their view cells
				// stay 0.
				if (AnnualReadingsDataModel.ContainsKey(year))
				{
					PushAnnualReadingsDataToView(0, year, AnnualReadingsDataModel[year].GasConsumption);
					PushAnnualReadingsDataToView(1, year, AnnualReadingsDataModel[year].ElectricityPurchase);
					PushAnnualReadingsDataToView(2, year, AnnualReadingsDataModel[year].ElectricityRefund);
					PushAnnualReadingsDataToView(3, year, AnnualReadingsDataModel[year].HeatConsumption);
					PushAnnualReadingsDataToView(4, year, AnnualReadingsDataModel[year].ColdConsumption);
					PushAnnualReadingsDataToView(5, year, AnnualReadingsDataModel[year].BiomassConsumption);
					PushAnnualReadingsDataToView(6, year, AnnualReadingsDataModel[year].OilConsumption);
				}
			}
		}

		private void PushAnnualReadingsDataToView(int rowIndex, int year, double value)
		{
			AnnualReadingsDataView[rowIndex].SetValueByYearsAgo(CurrentYear - year, value);
		}
	}
}
