/*
 * Shows a collection of variants in a drop-down list and passes the user's choice to a presenter
 * that the control creates itself. Outside design mode, the constructor resolves its services,
 * builds the presenter, binds the combo box to a local BindingList and only then calls InitView.
 * SetVariants swaps the source collection, moves the CollectionChanged subscription to the new
 * collection and rebuilds the local list, whose adds and removes then follow the source. The
 * presenter sets the selection through SetCurrentVariant, and a choice the user commits goes back
 * through ChangeCurrentVariant.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;

namespace Gardavik.NuoGui.Views.GuiComponents.VariantsView
{
    public partial class VariantActivationUserControl :
        // Views
        Gardavik.Elements.Views.Mvp.UserControlBase,
        Presenters.GuiComponents.VariantsView.IVariantActivationView

    {
        /// <summary>
        /// Source collection supplied through SetVariants. While it is non-null this control is
        /// subscribed to its CollectionChanged event, so it must be unsubscribed before it is
        /// replaced or the control is disposed.
        /// </summary>
        private IAssociationCollection<Variant> _variants;
        /// <summary>
        /// Local mirror of _variants that the combo box actually binds to, kept in step by the
        /// collection-change handler.
        /// </summary>
        private readonly BindingList<Variant> _listItems = new BindingList<Variant>();

        #region constructor

        public VariantActivationUserControl()
        {
            InitializeComponent();

            // In the designer no services are resolved and no presenter is created, so everything
            // below is skipped.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var variantManager = ServiceLocator.Container.Resolve<Gardavik.Elements.Operations.VariantManager>();
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();

                base.Presenter = new Presenters.GuiComponents.VariantsView.VariantActivationPresenter(this, eventAggregator, variantManager, projectManager.CurrentProjectVersion);
                // Binding and the enabled check run before InitView, so the combo box is already
                // attached to _listItems when the presenter first initializes the view.
                SetBindings();

                CheckVariantsComboBoxEnabled();

                base.Presenter.InitView();
            }
        }

        #endregion constructor

        /// <summary>
        /// Hides the base property to expose the concrete presenter type; the cast relies on the
        /// constructor having assigned a VariantActivationPresenter.
        /// </summary>
        private new Presenters.GuiComponents.VariantsView.VariantActivationPresenter Presenter
        {
            get { return (Presenters.GuiComponents.VariantsView.VariantActivationPresenter)base.Presenter; }
        }

        #region IVariantActivationView Members

        public void SetVariants(IAssociationCollection<Variant> variants)
        {
            // Detach from the old collection first so that its later changes no longer alter this
            // list.
            if (_variants != null)
            {
                UnsubscribeFromExternalEvents();
            }

            _variants = variants;
            // The list is rebuilt even when the new collection is null, which leaves the combo box
            // empty.
            ResetListItems();

            if (_variants != null)
            {
                SubscribeToExternalEvents();
            }
        }

        public void SetCurrentVariant(Variant variant)
        {
            // Setting the selection in code does not raise SelectionChangeCommitted, so it does
            // not echo back to the presenter.
            comboBoxVariants.SelectedItem = variant;
        }

        #endregion

        #region overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Unsubscribing stops the source collection from keeping a reference to this
                // control's handler.
                if (_variants != null)
                {
                    UnsubscribeFromExternalEvents();
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region private methods

        private void SetBindings()
        {
            bindingSourceVariants.DataSource = _listItems;
        }

        private void SubscribeToExternalEvents()
        {
            _variants.CollectionChanged += VariantsOnCollectionChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            _variants.CollectionChanged -= VariantsOnCollectionChanged;
        }

        private void VariantsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add and Remove are applied item by item, and Reset rebuilds from the source. Move is
            // ignored, so the list keeps its own order. Any other action, such as Replace, throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddListItems(e.NewItems.Cast<Variant>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveListItems(e.OldItems.Cast<Variant>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ResetListItems();
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        private void AddListItems(IEnumerable<Variant> variants)
        {
            foreach (var variant in variants)
            {
                _listItems.Add(variant);
            }
        }

        private void RemoveListItems(IEnumerable<Variant> variants)
        {
            foreach (var variant in variants)
            {
                // BindingList.Remove does nothing for an item that is not in the list, and for a
                // duplicate it removes only the first match.
                _listItems.Remove(variant);
            }
        }

        private void ResetListItems()
        {
            // If the source holds A and B, the list becomes exactly A, B and whatever it held
            // before is discarded; with no source it stays empty.
            _listItems.Clear();

            if (_variants != null)
            {
                AddListItems(_variants);
            }

            CheckVariantsComboBoxEnabled();
        }

        private void ComboBoxVariantsOnSelectionChangeCommitted(object sender, EventArgs e)
        {
            // Raised only when the user commits a choice in the drop-down.
            Presenter.ChangeCurrentVariant((Variant)comboBoxVariants.SelectedItem);
        }

        private void CheckVariantsComboBoxEnabled()
        {
            // The combo box is usable only while the presenter has a current project version; this
            // is checked again after every rebuild.
            comboBoxVariants.Enabled = Presenter.CurrentProjectVersion != null;
        }

        #endregion
    }
}
