using System.Xml.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    /// <summary>
    /// Ventilation export.
    /// </summary>
    internal class VentilationExport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomExport));
        /// <summary>
        /// This counter is static, so numbering continues across all instances and all exports in
        /// the process.
        /// </summary>
        private static int _number = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="VentilationExport"/> class.
        /// </summary>
        /// <param name="parentExport">The parent export.</param>
        public VentilationExport(RoomExport parentExport)
        {
            this.ParentExport = parentExport;
        }

        /// <summary>
        /// Gets the parent export.
        /// </summary>
        public RoomExport ParentExport { get; private set; }

        /// <summary>
        /// Gets the ventilation input section.
        /// </summary>
        /// <param name="infiltrationFlowRate">The infiltration flow rate.</param>
        /// <param name="infiltrationFlowRateUnit">The infiltration flow rate unit.</param>
        /// <returns>The ventilation input section</returns>
        public XElement GetVentilationInputSection(double infiltrationFlowRate, int infiltrationFlowRateUnit)
        {
            var invRoomVent = new XElement("Ventilation");

            // The number is incremented before use, so the first section gets 1.
            invRoomVent.Add(new XElement("Number", ++_number));
            invRoomVent.Add(new XElement("Type", 1)); // fixed type
            invRoomVent.Add(new XElement("FlowRate", infiltrationFlowRate));
            invRoomVent.Add(new XElement("UnitFlowRate", infiltrationFlowRateUnit));

            invRoomVent.Add(new XElement("Origin", 1)); // fixed origin
            return invRoomVent;
        }

        /// <summary>
        /// Gets the flow rate unit.
        /// </summary>
        /// <param name="flowRateUnit">The flow rate unit.</param>
        /// <returns>The flow rate unit in CARNOT</returns>
        public static int GetFlowRateUnit(FlowRateUnit flowRateUnit)
        {
            switch (flowRateUnit)
            {
                case FlowRateUnit.DeciMeter3PerSec:
                    return 3;
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                    return 7;
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                    return 9;
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                    return 10;
                case FlowRateUnit.PerHour:
                    return 2;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(flowRateUnit));
            }
        }
    }
}
