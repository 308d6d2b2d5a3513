/*
 * Settings page of the IFC import wizard. LoadData binds the subface and stitching check boxes
 * directly to the import agent and copies its import type into the option set. SaveData parses the
 * chosen option back into the agent's ImportType.
 */
using System.Windows.Forms;
using Gardavik.Elements.ExternalSystems.IFC.Import;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages
{
    public partial class UctrlWizardStep3Settings : UctrlWizardStepBase
    {
        private IFCImportData IfcImportData => WizardDataObject as IFCImportData;

        public UctrlWizardStep3Settings()
        {
            InitializeComponent();

            // The page stays not-OK until LoadData has filled it.
            FormOk = false;
        }

        public override void SaveData(bool previous)
        {
            // The enum name round-trips through the option items' data values "Default" and
            // "Merged" set in LoadData; a value that does not parse falls back to the enum's
            // default.
            IfcImportData.ImportAgent.ImportType = Agent.TryParse<AgentImportType>(optionImportType.Value.ToString(), out var importType)
                                                 ? importType
                                                 : default;
        }

        public override void LoadData()
        {
            // Clearing first lets LoadData run again, since WinForms rejects a second binding to
            // the same Checked property.
            checkboxDoSubfaceImport.DataBindings.Clear();
            checkboxDoSubfaceImport.DataBindings.Add("Checked", IfcImportData.ImportAgent, Agent.PropertyNames.DoSubfaceImport);

            checkboxStitching.DataBindings.Clear();
            checkboxStitching.DataBindings.Add("Checked", IfcImportData.ImportAgent, Agent.PropertyNames.EnableStitching);
            checkboxStitching.Visible = LicenseProvider.LicenseType == LicenseType.Developer;
            checkBoxDoMergeColumn.Visible = false;

            optionImportType.Value = IfcImportData.ImportAgent.ImportType.ToString();
            FormOk                 = true;
        }
        
        /// <summary>
        /// Resolved from the service locator on each access.
        /// </summary>
        private LicenseProvider LicenseProvider => Elements.Common.ServiceLocator.Container.Resolve<LicenseProvider>();
    }
}
