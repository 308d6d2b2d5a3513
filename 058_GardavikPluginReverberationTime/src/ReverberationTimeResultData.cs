/*
 * Holds one room's reverberation time per frequency band with an optional maximum, and derives the
 * compliance conclusion and six per-band display values. ReverberationTimeCalculation adds a time
 * for every band and gives Requirement a value only for a user-defined requirement.
 * ConvertIsCompliantToText turns Comply into text for display, and it checks the requirement
 * first.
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
	public class ReverberationTimeResultData
	{
		/// <summary>
		/// Keyed by frequency band. It is hidden from the overview because the six band properties
		/// below expose its values one by one.
		/// </summary>
		[Visible(false)]
		public virtual Dictionary<FrequencyType, double> ReverberationTimes { get; } = new Dictionary<FrequencyType, double>();

		/// <summary>
		/// Null means there is no requirement, and the conclusion then shows "---" instead of a
		/// verdict.
		/// </summary>
		private double? _requirement;
		[UnitOfMeasurement(UnitOfMeasurement = "s")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "ReverberationTimeRequirement")]
		public virtual double? Requirement
		{
			get => _requirement;
			set => _requirement = value;
		}

		[Display(ResourceType = typeof(ResultResource), Name = "ReverberationTimeConclusion")]
		[DisplayFormat(NullDisplayText = "---")]
		[DisplayValue(ConversionMethodName = "ConvertIsCompliantToText")]
		[ColorScheme(0, 1)]
		public bool Comply
		{
			// A band fails only when it is strictly above the requirement. With 0.80 s, times of
			// 0.80 and 0.75 comply but 0.81 fails. When Requirement is null every lifted
			// comparison is false, so Comply is true.
			get { return !ReverberationTimes.Any(keyValuePair => keyValuePair.Value > Requirement); }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "s")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "ReverberationTimeAt125Hz")]
		public double ReverberationTimeAt125Hz
		{
			// Throws KeyNotFoundException if the band was never added. The calculation adds every
			// FrequencyType value.
			get { return ReverberationTimes[FrequencyType.F125Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "s")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "ReverberationTimeAt250Hz")]
		public double ReverberationTimeAt250Hz
		{
			get { return ReverberationTimes[FrequencyType.F250Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "s")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "ReverberationTimeAt500Hz")]
		public double ReverberationTimeAt500Hz
		{
			get { return ReverberationTimes[FrequencyType.F500Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "s")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "ReverberationTimeAt1000Hz")]
		public double ReverberationTimeAt1000Hz
		{
			get { return ReverberationTimes[FrequencyType.F1000Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "s")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "ReverberationTimeAt2000Hz")]
		public double ReverberationTimeAt2000Hz
		{
			get { return ReverberationTimes[FrequencyType.F2000Hz]; }
		}

		[UnitOfMeasurement(UnitOfMeasurement = "s")]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(ResourceType = typeof(ResultResource), Name = "ReverberationTimeAt4000Hz")]
		public double ReverberationTimeAt4000Hz
		{
			get { return ReverberationTimes[FrequencyType.F4000Hz]; }
		}

		[Visible(false)]
		public string ConvertIsCompliantToText()
		{
			// Checked before Comply because Comply on its own reports true when there is no
			// requirement.
			if (!_requirement.HasValue)
			{
				return "---";
			}
			return Comply ? ResultResource.Complies : ResultResource.DoesNotComply;
		}
	}
}
