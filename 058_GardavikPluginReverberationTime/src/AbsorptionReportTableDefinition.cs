/*
 * Builds the hidden per-room table of absorption results. Rows come from the rooms delegate,
 * called anew whenever the base asks for data. The eight columns bind by reflection to properties
 * of the absorption result's data type: the requirement, six octave bands from 125 Hz to 4000 Hz,
 * then compliance. Room-level coupling makes each row one room.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Reports;

namespace Gardavik.Plugin.ReverberationTime
{
    [Icon(IconType = IconType.Table)]
    [Visible(false)]
    public class AbsorptionReportTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// The lambda ignores the argument the base passes, so the rows are exactly what roomsFunc
        /// returns at that moment.
        /// </summary>
        public AbsorptionReportTableDefinition(Func<IEnumerable<DataContainerBase>> roomsFunc, AbsorptionResultDefinition resultDefinition) :
            base(x => roomsFunc(), false)
        {
            if (resultDefinition == null)
            {
                throw new ArgumentNullException(nameof(resultDefinition));
            }

            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

            var dataType = resultDefinition.DataType;

            // GetProperty gives null when no public property has the given name, so each name must
            // match the data type exactly. The last argument is the column position, 0 to 7.
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("Requirement"), 0));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("AbsorptionAt125Hz"), 1));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("AbsorptionAt250Hz"), 2));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("AbsorptionAt500Hz"), 3));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("AbsorptionAt1000Hz"), 4));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("AbsorptionAt2000Hz"), 5));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("AbsorptionAt4000Hz"), 6));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("Comply"), 7));
        }

        public override Guid TypeId => new Guid("DEAB9E76-C79E-455A-9ECE-E3464E3AA33E");
        public override string Caption => ReportTableDefinitionResource.AbsorptionReportTable;
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
