/*
 * Data carried by CalculationModuleInfoChangedEvent: the native module type that changed, the name
 * of the changed property and the affected module info. All three are set once in the constructor
 * and can only be set privately afterwards.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
	[Serializable]
	public class CalculationModuleInfoPayload
	{
		public CalculationModuleInfoPayload(Library.Attributes.CalculationModuleType calculationModuleType, string propertyName, ICalculationModuleInfo moduleInfo)
		{
			ModuleInfo = moduleInfo;
			CalculationModuleType = calculationModuleType;
			PropertyName = propertyName;
		}

		public Library.Attributes.CalculationModuleType CalculationModuleType { get; private set; }
		public string PropertyName { get; private set; }
		public ICalculationModuleInfo ModuleInfo { get; private set; }
	}
}
