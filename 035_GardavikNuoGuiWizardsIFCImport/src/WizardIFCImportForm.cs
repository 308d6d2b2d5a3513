/*
 * Wizard form for IFC import. It creates one IFCImportData for the given geometry, makes it the
 * wizard data object, and adds five pages in order: file selection, file check, settings, preview
 * and results. Disposing the form also disposes that data object, which releases the import agent
 * and the viewer panel.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Wizards.IFCImport.Properties;
using Gardavik.NuoGui.Wizards.IFCImport.WizardPages;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;


namespace Gardavik.NuoGui.Wizards.IFCImport
{
    /// <summary>
    /// Summary description for WizardIFCImportForm.
    /// </summary>	
    public class WizardIFCImportForm : WizardBaseForm
    {
        public WizardIFCImportForm(Geometry geometry, IViewBase win32Window) : base(win32Window)
        {
            InitializeComponent();

            var importData = new IFCImportData
            {
                Geometry = geometry
            };
            // The data object is assigned and given its defaults before any page is added.
            WizardDataObject = importData;
            WizardDataObject.SetDefaultValues();

            AddUserControl(new UctrlWizardStep1SelectFiles(), WizardIFCImportFormResources.SelectFile);
            AddUserControl(new UctrlWizardStep2Check(), WizardIFCImportFormResources.FileCheck);
            AddUserControl(new UctrlWizardStep3Settings(), WizardIFCImportFormResources.Settings);
            AddUserControl(new UctrlWizardStep4Preview(), WizardIFCImportFormResources.Preview);
            AddUserControl(new UctrlWizardStep5Results(), WizardIFCImportFormResources.Results);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>		
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so the import data is disposed only once.
            if (_disposed)
            {
                return;
            }

            // Managed cleanup happens only when disposing: first the designer components, then the
            // shared import data.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                ((IFCImportData)WizardDataObject)?.Dispose();
            }

            base.Dispose(disposing);
            // The flag is set after the base dispose, so a failure in it leaves the form open to
            // another Dispose call.
            _disposed = true;
        }

        /// <summary>
        /// Retrieves the UserSettings from the ServiceLocator for easy usage
        /// </summary>
        protected UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardIFCImportForm));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // WizardIFCImportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = true;
            this.Name = "WizardIFCImportForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ResumeLayout(false);

        }
        #endregion

        System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.IContainer components;
        private bool _disposed;
    }
}
