/*
 * Holds one ventilation heat-loss result: a flow rate with its unit, an optional additional value,
 * where the air comes from, a temperature, the heat loss, and whether that loss is calculated.
 * Every property is hidden, and the text properties turn stored values into display strings using
 * format strings that VentilationLossRoomResults picks from the flow-rate unit. Serialization is
 * custom: GetObjectData writes a version number plus each backing field, and the protected
 * constructor reads them back.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Serializable]
	public class VentilationLossResults : ISerializable
	{
		private double _ventilationRate;
		private ResultsFlowRateUnit _ventilationRateUnit;
		private double? _ventilationAdditionalValue;
		private ResultsVentilationOrigin _ventilationOrigin;
		private string _ventilationOriginRoom;
		private double _ventilationTemperature;
		private double _ventilationHeatLoss;
		private bool _ventilationIsCalculated;

		[Visible(false, false)]
		public double VentilationRate
		{
			get => _ventilationRate;
			set => _ventilationRate = value;
		}

		[Visible(false, false)]
		public ResultsFlowRateUnit VentilationRateUnit
		{
			get => _ventilationRateUnit;
			set => _ventilationRateUnit = value;
		}

		[Visible(false, false)]
		public string VentilationFlowRateFormat => VentilationLossRoomResults.GetFlowRateFormat(VentilationRateUnit);

		/// <summary>
		/// Formats the rate with the unit-dependent format string and the current UI culture, so
		/// the decimal separator follows the user's UI language.
		/// </summary>
		[Visible(false, false)]
		public string VentilationRateAsText =>
			VentilationRate.ToString(VentilationFlowRateFormat, System.Globalization.CultureInfo.CurrentUICulture);

		[Visible(false, false)]
		public double? VentilationAdditionalValue
		{
			get => _ventilationAdditionalValue;
			set => _ventilationAdditionalValue = value;
		}

		[Visible(false, false)]
		public string VentilationFlowAdditionalValueFormat =>
			VentilationLossRoomResults.GetFlowAdditionalValueFormat(VentilationRateUnit);

		/// <summary>
		/// A null additional value gives an empty string instead of a formatted number.
		/// </summary>
		[Visible(false, false)]
		public string VentilationAdditionalValueAsText =>
			!VentilationAdditionalValue.HasValue
				? string.Empty
				: VentilationAdditionalValue.Value.ToString(VentilationFlowAdditionalValueFormat,
					System.Globalization.CultureInfo.CurrentUICulture);

		[Visible(false, false)]
		public ResultsVentilationOrigin VentilationOrigin
		{
			get => _ventilationOrigin;
			set => _ventilationOrigin = value;
		}

		[Visible(false, false)]
		public string VentilationOriginRoom
		{
			get => _ventilationOriginRoom;
			set => _ventilationOriginRoom = value;
		}

		[Visible(false, false)]
		public string VentilationOriginAsText
		{
			// Starts from the enum's display name. Only when the origin is Room is it combined
			// with VentilationOriginRoom through a resource format string, and that formatting
			// uses the current culture rather than the UI culture. Any other origin returns the
			// display name alone.
			get
			{
				string textDisplayValue = VentilationOrigin.GetDisplayName();
				return VentilationOrigin == ResultsVentilationOrigin.Room
					? string.Format(System.Globalization.CultureInfo.CurrentCulture,
						Properties.Resources.VentilationOriginRoomAsTextFormat,
						textDisplayValue,
						VentilationOriginRoom)
					: textDisplayValue;
			}
		}

		[Visible(false, false)]
		public double VentilationTemperature
		{
			get => _ventilationTemperature;
			set => _ventilationTemperature = value;
		}

		[Visible(false, false)]
		public double VentilationHeatLoss
		{
			get => _ventilationHeatLoss;
			set => _ventilationHeatLoss = value;
		}

		[Visible(false, false)]
		public bool VentilationIsCalculated
		{
			get => _ventilationIsCalculated;
			set => _ventilationIsCalculated = value;
		}

		/// <summary>
		/// Shows the ignore notice only when VentilationIsCalculated is false; a calculated loss
		/// shows an empty string.
		/// </summary>
		[Visible(false, false)]
		public string VentilationIgnoreAsText => !VentilationIsCalculated
			? Properties.Resources.IsIgnoredInTotalVentilationHeatLoss
			: string.Empty;

		#region Serialisation
		/// <summary>
		/// Version 1 is the only layout this class reads. GetObjectData writes this value, and the
		/// deserializing constructor compares against it.
		/// </summary>
		private const int LatestVersion = 1;

		private readonly int _version;

		public VentilationLossResults()
		{
			_version = LatestVersion;
		}

		/// <summary>
		/// A stored version other than 1 skips LoadLatestVersion, so every field keeps its default:
		/// zero, null, false or the zero-valued enum.
		/// </summary>
		protected VentilationLossResults(SerializationInfo info, StreamingContext context)
		{
			_version = info.GetInt32("_version");
			if (_version == LatestVersion)
				LoadLatestVersion(info);

			// After loading, fix the version number to the latest version.
			// This ensures that the serialization always saves the most up-to-date version.

			_version = LatestVersion;
		}

		/// <summary>
		/// The field names serve as the keys, so this method and GetObjectData must use the same
		/// names and the same types.
		/// </summary>
		private void LoadLatestVersion(SerializationInfo info)
		{
			_ventilationRate = info.GetBackingFieldValue<double>(nameof(_ventilationRate));
			_ventilationRateUnit = info.GetBackingFieldValue<ResultsFlowRateUnit>(nameof(_ventilationRateUnit));
			_ventilationAdditionalValue = info.GetBackingFieldValue<double?>(nameof(_ventilationAdditionalValue));
			_ventilationOrigin = info.GetBackingFieldValue<ResultsVentilationOrigin>(nameof(_ventilationOrigin));
			_ventilationOriginRoom = info.GetBackingFieldValue<string>(nameof(_ventilationOriginRoom));
			_ventilationTemperature = info.GetBackingFieldValue<double>(nameof(_ventilationTemperature));
			_ventilationHeatLoss = info.GetBackingFieldValue<double>(nameof(_ventilationHeatLoss));
			_ventilationIsCalculated = info.GetBackingFieldValue<bool>(nameof(_ventilationIsCalculated));
		}

		/// <summary>
		/// Writes LatestVersion rather than _version, so the saved version number is always the
		/// current one. Being virtual, it can be overridden by subclasses.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue(nameof(_ventilationRate), _ventilationRate);
			info.AddBackingFieldValue(nameof(_ventilationRateUnit), _ventilationRateUnit);
			info.AddBackingFieldValue(nameof(_ventilationAdditionalValue), _ventilationAdditionalValue);
			info.AddBackingFieldValue(nameof(_ventilationOrigin), _ventilationOrigin);
			info.AddBackingFieldValue(nameof(_ventilationOriginRoom), _ventilationOriginRoom);
			info.AddBackingFieldValue(nameof(_ventilationTemperature), _ventilationTemperature);
			info.AddBackingFieldValue(nameof(_ventilationHeatLoss), _ventilationHeatLoss);
			info.AddBackingFieldValue(nameof(_ventilationIsCalculated), _ventilationIsCalculated);
		}
		#endregion
	}
}
