/*
 * Defines a hidden value-list table that shows, for one group, whether it has a heat generator and
 * a cold generator. The rows come from GetGenerationsFunc, which yields exactly one item: the last
 * GroupBase in the context. The two columns and the table's coupling specification both come from
 * the module's generation results definition.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(ShowAsValueList = true, SuppressCaption = true, SuppressVisibilityChange = true,
        SuppressContainerColumns = true, TableWidth = 13, TableWidthUnit = TypographyWidthUnit.Centimeters,
        TableHeaderWidth = 7, TableHeaderWidthUnit = TypographyWidthUnit.Centimeters)]
    public class ProjectGenerationValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("43726642-5726-420F-B79E-713F161358CE");

        public ProjectGenerationValueListDefinition(ModuleBase module)
            : base(GetGenerationsFunc, false)
        {
            _module = module;
            // Must run after _module is assigned, because AddGenerationDataColumns reads it.
            CouplingSpecification = AddGenerationDataColumns();
        }

        private static IEnumerable<GroupBase> GetGenerationsFunc(DataContainerContext dataContainerContext)
        {
            // A single yield return gives a one-element sequence even if the lookup returns null;
            // in that case the element is null.
            yield return dataContainerContext.GetLastDataContainer<GroupBase>();
        }

        public override string Caption
        {
            get { return Resources.ProjectGenerationCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddGenerationDataColumns()
        {
            // The lambda builds a GenerationResultsDefinition from _module and is handed to the
            // module, which decides whether to invoke it.
            var definition = _module.GetOrCreateResultDefinition(() => new GenerationResultsDefinition(_module));
            var resultType = definition.DataType;
            // Properties are looked up by name, so renaming HasHeatGenerator or HasColdGenerator
            // on the result type still compiles. The trailing 0 and 1 follow column order.
            Columns.Add(new TableColumn(definition, resultType.GetProperty("HasHeatGenerator"), 0));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("HasColdGenerator"), 1));
            return definition.CouplingSpecification;
        }
    }
}
