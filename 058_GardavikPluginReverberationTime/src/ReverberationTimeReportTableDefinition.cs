/*
 * Builds the hidden per-room table of reverberation time results, laid out like the absorption
 * table. It has a requirement column, six octave-band columns from 125 Hz to 4000 Hz and a
 * compliance column, each bound by reflection to a property of the result definition's data type.
 * Rows are the rooms the delegate returns whenever the base requests them, one row per room
 * through the room-level coupling.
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
    public class ReverberationTimeReportTableDefinition : TableDefinitionBase
    {
        public ReverberationTimeReportTableDefinition(Func<IEnumerable<DataContainerBase>> roomsFunc, ReverberationTimeResultDefinition resultDefinition) :
            base(x => roomsFunc(), false)
        {
            // The base constructor receives nothing from resultDefinition, so the null check can
            // follow it.
            if (resultDefinition == null)
            {
                throw new ArgumentNullException(nameof(resultDefinition));
            }

            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

            var dataType = resultDefinition.DataType;

            // Column names must match property names exactly, because GetProperty gives null for a
            // missing one. The third argument fixes the column order.
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("Requirement"), 0));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("ReverberationTimeAt125Hz"), 1));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("ReverberationTimeAt250Hz"), 2));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("ReverberationTimeAt500Hz"), 3));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("ReverberationTimeAt1000Hz"), 4));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("ReverberationTimeAt2000Hz"), 5));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("ReverberationTimeAt4000Hz"), 6));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty("Comply"), 7));
        }

        public override Guid TypeId => new Guid("7AB11D6D-6A9F-4271-8EBC-61CD19F03758");
        public override string Caption => ReportTableDefinitionResource.ReverberationTimeReportTable;
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
