/*
 * Holds a day and a night air temperature, each stored in its own DomainProperty and read and
 * written through a virtual property.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
	[Serializable]
	public class BoundaryTemperatures : DomainObject
	{
		private readonly DomainProperty<AirTemperature> _temperatureDay = new DomainProperty<AirTemperature>(nameof(TemperatureDay), false, DefaultTemperatureDay);
		private readonly DomainProperty<AirTemperature> _temperatureNight = new DomainProperty<AirTemperature>(nameof(TemperatureNight), false, DefaultTemperatureNight);

		/// <summary>
		/// A new instance starts at 15 for day and 12 for night, passed as the third DomainProperty
		/// argument.
		/// </summary>
		public static readonly AirTemperature DefaultTemperatureDay = (AirTemperature)15d;
		public static readonly AirTemperature DefaultTemperatureNight = (AirTemperature)12d;

		public virtual AirTemperature TemperatureDay
		{
			get { return _temperatureDay.Value; }
			set { _temperatureDay.Value = value; }
		}

		public virtual AirTemperature TemperatureNight
		{
			get { return _temperatureNight.Value; }
			set { _temperatureNight.Value = value; }
		}
	}
}
