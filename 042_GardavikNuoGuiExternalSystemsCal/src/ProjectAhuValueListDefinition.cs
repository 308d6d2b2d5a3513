/*
 * Describes a hidden value-list table with three AHU result fields: air handling present, VAV
 * system and mechanical unbalance. These are shown for the group taken from the current data
 * container context. The row source yields the last GroupBase in the context. The columns and the
 * coupling specification come from the module's AhuResultsDefinition, which is requested with a
 * factory that builds one from the module.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(ShowAsValueList = true, SuppressCaption = true, SuppressVisibilityChange = true, SuppressContainerColumns = true, TableWidth = 13, TableWidthUnit = TypographyWidthUnit.Em, TableHeaderWidth = 7, TableHeaderWidthUnit = TypographyWidthUnit.Em)]
    public class ProjectAhuValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public sealed override Guid TypeId { get; } = new Guid("408BE807-5368-4017-AB82-5631BB28AAAC");

        public ProjectAhuValueListDefinition(ModuleBase module) : base(AhusFunc, false)
        {
            _module = module;
            // CouplingSpecification is get-only, so it can be set only here. _module must be
            // assigned first because AddAhuDataColumns reads it.
            CouplingSpecification = AddAhuDataColumns();
        }

        private static IEnumerable<GroupBase> AhusFunc(DataContainerContext dataContainerContext)
        {
            // Yields exactly one element, whatever GetLastDataContainer returns, with no null
            // check here.
            yield return dataContainerContext.GetLastDataContainer<GroupBase>();
        }

        public override string Caption => Properties.Resources.ProjectAhuCaption;

        public sealed override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddAhuDataColumns()
        {
            var definition = _module.GetOrCreateResultDefinition<AhuResultsDefinition>(() => new AhuResultsDefinition(_module));
            var dataType = definition.DataType;
            // Each property is looked up on the definition's DataType through nameof, and the last
            // argument fixes the column order: 0, 1, 2.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(AhuData.HasAirHandling)), 0));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(AhuData.IsVavSystem)), 1));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(AhuData.HasMechanicalUnbalance)), 2));
            // Returning the result definition's coupling specification ties this table to the same
            // data its columns read.
            return definition.CouplingSpecification;
        }
    }
}
