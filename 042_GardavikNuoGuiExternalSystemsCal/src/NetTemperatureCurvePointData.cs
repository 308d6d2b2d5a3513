/*
 * Holds four temperatures in °C: outside and supply, each for day and for night. It stores them
 * through custom ISerializable code tagged with a version number. Unlike the optional values in
 * AhuTemperatureCurvePointData, these are plain doubles that start at 0. GetObjectData writes the
 * version and each field under its field name, and the protected constructor reads them back
 * through LoadLatestVersion only when the stored version matches.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class NetTemperatureCurvePointData : ISerializable
	{
		/// <summary>
		/// Text that the display format attributes on the four properties give for a null value.
		/// </summary>
		private const string NullDisplayText = "---";

		#region members

		/// <summary>
		/// Each field's name is also its serialized key, so renaming one breaks reading stored
		/// objects.
		/// </summary>
		private double _outsideTemperatureDay;
		private double _supplyTemperatureDay;
		private double _outsideTemperatureNight;
		private double _supplyTemperatureNight;

		[Display(Name = "OutsideTemperatureDayCaption", ResourceType = typeof(Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C"), MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[Visible(isVisible: false, isReadOnly: true)]
		public double OutsideTemperatureDay
		{
			get { return _outsideTemperatureDay; }
			set { _outsideTemperatureDay = value; }
		}

		[Display(Name = "SupplyTemperatureDayCaption", ResourceType = typeof(Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C"), MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[Visible(isVisible: false, isReadOnly: true)]
		public double SupplyTemperatureDay
		{
			get { return _supplyTemperatureDay; }
			set { _supplyTemperatureDay = value; }
		}

		[Display(Name = "OutsideTemperatureNightCaption", ResourceType = typeof(Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C"), MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[Visible(isVisible: false, isReadOnly: true)]
		public double OutsideTemperatureNight
		{
			get { return _outsideTemperatureNight; }
			set { _outsideTemperatureNight = value; }
		}

		[Display(Name = "SupplyTemperatureNightCaption", ResourceType = typeof(Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C"), MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[Visible(isVisible: false, isReadOnly: true)]
		public double SupplyTemperatureNight
		{
			get { return _supplyTemperatureNight; }
			set { _supplyTemperatureNight = value; }
		}

		/// <summary>
		/// The version that GetObjectData writes, and the only one the constructor loads.
		/// </summary>
		private const int LatestVersion = 1;

		private readonly int _version;

		#endregion

		#region ctor

		public NetTemperatureCurvePointData()
		{
		}

		#endregion

		#region IDeserializationCallback

		/// <summary>
		/// A stored version other than 1 skips loading, so all four temperatures stay 0. The field
		/// is then set to 1 either way.
		/// </summary>
		protected NetTemperatureCurvePointData(SerializationInfo info, StreamingContext context)
		{
			_version = info.GetInt32("_version");

			if (_version == LatestVersion)
			{
				LoadLatestVersion(info);
			}

			_version = LatestVersion;
		}

		/// <summary>
		/// Reads each value as a non-nullable double under the keys that GetObjectData writes.
		/// </summary>
		private void LoadLatestVersion(SerializationInfo info)
		{
			_outsideTemperatureDay = info.GetBackingFieldValue<double>("_outsideTemperatureDay");
			_supplyTemperatureDay = info.GetBackingFieldValue<double>("_supplyTemperatureDay");
			_outsideTemperatureNight = info.GetBackingFieldValue<double>("_outsideTemperatureNight");
			_supplyTemperatureNight = info.GetBackingFieldValue<double>("_supplyTemperatureNight");
		}

		#endregion

		#region ISerializable

		/// <summary>
		/// Writes LatestVersion rather than _version, so every saved object is tagged with the
		/// current format.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue("_outsideTemperatureDay", _outsideTemperatureDay);
			info.AddBackingFieldValue("_supplyTemperatureDay", _supplyTemperatureDay);
			info.AddBackingFieldValue("_outsideTemperatureNight", _outsideTemperatureNight);
			info.AddBackingFieldValue("_supplyTemperatureNight", _supplyTemperatureNight);
		}

		#endregion
	}
}
