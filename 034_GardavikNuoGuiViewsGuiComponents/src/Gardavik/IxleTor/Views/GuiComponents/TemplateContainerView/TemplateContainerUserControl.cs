using System;
using System.Text;
using System.Windows.Forms;
using Gardavik.IxleTor.DomainModel.Library.DomainObject;
using Gardavik.IxleTor.Presenters.GuiComponents.TemplateContainerView;
using Gardavik.IxleTor.Presenters.Library.BaseClasses;
using Gardavik.IxleTor.Views.Library;
using Gardavik.IxleTor.Views.Library.MessageDialog;
using Gardavik.IxleTor.Views.Library.BaseClasses;
using Gardavik.IxleTor.DomainModel.Aspects;
using Gardavik.IxleTor.DomainModel.Components;
using Gardavik.IxleTor.DomainModel.Library.Collections;
using Gardavik.IxleTor.DomainModel.ProjectModel;
using Gardavik.IxleTor.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.IxleTor.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.IxleTor.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.IxleTor.DomainModel.ProjectModel.VentilationModel;
using Gardavik.IxleTor.DomainModel.ProjectModel.EmissionModel;
using Gardavik.IxleTor.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.IxleTor.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.IxleTor.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.IxleTor.Views.GuiComponents.TemplateContainerView
{
    public partial class TemplateContainerUserControl : ViewBindableBase, ITemplateContainerView
    {
        #region Constructor

        /// <summary>
        /// Hosts one ViewComponentBase inside pnlContainer and adds a header to link its aspect to
        /// a template; SetUserControl must run before SetObject, UpdateControls or the header
        /// handlers, which all dereference UserControl.
        /// </summary>
        public TemplateContainerUserControl()
        {
            InitializeComponent();

            // The presenter is made after InitializeComponent, so the header controls exist before
            // it can touch the view.
            ViewPresenter = new TemplateContainerViewPresenter(this);
        }

        #endregion

        #region IViewBindableBase methods

        /// <summary>
        /// The hosted control is released first, while this view's bindings still point at its
        /// binding source.
        /// </summary>
        public override void DeInit()
        {
            UserControl.DeInit();

            base.DeInit();
        }

        /// <summary>
        /// Called on each view refresh; the DataSource of the hosted binding source is assumed to
        /// be an IAspect, otherwise the cast throws.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();

            // Determine if the Aspect uses a template or not.
            bool usesTemplate = ((IAspect)UserControl.ViewBindingSource.DataSource).UsesTemplate;

            // First we perform the update of the whole view.
            UserControl.UpdateView();

            // Saving as a new template is only offered while the aspect holds its own data, and
            // the template picker only works while a template is followed.
            btnSaveAsNewTemplate.Enabled = !usesTemplate;
            cmbTemplate.Enabled = usesTemplate;
            // With an empty template list there is nothing to follow, so the checkbox is disabled
            // instead of letting the user tick it.
            chkFollowTemplate.Enabled = cmbTemplate.Items.Count > 0;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting a non-null control also takes over its binding source, so this view and the
        /// hosted editor bind to the same aspect; setting null leaves the previous
        /// ViewBindingSource in place.
        /// </summary>
        public ViewComponentBase UserControl
        {
            get { return userControl; }
            set
            {
                userControl = value;
                if (userControl != null)
                {
                    ViewBindingSource = UserControl.ViewBindingSource;
                }
            }
        }

        /// <summary>
        /// Null when no control is hosted or its presenter is not a PresenterTemplateBase; callers
        /// such as SetObject and SetUserControl dereference it directly.
        /// </summary>
        private PresenterTemplateBase TemplatePresenter
        {
            get
            {
                if ((UserControl == null) || !(UserControl.ViewPresenter is PresenterTemplateBase))
                {
                    return null;
                }

                return (PresenterTemplateBase)UserControl.ViewPresenter;
            }
        }

        #endregion

        #region ITemplateContainerView methods

        /// <summary>
        /// The object reaches the hosted editor through its template presenter; listeners are
        /// attached before the refresh so the refresh sees them.
        /// </summary>
        public void SetObject(DomainObject obj)
        {
            TemplatePresenter.SetObject(obj);

            AddListeners();

            this.UpdateView();
        }

        public void SetProjectSettings(ProjectSettings settings)
        {
            UserControl.SetProjectSettings(settings);
        }

        /// <summary>
        /// Only one hosted control is allowed per container; a second call throws rather than
        /// replacing it.
        /// </summary>
        public void SetUserControl(ViewComponentBase templateUc)
        {
            if (UserControl != null)
            {
                throw new Exception("UserControl is already set!");
            }

            UserControl = templateUc;

            // The control is docked and initialised only after being parented, so Init runs while
            // it already sits inside the container.
            pnlContainer.Controls.Add(UserControl);
            UserControl.Dock = DockStyle.Fill;
            UserControl.Init();

            // Set up template.
            cmbTemplate.DataSource = TemplatePresenter.GetTemplateList();
            // Template items appear in the combo by their Name property.
            cmbTemplate.DisplayMember = "Name";

            ControlsHelper.AddBindings(chkFollowTemplate, ViewBindingSource, "UsesTemplate");

            // IMPORTANT: Make sure the UsesTemplate binding is added before the TemplateData binding, because the
            //            behavior of the CheckBox is coupled to the setting of the TemplateData. So it is important
            //            to make sure that a possible change in the checkbox is registered before the change
            //            in the TemplateData!!!
            ControlsHelper.AddBindings(cmbTemplate, ViewBindingSource, "TemplateData", true);
        }

        /// <summary>
        /// T must match the aspect type, or the cast of the DataSource fails. The new template
        /// holds a DomainCopy of the current data, so later edits to the aspect do not change the
        /// template.
        /// </summary>
        protected void SaveAsNewTemplate<T>(String name) where T : DomainObject, ILibraryItemUser
        {
            // Get the Aspect from the ViewBindingSource.
            Aspect<T> aspect = (Aspect<T>)UserControl.ViewBindingSource.DataSource;

            // Get the ActualData of the Aspect and place it inside a new duplicated TemplateItem.
            T actualData = aspect.ActualData;

            // Get the list of existing templates.
            IAssociationCollection<TemplateItem<T>> templateList = (IAssociationCollection<TemplateItem<T>>)cmbTemplate.DataSource;

            // Save the actual data of the aspect into a new TemplateItem.
            TemplateItem<T> newTemplateItem = new TemplateItem<T>()
            {
                Colour = System.Drawing.Color.White,
                Data = (T)actualData.DomainCopy(),
                Name = name
            };

            // Add it to the list.
            templateList.Add(newTemplateItem);

            // Set it as the TemplateData on the aspect.
            aspect.TemplateData = newTemplateItem;

            // Make sure the UsesTemplate property is also set to true and the checkbox becomes also enabled.
            aspect.UsesTemplate = true;
            // The checkbox is switched on here directly, because UpdateControls only enables it
            // when the combo already has items.
            chkFollowTemplate.Enabled = true;     

            // Databind the combobox containing the templates and select the new item.
            cmbTemplate.DataBind();
            // Assumes the newly added item ends up last after rebinding; with two existing
            // templates the new one sits at index 2.
            cmbTemplate.SelectedIndex = cmbTemplate.Items.Count - 1;
        }

        #endregion

        #region Event callbacks

        /// <summary>
        /// Nothing happens on cancel or on an empty name.
        /// </summary>
        private void btnSaveAsNewTemplate_Click(object sender, EventArgs e)
        {
            // First ask for the name of the new template.
            NameDialogForm dlg = new NameDialogForm();
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            
            // Now we first need to find out the kind of aspect.
            String dataObjectType = UserControl.ViewBindingSource.DataSource.GetType().FullName;

            String name = dlg.NameValue;
            if (String.IsNullOrEmpty(name))
            {
                return;
            }

            // The aspect type is matched by a substring of its full type name, and the checks run
            // in this order. A type name containing "EmissionDhwData" does not contain
            // "EmissionData", so the two branches do not overlap. An aspect type matching none of
            // these names is ignored without any message.
            if (dataObjectType.Contains("BuildingRequirementsData"))
            {
                SaveAsNewTemplate<BuildingRequirementsData>(name);
            }
            else if (dataObjectType.Contains("BuildingControlData"))
            {
                SaveAsNewTemplate<BuildingControlData>(name);
            }
            else if (dataObjectType.Contains("OrganisationData"))
            {
                SaveAsNewTemplate<OrganisationData>(name);
            }
            else if (dataObjectType.Contains("VentilationData"))
            {
                SaveAsNewTemplate<VentilationData>(name);
            }
            else if (dataObjectType.Contains("EmissionData"))
            {
                SaveAsNewTemplate<EmissionData>(name);
            }
            else if (dataObjectType.Contains("EmissionDhwData"))
            {
                SaveAsNewTemplate<EmissionDhwData>(name);
            }
            else if (dataObjectType.Contains("ArchitecturalData"))
            {
                SaveAsNewTemplate<ArchitecturalData>(name);
            }
            else if (dataObjectType.Contains("RoomRequirementsData"))
            {
                SaveAsNewTemplate<RoomRequirementsData>(name);
            }
        }

        /// <summary>
        /// Only the change from unchecked to checked is checked here; unticking always goes
        /// through.
        /// </summary>
        private void chkFollowTemplate_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!chkFollowTemplate.Checked)
            {
                // The checkbox is unchecked, and will now be checked, check now if the Aspect doesn't contain volatile data already.
                if (!((IAspect)UserControl.ViewBindingSource.DataSource).UsesTemplate)
                {
                    TemplateContainerViewPresenter presenter = (TemplateContainerViewPresenter)ViewPresenter;
                    // Following a template with no templates available is blocked.
                    if (cmbTemplate.Items.Count == 0)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Once the user hides the warning, later ticks skip the dialog; the default
                    // selection of the first template still applies.
                    if (!presenter.HideUseTemplateWarning)
                    {
                        // The Aspect already contains volatile data, show a warning.
                        HideableWarningDialogForm followingTemplateDlg = new HideableWarningDialogForm(TemplateContainerUserControlResources.FollowingTemplate);
                        DialogResult dlgResult = followingTemplateDlg.ShowDialog();
                        if (dlgResult == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // The hide choice only takes effect when the user confirms; cancelling
                            // keeps the warning for next time.
                            if (followingTemplateDlg.HideWarning)
                            {
                                presenter.HideUseTemplateWarning = true;
                            }
                            
                            // Select the first template as default, if nothing is selected yet.
                            if (cmbTemplate.Value == null)
                            {
                                // Safe to index 0 here because the empty-list case returned above.
                                cmbTemplate.SelectedIndex = 0;
                            }                                
                        }
                    }
                    else if (cmbTemplate.Value == null)
                    {
                        // Select the first template as default, if nothing is selected yet.
                        cmbTemplate.SelectedIndex = 0;
                    }
                }
            }
        }

        #endregion
    }
}

namespace Gardavik.IxleTor.Views.GuiComponents.VentilationView
{
    #region Custom Resource Class

    /// <summary>
    /// Namespace tailored Resource class for the UserControls in the Views.GuiComponents.VentilationView namespace
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VentilationUserControlResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VentilationUserControlResources()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardavik.IxleTor.Views.GuiComponents.VentilationView.VentilationUserControlResources", typeof(VentilationUserControlResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Balanced day.
        /// </summary>
        internal static string BalanceDay
        {
            get
            {
                return ResourceManager.GetString("BalanceDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Balanced night.
        /// </summary>
        internal static string BalanceNight
        {
            get
            {
                return ResourceManager.GetString("BalanceNight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Building part.
        /// </summary>
        internal static string BuildingPart
        {
            get
            {
                return ResourceManager.GetString("BuildingPart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Conditional.
        /// </summary>
        internal static string Conditional
        {
            get
            {
                return ResourceManager.GetString("Conditional", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exchange flow rate.
        /// </summary>
        internal static string ExchangeFlowRate
        {
            get
            {
                return ResourceManager.GetString("ExchangeFlowRate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Net supply flow rate day.
        /// </summary>
        internal static string NetSupplyFlowRateDay
        {
            get
            {
                return ResourceManager.GetString("NetSupplyFlowRateDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Net supply flow rate night.
        /// </summary>
        internal static string NetSupplyFlowRateNight
        {
            get
            {
                return ResourceManager.GetString("NetSupplyFlowRateNight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Other side.
        /// </summary>
        internal static string OtherSide
        {
            get
            {
                return ResourceManager.GetString("OtherSide", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Outside air.
        /// </summary>
        internal static string OutsideAir
        {
            get
            {
                return ResourceManager.GetString("OutsideAir", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Return day.
        /// </summary>
        internal static string ReturnDay
        {
            get
            {
                return ResourceManager.GetString("ReturnDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Return night.
        /// </summary>
        internal static string ReturnNight
        {
            get
            {
                return ResourceManager.GetString("ReturnNight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Supply.
        /// </summary>
        internal static string Supply
        {
            get
            {
                return ResourceManager.GetString("Supply", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Supply day.
        /// </summary>
        internal static string SupplyDay
        {
            get
            {
                return ResourceManager.GetString("SupplyDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Supply night.
        /// </summary>
        internal static string SupplyNight
        {
            get
            {
                return ResourceManager.GetString("SupplyNight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to - - - Invalid supply source - - -.
        /// </summary>
        internal static string SupplySourceValidation
        {
            get
            {
                return ResourceManager.GetString("SupplySourceValidation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Surface.
        /// </summary>
        internal static string Surface
        {
            get
            {
                return ResourceManager.GetString("Surface", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ventilation.
        /// </summary>
        internal static string VentilationUserControl_Ventilation
        {
            get
            {
                return ResourceManager.GetString("VentilationUserControl_Ventilation", resourceCulture);
            }
        }
    }

    #endregion
}
