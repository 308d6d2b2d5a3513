/*
 * Ventilation flow-rate data for the building simulation. TypeForBuildingSimulation decides
 * whether user-entered rates apply: only UserDefined makes HasFlowRates true and makes the
 * FlowRates and FlowRateOpenWindows children relevant. Both children are created in the
 * constructor with this instance as their owner. Their setters hand ownership over when a child is
 * replaced, and DoDomainCopy repoints both at the copy after a deep copy.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel {
	[Serializable]
	[CalculationModuleUsageAttribute(CalculationModuleType.BuildingSimulation)]
	public class VentilationFlowRatesBuildingSimulation : VentilationFlowRates {
		/// <summary>
		/// The children are created in the constructor because each takes this as its owner. The
		/// two fields are readonly and are assigned only here.
		/// </summary>
		public VentilationFlowRatesBuildingSimulation() {
			_flowRates = new DomainProperty<AirFlowRatesExtended>("FlowRates", true, new AirFlowRatesExtended(this));
			_flowRateOpenWindows = new DomainProperty<AirFlowRateWindDependent>("FlowRateOpenWindows", true, new AirFlowRateWindDependent(this));
		}
		
		readonly DomainProperty<VentilationAmountTypeBuildingSimulation> _typeForBuildingSimulation = new DomainProperty<VentilationAmountTypeBuildingSimulation>("TypeForBuildingSimulation", false, VentilationAmountTypeBuildingSimulation.UserDefined);

		[ExposedDataUsageAttribute(ExposedDataType.RoomVentilation)]
		public virtual VentilationAmountTypeBuildingSimulation TypeForBuildingSimulation {
			get { return _typeForBuildingSimulation.Value; }
			set { _typeForBuildingSimulation.Value = value; }
		}

		readonly DomainProperty<AirFlowRatesExtended> _flowRates;

		[ExposedDataUsageAttribute(ExposedDataType.RoomVentilation)]
		public virtual AirFlowRatesExtended FlowRates {
			get { return _flowRates.Value; }
			// Replacing the rates detaches the old object by nulling its VentilationFlowRates,
			// stores the new one, and points it at ThisOrProxy unless it already refers here.
			// Assigning the current instance is a no-op, and null just empties the slot.
			set {
				AirFlowRatesExtended oldFlowRates = _flowRates.Value;
				if (oldFlowRates != value) {
					if (oldFlowRates != null)
						oldFlowRates.VentilationFlowRates = null;
					_flowRates.Value = value;
					if (value != null && value.VentilationFlowRates != this)
						value.VentilationFlowRates = (VentilationFlowRatesBuildingSimulation)this.ThisOrProxy;
				}
			}
		}

		readonly DomainProperty<AirFlowRateWindDependent> _flowRateOpenWindows;

		public virtual AirFlowRateWindDependent FlowRateOpenWindows {
			get { return _flowRateOpenWindows.Value; }
			// This is the same handover as FlowRates, except that this child's link to its owner
			// is its Parent property.
			set {
				AirFlowRateWindDependent oldFlowRateOpenWindows = _flowRateOpenWindows.Value;
				if (oldFlowRateOpenWindows != value) {
					if (oldFlowRateOpenWindows != null)
						oldFlowRateOpenWindows.Parent = null;
					_flowRateOpenWindows.Value = value;
					if (value != null && value.Parent != this)
						value.Parent = (VentilationFlowRatesBuildingSimulation)this.ThisOrProxy;
				}
			}
		}


		/// <summary>
		/// Always false for this variant, whatever TypeForBuildingSimulation holds.
		/// </summary>
		public virtual bool IsAccordingToBuildingDecree {
			get { return false; }
		}

		
		public override bool HasFlowRates {
			get { return TypeForBuildingSimulation == VentilationAmountTypeBuildingSimulation.UserDefined; }
		}

		/// <summary>
		/// AmbitionFactor is never relevant in this variant. Both flow-rate children are relevant
		/// only for UserDefined; for any other amount type they are hidden but not removed.
		/// </summary>
		protected override bool IsRelevant(string propertyName) {
            switch (propertyName)
            {
                case "AmbitionFactor":
                    return false;
                case "FlowRates":
                case "FlowRateOpenWindows":
                    return HasFlowRates;
                default:
                    return base.IsRelevant(propertyName);
            }
		}

		public override Library.DomainObject.DomainObject DoDomainCopy(Library.DomainObject.IDomainObjectContainer container, bool deepCopy) {
			VentilationFlowRatesBuildingSimulation copy = (VentilationFlowRatesBuildingSimulation)base.DoDomainCopy(container, deepCopy);
			// After a deep copy, each non-null child is pointed at the copy through its own
			// back-reference property, VentilationFlowRates or Parent. A shallow copy is returned
			// unchanged.
			if (deepCopy) {
				if (copy.FlowRates != null)
					copy.FlowRates.VentilationFlowRates = copy;
				if (copy.FlowRateOpenWindows != null)
					copy.FlowRateOpenWindows.Parent = copy;
			}
			return copy;
		}
    }
}
