/*
 * A wizard page where the user either ticks one or more profiles from the central library's
 * selections or chooses a custom selection instead. LoadData fills the checkbox list from the
 * central library and restores earlier choices from the shared NewProjectData. It holds
 * PreventPropertiesSet while doing so, so the change events it raises do not write back. After
 * that, each change of the checkbox or of an item's check state rebuilds CustomSelection and
 * Profiles in NewProjectData, then updates which step is skipped and whether the page is ok.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.NewProject.WizardPages
{
    public class UctrlWizardStep2SelectProfiles : UctrlWizardStepBase
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        private UltraListView ulvProfiles;
        private UltraCheckEditor chkCustomSelection;
        private HelpProvider helpProvider1;

        #endregion

        #region Private Properties

        /// <summary>
        /// Casts the wizard's shared data object on every access; LoadData checks the result for
        /// null before using it.
        /// </summary>
        private NewProjectData NewProjectData
        {
            get { return (NewProjectData)WizardDataObject; }
        }

        #endregion

        #region Constructor

        public UctrlWizardStep2SelectProfiles()
        {
            InitializeComponent();

            // Sort items
            ulvProfiles.MainColumn.Sorting = Sorting.Ascending;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the list with one item per central library selection, storing only the name as
        /// the item value, so any earlier check marks are lost and must be reapplied by the caller,
        /// as LoadData does.
        /// </summary>
        private void UpdateProfiles()
        {
            ulvProfiles.Items.Clear();
            foreach (var centralLibrariesSelection in CentralLibrary.CentralLibrariesSelections)
            {
                ulvProfiles.Items.Add(new UltraListViewItem {Value = centralLibrariesSelection.Name});
            }
        }

        private void UpdateControls()
        {
            // Only enable the profile list when no custom selection is made
            ulvProfiles.Enabled = !chkCustomSelection.Checked;

            // A custom selection resets the base form's skipped steps; otherwise step 3 is marked
            // to be skipped.
            if (chkCustomSelection.Checked)
                BaseForm.ResetSkipSteps();
            else
                BaseForm.SkipStep(3);

            UpdateFormOk();
        }

        private void UpdateFormOk()
        {
            // For example, with custom selection off and none of three items checked, ok stays
            // false and FormOk becomes false; ticking any one item makes it true.
            var ok = chkCustomSelection.Checked;

            if (!ok)
            {
                // Enable when a profile is checked
                foreach (var item in ulvProfiles.Items)
                {
                    ok |= (item.CheckState == CheckState.Checked);
                }
            }
            FormOk = ok;
        }

        private void SetNewProjectProperties()
        {
            // LoadData sets this flag while it changes controls in code; without it, each raised
            // event would clear and rebuild Profiles while LoadData is still reading it.
            if (PreventPropertiesSet)
                return;

            NewProjectData.CustomSelection = chkCustomSelection.Checked;
            // Profiles is rebuilt from scratch on each change, so it holds only the currently
            // ticked profiles and stays empty under a custom selection.
            NewProjectData.Profiles.Clear();

            if (!NewProjectData.CustomSelection)
            {
                foreach (var checkedItem in ulvProfiles.CheckedItems)
                {
                    // The break stops at the first selection whose name matches, so each ticked
                    // item adds at most one profile.
                    foreach (var profileItem in CentralLibrary.CentralLibrariesSelections)
                    {
                        if (checkedItem.Value == (object)profileItem.Name)
                        {
                            NewProjectData.Profiles.Add(profileItem);
                            break;
                        }
                    }
                }
            }

            // Called last so that the enabled state, the skipped steps and FormOk reflect the
            // value just stored.
            UpdateControls();
        }

        private void ChkCustomSelectionCheckedChanged(object sender, EventArgs e)
        {
            SetNewProjectProperties();
        }

        private void UlvProfilesItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            SetNewProjectProperties();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Resolved through the service locator on every access, including once per ticked item
        /// inside the matching loop of SetNewProjectProperties.
        /// </summary>
        private CentralLibrary CentralLibrary
        {
            get { return ServiceLocator.Container.Resolve<IProjectManager>().CentralLibrary; }
        }

        #endregion

        #region Public Properties

        public override bool ShowPreview
        {
            get { return false; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Empty because the event handlers already write each change into NewProjectData as it
        /// happens.
        /// </summary>
        public override void SaveData(bool previous)
        {
        }

        public override void LoadData()
        {
            var newProjectData = NewProjectData;
            if (newProjectData != null)
            {
                PreventPropertiesSet = true;

                // Set before UpdateProfiles; both happen under the guard, so neither the checkbox
                // event nor the item events touch NewProjectData.
                chkCustomSelection.Checked = newProjectData.CustomSelection;
                UpdateProfiles();
                foreach (var profile in NewProjectData.Profiles)
                {
                    foreach (var item in ulvProfiles.Items)
                    {
                        // Reference comparison as in SetNewProjectProperties; a stored profile whose
                        // name is not the same instance as the list's will stay unchecked.
                        if (item.Value == (object)profile.Name)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                    }
                }

                PreventPropertiesSet = false;

                // Run after the guard is lifted so the list's enabled state, the skipped steps and
                // FormOk match the restored choices.
                UpdateControls();
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep2SelectProfiles));
            this.ulvProfiles = new UltraListView();
            this.chkCustomSelection = new UltraCheckEditor();
            this.helpProvider1 = new HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.ulvProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ulvProfiles
            // 
            this.helpProvider1.SetHelpKeyword(this.ulvProfiles, resources.GetString("ulvProfiles.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ulvProfiles, ((HelpNavigator)(resources.GetObject("ulvProfiles.HelpNavigator"))));
            resources.ApplyResources(this.ulvProfiles, "ulvProfiles");
            this.ulvProfiles.Name = "ulvProfiles";
            this.helpProvider1.SetShowHelp(this.ulvProfiles, ((bool)(resources.GetObject("ulvProfiles.ShowHelp"))));
            this.ulvProfiles.View = UltraListViewStyle.List;
            this.ulvProfiles.ViewSettingsList.CheckBoxStyle = CheckBoxStyle.CheckBox;
            this.ulvProfiles.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvProfiles.ViewSettingsList.MultiColumn = false;
            this.ulvProfiles.ItemCheckStateChanged += new ItemCheckStateChangedEventHandler(this.UlvProfilesItemCheckStateChanged);
            // 
            // chkCustomSelection
            // 
            this.helpProvider1.SetHelpKeyword(this.chkCustomSelection, resources.GetString("chkCustomSelection.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkCustomSelection, ((HelpNavigator)(resources.GetObject("chkCustomSelection.HelpNavigator"))));
            resources.ApplyResources(this.chkCustomSelection, "chkCustomSelection");
            this.chkCustomSelection.Name = "chkCustomSelection";
            this.helpProvider1.SetShowHelp(this.chkCustomSelection, ((bool)(resources.GetObject("chkCustomSelection.ShowHelp"))));
            this.chkCustomSelection.CheckedChanged += new EventHandler(this.ChkCustomSelectionCheckedChanged);
            // 
            // UctrlWizardStep2SelectProfiles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkCustomSelection);
            this.Controls.Add(this.ulvProfiles);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep2SelectProfiles";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.ulvProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomSelection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
