/*
 * Week-day room operation data adding nothing to WeekDayDataBase; deserialization is left entirely
 * to the base class.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class WeekDayRoomOperationData : WeekDayDataBase
	{
		public WeekDayRoomOperationData()
		{
		}

		protected WeekDayRoomOperationData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
