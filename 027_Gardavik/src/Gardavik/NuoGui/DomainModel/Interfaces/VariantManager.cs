/*
 * Tracks which variant is current in the active project version and reports variant changes
 * through the event aggregator. Init or a ProjectChangedEvent picks the project version. Each
 * switch detaches the handlers from the previous version and attaches them to the new version's
 * ModelChanged event and Variants collection. A "CurrentVariant" model change refreshes the cached
 * CurrentVariant and publishes CurrentVariantChangedEvent, while additions and removals in
 * Variants publish copied and removed events. The public change actions wrap each edit of the
 * version in an undo/redo step. Dispose detaches everything, and Init after Dispose throws
 * ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Components.Results;
using Gardavik.NuoGui.DomainModel.Components.Schematic;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Systems;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
	public partial class VariantManager : IDisposable
	{
        /// <summary>
        /// Lets a repeated Dispose call do nothing and lets Init refuse to run after disposal.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// May be null. Every subscribe and publish step checks it, so a manager built without an
        /// aggregator still tracks the variant but announces nothing.
        /// </summary>
        private readonly EventAggregator _eventAggregator;
        /// <summary>
        /// Holds the version whose events are hooked, or null when none is set. It is kept so that
        /// the same instance can be unhooked at the next switch.
        /// </summary>
        private ProjectVersion _currentProjectVersion;

        public VariantManager(EventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Cached from the version's CurrentVariant on each version switch and on each
        /// "CurrentVariant" model change. It serves as the old value in published changes and as
        /// the source for copies.
        /// </summary>
        internal virtual Variant CurrentVariant { get; private set; }

        /// <summary>
        /// Resolved from the container on every access rather than stored in a field.
        /// </summary>
        private UndoRedoArea UndoRedoArea
        {
            get { return ServiceLocator.Container.Resolve<UndoRedoArea>(); }
        }

        /// <summary>
        /// Hooks the given version before subscribing to ProjectChangedEvent, so any later project
        /// change replaces this version.
        /// </summary>
        public void Init(ProjectVersion projectVersion)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            SetCurrentProjectVersion(projectVersion);
            SubscribeOnExternalEvents();
        }

	    public void Dispose()
	    {
	        Dispose(true);
	        GC.SuppressFinalize(this);
	    }

	    /// <summary>
	    /// With disposing false, only the flag is set and no handlers are unhooked.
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

        #region Project Version Handling

        private void SubscribeOnExternalEvents()
        {
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<ProjectChangedEvent>().Subscribe(HandleProjectChangedEvent);
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<ProjectChangedEvent>().Unsubscribe(HandleProjectChangedEvent);
            }
        }

        /// <summary>
        /// A change with a null NewProject yields a null version, which clears CurrentVariant and
        /// leaves no version hooked.
        /// </summary>
        private void HandleProjectChangedEvent(ProjectChange projectChange)
        {
            Project newProject = projectChange.NewProject;
            ProjectVersion projectVersion = newProject == null ? null : newProject.CurrentProjectVersion;
            SetCurrentProjectVersion(projectVersion);
        }

        /// <summary>
        /// The reference check makes passing the current version again a no-op, so its handlers are
        /// never attached twice. Unhooking must happen before the field is overwritten, because
        /// afterwards the old instance is no longer reachable. For example, switching from version
        /// A to B unhooks A, caches B.CurrentVariant and then hooks B. No
        /// CurrentVariantChangedEvent is published on this path.
        /// </summary>
        private void SetCurrentProjectVersion(ProjectVersion projectVersion)
        {
            if (projectVersion != _currentProjectVersion)
            {
                UnsubscribeCurrentProjectVersionEvents();

                _currentProjectVersion = projectVersion;
                CurrentVariant = _currentProjectVersion == null ? null : _currentProjectVersion.CurrentVariant;

                SubscribeCurrentProjectVersionEvents();
            }
        }

        private void SubscribeCurrentProjectVersionEvents()
        {
            if (_currentProjectVersion != null)
            {
                _currentProjectVersion.ModelChanged += CurrentProjectVersionOnModelChanged;
                _currentProjectVersion.Variants.CollectionChanged += VariantsOnCollectionChanged;
            }
        }

        private void UnsubscribeCurrentProjectVersionEvents()
        {
            if (_currentProjectVersion != null)
            {
                _currentProjectVersion.ModelChanged -= CurrentProjectVersionOnModelChanged;
                _currentProjectVersion.Variants.CollectionChanged -= VariantsOnCollectionChanged;
            }
        }

        #endregion

        #region Current Variant Changes

        /// <summary>
        /// Every other property path is ignored. The old value is captured before the cache is
        /// overwritten, so the published change carries both variants and the undo/redo flag.
        /// </summary>
        private void CurrentProjectVersionOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            if (e.PropertyPath == "CurrentVariant")
            {
                var oldVariant = CurrentVariant;
                CurrentVariant = _currentProjectVersion.CurrentVariant;
                OnCurrentVariantChanged(oldVariant, CurrentVariant, e.IsUndoRedoChange);
            }
        }

        private void OnCurrentVariantChanged(Variant oldVariant, Variant newVariant, bool isUndoRedoChange)
        {
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Publish(new VariantChange(oldVariant,
                                                                                                  newVariant,
                                                                                                  isUndoRedoChange));
            }
        }

        #endregion

        #region Variant Changes

        /// <summary>
        /// Each added or removed item produces its own event. Move and Reset publish nothing, and
        /// Replace, the only other action, throws.
        /// </summary>
        private void VariantsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    PublishVariantCopiedEvents(e.NewItems.Cast<Variant>());
                    break;

                case NotifyCollectionChangedAction.Remove:
                    PublishVariantRemovedEvents(e.OldItems.Cast<Variant>());
                    break;

                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;

                default:
                    throw new InvalidOperationException(string.Format(
                                                            CultureInfo.CurrentCulture,
            NuoGui.DomainModel.Interfaces.Properties.Resources.Exception_ValueNotHandledFormat,
                                                            e.Action));
            }
        }

        private void PublishVariantCopiedEvents(IEnumerable<Variant> variants)
        {
            foreach (Variant variant in variants)
            {
                PublishVariantCopiedEvent(variant);
            }
        }

        private void PublishVariantCopiedEvent(Variant variant)
        {
            if (_eventAggregator != null)
            {
                // The source in the copy event is whatever variant is cached as current at the
                // moment the item is added.
                _eventAggregator.GetEvent<VariantCopiedEvent>().Publish(new VariantCopy(CurrentVariant, variant));
            }
        }

        private void PublishVariantRemovedEvents(IEnumerable<Variant> variants)
        {
            foreach (Variant variant in variants)
            {
                PublishVariantRemovedEvent(variant);
            }
        }

        private void PublishVariantRemovedEvent(Variant variant)
        {
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<VariantRemovedEvent>().Publish(variant);
            }
        }

        #endregion

        #region Change Actions

        /// <summary>
        /// Does nothing when the variant is already current, when no version is set, or when the
        /// variant is not in the version's Variants collection, so no undo step is opened in those
        /// cases.
        /// </summary>
        public virtual void ChangeCurrentVariant(Variant variant)
        {
            if (CurrentVariant != variant
                && _currentProjectVersion != null
                && _currentProjectVersion.Variants.Contains(variant))
            {
                using (UndoRedoArea.Start(NuoGui.DomainModel.Interfaces.Properties.Resources.VariantManager_Change_active_variant))
                {
                    _currentProjectVersion.CurrentVariant = variant;
                    UndoRedoArea.Commit();
                }
            }
        }

        public virtual Variant AddCopyOfCurrentVariant()
        {
            Variant addedVariant = null;

            // Without a version or a current variant, nothing is changed and null is returned.
            if (_currentProjectVersion != null && CurrentVariant != null)
            {
                // Called before the undo step is started, so it is not part of the recorded step.
                InitializeAllAspects();
                
                using (UndoRedoArea.Start(NuoGui.DomainModel.Interfaces.Properties.Resources.VariantManager_Copy_active_variant))
                {
                    addedVariant = (Variant)CurrentVariant.DomainCopy();
                    // The copy's name comes from the resource format filled with the current
                    // variant's name.
                    addedVariant.Name = string.Format(
                        NuoGui.DomainModel.Interfaces.Properties.Resources.VariantManager_VariantCopyNameFormat, CurrentVariant.Name);
                    // The creation and modification dates are both set to the local time.
                    addedVariant.CreationDate = DateTime.Now;
                    addedVariant.LastModifiedDate = DateTime.Now;

                    _currentProjectVersion.Variants.Add(addedVariant);
                    UndoRedoArea.Commit();
                }
            }

            return addedVariant;
        }

        public virtual void RemoveVariant(Variant variant)
        {
            // With no version set, the call does nothing, not even the current-variant check.
            if (_currentProjectVersion != null)
            {
                // The current variant cannot be removed; it must first be changed with
                // ChangeCurrentVariant.
                if (variant == CurrentVariant)
                {
                    throw new ElementsException(string.Format(NuoGui.DomainModel.Interfaces.Properties.Resources.VariantManager_CannotRemoveCurrentVariantFormat, variant));
                }

                InitializeAllAspects();

                using (UndoRedoArea.Start(NuoGui.DomainModel.Interfaces.Properties.Resources.VariantManager_Remove_variant))
                {
                    _currentProjectVersion.Variants.Remove(variant);
                    UndoRedoArea.Commit();
                }
            }
        }

        #endregion
    }
}
