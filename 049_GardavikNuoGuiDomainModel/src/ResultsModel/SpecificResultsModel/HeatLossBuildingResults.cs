/*
 * Stores the heat-loss figures computed for one building: transmission, ventilation and total, a
 * reheat term, and the total per square metre and per cubic metre. It derives from SpecificResults
 * with Building as the target type. Each value goes through a DomainProperty keyed by a constant
 * from the nested PropertyNames class. Unlike the room variant, it can only be created with a
 * building.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.SpecificResultsModel {
    public class HeatLossBuildingResults : SpecificResults<Building> {
        /// <summary>
        /// Each field passes false as the second DomainProperty argument, the opposite of the
        /// Results container. The per-area and per-volume values use their own quantity types
        /// rather than PowerInWatt.
        /// </summary>
        protected readonly DomainProperty<PowerInWatt> _ReheatFactor = new DomainProperty<PowerInWatt>(PropertyNames.ReheatFactor, false);
        protected readonly DomainProperty<PowerInWatt> _HeatLossTransmission = new DomainProperty<PowerInWatt>(PropertyNames.HeatLossTransmission, false);
        protected readonly DomainProperty<PowerInWatt> _HeatLossVentilation = new DomainProperty<PowerInWatt>(PropertyNames.HeatLossVentilation, false);
        protected readonly DomainProperty<PowerInWatt> _HeatLossTotal = new DomainProperty<PowerInWatt>(PropertyNames.HeatLossTotal, false);
        protected readonly DomainProperty<PowerInWattPerMeter2> _HeatLossPerMeter2 = new DomainProperty<PowerInWattPerMeter2>(PropertyNames.HeatLossPerMeter2, false);
        protected readonly DomainProperty<PowerInWattPerMeter3> _HeatLossPerMeter3 = new DomainProperty<PowerInWattPerMeter3>(PropertyNames.HeatLossPerMeter3, false);

        public virtual PowerInWatt ReheatFactor {
            get { return _ReheatFactor.Value; }
            set { _ReheatFactor.Value = value; }
        }

        public virtual PowerInWatt HeatLossTransmission {
            get { return _HeatLossTransmission.Value; }
            set { _HeatLossTransmission.Value = value; }
        }

        public virtual PowerInWatt HeatLossVentilation {
            get { return _HeatLossVentilation.Value; }
            set { _HeatLossVentilation.Value = value; }
        }

        public virtual PowerInWatt HeatLossTotal {
            get { return _HeatLossTotal.Value; }
            set { _HeatLossTotal.Value = value; }
        }

        public virtual PowerInWattPerMeter2 HeatLossPerMeter2 {
            get { return _HeatLossPerMeter2.Value; }
            set { _HeatLossPerMeter2.Value = value; }
        }

        public virtual PowerInWattPerMeter3 HeatLossPerMeter3 {
            get { return _HeatLossPerMeter3.Value; }
            set { _HeatLossPerMeter3.Value = value; }
        }


        /// <summary>
        /// Views the base Object as a Building.
        /// </summary>
        public Building Building {
            // Returns the base Object without a cast, so Building and Object always refer to the
            // same instance. Setting either one replaces the building these results describe.
            get { return Object; }
            set { Object = value; }
        }

        /// <summary>
        /// This is the only constructor, so no instance can exist without a building being passed
        /// to the base.
        /// </summary>
        public HeatLossBuildingResults(Building obj) : base(obj) {}

        /// <summary>
        /// Hides the base PropertyNames with new and inherits its constants. The base is named with
        /// its full namespace, which is the same ProjectModel.Building used as the class's generic
        /// argument.
        /// </summary>
        public new class PropertyNames : SpecificResults<Gardavik.NuoGui.DomainModel.ProjectModel.Building>.PropertyNames { 
            public const string ReheatFactor = "ReheatFactor";
            public const string HeatLossTransmission = "HeatLossTransmission";
            public const string HeatLossVentilation = "HeatLossVentilation";
            public const string HeatLossTotal = "HeatLossTotal";
            public const string HeatLossPerMeter2 = "HeatLossPerMeter2";
            public const string HeatLossPerMeter3 = "HeatLossPerMeter3";
        }
    }
}
