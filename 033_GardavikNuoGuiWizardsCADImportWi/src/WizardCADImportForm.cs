using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Wizards.CADImport.WizardPages;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.CADImport
{
    /// <summary>
    /// The CAD import wizard: a drawing is chosen, its settings and floor levels are set, and the
    /// rooms of the previewed building layers are written into the project when leaving the preview.
    /// </summary>
    public class WizardCADImportForm : WizardBaseForm
    {
        public WizardCADImportForm(IViewBase view) : base(view)
        {
            Text = WizardCADImportFormResources.CADImportWizard;
            WizardDataObject = new CADImportData();
            WizardDataObject.SetDefaultValues();

            AddUserControl(new UctrlWizardStep1SelectFile(), WizardCADImportFormResources.SelectFile);
            AddUserControl(new UctrlWizardStep2Settings(), WizardCADImportFormResources.Settings);
            AddUserControl(new UctrlWizardStep3FloorLevels(), WizardCADImportFormResources.FloorLevels);
            AddUserControl(new UctrlWizardStep4Preview(), WizardCADImportFormResources.Preview);
        }
    }
}
