/*
 * Defines a hidden value list showing ten glazing, frame and blind properties of a single
 * construction, at fixed widths and with container columns suppressed. The row function yields the
 * innermost construction of the context. The constructor builds the columns and the coupling
 * specification from the construction aspect definition fetched through the module, which is why
 * it stores the module first.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(SuppressCaption = true, ShowAsValueList = true, SuppressPositionChange = true, SuppressVisibilityChange = true, SuppressContainerColumns = true, TableWidth = 8.0, TableWidthUnit = TypographyWidthUnit.Centimeters, TableHeaderWidth = 5.0, TableHeaderWidthUnit = TypographyWidthUnit.Centimeters)]
    public class TransparentConstructionValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public TransparentConstructionValueListDefinition(ModuleBase module)
            : base(ConstructionsFunc, false)
        {
            _module = module;

            CouplingSpecification = AddConstructionAspectColumns();
        }

        /// <summary>
        /// This is an iterator, so the lookup runs only when the sequence is enumerated. It always
        /// yields exactly one element, whatever GetLastDataContainer returns, with no null check,
        /// unlike the layer table's row function.
        /// </summary>
        private static IEnumerable<ConstructionBase> ConstructionsFunc(DataContainerContext dataContainerContext)
        {
            yield return dataContainerContext.GetLastDataContainer<ConstructionBase>();
        }

        /// <summary>
        /// Evaluated on every read, but the GUID string is constant, so every access gives an equal
        /// value.
        /// </summary>
        public override Guid TypeId => new Guid("C6A7F0FB-5E81-41BB-A769-6C3482384281");

        public override string Caption => Properties.Resources.TransparentConstructionGeneralCaption;

        private CouplingSpecification AddConstructionAspectColumns()
        {
            var definition = _module.GetExternalDefinition<ConstructionAspectDefinition>();
            var type = definition.DataType;
            // Uses the same ConstructionAspectDefinition as the opaque table but picks a different
            // set of properties, so both tables read the same aspect data through different
            // columns.
            Columns.Add(new TableColumn(definition, type.GetProperty("IsClimateWindow"), 0.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("IsDutchClimateFacade"), 1.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("BlindsPosition"), 2.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("BlindsDescription"), 3.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("BlindsControlType"), 4.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("BlindsSwitchLevelDay"), 5.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("BlindsSwitchLevelNight"), 6.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("UValueGlass"), 7.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("UValueFrame"), 8.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("GFraction"), 9.0));
            return definition.CouplingSpecification;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
