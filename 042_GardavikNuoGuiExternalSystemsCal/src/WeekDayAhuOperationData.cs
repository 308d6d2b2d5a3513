/*
 * Week-day AHU operation data with no members of its own; deserialization passes straight to the
 * WeekDayDataBase constructor.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class WeekDayAhuOperationData : WeekDayDataBase
	{
		public WeekDayAhuOperationData()
		{
		}

		protected WeekDayAhuOperationData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
