/*
 * Sets up a six-step house geometry wizard on the shared wizard base form. The constructor wraps
 * the given geometry in a new HouseData, installs it as the wizard's data object and fills its
 * defaults before any page is added. Pages are added in step order, from basic shape to template
 * assignment. Binding sources handed in by the caller are kept per type, but only for six project
 * data types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Wizards.House.WizardPages;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;

namespace Gardavik.NuoGui.Wizards.House
{
  public class GeometryWizardHouseForm : GeometryWizardBaseForm
  {
    public HouseData HouseObject
    {
      // The cast throws InvalidCastException if the base data object was set to a non-HouseData
      // value elsewhere.
      get { return (HouseData)WizardDataObject; }
      set { WizardDataObject = value; }
    }

    // Types of objects/project settings that can influence the initial values of this wizard
    private readonly Dictionary<Type, BindingSource> dctBindingSource = new Dictionary<Type, BindingSource>();

    public GeometryWizardHouseForm(Geometry geometry, IViewBase view) : base(view)
    {
      InitializeComponent();
      ShowViewPointCombobox = true;

      HouseData data = new HouseData { Geometry = geometry };
      WizardDataObject = data;
      WizardDataObject.SetDefaultValues();

      // Add User Controls in here
      AddUserControl(new UctrlWizardStep1BasicShape(), GeometryWizardHouseFormResources.BasicShape, ResourceIcons.Icon1BasicShape);
      AddUserControl(new UctrlWizardStep2FloorRoof(), GeometryWizardHouseFormResources.FloorRoof, ResourceIcons.Icon2FloorRoof);
      AddUserControl(new UctrlWizardStep3Extension(), GeometryWizardHouseFormResources.FacadeExtensionFrontRear, ResourceIcons.Icon3Extension);
      AddUserControl(new UctrlWizardStep4SideExtension(), GeometryWizardHouseFormResources.FacadeExtensionSides, ResourceIcons.Icon4SideExtension);
      AddUserControl(new UctrlWizardStep5WindowsDoors(), GeometryWizardHouseFormResources.WindowsDoors, ResourceIcons.Icon5WindowsDoors);
      AddUserControl(new UctrlWizardStep6Templates(), GeometryWizardHouseFormResources.AssignTemplates, ResourceIcons.Icon6Templates);
    }

    public override void SetBindingSource(Type type, BindingSource bindingSource)
    {
      // Any type outside these six is ignored, leaving the dictionary unchanged.
      if (type != typeof(OrganisationData) &&
          type != typeof(VentilationData) &&
          type != typeof(EmissionData) &&
          type != typeof(EmissionDhwData) &&
          type != typeof(ArchitecturalData) &&
          type != typeof(RoomRequirementsData))
      {
        return;
      }
      // The indexer overwrites, so a second call for the same type replaces the earlier binding
      // source instead of throwing as Add would.
      dctBindingSource[type] = bindingSource;
    }

    #region Designer code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.HelpProvider helpProvider1;

    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here; base.Dispose runs in both cases.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while resources are applied, then resumed without forcing an immediate
    /// layout pass.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeometryWizardHouseForm));
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.SuspendLayout();
      // helpProvider1
      resources.ApplyResources(this.helpProvider1, "helpProvider1");
      // GeometryWizardHouseForm
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.Name = "GeometryWizardHouseForm";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.ShowViewPointCombobox = true;
      this.ResumeLayout(false);

    }

    #endregion
  }
}
