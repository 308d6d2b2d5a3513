/*
 * Hosts the central library editor: a navigation bar on the left, a template list and one editing
 * control on the right, and a File menu to save or close. When the form loads, the central library
 * is opened if it is not open yet, and handlers are subscribed to the navigation bar, the template
 * list and two aggregator events. A requested domain type is then mapped to a user control, which
 * is built by reflection and placed in the panel in place of the previous one. Selected library
 * items can be copied into the current project version inside one undo step, and closing asks
 * whether unsaved library changes should be saved, discarded or kept open.
 */
namespace Gardavik.NuoGui.Views.GuiCentralLibraries
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    using log4net;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DataAccess.Helpers;
    using Gardavik.NuoGui.DomainModel.Components;
    using Gardavik.NuoGui.DomainModel.GeneralModel;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Presenters.Library.Navigation;
    using Gardavik.NuoGui.Views.GuiComponents.AirHandlingView;
    using Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView;
    using Gardavik.NuoGui.Views.GuiComponents.AspectsOperations;
    using Gardavik.NuoGui.Views.GuiComponents.BuildingControlView;
    using Gardavik.NuoGui.Views.GuiComponents.BuildingRequirementsView;
    using Gardavik.NuoGui.Views.GuiComponents.ConstructionView;
    using Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView;
    using Gardavik.NuoGui.Views.GuiComponents.DistributionView;
    using Gardavik.NuoGui.Views.GuiComponents.EmissionDhwView;
    using Gardavik.NuoGui.Views.GuiComponents.EmissionView;
    using Gardavik.NuoGui.Views.GuiComponents.GenerationView;
    using Gardavik.NuoGui.Views.GuiComponents.IhgView;
    using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.Views.GuiComponents.MaterialView;
    using Gardavik.NuoGui.Views.GuiComponents.OrganizationView;
    using Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView;
    using Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView;
    using Gardavik.NuoGui.Views.GuiComponents.SolarCollectorView;
    using Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView;
    using Gardavik.NuoGui.Views.GuiComponents.VentilationView;
    using Gardavik.NuoGui.Views.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library.EventArguments;
    using Gardavik.NuoGui.Views.Library.List;
    using Gardavik.NuoGui.Views.Library.MdiChild;

    /// <summary>
    /// Acts as the parent view for the controls it hosts. It keeps at most one child control at a
    /// time in pnlUserControl.
    /// </summary>
    public class MainForm : Form, IParentView
    {
        #region Static Fields

        /// <summary>
        /// Shared logger used by Init to report to the user why the central library could not be
        /// opened.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MainForm));

        #endregion

        #region Fields

        /// <summary>
        /// Domain type passed to the constructor. If it is set, OnLoad opens the matching control
        /// directly. If it is null, the first navigation item is opened through HandleFirstItem
        /// instead.
        /// </summary>
        private readonly Type _type;
        /// <summary>
        /// Resolved only outside design mode, so it stays null in the designer. RestoreUserSettings
        /// and SaveUserSettings read it without a null check.
        /// </summary>
        private readonly UserSettings _userSettings;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private Gardavik.NuoGui.Views.Library.List.TemplateListUserControl UctrlTemplateList;
        private System.Windows.Forms.Panel pnlUserControl;
        private NavigationBarLibraryUserControl UctrlNavigationBar;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter2;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The type argument may be null. InitializeComponent runs first so that every control
        /// field exists before OnLoad and Init use them.
        /// </summary>
        public MainForm(Type type)
        {
            InitializeComponent();
            _type = type;
            if (!OperationInfoBase.IsInDesignMode)
            {
                _userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The control now shown in pnlUserControl. It is set by the three Show methods.
        /// RemoveUserControl disposes it and resets it to null, so that method must run before a
        /// new control is assigned.
        /// </summary>
        private UserControl UserControl { get; set; }

        /// <summary>
        /// Reached through ProjectManager on every access. AddNewNamedObject needs CentralLibrary
        /// to be non-null when it reads this property.
        /// </summary>
        private Templates Templates
        {
            get
            {
                return CentralLibrary.Templates;
            }
        }

        /// <summary>
        /// This property and the service properties below resolve from the container on every
        /// access instead of caching the instance, so they always return whatever instance the
        /// container currently holds.
        /// </summary>
        private IProjectManager ProjectManager
        {
            get
            {
                return ServiceLocator.Container.Resolve<IProjectManager>();
            }
        }

        private IModelManager ModelManager
        {
            get
            {
                return ServiceLocator.Container.Resolve<IModelManager>();
            }
        }

        /// <summary>
        /// Null until the central library has been opened. OnLoad, OnClosing and Init test this
        /// property to decide whether there is anything to show or save.
        /// </summary>
        private CentralLibrary CentralLibrary
        {
            get
            {
                return ProjectManager.CentralLibrary;
            }
        }

        private EventAggregator EventAggregator
        {
            get
            {
                return ServiceLocator.Container.Resolve<EventAggregator>();
            }
        }

        private OperationInfoBase OperationInfo
        {
            get
            {
                return ServiceLocator.Container.Resolve<OperationInfoBase>();
            }
        }

        private UndoRedoArea UndoRedoArea
        {
            get
            {
                return ServiceLocator.Container.Resolve<UndoRedoArea>();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Init may close the form when the library fails to open, so the CentralLibrary check that
        /// follows stops any further setup in that case. When a type was given, its control is
        /// shown, the exchange button is enabled and the profile entry is hidden in the navigation
        /// bar.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.Init();

            if (ProjectManager.CentralLibrary != null)
            {
                if (_type != null)
                {
                    this.ShowChildForm(_type);
                    this.UctrlTemplateList.ShowExchangeButton = true;
                    this.UctrlNavigationBar.ProfileIsVisible(false);
                }
                else
                {
                    this.UctrlTemplateList.ShowExchangeButton = false;
                }
            }
        }

        /// <summary>
        /// Setting e.Cancel after base.OnClosing decides whether the form really closes.
        /// HandleCentralLibraryChanges returns false when the user cancels the save prompt or the
        /// save is refused, and that keeps the form open. It runs inside the non-responsive mode
        /// scope.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (ProjectManager.CentralLibrary != null)
            {
                using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                {
                    e.Cancel = !this.HandleCentralLibraryChanges();
                }
            }
        }

        /// <summary>
        /// Once the form is closed, the current child control is taken down. This also stores the
        /// list width through SaveUserSettings before the control is disposed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            this.RemoveUserControl();
        }

        #region Helping methods

        /// <summary>
        /// The handlers added in SubscribeToExternalEvents are removed here. Without this, the
        /// aggregator subscriptions would keep calling into a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UnsubscribeFromExternalEvents();
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the central library when it is not loaded yet. If that fails, the error is
        /// reported, Close is called and setup stops, so no event handler is subscribed. Two catch
        /// blocks are used: a DiagnosticException is passed to NotifyUser as is, and any other
        /// exception is reported under the CentralLibraryCouldNotBeOpened key.
        /// </summary>
        private void Init()
        {
            this.menuStrip1.Hide();
            this.Text = MainFormResources.CentralLibrary;
            menuStrip1.Visible = true;

            if (ProjectManager.CentralLibrary == null)
            {
                try
                {
                    ModelManager.OpenCentralLibrary();
                }
                catch (DiagnosticException diagnosticException)
                {
                    Logger.NotifyUser(diagnosticException);
                    this.Close();
                    return;
                }
                catch (Exception ex)
                {
                    Logger.NotifyUser(ErrorKey.CentralLibraryCouldNotBeOpened, ex);
                    this.Close();
                    return;
                }
            }

            // Overrides the designer value of true, so the list is not editable inside the central
            // library form.
            this.UctrlTemplateList.Editable = false;

            // Subscribe to the external events
            this.SubscribeToExternalEvents();

            // Init the ucNavigationBarLibraryUserControl1 after external event have been subscribed
            this.UctrlNavigationBar.HandleFirstItem();
        }

        /// <summary>
        /// Does nothing if no control is shown. Otherwise the list width is saved first, while
        /// UserControl still refers to the old control. DeInit is then called only for ViewBase
        /// controls, and the control is removed from the panel, disposed and forgotten.
        /// </summary>
        private void RemoveUserControl()
        {
            // Remove the last UserControl
            if (this.UserControl != null)
            {
                // Save some user settings
                this.SaveUserSettings();

                (this.UserControl as ViewBase)?.DeInit();

                this.pnlUserControl.Controls.Remove(this.UserControl);
                this.UserControl.Dispose();
                this.UserControl = null;
            }
        }

        /// <summary>
        /// Raised by the navigation bar, including during HandleFirstItem in Init. The item's
        /// ObjectType is routed through the same dispatch as the other requests.
        /// </summary>
        private void UctrlNavigationBarShowForm(object sender, ShowFormEventArgs e)
        {
            this.ShowChildForm(e.ItemInfo.ObjectType);
        }

        /// <summary>
        /// Deletes the requested objects through RemoveItemHelper. When some objects cannot be
        /// removed, it lists them in an error box. The three flags below let the list go ahead with
        /// its own deletion without its custom delete step or its standard message.
        /// </summary>
        private void TemplateListOnItemsDeleteRequested(object sender, ItemDeleteEventArgs e)
        {
            IList<object> notDeletedObjects;
            if (!new RemoveItemHelper(true).TryDeleteObjects(e.Objects, out notDeletedObjects))
            {
                this.ShowNotDeletedTemplatesMessage(notDeletedObjects);
            }

            // Our own messages and processing are used instead.
            e.DeleteCanceled = false;
            // Together with DeleteCanceled being false, this keeps the list from running its own
            // delete logic after RemoveItemHelper has already done the work.
            e.CancelCustomDelete = false;
            e.SuppressMessage = true;
        }

        /// <summary>
        /// Handler for the aggregator ExchangeRequestEvent. Unlike the list button path, which uses
        /// OfType, Cast throws if any object in the event is not a DomainObject.
        /// </summary>
        private void ExchangeRequestEventHandler(ObjectsEventArgs objectsEventArgs)
        {
            var selectedDomainObjects = objectsEventArgs.Objects.Cast<DomainObject>().ToArray();
            this.ExportDataFromCentralLibraryToProject(selectedDomainObjects);
        }

        /// <summary>
        /// Handler for LaunchCentralLibraryItemEvent. A null item is ignored. ProxyAwareType is
        /// used so that ShowChildForm can compare the item against the real domain types, and the
        /// item itself becomes the object to select.
        /// </summary>
        private void LaunchCentralLibraryItemEventHandler(DomainObject currentLibraryItem)
        {
            if (currentLibraryItem != null)
            {
                this.ShowChildForm(currentLibraryItem.ProxyAwareType, currentLibraryItem);
            }
        }

        /// <summary>
        /// Handler for the list's export button. Selected rows that are not DomainObjects are
        /// dropped silently by OfType, so the export may cover fewer items than were selected.
        /// </summary>
        private void TemplateListExportDataFromCentralLibraryToProjectRequested(object sender, EventArgs e)
        {
            var selectedDomainObjects =
                this.UctrlTemplateList.GetSelectedObjects().OfType<DomainObject>().ToArray();
            this.ExportDataFromCentralLibraryToProject(selectedDomainObjects);
        }

        /// <summary>
        /// An empty selection does nothing and shows no message. Otherwise each object is copied
        /// into the current project version inside one undo step, and the step is committed only
        /// after every copy has succeeded. The confirmation text depends on the count: with 1 item
        /// the fixed singular text is shown, and with 3 items the count 3 is formatted into
        /// ItemsCopiedToProjectFormat.
        /// </summary>
        private void ExportDataFromCentralLibraryToProject(DomainObject[] selectedDomainObjects)
        {
            if (selectedDomainObjects.Any())
            {
                string message = String.Format(
                    CultureInfo.CurrentCulture,
                    MainFormResources.ImportItemsFromLibraryFormat,
                    selectedDomainObjects.Length);

                // The same count is formatted into the undo step's description. If a copy throws,
                // Commit is skipped and the using block disposes the open step.
                using (this.UndoRedoArea.Start(message))
                {
                    // Copy items to the project.
                    foreach (var domainObject in selectedDomainObjects)
                    {
                        domainObject.CopyToObjectContainer(ProjectManager.CurrentProjectVersion, false);
                    }

                    this.UndoRedoArea.Commit();
                }

                // Let the user know that the items were copied to the project.
                message = selectedDomainObjects.Length == 1
                              ? MainFormResources.OneItemCopiedToProject
                              : String.Format(
                                  CultureInfo.CurrentCulture,
                                  MainFormResources.ItemsCopiedToProjectFormat,
                                  selectedDomainObjects.Length);
                MessageBox.Show(this, message);
            }
        }

        /// <summary>
        /// Builds the message from the fixed "still in use" text and adds each object that was not
        /// deleted on its own line, using the object's ToString. When the form lays out right to
        /// left, RTL reading and right alignment are added.
        /// </summary>
        private void ShowNotDeletedTemplatesMessage(IEnumerable<object> notDeletedObjects)
        {
            var builder = new StringBuilder(MainFormResources.MainForm_ShowNotDeletedTemplatesMessage_CannotDeleteObjectsBecauseStillInUse);

            foreach (object notDeletedObject in notDeletedObjects)
            {
                builder.AppendLine().Append(notDeletedObject);
            }

            MessageBox.Show(
                this,
                builder.ToString(),
                MainFormResources.MainForm_ShowNotDeletedTemplatesMessage_CannotDeleteObjects,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1,
                this.RightToLeft == RightToLeft.Yes ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0);
        }

        /// <summary>
        /// Maps a domain type or its Data type to a control. Most library items get a typed
        /// operations control, and Organisation and Ventilation get the aspects operations control.
        /// Room requirements, architectural, emission, building and profile types get a list-bound
        /// view. A type that matches no branch shows nothing and leaves the current control in
        /// place.
        /// </summary>
        private void ShowChildForm(Type type, DomainObject objectCurrent = null)
        {
            // Material is tested with a separate if rather than as part of the chain. Because a
            // Material type matches none of the later tests, only the material control is created.
            if ((type == typeof(Material)) || (type == typeof(MaterialData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(MaterialOperationsUserControl), objectCurrent);
            }

            if ((type == typeof(Construction)) || (type == typeof(ConstructionData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(ConstructionOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(IhgPersons)) || (type == typeof(IhgPersonsData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(IhgPersonsOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(IhgEquipment)) || (type == typeof(IhgEquipmentData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(IhgEquipmentOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(IhgLighting)) || (type == typeof(IhgLightingData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(IhgLightingOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(OperationModeSchedule)) || (type == typeof(ScheduleData<OperationMode>)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(TimeScheduleOperationModeOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(FractionSchedule)) || (type == typeof(ScheduleData<Fraction>)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(TimeSchedulePercentageOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(StateSchedule)) || (type == typeof(ScheduleData<bool>)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(TimeScheduleStateOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(PhotoVoltaicOnly)) || (type == typeof(PhotoVoltaicOnlyData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(PhotoVoltaicOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(SolarCollector)) || (type == typeof(SolarCollectorData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(SolarCollectorOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(Generation)) || (type == typeof(GenerationData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(GenerationOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(DistributionNet)) || (type == typeof(DistributionNetData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(DistributionOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(DistributionDhw)) || (type == typeof(DistributionDhwData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(DistributionDhwOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(Ahu)) || (type == typeof(AhuData)))
            {
                this.ShowLibraryItemsOperationsUserControl(typeof(AirHandlingOperationsUserControl), objectCurrent);
            }
            else if ((type == typeof(RoomRequirementsTemplate)) || (type == typeof(RoomRequirementsData)))
            {
                // The list-bound views are always given the Data type as ObjectType, even when the
                // template type was requested. ShowUserControl passes that ObjectType to the
                // template list, and AddNewNamedObject later relies on it.
                this.ShowUserControl(
                    new ItemInfo(
                        typeof(RoomRequirementsUserControl),
                        typeof(RoomRequirementsData),
                        objectCurrent));
            }
            else if ((type == typeof(OrganizationTemplate)) || (type == typeof(OrganisationData)))
            {
                // The id string and the localized title are passed to the aspects control through
                // UserControlInformation, together with the type that was requested.
                this.ShowAspectsOperationsUserControl(
                    "Organisation",
                    MainFormResources.Organization,
                    typeof(OrganizationUserControl),
                    type,
                    objectCurrent);
            }
            else if ((type == typeof(ArchitecturalTemplate)) || (type == typeof(ArchitecturalData)))
            {
                this.ShowUserControl(
                    new ItemInfo(
                        typeof(ArchitecturalUserControl),
                        typeof(ArchitecturalData),
                        objectCurrent));
            }
            else if ((type == typeof(VentilationTemplate)) || (type == typeof(VentilationData)))
            {
                this.ShowAspectsOperationsUserControl(
                    "Ventilation",
                    MainFormResources.Ventilation,
                    typeof(VentilationUserControl),
                    type,
                    objectCurrent);
            }
            else if ((type == typeof(EmissionTemplate)) || (type == typeof(EmissionData)))
            {
                this.ShowUserControl(
                    new ItemInfo(
                        typeof(EmissionUserControl),
                        typeof(EmissionData),
                        objectCurrent));
            }
            else if ((type == typeof(EmissionDhwTemplate)) || (type == typeof(EmissionDhwData)))
            {
                this.ShowUserControl(
                    new ItemInfo(
                        typeof(EmissionDhwUserControl),
                        typeof(EmissionDhwData),
                        objectCurrent));
            }
            else if ((type == typeof(BuildingRequirementsTemplate)) || (type == typeof(BuildingRequirementsData)))
            {
                this.ShowUserControl(
                    new ItemInfo(
                        typeof(BuildingRequirementsUserControl),
                        typeof(BuildingRequirementsData),
                        objectCurrent));
            }
            else if ((type == typeof(BuildingControlTemplate)) || (type == typeof(BuildingControlData)))
            {
                this.ShowUserControl(
                    new ItemInfo(
                        typeof(BuildingControlUserControl),
                        typeof(BuildingControlData),
                        objectCurrent));
            }
            else if (type == typeof(CentralLibrariesSelection))
            {
                // The profile view is always opened with no current object, so no row is
                // preselected in the list.
                this.ShowUserControl(
                    new ItemInfo(
                        typeof(ProfileUserControl),
                        typeof(CentralLibrariesSelection),
                        null));
            }
        }

        /// <summary>
        /// Marks the navigation item first, then replaces the previous control. If the new control
        /// is a ViewBase, the template list is shown, its width restored and the view initialised.
        /// A ViewBindableBase is also bound to the list, and when a current object is given, the
        /// list moves to the row whose ID matches it.
        /// </summary>
        private void ShowUserControl(ItemInfo itemInfo)
        {
            // Enable the item in the navigation bar
            this.UctrlNavigationBar.SetActiveItem(itemInfo.UserControlType, itemInfo.ObjectCurrent);

            this.RemoveUserControl();

            this.UserControl = this.CreateUserControlByType(itemInfo.UserControlType);

            if (this.UserControl == null)
            {
                // Thrown when CreateUserControlByType finds none of the three supported
                // constructors, or when the created object is not a UserControl. The old control
                // has already been removed by then.
                throw new Exception(
                    string.Format(
                        "Can't find user control '{0}'! Make sure it exist and the constructor accepts one argument of type 'ViewInputMode'!",
                        itemInfo.UserControlType));
            }

            // The control must be in the panel before Init and UpdateView run. Init itself runs
            // inside the non-responsive mode scope.
            this.pnlUserControl.Controls.Add(this.UserControl);

            var viewModelBase = this.UserControl as ViewBase;
            if (viewModelBase != null)
            {
                this.ultraSplitter2.Visible = true;
                this.UctrlTemplateList.Visible = true;

                // This ObjectType is what TemplateListNewItemRequested passes to
                // AddNewNamedObject, so it decides which template collection receives a new item.
                this.UctrlTemplateList.ObjectType = itemInfo.ObjectType;

                // Restore some user settings
                this.RestoreUserSettings();

                // Do some preparation activities
                using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                {
                    viewModelBase.Init();
                }

                var viewModel = viewModelBase as ViewBindableBase;

                if (viewModel != null)
                {
                    // Set up list.
                    viewModel.MainListUserControl = this.UctrlTemplateList;
                    BindingSource bindingSource = viewModel.ViewBindingSource;
                    // The list shares the view's BindingSource, so moving the position here also
                    // changes the item the view edits.
                    this.UctrlTemplateList.SetBinding(bindingSource, string.Empty);

                    // Only when an item is selected we can set the position..
                    if (itemInfo.ObjectCurrent != null)
                    {
                        // Find searches the binding source for an ID property equal to the current
                        // object's ID and returns its index, which becomes the selected position.
                        bindingSource.Position = bindingSource.Find("ID", itemInfo.ObjectCurrent.ID);
                    }

                    // Set up view.
                    viewModel.UpdateView();
                }
            }
        }

        /// <summary>
        /// Used for library item types. The template list and its splitter are hidden because these
        /// controls show their own list. If a current object is given, it is cast to the item type
        /// of the created control and made the active, selected item. The cast throws if the
        /// object's runtime type does not match that control.
        /// </summary>
        private void ShowLibraryItemsOperationsUserControl(
            Type userControlType, DomainObject objectCurrent)
        {
            // Enable the item in the navigation bar
            this.UctrlNavigationBar.SetActiveItem(userControlType, objectCurrent);

            this.RemoveUserControl();

            this.UserControl = this.CreateUserControlByType(userControlType);

            if (this.UserControl == null)
            {
                throw new Exception(
                    string.Format(
                        "Can't find user control '{0}'! Make sure it exist and the constructor accepts one argument of type 'ViewInputMode'!",
                        userControlType));
            }

            // Show the operation user controls.
            this.UctrlTemplateList.Visible = false;
            this.ultraSplitter2.Visible = false;

            this.pnlUserControl.Controls.Add(this.UserControl);

            // With no current object the control keeps whatever selection it sets up by itself.
            if (objectCurrent != null)
            {
                if (this.UserControl is MaterialOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<Material>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((Material)objectCurrent);
                }
                else if (this.UserControl is ConstructionOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<Construction>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((Construction)objectCurrent);
                }
                else if (this.UserControl is IhgPersonsOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<IhgPersons>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((IhgPersons)objectCurrent);
                }
                else if (this.UserControl is IhgEquipmentOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<IhgEquipment>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((IhgEquipment)objectCurrent);
                }
                else if (this.UserControl is IhgLightingOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<IhgLighting>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((IhgLighting)objectCurrent);
                }
                else if (this.UserControl is TimeScheduleOperationModeOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<OperationModeSchedule>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((OperationModeSchedule)objectCurrent);
                }
                else if (this.UserControl is TimeSchedulePercentageOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<FractionSchedule>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((FractionSchedule)objectCurrent);
                }
                else if (this.UserControl is TimeScheduleStateOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<StateSchedule>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((StateSchedule)objectCurrent);
                }
                else if (this.UserControl is PhotoVoltaicOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<PhotoVoltaicOnly>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((PhotoVoltaicOnly)objectCurrent);
                }
                else if (this.UserControl is SolarCollectorOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<SolarCollector>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((SolarCollector)objectCurrent);
                }
                else if (this.UserControl is GenerationOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<Generation>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((Generation)objectCurrent);
                }
                else if (this.UserControl is DistributionOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<DistributionNet>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((DistributionNet)objectCurrent);
                }
                else if (this.UserControl is DistributionDhwOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<DistributionDhw>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((DistributionDhw)objectCurrent);
                }
                else if (this.UserControl is AirHandlingOperationsUserControl)
                {
                    ((LibraryItemsOperationsUserControl<Ahu>)this.UserControl)
                        .SetLibraryItemAsActiveAndSelected((Ahu)objectCurrent);
                }
            }
        }

        /// <summary>
        /// Whatever userControlType is passed, the control created is always
        /// AspectsOperationsUserControl. userControlType is only used to mark the navigation item
        /// and in the error text. The id, title, model type, AspectSingleArea mode and current
        /// object go into the control through UserControlInformation.
        /// </summary>
        private void ShowAspectsOperationsUserControl(
            string id, string title, Type userControlType, Type modelObjectType, DomainObject objectCurrent)
        {
            // Enable the item in the navigation bar
            this.UctrlNavigationBar.SetActiveItem(userControlType, objectCurrent);

            this.RemoveUserControl();

            this.UserControl = this.CreateUserControlByType(
                    typeof(AspectsOperationsUserControl),
                    new UserControlInformation(
                        id,
                        title,
                        modelObjectType,
                        ComponentInputModeType.AspectSingleArea,
                        objectCurrent,
                        false));

            // The message names both types because userControlType is not the type that was
            // actually built.
            if (this.UserControl == null)
            {
                throw new Exception(
                    string.Format(
                        "Can't find user control '{0}' or '{1}'! Make sure it exist and the constructor accepts one argument of type 'ViewInputMode'!",
                        typeof(AspectsOperationsUserControl),
                        userControlType));
            }

            // Show the operation user controls.
            this.UctrlTemplateList.Visible = false;
            this.ultraSplitter2.Visible = false;

            this.pnlUserControl.Controls.Add(this.UserControl);
        }

        /// <summary>
        /// Tries the constructors in a fixed order: one taking ComponentInputModeType, which always
        /// receives AspectSingleArea, then one taking UserControlInformation, then a parameterless
        /// one. The first match wins, so userControlInformation is ignored when the enum
        /// constructor exists. The method returns null if none exists or the object built is not a
        /// UserControl.
        /// </summary>
        private UserControl CreateUserControlByType(
            Type type, UserControlInformation userControlInformation = null)
        {
            UserControl userControl = null;
            ConstructorInfo ctorWithEnum = type.GetConstructor(new[] { typeof(ComponentInputModeType) });
            if (ctorWithEnum == null)
            {
                ConstructorInfo ctorWithInfo = type.GetConstructor(new[] { typeof(UserControlInformation) });
                if (ctorWithInfo == null)
                {
                    ConstructorInfo defaultCtor = type.GetConstructor(Type.EmptyTypes);
                    if (defaultCtor != null)
                    {
                        userControl = defaultCtor.Invoke(new object[0]) as UserControl;
                    }
                }
                else
                {
                    userControl = ctorWithInfo.Invoke(new object[] { userControlInformation }) as UserControl;
                }
            }
            else
            {
                userControl =
                    ctorWithEnum.Invoke(
                        new object[] { ComponentInputModeType.AspectSingleArea }) as UserControl;
            }

            // Each created control fills the panel, starts at the top left corner and scrolls when
            // its content is larger than the panel.
            if (userControl != null)
            {
                userControl.Dock = DockStyle.Fill;
                userControl.Left = 0;
                userControl.Top = 0;
                userControl.AutoScroll = true;
                userControl.AutoScrollPosition = new Point(0, 0);
            }

            return userControl;
        }

        /// <summary>
        /// Only ProjectSaveException is caught, which shows the refusal text and returns false. Any
        /// other exception reaches the caller. The flag is passed to SaveCentralLibrary as its
        /// compression argument.
        /// </summary>
        private bool SaveLibrary(bool useCompression)
        {
            var success = true;
            try
            {
                ModelManager.SaveCentralLibrary(useCompression);
            }
            catch (ProjectSaveException)
            {
                this.ShowMessage(MainFormResources.SaveCentralLibraryRefused);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Returns whether closing may go on. Nothing is asked, and true is returned, when the
        /// operation is handling an error or the library has no changes. Yes saves without
        /// compression and clears the undo history even if the save was refused, in which case
        /// false is still returned. No discards the changes. Cancel, or closing the prompt, returns
        /// false.
        /// </summary>
        private bool HandleCentralLibraryChanges()
        {
            bool canOpenNewLibrary;

            if (!OperationInfo.IsHandlingError && ModelManager.CentralLibraryHasChanges)
            {
                var result = MessageBox.Show(
                    MainFormResources.SaveLibraryChanges,
                    MainFormResources.AskForSaving,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation);
                switch (result)
                {
                    case DialogResult.Yes:
                        canOpenNewLibrary = this.SaveLibrary(false);
                        UndoRedoArea.ClearHistory();
                        break;
                    // Without an open project, every undo step is reverted until CanUndo is false
                    // and the history is then cleared. With an open project, the central library
                    // is closed through ModelManager instead of being undone.
                    case DialogResult.No:
                        if (ProjectManager.CurrentProject == null)
                        {
                            var undoRedoArea = UndoRedoArea;
                            while (undoRedoArea.CanUndo)
                            {
                                undoRedoArea.Undo();
                            }
                            undoRedoArea.ClearHistory();
                        }
                        else
                        {
                            ModelManager.CloseCentralLibrary();
                        }

                        canOpenNewLibrary = true;
                        break;
                    default:
                        canOpenNewLibrary = false;
                        break;
                }
            }
            else
            {
                canOpenNewLibrary = true;
            }

            return canOpenNewLibrary;
        }

        /// <summary>
        /// The menu save passes true for compression, while the save from the closing prompt passes
        /// false. The success result is not used here, because SaveLibrary already shows its own
        /// message on refusal.
        /// </summary>
        private void SaveToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Save as compressed file
            this.SaveLibrary(true);
        }

        /// <summary>
        /// Close goes through OnClosing, so the unsaved-changes prompt can still cancel it.
        /// </summary>
        private void CloseToolStripMenuItemClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired in InitializeComponent. The list's ObjectType was set by ShowUserControl, and
        /// AddNewNamedObject throws for any type it does not handle.
        /// </summary>
        private void TemplateListNewItemRequested(object sender, EventArgs e)
        {
            this.AddNewNamedObject(this.UctrlTemplateList.ObjectType);
        }

        /// <summary>
        /// Assumes that the list's DataSource is a BindingSource whose own DataSource is an
        /// IBindingList, and that the original object supports IDomainCopy. If any of these casts
        /// fails, an exception is thrown. The copy is added to the underlying list and then
        /// selected by value.
        /// </summary>
        private void TemplateListItemCopyRequested(object sender, ItemCopyEventArgs e)
        {
            IBindingList bindingList = (IBindingList)((BindingSource)this.UctrlTemplateList.DataSource).DataSource;

            var newItem = ((IDomainCopy)e.OriginalObject).DomainCopy();
            bindingList.Add(newItem);

            this.UctrlTemplateList.SelectByValue(newItem);
        }

        /// <summary>
        /// Shows the message with an empty caption and a single OK button, owned by this form.
        /// </summary>
        private void ShowMessage(string message)
        {
            MessageBox.Show(this, message, string.Empty, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Picks the collection that matches the list's ObjectType. For example, VentilationData
        /// adds to Templates.VentilationTemplates. CentralLibrariesSelection is the one type whose
        /// collection comes straight from CentralLibrary rather than from Templates. Any other
        /// type, null included, throws.
        /// </summary>
        private void AddNewNamedObject(Type namedObjectType)
        {
            if (namedObjectType == typeof(OrganisationData))
            {
                CreateNamedObject(Templates.OrganisationTemplates);
            }
            else if (namedObjectType == typeof(VentilationData))
            {
                CreateNamedObject(Templates.VentilationTemplates);
            }
            else if (namedObjectType == typeof(EmissionData))
            {
                CreateNamedObject(Templates.EmissionTemplates);
            }
            else if (namedObjectType == typeof(EmissionDhwData))
            {
                CreateNamedObject(Templates.EmissionDhwTemplates);
            }
            else if (namedObjectType == typeof(ArchitecturalData))
            {
                CreateNamedObject(Templates.ArchitecturalTemplates);
            }
            else if (namedObjectType == typeof(RoomRequirementsData))
            {
                CreateNamedObject(Templates.RoomRequirementsTemplates);
            }
            else if (namedObjectType == typeof(BuildingRequirementsData))
            {
                CreateNamedObject(Templates.BuildingRequirementsTemplates);
            }
            else if (namedObjectType == typeof(BuildingControlData))
            {
                CreateNamedObject(Templates.BuildingControlTemplates);
            }
            else if (namedObjectType == typeof(CentralLibrariesSelection))
            {
                CreateNamedObject(this.CentralLibrary.CentralLibrariesSelections);
            }
            else
            {
                throw new Exception(string.Format("Named object type '{0}' is not handled", namedObjectType));
            }
        }

        /// <summary>
        /// SetNumberedName gets the template type and the target collection before the new object
        /// is added, so the collection it sees does not yet contain that object.
        /// </summary>
        private static void CreateNamedObject<TTemplate>(IAssociationCollection<TTemplate> namedObjects)
            where TTemplate : NamedDomainObject, new()
        {
            var namedObject = new TTemplate();
            namedObject.SetNumberedName(typeof(TTemplate), namedObjects);
            namedObjects.Add(namedObject);
        }

        /// <summary>
        /// The list's ItemCopyRequested and NewItemRequested handlers are attached in
        /// InitializeComponent, not here. This method handles the rest, and
        /// UnsubscribeFromExternalEvents must detach exactly the same set.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            this.UctrlNavigationBar.ShowForm += this.UctrlNavigationBarShowForm;
            this.UctrlTemplateList.ItemsDeleteRequested +=
                this.TemplateListOnItemsDeleteRequested;
            this.UctrlTemplateList.ExportDataFromCentralLibraryToProjectRequested += this.TemplateListExportDataFromCentralLibraryToProjectRequested;

            // Aggregator subscriptions point to this form's handlers, so they must be removed in
            // Dispose to stop later events from reaching this form.
            this.EventAggregator.GetEvent<LaunchCentralLibraryItemEvent>()
                .Subscribe(this.LaunchCentralLibraryItemEventHandler);

            this.EventAggregator.GetEvent<ExchangeRequestEvent>()
                .Subscribe(this.ExchangeRequestEventHandler);
        }

        /// <summary>
        /// Called from Dispose. If Init closed the form before SubscribeToExternalEvents ran, the
        /// removals here have nothing to remove.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            this.UctrlNavigationBar.ShowForm -= this.UctrlNavigationBarShowForm;
            this.UctrlTemplateList.ItemsDeleteRequested -=
                this.TemplateListOnItemsDeleteRequested;
            this.UctrlTemplateList.ExportDataFromCentralLibraryToProjectRequested -= this.TemplateListExportDataFromCentralLibraryToProjectRequested;

            this.EventAggregator.GetEvent<LaunchCentralLibraryItemEvent>()
                .Unsubscribe(this.LaunchCentralLibraryItemEventHandler);

            this.EventAggregator.GetEvent<ExchangeRequestEvent>()
                .Unsubscribe(this.ExchangeRequestEventHandler);
        }

        /// <summary>
        /// A stored width of 0 or less keeps the width from the designer. Only a positive width
        /// overrides it.
        /// </summary>
        private void RestoreUserSettings()
        {
            var aspectsOperationsSettingsCentralLibrary = this._userSettings.UISettings.AspectsOperationsSettingsCentralLibrary;
            if (aspectsOperationsSettingsCentralLibrary.ListWidth > 0)
            {
                this.UctrlTemplateList.Width = aspectsOperationsSettingsCentralLibrary.ListWidth;
            }
        }

        /// <summary>
        /// The width is stored only while a ViewComponentBase control is shown. The operations
        /// controls hide the list, so they leave the stored width unchanged.
        /// </summary>
        private void SaveUserSettings()
        {
            if (this.UserControl is ViewComponentBase)
            {
                this._userSettings.UISettings.AspectsOperationsSettingsCentralLibrary.ListWidth =
                    this.UctrlTemplateList.Width;
            }
        }

        /// <summary>
        /// Builds the layout. ultraPanel1 holds the navigation bar, a splitter and ultraPanel2, and
        /// ultraPanel2 holds the template list, a second splitter and the panel that receives child
        /// controls. Sizes, docking and texts come from the form's resources. The list's copy and
        /// new handlers are wired here, while the other list events are wired in
        /// SubscribeToExternalEvents.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.UctrlTemplateList = new Gardavik.NuoGui.Views.Library.List.TemplateListUserControl();
            this.pnlUserControl = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UctrlNavigationBar = new Gardavik.NuoGui.Views.GuiCentralLibraries.NavigationBarLibraryUserControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter2 = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.menuStrip1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            //
            // UctrlTemplateList
            //
            this.UctrlTemplateList.CaptionField = null;
            this.UctrlTemplateList.DataMember = "";
            this.UctrlTemplateList.DataSource = null;
            resources.ApplyResources(this.UctrlTemplateList, "UctrlTemplateList");
            this.UctrlTemplateList.Editable = true;
            this.UctrlTemplateList.HasDefaultOption = false;
            this.UctrlTemplateList.Name = "UctrlTemplateList";
            this.UctrlTemplateList.ObjectType = null;
            this.UctrlTemplateList.SelectedIndex = -1;
            this.UctrlTemplateList.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Default;
            this.UctrlTemplateList.ShowColumnHeaders = true;
            this.UctrlTemplateList.ShowCopyButton = true;
            this.UctrlTemplateList.ShowDeleteButton = true;
            this.UctrlTemplateList.ShowExchangeButton = true;
            this.UctrlTemplateList.ShowFilter = true;
            this.UctrlTemplateList.ShowImportButton = false;
            this.UctrlTemplateList.ShowNewButton = true;
            this.UctrlTemplateList.ShowOpenButton = false;
            this.UctrlTemplateList.ShowOpenLibraryButton = false;
            this.UctrlTemplateList.ShowRenameButton = false;
            this.UctrlTemplateList.Value = null;
            this.UctrlTemplateList.ItemCopyRequested += new System.EventHandler<Gardavik.NuoGui.Views.Library.List.ItemCopyEventArgs>(this.TemplateListItemCopyRequested);
            this.UctrlTemplateList.NewItemRequested += new System.EventHandler(this.TemplateListNewItemRequested);
            //
            // pnlUserControl
            //
            resources.ApplyResources(this.pnlUserControl, "pnlUserControl");
            this.pnlUserControl.Name = "pnlUserControl";
            //
            // menuStrip1
            //
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            //
            // saveToolStripMenuItem
            //
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItemClick);
            //
            // closeToolStripMenuItem
            //
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.CloseToolStripMenuItemClick);
            //
            // UctrlNavigationBar
            //
            resources.ApplyResources(this.UctrlNavigationBar, "UctrlNavigationBar");
            this.UctrlNavigationBar.Name = "UctrlNavigationBar";
            //
            // ultraPanel1.ClientArea
            //
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraSplitter1);
            this.ultraPanel1.ClientArea.Controls.Add(this.UctrlNavigationBar);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            //
            // ultraPanel2.ClientArea
            //
            this.ultraPanel2.ClientArea.Controls.Add(this.pnlUserControl);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraSplitter2);
            this.ultraPanel2.ClientArea.Controls.Add(this.UctrlTemplateList);
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            //
            // ultraSplitter2
            //
            resources.ApplyResources(this.ultraSplitter2, "ultraSplitter2");
            this.ultraSplitter2.Name = "ultraSplitter2";
            this.ultraSplitter2.RestoreExtent = 0;
            //
            // ultraSplitter1
            //
            resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 0;
            //
            // MainForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
