/*
 * Exposes construction layers to plug-in modules by wrapping each ConstructionLayer in a
 * ModuleConstructionLayer that carries a data container facade. The current set of layers comes
 * from a collection of constructions. Each call to SetCurrentConstructionLayers disposes the
 * previous collection observer and its handler, builds a new pair, and makes the handler's
 * ConstructionLayers the current data containers. Dispose releases the pair again before the base
 * provider is disposed.
 */
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost {
    internal class ModuleConstructionLayersProvider : ModuleDataContainersProviderBase<ConstructionLayer, ConstructionLayerBase> {
        /// <summary>
        /// The observer and the handler are always replaced together, and both are null when no
        /// constructions are set.
        /// </summary>
        private AssociationCollectionObserver<Construction> _constructionsObserver;
        private ConstructionsObserverHandler _constructionsObserverHandler;

        public ModuleConstructionLayersProvider(DataDefinitionFilter dataDefinitionFilter)
            : base(dataDefinitionFilter) {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_constructionsObserver", Justification = "The field is disposed, however code analysis does not recognize the Elvis operator")]
        protected override void Dispose(bool disposing) {
            _constructionsObserver?.Dispose();
            _constructionsObserverHandler?.Dispose();

            base.Dispose(disposing);
        }

        protected internal override ConstructionLayerBase CreateExposedDataContainer(ConstructionLayer wrappedDataContainer) {
            var dataContainerFacade = CreateDataContainerFacade(wrappedDataContainer);

            return new ModuleConstructionLayer(wrappedDataContainer, dataContainerFacade);
        }

        /// <summary>
        /// Accepts only containers created by CreateExposedDataContainer; any other
        /// ConstructionLayerBase fails the cast with InvalidCastException.
        /// </summary>
        public override ConstructionLayer GetWrappedDataContainer(ConstructionLayerBase exposedDataContainer) {
            return (ConstructionLayer)((ModuleConstructionLayer)exposedDataContainer).WrappedDataContainer;
        }

        public virtual void SetCurrentConstructionLayers(Gardavik.NuoGui.DomainModel.Library.Collections.IAssociationCollection<Construction> constructions) {
            var constructionLayers = GetConstructionLayers(constructions);
            SetCurrentDataContainers(constructionLayers);
        }

        private Gardavik.NuoGui.DomainModel.Library.Collections.IAssociationCollection<ConstructionLayer> GetConstructionLayers(Gardavik.NuoGui.DomainModel.Library.Collections.IAssociationCollection<Construction> constructions) {
            // The previous pair is disposed on every call, even when constructions is null; in
            // that case null is returned and passed on as the current containers.
            _constructionsObserver?.Dispose();
            _constructionsObserverHandler?.Dispose();

            if (constructions == null) {
                _constructionsObserver = null;
                _constructionsObserverHandler = null;
                return null;
            }

            _constructionsObserver = new AssociationCollectionObserver<Construction>();
            _constructionsObserverHandler = CreateConstructionsObserverHandler();
            // Init links the new observer to the constructions and to the handler, and the
            // handler's ConstructionLayers collection then becomes the result.
            _constructionsObserver.Init(constructions, _constructionsObserverHandler);
            return _constructionsObserverHandler.ConstructionLayers;
        }

        /// <summary>
        /// Virtual so that a derived provider can supply its own handler.
        /// </summary>
        internal virtual ConstructionsObserverHandler CreateConstructionsObserverHandler() {
            return new ConstructionsObserverHandler();
        }
    }
}
