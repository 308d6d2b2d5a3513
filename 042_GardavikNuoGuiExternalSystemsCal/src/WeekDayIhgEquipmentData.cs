/*
 * Week-day equipment data adding nothing to WeekDayDataBase; its serialization constructor leaves
 * all loading to the base class.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class WeekDayIhgEquipmentData : WeekDayDataBase
	{
		public WeekDayIhgEquipmentData()
		{
		}

		protected WeekDayIhgEquipmentData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
