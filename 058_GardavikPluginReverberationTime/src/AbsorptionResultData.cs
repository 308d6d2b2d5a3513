/*
 * Holds one room's total absorption per frequency band with a required minimum, and derives the
 * pass/fail conclusion and six per-band values for the result overview.
 * ReverberationTimeCalculation fills Absorptions band by band and then sets Requirement. The
 * display attributes route Comply through ConvertIsCompliantToText to turn the conclusion into
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.ReverberationTime.Calculations.Results;

namespace Gardavik.Plugin.ReverberationTime
{
	[Serializable]
	public class AbsorptionResultData
	{
		/// <summary>
		/// Keyed by frequency band. It stays empty when the template has no absorption requirement,
		/// so the band properties below can only be read after a calculation that had a
		/// requirement.
		/// </summary>
		public virtual Dictionary<FrequencyType, double> Absorptions { get; } = new Dictionary<FrequencyType, double>();

		private double _requirement;
		[UnitOfMeasurement(UnitOfMeasurement = "m²o.r")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "AbsorptionRequirement")]
		public virtual double Requirement
		{
			get => _requirement;
			set => _requirement = value;
		}

		[Display(ResourceType = typeof(ResultResource), Name = "AbsorptionConclusion")]
		[DisplayFormat(NullDisplayText = "---")]
		[DisplayValue(ConversionMethodName = "ConvertIsCompliantToText")]
		[ColorScheme(0, 1)]
		public bool Comply
		{
			// A band complies when its absorption is at least the requirement, so equality passes.
			// With a requirement of 25, values of 25.0 and 30.2 comply but 24.9 fails. An empty
			// dictionary yields true.
			get { return Absorptions.All(keyValuePair => keyValuePair.Value >= Requirement); }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "m²o.r")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "AbsorptionAt125Hz")]
		public double AbsorptionAt125Hz
		{
			// The indexer throws KeyNotFoundException when the band was not added, which is what
			// happens for every band under NoRequirement.
			get { return Absorptions[FrequencyType.F125Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "m²o.r")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "AbsorptionAt250Hz")]
		public double AbsorptionAt250Hz
		{
			get { return Absorptions[FrequencyType.F250Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "m²o.r")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "AbsorptionAt500Hz")]
		public double AbsorptionAt500Hz
		{
			get { return Absorptions[FrequencyType.F500Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "m²o.r")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "AbsorptionAt1000Hz")]
		public double AbsorptionAt1000Hz
		{
			get { return Absorptions[FrequencyType.F1000Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "m²o.r")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "AbsorptionAt2000Hz")]
		public double AbsorptionAt2000Hz
		{
			get { return Absorptions[FrequencyType.F2000Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "m²o.r")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "AbsorptionAt4000Hz")]
		public double AbsorptionAt4000Hz
		{
			get { return Absorptions[FrequencyType.F4000Hz]; }
		}

		[Visible(false)]
		public string ConvertIsCompliantToText()
		{
			return Comply ? ResultResource.Complies : ResultResource.DoesNotComply;
		}
	}
}
