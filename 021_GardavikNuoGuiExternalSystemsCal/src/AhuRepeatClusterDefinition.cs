/*
 * Builds a hidden repeat cluster that repeats one AHU value list for each container the ahusFunc
 * delegate yields, inserting a page break between repeats. The constructor needs the module for
 * three steps in turn: it derives the coupling specification from the module's AhuGroupDefinition,
 * gets the AhuValueListDefinition from the module, and registers this cluster in the module's
 * ClusterDefinitions. The value list draws its containers from GetCurrentAhu rather than from all
 * AHUs. Every repeat's heading comes from the one header definition held in the field.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [RepeatClusterLayout(InsertPageBreak = true)]
    [Visible(false)]
    public class AhuRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        /// <summary>
        /// Created once in the constructor and handed out by TryGetDataContainerHeadingDefinition
        /// for every repeated container.
        /// </summary>
        private readonly AhuHeaderTextDefinition _ahuHeaderTextDefinition;

        public AhuRepeatClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc) : base(ahusFunc)
        {
            // Checked first because every later step in the constructor dereferences module.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            _ahuHeaderTextDefinition = new AhuHeaderTextDefinition();

            AhuGroupDefinition parentGroupDefinition = module.GetExternalDefinition<AhuGroupDefinition>();
            // The coupling comes from the parent AHU group definition, not from the value list
            // that fills the cluster.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(parentGroupDefinition);

            // GetCurrentAhu is passed as the value list's container source, so each table instance
            // sees a single group.
            var valueListDefinition = module.GetOrCreateTableDefinition(() => new AhuValueListDefinition(module, GetCurrentAhu));
            ClusterItem = new ClusterContent(valueListDefinition);
            module.ClusterDefinitions.Add(this);
        }

        public override Guid TypeId => new Guid("38BB0564-F454-4664-ADBD-ADD858AEA26C");

        public override string Caption => Resources.VentilationSystemsCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = _ahuHeaderTextDefinition;
            // Always reports a heading, so callers never fall back to having none.
            return true;
        }

        /// <summary>
        /// Yields exactly one item, the last GroupBase in the context; being an iterator, the
        /// lookup runs only when enumerated.
        /// </summary>
        private static IEnumerable<GroupBase> GetCurrentAhu(DataContainerContext dataContainerContext)
        {
            yield return dataContainerContext.GetLastDataContainer<GroupBase>();
        }
    }
}
