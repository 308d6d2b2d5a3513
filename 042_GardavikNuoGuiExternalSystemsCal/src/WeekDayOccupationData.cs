/*
 * Week-day occupation data adding nothing to WeekDayDataBase; its serialization constructor leaves
 * all loading to the base class.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class WeekDayOccupationData : WeekDayDataBase
	{
		public WeekDayOccupationData()
		{
		}

		protected WeekDayOccupationData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
