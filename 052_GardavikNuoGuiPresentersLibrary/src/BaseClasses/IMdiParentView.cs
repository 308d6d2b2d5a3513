/*
 * Declares what the main multi-document window offers its presenter: questions to the user about
 * saving, opening, restoring and confirming, and commands that bind the project and open, close,
 * focus or show child tabs and forms. It also gives access to the recent-projects list, the save
 * reminder dialog and the errors log. Calls run from presenter to view through the methods, and
 * from view to presenter through the two events.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.SaveReminder;
using Gardavik.NuoGui.Presenters.Library.Navigation;

namespace Gardavik.NuoGui.Presenters.Library.BaseClasses
{
    public interface IMdiParentView : IViewBase
    {
        MruFiles MruProjects { get; }

        DialogAnswer AskForSaveProjectBecauseOfChanges();
        /// <summary>
        /// Follows the Try pattern: fileName is only meaningful when the method returns true, and
        /// on false the caller should not use it; TryAskForSaveFileName works the same way.
        /// </summary>
        bool TryAskForOpenFileName(out string fileName);
        bool TryAskForSaveFileName(string suggestedFileName, out string fileName);
        bool AskUserForProjectRestore();
        bool AskUserForProjectRestoreSave();
        bool AskUserForProjectSaveWhenCalculationsStart();
        ISaveReminderDialogView SaveReminderDialogView { get; }

        bool AskForConfirmation(string confirmationQuestion);

        void BindProject();
        void ShowRoomTab(Room room);
        void ShowBuildingTab(Building building);
        void ShowZoneTab(EpgSpace zone);
        void ShowGroupTab(Group group, string groupDefinitionCaption);
        void ShowCentralLibrary(Type type);
        void CloseAndOpenChildForms(IEnumerable<string> childFormIdentifiers, IEnumerable<ActivationType> moduleChildFormActivationTypes, Action action = null);
        bool ProcessStepsClosed { get; set; }
        void CloseChildForms();
        void CloseChildFormsExceptCalculationPanel();
        void HandleShowForm(UserControlInformation item);
        void StartNewProjectWizard();
        void OpenDefaultForm();
        void UpdateTitle();
        IErrorsLogView ErrorsLogView { get; }
        void ShowDisclaimerLicenseForm();
        void UpdateControls();
        void ShowView(Gardavik.Elements.Presenters.IView view);
        void FocusView(Gardavik.Elements.Presenters.IView view);
        event EventHandler RequestShowGeometrySupportView;
        event EventHandler<NavigationItemEventArgs> RequestActivateNavigationBarItem;
        /// <summary>
        /// The caller owns the returned IDisposable, and disposing it is the only way this
        /// interface offers to end the indicator, so wrap it in a using block.
        /// </summary>
        IDisposable GetActivityIndicator(string text);
        void Restart();
        void Close();
        void ShowDeactivateLicenses(bool isVisible);
    }
}
