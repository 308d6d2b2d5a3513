/*
 * Defines a room-level KPI whose value is the room's window count plus its outlet count, read from
 * the RoomResultAData that Calculate One stores on each room. Values are summed across rooms and
 * compared against default marks of 5 and 11.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class RoomResultADefinition : KpiDefinitionBase<RoomResultAData>
    {
        public override Guid TypeId => new Guid("AC0F726C-69E7-4E13-A1A8-6BFAF9DEB5D7");

        public override string Caption => "Room result A";

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override IDataView CreateControl()
        {
            return null;
        }

        public override string Theme => "Openings";

        /// <summary>
        /// The cast throws InvalidCastException for any other type. A null passes the cast and then
        /// fails with a null reference in the helper.
        /// </summary>
        public override double GetValue(object resultData)
        {
            return GetValue((RoomResultAData) resultData);
        }

        private static double GetValue(RoomResultAData resultData)
        {
            // This would call a real calculation module in a real KPI.

            return resultData.NumberOfWindows + resultData.NumberOfOutlets;
        }

        public override string ValueUnit => "-";

        public override KpiAggregationType AggregationType => KpiAggregationType.Sum;

        public override double DefaultValueForKpiMarkAcceptable => 5;

        public override double DefaultValueForKpiMarkExcellent => 11;
    }
}
