/*
 * Builds the window construction table from two column sources. The host construction aspect
 * supplies the frame and glass U-values. The construction results supply the frame and glass
 * splits of area and transmission. It uses sort numbers 2, 3 and 7 to 10, with frame before glass
 * in each pair.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
    using System.Reflection;

    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
    using Gardavik.Plugin.Framework;

    public class TransparentConstructionTableDefinition : ConstructionTableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public TransparentConstructionTableDefinition(
            HeatLossCalculationModule module,
            string caption,
            Func<DataContainerContext, System.Collections.Generic.IEnumerable<ConstructionBase>> constructionsFunc,
            ConstructionResultsDefinition constructionResultsDefinition)
            : base(caption, constructionsFunc, constructionResultsDefinition)
        {
            // _module has to be assigned first, because AddConstructionAspectColumns reads it.
            _module = module;
            AddConstructionAspectColumns();
            AddConstructionResultsColumns(constructionResultsDefinition);
        }

        public override Guid TypeId => new Guid("8C8EBED2-B53E-4B64-93C9-FF6622A0059D");

        private void AddConstructionAspectColumns()
        {
            var constructionAspect =
                _module.GetExternalDefinition<HostPluginModule.ConstructionAspectDefinition>();
            // Only the two U-values come from the aspect here. Construction type, Rc value,
            // coverings and heating columns belong to the opaque table.
            var constructionAspectType = constructionAspect.DataType;
            Columns.Add(new TableColumn(
                constructionAspect,
                constructionAspectType.GetProperty("UValueFrame"),
                sortNumber: 2.0));
            Columns.Add(new TableColumn(
                constructionAspect,
                constructionAspectType.GetProperty("UValueGlass"),
                sortNumber: 3.0));
        }

        private void AddConstructionResultsColumns(
            ConstructionResultsDefinition definition)
        {
            // Frame area shares sort number 7 with the opaque table's total area, and frame
            // transmission shares 9 with its total transmission.
            var constructionResultsType = definition.DataType;
            Columns.Add(new TableColumn(
                definition, 
                constructionResultsType.GetProperty("AreaFrame"), 
                sortNumber: 7.0));
            Columns.Add(new TableColumn(
                definition, 
                constructionResultsType.GetProperty("AreaGlass"), 
                sortNumber: 8.0));
            Columns.Add(new TableColumn(
                definition, 
                constructionResultsType.GetProperty("TransmissionFrame"), 
                sortNumber: 9.0));
            Columns.Add(new TableColumn(
                definition, 
                constructionResultsType.GetProperty("TransmissionGlass"), 
                sortNumber: 10.0));
        }
    }
}
