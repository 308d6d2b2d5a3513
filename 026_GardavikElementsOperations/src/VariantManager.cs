/*
 * Keeps a set of variant event handlers in step with the variants of the current project's current
 * version. Init subscribes to the project-changed event, and each project switch moves the model
 * and collection subscriptions over to the new project's current version. A change of the current
 * variant is passed to every gathered handler and then republished as a
 * CurrentVariantChangedEvent. Additions to and removals from the Variants collection are forwarded
 * to the handlers as copy or removal notices. The public methods change, duplicate or remove
 * variants inside an undo/redo area, and DuplicateVariant holds the source variant in a field only
 * while its Add runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Collections.Specialized;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations.Properties;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Operations
{
    public partial class VariantManager : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool); after that Init throws and later Dispose calls do nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// May be null; every use goes through ?., so with no aggregator nothing is subscribed or
        /// published.
        /// </summary>
        private readonly EventAggregator _eventAggregator;

        /// <summary>
        /// Resolved from the container on every access, so Start and Commit in one method each
        /// resolve it separately.
        /// </summary>
        private UndoRedoArea UndoRedoArea
        {
            get
            {
                return ServiceLocator.Container.Resolve<UndoRedoArea>();
            }
        }

        /// <summary>
        /// Version whose events are subscribed; null when no project is open, and then the public
        /// methods do nothing.
        /// </summary>
        private ProjectVersion _projectVersion;
        /// <summary>
        /// Source of a duplication in progress; it is non-null only around the Add in
        /// DuplicateVariant, which is how VariantsOnCollectionChanged tells a duplication from any
        /// other addition.
        /// </summary>
        private Variant _originalVariant;

        public VariantManager(EventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }

        /// <summary>
        /// The constructor subscribes to nothing, so project changes are ignored until Init runs.
        /// </summary>
        public void Init()
        {
            if (_disposed) throw new ObjectDisposedException(ToString());
            SubscribeToExternalEvents();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Subscriptions are released only on the disposing path, but _disposed is set on both
        /// paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    UnsubscribeCurrentProjectVersionEvents();
                }
                _disposed = true;
            }
        }

        private void SubscribeToExternalEvents()
        {
            _eventAggregator?.GetEvent<ProjectChangedEvent>().Subscribe(HandleProjectChangedEvent);
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator?.GetEvent<ProjectChangedEvent>().Unsubscribe(HandleProjectChangedEvent);
        }

        /// <summary>
        /// Only the new project's current version is used; a null new project clears the tracked
        /// version and drops its subscriptions.
        /// </summary>
        private void HandleProjectChangedEvent(ProjectChange projectChange)
        {
            var oldProject = projectChange.OldProject;
            var newProject = projectChange.NewProject;
            SetCurrentProjectVersion(newProject?.CurrentProjectVersion);
        }

        private void SetCurrentProjectVersion(ProjectVersion projectVersion)
        {
            if (projectVersion != _projectVersion)
            {
                // Must run before the field is replaced, because it detaches from whatever
                // _projectVersion still holds.
                UnsubscribeCurrentProjectVersionEvents();
                _projectVersion = projectVersion;
                SubscribeCurrentProjectVersionEvents();
            }
        }

        private void SubscribeCurrentProjectVersionEvents()
        {
            if (_projectVersion != null)
            {
                _projectVersion.ModelChanged += ProjectVersionOnModelChanged;
                _projectVersion.Variants.CollectionChanged += VariantsOnCollectionChanged;
            }
        }

        private void UnsubscribeCurrentProjectVersionEvents()
        {
            if (_projectVersion != null)
            {
                _projectVersion.ModelChanged -= ProjectVersionOnModelChanged;
                _projectVersion.Variants.CollectionChanged -= VariantsOnCollectionChanged;
            }
        }

        private void ProjectVersionOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            // Every other property path reported by the model is ignored.
            if (e.PropertyPath == "CurrentVariant")
            {
                var oldVariant = (Variant)e.OldValue;
                var newVariant = (Variant)e.NewValue;

                // Handlers are told before the aggregator event is published, and the undo/redo
                // flag is passed through to both.
                ApplyOnAllVariantEventHandlers(_projectVersion, x => x.HandleCurrentVariantChanged(newVariant, e.IsUndoRedoChange));
                OnCurrentVariantChanged(oldVariant, newVariant, e.IsUndoRedoChange);
            }
        }

        private void OnCurrentVariantChanged(Variant oldVariant, Variant newVariant, bool isUndoRedoChange)
        {
            _eventAggregator?.GetEvent<CurrentVariantChangedEvent>().Publish(new VariantChange(oldVariant, newVariant, isUndoRedoChange));
        }

        private void VariantsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // A single added variant is accepted only while DuplicateVariant has set
                    // _originalVariant; an Add outside a duplication, or an Add of two or more
                    // items, throws.
                    if (e.NewItems.Cast<Variant>().Count() > 1 || _originalVariant == null)
                    {
                        // Add more than one variant, is not supported. Because we don't know what should be copied/whether copying has to be done,
                        // and if yes, which variant should be used as src.
                        throw new ElementsException(Resources.VariantsAdded_Exception);
                    }
                    // Single cannot fail here, because the check above has already limited the
                    // count to one.
                    HandleVariantCopy(e.NewItems.Cast<Variant>().Single());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    HandleVariantsRemoved(e.OldItems.Cast<Variant>());
                    break;
                // Move and Reset notify no handler.
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                // Any other action, such as Replace, throws with the action named in the message.
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        private void HandleVariantCopy(Variant copiedVariant)
        {
            ApplyOnAllVariantEventHandlers(_projectVersion, x => x.HandleVariantCopy(_originalVariant, copiedVariant));
        }

        private void HandleVariantsRemoved(IEnumerable<Variant> variants)
        {
            // Each removed variant triggers a fresh gather of handlers, so removing two variants
            // walks the full handler list twice.
            foreach (var variant in variants)
            {
                var variant1 = variant;
                ApplyOnAllVariantEventHandlers(_projectVersion, x => x.HandleVariantRemoved(variant1));
            }
        }

        public virtual void ChangeCurrentVariant(Variant variant)
        {
            // Asking for the variant that is already current, or having no version, records no
            // undo step.
            if (_projectVersion != null && _projectVersion.CurrentVariant != variant)
            {
                using (UndoRedoArea.Start(Resources.VariantManager_Change_active_variant))
                {
                    _projectVersion.CurrentVariant = variant;
                    UndoRedoArea.Commit();
                }
            }
        }

        public virtual Variant DuplicateVariant(Variant variant)
        {
            Variant newVariant = null;
            if (_projectVersion != null && variant != null)
            {
                InitializeAllAspects();
                // The copy, its renaming and its addition all form one undo step.
                using (UndoRedoArea.Start(Resources.VariantManager_Copy_variant))
                {
                    newVariant = (Variant)variant.DomainCopy();
                    // The format uses the current culture, with the source variant's name as its
                    // only argument.
                    newVariant.Name = string.Format(Resources.VariantManager_VariantCopyNameFormat, variant.Name);
                    newVariant.CreationDate = DateTime.Now;
                    newVariant.LastModifiedDate = DateTime.Now;
                    // Set just before the Add so the collection-changed handler accepts the new
                    // item and passes this variant as the copy source, then reset so later
                    // additions are rejected.
                    _originalVariant = variant;
                    _projectVersion.Variants.Add(newVariant);
                    _originalVariant = null;
                    UndoRedoArea.Commit();
                }
            }
            // Null when no version is tracked or the given variant is null.
            return newVariant;
        }

        public virtual void RemoveVariant(Variant variant)
        {
            if (_projectVersion != null)
            {
                // The current variant cannot be removed; the exception is thrown before any undo
                // area opens, so the caller must first switch variants.
                if (variant == _projectVersion.CurrentVariant)
                {
                    throw new ElementsException(string.Format(Resources.VariantManager_CannotRemoveCurrentVariantFormat, variant));
                }

                InitializeAllAspects();
                using (UndoRedoArea.Start(Resources.VariantManager_Remove_variant))
                {
                    _projectVersion.Variants.Remove(variant);
                    UndoRedoArea.Commit();
                }
            }
        }

        /// <summary>
        /// Runs the action on each handler in the order GatherAllVariantEventHandlers yields them.
        /// </summary>
        private static void ApplyOnAllVariantEventHandlers(ProjectVersion projectVersion, Action<IVariantsEventHandler> variantHandlerInvoke)
        {
            foreach (var variantsEventHandler in GatherAllVariantEventHandlers(projectVersion))
            {
                variantHandlerInvoke(variantsEventHandler);
            }
        }

        /// <summary>
        /// Builds a lazy chain of Concat calls, so Rooms, Buildings and the other collections are
        /// read only when the result is enumerated. The order is the geometry date info, then the
        /// seven room aspects, then the two building aspects, then the two building-part aspects,
        /// then the applied data and finally the calculation infos. Each aspect is grouped across
        /// all items, so with 3 rooms all 3 Emission handlers come before any Ventilation handler,
        /// making 21 room handlers in total.
        /// </summary>
        private static IEnumerable<IVariantsEventHandler> GatherAllVariantEventHandlers(ProjectVersion projectVersion)
        {
            IEnumerable<IVariantsEventHandler> variantHandlers = new IVariantsEventHandler[0];

            if (projectVersion.Geometry != null)
            {
                variantHandlers = variantHandlers.Concat(new[] { projectVersion.Geometry.LastModifiedDateInfo });
            }

            if (projectVersion.Rooms != null)
            {
                variantHandlers = variantHandlers.Concat(projectVersion.Rooms.Select(x => x.Emission));
                variantHandlers = variantHandlers.Concat(projectVersion.Rooms.Select(x => x.Ventilation));
                variantHandlers = variantHandlers.Concat(projectVersion.Rooms.Select(x => x.Organisation));
                variantHandlers = variantHandlers.Concat(projectVersion.Rooms.Select(x => x.RoomRequirements));
                variantHandlers = variantHandlers.Concat(projectVersion.Rooms.Select(x => x.Architectural));
                variantHandlers = variantHandlers.Concat(projectVersion.Rooms.Select(x => x.EmissionDhw));
                variantHandlers = variantHandlers.Concat(projectVersion.Rooms.Select(x => x.VolumeInfo));
            }

            if (projectVersion.Buildings != null)
            {
                variantHandlers = variantHandlers.Concat(projectVersion.Buildings.Select(x => x.Control));
                variantHandlers = variantHandlers.Concat(projectVersion.Buildings.Select(x => x.Requirements));
            }

            if (projectVersion.BuildingParts != null)
            {
                variantHandlers = variantHandlers.Concat(projectVersion.BuildingParts.Select(x => x.AreaInfo));
                variantHandlers = variantHandlers.Concat(projectVersion.BuildingParts.Select(x => x.PerimeterInfo));
            }

            // A null result from GetAllDataContainers skips the applied data entirely.
            var appliedDataList = projectVersion.GetAllDataContainers()?.SelectMany(x => x.GetAppliedDataList());
            if (appliedDataList != null)
            {
                variantHandlers = variantHandlers.Concat(appliedDataList);
            }

            // Unlike the sources above, CalculationInfoCollection is added without a null check.
            variantHandlers = variantHandlers.Concat(projectVersion.CalculationInfoCollection);

            return variantHandlers;
        }
    }
}
