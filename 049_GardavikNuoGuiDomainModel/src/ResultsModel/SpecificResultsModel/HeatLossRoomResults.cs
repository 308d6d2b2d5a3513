/*
 * Stores the heat-loss results for one room: its volume, area and design temperature, plus
 * transmission, ventilation, total and reheat powers and the total per square metre and per cubic
 * metre. It derives from SpecificResults with the ProjectModel Room as its target, which the Room
 * property exposes again. Every value is read and written through a DomainProperty whose key comes
 * from the nested PropertyNames class. It can be created with or without a room, and its ToString
 * reports only the ID.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.SpecificResultsModel {
    public class HeatLossRoomResults : SpecificResults<Room> {
        #region Properties

        #region Protected
        /// <summary>
        /// Volume, design temperature and area have no counterpart in HeatLossBuildingResults. As
        /// in that class, each field passes false as the second DomainProperty argument.
        /// </summary>
        protected readonly DomainProperty<VolumeInMeter3> _Volume = new DomainProperty<VolumeInMeter3>(PropertyNames.Volume, false);
        protected readonly DomainProperty<AirTemperature> _DesignTemperature = new DomainProperty<AirTemperature>(PropertyNames.DesignTemperature, false);
        protected readonly DomainProperty<Area> _Area = new DomainProperty<Area>(PropertyNames.Area, false);
        /// <summary>
        /// From here the fields mirror HeatLossBuildingResults one to one, with identical key
        /// strings and quantity types.
        /// </summary>
        protected readonly DomainProperty<PowerInWatt> _ReheatFactor = new DomainProperty<PowerInWatt>(PropertyNames.ReheatFactor, false);
        protected readonly DomainProperty<PowerInWatt> _HeatLossTransmission = new DomainProperty<PowerInWatt>(PropertyNames.HeatLossTransmission, false);
        protected readonly DomainProperty<PowerInWatt> _HeatLossVentilation = new DomainProperty<PowerInWatt>(PropertyNames.HeatLossVentilation, false);
        protected readonly DomainProperty<PowerInWatt> _HeatLossTotal = new DomainProperty<PowerInWatt>(PropertyNames.HeatLossTotal, false);
        protected readonly DomainProperty<PowerInWattPerMeter2> _HeatLossPerMeter2 = new DomainProperty<PowerInWattPerMeter2>(PropertyNames.HeatLossPerMeter2, false);
        protected readonly DomainProperty<PowerInWattPerMeter3> _HeatLossPerMeter3 = new DomainProperty<PowerInWattPerMeter3>(PropertyNames.HeatLossPerMeter3, false);
        #endregion

        #region public: HeatLossRoomResultss Properties

        public virtual VolumeInMeter3 Volume {
            get { return _Volume.Value; }
            set { _Volume.Value = value; }
        }

        public virtual AirTemperature DesignTemperature {
            get { return _DesignTemperature.Value; }
            set { _DesignTemperature.Value = value; }
        }

        public virtual Area Area {
            get { return _Area.Value; }
            set { _Area.Value = value; }
        }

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
        /// Views the base Object as a ProjectModel Room.
        /// </summary>
        public Room Room {
            // Follows the same pattern as the building results: it returns the base Object without
            // a cast, so Room and Object cannot diverge.
            get { return Object; }
            set { Object = value; }
        }
        #endregion


        #endregion

        #region Constructors

        /// <summary>
        /// Passes the room to the base SpecificResults constructor.
        /// </summary>
        public HeatLossRoomResults(Room room):base(room) {  }

        /// <summary>
        /// Creates results without passing a room to the base. Assign Room afterwards to set the
        /// target.
        /// </summary>
        public HeatLossRoomResults() {}
        #endregion

        #region ToString

        /// <summary>
        /// Produces, for example, "[Id=7]" for ID 7. Neither the room nor any heat-loss value
        /// appears.
        /// </summary>
        public override string ToString() {
            return String.Format("[Id={0}]", ID);
        }

        #endregion

        #region PropertyNames
        /// <summary>
        /// Hides the base PropertyNames with new while inheriting its constants. Volume,
        /// DesignTemperature and Area are the keys that the building variant lacks.
        /// </summary>
        public new class PropertyNames : SpecificResults<ProjectModel.Room>.PropertyNames {
            public const string Volume = "Volume";
            public const string DesignTemperature = "DesignTemperature";
            public const string Area = "Area";
            public const string ReheatFactor = "ReheatFactor";
            public const string HeatLossTransmission = "HeatLossTransmission";
            public const string HeatLossVentilation = "HeatLossVentilation";
            public const string HeatLossTotal = "HeatLossTotal";
            public const string HeatLossPerMeter2 = "HeatLossPerMeter2";
            public const string HeatLossPerMeter3 = "HeatLossPerMeter3";

        }
        #endregion
    }
}
