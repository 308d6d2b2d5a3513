/*
 * Saves and restores a RoomPairData through ISerializable. GetObjectData writes a version number
 * and the seven backing fields under string keys, and the protected constructor reads them back by
 * the same keys. The keys in both methods must stay identical, because values are matched by key
 * and not by position.
 */
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public partial class RoomPairData
	{
		private readonly int _version;

		public RoomPairData() { }

		private const int LatestVersion = 1;

		/// <summary>
		/// Only a stored version of 1 loads the fields. Any other version leaves all seven at their
		/// defaults (null), and _version is then set to LatestVersion whatever was read.
		/// </summary>
		protected RoomPairData(SerializationInfo info, StreamingContext context)
		{
			_version = info.GetInt32("_version");
			if (_version == 1)
			{
				LoadLatestVersion(info);
			}
			_version = LatestVersion;
		}

		private void LoadLatestVersion(SerializationInfo info)
		{
			_roomName = info.GetBackingFieldValue<string>("_roomName");
			_destinationRoomName = info.GetBackingFieldValue<string>("_destinationRoomName");
			_interzonalRoomName = info.GetBackingFieldValue<string>("_interzonalRoomName");
			_flowRateMechanicalUnbalanceDay = info.GetBackingFieldValue<double?>("_flowRateMechanicalUnbalanceDay");
			_flowRateMechanicalUnbalanceNight = info.GetBackingFieldValue<double?>("_flowRateMechanicalUnbalanceNight");
			_flowRateMechanicalUnbalanceConditional = info.GetBackingFieldValue<double?>("_flowRateMechanicalUnbalanceConditional");
			_flowRateInterzonal = info.GetBackingFieldValue<double?>("_flowRateInterzonal");
		}

		/// <summary>
		/// Always writes LatestVersion rather than the value held in _version, so a saved object
		/// reloads through the version 1 branch.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue("_roomName", _roomName);
			info.AddBackingFieldValue("_destinationRoomName", _destinationRoomName);
			info.AddBackingFieldValue("_interzonalRoomName", _interzonalRoomName);
			info.AddBackingFieldValue("_flowRateMechanicalUnbalanceDay", _flowRateMechanicalUnbalanceDay);
			info.AddBackingFieldValue("_flowRateMechanicalUnbalanceNight", _flowRateMechanicalUnbalanceNight);
			info.AddBackingFieldValue("_flowRateMechanicalUnbalanceConditional", _flowRateMechanicalUnbalanceConditional);
			info.AddBackingFieldValue("_flowRateInterzonal", _flowRateInterzonal);
		}
	}
}
