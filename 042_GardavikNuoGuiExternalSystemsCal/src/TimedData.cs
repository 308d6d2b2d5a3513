/*
 * Pairs a DateTime with a value of any type. Neither value can change after construction through
 * the public constructor or Create. Serialization writes a version number together with "_time"
 * and "_data". Reading accepts that version 2 layout and also an older layout without a version
 * entry, which is read through the "Time" and "Data" keys.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class TimedData<TData> : ISerializable
	{
		private const int LatestVersion = 2;

		private readonly int _version;

		private DateTime _time;

		private TData _data;

		protected TimedData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				// If no version entry exists, GetInt32 throws SerializationException, and the
				// object is then treated as version 1.
				_version = info.GetInt32("_version");
			}
			catch (SerializationException)
			{
				_version = 1;
			}
			if (_version < 2)
			{
				// If the old keys are missing as well, the empty catch leaves _time at
				// DateTime.MinValue and _data at its default. If "Time" loads but "Data" fails,
				// _time keeps the value it read.
				ConvertFromVersionOneToLatestVersion(info);
			}
			if (_version == 2)
			{
				LoadLatestVersion(info);
			}
			_version = LatestVersion;
		}

		private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
		{
			try
			{
				_time = info.GetAutoPropertyFieldValue<DateTime>("Time");
				_data = info.GetAutoPropertyFieldValue<TData>("Data");
			}
			catch (SerializationException)
			{
			}
		}

		private void LoadLatestVersion(SerializationInfo info)
		{
			_time = info.GetBackingFieldValue<DateTime>("_time");
			_data = info.GetBackingFieldValue<TData>("_data");
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue("_time", _time);
			info.AddBackingFieldValue("_data", _data);
		}

		public TimedData(DateTime time, TData data)
		{
			_time = time;
			_data = data;
		}

		public static TimedData<TData> Create(DateTime time, TData data)
		{
			return new TimedData<TData>(time, data);
		}

		public DateTime Time
		{
			get
			{
				return _time;
			}
		}

		public TData Data
		{
			get
			{
				return _data;
			}
		}
	}
}
