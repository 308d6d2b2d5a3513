/*
 * A wizard page that embeds a control for copying items from the central library into the project,
 * with a preview shown. LoadData takes the current project version and the central library from
 * the hosting WizardNewProjectForm and passes both to the control before calling its Init. It then
 * marks the page ok without any check.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Views.Library.CentralLibrary;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.NewProject.WizardPages
{
    public class UctrlWizardStep3CentralLibrary : UctrlWizardStepBase
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        private CopyLibraryUserControl copyCentralLibraryToProjectUserControl1;
        private HelpProvider helpProvider1;

        #endregion

        #region Constructor

        public UctrlWizardStep3CentralLibrary()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public override bool ShowPreview
        {
            get { return true; }
        }

        #endregion

        #region Public Methods

        public override void SaveData(bool previous)
        {
        }

        /// <summary>
        /// The casts require the hosting form to be a WizardNewProjectForm; Init comes after both
        /// properties are set, since InitializeComponent leaves them null.
        /// </summary>
        public override void LoadData()
        {
            copyCentralLibraryToProjectUserControl1.CurrentProject = ((WizardNewProjectForm)BaseForm).Project.CurrentProjectVersion;
            copyCentralLibraryToProjectUserControl1.CentralLibrary = ((WizardNewProjectForm)BaseForm).CentralLibrary;
            copyCentralLibraryToProjectUserControl1.Init();
            FormOk = true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep3CentralLibrary));
            this.copyCentralLibraryToProjectUserControl1 = new CopyLibraryUserControl();
            this.helpProvider1 = new HelpProvider();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // copyCentralLibraryToProjectUserControl1
            // 
            this.copyCentralLibraryToProjectUserControl1.BindingSourceSelection = null;
            this.copyCentralLibraryToProjectUserControl1.CentralLibrary = null;
            this.copyCentralLibraryToProjectUserControl1.CurrentProject = null;
            resources.ApplyResources(this.copyCentralLibraryToProjectUserControl1, "copyCentralLibraryToProjectUserControl1");
            this.helpProvider1.SetHelpKeyword(this.copyCentralLibraryToProjectUserControl1, resources.GetString("copyCentralLibraryToProjectUserControl1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.copyCentralLibraryToProjectUserControl1, ((HelpNavigator)(resources.GetObject("copyCentralLibraryToProjectUserControl1.HelpNavigator"))));
            this.copyCentralLibraryToProjectUserControl1.Name = "copyCentralLibraryToProjectUserControl1";
            this.helpProvider1.SetShowHelp(this.copyCentralLibraryToProjectUserControl1, ((bool)(resources.GetObject("copyCentralLibraryToProjectUserControl1.ShowHelp"))));
            this.copyCentralLibraryToProjectUserControl1.TreeHeaderRight = "Projectbibliotheek";
            this.copyCentralLibraryToProjectUserControl1.Type = CopyLibraryUserControlType.FromLibraryToProject;
            // 
            // UctrlWizardStep3CentralLibrary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.copyCentralLibraryToProjectUserControl1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep3CentralLibrary";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ResumeLayout(false);
        }

        #endregion
    }
}
