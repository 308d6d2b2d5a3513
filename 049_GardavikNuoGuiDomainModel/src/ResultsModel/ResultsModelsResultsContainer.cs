/*
 * Holds one result set per calculation as domain properties on a single DomainObject, and declares
 * an empty room-level aggregation type. Each public property reads and writes its value through a
 * DomainProperty field. Each field is keyed by a constant from the nested PropertyNames class, so
 * the property, the field and the constant must keep matching names. Every property except
 * GeometryResults carries a CalculationModuleUsage attribute that names the calculation module the
 * result belongs to.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.NuoGui.DomainModel.ResultsModel {
    #region Results
    public class Results : DomainObject {
        
        #region Protected
        
        /// <summary>
        /// Every field here passes true as the second DomainProperty argument, while the specific
        /// result classes pass false. The key string comes from PropertyNames, not from the field
        /// name.
        /// </summary>
        protected readonly DomainProperty<HeatLossResults> _HeatLossResults = new DomainProperty<HeatLossResults>(PropertyNames.HeatLossResults, true);
        protected readonly DomainProperty<CoolingNeedResults> _CoolingNeedResults = new DomainProperty<CoolingNeedResults>(PropertyNames.CoolingNeedResults, true);
        protected readonly DomainProperty<BuildingSimulationResults> _BuildingSimulationResults = new DomainProperty<BuildingSimulationResults>(PropertyNames.BuildingSimulationResults, true);
        protected readonly DomainProperty<GeometryResults> _GeometryResults = new DomainProperty<GeometryResults>(PropertyNames.GeometryResults, true);
        protected readonly DomainProperty<FinancialResults> _FinancialResults = new DomainProperty<FinancialResults>(PropertyNames.FinancialResults, true);
        protected readonly DomainProperty<EpgResults> _EpgResults = new DomainProperty<EpgResults>(PropertyNames.EpgResults, true);
        #endregion

        #region Properties

        #region public
        /// <summary>
        /// The attribute ties this property to the HeatLoss module. A property without it, such as
        /// GeometryResults, is not tied to any module through this attribute.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss)]
        public virtual HeatLossResults HeatLossResults {
            get {return _HeatLossResults.Value;}
            set {_HeatLossResults.Value = value;}
        }
        
        [CalculationModuleUsage(CalculationModuleType.CoolingNeed)]
        public virtual CoolingNeedResults CoolingNeedResults {
            get {return _CoolingNeedResults.Value;}
            set {_CoolingNeedResults.Value = value;}
        }
        
        [CalculationModuleUsage(CalculationModuleType.ThermalSimulation)]
        public virtual BuildingSimulationResults BuildingSimulationResults {
            get {return _BuildingSimulationResults.Value;}
            set {_BuildingSimulationResults.Value = value;}
        }

        public virtual GeometryResults GeometryResults {
            get {return _GeometryResults.Value;}
            set {_GeometryResults.Value = value;}
        }

        [CalculationModuleUsage(CalculationModuleType.Financial)]
        public virtual FinancialResults FinancialResults {
            get { return _FinancialResults.Value; }
            set { _FinancialResults.Value = value; }
        }
        [CalculationModuleUsage(CalculationModuleType.EPG)]
        public virtual EpgResults EpgResults {
            get {return _EpgResults.Value;}
            set {_EpgResults.Value = value;}
        }
        #endregion

        #endregion

        #region Constructors
        /// <summary>
        /// Sets nothing itself, so each result keeps the initial value its DomainProperty gives it
        /// until a setter assigns one.
        /// </summary>
        public Results() {}

        #region ToString

        /// <summary>
        /// Shows only the ID, for example "[Id=42]" for ID 42. None of the contained results
        /// appear.
        /// </summary>
        public override string ToString() {
            return String.Format("[Id={0}]", ID);
        }
        #endregion

        #region PropertyNames
        /// <summary>
        /// Declared new to hide the base PropertyNames while inheriting its constants, so
        /// Results.PropertyNames exposes the base keys and these. Each value equals the name of its
        /// property.
        /// </summary>
        public new class PropertyNames : DomainObject.PropertyNames {
            public const string HeatLossResults = "HeatLossResults";
            public const string CoolingNeedResults = "CoolingNeedResults";
            public const string BuildingSimulationResults = "BuildingSimulationResults";
            public const string GeometryResults = "GeometryResults";
            public const string FinancialResults = "FinancialResults";
            public const string EpgResults = "EpgResults";
        }
        #endregion
        #endregion
    }
    #endregion

    #region RoomResults
    /// <summary>
    /// Adds no members. Room resolves to the ProjectModel type through the using directive, because
    /// the simulation Local.Room lives in a namespace that is not imported here.
    /// </summary>
    public class RoomResults : AggregationLevelResults<Room> {}
    #endregion
}
