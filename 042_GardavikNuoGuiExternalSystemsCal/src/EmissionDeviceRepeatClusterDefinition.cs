/*
 * Builds a hidden report cluster that repeats, for each device the supplied function returns, an
 * emission-device value list in a single column. The coupling comes from the emission-device group
 * definition, and the value list is obtained through the module's get-or-create call. Each
 * repeated container is headed by an EmissionDeviceHeaderTextDefinition that the cluster owns.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class EmissionDeviceRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        /// <summary>
        /// Created once per cluster and handed out on every heading request, so all devices in this
        /// cluster share one definition instance.
        /// </summary>
        private readonly EmissionDeviceHeaderTextDefinition _emissionDeviceHeaderTextDefinition;
        public EmissionDeviceRepeatClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> devicesFunc) : base(devicesFunc)
        {
            // Checked before use because module also appears in the value-list factory lambda.
            if (module == null) throw new ArgumentNullException(nameof(module));
            _emissionDeviceHeaderTextDefinition = new EmissionDeviceHeaderTextDefinition();

            var emissionDeviceGroupDefinition = module.GetOrCreateGroupDefinition<EmissionDeviceGroupDefinition>();

            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(emissionDeviceGroupDefinition);

            var emissionDeviceValueListDefinition = module.GetOrCreateTableDefinition(() => new EmissionDeviceValueListDefinition(module));

            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            clusterLayer.Items.Add(new ClusterContent(emissionDeviceValueListDefinition));
            
            ClusterItem = clusterLayer;
        }

        public override Guid TypeId => new Guid("B92401A5-BE68-417F-B26A-B3710CF9DED4");

        public override string Caption => Properties.Resources.EmissionDevicesCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Always returns true, so every device container gets the header text from the field
        /// above.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = _emissionDeviceHeaderTextDefinition;
            return true;
        }
    }
}
