/*
 * Photovoltaic-only panel data with a peak power and a solar geometry, both exposed as electricity
 * data. The energy carrier is fixed to solar. No relevance override appears here, so relevance is
 * left to PhotoVoltaicData.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas | CalculationModuleType.HeaterFormulas)]
	public class PhotoVoltaicOnlyData : PhotoVoltaicData
	{
		/// <summary>
		/// Public defaults: a new panel starts with 0 W peak power and no geometry.
		/// </summary>
		public static readonly PowerInWatt DefaultPeakPower = (PowerInWatt)0.0;
		public static readonly SolarEnergySystemGeometry DefaultGeometry = null;

		private readonly DomainProperty<PowerInWatt> _peakPower = new DomainProperty<PowerInWatt>("PeakPower", false, DefaultPeakPower);
		/// <summary>
		/// Unlike the peak power field, this field is built with the two-argument constructor and
		/// no explicit default value.
		/// </summary>
		private readonly DomainProperty<SolarEnergySystemGeometry> _geometry = new DomainProperty<SolarEnergySystemGeometry>("Geometry", true);
		[CalculationModuleUsage(CalculationModuleType.HeaterFormulas)]
		[ExposedDataUsage(ExposedDataType.Electricity)]
		public virtual PowerInWatt PeakPower
		{
			get { return _peakPower.Value; }
			set { _peakPower.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas | CalculationModuleType.HeaterFormulas)]
		[ExposedDataUsage(ExposedDataType.Electricity)]
		public virtual SolarEnergySystemGeometry Geometry
		{
			get { return _geometry.Value; }
			set { _geometry.Value = value; }
		}
		/// <summary>
		/// Constant: every instance reports Solar, whatever its other values.
		/// </summary>
		public virtual EnergyCarrier EnergyCarrier
		{
			get { return EnergyCarrier.Solar; }
		}
    }
}
