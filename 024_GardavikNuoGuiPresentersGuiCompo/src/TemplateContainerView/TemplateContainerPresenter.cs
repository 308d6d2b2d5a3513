/*
 * Fills a view's template combo box with the templates that match the aspect type the view
 * declares. Init runs the base setup and then picks the current project version's template
 * collection for that type. Only the listed aspect types are accepted; anything else, or no type
 * at all, makes Init throw.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.TemplateContainerView
{
    public class TemplateContainerPresenter : PresenterBase
    {
        #region Constructors

        public TemplateContainerPresenter(
            ITemplateContainerView view,
            IProjectManager projectManager,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider)
        {
        }

        #endregion
        /// <summary>
        /// Narrows the base view to the template-container interface so its aspect type and
        /// combo-box setter can be used.
        /// </summary>
        private ITemplateContainerView View => (ITemplateContainerView) base.View;

        #region Overrides of PresenterBase

        public override void Init()
        {
            base.Init();
            SetProjectVersionTemplates();
        }

        #endregion
        /// <summary>
        /// Always the current project version's templates, whatever the input mode, and re-read
        /// each time one of the actions runs.
        /// </summary>
        private Templates Templates => ProjectManager.CurrentProjectVersion.Templates;

        #region Private Methods

        private void SetProjectVersionTemplates()
        {
            Type aspectType = View.TemplateAspectType;

            // Keys are exact closed generic types, so matching uses Type equality. A derived
            // aspect type or another closed generic has no entry. For example,
            // typeof(Aspect<VentilationData, VentilationTemplate>) selects
            // Templates.VentilationTemplates.
            Dictionary<Type, System.Action> dictionary = new Dictionary<Type, System.Action>()
            {
                { typeof(Aspect<OrganisationData, OrganizationTemplate>),
                    () => View.SetComboBoxTemplates(Templates.OrganisationTemplates) },
                { typeof(Aspect<VentilationData, VentilationTemplate>),
                    () => View.SetComboBoxTemplates(Templates.VentilationTemplates) },
                { typeof(Aspect<EmissionData, EmissionTemplate>),
                    () => View.SetComboBoxTemplates(Templates.EmissionTemplates) },
                { typeof(Aspect<EmissionDhwData, EmissionDhwTemplate>),
                    () => View.SetComboBoxTemplates(Templates.EmissionDhwTemplates) },
                { typeof(Aspect<ArchitecturalData, ArchitecturalTemplate>),
                    () => View.SetComboBoxTemplates(Templates.ArchitecturalTemplates) },
                { typeof(Aspect<RoomRequirementsData, RoomRequirementsTemplate>),
                    () => View.SetComboBoxTemplates(Templates.RoomRequirementsTemplates) },
                { typeof(Aspect<BuildingRequirementsData, BuildingRequirementsTemplate>),
                    () => View.SetComboBoxTemplates(Templates.BuildingRequirementsTemplates) },
                { typeof(Aspect<BuildingControlData, BuildingControlTemplate>),
                    () => View.SetComboBoxTemplates(Templates.BuildingControlTemplates) }
            };

            // Null is tested first because Dictionary.ContainsKey throws ArgumentNullException for
            // a null key. With null, the message shows an empty type name.
            if (aspectType == null || !dictionary.ContainsKey(aspectType))
            {
                throw new Exception($"Aspect type '{aspectType}' is not handled");
            }

            dictionary[aspectType]();
        }

        #endregion
    }
}
