/*
 * Builds the opaque construction table from two column sources. The first is properties of the
 * host construction aspect definition, found through the module. The second is the total area and
 * total transmission of the construction results. Each column gets a sort number. Numbers 2, 3, 8
 * and 10 are not used here, while the transparent table uses them for its window-only values.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
    using System.Reflection;

    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
    using Gardavik.Plugin.Framework;

    public class OpaqueConstructionTableDefinition : ConstructionTableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public OpaqueConstructionTableDefinition(
            HeatLossCalculationModule module,
            string caption,
            Func<DataContainerContext, System.Collections.Generic.IEnumerable<ConstructionBase>> constructionsFunc,
            ConstructionResultsDefinition constructionResultsDefinition)
            : base(caption, constructionsFunc, constructionResultsDefinition)
        {
            // _module has to be assigned before the column helpers run, because
            // AddConstructionAspectColumns reads it.
            _module = module;
            AddConstructionAspectColumns();
            AddConstructionResultsColumns(constructionResultsDefinition);
        }

        public override Guid TypeId => new Guid("4D989AFA-819D-4C6E-9FE6-5AA701715C26");

        private void AddConstructionAspectColumns()
        {
            // Columns are bound to aspect properties looked up by name through reflection. A name
            // that no longer matches makes GetProperty return null for that column.
            var constructionAspect =
                _module.GetExternalDefinition<HostPluginModule.ConstructionAspectDefinition>();
            var constructionAspectType = constructionAspect.DataType;
            Columns.Add(new TableColumn(
                constructionAspect,
                constructionAspectType.GetProperty("ConstructionType"),
                sortNumber: 0.0));
            Columns.Add(new TableColumn(
                constructionAspect,
                constructionAspectType.GetProperty("RcValue"),
                sortNumber: 1.0));
            Columns.Add(new TableColumn(
                constructionAspect,
                constructionAspectType.GetProperty("CoveringTypeOutside"),
                sortNumber: 4.0));
            Columns.Add(new TableColumn(
                constructionAspect,
                constructionAspectType.GetProperty("CoveringTypeInside"),
                sortNumber: 5.0));
            Columns.Add(new TableColumn(
                constructionAspect,
                constructionAspectType.GetProperty("HeatingInConstruction"),
                sortNumber: 6.0));
        }

        private void AddConstructionResultsColumns(
            ConstructionResultsDefinition definition)
        {
            var constructionResultsType = definition.DataType;
            // Only the totals appear here; the frame and glass splits belong to the transparent
            // table.
            Columns.Add(new TableColumn(
                definition, 
                constructionResultsType.GetProperty("Area"), 
                sortNumber: 7.0));
            Columns.Add(new TableColumn(
                definition, 
                constructionResultsType.GetProperty("Transmission"), 
                sortNumber: 9.0));
        }
    }
}
