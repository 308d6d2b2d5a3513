/*
 * Holds one EnergyInWattHour value, read and written through the GeneratedEnergy property, with
 * versioned custom serialization under the keys "_version" and "_generatedEnergy". Writing always
 * stamps LatestVersion, and reading loads the energy only for versions up to 1.
 */
using System;

using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class HourlyPvGeneratedEnergyResults : System.Runtime.Serialization.ISerializable
	{
		#region save/load code

		private const int LatestVersion = 1;

		private readonly int _version;

		private EnergyInWattHour _generatedEnergy;

		public HourlyPvGeneratedEnergyResults()
		{
		}

		protected HourlyPvGeneratedEnergyResults(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			_version = info.GetInt32("_version");
			// For a newer stored version the energy keeps its default value.
			if (_version <= 1)
			{
				LoadLatestVersion(info);
			}
			_version = LatestVersion;
		}

		private void LoadLatestVersion(System.Runtime.Serialization.SerializationInfo info)
		{
			_generatedEnergy = info.GetBackingFieldValue<EnergyInWattHour>("_generatedEnergy");
		}

		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue("_generatedEnergy", _generatedEnergy);
		}
		#endregion

		/// <summary>
		/// Virtual, so subclasses can change how the value is stored or computed.
		/// </summary>
		public virtual EnergyInWattHour GeneratedEnergy
		{
			get { return _generatedEnergy; }
			set { _generatedEnergy = value; }
		}
	}
}
