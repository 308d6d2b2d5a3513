/*
 * The constructor wraps the given geometry in a new UtilityData, fills in its defaults, then adds
 * the five pages.
 */
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Wizards.Utility.WizardPages;

namespace Gardavik.NuoGui.Wizards.Utility
{
    /// <summary>
    /// Utility building wizard: shape and orientation, measurements, rooms, windows and doors, templates; on finish the
    /// base form builds the geometry.
    /// </summary>
    public class GeometryWizardUtilityForm : GeometryWizardBaseForm
    {
        public GeometryWizardUtilityForm(Geometry geometry, IViewBase view) : base(view)
        {
            Text = GeometryWizardUtilityFormResources.UtilityWizard;
            // Geometry is assigned before SetDefaultValues, so the defaults are set on a data
            // object that already holds it.
            WizardDataObject = new UtilityData { Geometry = geometry };
            WizardDataObject.SetDefaultValues();

            // The pages are added in step order, matching their numbering from basic shape to
            // templates.
            AddUserControl(new UctrlWizardStep1BasicShape(), GeometryWizardUtilityFormResources.BasicShape);
            AddUserControl(new UctrlWizardStep2Measurements(), GeometryWizardUtilityFormResources.Measurements);
            AddUserControl(new UctrlWizardStep3Rooms(), GeometryWizardUtilityFormResources.Rooms);
            AddUserControl(new UctrlWizardStep4WindowsDoors(), GeometryWizardUtilityFormResources.WindowsDoors);
            AddUserControl(new UctrlWizardStep5Templates(), GeometryWizardUtilityFormResources.AssignTemplates);
        }
    }
}
