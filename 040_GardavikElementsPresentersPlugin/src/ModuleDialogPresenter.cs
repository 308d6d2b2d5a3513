/*
 * Routes every module's dialog requests to this presenter's view and hands the dialog result back
 * through the event args. It watches the observable module collection for changes and keeps its
 * own list of the modules it has subscribed to. That list makes sure each module gets at most one
 * handler and lets removals and resets unsubscribe exactly the modules that were hooked. InitView
 * hooks the modules already present, and Dispose unhooks all of them and stops watching the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ModuleDialogPresenter : Presenter<IModuleDialogView>
    {
        private readonly ReadOnlyObservableCollection<ModuleBase> _modules;

        /// <summary>
        /// Holds the modules that currently carry the ShowDialogRequested handler. Enable and
        /// Disable keep this list and the subscriptions in step.
        /// </summary>
        private readonly IList<ModuleBase> _modulesWithEventHandler;
        /// <summary>
        /// A read-only wrapper over the tracking list, so it always reflects the list's current
        /// contents.
        /// </summary>
        private readonly ReadOnlyCollection<ModuleBase> _readOnlyModulesWithEventHandler;
        private bool _disposed;
        private bool _viewIsInitialised;

        public ModuleDialogPresenter(IModuleDialogView view, ReadOnlyObservableCollection<ModuleBase> modules)
            : base(view)
        {
            if (modules == null)
            {
                throw new ArgumentNullException(nameof(modules));
            }

            // Collection changes are watched from construction on, while the modules already
            // present are only hooked in InitView.
            _modules = modules;
            ((INotifyCollectionChanged)_modules).CollectionChanged += ActiveModulesCollectionChanged;

            _modulesWithEventHandler = new Collection<ModuleBase>();
            _readOnlyModulesWithEventHandler = new ReadOnlyCollection<ModuleBase>(_modulesWithEventHandler);
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    DisableAllHandlingOfShowDialogRequested();
                    ((INotifyCollectionChanged)_modules).CollectionChanged -= ActiveModulesCollectionChanged;
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Add and Remove touch only the affected items. Replace unhooks the old items before
        /// hooking the new ones. Move changes only positions, so the subscriptions stay valid. Any
        /// other action throws.
        /// </summary>
        private void ActiveModulesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var module in e.NewItems.Cast<ModuleBase>())
                    {
                        EnableHandlingOfShowDialogRequested(module);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (var module in e.OldItems.Cast<ModuleBase>())
                    {
                        DisableHandlingOfShowDialogRequested(module);
                    }
                    break;

                case NotifyCollectionChangedAction.Replace:
                    foreach (var module in e.OldItems.Cast<ModuleBase>())
                    {
                        DisableHandlingOfShowDialogRequested(module);
                    }
                    foreach (var module in e.NewItems.Cast<ModuleBase>())
                    {
                        EnableHandlingOfShowDialogRequested(module);
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // Reset carries no old items, so the tracking list is the only record of what
                    // to unhook. ToArray takes a snapshot because Disable removes entries while
                    // the loop runs. For example, with A and B tracked and the collection now
                    // holding only C, A and B are unhooked and then C is hooked.
                    foreach (var module in _modulesWithEventHandler.ToArray())
                    {
                        DisableHandlingOfShowDialogRequested(module);
                    }
                    foreach (var module in _modules)
                    {
                        EnableHandlingOfShowDialogRequested(module);
                    }
                    break;

                case NotifyCollectionChangedAction.Move:
                    // Nothing to do
                    break;

                default:
                    throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        internal ReadOnlyCollection<ModuleBase> ReadOnlyModulesWithEventHandler => _readOnlyModulesWithEventHandler;

        private void EnableHandlingOfShowDialogRequested(ModuleBase module)
        {
            // The Contains check makes enabling idempotent, so a module seen again through Reset
            // or InitView is not subscribed twice.
            if (!_modulesWithEventHandler.Contains(module))
            {
                _modulesWithEventHandler.Add(module);
                module.ShowDialogRequested += ModuleShowDialogRequested;
            }
        }

        private void DisableHandlingOfShowDialogRequested(ModuleBase module)
        {
            if (_modulesWithEventHandler.Contains(module))
            {
                _modulesWithEventHandler.Remove(module);
                module.ShowDialogRequested -= ModuleShowDialogRequested;
            }
        }

        private void ModuleShowDialogRequested(object sender, ModuleDialogEventArgs e)
        {
            // The call blocks until the view's dialog returns, and its result is stored in the
            // same event args the module raised.
            e.Result = View.ShowDialog(e.Dialog);
        }

        /// <summary>
        /// Can be called only once, and not after disposal.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_viewIsInitialised)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _viewIsInitialised = true;

            EnableAllHandlingOfShowDialogRequested();
        }

        private void EnableAllHandlingOfShowDialogRequested()
        {
            foreach (var module in _modules)
            {
                EnableHandlingOfShowDialogRequested(module);
            }
        }

        private void DisableAllHandlingOfShowDialogRequested()
        {
            // A snapshot is needed for the same reason as in Reset, since each call removes its
            // module from the list.
            foreach (var module in _modulesWithEventHandler.ToArray())
            {
                DisableHandlingOfShowDialogRequested(module);
            }
            _viewIsInitialised = false;
        }
    }
}
