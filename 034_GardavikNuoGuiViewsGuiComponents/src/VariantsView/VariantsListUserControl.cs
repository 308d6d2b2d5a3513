/*
 * Offers a drop-down for choosing a variant other than the project's current one. The list always
 * begins with a placeholder named "-" with ID -1. SetVariants fills the rest of the list from a
 * collection, skipping CurrentProjectVersion.CurrentVariant, and subscribes to that collection's
 * CollectionChanged event so that adds, removes and resets rebuild the list. After each rebuild
 * the placeholder is selected. When a collection is set but yields no other variant, the combo box
 * is disabled and SelectedVariant returns the placeholder. Changes in the combo box are re-raised
 * through the public ValueChanged event.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.VariantsView;
using Gardavik.NuoGui.Views.GuiComponents.Properties;

namespace Gardavik.NuoGui.Views.GuiComponents.VariantsView
{
    // This class can be user as a generic variants selection combobox since it holds IVariantsListView.
    // When there is only one variant in the project, this class shows the current / undefined values in its combobox box.

    public class VariantsListUserControl : UserControlBase, IVariantsListView
    {
        private const string DisplayMemberComboBox = "Name";

        /// <summary>
        /// The project manager is resolved on every read, so the value reflects the project version
        /// current at that moment.
        /// </summary>
        private Gardavik.NuoGui.DomainModel.ProjectManagementModel.ProjectVersion CurrentProjectVersion =>
            ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;

        /// <summary>
        /// A single placeholder instance exists per control. DetermineVariantIndex finds it by
        /// reference.
        /// </summary>
        private Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant UndefinedVariant { get; } =
            new Variant("-") { ID = -1 };

        private IAssociationCollection<Variant> _variants;

        /// <summary>
        /// The combo box shows _listItems through _bindingSourceVariants, so Clear and Add on this
        /// list update the drop-down directly.
        /// </summary>
        private readonly BindingList<Variant> _listItems = new BindingList<Variant>();
        private readonly BindingSource _bindingSourceVariants = new BindingSource();

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboBoxVariants;

        /// <summary>
        /// While enabled, this returns the selected list object, which may be the placeholder
        /// itself. While disabled, it returns the placeholder whatever is selected.
        /// </summary>
        public Variant SelectedVariant => comboBoxVariants.Enabled
            ? (Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant) comboBoxVariants.SelectedItem.ListObject
            : UndefinedVariant;

        public event EventHandler ValueChanged;

        public VariantsListUserControl()
        {
            InitializeComponent();

            if (OperationInfoBase.IsInDesignMode == false)
            {
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                // SetBindings runs before InitView, so the combo box already has its data source
                // and placeholder when the presenter starts working with the view.
                Presenter = new VariantsListPresenter(this, eventAggregator, CurrentProjectVersion);
                SetBindings();
                Presenter.InitView();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing is only needed if a collection was ever set.
                if (_variants != null)
                {
                    UnsubscribeFromExternalEvents();
                }
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The handler is detached from the old collection before the field is replaced. For
        /// example, after SetVariants(A) followed by SetVariants(B), only B's changes trigger
        /// rebuilds. Passing null leaves just the placeholder and subscribes to nothing.
        /// </summary>
        public void SetVariants(IAssociationCollection<Variant> variants)
        {
            if (_variants != null)
            {
                UnsubscribeFromExternalEvents();
            }

            _variants = variants;
            ResetListItems();

            if (_variants != null)
            {
                SubscribeToExternalEvents();
            }
        }

        /// <summary>
        /// Move leaves the list as it is, so after a move the combo order can differ from the
        /// collection. Replace and any other action throws.
        /// </summary>
        private void VariantsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    ResetListItems();
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        private void ComboBoxVariantsValueChanged(object sender, EventArgs e)
        {
            OnValueChanged(sender, e);
        }

        private void OnValueChanged(object sender, EventArgs eventArgs)
        {
            ValueChanged?.Invoke(sender, eventArgs);
        }

        private void SetBindings()
        {
            AddSpecialListItems();

            _bindingSourceVariants.DataSource = _listItems;
            comboBoxVariants.DataSource = _bindingSourceVariants;
            comboBoxVariants.DisplayMember = DisplayMemberComboBox;
        }

        private void ResetListItems()
        {
            // Clearing and then re-adding the placeholder keeps it at index 0 after every rebuild.
            _listItems.Clear();
            AddSpecialListItems();

            if (_variants != null)
            {
                // Enabled is only changed when a collection is set. With variants {A (current),
                // B}, the list becomes [-, B] and the box is enabled. With only {A}, the list is
                // [-] and the box is disabled.
                comboBoxVariants.Enabled = AddListItems(_variants);
            }

            // The placeholder is always selected after a rebuild, so any earlier selection is
            // lost.
            comboBoxVariants.SelectedIndex = DetermineVariantIndex(UndefinedVariant);
        }

        private void AddSpecialListItems()
        {
            _listItems.Add(UndefinedVariant);
        }

        /// <summary>
        /// Returns true if at least one variant other than the project's current variant was added
        /// to the list.
        /// </summary>
        private bool AddListItems(IEnumerable<Variant> variants)
        {
            bool result = false;

            foreach (var variant in variants)
            {
                if (CurrentProjectVersion.CurrentVariant != variant)
                {
                    _listItems.Add(variant);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Compares each item's ListObject with the given variant and returns the first matching
        /// index, or -1 when none matches.
        /// </summary>
        private int DetermineVariantIndex(Variant variant)
        {
            int result = -1;

            for (int index = 0; index < comboBoxVariants.Items.Count; index++)
            {
                if (comboBoxVariants.Items[index].ListObject == variant)
                {
                    result = index;
                    break;
                }
            }

            return result;
        }

        private void UnsubscribeFromExternalEvents()
        {
            _variants.CollectionChanged -= VariantsOnCollectionChanged;
        }

        private void SubscribeToExternalEvents()
        {
            _variants.CollectionChanged += VariantsOnCollectionChanged;
        }
        /// <summary>
        /// DropDownList restricts the user to the listed items. The combo box's ValueChanged event
        /// is wired here to feed the public ValueChanged event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariantsListUserControl));
            this.comboBoxVariants = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxVariants)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxVariants
            // 
            resources.ApplyResources(this.comboBoxVariants, "comboBoxVariants");
            this.comboBoxVariants.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboBoxVariants.Name = "comboBoxVariants";
            this.comboBoxVariants.ValueChanged += new System.EventHandler(this.ComboBoxVariantsValueChanged);
            // 
            // VariantsListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxVariants);
            this.Name = "VariantsListUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxVariants)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
