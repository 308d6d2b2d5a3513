/*
 * Builds a repeating layout that, for each envelope building part from the constructor's function,
 * shows a heading above a vertical stack of six result sections. The layout attribute requests a
 * page break between repeats. The repeat is coupled through the module's
 * EnvelopeBuildingPartGroupDefinition. Every section is given GetCurrentEnvelopeBuildingPart as
 * its data function, so each one shows only the part currently being repeated rather than all
 * parts.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [RepeatClusterLayout(InsertPageBreak = true)]
    public class EnvelopeBuildingPartRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        /// <summary>
        /// Builds a new Guid on each read, but from the same text, so every read compares equal.
        /// </summary>
        public override Guid TypeId
        {
            get { return new Guid("1999592C-D8A2-47A7-B94B-F0ADE93B3D49"); }
        }

        /// <summary>
        /// Created once in the constructor and handed out on every heading request, so all repeats
        /// share one heading definition.
        /// </summary>
        private readonly EnvelopeBuildingPartHeaderTextDefinition _headerTextDefinition;

        public override string Caption
        {
            get
            {
                return Properties.Resources.EnvelopeBuildingPartsCaption;
            }
        }

        public override CouplingSpecification CouplingSpecification
        {
            get;
        }

        public EnvelopeBuildingPartRepeatClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> envelopeBuildingPartsFunc)
            : base(envelopeBuildingPartsFunc)
        {
            // Checked before any use, because every section built below reads the module.
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }

            _headerTextDefinition = new EnvelopeBuildingPartHeaderTextDefinition();

            var envelopeBuildingPartGroupDefinition = module.GetOrCreateGroupDefinition<EnvelopeBuildingPartGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(envelopeBuildingPartGroupDefinition);

            // The layer stacks its items vertically; the items appear in the order they are added
            // below.
            var verticalCluster = new ClusterLayer(ClusterLayerOrdering.Row);
            ClusterItem = verticalCluster;

            // Only this section is obtained through the module's GetOrCreateTableDefinition; the
            // other five are constructed directly each time this cluster is constructed.
            var conditionsValueListDefinition = module.GetOrCreateTableDefinition(() =>
                new EnvelopeBuildingPartConditionsValueListDefinition(module, GetCurrentEnvelopeBuildingPart));
            verticalCluster.Items.Add(new ClusterContent(conditionsValueListDefinition));

            var transmissionLossClusterDefinition = new EnvelopeBuildingPartTransmissionLossClusterDefinition(module);
            verticalCluster.Items.Add(new ClusterContent(transmissionLossClusterDefinition));

            var infiltrationValueListDefinition = new EnvelopeBuildingPartInfiltrationValueListDefinition(module, GetCurrentEnvelopeBuildingPart);
            verticalCluster.Items.Add(new ClusterContent(infiltrationValueListDefinition));

            var ventilationValueListDefinition = new EnvelopeBuildingPartVentilationValueListDefinition(module, GetCurrentEnvelopeBuildingPart);
            verticalCluster.Items.Add(new ClusterContent(ventilationValueListDefinition));

            var reheatValueListDefinition = new EnvelopeBuildingPartReheatValueListDefinition(module, GetCurrentEnvelopeBuildingPart);
            verticalCluster.Items.Add(new ClusterContent(reheatValueListDefinition));

            var systemLossesValueListDefinition = new EnvelopeBuildingPartSystemLossesValueListDefinition(module, GetCurrentEnvelopeBuildingPart);
            verticalCluster.Items.Add(new ClusterContent(systemLossesValueListDefinition));
        }

        /// <summary>
        /// An iterator, so nothing is read until enumeration; it then yields exactly one item, the
        /// last GroupBase container of the context.
        /// </summary>
        internal static IEnumerable<GroupBase> GetCurrentEnvelopeBuildingPart(DataContainerContext dataContainerContext)
        {
            yield return dataContainerContext.GetLastDataContainer<GroupBase>();
        }

        /// <summary>
        /// Always succeeds and always hands back the same header text definition, so each repeated
        /// part gets a heading.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = _headerTextDefinition;

            return true;
        }
    }
}
