/*
 * Ventilation flow-rate data for the heat loss calculation. TypeForHeatLoss decides what is
 * relevant: UserDefined enables the single FlowRate child, and MoreAmbitiousThanBuildingDecree
 * enables AmbitionFactor. The FlowRate child is linked to its owner through its Parent property.
 * The constructor, the setter and DoDomainCopy keep that link pointing at this object.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel {
	[Serializable, CalculationModuleUsageAttribute(CalculationModuleType.HeatLossCalculation)]
	public class VentilationFlowRatesHeatLoss : VentilationFlowRates {
		public VentilationFlowRatesHeatLoss()
		{
			// The child is built here because it takes this as its owner, which a field
			// initializer cannot do.
			_flowRate = new DomainProperty<AirFlowRate>("FlowRate", true, new AirFlowRate(this));
		}
		
		readonly DomainProperty<VentilationAmountTypeHeatLoss> _typeForHeatLoss = new DomainProperty<VentilationAmountTypeHeatLoss>("TypeForHeatLoss", false, VentilationAmountTypeHeatLoss.AccordingToBuildingDecree);

		[ExposedDataUsageAttribute(ExposedDataType.RoomVentilation)]
		public virtual VentilationAmountTypeHeatLoss TypeForHeatLoss {
			get { return _typeForHeatLoss.Value; }
			set { _typeForHeatLoss.Value = value; }
		}

		readonly DomainProperty<AirFlowRate> _flowRate;

		[ExposedDataUsageAttribute(ExposedDataType.RoomVentilation)]
		public virtual AirFlowRate FlowRate {
			get { return _flowRate.Value; }
			set {
				// The setter hands the Parent link over from the old rate to the new one.
				// Assigning the same instance is ignored, and null leaves no child attached.
				AirFlowRate oldFlowRate = _flowRate.Value;
				if (oldFlowRate != value) {
					if (oldFlowRate != null)
						oldFlowRate.Parent = null;
					_flowRate.Value = value;
					if (value != null && value.Parent != this)
						value.Parent = (VentilationFlowRatesHeatLoss)this.ThisOrProxy;
				}
			}
		}

		public override bool HasFlowRates
		{
			get { return TypeForHeatLoss == VentilationAmountTypeHeatLoss.UserDefined; }
		}
	
		public virtual bool IsAccordingToBuildingDecree {
			// This is true for both decree-based types, so the more ambitious setting still counts
			// as following the decree. UserDefined and any other type give false.
			get { return TypeForHeatLoss == VentilationAmountTypeHeatLoss.AccordingToBuildingDecree || TypeForHeatLoss == VentilationAmountTypeHeatLoss.MoreAmbitiousThanBuildingDecree; }
		}

		protected override bool IsRelevant(string propertyName) {
			// AmbitionFactor matters only for the more ambitious type, and FlowRate only for
			// UserDefined. Other names follow the base rules.
			switch (propertyName) {
				case "AmbitionFactor":
					return TypeForHeatLoss == VentilationAmountTypeHeatLoss.MoreAmbitiousThanBuildingDecree;
				case "FlowRate":
					return HasFlowRates;
				default:
					return base.IsRelevant(propertyName);
			}
		}

		public override Library.DomainObject.DomainObject DoDomainCopy(Library.DomainObject.IDomainObjectContainer container, bool deepCopy) {
			VentilationFlowRatesHeatLoss copy = (VentilationFlowRatesHeatLoss)base.DoDomainCopy(container, deepCopy);
			// On a deep copy, the copied rate's Parent is set to the copy. A shallow copy is
			// returned as it is.
			if (deepCopy && copy.FlowRate != null)
				copy.FlowRate.Parent = copy;
			return copy;
		}
	}
}
