using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using JetBrains.Annotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Wizards.Utility.Properties;

namespace Gardavik.NuoGui.Wizards.Utility.WizardPages
{
    public partial class UctrlWizardStep5Templates : Gardavik.NuoGui.Wizards.Library.UctrlWizardStepBase
    {
        private const string NameKey = "Name";

        private bool _roomRequirementsVisible;
        private bool _organizationVisible;
        private bool _architecturalVisible;
        private bool _ventilationVisible;
        private bool _emissionVisible;
        private bool _emissionDhwVisible;

        private readonly Dictionary<AspectDefinitionBase, UltraComboEditor[]> _aspectTemplateComboEditors;

        /// <summary>
        /// The cast assumes the wizard's data object is a UtilityData. It fails on first use if
        /// another type is set.
        /// </summary>
        private Gardavik.NuoGui.Wizards.Library.UtilityData UtilityObject => (Gardavik.NuoGui.Wizards.Library.UtilityData) WizardDataObject;

        public UctrlWizardStep5Templates()
        {
            InitializeComponent();

            _aspectTemplateComboEditors = new Dictionary<AspectDefinitionBase, UltraComboEditor[]>();
            FormOk = true;

            // Visibility must be decided before the controls are shown and before LoadData runs,
            // because LoadData and SetUtilityProperties both read these flags. They are computed
            // once, so licence or module changes made while the page exists are not picked up.
            DetermineTemplateVisibility();
            TemplateComboBoxesVisibility();
            // Aspect rows are created once per page instance, while LoadData can run again. Their
            // combos keep their items and selection across page visits.
            AddAspectTemplates();
        }

        private void DetermineTemplateVisibility()
        {
            // Room requirements
            bool roomRequirementsAdvisor = ModuleIsLicensedAndUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.Basic);
            bool organizationAdvisor = ModuleIsLicensedAndUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.Basic);
            bool ventilationAdvisor = ModuleIsLicensedAndUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.Basic);

            // Exposed data
            bool architecturalExposedData = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.Building);
            bool ventilationExposedData = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.RoomVentilation);
            bool organizationExposedData = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.RoomOrganization);
            bool emissionExposedData = ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType.Emission);

            // Any one of the three advisors makes every section but EmissionDHW visible. Without
            // an advisor, each section depends on its own exposed data, and architectural data
            // also shows ventilation.
            bool atLeastOneModuleIsUsed = roomRequirementsAdvisor || organizationAdvisor || ventilationAdvisor;

            _roomRequirementsVisible = roomRequirementsAdvisor || organizationAdvisor || ventilationAdvisor; // Room requirements
            _organizationVisible = atLeastOneModuleIsUsed || organizationExposedData;                        // Organization
            _architecturalVisible = true;                                                                    // Architectural
            _ventilationVisible = atLeastOneModuleIsUsed
                                  || architecturalExposedData
                                  || ventilationExposedData;                                                 // Ventilation
            _emissionVisible = atLeastOneModuleIsUsed || emissionExposedData;                                // Emission
            // EmissionDHW is always hidden, so its combos are never loaded or saved.
            _emissionDhwVisible = false;                                                                     // EmissionDHW
        }

        private static bool ModuleIsLicensedAndUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType calculationModuleType)
        {
            return ServiceLocator.Container.Resolve<PluginModuleInfoContainer>().NativeModuleIsLicensedAndActive(calculationModuleType);
        }

        private static bool ExposedDataIsUsed(Gardavik.NuoGui.DomainModel.Library.Attributes.ExposedDataType exposedDataType)
        {
            return ServiceLocator.Container.Resolve<ModuleHostProvider>().IsUsed(exposedDataType);
        }

        private void TemplateComboBoxesVisibility()
        {
            // Room requirements
            lblRoomRequirementTemplates.Visible = _roomRequirementsVisible;
            cmbRoomsRoomRequirementTemplates.Visible = _roomRequirementsVisible;
            cmbHallwayRoomRequirementTemplates.Visible = _roomRequirementsVisible;

            // Organization
            lblOrganizationTemplates.Visible = _organizationVisible;
            cmbRoomsOrganizationTemplates.Visible = _organizationVisible;
            cmbHallwayOrganizationTemplates.Visible = _organizationVisible;

            // Architectural
            lblArchitecturalTemplates.Visible = _architecturalVisible;
            cmbRoomsArchitecturalTemplates.Visible = _architecturalVisible;
            cmbHallwayArchitecturalTemplates.Visible = _architecturalVisible;

            // Ventilation
            lblVentilationTemplates.Visible = _ventilationVisible;
            cmbRoomsVentilationTemplates.Visible = _ventilationVisible;
            cmbHallwayVentilationTemplates.Visible = _ventilationVisible;

            // Emission
            lblEmissionTemplates.Visible = _emissionVisible;
            cmbRoomsEmissionTemplates.Visible = _emissionVisible;
            cmbHallwayEmissionTemplates.Visible = _emissionVisible;

            // EmissionDHW
            lblEmissionDhwTemplates.Visible = _emissionDhwVisible;
            cmbRoomsEmissionDhwTemplates.Visible = _emissionDhwVisible;
            cmbHallwayEmissionDhwTemplates.Visible = _emissionDhwVisible;
        }

        private void SetUtilityProperties()
        {
            // Room requirements
            if (_roomRequirementsVisible)
            {
                UtilityObject.RoomRequirementsTemplateRooms = (DomainModel.ProjectModel.RoomRequirementsModel.RoomRequirementsTemplate) cmbRoomsRoomRequirementTemplates.Value;
                UtilityObject.RoomRequirementsTemplateHallway = (DomainModel.ProjectModel.RoomRequirementsModel.RoomRequirementsTemplate) cmbHallwayRoomRequirementTemplates.Value;
            }

            // Organization
            if (_organizationVisible)
            {
                UtilityObject.OrganisationTemplateRooms = (DomainModel.ProjectModel.OrganisationModel.OrganizationTemplate) cmbRoomsOrganizationTemplates.Value;
                UtilityObject.OrganisationTemplateHallway = (DomainModel.ProjectModel.OrganisationModel.OrganizationTemplate) cmbHallwayOrganizationTemplates.Value;
            }

            // Architectural
            if (_architecturalVisible)
            {
                UtilityObject.ArchitecturalTemplateRooms = (DomainModel.ProjectModel.ArchitecturalModel.ArchitecturalTemplate) cmbRoomsArchitecturalTemplates.Value;
                UtilityObject.ArchitecturalTemplateHallway = (DomainModel.ProjectModel.ArchitecturalModel.ArchitecturalTemplate) cmbHallwayArchitecturalTemplates.Value;
            }

            // Ventilation
            if (_ventilationVisible)
            {
                UtilityObject.VentilationTemplateRooms = (DomainModel.ProjectModel.VentilationModel.VentilationTemplate) cmbRoomsVentilationTemplates.Value;
                UtilityObject.VentilationTemplateHallway = (DomainModel.ProjectModel.VentilationModel.VentilationTemplate) cmbHallwayVentilationTemplates.Value;
            }

            // Emission
            if (_emissionVisible)
            {
                UtilityObject.EmissionTemplateRooms = (DomainModel.ProjectModel.EmissionModel.EmissionTemplate) cmbRoomsEmissionTemplates.Value;
                UtilityObject.EmissionTemplateHallway = (DomainModel.ProjectModel.EmissionModel.EmissionTemplate) cmbHallwayEmissionTemplates.Value;
            }

            // EmissionDHW
            if (_emissionDhwVisible)
            {
                UtilityObject.EmissionDhwTemplateRooms = (DomainModel.ProjectModel.EmissionModel.EmissionDhwTemplate) cmbRoomsEmissionDhwTemplates.Value;
                UtilityObject.EmissionDhwTemplateHallway = (DomainModel.ProjectModel.EmissionModel.EmissionDhwTemplate) cmbHallwayEmissionDhwTemplates.Value;
            }

            // Aspects
            UtilityObject.ModuleTemplates.Clear();
            foreach (KeyValuePair<AspectDefinitionBase, UltraComboEditor[]> nameValuePair in _aspectTemplateComboEditors)
            {
                // Index 0 is always the rooms combo and index 1 the hallway combo, matching the
                // array order in AddAspectTemplates. The value is null when the aspect has no
                // templates, because no item was ever selected.
                var roomsAspectTemplate = (AspectTemplate) nameValuePair.Value[0].Value;
                var hallwayAspectTemplate = (AspectTemplate) nameValuePair.Value[1].Value;

                UtilityObject.ModuleTemplates[nameValuePair.Key] = new Gardavik.NuoGui.Wizards.Library.UtilityData.UtilityTemplates(roomsAspectTemplate, hallwayAspectTemplate);
            }
        }

        public override bool ShowPreview
        {
            get { return true; }
        }

        /// <summary>
        /// The same write happens whether moving back or forward, so choices survive going back.
        /// </summary>
        public override void SaveData(bool previous)
        {
            SetUtilityProperties();
        }

        public override void LoadData()
        {
            Gardavik.NuoGui.DomainModel.ProjectManagementModel.Templates templates = CurrentProjectVersion.Templates;

            // Room requirements
            if (_roomRequirementsVisible)
            {
                // Rooms and hallway share one template collection but get separate combo data
                // sources, so each selection is independent.
                ControlsHelper.SetComboDatasource(cmbRoomsRoomRequirementTemplates, templates.RoomRequirementsTemplates, true);
                ControlsHelper.SetComboDatasource(cmbHallwayRoomRequirementTemplates, templates.RoomRequirementsTemplates, true);
            }

            // Organization
            if (_organizationVisible)
            {
                ControlsHelper.SetComboDatasource(cmbRoomsOrganizationTemplates, templates.OrganisationTemplates, true);
                ControlsHelper.SetComboDatasource(cmbHallwayOrganizationTemplates, templates.OrganisationTemplates, true);
            }

            // Architectural
            if (_architecturalVisible)
            {
                ControlsHelper.SetComboDatasource(cmbRoomsArchitecturalTemplates, templates.ArchitecturalTemplates, true);
                ControlsHelper.SetComboDatasource(cmbHallwayArchitecturalTemplates, templates.ArchitecturalTemplates, true);
            }

            // Ventilation
            if (_ventilationVisible)
            {
                ControlsHelper.SetComboDatasource(cmbRoomsVentilationTemplates, templates.VentilationTemplates, true);
                ControlsHelper.SetComboDatasource(cmbHallwayVentilationTemplates, templates.VentilationTemplates, true);
            }

            // Emission
            if (_emissionVisible)
            {
                ControlsHelper.SetComboDatasource(cmbRoomsEmissionTemplates, templates.EmissionTemplates, true);
                ControlsHelper.SetComboDatasource(cmbHallwayEmissionTemplates, templates.EmissionTemplates, true);
            }

            // EmissionDHW
            if (_emissionDhwVisible)
            {
                ControlsHelper.SetComboDatasource(cmbRoomsEmissionDhwTemplates, templates.EmissionDhwTemplates, true);
                ControlsHelper.SetComboDatasource(cmbHallwayEmissionDhwTemplates, templates.EmissionDhwTemplates, true);
            }
        }

        private static Gardavik.NuoGui.DomainModel.ProjectManagementModel.ProjectVersion CurrentProjectVersion
        {
            get { return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion; }
        }

        private void AddAspectTemplates()
        {
            tableLayoutPanelTemplates.SuspendLayout();

            // Add empty row because first row consists of 'Caption' 'Rooms' and 'Hallway'
            tableLayoutPanelTemplates.RowStyles.Add(new RowStyle { SizeType = SizeType.AutoSize });
            // The designer fills rows 0 to 7, and RowCount - 2 below targets the row before the
            // one just added. Adding this spacer row first makes the first aspect land on the row
            // after the designer's last row rather than overwriting it.
            ++tableLayoutPanelTemplates.RowCount;

            foreach(AspectDefinitionBase aspectDefinition in GetAspectDefinitions())
            {
                var caption = new Infragistics.Win.Misc.UltraLabel
                              {
                                  Text = string.Format(Resources.CaptionLabelFormat, aspectDefinition.Caption),
                                  AutoSize = true
                              };
                BindingList<AspectTemplate> aspectTemplates = ServiceLocator.Container.Resolve<AspectTemplateContainer>().GetAspectTemplates(aspectDefinition.TypeId);

                UltraComboEditor roomTemplatesComboBox = CreateComboEditor();
                // Each combo gets its own items from the shared list, so rooms and hallway
                // selections are independent.
                FillAspectTemplateComboBox(aspectTemplates, roomTemplatesComboBox);
                UltraComboEditor hallwayTemplatesComboBox = CreateComboEditor();
                FillAspectTemplateComboBox(aspectTemplates, hallwayTemplatesComboBox);

                tableLayoutPanelTemplates.RowStyles.Add(new RowStyle { SizeType = SizeType.AutoSize });
                ++tableLayoutPanelTemplates.RowCount;

                // After the increment, RowCount - 2 addresses the earlier spare row, so each
                // aspect fills the row left empty by the previous step and a fresh empty row
                // always remains at the bottom.
                tableLayoutPanelTemplates.Controls.Add(caption, 0, tableLayoutPanelTemplates.RowCount - 2);
                tableLayoutPanelTemplates.Controls.Add(roomTemplatesComboBox, 1, tableLayoutPanelTemplates.RowCount - 2);
                tableLayoutPanelTemplates.Controls.Add(hallwayTemplatesComboBox, 2, tableLayoutPanelTemplates.RowCount - 2);

                // Add throws on a duplicate aspect definition, so each definition from the filter
                // must be unique.
                _aspectTemplateComboEditors.Add(aspectDefinition, new[] { roomTemplatesComboBox, hallwayTemplatesComboBox });
            }
            tableLayoutPanelTemplates.ResumeLayout();

            // Santanize with regards to scrollbar
            if(tableLayoutPanelTemplates.RowCount > 16)
            {
                tableLayoutPanelTemplates.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth - 5, 0);
                tableLayoutPanelTemplates.AutoSize = false;
                tableLayoutPanelTemplates.Height = 351;
            }
        }

        [NotNull]
        private static IEnumerable<AspectDefinitionBase> GetAspectDefinitions()
        {
            AspectDefinitionFilter aspectDefinitionFilter = ServiceLocator.Container.Resolve<AspectDefinitionFilter>();
            // Only template aspects coupled at room level get a row, as their templates are given
            // to the rooms. ToList fixes the set so enumeration happens once.
            return aspectDefinitionFilter.Definitions.Where(x => x.IsTemplate && x.CouplingSpecification.CouplingLevel == CouplingLevel.Room).ToList();
        }

        /// <summary>
        /// DropDownList stops free text entry, so Value is only ever one of the added templates or
        /// null.
        /// </summary>
        private UltraComboEditor CreateComboEditor()
        {
            return new UltraComboEditor
                   {
                       DisplayMember = NameKey,
                       Anchor = AnchorStyles.Left | AnchorStyles.Right,
                       Width = 126,
                       DropDownStyle = DropDownStyle.DropDownList
                   };
        }

        private static void FillAspectTemplateComboBox(IEnumerable<AspectTemplate> templates, UltraComboEditor comboBox)
        {
            // The sequence is materialised so the first item can be read by index after the loop
            // without enumerating the source twice.
            AspectTemplate[] aspectTemplates = templates as AspectTemplate[] ?? templates.ToArray();
            foreach(AspectTemplate aspectTemplate in aspectTemplates)
            {
                // The template object is the item value and its Name is the display text, so Value
                // returns an AspectTemplate for the cast in SetUtilityProperties.
                comboBox.ValueList.ValueListItems.Add(aspectTemplate, aspectTemplate.Name);
            }

            // Set first item as selected, null when no items
            if(aspectTemplates.Any())
            {
                comboBox.Value = aspectTemplates[0];
            }
        }
    }
}
