/*
 * Defines what an organisation view gives its presenter. It exposes the OrganisationData being
 * edited and the current group, plus four BindingSource slots the presenter fills. For persons,
 * lighting and equipment it also offers paired getters for display text and library name.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.OrganisationView
{
  using System.Windows.Forms;

  using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;

  public interface IOrganisationView : IViewComponentBase
  {
    OrganisationData OrganisationData { get; }

    OrganisationGroup CurrentOrganisationGroup { get; }

    BindingSource BindingSourceScheduleDataExtended { get; set; }

    BindingSource BindingSourcePersons { get; set; }

    BindingSource BindingSourceLighting { get; set; }

    BindingSource BindingSourceEquipment { get; set; }

    /// <summary>
    /// Each of the three loads has a matching text getter and a library-name getter.
    /// </summary>
    string GetPersonsText();

    string GetLightingText();

    string GetEquipmentText();

    string GetPersonsLibraryName();

    string GetLightingLibraryName();

    string GetEquipmentLibraryName();
  }
}
