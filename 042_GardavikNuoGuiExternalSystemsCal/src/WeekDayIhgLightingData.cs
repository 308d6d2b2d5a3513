/*
 * Week-day lighting data adding nothing to WeekDayDataBase; its serialization constructor leaves
 * all loading to the base class.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class WeekDayIhgLightingData : WeekDayDataBase
	{
		public WeekDayIhgLightingData()
		{
		}

		protected WeekDayIhgLightingData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
