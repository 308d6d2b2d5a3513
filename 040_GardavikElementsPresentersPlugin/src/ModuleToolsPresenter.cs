/*
 * Keeps the view's tool set in step with the active modules: each module's tool definitions are
 * added to the view when it becomes active and removed when it leaves. InitView starts watching
 * the collection and adds the modules already present. The changes that follow go through the
 * collection handler. A private list of modules whose tools were added makes every add and remove
 * happen at most once per module.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ModuleToolsPresenter : Presenter<IModuleToolsView>
    {
        private readonly ReadOnlyObservableCollection<ModuleBase> _activeModules;
        /// <summary>
        /// Records the modules whose tools are currently in the view. This decides whether an add
        /// or remove reaches the view.
        /// </summary>
        private readonly System.Collections.Generic.ICollection<ModuleBase> _modulesWithTools = new Collection<ModuleBase>();
        private bool _disposed;

        public ModuleToolsPresenter(IModuleToolsView view, ReadOnlyObservableCollection<ModuleBase> activeModules)
            : base(view)
        {
            _activeModules = activeModules;
        }

        public override void InitView()
        {
            ValidateNonDisposedState();
            ((INotifyCollectionChanged)_activeModules).CollectionChanged += ActiveModulesCollectionChanged;
            foreach (var module in _activeModules)
            {
                AddToolsToView(module);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the collection subscription is released. Tools already added stay in the view.
            if (!_disposed)
            {
                // unsubscribe to event

                if (disposing && _activeModules != null)
                {
                    ((INotifyCollectionChanged)_activeModules).CollectionChanged -= ActiveModulesCollectionChanged;
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void ActiveModulesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddToolsToView(e.NewItems.Cast<ModuleBase>());
                    break;

                case NotifyCollectionChangedAction.Remove:
                    RemoveToolsFromView(e.OldItems.Cast<ModuleBase>());
                    break;

                case NotifyCollectionChangedAction.Replace:
                    RemoveToolsFromView(e.OldItems.Cast<ModuleBase>());
                    AddToolsToView(e.NewItems.Cast<ModuleBase>());
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // Reset supplies no old items, so everything recorded here is removed and the
                    // current active modules are added again. ToArray is needed because each
                    // removal changes the list being enumerated.
                    RemoveToolsFromView(_modulesWithTools.ToArray());
                    AddToolsToView(_activeModules);
                    break;
                // Reordering does not change which tools are shown.
                case NotifyCollectionChangedAction.Move:
                    // Nothing to do
                    break;
                default:
                    throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        private void AddToolsToView(System.Collections.Generic.IEnumerable<ModuleBase> modules)
        {
            foreach (var module in modules)
            {
                AddToolsToView(module);
            }
        }

        private void RemoveToolsFromView(System.Collections.Generic.IEnumerable<ModuleBase> modules)
        {
            foreach (var module in modules)
            {
                RemoveToolsFromView(module);
            }
        }

        /// <summary>
        /// Only a module that is not yet recorded adds its tool definitions, so repeated
        /// notifications leave one set of its tools in the view.
        /// </summary>
        private void AddToolsToView(ModuleBase module)
        {
            if (!_modulesWithTools.Contains(module))
            {
                _modulesWithTools.Add(module);
                View.AddTools(module.ToolDefinitions);
            }
        }

        private void RemoveToolsFromView(ModuleBase module)
        {
            // The tools are removed only if this presenter added them, so a module it never saw
            // does not cause RemoveTools on the view.
            if (_modulesWithTools.Contains(module))
            {
                _modulesWithTools.Remove(module);
                View.RemoveTools(module.ToolDefinitions);
            }
        }
    }
}
