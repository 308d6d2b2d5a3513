/*
 * A user control that lists domain objects in a drop-down combo beside a button that opens the
 * selected object in a child form. The combo's data source follows the view binding source, and
 * AddBinding ties its Value to a property of an owner object so the selection is written back as
 * it changes. Each value change reruns CheckForEmptyCombobox, which sets the editor color, enables
 * or disables the button and toggles the empty-value tooltip. A committed user selection is passed
 * on to subscribers of SelectionChangeCommitted.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.Link
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinToolTip;

    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.Presenters.GuiComponents.Link;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library.ModelViewPresenter;

    /// <summary>
    /// Defines the events accessible from the Link2View panel
    /// </summary>
    public partial class Link2View : BaseView, ILink2View
    {
        #region Static Fields

        /// <summary>
        /// Background for a combo with no value, used both for its null-text appearance and by
        /// CheckForEmptyCombobox.
        /// </summary>
        private static readonly Color NoReferralLinkColor = Color.FromArgb(169, 212, 255);

        #endregion

        #region Fields

        /// <summary>
        /// Backing delegate for the SelectionChangeCommitted event; it is raised only when the
        /// combo commits a user selection.
        /// </summary>
        private EventHandler selectionChangeCommitted;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Delegates to the full constructor with Normal input mode and no binding source.
        /// </summary>
        public Link2View()
            : this(ComponentInputModeType.Normal, null)
        {
        }

        public Link2View(ComponentInputModeType viewInputMode, BindingSource bindingSource)
            : base(viewInputMode, bindingSource)
        {
            this.InitializeComponent();
            
            this.cmbObjectItems.DisplayMember = "Name";
            this.cmbObjectItems.ValueMember = "//";

            this.AddTooltip(this.btnLink2View, Link2ViewResources.TooltipLinkButton);
            // The combo's tooltip is created here, but CheckForEmptyCombobox decides whether it is
            // shown.
            this.AddTooltip(this.cmbObjectItems, Link2ViewResources.TooltipEmptyCombobox);

            this.Presenter = new Link2ViewPresenter(this);
            this.cmbObjectItems.NullTextAppearance.BackColor = NoReferralLinkColor;
            // Needed because ValueChanged has not fired yet, so an initially empty combo must get
            // its empty color, a disabled button and a visible tooltip here.
            this.CheckForEmptyCombobox();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base property so that assigning a binding source also makes it the combo's
        /// data source; the null check skips that step if the combo has not been created yet.
        /// </summary>
        public new BindingSource ViewBindingSource
        {
            get
            {
                return base.ViewBindingSource;
            }
            set
            {
                base.ViewBindingSource = value;
                if (this.cmbObjectItems != null)
                {
                    this.cmbObjectItems.DataSource = value;
                }
            }
        }

        /// <summary>
        /// Returns the display text of the selected item, or an empty string when nothing is
        /// selected.
        /// </summary>
        public string DisplayText
        {
            get
            {
                if (this.cmbObjectItems.SelectedItem != null)
                {
                    return this.cmbObjectItems.SelectedItem.DisplayText;
                }

                return string.Empty;
            }
        }

        #endregion

        #region Events

        public event EventHandler SelectionChangeCommitted
        {
            add { this.selectionChangeCommitted += value; }
            remove { this.selectionChangeCommitted -= value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every tooltip set up here shows the Error image with no title and starts in the Default
        /// enabled state.
        /// </summary>
        private void AddTooltip(Control control, string toolTipText)
        {
            UltraToolTipInfo toolTip = this.ultraToolTipManager.GetUltraToolTip(control);
            toolTip.ToolTipText = toolTipText;
            toolTip.ToolTipImage = ToolTipImage.Error;
            toolTip.ToolTipTitle = string.Empty;
            toolTip.Enabled = DefaultableBoolean.Default;
        }

        private void InvokeSelectionChangeCommitted()
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // handler list, even if a subscriber is removed in between.
            EventHandler handler = this.selectionChangeCommitted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void CmbObjectItemsSelectionChangeCommitted(object sender, EventArgs e)
        {
            this.InvokeSelectionChangeCommitted();
        }

        private void CmbObjectItemsValueChanged(object sender, EventArgs e)
        {
            this.CheckForEmptyCombobox();
        }

        private void BtnLink2ObjectClick(object sender, EventArgs e)
        {
            // With no value nothing opens. An MDI parent is preferred and shows the object as a
            // tab; otherwise the top parent view shows it as a child form. If neither exists, the
            // click does nothing. Because the value is cast to DomainObject, the bound items'
            // values must be domain objects.
            if (this.cmbObjectItems.Value != null)
            {
                IMdiParentView mdiParentView = this.MdiParentForm;
                if (mdiParentView != null)
                {
                    mdiParentView.ShowChildTabForm((DomainObject)this.cmbObjectItems.Value);
                }
                else
                {
                    IParentView parentView = this.TopParentView;
                    if (parentView != null)
                    {
                        parentView.ShowChildForm((DomainObject)this.cmbObjectItems.Value);
                    }
                }
            }
        }

        /// <summary>
        /// They could be other Views that use Link2View control, such as LinkedReferencesView.
        /// So, this View does not add any explicated binding configuration.
        /// It is added simple DataBind system between the UI control and owner referral
        /// </summary>
        /// <param name="dataSource">Reference to the model or subpropery stored by the control</param>
        /// <param name="dataMember">The method get or set property from the dataSource</param>
        public void AddBinding(object dataSource, string dataMember)
        {
            // Formatting is enabled, and OnPropertyChanged writes the selection back to the owner
            // as soon as Value changes rather than on validation.
            this.cmbObjectItems.DataBindings.Add("Value", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public void ReadValue()
        {
            // Reads only the first binding, so AddBinding must have been called before this.
            this.cmbObjectItems.DataBindings[0].ReadValue();
        }

        private void CheckForEmptyCombobox()
        {
            // An empty combo gets the no-referral color, a disabled link button and its tooltip
            // enabled; a filled one gets the window color back, an enabled button and no tooltip.
            if (this.cmbObjectItems.Value == null)
            {
                this.cmbObjectItems.Appearance.BackColor = Link2View.NoReferralLinkColor;
                this.btnLink2View.Enabled = false;
                this.ultraToolTipManager.GetUltraToolTip(this.cmbObjectItems).Enabled = DefaultableBoolean.True;
            }
            else
            {
                // By default, the Editor has the OS color
                this.cmbObjectItems.Appearance.BackColor = SystemColors.Window;
                this.btnLink2View.Enabled = true;
                this.ultraToolTipManager.GetUltraToolTip(this.cmbObjectItems).Enabled = DefaultableBoolean.False;
            }
        }

        #endregion
    }
}
