/*
 * Manages module child forms shown as MDI children of a parent form whose tabs come from an
 * UltraTabbedMdiManager; it acts as the view for a ChildContainerPresenter created outside design
 * mode. ShowChildView either reuses an open form of the same activation type or closes the active
 * one and creates a new form, then shows it and hands it the payload. Tab activation and tab
 * closing are turned into ModuleChildViewSelected events with a payload whose Deactivate flag is
 * false or true. _activeModuleChildForm tracks the last activated form so that its closing can be
 * recognised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.WinForms.Control;
using AspectDefinitionBase = Gardavik.Plugin.Framework.AspectDefinitionBase;

namespace Gardavik.Elements.Views.Plugin
{
    public class ChildContainerComponent : ComponentBase, IChildContainerView
    {
        private bool _disposed;
        private readonly Form _mdiParent;
        private readonly UltraTabbedMdiManager _tabMdiManager;
        /// <summary>
        /// Set while GetOrCreateModuleDefinitionForm closes the active form, so any tab activation
        /// raised during that Close produces no ModuleChildViewSelected event.
        /// </summary>
        public bool SuppressTabActivation { get; private set; }
        /// <summary>
        /// Form of the last activated tab; only this form's closing raises a deactivating event,
        /// after which the field is cleared.
        /// </summary>
        private ModuleChildForm _activeModuleChildForm;
        private IContainer components;

        public ChildContainerComponent(Form mdiParent, UltraTabbedMdiManager tabMdiManager)
        {
            _mdiParent = mdiParent;
            _tabMdiManager = tabMdiManager;

            InitializeComponent();

            // The handlers are attached before the presenter exists, and in design mode too;
            // Dispose detaches them.
            SubscribeToExternalEvents();

            if (!OperationInfoBase.IsInDesignMode)
            {
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var frameworkItemFilter = ServiceLocator.Container.Resolve<FrameworkItemFilter>();
                var memberDefinitionFilter = ServiceLocator.Container.Resolve<MemberDefinitionFilter>();
                Presenter = new ChildContainerPresenter(this, eventAggregator, frameworkItemFilter.Items, memberDefinitionFilter.Definitions);
            }
        }

        private void SubscribeToExternalEvents()
        {
            _tabMdiManager.TabActivated += TabMdiManagerOnTabActivated;
            _tabMdiManager.TabClosing += TabMdiManagerOnTabClosing;
        }

        private void UnsubscribeFromExternalEvents()
        {
            _tabMdiManager.TabActivated -= TabMdiManagerOnTabActivated;
            _tabMdiManager.TabClosing -= TabMdiManagerOnTabClosing;
        }

        public void ShowChildView(IActivationPayload payload)
        {
            if (payload == null)
            {
                throw new ArgumentNullException(nameof(payload));
            }
            // The form is shown and activated before SetPayload, so a reused form receives the new
            // payload after it has become active.
            ModuleChildForm moduleChildForm = GetOrCreateModuleDefinitionForm(payload);
            ShowModuleDefinitionForm(moduleChildForm);
            moduleChildForm.SetPayload(payload);
        }

        public void HideChildViews(Guid typeId)
        {
            foreach (ModuleChildForm moduleChildForm in GetModuleDefinitionForms(typeId))
            {
                CloseModuleDefinitionForm(moduleChildForm);
            }
        }
        public void HideChildViews()
        {
            foreach (ModuleChildForm moduleChildForm in GetModuleDefinitionForms())
            {
                CloseModuleDefinitionForm(moduleChildForm);
            }
        }

        /// <summary>
        /// True while the Control key is held: the masked value is nonzero only then, and
        /// Convert.ToBoolean maps nonzero to true.
        /// </summary>
        public bool UseNewChildView => Convert.ToBoolean((Control.ModifierKeys & Keys.Control), CultureInfo.InvariantCulture);

        public bool ContainsChildView(IFrameworkItem item)
        {
            // Requires both the activation type and the TypeId to match, so an open form for the
            // same item under another activation type does not count.
            return _mdiParent.MdiChildren.OfType<ModuleChildForm>().Any(
                form => (form.ActivationType == item.ActivationType) && (form.FrameworkItem.TypeId == item.TypeId));
        }

        public event EventHandler<ModuleChildViewEventArgs> ModuleChildViewSelected;

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The created form is an MDI child form, which is disposed automatically when the parent form is disposed.")]
        private ModuleChildForm GetOrCreateModuleDefinitionForm(IActivationPayload payload)
        {
            ModuleChildForm foundChildForm = null;

            var item = payload.Item;

            // With ForceNewView set, the search and the closing below are skipped, and a new form
            // is always created.
            if (!payload.ForceNewView)
            {
                // Get all child forms of the same ActivationType.
                var childFormsOfType = _mdiParent.MdiChildren.OfType<ModuleChildForm>().Where(form => (form.FrameworkItem.ActivationType == item.ActivationType)).ToArray();

                // Get the ModuleChildForm that matches item by TypeId, otherwise the active form of the same ActivationType.
                foundChildForm = childFormsOfType.FirstOrDefault(form => (form.FrameworkItem.TypeId == item.TypeId))
                    ?? childFormsOfType.FirstOrDefault(form => (form == _mdiParent.ActiveMdiChild));

                // If no form was found, close the active child form.
                if (foundChildForm == null)
                {
                    // Example: with a form for item X of type A active, a request for item Y of
                    // type B finds no type-B form, so the X form is closed here and a new form is
                    // created. A request for item Z of type A would instead reuse the active X
                    // form. When no child is active, nothing is closed.
                    SuppressTabActivation = true;
                    _mdiParent.ActiveMdiChild?.Close();
                    SuppressTabActivation = false;
                }
            }

            // If no form was found, create a new form.
            if (foundChildForm == null)
            {
                // The child control is chosen by the activation type; setting MdiParent makes the
                // new form a child of the MDI parent.
                foundChildForm = new ModuleChildForm(new ModuleChildControlFactory().CreateModuleChildControl(item.ActivationType)) { MdiParent = _mdiParent };
            }
            return foundChildForm;
        }

        private IEnumerable<ModuleChildForm> GetModuleDefinitionForms(Guid typeId)
        {
            return _mdiParent.MdiChildren.OfType<ModuleChildForm>().Where(form => (form.FrameworkItem.TypeId == typeId));
        }

        private IEnumerable<ModuleChildForm> GetModuleDefinitionForms(ActivationType activationType)
        {
            return _mdiParent.MdiChildren.OfType<ModuleChildForm>().Where(form => (form.ActivationType == activationType));
        }

        private IEnumerable<ModuleChildForm> GetModuleDefinitionForms()
        {
            return _mdiParent.MdiChildren.OfType<ModuleChildForm>();
        }

        private static void ShowModuleDefinitionForm(Form moduleForm)
        {
            moduleForm.Show();
            moduleForm.Activate();
        }

        private static void CloseModuleDefinitionForm(Form moduleForm)
        {
            moduleForm.Close();
        }

        protected void OnModuleChildViewSelected(ModuleChildViewEventArgs moduleChildViewEventArgs)
        {
            ModuleChildViewSelected?.Invoke(this, moduleChildViewEventArgs);
        }

        /// <summary>
        /// Ignored while SuppressTabActivation is set. Otherwise the activated form is recorded,
        /// which is null for a tab that is not a ModuleChildForm, and its item is reported with
        /// Deactivate false.
        /// </summary>
        private void TabMdiManagerOnTabActivated(object sender, MdiTabEventArgs e)
        {
            if (SuppressTabActivation)
            {
                return;
            }

            _activeModuleChildForm = e.Tab.Form as ModuleChildForm;
            if (_activeModuleChildForm?.FrameworkItem != null)
            {
                var activationPayload = new ActivationPayload(_activeModuleChildForm.FrameworkItem) { Deactivate = false };
                OnModuleChildViewSelected(new ModuleChildViewEventArgs(activationPayload));
            }
        }

        /// <summary>
        /// Only the closing of the tracked active form is reported, with Deactivate true; closing
        /// any other tab leaves the tracked form as it is.
        /// </summary>
        private void TabMdiManagerOnTabClosing(object sender, CancelableMdiTabEventArgs e)
        {
            if (e.Tab.Form != _activeModuleChildForm)
            {
                return;
            }

            if (_activeModuleChildForm?.FrameworkItem != null)
            {
                var activationPayload = new ActivationPayload(_activeModuleChildForm.FrameworkItem) { Deactivate = true };
                OnModuleChildViewSelected(new ModuleChildViewEventArgs(activationPayload));
            }
            _activeModuleChildForm = null;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Detaching stops the tab manager from calling into this component after
                    // disposal.
                    UnsubscribeFromExternalEvents();
                    components?.Dispose();
                    _disposed = true;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Closes all open module child forms that match the activation types specified, and re-opens them afterwards.
        /// </summary>
        public IDisposable CloseAndOpenChildForms([NotNull] IEnumerable<ActivationType> moduleChildFormActivationTypes)
        {
            if (moduleChildFormActivationTypes == null)
            {
                throw new ArgumentNullException(nameof(moduleChildFormActivationTypes));
            }

            // Captured before any form closes, since closing the active form can clear
            // _activeModuleChildForm through TabClosing.
            IFrameworkItem activeFrameworkItem = _activeModuleChildForm?.FrameworkItem;
            var payloads = new List<IActivationPayload>();
            foreach (var activationType in moduleChildFormActivationTypes)
            {
                // ToArray fixes the set of forms, so the items collected below come from exactly
                // the forms closed here.
                var forms = GetModuleDefinitionForms(activationType).ToArray();
                var frameworkItems = forms.Select(x => x.FrameworkItem);
                foreach (var frameworkForm in forms)
                {
                    frameworkForm.Close();
                }

                // The lazy Select runs here, after the forms are closed, and reads each closed
                // form's FrameworkItem. ForceNewView makes ShowChildView create a fresh form for
                // every item instead of reusing one.
                payloads.AddRange(frameworkItems.Select(x => new ActivationPayload(x) { ForceNewView = true }));
            }

            // Nothing is reopened here; the payloads and the previously active item are kept for
            // the Finalizer's action. That action shows forms in the order the types and forms
            // were visited.
            var finalizer = new Finalizer(() =>
            {
                foreach (var payload in payloads)
                {
                    ShowChildView(payload);
                }

                if (activeFrameworkItem != null)
                {
                    // Reactivates the first form found for the previously active item's TypeId;
                    // First throws if no such form exists at that point.
                    GetModuleDefinitionForms(activeFrameworkItem.TypeId).First().Activate();
                }
            });

            return finalizer;
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
