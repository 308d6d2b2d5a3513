/*
 * Week-day room counting-hours data adding nothing to WeekDayDataBase; deserialization is left
 * entirely to the base class.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class WeekDayRoomCountingHoursData : WeekDayDataBase
	{
		public WeekDayRoomCountingHoursData()
		{
		}

		protected WeekDayRoomCountingHoursData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
