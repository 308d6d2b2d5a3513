/*
 * Stores photovoltaic generation results as a dictionary of HourlyPvGeneratedEnergyResults keyed
 * by DateTime, alongside a CachedData of EnergyInWattHour, and saves and restores both through
 * ISerializable. GetObjectData writes a "_version" entry plus one entry per field, and the
 * deserialization constructor reads the same keys back, so the key names on both sides must stay
 * in step. A new instance starts with an empty dictionary and an empty cache.
 */
using System;
using System.Collections.Generic;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class DetailedPvResults : System.Runtime.Serialization.ISerializable
	{
		#region save/load code

		private const int LatestVersion = 1;

		private readonly int _version;
		private Dictionary<DateTime, HourlyPvGeneratedEnergyResults> _hourlyResults;
		private CachedData<EnergyInWattHour> _generatedEnergy;

		protected DetailedPvResults(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			_version = info.GetInt32("_version");
			// A stored version above 1 skips loading, which leaves both fields null.
			if (_version <= 1)
			{
				LoadLatestVersion(info);
			}
			// The object is recorded as the current format once loading is done.
			_version = LatestVersion;
		}

		private void LoadLatestVersion(System.Runtime.Serialization.SerializationInfo info)
		{
			_hourlyResults = info.GetBackingFieldValue<Dictionary<DateTime, HourlyPvGeneratedEnergyResults>>("_hourlyResults");
			_generatedEnergy = info.GetBackingFieldValue<CachedData<EnergyInWattHour>>("_generatedEnergy");
		}

		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue("_hourlyResults", _hourlyResults);
			info.AddBackingFieldValue("_generatedEnergy", _generatedEnergy);
		}

		#endregion

		public DetailedPvResults()
		{
			_hourlyResults = new Dictionary<DateTime, HourlyPvGeneratedEnergyResults>();
			_generatedEnergy = new CachedData<EnergyInWattHour>();
		}

		[Visible(false)]
		public Dictionary<DateTime, HourlyPvGeneratedEnergyResults> HourlyResults
		{
			get { return _hourlyResults; }
			private set { _hourlyResults = value; }
		}
	}
}
