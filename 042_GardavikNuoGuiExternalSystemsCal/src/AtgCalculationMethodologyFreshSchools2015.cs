/*
 * Computes the inside-temperature limits of six temperature classes as a function of the reference
 * outside temperature teRef, in an alpha and a beta variant, and turns them into closed polygons
 * for display. GetTemperatureClassRegion picks the alpha or beta builder. The builder samples
 * GetInsideTemperature at teRefMin, at the relevant breakpoints and at teRefMax. It then closes
 * the shape along tiMax for classes 1 to 3 or along tiMin for classes 4 to 6. Complies separately
 * judges a percentage against a fixed 5 percent limit.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public class AtgCalculationMethodologyFreshSchools2015 : AtgCalculationMethodologyBase
	{
		#region Constants

		/// <summary>
		/// For classes 1 to 3, alpha curves start rising above this point: for class 1, 20.8 + 0.33
		/// * 6.67 = 23.0011, which meets the flat 23.0 below it.
		/// </summary>
		private const double BreakPointTeRef1 = 6.67;
		/// <summary>
		/// For classes 1 to 3, beta values stay flat up to this point and jump to a higher constant
		/// above it, for example 23.0 to 25.5 for class 1.
		/// </summary>
		private const double BreakPointTeRef2 = 10.0;
		/// <summary>
		/// Sampled just past BreakPointTeRef2 so the beta region draws the jump as a near-vertical
		/// edge instead of a slope from 10.0 onwards.
		/// </summary>
		private const double BreakPointTeRef3 = 10.01;
		/// <summary>
		/// For classes 4 to 6, alpha curves rise from this point on: for class 4, 16.8 + 0.33 *
		/// 12.73 = 21.0009, which meets the flat 21.0.
		/// </summary>
		private const double BreakPointTeRef4 = 12.73;

		/// <summary>
		/// The inclusive upper bound used by Complies.
		/// </summary>
		private const double CorrespondingPercentage = 5;

		#endregion

		#region Regions

		public override IList<KeyValuePair<double, double>> GetTemperatureClassRegion(AtgTemperatureClassType temperatureClassType, double teRefMin, double teRefMax, double tiMin, double tiMax, bool isAlpha)
		{
			if (isAlpha)
			{
				return GetTemperatureClassRegionAlpha(temperatureClassType, teRefMin, teRefMax, tiMin, tiMax);
			}
			else
			{
				return GetTemperatureClassRegionBeta(temperatureClassType, teRefMin, teRefMax, tiMin, tiMax);
			}
		}

		#endregion



		#region Functions

		/// <summary>
		/// Classes 1 to 3 test teRef &gt; BreakPointTeRef1, and classes 4 to 6 test teRef &lt;
		/// BreakPointTeRef4, so at exactly 12.73 the alpha formula already applies. Example: teRef
		/// = 8 and class 2 give 21.8 + 0.33 * 8 = 24.44 for alpha, but 24.0 for beta.
		/// </summary>
		protected internal override double GetInsideTemperature(double teRef, AtgTemperatureClassType temperatureClassType, bool isAlpha)
		{
			switch (temperatureClassType)
			{
				case AtgTemperatureClassType.Atg1:
					if (teRef > BreakPointTeRef1)
					{
						if (isAlpha)
						{
							return 20.8 + 0.33 * teRef;
						}
						else
						{
							if (teRef > BreakPointTeRef2)
							{
								return 25.5;
							}
						}
					}
					// Reached when teRef is at or below 6.67, and for beta when teRef is at or
					// below 10.0.
					return 23.0;
				case AtgTemperatureClassType.Atg2:
					if (teRef > BreakPointTeRef1)
					{
						if (isAlpha)
						{
							return 21.8 + 0.33 * teRef;
						}
						else
						{
							if (teRef > BreakPointTeRef2)
							{
								return 26.0;
							}
						}
					}
					return 24.0;
				case AtgTemperatureClassType.Atg3:
					if (teRef > BreakPointTeRef1)
					{
						if (isAlpha)
						{
							return 22.8 + 0.33*teRef;
						}
						else
						{
							if (teRef > BreakPointTeRef2)
							{
								return 27.0;
							}
						}
					}
					return 25.0;
				case AtgTemperatureClassType.Atg4:
					if (teRef < BreakPointTeRef4)
					{
						return 21.0;
					}
					else
					{
						if (isAlpha)
						{
							return 16.8 + 0.33 * teRef;
						}
					}
					// Only beta reaches this line, so for classes 4 to 6 beta stays flat at every
					// teRef.
					return 21.0;
				case AtgTemperatureClassType.Atg5:
					if (teRef < BreakPointTeRef4)
					{
						return 20.0;
					}
					else
					{
						if (isAlpha)
						{
							return 15.8 + 0.33 * teRef;
						}
					}
					return 20.0;
				case AtgTemperatureClassType.Atg6:
					if (teRef < BreakPointTeRef4)
					{
						return 19.0;
					}
					else
					{
						if (isAlpha)
						{
							return 14.8 + 0.33 * teRef;
						}
					}
					return 19.0;
				default:
					// Any value outside the six classes throws.
					throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
			}
		}

		/// <summary>
		/// The result is true at or below 5 and false above it; it is never null.
		/// </summary>
		protected internal override bool? Complies(double percentage)
		{
			return percentage <= CorrespondingPercentage;
		}

		#endregion


		/// <summary>
		/// The curve is linear between breakpoints, so three curve points describe it exactly. The
		/// last two points run back along tiMax (classes 1 to 3) or tiMin (classes 4 to 6) to close
		/// the polygon.
		/// </summary>
		private IList<KeyValuePair<double, double>> GetTemperatureClassRegionAlpha(AtgTemperatureClassType temperatureClassType, double teRefMin, double teRefMax, double tiMin, double tiMax)
		{
			switch (temperatureClassType)
			{
				case AtgTemperatureClassType.Atg1:
				case AtgTemperatureClassType.Atg2:
				case AtgTemperatureClassType.Atg3:

					return new List<KeyValuePair<double, double>>
					{
						new KeyValuePair<double, double>(teRefMin, GetInsideTemperature(teRefMin,temperatureClassType,true)),
						new KeyValuePair<double, double>(BreakPointTeRef1, GetInsideTemperature(BreakPointTeRef1,temperatureClassType,true)),
						new KeyValuePair<double, double>(teRefMax, GetInsideTemperature(teRefMax,temperatureClassType,true)),
						new KeyValuePair<double, double>(teRefMax, tiMax),
						new KeyValuePair<double, double>(teRefMin, tiMax)
					};

				case AtgTemperatureClassType.Atg4:
				case AtgTemperatureClassType.Atg5:
				case AtgTemperatureClassType.Atg6:

					return new List<KeyValuePair<double, double>>
					{
						new KeyValuePair<double, double>(teRefMin, GetInsideTemperature(teRefMin,temperatureClassType,true)),
						new KeyValuePair<double, double>(BreakPointTeRef4, GetInsideTemperature(BreakPointTeRef4,temperatureClassType,true)),
						new KeyValuePair<double, double>(teRefMax, GetInsideTemperature(teRefMax,temperatureClassType,true)),
						new KeyValuePair<double, double>(teRefMax, tiMin),
						new KeyValuePair<double, double>(teRefMin, tiMin)
					};
				default:
					throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
			}
		}

		/// <summary>
		/// Classes 1 to 3 need samples at 10.0 and 10.01 to capture the beta step. Classes 4 to 6
		/// are flat under beta, so their two end points are enough.
		/// </summary>
		private IList<KeyValuePair<double, double>> GetTemperatureClassRegionBeta(AtgTemperatureClassType temperatureClassType, double teRefMin, double teRefMax, double tiMin, double tiMax)
		{
			switch (temperatureClassType)
			{
				case AtgTemperatureClassType.Atg1:
				case AtgTemperatureClassType.Atg2:
				case AtgTemperatureClassType.Atg3:
					return new List<KeyValuePair<double, double>>
					{
						new KeyValuePair<double, double>(teRefMin, GetInsideTemperature(teRefMin, temperatureClassType, false)),
						new KeyValuePair<double, double>(BreakPointTeRef2, GetInsideTemperature(BreakPointTeRef2, temperatureClassType, false)),
						new KeyValuePair<double, double>(BreakPointTeRef3, GetInsideTemperature(BreakPointTeRef3, temperatureClassType, false)),
						new KeyValuePair<double, double>(teRefMax, GetInsideTemperature(teRefMax, temperatureClassType, false)),
						new KeyValuePair<double, double>(teRefMax, tiMax),
						new KeyValuePair<double, double>(teRefMin, tiMax)
					};
				case AtgTemperatureClassType.Atg4:
				case AtgTemperatureClassType.Atg5:
				case AtgTemperatureClassType.Atg6:
					return new List<KeyValuePair<double, double>>
					{
						new KeyValuePair<double, double>(teRefMin, GetInsideTemperature(teRefMin, temperatureClassType, false)),
						new KeyValuePair<double, double>(teRefMax, GetInsideTemperature(teRefMax, temperatureClassType, false)),
						new KeyValuePair<double, double>(teRefMax, tiMin),
						new KeyValuePair<double, double>(teRefMin, tiMin)
					};
				default:
					throw new ArgumentOutOfRangeException(nameof(temperatureClassType));
			}
		}

	}
}
