/*
 * Carries errors from the building simulation calculation engine, with each constructor forwarding
 * to the shared calculation engine exception type.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	/// <summary>
	/// Runtime exception for BuildingSimulation.
	/// </summary>
	[Serializable]
	public class BuildingSimulationException : CalculationEngineException
	{
		public BuildingSimulationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public BuildingSimulationException(string message)
			: base(message)
		{
		}

		public BuildingSimulationException(string message, object source)
			: base(message, source)
		{
		}

		/// <summary>
		/// Lets a serialized instance be rebuilt through the base type's serialization constructor.
		/// </summary>
		protected BuildingSimulationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
