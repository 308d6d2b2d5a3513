/*
 * Partial of the MDI parent form that selects a library item inside a hosted control, closes child
 * windows, builds the caption text, reroutes mouse-wheel messages and manages event wiring and
 * disposal. SetCurrentItem picks the first type test the control passes and hands the item to it.
 * CloseChildFormsExceptCalculationPanel posts its work through BeginInvokeSafely to the Core
 * method, which uses the IsCalculationPanel overloads to spare calculation panels. Setting Title
 * calls UpdateTitle, which reads the presenter's file name and assigns Text through InvokeSafely.
 * Dispose detaches everything that SubscribeToExternalEvents attached before it disposes the
 * presenter and components.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
using Microsoft.Win32;
using Gardavik.Elements.Common;
using Gardavik.Elements.Views.Forms;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Gui.MdiChildView;
using Gardavik.NuoGui.Views.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel;
using Gardavik.NuoGui.Views.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView;
using Gardavik.NuoGui.Views.GuiComponents.DistributionView;
using Gardavik.NuoGui.Views.GuiComponents.GenerationView;
using Gardavik.NuoGui.Views.GuiComponents.IhgView;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Views.GuiComponents.MaterialView;
using Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView;
using Gardavik.NuoGui.Views.GuiComponents.SolarCollectorView;
using Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Views.Library.Diagnostics;
using Gardavik.NuoGui.Views.Library.UndoRedo;

namespace Gardavik.NuoGui.Views.Gui.MdiParentView
{
    /// <summary>
    ///   Hosting view of the application. Has caption bar and menu bar of the application and
    ///   cointains the minimised too of the opened forms.
    /// </summary>
    public partial class MdiParentForm : Form, IMdiParentView, IMessageFilter {
        #region Properties

        /// <summary>
        /// Set focus on the item of the library
        /// </summary>
        /// <param name="userControl">userControl where to set the focused object</param>
        /// <param name="currentItem">Object to set focus on</param>
        private void SetCurrentItem(UserControl userControl, DomainObject currentItem) {
            // The binding-source check comes first, so a control that is both an IViewBindableBase
            // and one of the operations controls below is handled here. The position is set to
            // wherever IndexOf finds currentItem in the bound list.
            var library = userControl as IViewBindableBase;
            if (library != null) {
                //select
                library.ViewBindingSource.Position = library.ViewBindingSource.IndexOf(currentItem);
                return;
            }

            // Each branch casts currentItem directly, so passing an item of the wrong domain type
            // for the matched control throws InvalidCastException. The method returns after the
            // first match, and a control that matches no test is left untouched.
            var materialOperations = userControl as MaterialOperationsUserControl;
            if (materialOperations != null) {
                materialOperations.SetLibraryItemAsActiveAndSelected((Material)currentItem);
                return;
            }

            var constructionOperations = userControl as ConstructionOperationsUserControl;
            if (constructionOperations != null) {
                constructionOperations.SetLibraryItemAsActiveAndSelected((Construction)currentItem);
                return;
            }

            var ihgPersonsControl = userControl as IhgPersonsOperationsUserControl;
            if (ihgPersonsControl != null) {
                ihgPersonsControl.SetLibraryItemAsActiveAndSelected((IhgPersons)currentItem);
                return;
            }

            var ihgEquipmentControl = userControl as IhgEquipmentOperationsUserControl;
            if (ihgEquipmentControl != null) {
                ihgEquipmentControl.SetLibraryItemAsActiveAndSelected((IhgEquipment)currentItem);
                return;
            }

            var ihgLightingControl = userControl as IhgLightingOperationsUserControl;
            if (ihgLightingControl != null) {
                ihgLightingControl.SetLibraryItemAsActiveAndSelected((IhgLighting)currentItem);
                return;
            }

            var timeScheduleOperationModeOperationsControl = userControl as TimeScheduleOperationModeOperationsUserControl;
            if (timeScheduleOperationModeOperationsControl != null) {
                timeScheduleOperationModeOperationsControl.SetLibraryItemAsActiveAndSelected((OperationModeSchedule)currentItem);
                return;
            }

            var timeSchedulePercentageOperationsControl = userControl as TimeSchedulePercentageOperationsUserControl;
            if (timeSchedulePercentageOperationsControl != null) {
                timeSchedulePercentageOperationsControl.SetLibraryItemAsActiveAndSelected((FractionSchedule)currentItem);
                return;
            }

            var timeScheduleStateOperationsControl = userControl as TimeScheduleStateOperationsUserControl;
            if (timeScheduleStateOperationsControl != null) {
                timeScheduleStateOperationsControl.SetLibraryItemAsActiveAndSelected((StateSchedule)currentItem);
                return;
            }

            var pvControl = userControl as PhotoVoltaicOperationsUserControl;
            if (pvControl != null) {
                pvControl.SetLibraryItemAsActiveAndSelected((PhotoVoltaicOnly)currentItem);
                return;
            }

            var solarCollectorControl = userControl as SolarCollectorOperationsUserControl;
            if (solarCollectorControl != null) {
                solarCollectorControl.SetLibraryItemAsActiveAndSelected((SolarCollector)currentItem);
                return;
            }

            var generationControl = userControl as GenerationOperationsUserControl;
            if (generationControl != null) {
                generationControl.SetLibraryItemAsActiveAndSelected((Generation)currentItem);
                return;
            }

            var distributionControl = userControl as DistributionOperationsUserControl;
            if (distributionControl != null) {
                distributionControl.SetLibraryItemAsActiveAndSelected((DistributionNet)currentItem);
                return;
            }

            var distributionDhwControl = userControl as DistributionDhwOperationsUserControl;
            if (distributionDhwControl != null) {
                distributionDhwControl.SetLibraryItemAsActiveAndSelected((DistributionDhw)currentItem);
                return;
            }

            var airHandlingControl = userControl as AirHandlingOperationsUserControl;
            if (airHandlingControl != null) {
                airHandlingControl.SetLibraryItemAsActiveAndSelected((Ahu)currentItem);
                return;
            }
        }

        /// <summary>
        ///   Closes all child forms.
        /// </summary>
        public void CloseChildForms() {
            // MdiChildren returns an array copy, so closing forms during the loop does not change
            // the sequence being enumerated. Unlike the method below, this one does not marshal to
            // the UI thread itself.
            foreach (var childForm in MdiChildren) {
                childForm.Close();
            }
        }
        
        /// <inheritdoc />
        public void CloseChildFormsExceptCalculationPanel() {
            // Only queues the work through BeginInvokeSafely instead of closing directly, because
            // the core closes forms and, as its own summary says, must run on the main thread.
            this.BeginInvokeSafely(c => CloseChildFormsExceptCalculationPanelCore());
        }
        
        /// <summary>
        /// Closes all the child forms except the calculation panel for the current project.
        /// Should always be run in the main thread, otherwise will fail with cross-thread operation not valid exception.
        /// </summary>
        private void CloseChildFormsExceptCalculationPanelCore() {
            // The Where filter runs lazily over the MdiChildren array copy, so closed forms do not
            // disturb the iteration.
            foreach (var form in MdiChildren.Where(form => !IsCalculationPanel(form))) {
                form.Close();
            }
        }

        /// <summary>
        /// Only an MdiChildForm whose hosted UserControl is a CalculationControlPanelUserControl
        /// counts as a panel. Any other form, including one that is not an MdiChildForm, is treated
        /// as closable.
        /// </summary>
        private static bool IsCalculationPanel(Form form) {
            var childForm = form as MdiChildForm;
            return childForm != null && IsCalculationPanel(childForm.UserControl);
        }

        private static bool IsCalculationPanel(UserControl control) {
            return control is CalculationControlPanelUserControl;
        }

        #endregion

        #region IMdiParentView implementation

        /// <inheritdoc />
        public IErrorsLogView ErrorsLogView => errorsLogControl1;

        /// <summary>
        /// Updates the form title with the file name, version, subsite and the application name.
        /// </summary>
        public void UpdateTitle() {
            // The null-conditional lets this run before a presenter is attached. A null or empty
            // name then drops the file part from the caption.
            var fileName = Presenter?.CurrentFileName;
            if (!string.IsNullOrEmpty(fileName)) {
                fileName = Path.GetFileName(fileName);
            }

            // Each separator appears only when the part after it is non-empty. For example,
            // product "Prod", file "C:\p\house.xml" and Title "Site A" give "Prod - house.xml -
            // Site A", and with no file and no title the caption is just "Prod".
            var text = string.Format("{4}{0}{1}{2}{3}",
                string.IsNullOrEmpty(fileName) ? string.Empty : " - ",
                fileName,
                string.IsNullOrEmpty(Title) ? string.Empty : " - ",
                Title,
                Application.ProductName);

            // The caption is assigned through InvokeSafely so that UpdateTitle may be called from
            // a non-UI thread.
            this.InvokeSafely(x => Text = text);
        }

        /// <inheritdoc />
        public PresenterBase ViewPresenter { get; set; }

        /// <summary>
        /// Title, will be initially displayed as a decaptionize text of the splash screen, but can change throught the applciation lifetime.
        /// </summary>
        public string Title {
            get {
                return _title;
            }

            // Every assignment refreshes the caption at once, even when the value is unchanged.
            set {
                _title = value;
                UpdateTitle();
            }
        }
        #endregion

        #region IMessageFilter Implementation

        /// <inheritdoc />
        /// <remarks>
        /// This is required because the scroll wheel message is not handled correctly by 
        /// default. Events handlers acts a bit like a recursive agent, and will pass the
        /// mouse wheel messages to the control which the mouse is hovering over.
        /// </remarks>
        [DebuggerStepThrough]
        public bool PreFilterMessage(ref Message m) {
            // Win32 message number for a vertical mouse-wheel notification.
            const int WM_MOUSEWHEEL = 0x020A;

            if (m.Msg == WM_MOUSEWHEEL) {
                var point = new Point();
                // GetCursorPos gives screen coordinates, which WindowFromPoint needs to find the
                // window under the pointer. If the call fails, the message is not redirected.
                if (NativeMethods.GetCursorPos(out point)) {
                    var underPointer = NativeMethods.WindowFromPoint(point);
                    // The message is forwarded only when the window under the pointer differs from
                    // the one that received it and belongs to a WinForms control in this process.
                    // Returning true then consumes the original, so the focused control does not
                    // scroll as well.
                    if (underPointer != IntPtr.Zero && underPointer != m.HWnd && Control.FromHandle(underPointer) != null) {
                        NativeMethods.SendMessage(underPointer, m.Msg, m.WParam, m.LParam);
                        return true;
                    }
                }
            }

            // Returning false lets the message continue through normal dispatch unchanged.
            return false;
        }

        #endregion


        #region Initialization and cleanup
        #region Dependency resolution

        /// <summary>
        /// These properties query the service container on every access and cache nothing. As a
        /// result, the += in SubscribeToExternalEvents and the -= in UnsubscribeFromExternalEvents
        /// each resolve UndoRedoArea again. Detaching works only if the container returns the same
        /// instance both times.
        /// </summary>
        private static LicenseProvider LicenseProvider => ServiceLocator.Container.Resolve<LicenseProvider>();
        private static IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();
        private static IModelManager ModelManager => ServiceLocator.Container.Resolve<IModelManager>();
        private static UndoRedoArea UndoRedoArea => ServiceLocator.Container.Resolve<UndoRedoArea>();        

        #endregion      

        #region disposing, garbage collecting

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup happens only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                // Handlers are removed first so that the MRU list, the undo area and the tab
                // manager hold no delegates pointing at a disposed form.
                UnsubscribeFromExternalEvents();

                // Presenter is dereferenced without a null check, so disposal expects a presenter
                // to have been assigned.
                Presenter.Dispose();
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #endregion

        #region Event handling

        /// <summary>
        /// Every += here has a matching -= in UnsubscribeFromExternalEvents. Calling this twice
        /// without unsubscribing registers each handler twice, so each event would fire it twice.
        /// </summary>
        private void SubscribeToExternalEvents() {
            MruProjects.FilesChanged += MruProjectsFilesChanged;
            UndoRedoArea.CommandDone += UndoRedoManagerCommandDone;
            UndoRedoArea.HistoryChanged += UndoRedoManagerHistoryChanged;

            UctrlUndoList.CommandSelected += UctrlUndoListCommandSelected;
            UctrlRedoList.CommandSelected += UctrlRedoListCommandSelected;

            tabMdi.TabActivated += TabMdiTabActivated;
            tabMdi.TabClosing += TabMdiTabClosing;
        }

        /// <summary>
        /// Must mirror SubscribeToExternalEvents line for line; a handler added there but missing
        /// here stays attached after disposal. Removing a handler that was never added has no
        /// effect.
        /// </summary>
        private void UnsubscribeFromExternalEvents() {
            MruProjects.FilesChanged -= MruProjectsFilesChanged;
            UndoRedoArea.CommandDone -= UndoRedoManagerCommandDone;
            UndoRedoArea.HistoryChanged -= UndoRedoManagerHistoryChanged;

            UctrlUndoList.CommandSelected -= UctrlUndoListCommandSelected;
            UctrlRedoList.CommandSelected -= UctrlRedoListCommandSelected;

            tabMdi.TabActivated -= TabMdiTabActivated;
            tabMdi.TabClosing -= TabMdiTabClosing;
        }

        #endregion
    }
}
