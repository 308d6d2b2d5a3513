/*
 * Exception for PV shading failures such as a building part without geometry. The protected
 * constructor lets it be rebuilt from serialized data, as the Serializable attribute requires.
 */
using System;
using System.Runtime.Serialization;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.PvShadingCalculation
{
	[Serializable]
	public class PvShadingCalculationException : CalculationEngineException
	{
		public PvShadingCalculationException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public PvShadingCalculationException(string message) : base(message)
		{
		}

		protected PvShadingCalculationException(
			SerializationInfo info,
			StreamingContext context) : base(info, context)
		{
		}
	}
}
