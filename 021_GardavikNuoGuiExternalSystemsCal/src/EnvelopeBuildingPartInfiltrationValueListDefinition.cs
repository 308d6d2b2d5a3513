/*
 * Describes a hidden value-list table of infiltration loss results for the building parts returned
 * by the constructor's function. The constructor gets the module's
 * EnvelopeBuildingPartResultsDefinition and adds five columns bound to properties of its data
 * type. It reuses that definition's coupling specification as the table's own.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [TableLayout(ShowAsValueList = true, SuppressContainerColumns = true, TableHeaderWidth = 10, TableHeaderWidthUnit = TypographyWidthUnit.Percentage, TableWidth = 16, TableWidthUnit = TypographyWidthUnit.Percentage)]
    public class EnvelopeBuildingPartInfiltrationValueListDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("6603D67E-6220-4227-80E2-516928FBDA8F");

        public override string Caption
        {
            get { return Resources.InfiltrationLossCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        public EnvelopeBuildingPartInfiltrationValueListDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> envelopeBuildingPartsFunc) : base(envelopeBuildingPartsFunc, false)
        {
            // The ventilation value list asks the module for the same results definition type, so
            // both tables draw on one definition whenever the module returns an existing one.
            var resultsDefinition = module.GetOrCreateResultDefinition(() =>
            {
                return new EnvelopeBuildingPartResultsDefinition(module);
            });

            CouplingSpecification = AddResultsColumns(resultsDefinition);
        }

        /// <summary>
        /// Properties are found by name on definition.DataType, so a name missing from that type
        /// gives a null PropertyInfo. The third arguments are 0, 0.5, 1, 2 and 3; the 0.5 given to
        /// NetVolumeNen2580 lies between the values of the rate column and the correction factor
        /// column.
        /// </summary>
        private CouplingSpecification AddResultsColumns(EnvelopeBuildingPartResultsDefinition definition)
        {
            var type = definition.DataType;

            Columns.Add(new TableColumn(definition, type.GetProperty("InfiltrationRate"), 0));
            Columns.Add(new TableColumn(definition, type.GetProperty("NetVolumeNen2580"), 0.5));
            Columns.Add(new TableColumn(definition, type.GetProperty("VentilationCorrectionFactor"), 1));
            Columns.Add(new TableColumn(definition, type.GetProperty("InfiltrationFlowRate"), 2));
            Columns.Add(new TableColumn(definition, type.GetProperty("InfiltrationLoss"), 3));

            return definition.CouplingSpecification;
        }
    }
}
